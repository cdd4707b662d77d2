/*
 * Supplies Entity SQL query views that rebuild rows of seven store-side entity sets (invoices,
 * invoice trade-ins, member shipping addresses, payment details, payments, payment type accounts
 * and payment types) from the conceptual model's entity sets and associations. Each GetViewNN
 * method returns a pair whose key is the qualified name of a store extent and whose value is the
 * query text that produces that extent's rows. The methods share no state and can be called in any
 * order. Views 20, 21, 23 and 24 project one conceptual entity set column by column. Views 22, 25
 * and 26 also join an association set and take a foreign-key column from the association's end
 * keys rather than from an entity property. The class derives from EntityViewContainer, the Entity
 * Framework base type for holding precompiled mapping views.
 */
using System;
using System.Collections.Generic;
using System.Data.Mapping;
using System.Data.Metadata.Edm;
using System.Linq;
using System.Text;
using System.Data.Objects;

namespace Edm_EntityMappingGeneratedViews
{
    using System;
    
    /// <summary>
    /// <see cref=" ViewsForBaseEntitySetsF074580C89DC6B674643A476BD0CB503757907451FC2CEF3A35C95C073B50C3A" />
    /// </summary>
    public sealed partial class ViewsForBaseEntitySetsF074580C89DC6B674643A476BD0CB503757907451FC2CEF3A35C95C073B50C3A : EntityViewContainer
    {
    
