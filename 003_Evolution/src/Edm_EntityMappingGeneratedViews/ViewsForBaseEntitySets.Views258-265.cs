/*
 * Supplies Entity Framework with mapping views for eight entity sets of CallatorContainer:
 * invoices, invoice trade-ins, contact shipping addresses, payment details, payments, payment type
 * accounts, payment types and company division employees. Each GetView method returns a pair. The
 * key is the full entity set name. The value is an Entity SQL query that reads one table of
 * CallatorStoreContainer, renames every column to an entity-prefixed alias in an inner SELECT, and
 * then builds the entity from those aliases with SELECT VALUE. Three views also attach an
 * association by building a reference to the related entity from a foreign key column. The methods
 * share no state and can be called in any order; long queries are assembled in a StringBuilder and
 * short ones are single literals, which yields the same kind of string.
 */
namespace Edm_EntityMappingGeneratedViews
{
    using System.Data.Mapping;
    
    
    public sealed partial class ViewsForBaseEntitySetsF074580C89DC6B674643A476BD0CB503757907451FC2CEF3A35C95C073B50C3A : System.Data.Mapping.EntityViewContainer
    {
        /// <summary>
        /// Views for EntitySetBase 'InvoiceSet'
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView258()
        {
            // The capacity 5506 is only the builder's starting buffer size. If the appended text
            // ends up longer, StringBuilder grows on its own, so editing the query needs no change
            // here; keeping the number near the final length just avoids reallocations.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(5506);
            // The query text is cut into fixed-width pieces with no regard for word boundaries.
            // For example, "T1.I" at the end of this piece and "nvoice_ID" at the start of the
            // next join to "T1.Invoice_ID". The appends must run in this order, and renaming one
            // identifier may mean editing two pieces.
            builder.Append("\r\n    SELECT VALUE -- Constructing InvoiceSet\r\n        [Callator.Invoice](T1.I");
            builder.Append("nvoice_ID, T1.Invoice_Modified, T1.Invoice_ModifiedByID, T1.Invoice_Number, T1.I");
            builder.Append("nvoice_Date, T1.Invoice_EntryDate, T1.Invoice_SubTotal, T1.Invoice_Tax1, T1.Invo");
            builder.Append("ice_Tax2, T1.Invoice_GrandTotal, T1.Invoice_InterestAssigned, T1.Invoice_Complet");
            builder.Append("e, T1.Invoice_Message, T1.Invoice_ShippingCost, T1.Invoice_PO, T1.Invoice_Deduct");
            builder.Append("ionsPre, T1.Invoice_DeductionsPost, T1.Invoice_BDCRepID, T1.Invoice_SalesRepID, ");
            builder.Append("T1.Invoice_TradeInTotal, T1.Invoice_BillToAddress, T1.Invoice_ShipToAddress, T1.");
            builder.Append("Invoice_Note, T1.Invoice_MemberProductID, T1.Invoice_MemberBillingCycleID, T1.In");
            builder.Append("voice_Prefix, T1.Invoice_AuthorizationCode, T1.Invoice_CardVerificationNo, T1.In");
            builder.Append("voice_CreditCardExpiry, T1.Invoice_CreditCardNo, T1.Invoice_NameOnCard, T1.Invoi");
            builder.Append("ce_PaymentCleared, T1.Invoice_PaymentTypeID, T1.Invoice_PaymentTrxResponse, T1.I");
            builder.Append("nvoice_ShippingAddressAttentionTo, T1.Invoice_ShippingAddressIdentifier, T1.Invo");
            builder.Append("ice_Currency, T1.Invoice_ExchangeRate, T1.Invoice_ShippingAddressIsResidential, ");
            builder.Append("T1.Invoice_WorkstationID, T1.Invoice_FreightTermID, T1.Invoice_ImporterSourceCod");
            builder.Append("e, T1.Invoice_ImporterMerchantOrderRef, T1.Invoice_ImporterStoreMerchantNo, T1.I");
            builder.Append("nvoice_CompanyDivisionWebSiteID, T1.Invoice_ThirdPartyAccountNo, T1.Invoice_Thir");
            builder.Append("dPartyBillingAddress, T1.Invoice_ThirdPartyBillingEnabled, T1.Invoice_Rounding, ");
            builder.Append("T1.Invoice_SalesTax1ID, T1.Invoice_SalesTax2ID, T1.Invoice_ContactID, T1.Invoice");
            builder.Append("_WarehouseID, T1.Invoice_CompanyDivisionID, T1.Invoice_ShippingMethodID, T1.Invo");
            builder.Append("ice_ContactPersonID, T1.Invoice_EnteredByID, T1.Invoice_ReferredByID, T1.Invoice");
            builder.Append("_PaymentTermID, T1.Invoice_RequireSignature, T1.Invoice_Discount, T1.Invoice_Shi");
            // Every T1 member named in this constructor list must have an alias of the same
            // spelling in the inner SELECT below. For example, Invoice_ShippingAddressCounty here
            // pairs with "T.ShippingAddressCounty AS Invoice_ShippingAddressCounty" near the end
            // of the inner list.
            builder.Append("ppingAddressPhoneNumber, T1.Invoice_POSTableID, T1.Invoice_ShippingAddressCounty");
            // The arguments to the [Callator.Invoice] constructor are matched by position, not by
            // name. Their order must follow the declared property order of the entity type.
            // Swapping two columns of the same type would silently fill the wrong properties.
            builder.Append(")\r\n    FROM (\r\n        SELECT \r\n            T.ID AS Invoice_ID, \r\n            T.");
            builder.Append("Modified AS Invoice_Modified, \r\n            T.ModifiedByID AS Invoice_ModifiedBy");
            // The column [Invoice#] is bracketed because '#' cannot appear in a bare Entity SQL
            // identifier. The alias Invoice_Number gives the value a plain name that the
            // constructor list can reference.
            builder.Append("ID, \r\n            T.[Invoice#] AS Invoice_Number, \r\n            T.InvoiceDate AS");
            builder.Append(" Invoice_Date, \r\n            T.EntryDate AS Invoice_EntryDate, \r\n            T.S");
            builder.Append("ubTotal AS Invoice_SubTotal, \r\n            T.Tax1 AS Invoice_Tax1, \r\n           ");
            builder.Append(" T.Tax2 AS Invoice_Tax2, \r\n            T.GrandTotal AS Invoice_GrandTotal, \r\n   ");
            builder.Append("         T.InterestAssigned AS Invoice_InterestAssigned, \r\n            T.Complet");
            builder.Append("e AS Invoice_Complete, \r\n            T.Message AS Invoice_Message, \r\n           ");
            builder.Append(" T.ShippingCost AS Invoice_ShippingCost, \r\n            T.PO AS Invoice_PO, \r\n   ");
            builder.Append("         T.DeductionsPre AS Invoice_DeductionsPre, \r\n            T.DeductionsPos");
            builder.Append("t AS Invoice_DeductionsPost, \r\n            T.BDCRepID AS Invoice_BDCRepID, \r\n   ");
            // Store column names and property aliases need not match. TradeIns feeds
            // Invoice_TradeInTotal here, and further down UPSAccountNo feeds
            // Invoice_ThirdPartyAccountNo and BillToMemberID feeds Invoice_ContactID. Renaming a
            // table column means changing only the left side of its AS; renaming a property means
            // changing the alias and the constructor argument together.
            builder.Append("         T.SalesRepID AS Invoice_SalesRepID, \r\n            T.TradeIns AS Invoice");
            builder.Append("_TradeInTotal, \r\n            T.BillToAddress AS Invoice_BillToAddress, \r\n       ");
            builder.Append("     T.ShipToAddress AS Invoice_ShipToAddress, \r\n            T.Note AS Invoice_N");
            builder.Append("ote, \r\n            T.MemberProductID AS Invoice_MemberProductID, \r\n            T");
            builder.Append(".MemberBillingCycleID AS Invoice_MemberBillingCycleID, \r\n            T.InvoiceNo");
            builder.Append("Prefix AS Invoice_Prefix, \r\n            T.AuthorizationCode AS Invoice_Authoriza");
            builder.Append("tionCode, \r\n            T.CardVerificationNo AS Invoice_CardVerificationNo, \r\n  ");
            builder.Append("          T.CreditCardExpiry AS Invoice_CreditCardExpiry, \r\n            T.Credit");
            builder.Append("CardNo AS Invoice_CreditCardNo, \r\n            T.NameOnCard AS Invoice_NameOnCard");
            builder.Append(", \r\n            T.PaymentCleared AS Invoice_PaymentCleared, \r\n            T.Paym");
            builder.Append("entTypeID AS Invoice_PaymentTypeID, \r\n            T.PaymentTrxResponse AS Invoic");
            builder.Append("e_PaymentTrxResponse, \r\n            T.ShippingAddressAttentionTo AS Invoice_Ship");
            builder.Append("pingAddressAttentionTo, \r\n            T.ShippingAddressIdentifier AS Invoice_Shi");
            builder.Append("ppingAddressIdentifier, \r\n            T.Currency AS Invoice_Currency, \r\n        ");
            builder.Append("    T.ExchangeRate AS Invoice_ExchangeRate, \r\n            T.ShippingAddressIsRes");
            builder.Append("idential AS Invoice_ShippingAddressIsResidential, \r\n            T.WorkstationID ");
            builder.Append("AS Invoice_WorkstationID, \r\n            T.FreightTermID AS Invoice_FreightTermID");
            builder.Append(", \r\n            T.ImporterSourceCode AS Invoice_ImporterSourceCode, \r\n          ");
            builder.Append("  T.ImporterMerchantOrderRef AS Invoice_ImporterMerchantOrderRef, \r\n            ");
            builder.Append("T.ImporterStoreMerchantNo AS Invoice_ImporterStoreMerchantNo, \r\n            T.Co");
            builder.Append("mpanyDivisionWebSiteID AS Invoice_CompanyDivisionWebSiteID, \r\n            T.UPSA");
            builder.Append("ccountNo AS Invoice_ThirdPartyAccountNo, \r\n            T.UPSBillingAddress AS In");
            builder.Append("voice_ThirdPartyBillingAddress, \r\n            T.UPSThirdPartyBillingEnabled AS I");
            builder.Append("nvoice_ThirdPartyBillingEnabled, \r\n            T.Rounding AS Invoice_Rounding, \r");
            builder.Append("\n            T.Tax1ID AS Invoice_SalesTax1ID, \r\n            T.Tax2ID AS Invoice_");
            builder.Append("SalesTax2ID, \r\n            T.BillToMemberID AS Invoice_ContactID, \r\n            ");
            builder.Append("T.WarehouseID AS Invoice_WarehouseID, \r\n            T.CompanyDivisionID AS Invoi");
            builder.Append("ce_CompanyDivisionID, \r\n            T.ShippingMethodID AS Invoice_ShippingMethod");
            // MemberPersonID goes to Invoice_ContactPersonID and UserID to Invoice_EnteredByID.
            // Which argument receives a value is decided by the alias and its position in the
            // constructor list, not by the column name.
            builder.Append("ID, \r\n            T.MemberPersonID AS Invoice_ContactPersonID, \r\n            T.U");
            builder.Append("serID AS Invoice_EnteredByID, \r\n            T.ReferredByID AS Invoice_ReferredBy");
            builder.Append("ID, \r\n            T.PaymentTermID AS Invoice_PaymentTermID, \r\n            T.Requ");
            builder.Append("ireSignature AS Invoice_RequireSignature, \r\n            T.Discount AS Invoice_Di");
            builder.Append("scount, \r\n            T.ShippingAddressPhoneNumber AS Invoice_ShippingAddressPho");
            builder.Append("neNumber, \r\n            T.POSTableID AS Invoice_POSTableID, \r\n            T.Ship");
            builder.Append("pingAddressCounty AS Invoice_ShippingAddressCounty, \r\n            True AS _from0");
            // The inner query has no WHERE clause, so every row of the Invoices store set becomes
            // one Invoice entity. T1 is the name the constructor list uses to reach the aliased
            // columns.
            builder.Append("\r\n        FROM CallatorStoreContainer.Invoices AS T\r\n    ) AS T1");
            // The key names the conceptual set this query defines and must be unique among all
            // views of the container; the value is the finished Entity SQL text.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.InvoiceSet", builder.ToString());
        }
        
