/*
 * Supplies mapping views that describe store-side entity sets in terms of conceptual entity sets,
 * as one part of a partial class derived from EntityViewContainer. Each of the twenty-one private
 * methods returns a pair. The key is the full name of a store entity set, and the value is an
 * Entity SQL query that reads one conceptual entity set, renames its properties in a derived table
 * and builds one store-type instance per entity. No method takes arguments or touches shared
 * state, so call order does not matter and repeated calls give equal pairs. None of the queries
 * has a join or a filter, so each conceptual entity yields exactly one store row.
 */
namespace Edm_EntityMappingGeneratedViews
{
    using System.Collections.Generic;
    using System.Data.Mapping;
    
    /// <summary>
    /// Holds the mapping views for Entity Sets and Association Sets.
    /// </summary>
    public sealed partial class ViewsForBaseEntitySetsF074580C89DC6B674643A476BD0CB503757907451FC2CEF3A35C95C073B50C3A : EntityViewContainer
    {
        /// <summary>
        /// A mapping view that represents a table that stores Entity or Relationship data.
        /// </summary>
        /// <returns>the requested mapping view</returns>
        private KeyValuePair<string, string> GetView149()
        {
            // The key names the store set TaskMemos that this query stands for. The inner SELECT
            // gives every conceptual property a TaskMemos_ prefixed alias, and the outer type
            // constructor takes its arguments by position. Its eight arguments must therefore
            // follow the property order of the store TaskMemos type, or values would land in the
            // wrong columns. The conceptual EmployeeID fills the store UserID column, so renaming
            // either side means editing both the alias line and the constructor list.
            return new KeyValuePair<string, string>("CallatorStoreContainer.TaskMemos", @"
    SELECT VALUE -- Constructing TaskMemos
        [Callator.Store.TaskMemos](T1.TaskMemos_ID, T1.TaskMemos_Modified, T1.TaskMemos_ModifiedByID, T1.TaskMemos_UserID, T1.TaskMemos_TaskID, T1.TaskMemos_Date, T1.TaskMemos_Message, T1.TaskMemos_New)
    FROM (
        SELECT 
            T.ID AS TaskMemos_ID, 
            T.Modified AS TaskMemos_Modified, 
            T.ModifiedByID AS TaskMemos_ModifiedByID, 
            T.EmployeeID AS TaskMemos_UserID, 
            T.TaskID AS TaskMemos_TaskID, 
            T.Date AS TaskMemos_Date, 
            T.Message AS TaskMemos_Message, 
            T.New AS TaskMemos_New, 
            True AS _from0
        FROM CallatorContainer.TaskMemos AS T
    ) AS T1");
        }

        /// <summary>
        /// A mapping view that represents a table that stores Entity or Relationship data.
        /// </summary>
        /// <returns>the requested mapping view</returns>
        private KeyValuePair<string, string> GetView150()
        {
            // Priority and Status are cast to Edm.Byte inside the derived table, so the store
            // Tasks type receives Byte values for those two columns. The other thirteen values
            // pass through unchanged. The conceptual ItemID supplies the store ProjectID, which is
            // a rename that is easy to miss when matching columns by name. All fifteen constructor
            // arguments follow the same order as the inner aliases, from ID through Script.
            return new KeyValuePair<string, string>("CallatorStoreContainer.Tasks", @"
    SELECT VALUE -- Constructing Tasks
        [Callator.Store.Tasks](T1.Tasks_ID, T1.Tasks_Modified, T1.Tasks_ModifiedByID, T1.Tasks_CategoryID, T1.Tasks_Subject, T1.Tasks_Priority, T1.Tasks_Status, T1.Tasks_PercentComplete, T1.Tasks_DueDate, T1.Tasks_StartDate, T1.Tasks_CompletedOn, T1.Tasks_Notes, T1.Tasks_ProjectID, T1.Tasks_EstCompleteDate, T1.Tasks_Script)
    FROM (
        SELECT 
            T.ID AS Tasks_ID, 
            T.Modified AS Tasks_Modified, 
            T.ModifiedByID AS Tasks_ModifiedByID, 
            T.CategoryID AS Tasks_CategoryID, 
            T.Subject AS Tasks_Subject, 
            CAST(T.Priority AS [Edm.Byte]) AS Tasks_Priority, 
            CAST(T.Status AS [Edm.Byte]) AS Tasks_Status, 
            T.PercentComplete AS Tasks_PercentComplete, 
            T.DueDate AS Tasks_DueDate, 
            T.StartDate AS Tasks_StartDate, 
            T.CompletedOn AS Tasks_CompletedOn, 
            T.Notes AS Tasks_Notes, 
            T.ItemID AS Tasks_ProjectID, 
            T.EstCompleteDate AS Tasks_EstCompleteDate, 
            T.Script AS Tasks_Script, 
            True AS _from0
        FROM CallatorContainer.Tasks AS T
    ) AS T1");
        }

        /// <summary>
        /// A mapping view that represents a table that stores Entity or Relationship data.
        /// </summary>
        /// <returns>the requested mapping view</returns>
        private KeyValuePair<string, string> GetView151()
        {
            // The store set TaskUsers is built from the conceptual set TaskEmployees, so the key
            // and the FROM clause name different sets on purpose. EmployeeID becomes UserID, as in
            // TaskMemos. Type gets the same Edm.Byte cast used for Tasks.Priority. Nine values are
            // passed. If the Type cast were dropped, the constructor would receive the conceptual
            // property's own type instead of a Byte.
            return new KeyValuePair<string, string>("CallatorStoreContainer.TaskUsers", @"
    SELECT VALUE -- Constructing TaskUsers
        [Callator.Store.TaskUsers](T1.TaskUsers_ID, T1.TaskUsers_Modified, T1.TaskUsers_ModifiedByID, T1.TaskUsers_TaskID, T1.TaskUsers_UserID, T1.TaskUsers_Type, T1.TaskUsers_isNew, T1.TaskUsers_LastViewedOn, T1.TaskUsers_EstTime)
    FROM (
        SELECT 
            T.ID AS TaskUsers_ID, 
            T.Modified AS TaskUsers_Modified, 
            T.ModifiedByID AS TaskUsers_ModifiedByID, 
            T.TaskID AS TaskUsers_TaskID, 
            T.EmployeeID AS TaskUsers_UserID, 
            CAST(T.Type AS [Edm.Byte]) AS TaskUsers_Type, 
            T.isNew AS TaskUsers_isNew, 
            T.LastViewedOn AS TaskUsers_LastViewedOn, 
            T.EstTime AS TaskUsers_EstTime, 
            True AS _from0
        FROM CallatorContainer.TaskEmployees AS T
    ) AS T1");
        }

        /// <summary>
        /// A mapping view that represents a table that stores Entity or Relationship data.
        /// </summary>
        /// <returns>the requested mapping view</returns>
        private KeyValuePair<string, string> GetView152()
        {
            // Two renames sit between the sides here: EmployeeID fills UserID, and the conceptual
            // ReminderTime fills the store column named Reminder. ItemID and TableName are copied
            // as plain values with no join. The query therefore stores whatever the entity holds,
            // without checking that the referenced row exists. Seven arguments are passed, in the
            // same order as the aliases.
            return new KeyValuePair<string, string>("CallatorStoreContainer.Reminders", @"
    SELECT VALUE -- Constructing Reminders
        [Callator.Store.Reminders](T1.Reminders_ID, T1.Reminders_Modified, T1.Reminders_ModifiedByID, T1.Reminders_UserID, T1.Reminders_ItemID, T1.Reminders_TableName, T1.Reminders_Reminder)
    FROM (
        SELECT 
            T.ID AS Reminders_ID, 
            T.Modified AS Reminders_Modified, 
            T.ModifiedByID AS Reminders_ModifiedByID, 
            T.EmployeeID AS Reminders_UserID, 
            T.ItemID AS Reminders_ItemID, 
            T.TableName AS Reminders_TableName, 
            T.ReminderTime AS Reminders_Reminder, 
            True AS _from0
        FROM CallatorContainer.Reminders AS T
    ) AS T1");
        }

        /// <summary>
        /// A mapping view that represents a table that stores Entity or Relationship data.
        /// </summary>
        /// <returns>the requested mapping view</returns>
        private KeyValuePair<string, string> GetView153()
        {
            // SELECT VALUE returns the constructed MemberOpertunities instances themselves rather
            // than rows that wrap them, which is the shape a view for an entity set has to
            // produce. The source set is Opportunities, and its ContactID feeds the store
            // MemberID. ManagerID and SalesRepID keep their names. Nine values flow from the alias
            // list into the constructor.
            return new KeyValuePair<string, string>("CallatorStoreContainer.MemberOpertunities", @"
    SELECT VALUE -- Constructing MemberOpertunities
        [Callator.Store.MemberOpertunities](T1.MemberOpertunities_ID, T1.MemberOpertunities_Modified, T1.MemberOpertunities_ModifiedByID, T1.MemberOpertunities_ActualCloseDate, T1.MemberOpertunities_CategoryID, T1.MemberOpertunities_ManagerID, T1.MemberOpertunities_MemberID, T1.MemberOpertunities_OpenDate, T1.MemberOpertunities_SalesRepID)
    FROM (
        SELECT 
            T.ID AS MemberOpertunities_ID, 
            T.Modified AS MemberOpertunities_Modified, 
            T.ModifiedByID AS MemberOpertunities_ModifiedByID, 
            T.ActualCloseDate AS MemberOpertunities_ActualCloseDate, 
            T.CategoryID AS MemberOpertunities_CategoryID, 
            T.ManagerID AS MemberOpertunities_ManagerID, 
            T.ContactID AS MemberOpertunities_MemberID, 
            T.OpenDate AS MemberOpertunities_OpenDate, 
            T.SalesRepID AS MemberOpertunities_SalesRepID, 
            True AS _from0
        FROM CallatorContainer.Opportunities AS T
    ) AS T1");
        }

        /// <summary>
        /// A mapping view that represents a table that stores Entity or Relationship data.
        /// </summary>
        /// <returns>the requested mapping view</returns>
        private KeyValuePair<string, string> GetView154()
        {
            // The store set MemberOpertunityPersonnel comes from the conceptual
            // OpportunityPersons. It carries only the audit fields and two foreign keys:
            // OpportunityID becomes MemberOpertunityID, and ContactPersonID becomes
            // MemberPersonnelID. With five arguments, swapping the last two would still type-check
            // if both keys share a type, but each link would point at the wrong parent. That is
            // why the positional order matters here.
            return new KeyValuePair<string, string>("CallatorStoreContainer.MemberOpertunityPersonnel", @"
    SELECT VALUE -- Constructing MemberOpertunityPersonnel
        [Callator.Store.MemberOpertunityPersonnel](T1.MemberOpertunityPersonnel_ID, T1.MemberOpertunityPersonnel_Modified, T1.MemberOpertunityPersonnel_ModifiedByID, T1.MemberOpertunityPersonnel_MemberOpertunityID, T1.MemberOpertunityPersonnel_MemberPersonnelID)
    FROM (
        SELECT 
            T.ID AS MemberOpertunityPersonnel_ID, 
            T.Modified AS MemberOpertunityPersonnel_Modified, 
            T.ModifiedByID AS MemberOpertunityPersonnel_ModifiedByID, 
            T.OpportunityID AS MemberOpertunityPersonnel_MemberOpertunityID, 
            T.ContactPersonID AS MemberOpertunityPersonnel_MemberPersonnelID, 
            True AS _from0
        FROM CallatorContainer.OpportunityPersons AS T
    ) AS T1");
        }

        /// <summary>
        /// A mapping view that represents a table that stores Entity or Relationship data.
        /// </summary>
        /// <returns>the requested mapping view</returns>
        private KeyValuePair<string, string> GetView155()
        {
            // Eleven values are mapped from OpportunityRevisionDetails. The only rename is
            // RevisionID to MemberOpertunityRevisionID. ManagerAmount and SalesAmount go to the
            // store exactly as the entity holds them, with no cast, so any precision or range rule
            // comes from the property types on each side. The notes columns likewise travel as
            // plain values.
            return new KeyValuePair<string, string>("CallatorStoreContainer.MemberOpertunityRevisionDetails", @"
    SELECT VALUE -- Constructing MemberOpertunityRevisionDetails
        [Callator.Store.MemberOpertunityRevisionDetails](T1.MemberOpertunityRevisionDetails_ID, T1.MemberOpertunityRevisionDetails_Modified, T1.MemberOpertunityRevisionDetails_ModifiedByID, T1.MemberOpertunityRevisionDetails_ManagerAmount, T1.MemberOpertunityRevisionDetails_ManagerNotes, T1.MemberOpertunityRevisionDetails_MemberOpertunityRevisionID, T1.MemberOpertunityRevisionDetails_PackageID, T1.MemberOpertunityRevisionDetails_ProductID, T1.MemberOpertunityRevisionDetails_SalesAmount, T1.MemberOpertunityRevisionDetails_SalesNotes, T1.MemberOpertunityRevisionDetails_Units)
    FROM (
        SELECT 
            T.ID AS MemberOpertunityRevisionDetails_ID, 
            T.Modified AS MemberOpertunityRevisionDetails_Modified, 
            T.ModifiedByID AS MemberOpertunityRevisionDetails_ModifiedByID, 
            T.ManagerAmount AS MemberOpertunityRevisionDetails_ManagerAmount, 
            T.ManagerNotes AS MemberOpertunityRevisionDetails_ManagerNotes, 
            T.RevisionID AS MemberOpertunityRevisionDetails_MemberOpertunityRevisionID, 
            T.PackageID AS MemberOpertunityRevisionDetails_PackageID, 
            T.ProductID AS MemberOpertunityRevisionDetails_ProductID, 
            T.SalesAmount AS MemberOpertunityRevisionDetails_SalesAmount, 
            T.SalesNotes AS MemberOpertunityRevisionDetails_SalesNotes, 
            T.Units AS MemberOpertunityRevisionDetails_Units, 
            True AS _from0
        FROM CallatorContainer.OpportunityRevisionDetails AS T
    ) AS T1");
        }

        /// <summary>
        /// A mapping view that represents a table that stores Entity or Relationship data.
        /// </summary>
        /// <returns>the requested mapping view</returns>
        private KeyValuePair<string, string> GetView156()
        {
            // At sixteen arguments, this is the widest view in this part of the class.
            // OpportunityID becomes MemberOpertunityID, and StageID becomes OpertunityStatusID.
            // Ninety, Sixty and Thirty are separate columns that sit apart in the argument list,
            // with Thirty last. Moving one of them would silently exchange values between columns
            // of the same type, so the constructor order must track the store type's property
            // order exactly.
            return new KeyValuePair<string, string>("CallatorStoreContainer.MemberOpertunityRevisions", @"
    SELECT VALUE -- Constructing MemberOpertunityRevisions
        [Callator.Store.MemberOpertunityRevisions](T1.MemberOpertunityRevisions_ID, T1.MemberOpertunityRevisions_Modified, T1.MemberOpertunityRevisions_ModifiedByID, T1.MemberOpertunityRevisions_ManagerCloseDate, T1.MemberOpertunityRevisions_ManagerTotal, T1.MemberOpertunityRevisions_MemberOpertunityID, T1.MemberOpertunityRevisions_Name, T1.MemberOpertunityRevisions_NextStep, T1.MemberOpertunityRevisions_Ninety, T1.MemberOpertunityRevisions_Notes, T1.MemberOpertunityRevisions_OpertunityStatusID, T1.MemberOpertunityRevisions_RevisionDate, T1.MemberOpertunityRevisions_SalesCloseDate, T1.MemberOpertunityRevisions_SalesRepTotal, T1.MemberOpertunityRevisions_Sixty, T1.MemberOpertunityRevisions_Thirty)
    FROM (
        SELECT 
            T.ID AS MemberOpertunityRevisions_ID, 
            T.Modified AS MemberOpertunityRevisions_Modified, 
            T.ModifiedByID AS MemberOpertunityRevisions_ModifiedByID, 
            T.ManagerCloseDate AS MemberOpertunityRevisions_ManagerCloseDate, 
            T.ManagerTotal AS MemberOpertunityRevisions_ManagerTotal, 
            T.OpportunityID AS MemberOpertunityRevisions_MemberOpertunityID, 
            T.Name AS MemberOpertunityRevisions_Name, 
            T.NextStep AS MemberOpertunityRevisions_NextStep, 
            T.Ninety AS MemberOpertunityRevisions_Ninety, 
            T.Notes AS MemberOpertunityRevisions_Notes, 
            T.StageID AS MemberOpertunityRevisions_OpertunityStatusID, 
            T.RevisionDate AS MemberOpertunityRevisions_RevisionDate, 
            T.SalesCloseDate AS MemberOpertunityRevisions_SalesCloseDate, 
            T.SalesRepTotal AS MemberOpertunityRevisions_SalesRepTotal, 
            T.Sixty AS MemberOpertunityRevisions_Sixty, 
            T.Thirty AS MemberOpertunityRevisions_Thirty, 
            True AS _from0
        FROM CallatorContainer.OpportunityRevisions AS T
    ) AS T1");
        }

        /// <summary>
        /// A mapping view that represents a table that stores Entity or Relationship data.
        /// </summary>
        /// <returns>the requested mapping view</returns>
        private KeyValuePair<string, string> GetView157()
        {
            // MemberTaxExemptions is fed from ContactTaxExemptions. ContactID becomes MemberID,
            // and SalesTaxID becomes CompanyDivisionTaxID. The same two renames appear in
            // MemberTaxNumbers, so a change to either conceptual key name affects both views.
            // Description and ExemptionNumber are copied unchanged, and seven arguments are
            // passed.
            return new KeyValuePair<string, string>("CallatorStoreContainer.MemberTaxExemptions", @"
    SELECT VALUE -- Constructing MemberTaxExemptions
        [Callator.Store.MemberTaxExemptions](T1.MemberTaxExemptions_ID, T1.MemberTaxExemptions_Modified, T1.MemberTaxExemptions_ModifiedByID, T1.MemberTaxExemptions_MemberID, T1.MemberTaxExemptions_CompanyDivisionTaxID, T1.MemberTaxExemptions_Description, T1.MemberTaxExemptions_ExemptionNumber)
    FROM (
        SELECT 
            T.ID AS MemberTaxExemptions_ID, 
            T.Modified AS MemberTaxExemptions_Modified, 
            T.ModifiedByID AS MemberTaxExemptions_ModifiedByID, 
            T.ContactID AS MemberTaxExemptions_MemberID, 
            T.SalesTaxID AS MemberTaxExemptions_CompanyDivisionTaxID, 
            T.Description AS MemberTaxExemptions_Description, 
            T.ExemptionNumber AS MemberTaxExemptions_ExemptionNumber, 
            True AS _from0
        FROM CallatorContainer.ContactTaxExemptions AS T
    ) AS T1");
        }

        /// <summary>
        /// A mapping view that represents a table that stores Entity or Relationship data.
        /// </summary>
        /// <returns>the requested mapping view</returns>
        private KeyValuePair<string, string> GetView158()
        {
            // This view uses the same pattern as the tax exemption view. The source set
            // ContactTaxNumbers supplies ContactID as MemberID and SalesTaxID as
            // CompanyDivisionTaxID. ValidUntil and TaxNo pass through with no conversion or check,
            // so an entity with an empty or past ValidUntil still produces a store row. Seven
            // values are passed, in the order of the aliases.
            return new KeyValuePair<string, string>("CallatorStoreContainer.MemberTaxNumbers", @"
    SELECT VALUE -- Constructing MemberTaxNumbers
        [Callator.Store.MemberTaxNumbers](T1.MemberTaxNumbers_ID, T1.MemberTaxNumbers_Modified, T1.MemberTaxNumbers_ModifiedByID, T1.MemberTaxNumbers_MemberID, T1.MemberTaxNumbers_CompanyDivisionTaxID, T1.MemberTaxNumbers_ValidUntil, T1.MemberTaxNumbers_TaxNo)
    FROM (
        SELECT 
            T.ID AS MemberTaxNumbers_ID, 
            T.Modified AS MemberTaxNumbers_Modified, 
            T.ModifiedByID AS MemberTaxNumbers_ModifiedByID, 
            T.ContactID AS MemberTaxNumbers_MemberID, 
            T.SalesTaxID AS MemberTaxNumbers_CompanyDivisionTaxID, 
            T.ValidUntil AS MemberTaxNumbers_ValidUntil, 
            T.TaxNo AS MemberTaxNumbers_TaxNo, 
            True AS _from0
        FROM CallatorContainer.ContactTaxNumbers AS T
    ) AS T1");
        }

        /// <summary>
        /// A mapping view that represents a table that stores Entity or Relationship data.
        /// </summary>
        /// <returns>the requested mapping view</returns>
        private KeyValuePair<string, string> GetView159()
        {
            // The conceptual and store set names are both InventoryTransferDetails, but one column
            // is renamed: TransferID fills InventoryTransferID. Units, StockValue and SerialNo are
            // copied unchanged, so the query does not enforce any relation between units and stock
            // value. Nine arguments are passed, in the same order as the inner SELECT.
            return new KeyValuePair<string, string>("CallatorStoreContainer.InventoryTransferDetails", @"
    SELECT VALUE -- Constructing InventoryTransferDetails
        [Callator.Store.InventoryTransferDetails](T1.InventoryTransferDetails_ID, T1.InventoryTransferDetails_Modified, T1.InventoryTransferDetails_ModifiedByID, T1.InventoryTransferDetails_InventoryTransferID, T1.InventoryTransferDetails_Units, T1.InventoryTransferDetails_ProductID, T1.InventoryTransferDetails_SerialNo, T1.InventoryTransferDetails_StockValue, T1.InventoryTransferDetails_PackageID)
    FROM (
        SELECT 
            T.ID AS InventoryTransferDetails_ID, 
            T.Modified AS InventoryTransferDetails_Modified, 
            T.ModifiedByID AS InventoryTransferDetails_ModifiedByID, 
            T.TransferID AS InventoryTransferDetails_InventoryTransferID, 
            T.Units AS InventoryTransferDetails_Units, 
            T.ProductID AS InventoryTransferDetails_ProductID, 
            T.SerialNo AS InventoryTransferDetails_SerialNo, 
            T.StockValue AS InventoryTransferDetails_StockValue, 
            T.PackageID AS InventoryTransferDetails_PackageID, 
            True AS _from0
        FROM CallatorContainer.InventoryTransferDetails AS T
    ) AS T1");
        }

        /// <summary>
        /// A mapping view that represents a table that stores Entity or Relationship data.
        /// </summary>
        /// <returns>the requested mapping view</returns>
        private KeyValuePair<string, string> GetView160()
        {
            // Every column keeps its conceptual name here, so the derived table only adds the
            // InventoryTransfers_ prefix. SourceWarehouseID and DestinationWarehouseID are
            // independent values. Nothing in the query stops a transfer from naming the same
            // warehouse on both sides. Sent and Received are copied as they stand, and nine values
            // reach the constructor.
            return new KeyValuePair<string, string>("CallatorStoreContainer.InventoryTransfers", @"
    SELECT VALUE -- Constructing InventoryTransfers
        [Callator.Store.InventoryTransfers](T1.InventoryTransfers_ID, T1.InventoryTransfers_Modified, T1.InventoryTransfers_ModifiedByID, T1.InventoryTransfers_Date, T1.InventoryTransfers_TotalValue, T1.InventoryTransfers_SourceWarehouseID, T1.InventoryTransfers_DestinationWarehouseID, T1.InventoryTransfers_Sent, T1.InventoryTransfers_Received)
    FROM (
        SELECT 
            T.ID AS InventoryTransfers_ID, 
            T.Modified AS InventoryTransfers_Modified, 
            T.ModifiedByID AS InventoryTransfers_ModifiedByID, 
            T.Date AS InventoryTransfers_Date, 
            T.TotalValue AS InventoryTransfers_TotalValue, 
            T.SourceWarehouseID AS InventoryTransfers_SourceWarehouseID, 
            T.DestinationWarehouseID AS InventoryTransfers_DestinationWarehouseID, 
            T.Sent AS InventoryTransfers_Sent, 
            T.Received AS InventoryTransfers_Received, 
            True AS _from0
        FROM CallatorContainer.InventoryTransfers AS T
    ) AS T1");
        }

        /// <summary>
        /// A mapping view that represents a table that stores Entity or Relationship data.
        /// </summary>
        /// <returns>the requested mapping view</returns>
        private KeyValuePair<string, string> GetView161()
        {
            // Channels maps fourteen columns with no renames and no casts. It is the longest plain
            // pass-through in this part of the class. The timestamps LastImportSalesOrders,
            // LastUpdateSalesOrders, LastUpdateProducts, LastImportContacts and
            // LastUpdateInventory are listed in the store type's order, not grouped by kind. Any
            // added column has to be inserted at the matching position in both the alias list and
            // the constructor.
            return new KeyValuePair<string, string>("CallatorStoreContainer.Channels", @"
    SELECT VALUE -- Constructing Channels
        [Callator.Store.Channels](T1.Channels_ID, T1.Channels_Modified, T1.Channels_ModifiedByID, T1.Channels_CompanyDivisionID, T1.Channels_Name, T1.Channels_ChannelType, T1.Channels_LastImportSalesOrders, T1.Channels_LastUpdateSalesOrders, T1.Channels_LastUpdateProducts, T1.Channels_LastImportContacts, T1.Channels_DefaultWarehouseID, T1.Channels_LastUpdateInventory, T1.Channels_SyncInterval, T1.Channels_DefaultOrderReferralContactID)
    FROM (
        SELECT 
            T.ID AS Channels_ID, 
            T.Modified AS Channels_Modified, 
            T.ModifiedByID AS Channels_ModifiedByID, 
            T.CompanyDivisionID AS Channels_CompanyDivisionID, 
            T.Name AS Channels_Name, 
            T.ChannelType AS Channels_ChannelType, 
            T.LastImportSalesOrders AS Channels_LastImportSalesOrders, 
            T.LastUpdateSalesOrders AS Channels_LastUpdateSalesOrders, 
            T.LastUpdateProducts AS Channels_LastUpdateProducts, 
            T.LastImportContacts AS Channels_LastImportContacts, 
            T.DefaultWarehouseID AS Channels_DefaultWarehouseID, 
            T.LastUpdateInventory AS Channels_LastUpdateInventory, 
            T.SyncInterval AS Channels_SyncInterval, 
            T.DefaultOrderReferralContactID AS Channels_DefaultOrderReferralContactID, 
            True AS _from0
        FROM CallatorContainer.Channels AS T
    ) AS T1");
        }

        /// <summary>
        /// A mapping view that represents a table that stores Entity or Relationship data.
        /// </summary>
        /// <returns>the requested mapping view</returns>
        private KeyValuePair<string, string> GetView162()
        {
            // T.[Value] is bracketed because VALUE is a reserved word in Entity SQL, as in SELECT
            // VALUE. Without the brackets the parser would not read it as a property name. Tag and
            // Value are copied as strings with no filter, so several settings with the same Tag on
            // one channel would each produce their own store row. Six values are passed.
            return new KeyValuePair<string, string>("CallatorStoreContainer.ChannelSettings", @"
    SELECT VALUE -- Constructing ChannelSettings
        [Callator.Store.ChannelSettings](T1.ChannelSettings_ID, T1.ChannelSettings_Modified, T1.ChannelSettings_ModifiedByID, T1.ChannelSettings_ChannelID, T1.ChannelSettings_Tag, T1.ChannelSettings_Value)
    FROM (
        SELECT 
            T.ID AS ChannelSettings_ID, 
            T.Modified AS ChannelSettings_Modified, 
            T.ModifiedByID AS ChannelSettings_ModifiedByID, 
            T.ChannelID AS ChannelSettings_ChannelID, 
            T.Tag AS ChannelSettings_Tag, 
            T.[Value] AS ChannelSettings_Value, 
            True AS _from0
        FROM CallatorContainer.ChannelSettings AS T
    ) AS T1");
        }

        /// <summary>
        /// A mapping view that represents a table that stores Entity or Relationship data.
        /// </summary>
        /// <returns>the requested mapping view</returns>
        private KeyValuePair<string, string> GetView163()
        {
            // The conceptual set is named ChannelShippingMaps and the store set is named
            // ChannelShippingMap. The key must use the singular store name, while the FROM clause
            // uses the plural conceptual one. Class needs no brackets, unlike Value. Descriptor
            // and ShippingMethodID are copied straight through, and seven arguments reach the
            // constructor.
            return new KeyValuePair<string, string>("CallatorStoreContainer.ChannelShippingMap", @"
    SELECT VALUE -- Constructing ChannelShippingMap
        [Callator.Store.ChannelShippingMap](T1.ChannelShippingMap_ID, T1.ChannelShippingMap_Modified, T1.ChannelShippingMap_ModifiedByID, T1.ChannelShippingMap_ChannelID, T1.ChannelShippingMap_Descriptor, T1.ChannelShippingMap_ShippingMethodID, T1.ChannelShippingMap_Class)
    FROM (
        SELECT 
            T.ID AS ChannelShippingMap_ID, 
            T.Modified AS ChannelShippingMap_Modified, 
            T.ModifiedByID AS ChannelShippingMap_ModifiedByID, 
            T.ChannelID AS ChannelShippingMap_ChannelID, 
            T.Descriptor AS ChannelShippingMap_Descriptor, 
            T.ShippingMethodID AS ChannelShippingMap_ShippingMethodID, 
            T.Class AS ChannelShippingMap_Class, 
            True AS _from0
        FROM CallatorContainer.ChannelShippingMaps AS T
    ) AS T1");
        }

        /// <summary>
        /// A mapping view that represents a table that stores Entity or Relationship data.
        /// </summary>
        /// <returns>the requested mapping view</returns>
        private KeyValuePair<string, string> GetView164()
        {
            // This view follows the same plural-to-singular naming as the shipping map:
            // ChannelPaymentMaps in the FROM clause and ChannelPaymentMap in the key. Name and
            // PaymentTypeID pass through unchanged, so each entity gives one row pairing a
            // channel-side name with a payment type ID. Six values are passed.
            return new KeyValuePair<string, string>("CallatorStoreContainer.ChannelPaymentMap", @"
    SELECT VALUE -- Constructing ChannelPaymentMap
        [Callator.Store.ChannelPaymentMap](T1.ChannelPaymentMap_ID, T1.ChannelPaymentMap_Modified, T1.ChannelPaymentMap_ModifiedByID, T1.ChannelPaymentMap_ChannelID, T1.ChannelPaymentMap_Name, T1.ChannelPaymentMap_PaymentTypeID)
    FROM (
        SELECT 
            T.ID AS ChannelPaymentMap_ID, 
            T.Modified AS ChannelPaymentMap_Modified, 
            T.ModifiedByID AS ChannelPaymentMap_ModifiedByID, 
            T.ChannelID AS ChannelPaymentMap_ChannelID, 
            T.Name AS ChannelPaymentMap_Name, 
            T.PaymentTypeID AS ChannelPaymentMap_PaymentTypeID, 
            True AS _from0
        FROM CallatorContainer.ChannelPaymentMaps AS T
    ) AS T1");
        }

        /// <summary>
        /// A mapping view that represents a table that stores Entity or Relationship data.
        /// </summary>
        /// <returns>the requested mapping view</returns>
        private KeyValuePair<string, string> GetView165()
        {
            // ChannelLogs supplies the store set ChannelLog. ItemID and ItemType travel together
            // as plain values, and the query does not join them to any other set. IncidentDate and
            // Description are copied with no conversion. Eight arguments are passed, in the order
            // of the aliases.
            return new KeyValuePair<string, string>("CallatorStoreContainer.ChannelLog", @"
    SELECT VALUE -- Constructing ChannelLog
        [Callator.Store.ChannelLog](T1.ChannelLog_ID, T1.ChannelLog_Modified, T1.ChannelLog_ModifiedByID, T1.ChannelLog_ChannelID, T1.ChannelLog_IncidentDate, T1.ChannelLog_ItemID, T1.ChannelLog_ItemType, T1.ChannelLog_Description)
    FROM (
        SELECT 
            T.ID AS ChannelLog_ID, 
            T.Modified AS ChannelLog_Modified, 
            T.ModifiedByID AS ChannelLog_ModifiedByID, 
            T.ChannelID AS ChannelLog_ChannelID, 
            T.IncidentDate AS ChannelLog_IncidentDate, 
            T.ItemID AS ChannelLog_ItemID, 
            T.ItemType AS ChannelLog_ItemType, 
            T.Description AS ChannelLog_Description, 
            True AS _from0
        FROM CallatorContainer.ChannelLogs AS T
    ) AS T1");
        }

        /// <summary>
        /// A mapping view that represents a table that stores Entity or Relationship data.
        /// </summary>
        /// <returns>the requested mapping view</returns>
        private KeyValuePair<string, string> GetView166()
        {
            // ChannelProducts keeps its name on both sides and maps nine columns without renames.
            // ActivationDate and DeactivationDate are copied independently. No ordering between
            // them is enforced, and a null in either one passes straight through to the store row.
            // ProductID and PackageID are both carried, as in the inventory and revision detail
            // views.
            return new KeyValuePair<string, string>("CallatorStoreContainer.ChannelProducts", @"
    SELECT VALUE -- Constructing ChannelProducts
        [Callator.Store.ChannelProducts](T1.ChannelProducts_ID, T1.ChannelProducts_Modified, T1.ChannelProducts_ModifiedByID, T1.ChannelProducts_ChannelID, T1.ChannelProducts_ProductID, T1.ChannelProducts_PackageID, T1.ChannelProducts_Price, T1.ChannelProducts_ActivationDate, T1.ChannelProducts_DeactivationDate)
    FROM (
        SELECT 
            T.ID AS ChannelProducts_ID, 
            T.Modified AS ChannelProducts_Modified, 
            T.ModifiedByID AS ChannelProducts_ModifiedByID, 
            T.ChannelID AS ChannelProducts_ChannelID, 
            T.ProductID AS ChannelProducts_ProductID, 
            T.PackageID AS ChannelProducts_PackageID, 
            T.Price AS ChannelProducts_Price, 
            T.ActivationDate AS ChannelProducts_ActivationDate, 
            T.DeactivationDate AS ChannelProducts_DeactivationDate, 
            True AS _from0
        FROM CallatorContainer.ChannelProducts AS T
    ) AS T1");
        }

        /// <summary>
        /// A mapping view that represents a table that stores Entity or Relationship data.
        /// </summary>
        /// <returns>the requested mapping view</returns>
        private KeyValuePair<string, string> GetView167()
        {
            // The Value column needs the same [Value] escaping as ChannelSettings, for the same
            // reserved-word reason. ChannelProductID links each setting to a ChannelProducts row
            // only by value, with no join. SettingName is copied unchanged, so duplicate names for
            // one product each produce a separate row. Six arguments are passed.
            return new KeyValuePair<string, string>("CallatorStoreContainer.ChannelProductSettings", @"
    SELECT VALUE -- Constructing ChannelProductSettings
        [Callator.Store.ChannelProductSettings](T1.ChannelProductSettings_ID, T1.ChannelProductSettings_Modified, T1.ChannelProductSettings_ModifiedByID, T1.ChannelProductSettings_ChannelProductID, T1.ChannelProductSettings_SettingName, T1.ChannelProductSettings_Value)
    FROM (
        SELECT 
            T.ID AS ChannelProductSettings_ID, 
            T.Modified AS ChannelProductSettings_Modified, 
            T.ModifiedByID AS ChannelProductSettings_ModifiedByID, 
            T.ChannelProductID AS ChannelProductSettings_ChannelProductID, 
            T.SettingName AS ChannelProductSettings_SettingName, 
            T.[Value] AS ChannelProductSettings_Value, 
            True AS _from0
        FROM CallatorContainer.ChannelProductSettings AS T
    ) AS T1");
        }

        /// <summary>
        /// A mapping view that represents a table that stores Entity or Relationship data.
        /// </summary>
        /// <returns>the requested mapping view</returns>
        private KeyValuePair<string, string> GetView168()
        {
            // MemberNotes is fed from ContactNotes with three renames: ContactID becomes MemberID,
            // Note becomes Message, and WrittenByID becomes UserID. Unlike Tasks.Priority, this
            // Priority is passed without a cast, so both sides must already agree on its type.
            // Eight values reach the constructor, with Date before MemberID as in the alias list.
            return new KeyValuePair<string, string>("CallatorStoreContainer.MemberNotes", @"
    SELECT VALUE -- Constructing MemberNotes
        [Callator.Store.MemberNotes](T1.MemberNotes_ID, T1.MemberNotes_Modified, T1.MemberNotes_ModifiedByID, T1.MemberNotes_Date, T1.MemberNotes_MemberID, T1.MemberNotes_Message, T1.MemberNotes_UserID, T1.MemberNotes_Priority)
    FROM (
        SELECT 
            T.ID AS MemberNotes_ID, 
            T.Modified AS MemberNotes_Modified, 
            T.ModifiedByID AS MemberNotes_ModifiedByID, 
            T.Date AS MemberNotes_Date, 
            T.ContactID AS MemberNotes_MemberID, 
            T.Note AS MemberNotes_Message, 
            T.WrittenByID AS MemberNotes_UserID, 
            T.Priority AS MemberNotes_Priority, 
            True AS _from0
        FROM CallatorContainer.ContactNotes AS T
    ) AS T1");
        }

        /// <summary>
        /// A mapping view that represents a table that stores Entity or Relationship data.
        /// </summary>
        /// <returns>the requested mapping view</returns>
        private KeyValuePair<string, string> GetView169()
        {
            // The last view in this group maps InvoiceCoupons to a store set of the same name,
            // with six columns and no renames. InvoiceID and CouponID are copied as plain foreign
            // key values, and AppliedOn passes through unchanged. Applying the same coupon to one
            // invoice twice would therefore yield two store rows.
            return new KeyValuePair<string, string>("CallatorStoreContainer.InvoiceCoupons", @"
    SELECT VALUE -- Constructing InvoiceCoupons
        [Callator.Store.InvoiceCoupons](T1.InvoiceCoupons_ID, T1.InvoiceCoupons_Modified, T1.InvoiceCoupons_ModifiedByID, T1.InvoiceCoupons_InvoiceID, T1.InvoiceCoupons_CouponID, T1.InvoiceCoupons_AppliedOn)
    FROM (
        SELECT 
            T.ID AS InvoiceCoupons_ID, 
            T.Modified AS InvoiceCoupons_Modified, 
            T.ModifiedByID AS InvoiceCoupons_ModifiedByID, 
            T.InvoiceID AS InvoiceCoupons_InvoiceID, 
            T.CouponID AS InvoiceCoupons_CouponID, 
            T.AppliedOn AS InvoiceCoupons_AppliedOn, 
            True AS _from0
        FROM CallatorContainer.InvoiceCoupons AS T
    ) AS T1");
        }
    }
}
