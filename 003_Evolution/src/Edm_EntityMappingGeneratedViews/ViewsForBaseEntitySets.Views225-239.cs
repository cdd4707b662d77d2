/*
 * Supplies Entity Framework with precompiled mapping views. The sealed class derives from
 * System.Data.Mapping.EntityViewContainer, and each private GetViewNNN method returns a pair made
 * of an extent's container-qualified name and the Entity SQL that produces that extent's rows.
 * Views 225 to 237 build rows of Callator.Store types for CallatorStoreContainer extents from
 * CallatorContainer sets. Views 238 and 239 run the other way and build Callator.QuoteDetail and
 * Callator.Quote entities from CallatorStoreContainer tables. The methods share no state, can be
 * called in any order and return a new pair on every call. Each query renames source columns in an
 * inner SELECT, then passes them by position to a type constructor in the outer SELECT VALUE.
 */
namespace Edm_EntityMappingGeneratedViews
{
    using System;
    using System.Data.Metadata.Edm;
    
        /// <summary>
        /// Contains view generation code for the application's view containers.
        /// </summary>
        public sealed partial class ViewsForBaseEntitySetsF074580C89DC6B674643A476BD0CB503757907451FC2CEF3A35C95C073B50C3A : System.Data.Mapping.EntityViewContainer
        {
            /// <summary>
            /// Gets the view 225 generated view.
            /// </summary>
            /// <returns>The result.</returns>
            private System.Collections.Generic.KeyValuePair<string, string> GetView225()
            {
                // Each view pairs an extent name, the key EF looks views up by, with the Entity
                // SQL that fills it. This store-side extent is built from the conceptual
                // CallatorContainer set. The two strings must stay in step with the mapping, or
                // EF rejects the precompiled views.
                return new System.Collections.Generic.KeyValuePair<string, string>(@"CallatorStoreContainer.ChannelShippingMapAlternates", @"
    SELECT VALUE -- Constructing ChannelShippingMapAlternates
        [Callator.Store.ChannelShippingMapAlternates](T1.ChannelShippingMapAlternates_ID, T1.ChannelShippingMapAlternates_Modified, T1.ChannelShippingMapAlternates_ModifiedByID, T1.ChannelShippingMapAlternates_ChannelShippingMapID, T1.ChannelShippingMapAlternates_Descriptor, T1.ChannelShippingMapAlternates_Class)
    FROM (
        SELECT 
            T.ID AS ChannelShippingMapAlternates_ID, 
            T.Modified AS ChannelShippingMapAlternates_Modified, 
            T.ModifiedByID AS ChannelShippingMapAlternates_ModifiedByID, 
            T.ShippingMapID AS ChannelShippingMapAlternates_ChannelShippingMapID, 
            T.Descriptor AS ChannelShippingMapAlternates_Descriptor, 
            T.Class AS ChannelShippingMapAlternates_Class, 
            True AS _from0
        FROM CallatorContainer.ChannelShippingMapAlternates AS T
    ) AS T1");
            }
            /// <summary>
            /// Gets the view 226 generated view.
            /// </summary>
            /// <returns>The result.</returns>
            private System.Collections.Generic.KeyValuePair<string, string> GetView226()
            {
                // The source set is named AffiliateMatrices and the target extent AffiliateMatrix,
                // so the key and the FROM clause do not share a name, and renaming one does not
                // rename the other. All nine columns keep their names under an AffiliateMatrix_
                // prefix. The constructor takes them in the order ID, Modified, ModifiedByID,
                // CompanyDivisionID, Fee, LevelName, MaxParticipants, Percentage, ReferralLevel.
                // Entity SQL constructors bind arguments by position, so this order must match the
                // member order of Callator.Store.AffiliateMatrix.
                return new System.Collections.Generic.KeyValuePair<string, string>(@"CallatorStoreContainer.AffiliateMatrix", @"
    SELECT VALUE -- Constructing AffiliateMatrix
        [Callator.Store.AffiliateMatrix](T1.AffiliateMatrix_ID, T1.AffiliateMatrix_Modified, T1.AffiliateMatrix_ModifiedByID, T1.AffiliateMatrix_CompanyDivisionID, T1.AffiliateMatrix_Fee, T1.AffiliateMatrix_LevelName, T1.AffiliateMatrix_MaxParticipants, T1.AffiliateMatrix_Percentage, T1.AffiliateMatrix_ReferralLevel)
    FROM (
        SELECT 
            T.ID AS AffiliateMatrix_ID, 
            T.Modified AS AffiliateMatrix_Modified, 
            T.ModifiedByID AS AffiliateMatrix_ModifiedByID, 
            T.CompanyDivisionID AS AffiliateMatrix_CompanyDivisionID, 
            T.Fee AS AffiliateMatrix_Fee, 
            T.LevelName AS AffiliateMatrix_LevelName, 
            T.MaxParticipants AS AffiliateMatrix_MaxParticipants, 
            T.Percentage AS AffiliateMatrix_Percentage, 
            T.ReferralLevel AS AffiliateMatrix_ReferralLevel, 
            True AS _from0
        FROM CallatorContainer.AffiliateMatrices AS T
    ) AS T1");
            }
            /// <summary>
            /// Gets the view 227 generated view.
            /// </summary>
            /// <returns>The result.</returns>
            private System.Collections.Generic.KeyValuePair<string, string> GetView227()
            {
                // Only one column is renamed: the source's MatrixID becomes the AffiliateMatrixID
                // alias and feeds the fourth constructor argument. The other six pass through
                // under their own names. Source and target extents are both called
                // AffiliateMatrixProducts, though they live in different containers.
                return new System.Collections.Generic.KeyValuePair<string, string>(@"CallatorStoreContainer.AffiliateMatrixProducts", @"
    SELECT VALUE -- Constructing AffiliateMatrixProducts
        [Callator.Store.AffiliateMatrixProducts](T1.AffiliateMatrixProducts_ID, T1.AffiliateMatrixProducts_Modified, T1.AffiliateMatrixProducts_ModifiedByID, T1.AffiliateMatrixProducts_AffiliateMatrixID, T1.AffiliateMatrixProducts_ProductID, T1.AffiliateMatrixProducts_Fee, T1.AffiliateMatrixProducts_Percentage)
    FROM (
        SELECT 
            T.ID AS AffiliateMatrixProducts_ID, 
            T.Modified AS AffiliateMatrixProducts_Modified, 
            T.ModifiedByID AS AffiliateMatrixProducts_ModifiedByID, 
            T.MatrixID AS AffiliateMatrixProducts_AffiliateMatrixID, 
            T.ProductID AS AffiliateMatrixProducts_ProductID, 
            T.Fee AS AffiliateMatrixProducts_Fee, 
            T.Percentage AS AffiliateMatrixProducts_Percentage, 
            True AS _from0
        FROM CallatorContainer.AffiliateMatrixProducts AS T
    ) AS T1");
            }
            /// <summary>
            /// Gets the view 228 generated view.
            /// </summary>
            /// <returns>The result.</returns>
            private System.Collections.Generic.KeyValuePair<string, string> GetView228()
            {
                // This method assembles its query in a StringBuilder instead of returning a
                // literal, as do the two other views here with the most columns. The 2444 given to
                // the constructor is only an initial capacity. If the text is longer the builder
                // grows, so the number affects allocation but never the returned query.
                System.Text.StringBuilder builder = new System.Text.StringBuilder(2444);
                // Several columns change name on the way through, so target names cannot be found
                // in the source: ModelSuffix feeds PackageID, MinProducts feeds NoOfProducts,
                // MaxProducts feeds NoOfProductsMax and BarCode feeds ModelGroup. The constructor
                // takes all 25 aliases in one fixed order, and CustomField6 comes after URL rather
                // than after CustomField5. Adding a store column means adding both an alias in the
                // inner SELECT and an argument at the matching position.
                builder.Append(@"
    SELECT VALUE -- Constructing ProductPackaging
        [Callator.Store.ProductPackaging](T1.ProductPackaging_ID, T1.ProductPackaging_Modified, T1.ProductPackaging_ModifiedByID, T1.ProductPackaging_Name, T1.ProductPackaging_PackageID, T1.ProductPackaging_ProductID, T1.ProductPackaging_NoOfProducts, T1.ProductPackaging_Cost, T1.ProductPackaging_NoOfProductsMax, T1.ProductPackaging_ParentPackageID, T1.ProductPackaging_ModelGroup, T1.ProductPackaging_CustomField1, T1.ProductPackaging_CustomField2, T1.ProductPackaging_CustomField3, T1.ProductPackaging_CustomField4, T1.ProductPackaging_CustomField5, T1.ProductPackaging_URL, T1.ProductPackaging_CustomField6, T1.ProductPackaging_Rank, T1.ProductPackaging_DiscontinuationDate, T1.ProductPackaging_AvailableDate, T1.ProductPackaging_Weight, T1.ProductPackaging_Height, T1.ProductPackaging_Length, T1.ProductPackaging_Width)
    FROM (
        SELECT 
            T.ID AS ProductPackaging_ID, 
            T.Modified AS ProductPackaging_Modified, 
            T.ModifiedByID AS ProductPackaging_ModifiedByID, 
            T.Name AS ProductPackaging_Name, 
            T.ModelSuffix AS ProductPackaging_PackageID, 
            T.ProductID AS ProductPackaging_ProductID, 
            T.MinProducts AS ProductPackaging_NoOfProducts, 
            T.Cost AS ProductPackaging_Cost, 
            T.MaxProducts AS ProductPackaging_NoOfProductsMax, 
            T.ParentPackageID AS ProductPackaging_ParentPackageID, 
            T.BarCode AS ProductPackaging_ModelGroup, 
            T.CustomField1 AS ProductPackaging_CustomField1, 
            T.CustomField2 AS ProductPackaging_CustomField2, 
            T.CustomField3 AS ProductPackaging_CustomField3, 
            T.CustomField4 AS ProductPackaging_CustomField4, 
            T.CustomField5 AS ProductPackaging_CustomField5, 
            T.URL AS ProductPackaging_URL, 
            T.CustomField6 AS ProductPackaging_CustomField6, 
            T.Rank AS ProductPackaging_Rank, 
            T.DiscontinuationDate AS ProductPackaging_DiscontinuationDate, 
            T.AvailableDate AS ProductPackaging_AvailableDate, 
            T.Weight AS ProductPackaging_Weight, 
            T.Height AS ProductPackaging_Height, 
            T.Length AS ProductPackaging_Length, 
            T.Width AS ProductPackaging_Width, 
            True AS _from0
        FROM CallatorContainer.ProductPackagings AS T
    ) AS T1");
                // The key is the singular ProductPackaging, while the FROM clause reads the plural
                // ProductPackagings. ToString returns everything appended so far, which here is
                // the single query text.
                return new System.Collections.Generic.KeyValuePair<string, string>(@"CallatorStoreContainer.ProductPackaging", builder.ToString());
            }
            /// <summary>
            /// Gets the view 229 generated view.
            /// </summary>
            /// <returns>The result.</returns>
            private System.Collections.Generic.KeyValuePair<string, string> GetView229()
            {
                // The names of the source and target sets differ: rows are read from
                // ContactAssignedEmployees and fill MemberAssignedStaff. ContactID is renamed to
                // MemberID and EmployeeID to UserID. ID, Modified, ModifiedByID and Note keep
                // their names.
                return new System.Collections.Generic.KeyValuePair<string, string>(@"CallatorStoreContainer.MemberAssignedStaff", @"
    SELECT VALUE -- Constructing MemberAssignedStaff
        [Callator.Store.MemberAssignedStaff](T1.MemberAssignedStaff_ID, T1.MemberAssignedStaff_Modified, T1.MemberAssignedStaff_ModifiedByID, T1.MemberAssignedStaff_MemberID, T1.MemberAssignedStaff_UserID, T1.MemberAssignedStaff_Note)
    FROM (
        SELECT 
            T.ID AS MemberAssignedStaff_ID, 
            T.Modified AS MemberAssignedStaff_Modified, 
            T.ModifiedByID AS MemberAssignedStaff_ModifiedByID, 
            T.ContactID AS MemberAssignedStaff_MemberID, 
            T.EmployeeID AS MemberAssignedStaff_UserID, 
            T.Note AS MemberAssignedStaff_Note, 
            True AS _from0
        FROM CallatorContainer.ContactAssignedEmployees AS T
    ) AS T1");
            }
            /// <summary>
            /// Gets the view 230 generated view.
            /// </summary>
            /// <returns>The result.</returns>
            private System.Collections.Generic.KeyValuePair<string, string> GetView230()
            {
                // All nine TaskCheckLists columns pass through without renaming. The alias list
                // and the constructor list therefore follow the source order: TaskID, Subject,
                // EnteredByID, EnteredOn, CompletedByID, CompletedOn, after the three common
                // columns.
                return new System.Collections.Generic.KeyValuePair<string, string>(@"CallatorStoreContainer.TaskCheckList", @"
    SELECT VALUE -- Constructing TaskCheckList
        [Callator.Store.TaskCheckList](T1.TaskCheckList_ID, T1.TaskCheckList_Modified, T1.TaskCheckList_ModifiedByID, T1.TaskCheckList_TaskID, T1.TaskCheckList_Subject, T1.TaskCheckList_EnteredByID, T1.TaskCheckList_EnteredOn, T1.TaskCheckList_CompletedByID, T1.TaskCheckList_CompletedOn)
    FROM (
        SELECT 
            T.ID AS TaskCheckList_ID, 
            T.Modified AS TaskCheckList_Modified, 
            T.ModifiedByID AS TaskCheckList_ModifiedByID, 
            T.TaskID AS TaskCheckList_TaskID, 
            T.Subject AS TaskCheckList_Subject, 
            T.EnteredByID AS TaskCheckList_EnteredByID, 
            T.EnteredOn AS TaskCheckList_EnteredOn, 
            T.CompletedByID AS TaskCheckList_CompletedByID, 
            T.CompletedOn AS TaskCheckList_CompletedOn, 
            True AS _from0
        FROM CallatorContainer.TaskCheckLists AS T
    ) AS T1");
            }
            /// <summary>
            /// Gets the view 231 generated view.
            /// </summary>
            /// <returns>The result.</returns>
            private System.Collections.Generic.KeyValuePair<string, string> GetView231()
            {
                // Three reference columns are renamed: RunID feeds RecurringOrderRunID, OrderID
                // feeds MemberOrderID and ARTransactionTemplateID feeds
                // MemberARTransactionTemplateID. When tracing a value from the store type back to
                // its source, search for the short source names, not the target names.
                return new System.Collections.Generic.KeyValuePair<string, string>(@"CallatorStoreContainer.RecurringOrderRunDetails", @"
    SELECT VALUE -- Constructing RecurringOrderRunDetails
        [Callator.Store.RecurringOrderRunDetails](T1.RecurringOrderRunDetails_ID, T1.RecurringOrderRunDetails_Modified, T1.RecurringOrderRunDetails_ModifiedByID, T1.RecurringOrderRunDetails_RecurringOrderRunID, T1.RecurringOrderRunDetails_MemberOrderID, T1.RecurringOrderRunDetails_MemberARTransactionTemplateID)
    FROM (
        SELECT 
            T.ID AS RecurringOrderRunDetails_ID, 
            T.Modified AS RecurringOrderRunDetails_Modified, 
            T.ModifiedByID AS RecurringOrderRunDetails_ModifiedByID, 
            T.RunID AS RecurringOrderRunDetails_RecurringOrderRunID, 
            T.OrderID AS RecurringOrderRunDetails_MemberOrderID, 
            T.ARTransactionTemplateID AS RecurringOrderRunDetails_MemberARTransactionTemplateID, 
            True AS _from0
        FROM CallatorContainer.RecurringOrderRunDetails AS T
    ) AS T1");
            }
            /// <summary>
            /// Gets the view 232 generated view.
            /// </summary>
            /// <returns>The result.</returns>
            private System.Collections.Generic.KeyValuePair<string, string> GetView232()
            {
                // Copies eight columns from CallatorContainer.RecurringOrderRuns into the store
                // extent of the same name without renaming. RunDate, AsOf and OrderDate are three
                // separate columns and hold separate constructor positions, the fourth, fifth and
                // seventh.
                return new System.Collections.Generic.KeyValuePair<string, string>(@"CallatorStoreContainer.RecurringOrderRuns", @"
    SELECT VALUE -- Constructing RecurringOrderRuns
        [Callator.Store.RecurringOrderRuns](T1.RecurringOrderRuns_ID, T1.RecurringOrderRuns_Modified, T1.RecurringOrderRuns_ModifiedByID, T1.RecurringOrderRuns_RunDate, T1.RecurringOrderRuns_AsOf, T1.RecurringOrderRuns_RunByID, T1.RecurringOrderRuns_OrderDate, T1.RecurringOrderRuns_Notes)
    FROM (
        SELECT 
            T.ID AS RecurringOrderRuns_ID, 
            T.Modified AS RecurringOrderRuns_Modified, 
            T.ModifiedByID AS RecurringOrderRuns_ModifiedByID, 
            T.RunDate AS RecurringOrderRuns_RunDate, 
            T.AsOf AS RecurringOrderRuns_AsOf, 
            T.RunByID AS RecurringOrderRuns_RunByID, 
            T.OrderDate AS RecurringOrderRuns_OrderDate, 
            T.Notes AS RecurringOrderRuns_Notes, 
            True AS _from0
        FROM CallatorContainer.RecurringOrderRuns AS T
    ) AS T1");
            }
            /// <summary>
            /// Gets the view 233 generated view.
            /// </summary>
            /// <returns>The result.</returns>
            private System.Collections.Generic.KeyValuePair<string, string> GetView233()
            {
                // Six columns pass through unchanged. Country and PostalCode follow TerritoryID as
                // separate arguments, in that order.
                return new System.Collections.Generic.KeyValuePair<string, string>(@"CallatorStoreContainer.TerritoryPostalCodes", @"
    SELECT VALUE -- Constructing TerritoryPostalCodes
        [Callator.Store.TerritoryPostalCodes](T1.TerritoryPostalCodes_ID, T1.TerritoryPostalCodes_Modified, T1.TerritoryPostalCodes_ModifiedByID, T1.TerritoryPostalCodes_TerritoryID, T1.TerritoryPostalCodes_Country, T1.TerritoryPostalCodes_PostalCode)
    FROM (
        SELECT 
            T.ID AS TerritoryPostalCodes_ID, 
            T.Modified AS TerritoryPostalCodes_Modified, 
            T.ModifiedByID AS TerritoryPostalCodes_ModifiedByID, 
            T.TerritoryID AS TerritoryPostalCodes_TerritoryID, 
            T.Country AS TerritoryPostalCodes_Country, 
            T.PostalCode AS TerritoryPostalCodes_PostalCode, 
            True AS _from0
        FROM CallatorContainer.TerritoryPostalCodes AS T
    ) AS T1");
            }
            /// <summary>
            /// Gets the view 234 generated view.
            /// </summary>
            /// <returns>The result.</returns>
            private System.Collections.Generic.KeyValuePair<string, string> GetView234()
            {
                // Copies six columns without renaming. Quantity comes last, after the two
                // references ShipmentManifestID and InventoryLocationID.
                return new System.Collections.Generic.KeyValuePair<string, string>(@"CallatorStoreContainer.ShipmentManifestInventoryLocations", @"
    SELECT VALUE -- Constructing ShipmentManifestInventoryLocations
        [Callator.Store.ShipmentManifestInventoryLocations](T1.ShipmentManifestInventoryLocations_ID, T1.ShipmentManifestInventoryLocations_Modified, T1.ShipmentManifestInventoryLocations_ModifiedByID, T1.ShipmentManifestInventoryLocations_ShipmentManifestID, T1.ShipmentManifestInventoryLocations_InventoryLocationID, T1.ShipmentManifestInventoryLocations_Quantity)
    FROM (
        SELECT 
            T.ID AS ShipmentManifestInventoryLocations_ID, 
            T.Modified AS ShipmentManifestInventoryLocations_Modified, 
            T.ModifiedByID AS ShipmentManifestInventoryLocations_ModifiedByID, 
            T.ShipmentManifestID AS ShipmentManifestInventoryLocations_ShipmentManifestID, 
            T.InventoryLocationID AS ShipmentManifestInventoryLocations_InventoryLocationID, 
            T.Quantity AS ShipmentManifestInventoryLocations_Quantity, 
            True AS _from0
        FROM CallatorContainer.ShipmentManifestInventoryLocations AS T
    ) AS T1");
            }
            /// <summary>
            /// Gets the view 235 generated view.
            /// </summary>
            /// <returns>The result.</returns>
            private System.Collections.Generic.KeyValuePair<string, string> GetView235()
            {
                // LogType is the one column that is converted rather than copied. CAST(T.LogType
                // AS [Edm.Int32]) turns the source value into a 32-bit integer before it reaches
                // the sixth constructor argument, so the store type receives an Edm.Int32 there
                // for any conceptual property type that can be cast to it.
                return new System.Collections.Generic.KeyValuePair<string, string>(@"CallatorStoreContainer.RecurringInvoiceRunLogs", @"
    SELECT VALUE -- Constructing RecurringInvoiceRunLogs
        [Callator.Store.RecurringInvoiceRunLogs](T1.RecurringInvoiceRunLogs_ID, T1.RecurringInvoiceRunLogs_Modified, T1.RecurringInvoiceRunLogs_ModifiedByID, T1.RecurringInvoiceRunLogs_RecurringInvoiceRunID, T1.RecurringInvoiceRunLogs_ItemID, T1.RecurringInvoiceRunLogs_LogType, T1.RecurringInvoiceRunLogs_Description)
    FROM (
        SELECT 
            T.ID AS RecurringInvoiceRunLogs_ID, 
            T.Modified AS RecurringInvoiceRunLogs_Modified, 
            T.ModifiedByID AS RecurringInvoiceRunLogs_ModifiedByID, 
            T.RecurringInvoiceRunID AS RecurringInvoiceRunLogs_RecurringInvoiceRunID, 
            T.ItemID AS RecurringInvoiceRunLogs_ItemID, 
            CAST(T.LogType AS [Edm.Int32]) AS RecurringInvoiceRunLogs_LogType, 
            T.Description AS RecurringInvoiceRunLogs_Description, 
            True AS _from0
        FROM CallatorContainer.RecurringInvoiceRunLogs AS T
    ) AS T1");
            }
            /// <summary>
            /// Gets the view 236 generated view.
            /// </summary>
            /// <returns>The result.</returns>
            private System.Collections.Generic.KeyValuePair<string, string> GetView236()
            {
                // Has the same shape as the invoice run log view: the same seven columns in the
                // same order and the same Edm.Int32 cast on LogType. The run reference here is
                // RecurringOrderRunID, and rows come from RecurringOrderRunLogs.
                return new System.Collections.Generic.KeyValuePair<string, string>(@"CallatorStoreContainer.RecurringOrderRunLogs", @"
    SELECT VALUE -- Constructing RecurringOrderRunLogs
        [Callator.Store.RecurringOrderRunLogs](T1.RecurringOrderRunLogs_ID, T1.RecurringOrderRunLogs_Modified, T1.RecurringOrderRunLogs_ModifiedByID, T1.RecurringOrderRunLogs_RecurringOrderRunID, T1.RecurringOrderRunLogs_ItemID, T1.RecurringOrderRunLogs_LogType, T1.RecurringOrderRunLogs_Description)
    FROM (
        SELECT 
            T.ID AS RecurringOrderRunLogs_ID, 
            T.Modified AS RecurringOrderRunLogs_Modified, 
            T.ModifiedByID AS RecurringOrderRunLogs_ModifiedByID, 
            T.RecurringOrderRunID AS RecurringOrderRunLogs_RecurringOrderRunID, 
            T.ItemID AS RecurringOrderRunLogs_ItemID, 
            CAST(T.LogType AS [Edm.Int32]) AS RecurringOrderRunLogs_LogType, 
            T.Description AS RecurringOrderRunLogs_Description, 
            True AS _from0
        FROM CallatorContainer.RecurringOrderRunLogs AS T
    ) AS T1");
            }
            /// <summary>
            /// Gets the view 237 generated view.
            /// </summary>
            /// <returns>The result.</returns>
            private System.Collections.Generic.KeyValuePair<string, string> GetView237()
            {
                // Seven columns pass through under their own names. MapName and Map are separate
                // columns, and Map follows MapName in both the alias list and the constructor.
                return new System.Collections.Generic.KeyValuePair<string, string>(@"CallatorStoreContainer.CompanyDivisionImportExportMappings", @"
    SELECT VALUE -- Constructing CompanyDivisionImportExportMappings
        [Callator.Store.CompanyDivisionImportExportMappings](T1.CompanyDivisionImportExportMappings_ID, T1.CompanyDivisionImportExportMappings_Modified, T1.CompanyDivisionImportExportMappings_ModifiedByID, T1.CompanyDivisionImportExportMappings_CompanyDivisionID, T1.CompanyDivisionImportExportMappings_ImportExportName, T1.CompanyDivisionImportExportMappings_MapName, T1.CompanyDivisionImportExportMappings_Map)
    FROM (
        SELECT 
            T.ID AS CompanyDivisionImportExportMappings_ID, 
            T.Modified AS CompanyDivisionImportExportMappings_Modified, 
            T.ModifiedByID AS CompanyDivisionImportExportMappings_ModifiedByID, 
            T.CompanyDivisionID AS CompanyDivisionImportExportMappings_CompanyDivisionID, 
            T.ImportExportName AS CompanyDivisionImportExportMappings_ImportExportName, 
            T.MapName AS CompanyDivisionImportExportMappings_MapName, 
            T.Map AS CompanyDivisionImportExportMappings_Map, 
            True AS _from0
        FROM CallatorContainer.CompanyDivisionImportExportMappings AS T
    ) AS T1");
            }
            /// <summary>
            /// Gets the view 238 generated view.
            /// </summary>
            /// <returns>The result.</returns>
            private System.Collections.Generic.KeyValuePair<string, string> GetView238()
            {
                // The direction is reversed from the views above. The key returned below names the
                // conceptual set CallatorContainer.QuoteDetailSet, and the FROM clause reads the
                // store table CallatorStoreContainer.MemberQuoteDetails. The 2126 is again only a
                // starting size for the builder.
                System.Text.StringBuilder builder = new System.Text.StringBuilder(2126);
                // The constructor is the conceptual type [Callator.QuoteDetail], not a
                // Callator.Store type. Several store columns are renamed to entity properties:
                // ParentMemberQuoteDetailID to ParentDetailID, ProductUOMID to UnitOfMeasureID and
                // MemberQuoteID to QuoteID. QuoteID is the last of the 24 arguments.
                builder.Append(@"
    SELECT VALUE -- Constructing QuoteDetailSet
        [Callator.QuoteDetail](T1.QuoteDetail_ID, T1.QuoteDetail_Modified, T1.QuoteDetail_ModifiedByID, T1.QuoteDetail_Discount, T1.QuoteDetail_Cost, T1.QuoteDetail_Date, T1.QuoteDetail_Units, T1.QuoteDetail_Note, T1.QuoteDetail_ProjectID, T1.QuoteDetail_ServiceProductID, T1.QuoteDetail_LeadTime, T1.QuoteDetail_Tax1, T1.QuoteDetail_Tax2, T1.QuoteDetail_PriceModified, T1.QuoteDetail_PrintLine, T1.QuoteDetail_ImporterSourcePurchaseRef, T1.QuoteDetail_ParentDetailID, T1.QuoteDetail_WarehouseID, T1.QuoteDetail_ProductID, T1.QuoteDetail_UnitOfMeasureID, T1.QuoteDetail_InventoryRemoved, T1.QuoteDetail_DropShip, T1.QuoteDetail_PackageID, T1.QuoteDetail_QuoteID)
    FROM (
        SELECT 
            T.ID AS QuoteDetail_ID, 
            T.Modified AS QuoteDetail_Modified, 
            T.ModifiedByID AS QuoteDetail_ModifiedByID, 
            T.Discount AS QuoteDetail_Discount, 
            T.Cost AS QuoteDetail_Cost, 
            T.Date AS QuoteDetail_Date, 
            T.Units AS QuoteDetail_Units, 
            T.Note AS QuoteDetail_Note, 
            T.ProjectID AS QuoteDetail_ProjectID, 
            T.ServiceProductID AS QuoteDetail_ServiceProductID, 
            T.LeadTime AS QuoteDetail_LeadTime, 
            T.Tax1 AS QuoteDetail_Tax1, 
            T.Tax2 AS QuoteDetail_Tax2, 
            T.PriceModified AS QuoteDetail_PriceModified, 
            T.PrintLine AS QuoteDetail_PrintLine, 
            T.ImporterSourcePurchaseRef AS QuoteDetail_ImporterSourcePurchaseRef, 
            T.ParentMemberQuoteDetailID AS QuoteDetail_ParentDetailID, 
            T.WarehouseID AS QuoteDetail_WarehouseID, 
            T.ProductID AS QuoteDetail_ProductID, 
            T.ProductUOMID AS QuoteDetail_UnitOfMeasureID, 
            T.InventoryRemoved AS QuoteDetail_InventoryRemoved, 
            T.DropShip AS QuoteDetail_DropShip, 
            T.PackageID AS QuoteDetail_PackageID, 
            T.MemberQuoteID AS QuoteDetail_QuoteID, 
            True AS _from0
        FROM CallatorStoreContainer.MemberQuoteDetails AS T
    ) AS T1");
                // The key names a conceptual entity set, so this view defines how QuoteDetailSet
                // entities are read from MemberQuoteDetails rows. That is the opposite direction
                // from views 225 to 237, which build store rows.
                return new System.Collections.Generic.KeyValuePair<string, string>(@"CallatorContainer.QuoteDetailSet", builder.ToString());
            }
            /// <summary>
            /// Gets the view 239 generated view.
            /// </summary>
            /// <returns>The result.</returns>
            private System.Collections.Generic.KeyValuePair<string, string> GetView239()
            {
                // This is the largest of these views, with 45 constructor arguments. The 3520
                // given to the builder is an initial capacity, and the builder expands if the text
                // runs longer.
                System.Text.StringBuilder builder = new System.Text.StringBuilder(3520);
                // Reads the store table MemberQuotes into conceptual Callator.Quote entities and
                // renames many columns: DateOfEntry to EntryDate, QuoteNo to Number, QuoteNoPrefix
                // to Prefix, MemberID to ContactID, DivisionID to CompanyDivisionID, Tax1ID and
                // Tax2ID to SalesTax1ID and SalesTax2ID, MemberPersonID to ContactPersonID, and
                // EnteredBy to EnteredByID. Tax2 is the fourth argument and Tax1 the twelfth, so
                // the order follows the entity type's member order, not any grouping of related
                // fields.
                builder.Append(@"
    SELECT VALUE -- Constructing QuoteSet
        [Callator.Quote](T1.Quote_ID, T1.Quote_Modified, T1.Quote_ModifiedByID, T1.Quote_Tax2, T1.Quote_Note, T1.Quote_Date, T1.Quote_Message, T1.Quote_EntryDate, T1.Quote_Number, T1.Quote_SubTotal, T1.Quote_GrandTotal, T1.Quote_Tax1, T1.Quote_Status, T1.Quote_ExpiryDate, T1.Quote_BDCRepID, T1.Quote_SalesRepID, T1.Quote_BillToAddress, T1.Quote_ShippingCost, T1.Quote_ShipToAddress, T1.Quote_ProjectID, T1.Quote_Prefix, T1.Quote_Description, T1.Quote_PO, T1.Quote_ShippingAddressAttentionTo, T1.Quote_ShippingAddressIdentifier, T1.Quote_Currency, T1.Quote_ExchangeRate, T1.Quote_ShippingAddressIsResidential, T1.Quote_WorkstationID, T1.Quote_ImporterSourceCode, T1.Quote_ImporterMerchantOrderRef, T1.Quote_ImporterStoreMerchantNo, T1.Quote_Rounding, T1.Quote_ContactID, T1.Quote_CompanyDivisionID, T1.Quote_WarehouseID, T1.Quote_SalesTax1ID, T1.Quote_SalesTax2ID, T1.Quote_ShippingMethodID, T1.Quote_ContactPersonID, T1.Quote_EnteredByID, T1.Quote_ReferredByID, T1.Quote_RequireSignature, T1.Quote_Discount, T1.Quote_ShippingAddressPhoneNumber)
    FROM (
        SELECT 
            T.ID AS Quote_ID, 
            T.Modified AS Quote_Modified, 
            T.ModifiedByID AS Quote_ModifiedByID, 
            T.Tax2 AS Quote_Tax2, 
            T.Note AS Quote_Note, 
            T.Date AS Quote_Date, 
            T.Message AS Quote_Message, 
            T.DateOfEntry AS Quote_EntryDate, 
            T.QuoteNo AS Quote_Number, 
            T.SubTotal AS Quote_SubTotal, 
            T.GrandTotal AS Quote_GrandTotal, 
            T.Tax1 AS Quote_Tax1, 
            T.Status AS Quote_Status, 
            T.ExpiryDate AS Quote_ExpiryDate, 
            T.BDCRepID AS Quote_BDCRepID, 
            T.SalesRepID AS Quote_SalesRepID, 
            T.BillToAddress AS Quote_BillToAddress, 
            T.ShippingCost AS Quote_ShippingCost, 
            T.ShipToAddress AS Quote_ShipToAddress, 
            T.ProjectID AS Quote_ProjectID, 
            T.QuoteNoPrefix AS Quote_Prefix, 
            T.Description AS Quote_Description, 
            T.PO AS Quote_PO, 
            T.ShippingAddressAttentionTo AS Quote_ShippingAddressAttentionTo, 
            T.ShippingAddressIdentifier AS Quote_ShippingAddressIdentifier, 
            T.Currency AS Quote_Currency, 
            T.ExchangeRate AS Quote_ExchangeRate, 
            T.ShippingAddressIsResidential AS Quote_ShippingAddressIsResidential, 
            T.WorkstationID AS Quote_WorkstationID, 
            T.ImporterSourceCode AS Quote_ImporterSourceCode, 
            T.ImporterMerchantOrderRef AS Quote_ImporterMerchantOrderRef, 
            T.ImporterStoreMerchantNo AS Quote_ImporterStoreMerchantNo, 
            T.Rounding AS Quote_Rounding, 
            T.MemberID AS Quote_ContactID, 
            T.DivisionID AS Quote_CompanyDivisionID, 
            T.WarehouseID AS Quote_WarehouseID, 
            T.Tax1ID AS Quote_SalesTax1ID, 
            T.Tax2ID AS Quote_SalesTax2ID, 
            T.ShippingMethodID AS Quote_ShippingMethodID, 
            T.MemberPersonID AS Quote_ContactPersonID, 
            T.EnteredBy AS Quote_EnteredByID, 
            T.ReferredByID AS Quote_ReferredByID, 
            T.RequireSignature AS Quote_RequireSignature, 
            T.Discount AS Quote_Discount, 
            T.ShippingAddressPhoneNumber AS Quote_ShippingAddressPhoneNumber, 
            True AS _from0
        FROM CallatorStoreContainer.MemberQuotes AS T
    ) AS T1");
                builder.Append("");
                // As with QuoteDetailSet, the key names a conceptual set, so this pair defines how
                // Quote entities are read from MemberQuotes rows. The value is the full text held
                // by the builder.
                return new System.Collections.Generic.KeyValuePair<string, string>(@"CallatorContainer.QuoteSet", builder.ToString());
            }
        }
}