        /// <summary>
        /// Views for EntitySetBase 'InvoiceTradeInSet'
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView259()
        {
            // This view fits in one literal. It builds InvoiceTradeIn from the eight columns of
            // InvoiceTradeIns. InvoiceID and ProductID are passed as ordinary constructor
            // arguments rather than through WITH RELATIONSHIP, so this view attaches no
            // association reference.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.InvoiceTradeInSet", "\r\n    SELECT VALUE -- Constructing InvoiceTradeInSet\r\n        [Callator.InvoiceTradeIn](T1.InvoiceTradeIn_ID, T1.InvoiceTradeIn_Modified, T1.InvoiceTradeIn_ModifiedByID, T1.InvoiceTradeIn_WarehouseID, T1.InvoiceTradeIn_Price, T1.InvoiceTradeIn_SerialNo, T1.InvoiceTradeIn_InvoiceID, T1.InvoiceTradeIn_ProductID)\r\n    FROM (\r\n        SELECT \r\n            T.ID AS InvoiceTradeIn_ID, \r\n            T.Modified AS InvoiceTradeIn_Modified, \r\n            T.ModifiedByID AS InvoiceTradeIn_ModifiedByID, \r\n            T.WarehouseID AS InvoiceTradeIn_WarehouseID, \r\n            T.Price AS InvoiceTradeIn_Price, \r\n            T.SerialNo AS InvoiceTradeIn_SerialNo, \r\n            T.InvoiceID AS InvoiceTradeIn_InvoiceID, \r\n            T.ProductID AS InvoiceTradeIn_ProductID, \r\n            True AS _from0\r\n        FROM CallatorStoreContainer.InvoiceTradeIns AS T\r\n    ) AS T1");
        }
        
