/*
 * Supplies the text of Entity SQL views for thirteen entity sets, from ProductLocalizedPhotoSet to
 * KnowledgeBaseLocalizeds. Each GetView method returns a pair whose key is a container-qualified
 * set name and whose value is a query over one store table. Each query follows the same shape: an
 * inner SELECT renames store columns to aliases prefixed with the entity name, then SELECT VALUE
 * passes those aliases to the entity type's constructor, and four of the views add RELATIONSHIP
 * clauses built with CREATEREF. The methods share no fields, so they can be called in any order
 * and each call builds its result anew. Three of them assemble their text with a StringBuilder and
 * the rest return one verbatim literal.
 */
namespace Edm_EntityMappingGeneratedViews
{
    using System.Collections.Generic;
    
    /// <summary>
    /// Class containing all EntityViews associated with the types in this app.
    /// </summary>
    public sealed partial class ViewsForBaseEntitySetsF074580C89DC6B674643A476BD0CB503757907451FC2CEF3A35C95C073B50C3A : System.Data.Mapping.EntityViewContainer
    {
        /// <summary>
        /// Each GetView method pairs an entity set name with the Entity SQL that reads it from the
        /// store. The key must match a set in CallatorContainer exactly, or the view will not be
        /// attached to that set.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView341()
        {
            // The constructor arguments are positional. Their order must follow the property order
            // of the Callator.ProductLocalizedPhoto type, so reordering the list, or adding to
            // it, breaks materialization.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.ProductLocalizedPhotoSet", @"
    SELECT VALUE -- Constructing ProductLocalizedPhotoSet
        [Callator.ProductLocalizedPhoto](T1.ProductLocalizedPhoto_ID, T1.ProductLocalizedPhoto_Modified, T1.ProductLocalizedPhoto_ModifiedByID, T1.ProductLocalizedPhoto_Caption, T1.ProductLocalizedPhoto_Show, T1.ProductLocalizedPhoto_RegionID) WITH 
        RELATIONSHIP(CREATEREF(CallatorContainer.CompanyDivisionSet, ROW(T1.[FK_ProductDivisionInfoPhotos_CompanyDivisions.CompanyDivision.ID]),[Callator.CompanyDivision]),[Callator.FK_ProductDivisionInfoPhotos_CompanyDivisions],ProductDivisionInfoPhotos,CompanyDivision) 
        RELATIONSHIP(CREATEREF(CallatorContainer.ProductLocalizedSet, ROW(T1.ProductLocationDataProductLocalizedPhotos_ProductLocationData_ID),[Callator.ProductLocalized]),[Callator.ProductLocationDataProductLocalizedPhotos],ProductLocalizedPhotos,ProductLocationData) 
        RELATIONSHIP(CREATEREF(CallatorContainer.ProductPhotoSet, ROW(T1.ProductPhotoProductLocalizedPhotos_ProductPhoto_ID),[Callator.ProductPhoto]),[Callator.ProductPhotoProductLocalizedPhotos],ProductLocalizedPhotos,ProductPhoto) 
    FROM (
        SELECT 
            T.ID AS ProductLocalizedPhoto_ID, 
            T.Modified AS ProductLocalizedPhoto_Modified, 
            T.ModifiedByID AS ProductLocalizedPhoto_ModifiedByID, 
            T.Caption AS ProductLocalizedPhoto_Caption, 
            T.Show AS ProductLocalizedPhoto_Show, 
            T.RegionID AS ProductLocalizedPhoto_RegionID, 
            True AS _from0, 
            T.CompanyDivisionID AS [FK_ProductDivisionInfoPhotos_CompanyDivisions.CompanyDivision.ID], 
            T.ProductDivisionInfoID AS ProductLocationDataProductLocalizedPhotos_ProductLocationData_ID, 
            T.ProductImageID AS ProductPhotoProductLocalizedPhotos_ProductPhoto_ID
        FROM CallatorStoreContainer.ProductDivisionInfoPhotos AS T
    ) AS T1");
        }
        /// <summary>
        /// Builds the view for ProductLocalizedSpecificationSet over the ProductDivisionInfoSpecs
        /// table. The constructor takes seven values, and three RELATIONSHIP clauses attach
        /// references to CompanyDivisionSet, ProductSpecificationSet and ProductLocalizedSet. The
        /// key columns for those clauses are selected in the inner query but are not passed to the
        /// constructor.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView342()
        {
            // The capacity of 2188 only sizes the first buffer. If the appended text grows past
            // it, StringBuilder enlarges itself, so a wrong number affects allocation but not the
            // returned string.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(2188);
            // The appended pieces split identifiers mid-word, for example "_Modifie" and "dByID"
            // below. Every piece must stay in this order, with no characters
            // added or removed between them, or the Entity SQL will not parse.
            builder.Append("\r\n    SELECT VALUE -- Constructing ProductLocalizedSpecificationSet\r\n        [Callator");
            // Together with the previous piece this forms
            // "[Callator.ProductLocalizedSpecification]". The first two constructor arguments
            // begin here and the list continues in the next append.
            builder.Append(".ProductLocalizedSpecification](T1.ProductLocalizedSpecification_ID, T1.");
            // Constructor order here is ID, Modified, ModifiedByID, SpecDescID, Value, Label,
            // RegionID, the same order the inner SELECT gives its aliases. The piece ends partway
            // through the first RELATIONSHIP clause.
            builder.Append("ProductLocalizedSpecification_Modified, T1.ProductLocalizedSpecification_Modifie" +
                    "dByID, T1.ProductLocalizedSpecification_SpecDescID, T1.ProductLocalizedSpecifica" +
                    "tion_Value, T1.ProductLocalizedSpecification_Label, T1.ProductLocalizedSpecifica" +
                    "tion_RegionID) WITH \r\n        RELATIONSHIP(CREATEREF(CallatorContainer.Company");
            // Each RELATIONSHIP clause has four parts: a CREATEREF that builds a reference into
            // the target set from a ROW of key values, the association type, the role of this
            // entity, and the role of the target. For example, the first clause reads
            // T1.[FK_ProductDivisionInfoSpecs_CompanyDivisions.CompanyDivision.ID], which holds
            // T.CompanyDivisionID, and makes a reference typed Callator.CompanyDivision. The
            // dotted alias needs brackets because a bare dot would be read as member access.
            builder.Append("DivisionSet, ROW(T1.[FK_ProductDivisionInfoSpecs_CompanyDivisions.CompanyDivisio" +
                    "n.ID]),[Callator.CompanyDivision]),[Callator.FK_ProductDivisionInfoSpecs_Com" +
                    "panyDivisions],ProductDivisionInfoSpecs,CompanyDivision) \r\n        RELATIONSHIP(" +
                    "CREATEREF(CallatorContainer.ProductSpecificationSet, ROW(T1.[FK_ProductDivisio" +
                    "nInfoSpecs_ProductSpecs.ProductSpecification.ID]),[Callator.ProductSpecificati" +
                    "on]),[Callator.FK_ProductDivisionInfoSpecs_ProductSpecs],ProductDivisionInfoSp" +
                    "ecs,ProductSpecification) \r\n        RELATIONSHIP(CREATEREF(CallatorContainer.P" +
                    "roductLocalizedSet, ROW(T1.ProductLocationDataProductDivisionInfoSpecs_ProductLo" +
                    "cationData_ID),[Callator.ProductLocalized]),[Callator.ProductLocationDataPro" +
                    "ductDivisionInfoSpecs],ProductDivisionInfoSpecs,ProductLocationData) \r\n    FROM ");
            // Opens the inner query that is closed and named T1 at the end of the next append.
            // Every T1 column the outer part refers to must be aliased inside it.
            builder.Append("(\r\n        SELECT \r\n            T.ID AS ProductLocalizedSpecification_ID, \r\n    ");
            // Value is written as T.[Value] because VALUE is an Entity SQL keyword, as in SELECT
            // VALUE, and brackets make it an identifier. The last three columns,
            // CompanyDivisionID, ProductSpecID and ProductDivisionInfoID, feed only the
            // RELATIONSHIP references.
            builder.Append("        T.Modified AS ProductLocalizedSpecification_Modified, \r\n            T.Mo" +
                    "difiedByID AS ProductLocalizedSpecification_ModifiedByID, \r\n            T.SpecDe" +
                    "scID AS ProductLocalizedSpecification_SpecDescID, \r\n            T.[Value] AS Pro" +
                    "ductLocalizedSpecification_Value, \r\n            T.Label AS ProductLocalizedSpeci" +
                    "fication_Label, \r\n            T.RegionID AS ProductLocalizedSpecification_Region" +
                    "ID, \r\n            True AS _from0, \r\n            T.CompanyDivisionID AS [FK_Produ" +
                    "ctDivisionInfoSpecs_CompanyDivisions.CompanyDivision.ID], \r\n            T.Produc" +
                    "tSpecID AS [FK_ProductDivisionInfoSpecs_ProductSpecs.ProductSpecification.ID], \r" +
                    "\n            T.ProductDivisionInfoID AS ProductLocationDataProductDivisionInfoSp" +
                    "ecs_ProductLocationData_ID\r\n        FROM CallatorStoreContainer.ProductDivisio" +
                    "nInfoSpecs AS T\r\n    ) AS T1");
            // The key is a literal that does not depend on the builder, so only the value reflects
            // the appended text.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.ProductLocalizedSpecificationSet", builder.ToString());
        }
        /// <summary>
        /// Builds the view for ContactProductSet from the MemberProducts table with sixteen
        /// constructor values and no relationships. Most aliases reuse the store column name. The
        /// exception is MemberID, which becomes ContactProduct_ContactID, so the entity's ContactID
        /// reads the MemberID column.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView343()
        {
            // The verbatim literal keeps its line breaks and leading spaces, and it starts with a
            // newline right after the opening quote. Whitespace does not affect how Entity SQL
            // parses, so the layout only matters for readability.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.ContactProductSet", @"
    SELECT VALUE -- Constructing ContactProductSet
        [Callator.ContactProduct](T1.ContactProduct_ID, T1.ContactProduct_Modified, T1.ContactProduct_ModifiedByID, T1.ContactProduct_PurchaseDate, T1.ContactProduct_SerialNumber, T1.ContactProduct_Note, T1.ContactProduct_LeadProduct, T1.ContactProduct_SoldDate, T1.ContactProduct_InvoiceID, T1.ContactProduct_ServiceEndDate, T1.ContactProduct_ServiceProductID, T1.ContactProduct_ShipToAddress, T1.ContactProduct_ContactID, T1.ContactProduct_ProductID, T1.ContactProduct_PackageID, T1.ContactProduct_InventoryLocationID)
    FROM (
        SELECT 
            T.ID AS ContactProduct_ID, 
            T.Modified AS ContactProduct_Modified, 
            T.ModifiedByID AS ContactProduct_ModifiedByID, 
            T.PurchaseDate AS ContactProduct_PurchaseDate, 
            T.SerialNumber AS ContactProduct_SerialNumber, 
            T.Note AS ContactProduct_Note, 
            T.LeadProduct AS ContactProduct_LeadProduct, 
            T.SoldDate AS ContactProduct_SoldDate, 
            T.InvoiceID AS ContactProduct_InvoiceID, 
            T.ServiceEndDate AS ContactProduct_ServiceEndDate, 
            T.ServiceProductID AS ContactProduct_ServiceProductID, 
            T.ShipToAddress AS ContactProduct_ShipToAddress, 
            T.MemberID AS ContactProduct_ContactID, 
            T.ProductID AS ContactProduct_ProductID, 
            T.PackageID AS ContactProduct_PackageID, 
            T.InventoryLocationID AS ContactProduct_InventoryLocationID, 
            True AS _from0
        FROM CallatorStoreContainer.MemberProducts AS T
    ) AS T1");
        }
        /// <summary>
        /// Builds the view for JournalEntrySet from the JournalEntries table. It passes ten values,
        /// ending with CaseID and CompanyDivisionID. These stay scalar properties, because this
        /// view has no RELATIONSHIP clause.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView344()
        {
            // Every alias here is JournalEntry_ followed by the store column name, so the two
            // lists line up one to one. For example, T.EntryNo becomes JournalEntry_EntryNo, which
            // is the fifth constructor argument.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.JournalEntrySet", @"
    SELECT VALUE -- Constructing JournalEntrySet
        [Callator.JournalEntry](T1.JournalEntry_ID, T1.JournalEntry_Modified, T1.JournalEntry_ModifiedByID, T1.JournalEntry_Note, T1.JournalEntry_EntryNo, T1.JournalEntry_Date, T1.JournalEntry_Reconciled, T1.JournalEntry_ReconciledOn, T1.JournalEntry_CaseID, T1.JournalEntry_CompanyDivisionID)
    FROM (
        SELECT 
            T.ID AS JournalEntry_ID, 
            T.Modified AS JournalEntry_Modified, 
            T.ModifiedByID AS JournalEntry_ModifiedByID, 
            T.Note AS JournalEntry_Note, 
            T.EntryNo AS JournalEntry_EntryNo, 
            T.Date AS JournalEntry_Date, 
            T.Reconciled AS JournalEntry_Reconciled, 
            T.ReconciledOn AS JournalEntry_ReconciledOn, 
            T.CaseID AS JournalEntry_CaseID, 
            T.CompanyDivisionID AS JournalEntry_CompanyDivisionID, 
            True AS _from0
        FROM CallatorStoreContainer.JournalEntries AS T
    ) AS T1");
        }
        /// <summary>
        /// Builds the view for JournalEntryDetailSet from the JournalEntryDetails table with seven
        /// constructor values. JournalEntryID is passed as a plain property rather than through a
        /// RELATIONSHIP clause.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView345()
        {
            // The seven constructor arguments are read by alias name from T1. An alias has to be
            // defined in the inner SELECT before it can be named in the constructor.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.JournalEntryDetailSet", @"
    SELECT VALUE -- Constructing JournalEntryDetailSet
        [Callator.JournalEntryDetail](T1.JournalEntryDetail_ID, T1.JournalEntryDetail_Modified, T1.JournalEntryDetail_ModifiedByID, T1.JournalEntryDetail_Credit, T1.JournalEntryDetail_AccountID, T1.JournalEntryDetail_Debit, T1.JournalEntryDetail_JournalEntryID)
    FROM (
        SELECT 
            T.ID AS JournalEntryDetail_ID, 
            T.Modified AS JournalEntryDetail_Modified, 
            T.ModifiedByID AS JournalEntryDetail_ModifiedByID, 
            T.Debit AS JournalEntryDetail_Credit, 
            T.AccountID AS JournalEntryDetail_AccountID, 
            T.Credit AS JournalEntryDetail_Debit, 
            T.JournalEntryID AS JournalEntryDetail_JournalEntryID, 
            True AS _from0
        FROM CallatorStoreContainer.JournalEntryDetails AS T
    ) AS T1");
        }
        /// <summary>
        /// Builds the view for CompanyDivisionSalesTaxReportSet from the CompanyDivisionTaxReports
        /// table. It passes fourteen constructor values and adds one RELATIONSHIP that references
        /// CompanyDivisionSalesTaxSet.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView346()
        {
            // The capacity of 2313 is only an initial buffer size. Appending past it makes the
            // builder grow and does not cut off the text.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(2313);
            // The fragments break words across boundaries, such as "_Modifie" and "dByID". They must
            // be concatenated unchanged and in sequence.
            builder.Append("\r\n    SELECT VALUE -- Constructing CompanyDivisionSalesTaxReportSet\r\n        [Callator");
            // This piece holds all fourteen constructor arguments, the single RELATIONSHIP clause,
            // and the start of the inner SELECT. It ends at "AS Comp", which the next append
            // completes as CompanyDivisionSalesTaxReport_ID.
            builder.Append(".CompanyDivisionSalesTaxReport](T1.CompanyDivisionSalesTaxReport_ID, T1." +
                    "CompanyDivisionSalesTaxReport_Modified, T1.CompanyDivisionSalesTaxReport_Modifie" +
                    "dByID, T1.CompanyDivisionSalesTaxReport_FilingDate, T1.CompanyDivisionSalesTaxRe" +
                    "port_EnteredByID, T1.CompanyDivisionSalesTaxReport_FiledByID, T1.CompanyDivision" +
                    "SalesTaxReport_TotalAR, T1.CompanyDivisionSalesTaxReport_TotalAP, T1.CompanyDivi" +
                    "sionSalesTaxReport_Notes, T1.CompanyDivisionSalesTaxReport_TaxAR, T1.CompanyDivi" +
                    "sionSalesTaxReport_TaxAP, T1.CompanyDivisionSalesTaxReport_PeriodEnding, T1.Comp" +
                    "anyDivisionSalesTaxReport_TotalJournalDebits, T1.CompanyDivisionSalesTaxReport_T" +
                    "otalJournalCredits) WITH \r\n        RELATIONSHIP(CREATEREF(CallatorContainer.Co" +
                    "mpanyDivisionSalesTaxSet, ROW(T1.[FK_CompanyDivisionTaxReports_CompanyDivisionTa" +
                    "xes.CompanyDivisionSalesTax.ID]),[Callator.CompanyDivisionSalesTax]),[Callator" +
                    ".FK_CompanyDivisionTaxReports_CompanyDivisionTaxes],CompanyDivisionTaxReports," +
                    "CompanyDivisionSalesTax) \r\n    FROM (\r\n        SELECT \r\n            T.ID AS Comp");
            // Continues the inner SELECT from ID through PeriodEnding. Each store column is
            // aliased with the CompanyDivisionSalesTaxReport_ prefix. For example, T.FiledByID
            // becomes CompanyDivisionSalesTaxReport_FiledByID, which is the sixth constructor
            // argument.
            builder.Append("anyDivisionSalesTaxReport_ID, \r\n            T.Modified AS CompanyDivisionSalesTa" +
                    "xReport_Modified, \r\n            T.ModifiedByID AS CompanyDivisionSalesTaxReport_" +
                    "ModifiedByID, \r\n            T.FilingDate AS CompanyDivisionSalesTaxReport_Filing" +
                    "Date, \r\n            T.EnteredByID AS CompanyDivisionSalesTaxReport_EnteredByID, " +
                    "\r\n            T.FiledByID AS CompanyDivisionSalesTaxReport_FiledByID, \r\n        " +
                    "    T.TotalAR AS CompanyDivisionSalesTaxReport_TotalAR, \r\n            T.TotalAP " +
                    "AS CompanyDivisionSalesTaxReport_TotalAP, \r\n            T.Notes AS CompanyDivisi" +
                    "onSalesTaxReport_Notes, \r\n            T.TaxAR AS CompanyDivisionSalesTaxReport_T" +
                    "axAR, \r\n            T.TaxAP AS CompanyDivisionSalesTaxReport_TaxAP, \r\n          " +
                    "  T.PeriodEnding AS CompanyDivisionSalesTaxReport_PeriodEnding, \r\n            T.");
            // T.CompanyDivisionTaxID is given the bracketed alias that the CREATEREF above reads.
            // That makes it the key of the referenced CompanyDivisionSalesTax, not a constructor
            // value. The piece ends by closing the subquery as T1.
            builder.Append("TotalJournalCredits AS CompanyDivisionSalesTaxReport_TotalJournalDebits, \r\n     " +
                    "       T.TotalJournalDebits AS CompanyDivisionSalesTaxReport_TotalJournalCredits" +
                    ", \r\n            True AS _from0, \r\n            T.CompanyDivisionTaxID AS [FK_Comp" +
                    "anyDivisionTaxReports_CompanyDivisionTaxes.CompanyDivisionSalesTax.ID]\r\n        " +
                    "FROM CallatorStoreContainer.CompanyDivisionTaxReports AS T\r\n    ) AS T1");
            // Pairs the assembled text with the CompanyDivisionSalesTaxReportSet key.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.CompanyDivisionSalesTaxReportSet", builder.ToString());
        }
        /// <summary>
        /// Builds the view for BillDetailSet from the MemberBillDetails table with twenty
        /// constructor values and no relationships.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView347()
        {
            // Several aliases rename store columns. Product becomes BillDetail_Item,
            // CompanyDivisionAccountID becomes BillDetail_AccountID, CompanyDepartmentID becomes
            // BillDetail_DepartmentID, MemberBillID becomes BillDetail_BillID, and ProductUOMID
            // becomes BillDetail_UnitOfMeasureID. For example, the entity's sixth value, Item,
            // comes from the store's Product column.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.BillDetailSet", @"
    SELECT VALUE -- Constructing BillDetailSet
        [Callator.BillDetail](T1.BillDetail_ID, T1.BillDetail_Modified, T1.BillDetail_ModifiedByID, T1.BillDetail_Cost, T1.BillDetail_Description, T1.BillDetail_Item, T1.BillDetail_Units, T1.BillDetail_AccountID, T1.BillDetail_DepartmentID, T1.BillDetail_CaseID, T1.BillDetail_Tax1Amount, T1.BillDetail_Tax2Amount, T1.BillDetail_Taxes, T1.BillDetail_ProductID, T1.BillDetail_BillID, T1.BillDetail_UnitOfMeasureID, T1.BillDetail_ShipmentManifestID, T1.BillDetail_ResponsibleUserID, T1.BillDetail_PackageID, T1.BillDetail_InventoryLocationID)
    FROM (
        SELECT 
            T.ID AS BillDetail_ID, 
            T.Modified AS BillDetail_Modified, 
            T.ModifiedByID AS BillDetail_ModifiedByID, 
            T.Cost AS BillDetail_Cost, 
            T.Description AS BillDetail_Description, 
            T.Product AS BillDetail_Item, 
            T.Units AS BillDetail_Units, 
            T.CompanyDivisionAccountID AS BillDetail_AccountID, 
            T.CompanyDepartmentID AS BillDetail_DepartmentID, 
            T.CaseID AS BillDetail_CaseID, 
            T.Tax1Amount AS BillDetail_Tax1Amount, 
            T.Tax2Amount AS BillDetail_Tax2Amount, 
            T.Taxes AS BillDetail_Taxes, 
            T.ProductID AS BillDetail_ProductID, 
            T.MemberBillID AS BillDetail_BillID, 
            T.ProductUOMID AS BillDetail_UnitOfMeasureID, 
            T.ShipmentManifestID AS BillDetail_ShipmentManifestID, 
            T.ResponsibleUserID AS BillDetail_ResponsibleUserID, 
            T.PackageID AS BillDetail_PackageID, 
            T.InventoryLocationID AS BillDetail_InventoryLocationID, 
            True AS _from0
        FROM CallatorStoreContainer.MemberBillDetails AS T
    ) AS T1");
        }
        /// <summary>
        /// Builds the view for BillSet from the MemberBills table. This is the largest constructor
        /// in this class, with thirty values, and it has no RELATIONSHIP clauses.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView348()
        {
            // The capacity of 2218 is only an initial buffer size. The text can grow past it
            // without being cut off.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(2218);
            // This piece opens the constructor with its first argument, T1.Bill_ID. The next piece
            // starts with the comma that continues the list.
            builder.Append("\r\n    SELECT VALUE -- Constructing BillSet\r\n        [Callator.Bill](T1.Bill_ID");
            // Holds the other twenty-nine constructor arguments in order, ending with
            // PaymentTermsID, and then begins the inner SELECT up to Complete. The renames start
            // here. UserID becomes Bill_EnteredByID, which is the sixth constructor argument.
            builder.Append(", T1.Bill_Modified, T1.Bill_ModifiedByID, T1.Bill_Tax2, T1.Bill_Tax1, T1.Bill_En" +
                    "teredByID, T1.Bill_GrandTotal, T1.Bill_Complete, T1.Bill_EntryDate, T1.Bill_SubT" +
                    "otal, T1.Bill_Identifier, T1.Bill_Date, T1.Bill_Message, T1.Bill_ShipmentID, T1." +
                    "Bill_CompanyDepartmentID, T1.Bill_SalesTax2ID, T1.Bill_AdditionalAmount, T1.Bill" +
                    "_AdditionalAccountID, T1.Bill_SalesTax1ID, T1.Bill_InvoiceID, T1.Bill_SalesTax1E" +
                    "xpense, T1.Bill_SalesTax2Expense, T1.Bill_Note, T1.Bill_Currency, T1.Bill_Exchan" +
                    "geRate, T1.Bill_ContactPersonID, T1.Bill_ContactID, T1.Bill_CompanyDivisionID, T" +
                    "1.Bill_Rounding, T1.Bill_PaymentTermsID)\r\n    FROM (\r\n        SELECT \r\n         " +
                    "   T.ID AS Bill_ID, \r\n            T.Modified AS Bill_Modified, \r\n            T.M" +
                    "odifiedByID AS Bill_ModifiedByID, \r\n            T.Tax2 AS Bill_Tax2, \r\n         " +
                    "   T.Tax1 AS Bill_Tax1, \r\n            T.UserID AS Bill_EnteredByID, \r\n          " +
                    "  T.GrandTotal AS Bill_GrandTotal, \r\n            T.Complete AS Bill_Complete, \r\n");
            // Store names differ from entity names in several places. [Bill#] becomes
            // Bill_Identifier, and the brackets are needed because # is not allowed in a bare
            // identifier. BillDate becomes Bill_Date, Tax1ID and Tax2ID become Bill_SalesTax1ID
            // and Bill_SalesTax2ID, and MemberPersonID becomes Bill_ContactPersonID.
            builder.Append("            T.EntryDate AS Bill_EntryDate, \r\n            T.SubTotal AS Bill_SubT" +
                    "otal, \r\n            T.[Bill#] AS Bill_Identifier, \r\n            T.BillDate AS Bi" +
                    "ll_Date, \r\n            T.Message AS Bill_Message, \r\n            T.ShipmentID AS " +
                    "Bill_ShipmentID, \r\n            T.CompanyDepartmentID AS Bill_CompanyDepartmentID" +
                    ", \r\n            T.Tax2ID AS Bill_SalesTax2ID, \r\n            T.AdditionalAmount A" +
                    "S Bill_AdditionalAmount, \r\n            T.AdditionalAmountAccountID AS Bill_Addit" +
                    "ionalAccountID, \r\n            T.Tax1ID AS Bill_SalesTax1ID, \r\n            T.Invo" +
                    "iceID AS Bill_InvoiceID, \r\n            T.Tax1Expense AS Bill_SalesTax1Expense, \r" +
                    "\n            T.Tax2Expense AS Bill_SalesTax2Expense, \r\n            T.Note AS Bil" +
                    "l_Note, \r\n            T.Currency AS Bill_Currency, \r\n            T.ExchangeRate " +
                    "AS Bill_ExchangeRate, \r\n            T.MemberPersonID AS Bill_ContactPersonID, \r\n");
            // Finishes the inner SELECT, where MemberID becomes Bill_ContactID. It then closes the
            // subquery over MemberBills as T1.
            builder.Append("            T.MemberID AS Bill_ContactID, \r\n            T.CompanyDivisionID AS B" +
                    "ill_CompanyDivisionID, \r\n            T.Rounding AS Bill_Rounding, \r\n            " +
                    "T.PaymentTermsID AS Bill_PaymentTermsID, \r\n            True AS _from0\r\n        F" +
                    "ROM CallatorStoreContainer.MemberBills AS T\r\n    ) AS T1");
            // The key ties this text to CallatorContainer.BillSet.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.BillSet", builder.ToString());
        }
        /// <summary>
        /// Builds the view for ProductSupplierSet from the ProductSuppliers table with nineteen
        /// constructor values and no relationships. The only renamed column is MemberID, which
        /// becomes ProductSupplier_SupplierID.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView349()
        {
            // The constructor order runs from ID through PackageID and matches the inner SELECT
            // line by line. For example, T.DropShip is the thirteenth column and
            // ProductSupplier_DropShip is the thirteenth argument.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.ProductSupplierSet", @"
    SELECT VALUE -- Constructing ProductSupplierSet
        [Callator.ProductSupplier](T1.ProductSupplier_ID, T1.ProductSupplier_Modified, T1.ProductSupplier_ModifiedByID, T1.ProductSupplier_Cost, T1.ProductSupplier_Model, T1.ProductSupplier_DaysToReorder, T1.ProductSupplier_Quality, T1.ProductSupplier_Inventory, T1.ProductSupplier_CostingRatio, T1.ProductSupplier_Description, T1.ProductSupplier_MinOrderUnits, T1.ProductSupplier_OrderUnitIncrement, T1.ProductSupplier_DropShip, T1.ProductSupplier_MinQuantity, T1.ProductSupplier_MinWeight, T1.ProductSupplier_RequireAuthOnDropShip, T1.ProductSupplier_ProductID, T1.ProductSupplier_SupplierID, T1.ProductSupplier_PackageID)
    FROM (
        SELECT 
            T.ID AS ProductSupplier_ID, 
            T.Modified AS ProductSupplier_Modified, 
            T.ModifiedByID AS ProductSupplier_ModifiedByID, 
            T.Cost AS ProductSupplier_Cost, 
            T.Model AS ProductSupplier_Model, 
            T.DaysToReorder AS ProductSupplier_DaysToReorder, 
            T.Quality AS ProductSupplier_Quality, 
            T.Inventory AS ProductSupplier_Inventory, 
            T.CostingRatio AS ProductSupplier_CostingRatio, 
            T.Description AS ProductSupplier_Description, 
            T.MinOrderUnits AS ProductSupplier_MinOrderUnits, 
            T.OrderUnitIncrement AS ProductSupplier_OrderUnitIncrement, 
            T.DropShip AS ProductSupplier_DropShip, 
            T.MinQuantity AS ProductSupplier_MinQuantity, 
            T.MinWeight AS ProductSupplier_MinWeight, 
            T.RequireAuthOnDropShip AS ProductSupplier_RequireAuthOnDropShip, 
            T.ProductID AS ProductSupplier_ProductID, 
            T.MemberID AS ProductSupplier_SupplierID, 
            T.PackageID AS ProductSupplier_PackageID, 
            True AS _from0
        FROM CallatorStoreContainer.ProductSuppliers AS T
    ) AS T1");
        }
        /// <summary>
        /// Builds the view for ProductValuationSet from the ProductValuations table with fifteen
        /// constructor values. Every alias is ProductValuation_ followed by the store column name,
        /// with no renames.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView350()
        {
            // CompanyDivisionID, ProductID and SupplierID are passed to the constructor as scalar
            // values. No RELATIONSHIP clause references them.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.ProductValuationSet", @"
    SELECT VALUE -- Constructing ProductValuationSet
        [Callator.ProductValuation](T1.ProductValuation_ID, T1.ProductValuation_Modified, T1.ProductValuation_ModifiedByID, T1.ProductValuation_Duties, T1.ProductValuation_StartDate, T1.ProductValuation_Cost, T1.ProductValuation_Taxes, T1.ProductValuation_Total, T1.ProductValuation_EndDate, T1.ProductValuation_Shipping, T1.ProductValuation_CurrencyExchange, T1.ProductValuation_Customs, T1.ProductValuation_CompanyDivisionID, T1.ProductValuation_ProductID, T1.ProductValuation_SupplierID)
    FROM (
        SELECT 
            T.ID AS ProductValuation_ID, 
            T.Modified AS ProductValuation_Modified, 
            T.ModifiedByID AS ProductValuation_ModifiedByID, 
            T.Duties AS ProductValuation_Duties, 
            T.StartDate AS ProductValuation_StartDate, 
            T.Cost AS ProductValuation_Cost, 
            T.Taxes AS ProductValuation_Taxes, 
            T.Total AS ProductValuation_Total, 
            T.EndDate AS ProductValuation_EndDate, 
            T.Shipping AS ProductValuation_Shipping, 
            T.CurrencyExchange AS ProductValuation_CurrencyExchange, 
            T.Customs AS ProductValuation_Customs, 
            T.CompanyDivisionID AS ProductValuation_CompanyDivisionID, 
            T.ProductID AS ProductValuation_ProductID, 
            T.SupplierID AS ProductValuation_SupplierID, 
            True AS _from0
        FROM CallatorStoreContainer.ProductValuations AS T
    ) AS T1");
        }
        /// <summary>
        /// Builds the view for ScreenLayoutSet from the CompanyDivisionLayouts table with ten
        /// constructor values. CompanyDivisionID is renamed to ScreenLayout_DivisionID, and every
        /// other column keeps its store name.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView351()
        {
            // In this view the store table name and the entity set name differ. The text reads
            // from CompanyDivisionLayouts and constructs Callator.ScreenLayout for the
            // ScreenLayoutSet key.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.ScreenLayoutSet", @"
    SELECT VALUE -- Constructing ScreenLayoutSet
        [Callator.ScreenLayout](T1.ScreenLayout_ID, T1.ScreenLayout_Modified, T1.ScreenLayout_ModifiedByID, T1.ScreenLayout_UserID, T1.ScreenLayout_FormName, T1.ScreenLayout_Layout, T1.ScreenLayout_Name, T1.ScreenLayout_DivisionDefault, T1.ScreenLayout_Share, T1.ScreenLayout_DivisionID)
    FROM (
        SELECT 
            T.ID AS ScreenLayout_ID, 
            T.Modified AS ScreenLayout_Modified, 
            T.ModifiedByID AS ScreenLayout_ModifiedByID, 
            T.UserID AS ScreenLayout_UserID, 
            T.FormName AS ScreenLayout_FormName, 
            T.Layout AS ScreenLayout_Layout, 
            T.Name AS ScreenLayout_Name, 
            T.DivisionDefault AS ScreenLayout_DivisionDefault, 
            T.Share AS ScreenLayout_Share, 
            T.CompanyDivisionID AS ScreenLayout_DivisionID, 
            True AS _from0
        FROM CallatorStoreContainer.CompanyDivisionLayouts AS T
    ) AS T1");
        }
        /// <summary>
        /// Builds the view for CompanyExchangeRateSet from the CompanyExchangeRates table. It
        /// passes seven constructor values and adds one RELATIONSHIP into CompanySet.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView352()
        {
            // T.CompanyID is selected as CompanyCompanyExchangeRate_Company_ID and used only
            // inside ROW(...) for the CREATEREF, so the company link is expressed as a reference
            // rather than a constructor property.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.CompanyExchangeRateSet", @"
    SELECT VALUE -- Constructing CompanyExchangeRateSet
        [Callator.CompanyExchangeRate](T1.CompanyExchangeRate_ID, T1.CompanyExchangeRate_Modified, T1.CompanyExchangeRate_ModifiedByID, T1.CompanyExchangeRate_Currency, T1.CompanyExchangeRate_DateFrom, T1.CompanyExchangeRate_ExchangeRate, T1.CompanyExchangeRate_DateTo) WITH 
        RELATIONSHIP(CREATEREF(CallatorContainer.CompanySet, ROW(T1.CompanyCompanyExchangeRate_Company_ID),[Callator.Company]),[Callator.CompanyCompanyExchangeRate],CompanyExchangeRate,Company) 
    FROM (
        SELECT 
            T.ID AS CompanyExchangeRate_ID, 
            T.Modified AS CompanyExchangeRate_Modified, 
            T.ModifiedByID AS CompanyExchangeRate_ModifiedByID, 
            T.Currency AS CompanyExchangeRate_Currency, 
            T.DateFrom AS CompanyExchangeRate_DateFrom, 
            T.ExchangeRate AS CompanyExchangeRate_ExchangeRate, 
            T.DateTo AS CompanyExchangeRate_DateTo, 
            True AS _from0, 
            T.CompanyID AS CompanyCompanyExchangeRate_Company_ID
        FROM CallatorStoreContainer.CompanyExchangeRates AS T
    ) AS T1");
        }
        /// <summary>
        /// Builds the view for the set keyed CallatorContainer.KnowledgeBaseLocalizeds from the
        /// KnowledgeBaseLocalized table. It passes twelve constructor values and has no
        /// relationships.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView353()
        {
            // The key, and the text after "Constructing", use the name KnowledgeBaseLocalizeds
            // with no Set suffix, so any lookup by this key must use that exact spelling. All
            // twelve aliases are KnowledgeBaseLocalized_ followed by the store column name.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.KnowledgeBaseLocalizeds", @"
    SELECT VALUE -- Constructing KnowledgeBaseLocalizeds
        [Callator.KnowledgeBaseLocalized](T1.KnowledgeBaseLocalized_ID, T1.KnowledgeBaseLocalized_Modified, T1.KnowledgeBaseLocalized_ModifiedByID, T1.KnowledgeBaseLocalized_KnowledgebaseID, T1.KnowledgeBaseLocalized_CompanyDivisionID, T1.KnowledgeBaseLocalized_RegionID, T1.KnowledgeBaseLocalized_Subject, T1.KnowledgeBaseLocalized_Article, T1.KnowledgeBaseLocalized_Description, T1.KnowledgeBaseLocalized_ShortDescription, T1.KnowledgeBaseLocalized_Keywords, T1.KnowledgeBaseLocalized_WebDescription)
    FROM (
        SELECT 
            T.ID AS KnowledgeBaseLocalized_ID, 
            T.Modified AS KnowledgeBaseLocalized_Modified, 
            T.ModifiedByID AS KnowledgeBaseLocalized_ModifiedByID, 
            T.KnowledgebaseID AS KnowledgeBaseLocalized_KnowledgebaseID, 
            T.CompanyDivisionID AS KnowledgeBaseLocalized_CompanyDivisionID, 
            T.RegionID AS KnowledgeBaseLocalized_RegionID, 
            T.Subject AS KnowledgeBaseLocalized_Subject, 
            T.Article AS KnowledgeBaseLocalized_Article, 
            T.Description AS KnowledgeBaseLocalized_Description, 
            T.ShortDescription AS KnowledgeBaseLocalized_ShortDescription, 
            T.Keywords AS KnowledgeBaseLocalized_Keywords, 
            T.WebDescription AS KnowledgeBaseLocalized_WebDescription, 
            True AS _from0
        FROM CallatorStoreContainer.KnowledgeBaseLocalized AS T
    ) AS T1");
        }
    }
}
