/*
 * Maps store tables onto conceptual entity sets: each private method returns a pair whose key is a
 * container-qualified entity set name and whose value is an Entity SQL query that rebuilds that
 * set from a single store table. Every query has the same two layers. An inner SELECT reads table
 * T and renames each store column to an Entity_Property alias, and the outer SELECT VALUE passes
 * those aliases by position into the entity type's constructor, sometimes adding WITH RELATIONSHIP
 * clauses that turn foreign-key columns into entity references. The methods share no state and
 * none uses another's result, so they can be called in any order. Some views chain through
 * references: a price list revision detail points to a revision, the revision points to a price
 * list, and the price list points to its parent price list and to a company.
 */
namespace Edm_EntityMappingGeneratedViews
{
    using System;
    using System.Collections.Generic;
    using System.Data.Mapping;
    using System.Text;
    
    public sealed partial class ViewsForBaseEntitySetsF074580C89DC6B674643A476BD0CB503757907451FC2CEF3A35C95C073B50C3A : EntityViewContainer
    {
        /// <summary>
        /// Builds the PriceListRevisionDetailSet view from the PriceListRevisionDetails table.
        /// Entity SQL type constructors bind arguments by position, not by alias name, so the eight
        /// scalar arguments must stay in the order in which the PriceListRevisionDetail type
        /// declares its properties.
        /// </summary>
        private KeyValuePair<string, string> GetView274()
        {
            // PriceListRevisionID and ProductID are not constructor arguments. They are selected
            // under relationship aliases, and CREATEREF turns them into references into
            // PriceListRevisionSet and ProductSet. For a row with PriceListRevisionID 7, the
            // detail gets a reference to the revision keyed ROW(7) through
            // FK_PriceListRevisionDetails_PriceListRevisions, going from end
            // PriceListRevisionDetails to end PriceListRevisions. Each alias is written twice, in
            // the inner SELECT and again as T1.alias outside, and the two spellings must match.
            return new KeyValuePair<string, string>("CallatorContainer.PriceListRevisionDetailSet", @"
    SELECT VALUE -- Constructing PriceListRevisionDetailSet
        [Callator.PriceListRevisionDetail](T1.PriceListRevisionDetail_ID, T1.PriceListRevisionDetail_Modified, T1.PriceListRevisionDetail_ModifiedByID, T1.PriceListRevisionDetail_Price, T1.PriceListRevisionDetail_Alias, T1.PriceListRevisionDetail_MinUnits, T1.PriceListRevisionDetail_MaxUnits, T1.PriceListRevisionDetail_PackageID) WITH 
        RELATIONSHIP(CREATEREF(CallatorContainer.PriceListRevisionSet, ROW(T1.[FK_PriceListRevisionDetails_PriceListRevisions.PriceListRevisions.ID]),[Callator.PriceListRevision]),[Callator.FK_PriceListRevisionDetails_PriceListRevisions],PriceListRevisionDetails,PriceListRevisions) 
        RELATIONSHIP(CREATEREF(CallatorContainer.ProductSet, ROW(T1.ProductPriceListRevisionDetail_Product_ID),[Callator.Product]),[Callator.ProductPriceListRevisionDetail],PriceListRevisionDetail,Product) 
    FROM (
        SELECT 
            T.ID AS PriceListRevisionDetail_ID, 
            T.Modified AS PriceListRevisionDetail_Modified, 
            T.ModifiedByID AS PriceListRevisionDetail_ModifiedByID, 
            T.Price AS PriceListRevisionDetail_Price, 
            T.Alias AS PriceListRevisionDetail_Alias, 
            T.MinUnits AS PriceListRevisionDetail_MinUnits, 
            T.MaxUnits AS PriceListRevisionDetail_MaxUnits, 
            T.PackageID AS PriceListRevisionDetail_PackageID, 
            True AS _from0, 
            T.PriceListRevisionID AS [FK_PriceListRevisionDetails_PriceListRevisions.PriceListRevisions.ID], 
            T.ProductID AS ProductPriceListRevisionDetail_Product_ID
        FROM CallatorStoreContainer.PriceListRevisionDetails AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Builds PriceListRevisionSet from the PriceListRevisions table. Eight scalar columns,
        /// including StartDate, EndDate, Type and MarkDownPercent, pass through without casts or
        /// renaming apart from the prefix.
        /// </summary>
        private KeyValuePair<string, string> GetView275()
        {
            // PriceListID is turned into a reference into PriceListSet through
            // FK_PriceListRevisions_PriceLists, so the revision carries no PriceListID property.
            // The bracketed alias contains dots and must appear in brackets both where it is
            // defined and inside ROW.
            return new KeyValuePair<string, string>("CallatorContainer.PriceListRevisionSet", @"
    SELECT VALUE -- Constructing PriceListRevisionSet
        [Callator.PriceListRevision](T1.PriceListRevision_ID, T1.PriceListRevision_Modified, T1.PriceListRevision_ModifiedByID, T1.PriceListRevision_StartDate, T1.PriceListRevision_Description, T1.PriceListRevision_EndDate, T1.PriceListRevision_Type, T1.PriceListRevision_MarkDownPercent) WITH 
        RELATIONSHIP(CREATEREF(CallatorContainer.PriceListSet, ROW(T1.[FK_PriceListRevisions_PriceLists.PriceLists.ID]),[Callator.PriceList]),[Callator.FK_PriceListRevisions_PriceLists],PriceListRevisions,PriceLists) 
    FROM (
        SELECT 
            T.ID AS PriceListRevision_ID, 
            T.Modified AS PriceListRevision_Modified, 
            T.ModifiedByID AS PriceListRevision_ModifiedByID, 
            T.StartDate AS PriceListRevision_StartDate, 
            T.Description AS PriceListRevision_Description, 
            T.EndDate AS PriceListRevision_EndDate, 
            T.Type AS PriceListRevision_Type, 
            T.MarkDownPercent AS PriceListRevision_MarkDownPercent, 
            True AS _from0, 
            T.PriceListID AS [FK_PriceListRevisions_PriceLists.PriceLists.ID]
        FROM CallatorStoreContainer.PriceListRevisions AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Builds PriceListSet from the PriceLists table. Price lists reference their own set: the
        /// ParentPriceList column is wrapped in CREATEREF over CallatorContainer.PriceListSet, so a
        /// list can point to another list in the same set.
        /// </summary>
        private KeyValuePair<string, string> GetView276()
        {
            // The self-reference uses the PriceListsPriceLists association with from end
            // PriceLists1 and to end PriceLists, and CompanyID becomes a reference into CompanySet
            // through CompanyPriceList. A row with ParentPriceList 3 and CompanyID 12 yields a
            // list linked to price list key 3 and company key 12.
            return new KeyValuePair<string, string>("CallatorContainer.PriceListSet", @"
    SELECT VALUE -- Constructing PriceListSet
        [Callator.PriceList](T1.PriceList_ID, T1.PriceList_Modified, T1.PriceList_ModifiedByID, T1.PriceList_Name, T1.PriceList_Description, T1.PriceList_Notes) WITH 
        RELATIONSHIP(CREATEREF(CallatorContainer.PriceListSet, ROW(T1.PriceListsPriceLists_PriceLists_ID),[Callator.PriceList]),[Callator.PriceListsPriceLists],PriceLists1,PriceLists) 
        RELATIONSHIP(CREATEREF(CallatorContainer.CompanySet, ROW(T1.CompanyPriceList_Company_ID),[Callator.Company]),[Callator.CompanyPriceList],PriceList,Company) 
    FROM (
        SELECT 
            T.ID AS PriceList_ID, 
            T.Modified AS PriceList_Modified, 
            T.ModifiedByID AS PriceList_ModifiedByID, 
            T.Name AS PriceList_Name, 
            T.Description AS PriceList_Description, 
            T.Notes AS PriceList_Notes, 
            True AS _from0, 
            T.ParentPriceList AS PriceListsPriceLists_PriceLists_ID, 
            T.CompanyID AS CompanyPriceList_Company_ID
        FROM CallatorStoreContainer.PriceLists AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Builds the set named CallatorContainer.Inventory, which has no Set suffix, from the
        /// Inventory table. The key text is the set's full name exactly as written and is not
        /// derived from the entity type name.
        /// </summary>
        private KeyValuePair<string, string> GetView277()
        {
            // There is no WITH RELATIONSHIP clause, so ProductID, WarehouseID, TransferWarehouseID
            // and PackageID reach the Inventory entity as plain scalar properties among its eleven
            // constructor arguments.
            return new KeyValuePair<string, string>("CallatorContainer.Inventory", @"
    SELECT VALUE -- Constructing Inventory
        [Callator.Inventory](T1.Inventory_ID, T1.Inventory_Modified, T1.Inventory_ModifiedByID, T1.Inventory_MinQuantity, T1.Inventory_MaxQuantity, T1.Inventory_ProductID, T1.Inventory_WarehouseID, T1.Inventory_ReplenishmentMethod, T1.Inventory_TransferWarehouseID, T1.Inventory_Location, T1.Inventory_PackageID)
    FROM (
        SELECT 
            T.ID AS Inventory_ID, 
            T.Modified AS Inventory_Modified, 
            T.ModifiedByID AS Inventory_ModifiedByID, 
            T.MinQuantity AS Inventory_MinQuantity, 
            T.MaxQuantity AS Inventory_MaxQuantity, 
            T.ProductID AS Inventory_ProductID, 
            T.WarehouseID AS Inventory_WarehouseID, 
            T.ReplenishmentMethod AS Inventory_ReplenishmentMethod, 
            T.TransferWarehouseID AS Inventory_TransferWarehouseID, 
            T.Location AS Inventory_Location, 
            T.PackageID AS Inventory_PackageID, 
            True AS _from0
        FROM CallatorStoreContainer.Inventory AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Builds InventoryItemSet from the InventoryItems table. As with Inventory, every
        /// identifier column, InventoryID included, stays a scalar property and has no reference
        /// clause.
        /// </summary>
        private KeyValuePair<string, string> GetView278()
        {
            // Two columns change name on the way in. Store ShipmentID becomes the ItemID property
            // and store MemberOrderID becomes OrderID, so a filter on InventoryItem.ItemID reads
            // the ShipmentID column. The other eleven columns keep their store names behind the
            // InventoryItem_ prefix.
            return new KeyValuePair<string, string>("CallatorContainer.InventoryItemSet", @"
    SELECT VALUE -- Constructing InventoryItemSet
        [Callator.InventoryItem](T1.InventoryItem_ID, T1.InventoryItem_Modified, T1.InventoryItem_ModifiedByID, T1.InventoryItem_Valuation, T1.InventoryItem_Date, T1.InventoryItem_ItemID, T1.InventoryItem_BatchNo, T1.InventoryItem_InventoryAdjustmentInID, T1.InventoryItem_InventoryAdjustmentOutID, T1.InventoryItem_OrderID, T1.InventoryItem_Quantity, T1.InventoryItem_Quality, T1.InventoryItem_InventoryID)
    FROM (
        SELECT 
            T.ID AS InventoryItem_ID, 
            T.Modified AS InventoryItem_Modified, 
            T.ModifiedByID AS InventoryItem_ModifiedByID, 
            T.Valuation AS InventoryItem_Valuation, 
            T.Date AS InventoryItem_Date, 
            T.ShipmentID AS InventoryItem_ItemID, 
            T.BatchNo AS InventoryItem_BatchNo, 
            T.InventoryAdjustmentInID AS InventoryItem_InventoryAdjustmentInID, 
            T.InventoryAdjustmentOutID AS InventoryItem_InventoryAdjustmentOutID, 
            T.MemberOrderID AS InventoryItem_OrderID, 
            T.Quantity AS InventoryItem_Quantity, 
            T.Quality AS InventoryItem_Quality, 
            T.InventoryID AS InventoryItem_InventoryID, 
            True AS _from0
        FROM CallatorStoreContainer.InventoryItems AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Builds CategorySet from the Categories table with nineteen constructor arguments. Each
        /// comes from one column of the same row, in the Category type's declared order, and none
        /// of them becomes a reference.
        /// </summary>
        private KeyValuePair<string, string> GetView279()
        {
            // CategoryType is cast to the Callator.CategoryTypes enum. ParentCategoryID stays a
            // scalar here rather than becoming a relationship.
            return new KeyValuePair<string, string>("CallatorContainer.CategorySet", @"
    SELECT VALUE -- Constructing CategorySet
        [Callator.Category](T1.Category_ID, T1.Category_Modified, T1.Category_ModifiedByID, T1.Category_CategoryType, T1.Category_Name, T1.Category_Colour, T1.Category_Rank, T1.Category_Photo, T1.Category_MemberType, T1.Category_Private, T1.Category_DefaultCategory, T1.Category_SourceName, T1.Category_Description, T1.Category_URL, T1.Category_PageTitle, T1.Category_Keywords, T1.Category_ParentCategoryID, T1.Category_SendNotification, T1.Category_GoogleCategory)
    FROM (
        SELECT 
            T.ID AS Category_ID, 
            T.Modified AS Category_Modified, 
            T.ModifiedByID AS Category_ModifiedByID, 
            CAST(T.CategoryType AS [Callator.CategoryTypes]) AS Category_CategoryType, 
            T.Name AS Category_Name, 
            T.Colour AS Category_Colour, 
            T.Rank AS Category_Rank, 
            T.Photo AS Category_Photo, 
            T.MemberType AS Category_MemberType, 
            T.Private AS Category_Private, 
            T.DefaultCategory AS Category_DefaultCategory, 
            T.SourceName AS Category_SourceName, 
            T.Description AS Category_Description, 
            T.URL AS Category_URL, 
            T.PageTitle AS Category_PageTitle, 
            T.Keywords AS Category_Keywords, 
            T.ParentCategoryID AS Category_ParentCategoryID, 
            T.SendNotification AS Category_SendNotification, 
            T.GoogleCategory AS Category_GoogleCategory, 
            True AS _from0
        FROM CallatorStoreContainer.Categories AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Builds CategoryLocalizedSet from the CategoriesLocalized table. Each row carries its own
        /// Name, Description, Photo, URL, Keywords and PageTitle together with a RegionID.
        /// </summary>
        private KeyValuePair<string, string> GetView280()
        {
            // CategoryID becomes a reference into CategorySet via
            // FK_CategoriesLocalized_Categories, while RegionID stays a scalar. This view
            // therefore builds a link toward the category only and none toward any region set.
            return new KeyValuePair<string, string>("CallatorContainer.CategoryLocalizedSet", @"
    SELECT VALUE -- Constructing CategoryLocalizedSet
        [Callator.CategoryLocalized](T1.CategoryLocalized_ID, T1.CategoryLocalized_Modified, T1.CategoryLocalized_ModifiedByID, T1.CategoryLocalized_Name, T1.CategoryLocalized_Description, T1.CategoryLocalized_RegionID, T1.CategoryLocalized_Photo, T1.CategoryLocalized_URL, T1.CategoryLocalized_Keywords, T1.CategoryLocalized_PageTitle) WITH 
        RELATIONSHIP(CREATEREF(CallatorContainer.CategorySet, ROW(T1.[FK_CategoriesLocalized_Categories.Categories.ID]),[Callator.Category]),[Callator.FK_CategoriesLocalized_Categories],CategoriesLocalized,Categories) 
    FROM (
        SELECT 
            T.ID AS CategoryLocalized_ID, 
            T.Modified AS CategoryLocalized_Modified, 
            T.ModifiedByID AS CategoryLocalized_ModifiedByID, 
            T.Name AS CategoryLocalized_Name, 
            T.Description AS CategoryLocalized_Description, 
            T.RegionID AS CategoryLocalized_RegionID, 
            T.Photo AS CategoryLocalized_Photo, 
            T.URL AS CategoryLocalized_URL, 
            T.Keywords AS CategoryLocalized_Keywords, 
            T.PageTitle AS CategoryLocalized_PageTitle, 
            True AS _from0, 
            T.CategoryID AS [FK_CategoriesLocalized_Categories.Categories.ID]
        FROM CallatorStoreContainer.CategoriesLocalized AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Builds CommunicationLocationSet from the CommunicationLocations table. Besides ID,
        /// Modified and ModifiedByID it carries only Location as a scalar.
        /// </summary>
        private KeyValuePair<string, string> GetView281()
        {
            // CommunicationID becomes a reference into CommunicationSet through
            // FK_CommunicationLocations_Communications, with CommunicationLocations as the from
            // end and Communications as the to end.
            return new KeyValuePair<string, string>("CallatorContainer.CommunicationLocationSet", @"
    SELECT VALUE -- Constructing CommunicationLocationSet
        [Callator.CommunicationLocation](T1.CommunicationLocation_ID, T1.CommunicationLocation_Modified, T1.CommunicationLocation_ModifiedByID, T1.CommunicationLocation_Location) WITH 
        RELATIONSHIP(CREATEREF(CallatorContainer.CommunicationSet, ROW(T1.[FK_CommunicationLocations_Communications.Communications.ID]),[Callator.Communication]),[Callator.FK_CommunicationLocations_Communications],CommunicationLocations,Communications) 
    FROM (
        SELECT 
            T.ID AS CommunicationLocation_ID, 
            T.Modified AS CommunicationLocation_Modified, 
            T.ModifiedByID AS CommunicationLocation_ModifiedByID, 
            T.Location AS CommunicationLocation_Location, 
            True AS _from0, 
            T.CommunicationID AS [FK_CommunicationLocations_Communications.Communications.ID]
        FROM CallatorStoreContainer.CommunicationLocations AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Builds CommunicationSet from the Communications table using six scalar columns.
        /// </summary>
        private KeyValuePair<string, string> GetView282()
        {
            // This view has no relationship clause, even though the location view and the
            // localized view both reference CommunicationSet. In these queries the link is built
            // only on the side whose table holds the foreign-key column.
            return new KeyValuePair<string, string>("CallatorContainer.CommunicationSet", @"
    SELECT VALUE -- Constructing CommunicationSet
        [Callator.Communication](T1.Communication_ID, T1.Communication_Modified, T1.Communication_ModifiedByID, T1.Communication_Description, T1.Communication_Name, T1.Communication_ShowOnWebsite)
    FROM (
        SELECT 
            T.ID AS Communication_ID, 
            T.Modified AS Communication_Modified, 
            T.ModifiedByID AS Communication_ModifiedByID, 
            T.Description AS Communication_Description, 
            T.Name AS Communication_Name, 
            T.ShowOnWebsite AS Communication_ShowOnWebsite, 
            True AS _from0
        FROM CallatorStoreContainer.Communications AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Builds CommunicationLocalizedSet from the CommunicationsLocalized table. It pairs
        /// Description, Name and ShowOnWebSite with a RegionID.
        /// </summary>
        private KeyValuePair<string, string> GetView283()
        {
            // The alias here is spelled ShowOnWebSite, while the Communication view uses
            // ShowOnWebsite. Each alias only has to match within its own query, because the
            // constructor takes it by position. CommunicationID becomes a reference into
            // CommunicationSet.
            return new KeyValuePair<string, string>("CallatorContainer.CommunicationLocalizedSet", @"
    SELECT VALUE -- Constructing CommunicationLocalizedSet
        [Callator.CommunicationLocalized](T1.CommunicationLocalized_ID, T1.CommunicationLocalized_Modified, T1.CommunicationLocalized_ModifiedByID, T1.CommunicationLocalized_Description, T1.CommunicationLocalized_Name, T1.CommunicationLocalized_RegionID, T1.CommunicationLocalized_ShowOnWebSite) WITH 
        RELATIONSHIP(CREATEREF(CallatorContainer.CommunicationSet, ROW(T1.[FK_CommunicationsLocalized_Communications.Communications.ID]),[Callator.Communication]),[Callator.FK_CommunicationsLocalized_Communications],CommunicationsLocalized,Communications) 
    FROM (
        SELECT 
            T.ID AS CommunicationLocalized_ID, 
            T.Modified AS CommunicationLocalized_Modified, 
            T.ModifiedByID AS CommunicationLocalized_ModifiedByID, 
            T.Description AS CommunicationLocalized_Description, 
            T.Name AS CommunicationLocalized_Name, 
            T.RegionID AS CommunicationLocalized_RegionID, 
            T.ShowOnWebSite AS CommunicationLocalized_ShowOnWebSite, 
            True AS _from0, 
            T.CommunicationID AS [FK_CommunicationsLocalized_Communications.Communications.ID]
        FROM CallatorStoreContainer.CommunicationsLocalized AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Builds CompanyDivisionWebSiteURLSet from the CompanyDivisionWebSiteURLs table.
        /// </summary>
        private KeyValuePair<string, string> GetView284()
        {
            // CompanyDivisionWebSiteID is selected under the long association alias and turned
            // into a reference into CompanyDivisionWebSiteSet, while URL stays a plain scalar
            // property.
            return new KeyValuePair<string, string>("CallatorContainer.CompanyDivisionWebSiteURLSet", @"
    SELECT VALUE -- Constructing CompanyDivisionWebSiteURLSet
        [Callator.CompanyDivisionWebSiteURL](T1.CompanyDivisionWebSiteURL_ID, T1.CompanyDivisionWebSiteURL_Modified, T1.CompanyDivisionWebSiteURL_ModifiedByID, T1.CompanyDivisionWebSiteURL_URL) WITH 
        RELATIONSHIP(CREATEREF(CallatorContainer.CompanyDivisionWebSiteSet, ROW(T1.CompanyDivisionWebSiteCompanyDivisionWebSiteURL_CompanyDivisionWebSite_ID),[Callator.CompanyDivisionWebSite]),[Callator.CompanyDivisionWebSiteCompanyDivisionWebSiteURL],CompanyDivisionWebSiteURL,CompanyDivisionWebSite) 
    FROM (
        SELECT 
            T.ID AS CompanyDivisionWebSiteURL_ID, 
            T.Modified AS CompanyDivisionWebSiteURL_Modified, 
            T.ModifiedByID AS CompanyDivisionWebSiteURL_ModifiedByID, 
            T.URL AS CompanyDivisionWebSiteURL_URL, 
            True AS _from0, 
            T.CompanyDivisionWebSiteID AS CompanyDivisionWebSiteCompanyDivisionWebSiteURL_CompanyDivisionWebSite_ID
        FROM CallatorStoreContainer.CompanyDivisionWebSiteURLs AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Builds ContactInteractionSet from the MemberContacts table with thirty constructor
        /// arguments. The query is assembled piece by piece in a StringBuilder rather than written
        /// as one literal.
        /// </summary>
        private KeyValuePair<string, string> GetView285()
        {
            // 3031 is only an initial capacity. If the appended text is longer, the builder grows,
            // so this number affects allocation and never the resulting query.
            StringBuilder builder = new StringBuilder(3031);
            // The fragments break in the middle of identifiers, so only concatenation in exactly
            // this order yields valid Entity SQL. For example, "ContactInteraction_Modi" followed
            // by "fied" gives ContactInteraction_Modified. Any edit must keep the characters
            // across each boundary intact.
            builder.Append("\r\n    SELECT VALUE -- Constructing ContactInteractionSet\r\n        [Callator");
            builder.Append(".ContactInteraction](T1.ContactInteraction_ID, T1.ContactInteraction_Modi");
            builder.Append("fied, T1.ContactInteraction_ModifiedByID, T1.ContactInteraction_AssignedTo");
            builder.Append("ID, T1.ContactInteraction_Subject, T1.ContactInteraction_Date, T1.ContactIn");
            builder.Append("teraction_Notes, T1.ContactInteraction_Duration, T1.ContactInteraction_Cont");
            builder.Append("actName, T1.ContactInteraction_Priority, T1.ContactInteraction_Reminder, T1");
            builder.Append(".ContactInteraction_Complete, T1.ContactInteraction_ContactedBy, T1.Contact");
            builder.Append("Interaction_Direction, T1.ContactInteraction_ScreenGrab, T1.ContactInteract");
            builder.Append("ion_Directions, T1.ContactInteraction_Steps, T1.ContactInteraction_Error, T");
            builder.Append("1.ContactInteraction_Resolution, T1.ContactInteraction_Expected, T1.ContactI");
            builder.Append("nteraction_EnteredByID, T1.ContactInteraction_ProductOwnedID, T1.ContactIntera");
            builder.Append("ction_FileNo, T1.ContactInteraction_SupervisorID, T1.ContactInteraction_Oppor");
            builder.Append("tunityID, T1.ContactInteraction_ProjectID, T1.ContactInteraction_CategoryID,");
            builder.Append(" T1.ContactInteraction_StatusID, T1.ContactInteraction_ContactID, T1.Contact");
            // The constructor's argument list ends here. The inner SELECT that follows must
            // produce every ContactInteraction_ alias named above.
            builder.Append("Interaction_ContactPersonID)\r\n    FROM (\r\n        SELECT \r\n            T.ID AS ");
            builder.Append("ContactInteraction_ID, \r\n            T.Modified AS ContactInteraction_Modifi");
            builder.Append("ed, \r\n            T.ModifiedByID AS ContactInteraction_ModifiedByID, \r\n   ");
            // Renaming starts here: store UserID becomes AssignedToID and store Description
            // becomes Subject, so a query on Subject reads the Description column.
            builder.Append("         T.UserID AS ContactInteraction_AssignedToID, \r\n            T.Descrip");
            builder.Append("tion AS ContactInteraction_Subject, \r\n            T.Date AS ContactInteraction");
            builder.Append("_Date, \r\n            T.Notes AS ContactInteraction_Notes, \r\n            T.Durati");
            builder.Append("on AS ContactInteraction_Duration, \r\n            T.ContactName AS ContactInter");
            builder.Append("action_ContactName, \r\n            T.Priority AS ContactInteraction_Priority,");
            builder.Append(" \r\n            T.Reminder AS ContactInteraction_Reminder, \r\n            T.Compl");
            builder.Append("ete AS ContactInteraction_Complete, \r\n            T.ContactedBy AS ContactInteracti");
            // The stored Direction value is cast to the Callator.Directions enum type. The
            // column's values must be ones that cast can accept.
            builder.Append("on_ContactedBy, \r\n            CAST(T.Direction AS [Callator.Directions]) AS Co");
            builder.Append("ntactInteraction_Direction, \r\n            T.ScreenGrab AS ContactInteraction_ScreenGra");
            builder.Append("b, \r\n            T.Directions AS ContactInteraction_Directions, \r\n            T.St");
            // StackTrace maps to Steps, InnerError to Error and DeveloperComments to Resolution,
            // so these three properties do not share names with their store columns.
            builder.Append("ackTrace AS ContactInteraction_Steps, \r\n            T.InnerError AS ContactInte");
            builder.Append("raction_Error, \r\n            T.DeveloperComments AS ContactInteraction_Resoluti");
            builder.Append("on, \r\n            T.Expected AS ContactInteraction_Expected, \r\n            T.Entered");
            builder.Append("By AS ContactInteraction_EnteredByID, \r\n            T.MemberProductID AS ContactInt");
            builder.Append("eraction_ProductOwnedID, \r\n            T.FileNo AS ContactInteraction_FileNo, \r\n  ");
            // MemberProductID feeds ProductOwnedID. The store column feeding OpportunityID is
            // split across this fragment and the next, and the fragment must keep that column's
            // exact spelling.
            builder.Append("          T.SupervisorID AS ContactInteraction_SupervisorID, \r\n            T.MemberOp");
            builder.Append("ertunityID AS ContactInteraction_OpportunityID, \r\n            T.ProjectID AS Conta");
            builder.Append("ctInteraction_ProjectID, \r\n            T.CategoryID AS ContactInteraction_Categor");
            // Store IncidentStatus becomes the StatusID property.
            builder.Append("yID, \r\n            T.IncidentStatus AS ContactInteraction_StatusID, \r\n            T.");
            // Two similar names cross here. Store MemberID becomes the ContactID property, while
            // store ContactID becomes ContactPersonID, so ContactInteraction.ContactID does not
            // read the ContactID column.
            builder.Append("MemberID AS ContactInteraction_ContactID, \r\n            T.ContactID AS ContactInte");
            builder.Append("raction_ContactPersonID, \r\n            True AS _from0\r\n        FROM CallatorStor");
            builder.Append("eContainer.MemberContacts AS T\r\n    ) AS T1");
            // The pair is created only after the last fragment has been appended, so ToString
            // returns the complete query.
            return new KeyValuePair<string, string>("CallatorContainer.ContactInteractionSet", builder.ToString());
        }
        
        /// <summary>
        /// Builds ContactPersonCommunicationSet from the MemberPersonCommunications table. Each row
        /// holds a communication ID and a person ID.
        /// </summary>
        private KeyValuePair<string, string> GetView286()
        {
            // Both IDs stay scalar properties rather than references, and store MemberPersonID is
            // renamed to ContactPersonID.
            return new KeyValuePair<string, string>("CallatorContainer.ContactPersonCommunicationSet", @"
    SELECT VALUE -- Constructing ContactPersonCommunicationSet
        [Callator.ContactPersonCommunication](T1.ContactPersonCommunication_ID, T1.ContactPersonCommunication_Modified, T1.ContactPersonCommunication_ModifiedByID, T1.ContactPersonCommunication_CommunicationID, T1.ContactPersonCommunication_ContactPersonID)
    FROM (
        SELECT 
            T.ID AS ContactPersonCommunication_ID, 
            T.Modified AS ContactPersonCommunication_Modified, 
            T.ModifiedByID AS ContactPersonCommunication_ModifiedByID, 
            T.CommunicationID AS ContactPersonCommunication_CommunicationID, 
            T.MemberPersonID AS ContactPersonCommunication_ContactPersonID, 
            True AS _from0
        FROM CallatorStoreContainer.MemberPersonCommunications AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Builds the set named CompanyDivisionWebSitePageLanguageInfo, which has no Set suffix,
        /// from the table of the same name.
        /// </summary>
        private KeyValuePair<string, string> GetView287()
        {
            // CompanyDivisionWebSiteLanguageID and CompanyDivisionWebSitePageID become LanguageID
            // and PageID and remain scalars. No reference clause ties this entity to a page or
            // language set in this view.
            return new KeyValuePair<string, string>("CallatorContainer.CompanyDivisionWebSitePageLanguageInfo", @"
    SELECT VALUE -- Constructing CompanyDivisionWebSitePageLanguageInfo
        [Callator.CompanyDivisionWebSitePageLanguageInfo](T1.CompanyDivisionWebSitePageLanguageInfo_ID, T1.CompanyDivisionWebSitePageLanguageInfo_Modified, T1.CompanyDivisionWebSitePageLanguageInfo_ModifiedByID, T1.CompanyDivisionWebSitePageLanguageInfo_PageTitle, T1.CompanyDivisionWebSitePageLanguageInfo_Description, T1.CompanyDivisionWebSitePageLanguageInfo_Keywords, T1.CompanyDivisionWebSitePageLanguageInfo_LanguageID, T1.CompanyDivisionWebSitePageLanguageInfo_PageID)
    FROM (
        SELECT 
            T.ID AS CompanyDivisionWebSitePageLanguageInfo_ID, 
            T.Modified AS CompanyDivisionWebSitePageLanguageInfo_Modified, 
            T.ModifiedByID AS CompanyDivisionWebSitePageLanguageInfo_ModifiedByID, 
            T.PageTitle AS CompanyDivisionWebSitePageLanguageInfo_PageTitle, 
            T.Description AS CompanyDivisionWebSitePageLanguageInfo_Description, 
            T.Keywords AS CompanyDivisionWebSitePageLanguageInfo_Keywords, 
            T.CompanyDivisionWebSiteLanguageID AS CompanyDivisionWebSitePageLanguageInfo_LanguageID, 
            T.CompanyDivisionWebSitePageID AS CompanyDivisionWebSitePageLanguageInfo_PageID, 
            True AS _from0
        FROM CallatorStoreContainer.CompanyDivisionWebSitePageLanguageInfo AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Builds CompanyDivisionWebSitePageSet from the CompanyDivisionWebSitePages table.
        /// </summary>
        private KeyValuePair<string, string> GetView288()
        {
            // CompanyDivisionWebSiteID becomes the scalar WebSiteID property. In the URL view, by
            // contrast, the same store column name is turned into a reference into
            // CompanyDivisionWebSiteSet.
            return new KeyValuePair<string, string>("CallatorContainer.CompanyDivisionWebSitePageSet", @"
    SELECT VALUE -- Constructing CompanyDivisionWebSitePageSet
        [Callator.CompanyDivisionWebSitePage](T1.CompanyDivisionWebSitePage_ID, T1.CompanyDivisionWebSitePage_Modified, T1.CompanyDivisionWebSitePage_ModifiedByID, T1.CompanyDivisionWebSitePage_ExistingPage, T1.CompanyDivisionWebSitePage_RealPagePath, T1.CompanyDivisionWebSitePage_URL, T1.CompanyDivisionWebSitePage_WebSiteID)
    FROM (
        SELECT 
            T.ID AS CompanyDivisionWebSitePage_ID, 
            T.Modified AS CompanyDivisionWebSitePage_Modified, 
            T.ModifiedByID AS CompanyDivisionWebSitePage_ModifiedByID, 
            T.ExistingPage AS CompanyDivisionWebSitePage_ExistingPage, 
            T.RealPagePath AS CompanyDivisionWebSitePage_RealPagePath, 
            T.URL AS CompanyDivisionWebSitePage_URL, 
            T.CompanyDivisionWebSiteID AS CompanyDivisionWebSitePage_WebSiteID, 
            True AS _from0
        FROM CallatorStoreContainer.CompanyDivisionWebSitePages AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Builds the set named CompanyDivisionWebSitePageText, which has no Set suffix, from the
        /// table of the same name. Each row pairs a ValueKey and a Value with a page ID and a
        /// language ID.
        /// </summary>
        private KeyValuePair<string, string> GetView289()
        {
            // The store column is written T.[Value] because VALUE is an Entity SQL keyword, as in
            // SELECT VALUE above, and the brackets make it parse as a column name. PageID and
            // LanguageID stay scalars.
            return new KeyValuePair<string, string>("CallatorContainer.CompanyDivisionWebSitePageText", @"
    SELECT VALUE -- Constructing CompanyDivisionWebSitePageText
        [Callator.CompanyDivisionWebSitePageText](T1.CompanyDivisionWebSitePageText_ID, T1.CompanyDivisionWebSitePageText_Modified, T1.CompanyDivisionWebSitePageText_ModifiedByID, T1.CompanyDivisionWebSitePageText_ValueKey, T1.CompanyDivisionWebSitePageText_Value, T1.CompanyDivisionWebSitePageText_PageID, T1.CompanyDivisionWebSitePageText_LanguageID)
    FROM (
        SELECT 
            T.ID AS CompanyDivisionWebSitePageText_ID, 
            T.Modified AS CompanyDivisionWebSitePageText_Modified, 
            T.ModifiedByID AS CompanyDivisionWebSitePageText_ModifiedByID, 
            T.ValueKey AS CompanyDivisionWebSitePageText_ValueKey, 
            T.[Value] AS CompanyDivisionWebSitePageText_Value, 
            T.CompanyDivisionWebSitePageID AS CompanyDivisionWebSitePageText_PageID, 
            T.CompanyDivisionWebSiteLanguageID AS CompanyDivisionWebSitePageText_LanguageID, 
            True AS _from0
        FROM CallatorStoreContainer.CompanyDivisionWebSitePageText AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Builds CompanyDivisionWebSitePageTemplateKeySet from the
        /// CompanyDivisionWebSitePageTemplateKeys table. It carries ID, Modified, ModifiedByID and
        /// ValueKey as scalars.
        /// </summary>
        private KeyValuePair<string, string> GetView290()
        {
            // CompanyDivisionWebSitePageTemplateID becomes a reference into
            // CompanyDivisionWebSitePageTemplateSet. The long alias appears twice, once in the
            // inner SELECT and once inside ROW, and both must change together; a mismatch leaves
            // ROW naming a column that T1 does not have.
            return new KeyValuePair<string, string>("CallatorContainer.CompanyDivisionWebSitePageTemplateKeySet", @"
    SELECT VALUE -- Constructing CompanyDivisionWebSitePageTemplateKeySet
        [Callator.CompanyDivisionWebSitePageTemplateKey](T1.CompanyDivisionWebSitePageTemplateKey_ID, T1.CompanyDivisionWebSitePageTemplateKey_Modified, T1.CompanyDivisionWebSitePageTemplateKey_ModifiedByID, T1.CompanyDivisionWebSitePageTemplateKey_ValueKey) WITH 
        RELATIONSHIP(CREATEREF(CallatorContainer.CompanyDivisionWebSitePageTemplateSet, ROW(T1.CompanyDivisionWebSitePageTemplateCompanyDivisionWebSitePageTemplateKey_CompanyDivisionWebSitePageTemplate_ID),[Callator.CompanyDivisionWebSitePageTemplate]),[Callator.CompanyDivisionWebSitePageTemplateCompanyDivisionWebSitePageTemplateKey],CompanyDivisionWebSitePageTemplateKey,CompanyDivisionWebSitePageTemplate) 
    FROM (
        SELECT 
            T.ID AS CompanyDivisionWebSitePageTemplateKey_ID, 
            T.Modified AS CompanyDivisionWebSitePageTemplateKey_Modified, 
            T.ModifiedByID AS CompanyDivisionWebSitePageTemplateKey_ModifiedByID, 
            T.ValueKey AS CompanyDivisionWebSitePageTemplateKey_ValueKey, 
            True AS _from0, 
            T.CompanyDivisionWebSitePageTemplateID AS CompanyDivisionWebSitePageTemplateCompanyDivisionWebSitePageTemplateKey_CompanyDivisionWebSitePageTemplate_ID
        FROM CallatorStoreContainer.CompanyDivisionWebSitePageTemplateKeys AS T
    ) AS T1");
        }
    }
}