        /// <summary>
        /// Views for EntitySetBase 'ContactShippingAddressSet'
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView260()
        {
            // 2249 is again only an initial capacity; a longer query still builds correctly.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(2249);
            builder.Append("\r\n    SELECT VALUE -- Constructing ContactShippingAddressSet\r\n        [Callator");
            builder.Append(".ContactShippingAddress](T1.ContactShippingAddress_ID, T1.ContactShippingAddres");
            builder.Append("s_Modified, T1.ContactShippingAddress_ModifiedByID, T1.ContactShippingAddress_Ad");
            builder.Append("dress, T1.ContactShippingAddress_Identifier, T1.ContactShippingAddress_Attention");
            builder.Append("To, T1.ContactShippingAddress_AddressIsResidential, T1.ContactShippingAddress_Th");
            builder.Append("irdParyAccountNo, T1.ContactShippingAddress_ThirdPartyBillingAddress, T1.Contact");
            builder.Append("ShippingAddress_ThirdPartyBillingEnabled, T1.ContactShippingAddress_ThirdPartyBi");
            builder.Append("llingServiceType, T1.ContactShippingAddress_Default, T1.ContactShippingAddress_P");
            builder.Append("honeNumber, T1.ContactShippingAddress_ShippingMethodID, T1.ContactShippingAddres");
            // WITH RELATIONSHIP attaches the association FK_MemberShippingAddresses_Members to
            // each constructed address. CREATEREF builds a reference to a Contact in ContactSet
            // from a one-field ROW that holds the contact key. This links the address to its
            // contact without joining the contact table.
            builder.Append("s_County) WITH \r\n        RELATIONSHIP(CREATEREF(CallatorContainer.ContactSet, ");
            // The key comes from the alias [FK_MemberShippingAddresses_Members.Contact.ID], which
            // the inner SELECT fills from T.MemberID. Brackets are required because the alias
            // contains dots, and both occurrences must be spelled identically. The ROW must have
            // as many fields as Contact's key, one in this case.
            builder.Append("ROW(T1.[FK_MemberShippingAddresses_Members.Contact.ID]),[Callator.Contact]),[Callator");
            // MemberShippingAddresses and Contact are the end names of the association. They must
            // match the role names declared for that association in the conceptual model, or the
            // view will not validate.
            builder.Append(".FK_MemberShippingAddresses_Members],MemberShippingAddresses,Contact) \r");
            builder.Append("\n    FROM (\r\n        SELECT \r\n            T.ID AS ContactShippingAddress_ID, \r\n ");
            builder.Append("           T.Modified AS ContactShippingAddress_Modified, \r\n            T.Modifi");
            builder.Append("edByID AS ContactShippingAddress_ModifiedByID, \r\n            T.Address AS Contac");
            builder.Append("tShippingAddress_Address, \r\n            T.Identifier AS ContactShippingAddress_I");
            builder.Append("dentifier, \r\n            T.AttentionTo AS ContactShippingAddress_AttentionTo, \r\n");
            builder.Append("            T.AddressIsResidential AS ContactShippingAddress_AddressIsResidentia");
            // UPSAccountNo is read into ContactShippingAddress_ThirdParyAccountNo. The alias must
            // be spelled exactly as in the constructor list above, because T1 members are resolved
            // by name.
            builder.Append("l, \r\n            T.UPSAccountNo AS ContactShippingAddress_ThirdParyAccountNo, \r\n");
            builder.Append("            T.UPSBillingAddress AS ContactShippingAddress_ThirdPartyBillingAddre");
            builder.Append("ss, \r\n            T.UPSThirdPartyBillingEnabled AS ContactShippingAddress_ThirdP");
            builder.Append("artyBillingEnabled, \r\n            T.ThirdPartyBillingServiceType AS ContactShipp");
            // The store column isDefault becomes the ContactShippingAddress_Default argument.
            builder.Append("ingAddress_ThirdPartyBillingServiceType, \r\n            T.isDefault AS ContactShi");
            builder.Append("ppingAddress_Default, \r\n            T.PhoneNumber AS ContactShippingAddress_Phon");
            builder.Append("eNumber, \r\n            T.ShippingMethodID AS ContactShippingAddress_ShippingMeth");
            builder.Append("odID, \r\n            T.County AS ContactShippingAddress_County, \r\n            Tru");
            // The foreign key column comes after _from0 and is not a constructor argument. It
            // reaches the result only through the CREATEREF reference above, so removing it would
            // break the relationship clause.
            builder.Append("e AS _from0, \r\n            T.MemberID AS [FK_MemberShippingAddresses_Members.Con");
            builder.Append("tact.ID]\r\n        FROM CallatorStoreContainer.MemberShippingAddresses AS T\r\n  ");
            builder.Append("  ) AS T1");
            // ContactShippingAddressSet is the key, while the table read is
            // MemberShippingAddresses. The set name and the table name are independent.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.ContactShippingAddressSet", builder.ToString());
        }
        