        /// <summary>
        /// Builds the view for the store Invoices extent by reading every row of the conceptual
        /// InvoiceSet and renaming each property to the matching store column. It is a straight
        /// projection with no join or filter, so each invoice entity yields exactly one store row.
        /// </summary>
        private KeyValuePair<string, string> GetView20()
        {
            // The capacity is only a sizing hint for the builder's buffer; if the text ever
            // outgrew it the builder would just reallocate, so changing the query does not require
            // changing this number for correctness.
            StringBuilder queryStringBuilder = new StringBuilder(5630);
            // The type constructor in the outer SELECT takes its arguments by position in the
            // store type's declared property order, not by alias, so inserting or reordering an
            // argument silently shifts every later value into the wrong column. Several aliases
            // rename rather than copy: ContactID feeds Invoices_BillToMemberID, EnteredByID feeds
            // Invoices_UserID, Number feeds the bracketed Invoice# column (the brackets escape the
            // # character), and the ThirdParty properties feed the UPS-named columns. The constant
            // _from0 column is carried along but never passed to the constructor.
            queryStringBuilder.Append(@"
    SELECT VALUE -- Constructing Invoices
        [Callator.Store.Invoices](T1.Invoices_ID, T1.Invoices_Modified, T1.Invoices_ModifiedByID, T1.Invoices_CompanyDivisionID, T1.Invoices_BillToMemberID, T1.Invoices_UserID, T1.[Invoices_Invoice#], T1.Invoices_InvoiceDate, T1.Invoices_EntryDate, T1.Invoices_SubTotal, T1.Invoices_Tax1, T1.Invoices_Tax2, T1.Invoices_GrandTotal, T1.Invoices_InterestAssigned, T1.Invoices_Complete, T1.Invoices_Message, T1.Invoices_ShippingCost, T1.Invoices_WarehouseID, T1.Invoices_PO, T1.Invoices_PaymentTermID, T1.Invoices_Tax2ID, T1.Invoices_Tax1ID, T1.Invoices_DeductionsPre, T1.Invoices_DeductionsPost, T1.Invoices_BDCRepID, T1.Invoices_SalesRepID, T1.Invoices_TradeIns, T1.Invoices_BillToAddress, T1.Invoices_ShippingMethodID, T1.Invoices_ShipToAddress, T1.Invoices_ReferredByID, T1.Invoices_MemberProductID, T1.Invoices_MemberBillingCycleID, T1.Invoices_InvoiceNoPrefix, T1.Invoices_AuthorizationCode, T1.Invoices_CardVerificationNo, T1.Invoices_CreditCardExpiry, T1.Invoices_CreditCardNo, T1.Invoices_NameOnCard, T1.Invoices_PaymentCleared, T1.Invoices_PaymentTypeID, T1.Invoices_PaymentTrxResponse, T1.Invoices_MemberPersonID, T1.Invoices_ShippingAddressAttentionTo, T1.Invoices_ShippingAddressIdentifier, T1.Invoices_Currency, T1.Invoices_ExchangeRate, T1.Invoices_ShippingAddressIsResidential, T1.Invoices_WorkstationID, T1.Invoices_FreightTermID, T1.Invoices_ImporterSourceCode, T1.Invoices_ImporterMerchantOrderRef, T1.Invoices_ImporterStoreMerchantNo, T1.Invoices_CompanyDivisionWebSiteID, T1.Invoices_UPSAccountNo, T1.Invoices_UPSBillingAddress, T1.Invoices_UPSThirdPartyBillingEnabled, T1.Invoices_Rounding, T1.Invoices_Note, T1.Invoices_RequireSignature, T1.Invoices_Discount, T1.Invoices_ShippingAddressPhoneNumber, T1.Invoices_POSTableID, T1.Invoices_ShippingAddressCounty)
    FROM (
        SELECT 
            T.ID AS Invoices_ID, 
            T.Modified AS Invoices_Modified, 
            T.ModifiedByID AS Invoices_ModifiedByID, 
            T.CompanyDivisionID AS Invoices_CompanyDivisionID, 
            T.ContactID AS Invoices_BillToMemberID, 
            T.EnteredByID AS Invoices_UserID, 
            T.Number AS [Invoices_Invoice#], 
            T.Date AS Invoices_InvoiceDate, 
            T.EntryDate AS Invoices_EntryDate, 
            T.SubTotal AS Invoices_SubTotal, 
            T.Tax1 AS Invoices_Tax1, 
            T.Tax2 AS Invoices_Tax2, 
            T.GrandTotal AS Invoices_GrandTotal, 
            T.InterestAssigned AS Invoices_InterestAssigned, 
            T.Complete AS Invoices_Complete, 
            T.Message AS Invoices_Message, 
            T.ShippingCost AS Invoices_ShippingCost, 
            T.WarehouseID AS Invoices_WarehouseID, 
            T.PO AS Invoices_PO, 
            T.PaymentTermID AS Invoices_PaymentTermID, 
            T.SalesTax2ID AS Invoices_Tax2ID, 
            T.SalesTax1ID AS Invoices_Tax1ID, 
            T.DeductionsPre AS Invoices_DeductionsPre, 
            T.DeductionsPost AS Invoices_DeductionsPost, 
            T.BDCRepID AS Invoices_BDCRepID, 
            T.SalesRepID AS Invoices_SalesRepID, 
            T.TradeInTotal AS Invoices_TradeIns, 
            T.BillToAddress AS Invoices_BillToAddress, 
            T.ShippingMethodID AS Invoices_ShippingMethodID, 
            T.ShipToAddress AS Invoices_ShipToAddress, 
            T.ReferredByID AS Invoices_ReferredByID, 
            T.MemberProductID AS Invoices_MemberProductID, 
            T.MemberBillingCycleID AS Invoices_MemberBillingCycleID, 
            T.Prefix AS Invoices_InvoiceNoPrefix, 
            T.AuthorizationCode AS Invoices_AuthorizationCode, 
            T.CardVerificationNo AS Invoices_CardVerificationNo, 
            T.CreditCardExpiry AS Invoices_CreditCardExpiry, 
            T.CreditCardNo AS Invoices_CreditCardNo, 
            T.NameOnCard AS Invoices_NameOnCard, 
            T.PaymentCleared AS Invoices_PaymentCleared, 
            T.PaymentTypeID AS Invoices_PaymentTypeID, 
            T.PaymentTrxResponse AS Invoices_PaymentTrxResponse, 
            T.ContactPersonID AS Invoices_MemberPersonID, 
            T.ShippingAddressAttentionTo AS Invoices_ShippingAddressAttentionTo, 
            T.ShippingAddressIdentifier AS Invoices_ShippingAddressIdentifier, 
            T.Currency AS Invoices_Currency, 
            T.ExchangeRate AS Invoices_ExchangeRate, 
            T.ShippingAddressIsResidential AS Invoices_ShippingAddressIsResidential, 
            T.WorkstationID AS Invoices_WorkstationID, 
            T.FreightTermID AS Invoices_FreightTermID, 
            T.ImporterSourceCode AS Invoices_ImporterSourceCode, 
            T.ImporterMerchantOrderRef AS Invoices_ImporterMerchantOrderRef, 
            T.ImporterStoreMerchantNo AS Invoices_ImporterStoreMerchantNo, 
            T.CompanyDivisionWebSiteID AS Invoices_CompanyDivisionWebSiteID, 
            T.ThirdPartyAccountNo AS Invoices_UPSAccountNo, 
            T.ThirdPartyBillingAddress AS Invoices_UPSBillingAddress, 
            T.ThirdPartyBillingEnabled AS Invoices_UPSThirdPartyBillingEnabled, 
            T.Rounding AS Invoices_Rounding, 
            T.Note AS Invoices_Note, 
            T.RequireSignature AS Invoices_RequireSignature, 
            T.Discount AS Invoices_Discount, 
            T.ShippingAddressPhoneNumber AS Invoices_ShippingAddressPhoneNumber, 
            T.POSTableID AS Invoices_POSTableID, 
            T.ShippingAddressCounty AS Invoices_ShippingAddressCounty, 
            True AS _from0
        FROM CallatorContainer.InvoiceSet AS T
    ) AS T1");
            // The key must match the store extent's qualified name exactly, because it is how this
            // query is tied to the Invoices table; the value is the full query text assembled
            // above.
            return new KeyValuePair<string, string>("CallatorStoreContainer.Invoices", queryStringBuilder.ToString());
        }

        /// <summary>
        /// Builds the view for the store InvoiceTradeIns extent as a one-to-one projection of the
        /// conceptual InvoiceTradeInSet, with every property copied under the same name and a
        /// store-prefixed alias.
        /// </summary>
        private KeyValuePair<string, string> GetView21()
        {
            // The query is returned as a literal rather than through a StringBuilder; the
            // resulting pair is the same either way. The eight constructor arguments follow the
            // aliases in the inner SELECT one to one, so adding a column means changing both lists
            // in the same position.
            return new KeyValuePair<string, string>("CallatorStoreContainer.InvoiceTradeIns", @"
    SELECT VALUE -- Constructing InvoiceTradeIns
        [Callator.Store.InvoiceTradeIns](T1.InvoiceTradeIns_ID, T1.InvoiceTradeIns_Modified, T1.InvoiceTradeIns_ModifiedByID, T1.InvoiceTradeIns_WarehouseID, T1.InvoiceTradeIns_ProductID, T1.InvoiceTradeIns_Price, T1.InvoiceTradeIns_InvoiceID, T1.InvoiceTradeIns_SerialNo)
    FROM (
        SELECT 
            T.ID AS InvoiceTradeIns_ID, 
            T.Modified AS InvoiceTradeIns_Modified, 
            T.ModifiedByID AS InvoiceTradeIns_ModifiedByID, 
            T.WarehouseID AS InvoiceTradeIns_WarehouseID, 
            T.ProductID AS InvoiceTradeIns_ProductID, 
            T.Price AS InvoiceTradeIns_Price, 
            T.InvoiceID AS InvoiceTradeIns_InvoiceID, 
            T.SerialNo AS InvoiceTradeIns_SerialNo, 
            True AS _from0
        FROM CallatorContainer.InvoiceTradeInSet AS T
    ) AS T1");
        }

        /// <summary>
        /// Builds the view for the store MemberShippingAddresses extent. The member foreign-key
        /// column comes from the FK_MemberShippingAddresses_Members association, and the other
        /// columns come from ContactShippingAddressSet, with the two joined on the address ID.
        /// </summary>
        private KeyValuePair<string, string> GetView22()
        {
            // Capacity hint for the buffer only; it has no effect on the query text produced.
            StringBuilder queryStringBuilder = new StringBuilder(3202);
            // T1 reads the association: Key(T.MemberShippingAddresses).ID gives the address ID and
            // Key(T.Contact).ID gives the member ID. T2 reads the address entity's own properties.
            // The INNER JOIN pairs them by address ID, so an address that has no association row
            // yields no store row. For example, address 7 linked to contact 3 becomes one row with
            // MemberShippingAddresses_ID 7 and MemberShippingAddresses_MemberID 3. ID and MemberID
            // are taken from T1 and the rest from T2, while the entity's Default property lands in
            // the isDefault column.
            queryStringBuilder.Append(@"
    SELECT VALUE -- Constructing MemberShippingAddresses
        [Callator.Store.MemberShippingAddresses](T3.MemberShippingAddresses_ID, T3.MemberShippingAddresses_Modified, T3.MemberShippingAddresses_ModifiedByID, T3.MemberShippingAddresses_MemberID, T3.MemberShippingAddresses_Address, T3.MemberShippingAddresses_Identifier, T3.MemberShippingAddresses_AttentionTo, T3.MemberShippingAddresses_AddressIsResidential, T3.MemberShippingAddresses_UPSAccountNo, T3.MemberShippingAddresses_UPSBillingAddress, T3.MemberShippingAddresses_UPSThirdPartyBillingEnabled, T3.MemberShippingAddresses_ThirdPartyBillingServiceType, T3.MemberShippingAddresses_isDefault, T3.MemberShippingAddresses_PhoneNumber, T3.MemberShippingAddresses_ShippingMethodID, T3.MemberShippingAddresses_County)
    FROM (
        SELECT T1.MemberShippingAddresses_ID, T2.MemberShippingAddresses_Modified, T2.MemberShippingAddresses_ModifiedByID, T1.MemberShippingAddresses_MemberID, T2.MemberShippingAddresses_Address, T2.MemberShippingAddresses_Identifier, T2.MemberShippingAddresses_AttentionTo, T2.MemberShippingAddresses_AddressIsResidential, T2.MemberShippingAddresses_UPSAccountNo, T2.MemberShippingAddresses_UPSBillingAddress, T2.MemberShippingAddresses_UPSThirdPartyBillingEnabled, T2.MemberShippingAddresses_ThirdPartyBillingServiceType, T2.MemberShippingAddresses_isDefault, T2.MemberShippingAddresses_PhoneNumber, T2.MemberShippingAddresses_ShippingMethodID, T2.MemberShippingAddresses_County, T2._from0, T1._from1
        FROM  (
            SELECT 
                Key(T.MemberShippingAddresses).ID AS MemberShippingAddresses_ID, 
                Key(T.Contact).ID AS MemberShippingAddresses_MemberID, 
                True AS _from1
            FROM CallatorContainer.FK_MemberShippingAddresses_Members AS T) AS T1
            INNER JOIN (
            SELECT 
                T.ID AS MemberShippingAddresses_ID, 
                T.Modified AS MemberShippingAddresses_Modified, 
                T.ModifiedByID AS MemberShippingAddresses_ModifiedByID, 
                T.Address AS MemberShippingAddresses_Address, 
                T.Identifier AS MemberShippingAddresses_Identifier, 
                T.AttentionTo AS MemberShippingAddresses_AttentionTo, 
                T.AddressIsResidential AS MemberShippingAddresses_AddressIsResidential, 
                T.ThirdParyAccountNo AS MemberShippingAddresses_UPSAccountNo, 
                T.ThirdPartyBillingAddress AS MemberShippingAddresses_UPSBillingAddress, 
                T.ThirdPartyBillingEnabled AS MemberShippingAddresses_UPSThirdPartyBillingEnabled, 
                T.ThirdPartyBillingServiceType AS MemberShippingAddresses_ThirdPartyBillingServiceType, 
                T.Default AS MemberShippingAddresses_isDefault, 
                T.PhoneNumber AS MemberShippingAddresses_PhoneNumber, 
                T.ShippingMethodID AS MemberShippingAddresses_ShippingMethodID, 
                T.County AS MemberShippingAddresses_County, 
                True AS _from0
            FROM CallatorContainer.ContactShippingAddressSet AS T) AS T2
            ON T1.MemberShippingAddresses_ID = T2.MemberShippingAddresses_ID
    ) AS T3");
            // Pairs the store extent's qualified name with the joined query so the
            // MemberShippingAddresses table is populated from this view.
            return new KeyValuePair<string, string>("CallatorStoreContainer.MemberShippingAddresses", queryStringBuilder.ToString());
        }

        /// <summary>
        /// Builds the view for the store PaymentDetails extent as a direct projection of the
        /// conceptual PaymentDetailSet, one row per payment detail entity.
        /// </summary>
        private KeyValuePair<string, string> GetView23()
        {
            // ItemType is the only property that is converted: CAST to Edm.Int32 makes the value
            // match the integer type the store column takes, because the type constructor requires
            // each argument to fit its store property's type. Every other property is copied
            // unchanged.
            return new KeyValuePair<string, string>("CallatorStoreContainer.PaymentDetails", @"
    SELECT VALUE -- Constructing PaymentDetails
        [Callator.Store.PaymentDetails](T1.PaymentDetails_ID, T1.PaymentDetails_Modified, T1.PaymentDetails_ModifiedByID, T1.PaymentDetails_PaymentID, T1.PaymentDetails_ItemID, T1.PaymentDetails_Date, T1.PaymentDetails_Amount, T1.PaymentDetails_EntryDate, T1.PaymentDetails_ItemType, T1.PaymentDetails_POSStatusDetailID, T1.PaymentDetails_ExchangeDelta)
    FROM (
        SELECT 
            T.ID AS PaymentDetails_ID, 
            T.Modified AS PaymentDetails_Modified, 
            T.ModifiedByID AS PaymentDetails_ModifiedByID, 
            T.PaymentID AS PaymentDetails_PaymentID, 
            T.ItemID AS PaymentDetails_ItemID, 
            T.Date AS PaymentDetails_Date, 
            T.Amount AS PaymentDetails_Amount, 
            T.EntryDate AS PaymentDetails_EntryDate, 
            CAST(T.ItemType AS [Edm.Int32]) AS PaymentDetails_ItemType, 
            T.POSStatusDetailID AS PaymentDetails_POSStatusDetailID, 
            T.ExchangeDelta AS PaymentDetails_ExchangeDelta, 
            True AS _from0
        FROM CallatorContainer.PaymentDetailSet AS T
    ) AS T1");
        }

        /// <summary>
        /// Builds the view for the store Payments extent by projecting each entity in the
        /// conceptual PaymentSet onto one store row, renaming properties where the store column
        /// names differ.
        /// </summary>
        private KeyValuePair<string, string> GetView24()
        {
            // Capacity hint for the buffer only; it has no effect on the query text produced.
            StringBuilder queryStringBuilder = new StringBuilder(3552);
            // Status is cast to Edm.Byte so its type matches the store column. Several columns are
            // fed from differently named properties: ContactID goes to Payments_MemberID,
            // Identifier to Payments_CheckNo, CCLast4 to Payments_CCVerificationNo, and
            // CreditMemoID to Payments_MemberReturnID. As with the other views, the constructor's
            // argument order must stay aligned with the store type's property order.
            queryStringBuilder.Append(@"
    SELECT VALUE -- Constructing Payments
        [Callator.Store.Payments](T1.Payments_ID, T1.Payments_Modified, T1.Payments_ModifiedByID, T1.Payments_PaymentTypeID, T1.Payments_MemberID, T1.Payments_UserID, T1.Payments_EntryDate, T1.Payments_DateOfPayment, T1.Payments_CheckNo, T1.Payments_NameOnPayment, T1.Payments_Amount, T1.Payments_TotalAllocated, T1.Payments_Status, T1.Payments_ClearedOn, T1.Payments_DepositAccountID, T1.Payments_CompanyDivisionID, T1.Payments_Expiry, T1.Payments_Note, T1.Payments_ReconciledOn, T1.Payments_BankAccountType, T1.Payments_BankName, T1.Payments_BankRoutingNo, T1.Payments_CCVerificationNo, T1.Payments_AuthorizationCode, T1.Payments_PaymentTrxResponse, T1.Payments_PayedUserID, T1.Payments_Currency, T1.Payments_ExchangeRate, T1.Payments_Prompt1, T1.Payments_Prompt2, T1.Payments_Prompt3, T1.Payments_Prompt4, T1.Payments_Prompt5, T1.Payments_Prompt6, T1.Payments_Entry1, T1.Payments_Entry2, T1.Payments_Entry3, T1.Payments_Entry4, T1.Payments_Entry5, T1.Payments_Entry6, T1.Payments_CreditHoldOnly, T1.Payments_MemberReturnID, T1.Payments_AmountTendered, T1.Payments_ChangeDue, T1.Payments_ExchangePL)
    FROM (
        SELECT 
            T.ID AS Payments_ID, 
            T.Modified AS Payments_Modified, 
            T.ModifiedByID AS Payments_ModifiedByID, 
            T.PaymentTypeID AS Payments_PaymentTypeID, 
            T.ContactID AS Payments_MemberID, 
            T.UserID AS Payments_UserID, 
            T.EntryDate AS Payments_EntryDate, 
            T.DateOfPayment AS Payments_DateOfPayment, 
            T.Identifier AS Payments_CheckNo, 
            T.NameOnPayment AS Payments_NameOnPayment, 
            T.Amount AS Payments_Amount, 
            T.TotalAllocated AS Payments_TotalAllocated, 
            CAST(T.Status AS [Edm.Byte]) AS Payments_Status, 
            T.ClearedOn AS Payments_ClearedOn, 
            T.DepositAccountID AS Payments_DepositAccountID, 
            T.CompanyDivisionID AS Payments_CompanyDivisionID, 
            T.Expiry AS Payments_Expiry, 
            T.Note AS Payments_Note, 
            T.ReconciledOn AS Payments_ReconciledOn, 
            T.BankAccountType AS Payments_BankAccountType, 
            T.BankName AS Payments_BankName, 
            T.BankRoutingNo AS Payments_BankRoutingNo, 
            T.CCLast4 AS Payments_CCVerificationNo, 
            T.AuthorizationCode AS Payments_AuthorizationCode, 
            T.PaymentTrxResponse AS Payments_PaymentTrxResponse, 
            T.PayedUserID AS Payments_PayedUserID, 
            T.Currency AS Payments_Currency, 
            T.ExchangeRate AS Payments_ExchangeRate, 
            T.Prompt1 AS Payments_Prompt1, 
            T.Prompt2 AS Payments_Prompt2, 
            T.Prompt3 AS Payments_Prompt3, 
            T.Prompt4 AS Payments_Prompt4, 
            T.Prompt5 AS Payments_Prompt5, 
            T.Prompt6 AS Payments_Prompt6, 
            T.Entry1 AS Payments_Entry1, 
            T.Entry2 AS Payments_Entry2, 
            T.Entry3 AS Payments_Entry3, 
            T.Entry4 AS Payments_Entry4, 
            T.Entry5 AS Payments_Entry5, 
            T.Entry6 AS Payments_Entry6, 
            T.CreditHoldOnly AS Payments_CreditHoldOnly, 
            T.CreditMemoID AS Payments_MemberReturnID, 
            T.AmountTendered AS Payments_AmountTendered, 
            T.ChangeDue AS Payments_ChangeDue, 
            T.ExchangePL AS Payments_ExchangePL, 
            True AS _from0
        FROM CallatorContainer.PaymentSet AS T
    ) AS T1");
            // Pairs the store extent's qualified name with the projection built above.
            return new KeyValuePair<string, string>("CallatorStoreContainer.Payments", queryStringBuilder.ToString());
        }

        /// <summary>
        /// Builds the view for the store PaymentTypeAccounts extent. The payment type foreign key
        /// comes from the PaymentTypePaymentTypeAccount association, and the remaining columns come
        /// from PaymentTypeAccountSet.
        /// </summary>
        private KeyValuePair<string, string> GetView25()
        {
            // Capacity hint for the buffer only; it has no effect on the query text produced.
            StringBuilder queryStringBuilder = new StringBuilder(2423);
            // T1 takes the account ID and payment type ID from the association ends, and T2 takes
            // the account entity's own properties. The INNER JOIN on account ID means an account
            // with no associated payment type produces no store row. In the combined SELECT, the
            // ID and PaymentTypeID come from T1 and every other column comes from T2; both _from0
            // and _from1 are carried through but are not constructor arguments.
            queryStringBuilder.Append(@"
    SELECT VALUE -- Constructing PaymentTypeAccounts
        [Callator.Store.PaymentTypeAccounts](T3.PaymentTypeAccounts_ID, T3.PaymentTypeAccounts_Modified, T3.PaymentTypeAccounts_ModifiedByID, T3.PaymentTypeAccounts_CompanyDivisionAccountID, T3.PaymentTypeAccounts_CompanyDivisionID, T3.PaymentTypeAccounts_PaymentServiceID, T3.PaymentTypeAccounts_PaymentTypeID, T3.PaymentTypeAccounts_WebsiteEnabled, T3.PaymentTypeAccounts_AuthorizeTrxOnly, T3.PaymentTypeAccounts_CustomCtrlArgs, T3.PaymentTypeAccounts_WebCtrlSrc, T3.PaymentTypeAccounts_WebsiteDisplayRank)
    FROM (
        SELECT T1.PaymentTypeAccounts_ID, T2.PaymentTypeAccounts_Modified, T2.PaymentTypeAccounts_ModifiedByID, T2.PaymentTypeAccounts_CompanyDivisionAccountID, T2.PaymentTypeAccounts_CompanyDivisionID, T2.PaymentTypeAccounts_PaymentServiceID, T1.PaymentTypeAccounts_PaymentTypeID, T2.PaymentTypeAccounts_WebsiteEnabled, T2.PaymentTypeAccounts_AuthorizeTrxOnly, T2.PaymentTypeAccounts_CustomCtrlArgs, T2.PaymentTypeAccounts_WebCtrlSrc, T2.PaymentTypeAccounts_WebsiteDisplayRank, T2._from0, T1._from1
        FROM  (
            SELECT 
                Key(T.PaymentTypeAccount).ID AS PaymentTypeAccounts_ID, 
                Key(T.PaymentType).ID AS PaymentTypeAccounts_PaymentTypeID, 
                True AS _from1
            FROM CallatorContainer.PaymentTypePaymentTypeAccount AS T) AS T1
            INNER JOIN (
            SELECT 
                T.ID AS PaymentTypeAccounts_ID, 
                T.Modified AS PaymentTypeAccounts_Modified, 
                T.ModifiedByID AS PaymentTypeAccounts_ModifiedByID, 
                T.CompanyDivisionAccountID AS PaymentTypeAccounts_CompanyDivisionAccountID, 
                T.CompanyDivisionID AS PaymentTypeAccounts_CompanyDivisionID, 
                T.PaymentServiceID AS PaymentTypeAccounts_PaymentServiceID, 
                T.WebsiteEnabled AS PaymentTypeAccounts_WebsiteEnabled, 
                T.AuthorizeTrxOnly AS PaymentTypeAccounts_AuthorizeTrxOnly, 
                T.CustomCtrlArgs AS PaymentTypeAccounts_CustomCtrlArgs, 
                T.WebCtrlSrc AS PaymentTypeAccounts_WebCtrlSrc, 
                T.WebsiteDisplayRank AS PaymentTypeAccounts_WebsiteDisplayRank, 
                True AS _from0
            FROM CallatorContainer.PaymentTypeAccountSet AS T) AS T2
            ON T1.PaymentTypeAccounts_ID = T2.PaymentTypeAccounts_ID
    ) AS T3");
            // Pairs the store extent's qualified name with the joined query above.
            return new KeyValuePair<string, string>("CallatorStoreContainer.PaymentTypeAccounts", queryStringBuilder.ToString());
        }

        /// <summary>
        /// Builds the view for the store PaymentTypes extent. It starts from every payment type and
        /// optionally attaches the account ID from the CompanyDivisionAccountPaymentType
        /// association, so the AccountID column is filled only when such a link exists.
        /// </summary>
        private KeyValuePair<string, string> GetView26()
        {
            // Capacity hint for the buffer only; it has no effect on the query text produced.
            StringBuilder queryStringBuilder = new StringBuilder(2384);
            // Unlike views 22 and 25, this one uses a LEFT OUTER JOIN, so every payment type
            // survives even without an association row. In that case all T2 columns are null:
            // PaymentTypes_AccountID becomes null, and the _from1 expression evaluates NULL AND
            // FALSE to FALSE, so the flag reads false instead of null. For example, a payment type
            // with ID 4 and no linked account yields AccountID null and _from1 false. ItemType and
            // MapType are cast to Edm.Byte to match their store column types.
            queryStringBuilder.Append(@"
    SELECT VALUE -- Constructing PaymentTypes
        [Callator.Store.PaymentTypes](T3.PaymentTypes_ID, T3.PaymentTypes_Modified, T3.PaymentTypes_ModifiedByID, T3.PaymentTypes_Name, T3.PaymentTypes_Description, T3.PaymentTypes_ItemType, T3.PaymentTypes_AccountID, T3.PaymentTypes_MapType, T3.PaymentTypes_OpenDrawer, T3.PaymentTypes_AllowOverPayment, T3.PaymentTypes_Prompt1, T3.PaymentTypes_Prompt2, T3.PaymentTypes_Prompt3, T3.PaymentTypes_Prompt4, T3.PaymentTypes_Prompt5, T3.PaymentTypes_Prompt6)
    FROM (
        SELECT T1.PaymentTypes_ID, T1.PaymentTypes_Modified, T1.PaymentTypes_ModifiedByID, T1.PaymentTypes_Name, T1.PaymentTypes_Description, T1.PaymentTypes_ItemType, T2.PaymentTypes_AccountID, T1.PaymentTypes_MapType, T1.PaymentTypes_OpenDrawer, T1.PaymentTypes_AllowOverPayment, T1.PaymentTypes_Prompt1, T1.PaymentTypes_Prompt2, T1.PaymentTypes_Prompt3, T1.PaymentTypes_Prompt4, T1.PaymentTypes_Prompt5, T1.PaymentTypes_Prompt6, T1._from0, (T2._from1 AND T2._from1 IS NOT NULL) AS _from1
        FROM  (
            SELECT 
                T.ID AS PaymentTypes_ID, 
                T.Modified AS PaymentTypes_Modified, 
                T.ModifiedByID AS PaymentTypes_ModifiedByID, 
                T.Name AS PaymentTypes_Name, 
                T.Description AS PaymentTypes_Description, 
                CAST(T.ItemType AS [Edm.Byte]) AS PaymentTypes_ItemType, 
                CAST(T.MapType AS [Edm.Byte]) AS PaymentTypes_MapType, 
                T.OpenDrawer AS PaymentTypes_OpenDrawer, 
                T.AllowOverPayment AS PaymentTypes_AllowOverPayment, 
                T.Prompt1 AS PaymentTypes_Prompt1, 
                T.Prompt2 AS PaymentTypes_Prompt2, 
                T.Prompt3 AS PaymentTypes_Prompt3, 
                T.Prompt4 AS PaymentTypes_Prompt4, 
                T.Prompt5 AS PaymentTypes_Prompt5, 
                T.Prompt6 AS PaymentTypes_Prompt6, 
                True AS _from0
            FROM CallatorContainer.PaymentTypeSet AS T) AS T1
            LEFT OUTER JOIN (
            SELECT 
                Key(T.PaymentType).ID AS PaymentTypes_ID, 
                Key(T.CompanyDivisionAccount).ID AS PaymentTypes_AccountID, 
                True AS _from1
            FROM CallatorContainer.CompanyDivisionAccountPaymentType AS T) AS T2
            ON T1.PaymentTypes_ID = T2.PaymentTypes_ID
    ) AS T3");
            // Pairs the store extent's qualified name with the outer-joined query above.
            return new KeyValuePair<string, string>("CallatorStoreContainer.PaymentTypes", queryStringBuilder.ToString());
        }
    }
}
