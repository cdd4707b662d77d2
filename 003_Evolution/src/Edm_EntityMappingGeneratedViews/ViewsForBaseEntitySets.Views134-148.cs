/*
 * Supplies Entity Framework with prepared mapping views, one for each store entity set, as pairs
 * that hold the store set's container-qualified name and an Entity SQL query. Each GetView method
 * reads one conceptual entity set and, in an inner SELECT, gives every property a
 * StoreSet_Property alias and adds a constant _from0 column. An outer SELECT VALUE then passes
 * those aliases by position to the store type's constructor. The methods share no state and need
 * no call order, since each builds its pair from constant text. GetView145 and GetView147 assemble
 * their text in a StringBuilder instead of returning a literal.
 */
namespace Edm_EntityMappingGeneratedViews
{
    using System;
    using System.Linq;
    
    public sealed partial class ViewsForBaseEntitySetsF074580C89DC6B674643A476BD0CB503757907451FC2CEF3A35C95C073B50C3A : System.Data.Mapping.EntityViewContainer
    {
        /// <summary>
        /// Returns the view for the store set ProductDivisionInfoPackaging, built from
        /// CallatorContainer.ProductLocalizedPackages. The constructor takes its arguments by
        /// position, so the order of the T1 columns has to follow the store type's property order.
        /// Reordering the list would put values into the wrong properties or fail the type check.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView134()
        {
            // The key names the store set the view fills, and the value is the query that fills
            // it. The inner query selects _from0 as a constant True, and the outer constructor
            // never reads it, so every row of ProductLocalizedPackages yields exactly one store
            // row with no filtering. Two columns cross over: the conceptual PackageID feeds
            // ProductPackagingID, while the conceptual Model feeds the store property named
            // PackageID. A row with PackageID 7 and Model 12 is therefore stored with
            // ProductPackagingID 7 and PackageID 12.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.ProductDivisionInfoPackaging", @"
    SELECT VALUE -- Constructing ProductDivisionInfoPackaging
        [Callator.Store.ProductDivisionInfoPackaging](T1.ProductDivisionInfoPackaging_ID, T1.ProductDivisionInfoPackaging_Modified, T1.ProductDivisionInfoPackaging_ModifiedByID, T1.ProductDivisionInfoPackaging_ProductPackagingID, T1.ProductDivisionInfoPackaging_Name, T1.ProductDivisionInfoPackaging_PackageID, T1.ProductDivisionInfoPackaging_CustomField1, T1.ProductDivisionInfoPackaging_CustomField2, T1.ProductDivisionInfoPackaging_CustomField3, T1.ProductDivisionInfoPackaging_CustomField4, T1.ProductDivisionInfoPackaging_CustomField5, T1.ProductDivisionInfoPackaging_CustomField6, T1.ProductDivisionInfoPackaging_RegionID)
    FROM (
        SELECT 
            T.ID AS ProductDivisionInfoPackaging_ID, 
            T.Modified AS ProductDivisionInfoPackaging_Modified, 
            T.ModifiedByID AS ProductDivisionInfoPackaging_ModifiedByID, 
            T.PackageID AS ProductDivisionInfoPackaging_ProductPackagingID, 
            T.Name AS ProductDivisionInfoPackaging_Name, 
            T.Model AS ProductDivisionInfoPackaging_PackageID, 
            T.CustomField1 AS ProductDivisionInfoPackaging_CustomField1, 
            T.CustomField2 AS ProductDivisionInfoPackaging_CustomField2, 
            T.CustomField3 AS ProductDivisionInfoPackaging_CustomField3, 
            T.CustomField4 AS ProductDivisionInfoPackaging_CustomField4, 
            T.CustomField5 AS ProductDivisionInfoPackaging_CustomField5, 
            T.CustomField6 AS ProductDivisionInfoPackaging_CustomField6, 
            T.RegionID AS ProductDivisionInfoPackaging_RegionID, 
            True AS _from0
        FROM CallatorContainer.ProductLocalizedPackages AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Builds the ProductDivisionInfoRelatedProducts store set from the conceptual
        /// ProductLocalizedAccessories set, so the two sets have different names.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView135()
        {
            // Eight values go to the constructor in store order. RelatedProductID is the only
            // property renamed, to ProductRelatedProductID. All the others, including Price at the
            // end, keep their names behind the StoreSet_ prefix.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.ProductDivisionInfoRelatedProducts", @"
    SELECT VALUE -- Constructing ProductDivisionInfoRelatedProducts
        [Callator.Store.ProductDivisionInfoRelatedProducts](T1.ProductDivisionInfoRelatedProducts_ID, T1.ProductDivisionInfoRelatedProducts_Modified, T1.ProductDivisionInfoRelatedProducts_ModifiedByID, T1.ProductDivisionInfoRelatedProducts_CompanyDivisionID, T1.ProductDivisionInfoRelatedProducts_Description, T1.ProductDivisionInfoRelatedProducts_ProductRelatedProductID, T1.ProductDivisionInfoRelatedProducts_RegionID, T1.ProductDivisionInfoRelatedProducts_Price)
    FROM (
        SELECT 
            T.ID AS ProductDivisionInfoRelatedProducts_ID, 
            T.Modified AS ProductDivisionInfoRelatedProducts_Modified, 
            T.ModifiedByID AS ProductDivisionInfoRelatedProducts_ModifiedByID, 
            T.CompanyDivisionID AS ProductDivisionInfoRelatedProducts_CompanyDivisionID, 
            T.Description AS ProductDivisionInfoRelatedProducts_Description, 
            T.RelatedProductID AS ProductDivisionInfoRelatedProducts_ProductRelatedProductID, 
            T.RegionID AS ProductDivisionInfoRelatedProducts_RegionID, 
            T.Price AS ProductDivisionInfoRelatedProducts_Price, 
            True AS _from0
        FROM CallatorContainer.ProductLocalizedAccessories AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Builds the MemberCustomData store set from the conceptual ContactCustomDatas set, one
        /// store row per source row.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView136()
        {
            // Two properties are renamed. ContactID becomes MemberID, and DBValue becomes Value. A
            // source row with ContactID 5 therefore reaches the store as MemberID 5. The six
            // constructor arguments end with the renamed Value, so adding a property means
            // inserting it at its store position in both lists.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.MemberCustomData", @"
    SELECT VALUE -- Constructing MemberCustomData
        [Callator.Store.MemberCustomData](T1.MemberCustomData_ID, T1.MemberCustomData_Modified, T1.MemberCustomData_ModifiedByID, T1.MemberCustomData_CustomDataID, T1.MemberCustomData_MemberID, T1.MemberCustomData_Value)
    FROM (
        SELECT 
            T.ID AS MemberCustomData_ID, 
            T.Modified AS MemberCustomData_Modified, 
            T.ModifiedByID AS MemberCustomData_ModifiedByID, 
            T.CustomDataID AS MemberCustomData_CustomDataID, 
            T.ContactID AS MemberCustomData_MemberID, 
            T.DBValue AS MemberCustomData_Value, 
            True AS _from0
        FROM CallatorContainer.ContactCustomDatas AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Builds WarehouseStockCountDetails from the conceptual StockCountDetails set. The set
        /// name differs but each row maps one to one.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView137()
        {
            // The ten constructor arguments follow store order. StockCountID is renamed to
            // WarehouseStockCountID, and InventoryLocationID comes last, after UpdatedOn. The
            // quantities and update fields keep their names.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.WarehouseStockCountDetails", @"
    SELECT VALUE -- Constructing WarehouseStockCountDetails
        [Callator.Store.WarehouseStockCountDetails](T1.WarehouseStockCountDetails_ID, T1.WarehouseStockCountDetails_Modified, T1.WarehouseStockCountDetails_ModifiedByID, T1.WarehouseStockCountDetails_WarehouseStockCountID, T1.WarehouseStockCountDetails_InventoryID, T1.WarehouseStockCountDetails_OriginalQuantity, T1.WarehouseStockCountDetails_NewQuantity, T1.WarehouseStockCountDetails_UpdatedByID, T1.WarehouseStockCountDetails_UpdatedOn, T1.WarehouseStockCountDetails_InventoryLocationID)
    FROM (
        SELECT 
            T.ID AS WarehouseStockCountDetails_ID, 
            T.Modified AS WarehouseStockCountDetails_Modified, 
            T.ModifiedByID AS WarehouseStockCountDetails_ModifiedByID, 
            T.StockCountID AS WarehouseStockCountDetails_WarehouseStockCountID, 
            T.InventoryID AS WarehouseStockCountDetails_InventoryID, 
            T.OriginalQuantity AS WarehouseStockCountDetails_OriginalQuantity, 
            T.NewQuantity AS WarehouseStockCountDetails_NewQuantity, 
            T.UpdatedByID AS WarehouseStockCountDetails_UpdatedByID, 
            T.UpdatedOn AS WarehouseStockCountDetails_UpdatedOn, 
            T.InventoryLocationID AS WarehouseStockCountDetails_InventoryLocationID, 
            True AS _from0
        FROM CallatorContainer.StockCountDetails AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Builds WarehouseStockCounts from the conceptual StockCounts set. Apart from the set
        /// name, every property keeps its name.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView138()
        {
            // Nine values are passed. The two date and user pairs stay in the order Started,
            // Completed, StartedByID, CompletedByID, because the store constructor expects that
            // sequence and not one grouped by start and end.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.WarehouseStockCounts", @"
    SELECT VALUE -- Constructing WarehouseStockCounts
        [Callator.Store.WarehouseStockCounts](T1.WarehouseStockCounts_ID, T1.WarehouseStockCounts_Modified, T1.WarehouseStockCounts_ModifiedByID, T1.WarehouseStockCounts_WarehouseID, T1.WarehouseStockCounts_Started, T1.WarehouseStockCounts_Completed, T1.WarehouseStockCounts_StartedByID, T1.WarehouseStockCounts_CompletedByID, T1.WarehouseStockCounts_AccountingStyle)
    FROM (
        SELECT 
            T.ID AS WarehouseStockCounts_ID, 
            T.Modified AS WarehouseStockCounts_Modified, 
            T.ModifiedByID AS WarehouseStockCounts_ModifiedByID, 
            T.WarehouseID AS WarehouseStockCounts_WarehouseID, 
            T.Started AS WarehouseStockCounts_Started, 
            T.Completed AS WarehouseStockCounts_Completed, 
            T.StartedByID AS WarehouseStockCounts_StartedByID, 
            T.CompletedByID AS WarehouseStockCounts_CompletedByID, 
            T.AccountingStyle AS WarehouseStockCounts_AccountingStyle, 
            True AS _from0
        FROM CallatorContainer.StockCounts AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Builds the ProjectDetails store set from the conceptual set of the same name, with
        /// property names unchanged.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView139()
        {
            // ItemType is the one converted value. CAST turns it into an Edm.Byte, which holds 0
            // to 255, before it is handed to the constructor. The other eight arguments pass
            // through as they are.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.ProjectDetails", @"
    SELECT VALUE -- Constructing ProjectDetails
        [Callator.Store.ProjectDetails](T1.ProjectDetails_ID, T1.ProjectDetails_Modified, T1.ProjectDetails_ModifiedByID, T1.ProjectDetails_ProjectID, T1.ProjectDetails_ItemID, T1.ProjectDetails_ParentID, T1.ProjectDetails_ItemType, T1.ProjectDetails_Rank, T1.ProjectDetails_ItemDate)
    FROM (
        SELECT 
            T.ID AS ProjectDetails_ID, 
            T.Modified AS ProjectDetails_Modified, 
            T.ModifiedByID AS ProjectDetails_ModifiedByID, 
            T.ProjectID AS ProjectDetails_ProjectID, 
            T.ItemID AS ProjectDetails_ItemID, 
            T.ParentID AS ProjectDetails_ParentID, 
            CAST(T.ItemType AS [Edm.Byte]) AS ProjectDetails_ItemType, 
            T.Rank AS ProjectDetails_Rank, 
            T.ItemDate AS ProjectDetails_ItemDate, 
            True AS _from0
        FROM CallatorContainer.ProjectDetails AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Builds ProjectMembers from the conceptual ProjectContacts set.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView140()
        {
            // ContactPersonID is renamed to MemberID, and Type is cast to Edm.Byte. A project
            // contact with ContactPersonID 40 thus becomes a store member row with MemberID 40 for
            // the same ProjectID.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.ProjectMembers", @"
    SELECT VALUE -- Constructing ProjectMembers
        [Callator.Store.ProjectMembers](T1.ProjectMembers_ID, T1.ProjectMembers_Modified, T1.ProjectMembers_ModifiedByID, T1.ProjectMembers_MemberID, T1.ProjectMembers_ProjectID, T1.ProjectMembers_Type)
    FROM (
        SELECT 
            T.ID AS ProjectMembers_ID, 
            T.Modified AS ProjectMembers_Modified, 
            T.ModifiedByID AS ProjectMembers_ModifiedByID, 
            T.ContactPersonID AS ProjectMembers_MemberID, 
            T.ProjectID AS ProjectMembers_ProjectID, 
            CAST(T.Type AS [Edm.Byte]) AS ProjectMembers_Type, 
            True AS _from0
        FROM CallatorContainer.ProjectContacts AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Builds the ProjectMemos store set from the conceptual set of the same name.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView141()
        {
            // EmployeeID is renamed to UserID, and the nine arguments follow store order. New and
            // Internal come after Message, so they follow it in both the constructor call and the
            // inner select list.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.ProjectMemos", @"
    SELECT VALUE -- Constructing ProjectMemos
        [Callator.Store.ProjectMemos](T1.ProjectMemos_ID, T1.ProjectMemos_Modified, T1.ProjectMemos_ModifiedByID, T1.ProjectMemos_UserID, T1.ProjectMemos_ProjectID, T1.ProjectMemos_Date, T1.ProjectMemos_Message, T1.ProjectMemos_New, T1.ProjectMemos_Internal)
    FROM (
        SELECT 
            T.ID AS ProjectMemos_ID, 
            T.Modified AS ProjectMemos_Modified, 
            T.ModifiedByID AS ProjectMemos_ModifiedByID, 
            T.EmployeeID AS ProjectMemos_UserID, 
            T.ProjectID AS ProjectMemos_ProjectID, 
            T.Date AS ProjectMemos_Date, 
            T.Message AS ProjectMemos_Message, 
            T.New AS ProjectMemos_New, 
            T.Internal AS ProjectMemos_Internal, 
            True AS _from0
        FROM CallatorContainer.ProjectMemos AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Builds ProjectProducts from the conceptual set of the same name, with no renames or
        /// casts.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView142()
        {
            // Seven arguments are passed. Note comes before ProductID and ProjectID here because
            // that is the store property order, even though the conceptual order is not checked by
            // this query.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.ProjectProducts", @"
    SELECT VALUE -- Constructing ProjectProducts
        [Callator.Store.ProjectProducts](T1.ProjectProducts_ID, T1.ProjectProducts_Modified, T1.ProjectProducts_ModifiedByID, T1.ProjectProducts_Note, T1.ProjectProducts_ProductID, T1.ProjectProducts_ProjectID, T1.ProjectProducts_Units)
    FROM (
        SELECT 
            T.ID AS ProjectProducts_ID, 
            T.Modified AS ProjectProducts_Modified, 
            T.ModifiedByID AS ProjectProducts_ModifiedByID, 
            T.Note AS ProjectProducts_Note, 
            T.ProductID AS ProjectProducts_ProductID, 
            T.ProjectID AS ProjectProducts_ProjectID, 
            T.Units AS ProjectProducts_Units, 
            True AS _from0
        FROM CallatorContainer.ProjectProducts AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Builds the Projects store set and passes the most arguments in this group after
        /// UserAvailability and UserEmailSettings: nineteen of them.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView143()
        {
            // Seven properties are renamed. OrganizerID becomes UserID, StartedOn becomes
            // StartDate, DueOn becomes EndDate, CompletedOn becomes CompleteDate, EstCompletedOn
            // becomes EstEndDate, LeadContactID becomes LeadID, and CustomerContactID becomes
            // PotentialCustomerID. Status is cast to Edm.Byte. EstEndDate sits between Status and
            // LeadID in store order, not beside EndDate.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.Projects", @"
    SELECT VALUE -- Constructing Projects
        [Callator.Store.Projects](T1.Projects_ID, T1.Projects_Modified, T1.Projects_ModifiedByID, T1.Projects_UserID, T1.Projects_Name, T1.Projects_Description, T1.Projects_StartDate, T1.Projects_EndDate, T1.Projects_CompleteDate, T1.Projects_Likelihood, T1.Projects_Notes, T1.Projects_Profit, T1.Projects_CategoryID, T1.Projects_Status, T1.Projects_EstEndDate, T1.Projects_LeadID, T1.Projects_PotentialCustomerID, T1.Projects_FileNo, T1.Projects_SecondaryCategoryID)
    FROM (
        SELECT 
            T.ID AS Projects_ID, 
            T.Modified AS Projects_Modified, 
            T.ModifiedByID AS Projects_ModifiedByID, 
            T.OrganizerID AS Projects_UserID, 
            T.Name AS Projects_Name, 
            T.Description AS Projects_Description, 
            T.StartedOn AS Projects_StartDate, 
            T.DueOn AS Projects_EndDate, 
            T.CompletedOn AS Projects_CompleteDate, 
            T.Likelihood AS Projects_Likelihood, 
            T.Notes AS Projects_Notes, 
            T.Profit AS Projects_Profit, 
            T.CategoryID AS Projects_CategoryID, 
            CAST(T.Status AS [Edm.Byte]) AS Projects_Status, 
            T.EstCompletedOn AS Projects_EstEndDate, 
            T.LeadContactID AS Projects_LeadID, 
            T.CustomerContactID AS Projects_PotentialCustomerID, 
            T.FileNo AS Projects_FileNo, 
            T.SecondaryCategoryID AS Projects_SecondaryCategoryID, 
            True AS _from0
        FROM CallatorContainer.Projects AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Builds ProjectUsers from the conceptual ProjectEmployees set.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView144()
        {
            // EmployeeID is renamed to UserID, and Type is cast to Edm.Byte. BillRate and EstTime
            // pass through unchanged as the last two of the eight constructor arguments.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.ProjectUsers", @"
    SELECT VALUE -- Constructing ProjectUsers
        [Callator.Store.ProjectUsers](T1.ProjectUsers_ID, T1.ProjectUsers_Modified, T1.ProjectUsers_ModifiedByID, T1.ProjectUsers_ProjectID, T1.ProjectUsers_UserID, T1.ProjectUsers_Type, T1.ProjectUsers_BillRate, T1.ProjectUsers_EstTime)
    FROM (
        SELECT 
            T.ID AS ProjectUsers_ID, 
            T.Modified AS ProjectUsers_Modified, 
            T.ModifiedByID AS ProjectUsers_ModifiedByID, 
            T.ProjectID AS ProjectUsers_ProjectID, 
            T.EmployeeID AS ProjectUsers_UserID, 
            CAST(T.Type AS [Edm.Byte]) AS ProjectUsers_Type, 
            T.BillRate AS ProjectUsers_BillRate, 
            T.EstTime AS ProjectUsers_EstTime, 
            True AS _from0
        FROM CallatorContainer.ProjectEmployees AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Builds UserAvailability from the conceptual ScheduleAvailabilities set, passing 42
        /// constructor arguments. These are 13 leading fields, then four times for each of the
        /// seven days from Sunday to Saturday, then PayType.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView145()
        {
            // 4248 is only the starting capacity. If the appended text is longer, the builder
            // grows, and the content is unchanged.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(4248);
            // From is bracketed as T.[From] because FROM is an Entity SQL keyword, while T.To
            // needs no escaping. ScheduleID becomes UserStreamID, From and To become FromDate and
            // ToDate, and BillableProductID becomes ProductID. Each day repeats the same sequence:
            // From, To, LunchFrom, LunchTo.
            builder.Append(@"
    SELECT VALUE -- Constructing UserAvailability
        [Callator.Store.UserAvailability](T1.UserAvailability_ID, T1.UserAvailability_Modified, T1.UserAvailability_ModifiedByID, T1.UserAvailability_UserStreamID, T1.UserAvailability_FromDate, T1.UserAvailability_ToDate, T1.UserAvailability_PayRate, T1.UserAvailability_BillRate, T1.UserAvailability_Salary, T1.UserAvailability_Commission, T1.UserAvailability_BillableIncrement, T1.UserAvailability_MileageReembursement, T1.UserAvailability_ProductID, T1.UserAvailability_FromSunday, T1.UserAvailability_ToSunday, T1.UserAvailability_LunchFromSunday, T1.UserAvailability_LunchToSunday, T1.UserAvailability_FromMonday, T1.UserAvailability_ToMonday, T1.UserAvailability_LunchFromMonday, T1.UserAvailability_LunchToMonday, T1.UserAvailability_FromTuesday, T1.UserAvailability_ToTuesday, T1.UserAvailability_LunchFromTuesday, T1.UserAvailability_LunchToTuesday, T1.UserAvailability_FromWednesday, T1.UserAvailability_ToWednesday, T1.UserAvailability_LunchFromWednesday, T1.UserAvailability_LunchToWednesday, T1.UserAvailability_FromThursday, T1.UserAvailability_ToThursday, T1.UserAvailability_LunchFromThursday, T1.UserAvailability_LunchToThursday, T1.UserAvailability_FromFriday, T1.UserAvailability_ToFriday, T1.UserAvailability_LunchFromFriday, T1.UserAvailability_LunchToFriday, T1.UserAvailability_FromSaturday, T1.UserAvailability_ToSaturday, T1.UserAvailability_LunchFromSaturday, T1.UserAvailability_LunchToSaturday, T1.UserAvailability_PayType)
    FROM (
        SELECT 
            T.ID AS UserAvailability_ID, 
            T.Modified AS UserAvailability_Modified, 
            T.ModifiedByID AS UserAvailability_ModifiedByID, 
            T.ScheduleID AS UserAvailability_UserStreamID, 
            T.[From] AS UserAvailability_FromDate, 
            T.To AS UserAvailability_ToDate, 
            T.PayRate AS UserAvailability_PayRate, 
            T.BillRate AS UserAvailability_BillRate, 
            T.Salary AS UserAvailability_Salary, 
            T.Commission AS UserAvailability_Commission, 
            T.BillableIncrement AS UserAvailability_BillableIncrement, 
            T.MileageReembursement AS UserAvailability_MileageReembursement, 
            T.BillableProductID AS UserAvailability_ProductID, 
            T.FromSunday AS UserAvailability_FromSunday, 
            T.ToSunday AS UserAvailability_ToSunday, 
            T.LunchFromSunday AS UserAvailability_LunchFromSunday, 
            T.LunchToSunday AS UserAvailability_LunchToSunday, 
            T.FromMonday AS UserAvailability_FromMonday, 
            T.ToMonday AS UserAvailability_ToMonday, 
            T.LunchFromMonday AS UserAvailability_LunchFromMonday, 
            T.LunchToMonday AS UserAvailability_LunchToMonday, 
            T.FromTuesday AS UserAvailability_FromTuesday, 
            T.ToTuesday AS UserAvailability_ToTuesday, 
            T.LunchFromTuesday AS UserAvailability_LunchFromTuesday, 
            T.LunchToTuesday AS UserAvailability_LunchToTuesday, 
            T.FromWednesday AS UserAvailability_FromWednesday, 
            T.ToWednesday AS UserAvailability_ToWednesday, 
            T.LunchFromWednesday AS UserAvailability_LunchFromWednesday, 
            T.LunchToWednesday AS UserAvailability_LunchToWednesday, 
            T.FromThursday AS UserAvailability_FromThursday, 
            T.ToThursday AS UserAvailability_ToThursday, 
            T.LunchFromThursday AS UserAvailability_LunchFromThursday, 
            T.LunchToThursday AS UserAvailability_LunchToThursday, 
            T.FromFriday AS UserAvailability_FromFriday, 
            T.ToFriday AS UserAvailability_ToFriday, 
            T.LunchFromFriday AS UserAvailability_LunchFromFriday, 
            T.LunchToFriday AS UserAvailability_LunchToFriday, 
            T.FromSaturday AS UserAvailability_FromSaturday, 
            T.ToSaturday AS UserAvailability_ToSaturday, 
            T.LunchFromSaturday AS UserAvailability_LunchFromSaturday, 
            T.LunchToSaturday AS UserAvailability_LunchToSaturday, 
            T.PayType AS UserAvailability_PayType, 
            True AS _from0
        FROM CallatorContainer.ScheduleAvailabilities AS T
    ) AS T1");
            // The builder's text becomes the view, keyed by the UserAvailability store set.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.UserAvailability", builder.ToString());
        }
        
        /// <summary>
        /// Builds CompanyDivisionWebSiteRedirects from the conceptual set of the same name, keeping
        /// all six property names.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView146()
        {
            // OriginalURL and NewURL are copied unchanged. Both lists must keep them after
            // CompanyDivisionWebSiteID to match the store constructor.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.CompanyDivisionWebSiteRedirects", @"
    SELECT VALUE -- Constructing CompanyDivisionWebSiteRedirects
        [Callator.Store.CompanyDivisionWebSiteRedirects](T1.CompanyDivisionWebSiteRedirects_ID, T1.CompanyDivisionWebSiteRedirects_Modified, T1.CompanyDivisionWebSiteRedirects_ModifiedByID, T1.CompanyDivisionWebSiteRedirects_CompanyDivisionWebSiteID, T1.CompanyDivisionWebSiteRedirects_OriginalURL, T1.CompanyDivisionWebSiteRedirects_NewURL)
    FROM (
        SELECT 
            T.ID AS CompanyDivisionWebSiteRedirects_ID, 
            T.Modified AS CompanyDivisionWebSiteRedirects_Modified, 
            T.ModifiedByID AS CompanyDivisionWebSiteRedirects_ModifiedByID, 
            T.CompanyDivisionWebSiteID AS CompanyDivisionWebSiteRedirects_CompanyDivisionWebSiteID, 
            T.OriginalURL AS CompanyDivisionWebSiteRedirects_OriginalURL, 
            T.NewURL AS CompanyDivisionWebSiteRedirects_NewURL, 
            True AS _from0
        FROM CallatorContainer.CompanyDivisionWebSiteRedirects AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Builds UserEmailSettings from the conceptual EmailAccounts set, passing 29 constructor
        /// arguments.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView147()
        {
            // 2950 is an initial capacity only. The builder expands if the query text exceeds it.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(2950);
            // Incoming and outgoing properties map to POP3 and SMTP store names. For example,
            // IncomingServer becomes pop3Server, OutgoingServer becomes smtpServer, IncomingSSL
            // becomes SecurePOP, and OutgoingPort becomes SMTPPort. RequireOutgoingLogin becomes
            // RequiresSMTPLogin. AccountType is cast to Edm.Byte.
            builder.Append(@"
    SELECT VALUE -- Constructing UserEmailSettings
        [Callator.Store.UserEmailSettings](T1.UserEmailSettings_ID, T1.UserEmailSettings_Modified, T1.UserEmailSettings_ModifiedByID, T1.UserEmailSettings_UserID, T1.UserEmailSettings_Name, T1.UserEmailSettings_pop3Server, T1.UserEmailSettings_smtpServer, T1.UserEmailSettings_pop3Login, T1.UserEmailSettings_pop3Password, T1.UserEmailSettings_RequiresSMTPLogin, T1.UserEmailSettings_LeaveOnServer, T1.UserEmailSettings_isDefault, T1.UserEmailSettings_SMTPLogin, T1.UserEmailSettings_SMTPPassword, T1.UserEmailSettings_Active, T1.UserEmailSettings_SpamPrefix, T1.UserEmailSettings_EmailAddress, T1.UserEmailSettings_SecurePOP, T1.UserEmailSettings_Signature, T1.UserEmailSettings_SecureSMTP, T1.UserEmailSettings_RemoveDeleted, T1.UserEmailSettings_RemoveAfter, T1.UserEmailSettings_SMTPPort, T1.UserEmailSettings_Timeout, T1.UserEmailSettings_POP3Port, T1.UserEmailSettings_RemoveAfterDays, T1.UserEmailSettings_AccountType, T1.UserEmailSettings_LastChecked, T1.UserEmailSettings_LastUID)
    FROM (
        SELECT 
            T.ID AS UserEmailSettings_ID, 
            T.Modified AS UserEmailSettings_Modified, 
            T.ModifiedByID AS UserEmailSettings_ModifiedByID, 
            T.EmployeeID AS UserEmailSettings_UserID, 
            T.Name AS UserEmailSettings_Name, 
            T.IncomingServer AS UserEmailSettings_pop3Server, 
            T.OutgoingServer AS UserEmailSettings_smtpServer, 
            T.IncomingLogin AS UserEmailSettings_pop3Login, 
            T.IncomingPassword AS UserEmailSettings_pop3Password, 
            T.RequireOutgoingLogin AS UserEmailSettings_RequiresSMTPLogin, 
            T.LeaveOnServer AS UserEmailSettings_LeaveOnServer, 
            T.isDefault AS UserEmailSettings_isDefault, 
            T.OutgoingLogin AS UserEmailSettings_SMTPLogin, 
            T.OutgoingPassword AS UserEmailSettings_SMTPPassword, 
            T.Active AS UserEmailSettings_Active, 
            T.SpamPrefix AS UserEmailSettings_SpamPrefix, 
            T.EmailAddress AS UserEmailSettings_EmailAddress, 
            T.IncomingSSL AS UserEmailSettings_SecurePOP, 
            T.Signature AS UserEmailSettings_Signature, 
            T.OutgoingSSL AS UserEmailSettings_SecureSMTP, 
            T.RemoveDeleted AS UserEmailSettings_RemoveDeleted, 
            T.RemoveAfter AS UserEmailSettings_RemoveAfter, 
            T.OutgoingPort AS UserEmailSettings_SMTPPort, 
            T.Timeout AS UserEmailSettings_Timeout, 
            T.IncomingPort AS UserEmailSettings_POP3Port, 
            T.RemoveAfterDays AS UserEmailSettings_RemoveAfterDays, 
            CAST(T.AccountType AS [Edm.Byte]) AS UserEmailSettings_AccountType, 
            T.LastChecked AS UserEmailSettings_LastChecked, 
            T.LastUID AS UserEmailSettings_LastUID, 
            True AS _from0
        FROM CallatorContainer.EmailAccounts AS T
    ) AS T1");
            // The assembled text is returned with the UserEmailSettings store set as its key.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.UserEmailSettings", builder.ToString());
        }
        
        /// <summary>
        /// Builds TaskMembers from the conceptual TaskContacts set, one store row per task contact.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView148()
        {
            // ContactID is renamed to MemberID, and Type is cast to Edm.Byte. Notify passes
            // through as the last of the seven arguments, so a contact with ContactID 9 on TaskID
            // 3 becomes a member row with MemberID 9 and TaskID 3.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.TaskMembers", @"
    SELECT VALUE -- Constructing TaskMembers
        [Callator.Store.TaskMembers](T1.TaskMembers_ID, T1.TaskMembers_Modified, T1.TaskMembers_ModifiedByID, T1.TaskMembers_MemberID, T1.TaskMembers_TaskID, T1.TaskMembers_Type, T1.TaskMembers_Notify)
    FROM (
        SELECT 
            T.ID AS TaskMembers_ID, 
            T.Modified AS TaskMembers_Modified, 
            T.ModifiedByID AS TaskMembers_ModifiedByID, 
            T.ContactID AS TaskMembers_MemberID, 
            T.TaskID AS TaskMembers_TaskID, 
            CAST(T.Type AS [Edm.Byte]) AS TaskMembers_Type, 
            T.Notify AS TaskMembers_Notify, 
            True AS _from0
        FROM CallatorContainer.TaskContacts AS T
    ) AS T1");
        }
    }
}