        /// <summary>
        /// Views for EntitySetBase 'PaymentDetailSet'
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView261()
        {
            // ItemType is CAST to the enum type Callator.PaymentDetailTypes, so the store value is
            // read as that enum's underlying integer. The enum's underlying type must stay
            // compatible with the column type.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.PaymentDetailSet", "\r\n    SELECT VALUE -- Constructing PaymentDetailSet\r\n        [Callator.PaymentDetail](T1.PaymentDetail_ID, T1.PaymentDetail_Modified, T1.PaymentDetail_ModifiedByID, T1.PaymentDetail_ItemID, T1.PaymentDetail_Date, T1.PaymentDetail_Amount, T1.PaymentDetail_EntryDate, T1.PaymentDetail_ItemType, T1.PaymentDetail_POSStatusDetailID, T1.PaymentDetail_PaymentID, T1.PaymentDetail_ExchangeDelta)\r\n    FROM (\r\n        SELECT \r\n            T.ID AS PaymentDetail_ID, \r\n            T.Modified AS PaymentDetail_Modified, \r\n            T.ModifiedByID AS PaymentDetail_ModifiedByID, \r\n            T.ItemID AS PaymentDetail_ItemID, \r\n            T.Date AS PaymentDetail_Date, \r\n            T.Amount AS PaymentDetail_Amount, \r\n            T.EntryDate AS PaymentDetail_EntryDate, \r\n            CAST(T.ItemType AS [Callator.PaymentDetailTypes]) AS PaymentDetail_ItemType, \r\n            T.POSStatusDetailID AS PaymentDetail_POSStatusDetailID, \r\n            T.PaymentID AS PaymentDetail_PaymentID, \r\n            T.ExchangeDelta AS PaymentDetail_ExchangeDelta, \r\n            True AS _from0\r\n        FROM CallatorStoreContainer.PaymentDetails AS T\r\n    ) AS T1");
        }
        
