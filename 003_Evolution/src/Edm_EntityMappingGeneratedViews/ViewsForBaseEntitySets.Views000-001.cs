/*
 * Supplies Entity SQL view definitions that map two conceptual entity sets,
 * CallatorContainer.QuoteDetailSet and CallatorContainer.QuoteSet, onto the store extents
 * MemberQuoteDetails and MemberQuotes, for use through the EntityViewContainer base class. Each
 * GetViewN method builds one query string and returns it paired with the qualified name of the
 * store set it defines. The two methods share no state, since each allocates its own StringBuilder
 * and returns a new pair, so they can be called in any order and any number of times. Both queries
 * have the same shape: an inner SELECT renames conceptual properties into prefixed aliases, and an
 * outer SELECT VALUE feeds those aliases into a store-type constructor.
 */
namespace Edm_EntityMappingGeneratedViews
{
    /// <summary>
    /// Class containing View Maps for Extent MemberQuoteDetails in Set(s) (CallatorStoreContainer.MemberQuoteDetails)
    /// </summary>
    public sealed partial class ViewsForBaseEntitySetsF074580C89DC6B674643A476BD0CB503757907451FC2CEF3A35C95C073B50C3A : System.Data.Mapping.EntityViewContainer
    {
        /// <summary>
        /// Gets the view for Extent MemberQuoteDetails in Set CallatorStoreContainer.MemberQuoteDetails
        /// </summary>
        /// <returns>
        /// Pair with Key equal to the CSpace Fully Qualified Name of this EntitySet (equivalent to invoking
        /// EntityContainer.BaseEntitySets[i].EntityContainer.Name +
        /// "." + EntityContainer.BaseEntitySets[i].Name)
        /// And Value equal to a string containing an internal view generation representation (Entity SQL)
        /// Of the mapping as seen from the <see cref="EntityContainer"/> that includes the Extent on
        /// which this view is defined.
        /// This internal representation is subject to change and should never be taken dependency on.
        /// </returns>
        private System.Collections.Generic.KeyValuePair<string, string> GetView0()
        {
            // The initial capacity only presizes the buffer for the query text; if the text is
            // edited and grows past it, StringBuilder simply reallocates, so this number affects
            // allocation and never the result.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(2484);
            // The fragments are cut at fixed widths, often mid-identifier (one ends with "T" and
            // the next begins "1.MemberQuoteDetails_ModifiedByID"), so only the joined text is
            // meaningful; make any edit against the whole query and re-split it, never inside a
            // single fragment.
            builder.Append("\r\n    SELECT VALUE -- Constructing MemberQuoteDetails\r\n        [Callator.Store");
            // Entity SQL type constructors take their arguments by position, so this list must
            // stay in the declaration order of the store type's properties; swapping two entries
            // would silently put values in the wrong columns or fail on a type mismatch.
            builder.Append(".MemberQuoteDetails](T1.MemberQuoteDetails_ID, T1.MemberQuoteDetails_Modified, T");
            builder.Append("1.MemberQuoteDetails_ModifiedByID, T1.MemberQuoteDetails_Discount, T1.MemberQuot");
            builder.Append("eDetails_MemberQuoteID, T1.MemberQuoteDetails_Cost, T1.MemberQuoteDetails_Produc");
            builder.Append("tID, T1.MemberQuoteDetails_Date, T1.MemberQuoteDetails_Units, T1.MemberQuoteDeta");
            builder.Append("ils_PackageID, T1.MemberQuoteDetails_ProjectID, T1.MemberQuoteDetails_ServicePro");
            builder.Append("ductID, T1.MemberQuoteDetails_LeadTime, T1.MemberQuoteDetails_Tax1, T1.MemberQuo");
            builder.Append("teDetails_Tax2, T1.MemberQuoteDetails_PriceModified, T1.MemberQuoteDetails_Print");
            builder.Append("Line, T1.MemberQuoteDetails_ProductUOMID, T1.MemberQuoteDetails_ImporterSourcePu");
            builder.Append("rchaseRef, T1.MemberQuoteDetails_ParentMemberQuoteDetailID, T1.MemberQuoteDetail");
            builder.Append("s_WarehouseID, T1.MemberQuoteDetails_InventoryRemoved, T1.MemberQuoteDetails_Dro");
            builder.Append("pShip, T1.MemberQuoteDetails_Note)\r\n    FROM (\r\n        SELECT \r\n            T.I");
            // Most conceptual properties keep their name behind the MemberQuoteDetails_ prefix, so
            // the renames that differ are where the real mapping lives, for example T.QuoteID
            // becoming MemberQuoteDetails_MemberQuoteID.
            builder.Append("D AS MemberQuoteDetails_ID, \r\n            T.Modified AS MemberQuoteDetails_Modif");
            builder.Append("ied, \r\n            T.ModifiedByID AS MemberQuoteDetails_ModifiedByID, \r\n        ");
            // QuoteID on the conceptual entity feeds the store column MemberQuoteID; renaming
            // either side means changing this alias and the matching constructor argument
            // together.
            builder.Append("    T.Discount AS MemberQuoteDetails_Discount, \r\n            T.QuoteID AS Member");
            builder.Append("QuoteDetails_MemberQuoteID, \r\n            T.Cost AS MemberQuoteDetails_Cost, \r\n ");
            builder.Append("           T.ProductID AS MemberQuoteDetails_ProductID, \r\n            T.Date AS ");
            builder.Append("MemberQuoteDetails_Date, \r\n            T.Units AS MemberQuoteDetails_Units, \r\n  ");
            builder.Append("          T.PackageID AS MemberQuoteDetails_PackageID, \r\n            T.ProjectID");
            builder.Append(" AS MemberQuoteDetails_ProjectID, \r\n            T.ServiceProductID AS MemberQuot");
            builder.Append("eDetails_ServiceProductID, \r\n            T.LeadTime AS MemberQuoteDetails_LeadTi");
            builder.Append("me, \r\n            T.Tax1 AS MemberQuoteDetails_Tax1, \r\n            T.Tax2 AS Mem");
            builder.Append("berQuoteDetails_Tax2, \r\n            T.PriceModified AS MemberQuoteDetails_PriceM");
            builder.Append("odified, \r\n            T.PrintLine AS MemberQuoteDetails_PrintLine, \r\n          ");
            // UnitOfMeasureID on the entity maps to the store's ProductUOMID, one of the names
            // that does not match across the two models.
            builder.Append("  T.UnitOfMeasureID AS MemberQuoteDetails_ProductUOMID, \r\n            T.Importer");
            builder.Append("SourcePurchaseRef AS MemberQuoteDetails_ImporterSourcePurchaseRef, \r\n           ");
            // ParentDetailID maps to ParentMemberQuoteDetailID, the store's self-reference to
            // another detail row.
            builder.Append(" T.ParentDetailID AS MemberQuoteDetails_ParentMemberQuoteDetailID, \r\n           ");
            builder.Append(" T.WarehouseID AS MemberQuoteDetails_WarehouseID, \r\n            T.InventoryRemov");
            builder.Append("ed AS MemberQuoteDetails_InventoryRemoved, \r\n            T.DropShip AS MemberQuo");
            builder.Append("teDetails_DropShip, \r\n            T.Note AS MemberQuoteDetails_Note, \r\n         ");
            // The constant _from0 column is produced by the inner query but never passed to the
            // outer constructor, so it does not reach the store row; the FROM clause reads the
            // conceptual set, which means each MemberQuoteDetails row is computed from one
            // QuoteDetailSet entity.
            builder.Append("   True AS _from0\r\n        FROM CallatorContainer.QuoteDetailSet AS T\r\n    ) A");
            builder.Append("S T1");
            // The key must name the store container and set exactly as the mapping does, so that
            // this view is paired with the MemberQuoteDetails extent.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.MemberQuoteDetails", builder.ToString());
        }
        /// <summary>
        /// Gets the view for Extent MemberQuotes in Set CallatorStoreContainer.MemberQuotes
        /// </summary>
        /// <returns>
        /// Pair with Key equal to the CSpace Fully Qualified Name of this EntitySet (equivalent to invoking
        /// EntityContainer.BaseEntitySets[i].EntityContainer.Name +
        /// "." + EntityContainer.BaseEntitySets[i].Name)
        /// And Value equal to a string containing an internal view generation representation (Entity SQL)
        /// Of the mapping as seen from the <see cref="EntityContainer"/> that includes the Extent on
        /// which this view is defined.
        /// This internal representation is subject to change and should never be taken dependency on.
        /// </returns>
        private System.Collections.Generic.KeyValuePair<string, string> GetView1()
        {
            // A larger initial capacity than the detail view, because this query lists more
            // columns; as before, a mismatch here only changes how often the buffer grows.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(4147);
            // The same two-level pattern as GetView1's sibling above: the outer SELECT VALUE
            // builds a [Callator.Store.MemberQuotes] row from T1's aliased columns, and the inner
            // query reads from QuoteSet.
            builder.Append("\r\n    SELECT VALUE -- Constructing MemberQuotes\r\n        [Callator.Store.Membe");
            builder.Append("rQuotes](T1.MemberQuotes_ID, T1.MemberQuotes_Modified, T1.MemberQuotes_ModifiedB");
            builder.Append("yID, T1.MemberQuotes_MemberID, T1.MemberQuotes_DivisionID, T1.MemberQuotes_Tax2,");
            builder.Append(" T1.MemberQuotes_Note, T1.MemberQuotes_Date, T1.MemberQuotes_Message, T1.MemberQ");
            builder.Append("uotes_DateOfEntry, T1.MemberQuotes_QuoteNo, T1.MemberQuotes_SubTotal, T1.MemberQ");
            builder.Append("uotes_EnteredBy, T1.MemberQuotes_GrandTotal, T1.MemberQuotes_Tax1, T1.MemberQuot");
            builder.Append("es_Status, T1.MemberQuotes_ExpiryDate, T1.MemberQuotes_Tax1ID, T1.MemberQuotes_T");
            builder.Append("ax2ID, T1.MemberQuotes_BDCRepID, T1.MemberQuotes_SalesRepID, T1.MemberQuotes_Bil");
            builder.Append("lToAddress, T1.MemberQuotes_ShippingCost, T1.MemberQuotes_ShippingMethodID, T1.M");
            builder.Append("emberQuotes_ShipToAddress, T1.MemberQuotes_ReferredByID, T1.MemberQuotes_Project");
            builder.Append("ID, T1.MemberQuotes_QuoteNoPrefix, T1.MemberQuotes_Description, T1.MemberQuotes_");
            builder.Append("MemberPersonID, T1.MemberQuotes_PO, T1.MemberQuotes_ShippingAddressAttentionTo, ");
            builder.Append("T1.MemberQuotes_ShippingAddressIdentifier, T1.MemberQuotes_Currency, T1.MemberQu");
            builder.Append("otes_ExchangeRate, T1.MemberQuotes_ShippingAddressIsResidential, T1.MemberQuotes");
            builder.Append("_WarehouseID, T1.MemberQuotes_WorkstationID, T1.MemberQuotes_ImporterSourceCode,");
            builder.Append(" T1.MemberQuotes_ImporterMerchantOrderRef, T1.MemberQuotes_ImporterStoreMerchant");
            builder.Append("No, T1.MemberQuotes_Rounding, T1.MemberQuotes_RequireSignature, T1.MemberQuotes_");
            // The constructor argument list ends here and must keep the same positional order as
            // the store type, just as in the detail view; the inner SELECT that follows lists its
            // aliases in that same order.
            builder.Append("Discount, T1.MemberQuotes_ShippingAddressPhoneNumber)\r\n    FROM (\r\n        SELEC");
            builder.Append("T \r\n            T.ID AS MemberQuotes_ID, \r\n            T.Modified AS MemberQuote");
            builder.Append("s_Modified, \r\n            T.ModifiedByID AS MemberQuotes_ModifiedByID, \r\n       ");
            // ContactID maps to MemberID and CompanyDivisionID maps to DivisionID, so a store
            // "member" or "division" column is filled from the entity's contact and company
            // division.
            builder.Append("     T.ContactID AS MemberQuotes_MemberID, \r\n            T.CompanyDivisionID AS ");
            builder.Append("MemberQuotes_DivisionID, \r\n            T.Tax2 AS MemberQuotes_Tax2, \r\n          ");
            builder.Append("  T.Note AS MemberQuotes_Note, \r\n            T.Date AS MemberQuotes_Date, \r\n    ");
            // EntryDate fills DateOfEntry and, on the next alias, Number fills QuoteNo; both are
            // renames, not same-name copies.
            builder.Append("        T.Message AS MemberQuotes_Message, \r\n            T.EntryDate AS MemberQu");
            builder.Append("otes_DateOfEntry, \r\n            T.Number AS MemberQuotes_QuoteNo, \r\n            ");
            // EnteredByID maps to a store column named EnteredBy without the ID suffix, so go by
            // this alias and not by the name when tracing the column.
            builder.Append("T.SubTotal AS MemberQuotes_SubTotal, \r\n            T.EnteredByID AS MemberQuotes");
            builder.Append("_EnteredBy, \r\n            T.GrandTotal AS MemberQuotes_GrandTotal, \r\n           ");
            builder.Append(" T.Tax1 AS MemberQuotes_Tax1, \r\n            T.Status AS MemberQuotes_Status, \r\n ");
            // SalesTax1ID and SalesTax2ID map to Tax1ID and Tax2ID, separate from the Tax1 and
            // Tax2 amount columns that keep their own names.
            builder.Append("           T.ExpiryDate AS MemberQuotes_ExpiryDate, \r\n            T.SalesTax1ID ");
            builder.Append("AS MemberQuotes_Tax1ID, \r\n            T.SalesTax2ID AS MemberQuotes_Tax2ID, \r\n  ");
            builder.Append("          T.BDCRepID AS MemberQuotes_BDCRepID, \r\n            T.SalesRepID AS Mem");
            builder.Append("berQuotes_SalesRepID, \r\n            T.BillToAddress AS MemberQuotes_BillToAddres");
            builder.Append("s, \r\n            T.ShippingCost AS MemberQuotes_ShippingCost, \r\n            T.Sh");
            builder.Append("ippingMethodID AS MemberQuotes_ShippingMethodID, \r\n            T.ShipToAddress A");
            builder.Append("S MemberQuotes_ShipToAddress, \r\n            T.ReferredByID AS MemberQuotes_Refer");
            builder.Append("redByID, \r\n            T.ProjectID AS MemberQuotes_ProjectID, \r\n            T.Pr");
            // Prefix maps to QuoteNoPrefix, pairing with Number mapped to QuoteNo above.
            builder.Append("efix AS MemberQuotes_QuoteNoPrefix, \r\n            T.Description AS MemberQuotes_");
            // ContactPersonID maps to MemberPersonID, following the same contact-to-member rename
            // as ContactID.
            builder.Append("Description, \r\n            T.ContactPersonID AS MemberQuotes_MemberPersonID, \r\n ");
            builder.Append("           T.PO AS MemberQuotes_PO, \r\n            T.ShippingAddressAttentionTo A");
            builder.Append("S MemberQuotes_ShippingAddressAttentionTo, \r\n            T.ShippingAddressIdenti");
            builder.Append("fier AS MemberQuotes_ShippingAddressIdentifier, \r\n            T.Currency AS Memb");
            builder.Append("erQuotes_Currency, \r\n            T.ExchangeRate AS MemberQuotes_ExchangeRate, \r\n");
            builder.Append("            T.ShippingAddressIsResidential AS MemberQuotes_ShippingAddressIsResi");
            builder.Append("dential, \r\n            T.WarehouseID AS MemberQuotes_WarehouseID, \r\n            ");
            builder.Append("T.WorkstationID AS MemberQuotes_WorkstationID, \r\n            T.ImporterSourceCod");
            builder.Append("e AS MemberQuotes_ImporterSourceCode, \r\n            T.ImporterMerchantOrderRef A");
            builder.Append("S MemberQuotes_ImporterMerchantOrderRef, \r\n            T.ImporterStoreMerchantNo");
            builder.Append(" AS MemberQuotes_ImporterStoreMerchantNo, \r\n            T.Rounding AS MemberQuot");
            builder.Append("es_Rounding, \r\n            T.RequireSignature AS MemberQuotes_RequireSignature, ");
            builder.Append("\r\n            T.Discount AS MemberQuotes_Discount, \r\n            T.ShippingAddre");
            builder.Append("ssPhoneNumber AS MemberQuotes_ShippingAddressPhoneNumber, \r\n            True AS ");
            // The query reads CallatorContainer.QuoteSet, so one MemberQuotes store row
            // corresponds to each Quote entity; the constant _from0 is again not passed to the
            // constructor.
            builder.Append("_from0\r\n        FROM CallatorContainer.QuoteSet AS T\r\n    ) AS T1");
            // The key names the store set CallatorStoreContainer.MemberQuotes; it has to match the
            // mapping's container and set names exactly for this view to be picked up.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.MemberQuotes", builder.ToString());
        }
    }
}