        /// <summary>
        /// Views for EntitySetBase 'PaymentSet'
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView262()
        {
            // 3471 is the starting buffer size for the payment query and not a limit on its
            // length.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(3471);
            // The constructor list runs through Payment_ExchangePL and has a matching alias in the
            // inner SELECT for every argument, in the same order.
            builder.Append("\r\n    SELECT VALUE -- Constructing PaymentSet\r\n        [Callator.Payment](T1.P");
            builder.Append("ayment_ID, T1.Payment_Modified, T1.Payment_ModifiedByID, T1.Payment_UserID, T1.P");
            builder.Append("ayment_EntryDate, T1.Payment_DateOfPayment, T1.Payment_Identifier, T1.Payment_Na");
            builder.Append("meOnPayment, T1.Payment_Amount, T1.Payment_TotalAllocated, T1.Payment_Status, T1");
            builder.Append(".Payment_ClearedOn, T1.Payment_Expiry, T1.Payment_Note, T1.Payment_ReconciledOn,");
            builder.Append(" T1.Payment_BankAccountType, T1.Payment_BankName, T1.Payment_BankRoutingNo, T1.P");
            builder.Append("ayment_CCLast4, T1.Payment_AuthorizationCode, T1.Payment_PaymentTrxResponse, T1.");
            builder.Append("Payment_PayedUserID, T1.Payment_Currency, T1.Payment_ExchangeRate, T1.Payment_Pr");
            builder.Append("ompt1, T1.Payment_Prompt2, T1.Payment_Prompt3, T1.Payment_Prompt4, T1.Payment_Pr");
            builder.Append("ompt5, T1.Payment_Prompt6, T1.Payment_Entry1, T1.Payment_Entry2, T1.Payment_Entr");
            builder.Append("y3, T1.Payment_Entry4, T1.Payment_Entry5, T1.Payment_Entry6, T1.Payment_CreditHo");
            builder.Append("ldOnly, T1.Payment_CreditMemoID, T1.Payment_ContactID, T1.Payment_CompanyDivisio");
            builder.Append("nID, T1.Payment_PaymentTypeID, T1.Payment_DepositAccountID, T1.Payment_AmountTen");
            // One piece holds both the closing parenthesis of the constructor call and the start
            // of the inner SELECT, so an argument added after Payment_ExchangePL must go before
            // ")" in this string.
            builder.Append("dered, T1.Payment_ChangeDue, T1.Payment_ExchangePL)\r\n    FROM (\r\n        SELECT ");
            builder.Append("\r\n            T.ID AS Payment_ID, \r\n            T.Modified AS Payment_Modified, ");
            builder.Append("\r\n            T.ModifiedByID AS Payment_ModifiedByID, \r\n            T.UserID AS ");
            builder.Append("Payment_UserID, \r\n            T.EntryDate AS Payment_EntryDate, \r\n            T.");
            // The CheckNo column feeds Payment_Identifier. The property name does not have to
            // follow the column name; only the alias connects them.
            builder.Append("DateOfPayment AS Payment_DateOfPayment, \r\n            T.CheckNo AS Payment_Ident");
            builder.Append("ifier, \r\n            T.NameOnPayment AS Payment_NameOnPayment, \r\n            T.A");
            builder.Append("mount AS Payment_Amount, \r\n            T.TotalAllocated AS Payment_TotalAllocate");
            // Status is cast to Callator.PaymentStatuses for the same reason, turning the stored
            // integer into the conceptual enum.
            builder.Append("d, \r\n            CAST(T.Status AS [Callator.PaymentStatuses]) AS Payment_Statu");
            builder.Append("s, \r\n            T.ClearedOn AS Payment_ClearedOn, \r\n            T.Expiry AS Pay");
            builder.Append("ment_Expiry, \r\n            T.Note AS Payment_Note, \r\n            T.ReconciledOn ");
            builder.Append("AS Payment_ReconciledOn, \r\n            T.BankAccountType AS Payment_BankAccountT");
            builder.Append("ype, \r\n            T.BankName AS Payment_BankName, \r\n            T.BankRoutingNo");
            // The view copies CCVerificationNo unchanged into Payment_CCLast4. No length or
            // formatting is applied in the query.
            builder.Append(" AS Payment_BankRoutingNo, \r\n            T.CCVerificationNo AS Payment_CCLast4, ");
            builder.Append("\r\n            T.AuthorizationCode AS Payment_AuthorizationCode, \r\n            T.");
            builder.Append("PaymentTrxResponse AS Payment_PaymentTrxResponse, \r\n            T.PayedUserID AS");
            builder.Append(" Payment_PayedUserID, \r\n            T.Currency AS Payment_Currency, \r\n          ");
            // Prompt1 to Prompt6 and Entry1 to Entry6 map one to one onto properties with the same
            // number. A seventh pair would need both a new constructor argument and a new alias in
            // the matching position.
            builder.Append("  T.ExchangeRate AS Payment_ExchangeRate, \r\n            T.Prompt1 AS Payment_Pro");
            builder.Append("mpt1, \r\n            T.Prompt2 AS Payment_Prompt2, \r\n            T.Prompt3 AS Pay");
            builder.Append("ment_Prompt3, \r\n            T.Prompt4 AS Payment_Prompt4, \r\n            T.Prompt");
            builder.Append("5 AS Payment_Prompt5, \r\n            T.Prompt6 AS Payment_Prompt6, \r\n            ");
            builder.Append("T.Entry1 AS Payment_Entry1, \r\n            T.Entry2 AS Payment_Entry2, \r\n        ");
            builder.Append("    T.Entry3 AS Payment_Entry3, \r\n            T.Entry4 AS Payment_Entry4, \r\n    ");
            builder.Append("        T.Entry5 AS Payment_Entry5, \r\n            T.Entry6 AS Payment_Entry6, \r\n");
            // MemberReturnID feeds Payment_CreditMemoID and MemberID feeds Payment_ContactID. Both
            // are plain constructor arguments; this view declares no WITH RELATIONSHIP clause.
            builder.Append("            T.CreditHoldOnly AS Payment_CreditHoldOnly, \r\n            T.MemberRe");
            builder.Append("turnID AS Payment_CreditMemoID, \r\n            T.MemberID AS Payment_ContactID, \r");
            builder.Append("\n            T.CompanyDivisionID AS Payment_CompanyDivisionID, \r\n            T.P");
            builder.Append("aymentTypeID AS Payment_PaymentTypeID, \r\n            T.DepositAccountID AS Payme");
            builder.Append("nt_DepositAccountID, \r\n            T.AmountTendered AS Payment_AmountTendered, \r");
            builder.Append("\n            T.ChangeDue AS Payment_ChangeDue, \r\n            T.ExchangePL AS Pay");
            // The split falls inside "CallatorStoreContainer"; the next piece finishes the name.
            // Both pieces must be edited together.
            builder.Append("ment_ExchangePL, \r\n            True AS _from0\r\n        FROM CallatorStoreConta");
            // The Payments table is read without a filter, so each stored row yields exactly one
            // Payment entity.
            builder.Append("iner.Payments AS T\r\n    ) AS T1");
            // This key must equal the PaymentSet entity set name in CallatorContainer.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.PaymentSet", builder.ToString());
        }
        
        /// <summary>
        /// Views for EntitySetBase 'PaymentTypeAccountSet'
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView263()
        {
            // Each account is linked to its PaymentType through the PaymentTypePaymentTypeAccount
            // association. The inner SELECT exposes T.PaymentTypeID as
            // PaymentTypePaymentTypeAccount_PaymentType_ID, and CREATEREF wraps it in a ROW that
            // references PaymentTypeSet, the set defined by the next view.
            // CompanyDivisionAccountID, by contrast, is an ordinary constructor argument.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.PaymentTypeAccountSet", "\r\n    SELECT VALUE -- Constructing PaymentTypeAccountSet\r\n        [Callator.PaymentTypeAccount](T1.PaymentTypeAccount_ID, T1.PaymentTypeAccount_Modified, T1.PaymentTypeAccount_ModifiedByID, T1.PaymentTypeAccount_PaymentServiceID, T1.PaymentTypeAccount_WebsiteEnabled, T1.PaymentTypeAccount_AuthorizeTrxOnly, T1.PaymentTypeAccount_CustomCtrlArgs, T1.PaymentTypeAccount_WebCtrlSrc, T1.PaymentTypeAccount_WebsiteDisplayRank, T1.PaymentTypeAccount_CompanyDivisionID, T1.PaymentTypeAccount_CompanyDivisionAccountID) WITH \r\n        RELATIONSHIP(CREATEREF(CallatorContainer.PaymentTypeSet, ROW(T1.PaymentTypePaymentTypeAccount_PaymentType_ID),[Callator.PaymentType]),[Callator.PaymentTypePaymentTypeAccount],PaymentTypeAccount,PaymentType) \r\n    FROM (\r\n        SELECT \r\n            T.ID AS PaymentTypeAccount_ID, \r\n            T.Modified AS PaymentTypeAccount_Modified, \r\n            T.ModifiedByID AS PaymentTypeAccount_ModifiedByID, \r\n            T.PaymentServiceID AS PaymentTypeAccount_PaymentServiceID, \r\n            T.WebsiteEnabled AS PaymentTypeAccount_WebsiteEnabled, \r\n            T.AuthorizeTrxOnly AS PaymentTypeAccount_AuthorizeTrxOnly, \r\n            T.CustomCtrlArgs AS PaymentTypeAccount_CustomCtrlArgs, \r\n            T.WebCtrlSrc AS PaymentTypeAccount_WebCtrlSrc, \r\n            T.WebsiteDisplayRank AS PaymentTypeAccount_WebsiteDisplayRank, \r\n            T.CompanyDivisionID AS PaymentTypeAccount_CompanyDivisionID, \r\n            T.CompanyDivisionAccountID AS PaymentTypeAccount_CompanyDivisionAccountID, \r\n            True AS _from0, \r\n            T.PaymentTypeID AS PaymentTypePaymentTypeAccount_PaymentType_ID\r\n        FROM CallatorStoreContainer.PaymentTypeAccounts AS T\r\n    ) AS T1");
        }
        
        /// <summary>
        /// Views for EntitySetBase 'PaymentTypeSet'
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView264()
        {
            // Two columns are cast to enum types: ItemType to Callator.PaymentItemType and MapType
            // to Callator.PaymentMapTypes. AccountID is not a constructor argument. It only builds
            // the reference into CompanyDivisionAccountSet for the
            // CompanyDivisionAccountPaymentType association, whose ends here are PaymentType and
            // CompanyDivisionAccount.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.PaymentTypeSet", "\r\n    SELECT VALUE -- Constructing PaymentTypeSet\r\n        [Callator.PaymentType](T1.PaymentType_ID, T1.PaymentType_Modified, T1.PaymentType_ModifiedByID, T1.PaymentType_Name, T1.PaymentType_Description, T1.PaymentType_ItemType, T1.PaymentType_MapType, T1.PaymentType_OpenDrawer, T1.PaymentType_AllowOverPayment, T1.PaymentType_Prompt1, T1.PaymentType_Prompt2, T1.PaymentType_Prompt3, T1.PaymentType_Prompt4, T1.PaymentType_Prompt5, T1.PaymentType_Prompt6) WITH \r\n        RELATIONSHIP(CREATEREF(CallatorContainer.CompanyDivisionAccountSet, ROW(T1.CompanyDivisionAccountPaymentType_CompanyDivisionAccount_ID),[Callator.CompanyDivisionAccount]),[Callator.CompanyDivisionAccountPaymentType],PaymentType,CompanyDivisionAccount) \r\n    FROM (\r\n        SELECT \r\n            T.ID AS PaymentType_ID, \r\n            T.Modified AS PaymentType_Modified, \r\n            T.ModifiedByID AS PaymentType_ModifiedByID, \r\n            T.Name AS PaymentType_Name, \r\n            T.Description AS PaymentType_Description, \r\n            CAST(T.ItemType AS [Callator.PaymentItemType]) AS PaymentType_ItemType, \r\n            CAST(T.MapType AS [Callator.PaymentMapTypes]) AS PaymentType_MapType, \r\n            T.OpenDrawer AS PaymentType_OpenDrawer, \r\n            T.AllowOverPayment AS PaymentType_AllowOverPayment, \r\n            T.Prompt1 AS PaymentType_Prompt1, \r\n            T.Prompt2 AS PaymentType_Prompt2, \r\n            T.Prompt3 AS PaymentType_Prompt3, \r\n            T.Prompt4 AS PaymentType_Prompt4, \r\n            T.Prompt5 AS PaymentType_Prompt5, \r\n            T.Prompt6 AS PaymentType_Prompt6, \r\n            True AS _from0, \r\n            T.AccountID AS CompanyDivisionAccountPaymentType_CompanyDivisionAccount_ID\r\n        FROM CallatorStoreContainer.PaymentTypes AS T\r\n    ) AS T1");
        }
        
        /// <summary>
        /// Views for EntitySetBase 'CompanyDivisionEmployeeSet'
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView265()
        {
            // Reads CompanyDivisionUsers and builds CompanyDivisionEmployee entities, with the
            // UserID column feeding CompanyDivisionEmployee_EmployeeID. The key still has to name
            // CompanyDivisionEmployeeSet, not the table. This view attaches no relationship, so
            // all six values arrive as constructor arguments.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.CompanyDivisionEmployeeSet", "\r\n    SELECT VALUE -- Constructing CompanyDivisionEmployeeSet\r\n        [Callator.CompanyDivisionEmployee](T1.CompanyDivisionEmployee_ID, T1.CompanyDivisionEmployee_Modified, T1.CompanyDivisionEmployee_ModifiedByID, T1.CompanyDivisionEmployee_Extension, T1.CompanyDivisionEmployee_EmployeeID, T1.CompanyDivisionEmployee_CompanyDivisionID)\r\n    FROM (\r\n        SELECT \r\n            T.ID AS CompanyDivisionEmployee_ID, \r\n            T.Modified AS CompanyDivisionEmployee_Modified, \r\n            T.ModifiedByID AS CompanyDivisionEmployee_ModifiedByID, \r\n            T.Extension AS CompanyDivisionEmployee_Extension, \r\n            T.UserID AS CompanyDivisionEmployee_EmployeeID, \r\n            T.CompanyDivisionID AS CompanyDivisionEmployee_CompanyDivisionID, \r\n            True AS _from0\r\n        FROM CallatorStoreContainer.CompanyDivisionUsers AS T\r\n    ) AS T1");
        }
    }
}
