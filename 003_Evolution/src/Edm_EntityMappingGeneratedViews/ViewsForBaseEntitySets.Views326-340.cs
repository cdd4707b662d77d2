/*
 * Maps fifteen entity sets of CallatorContainer onto tables of CallatorStoreContainer. Each
 * mapping is one parameterless method, GetView326 to GetView340, that returns the set's full name
 * paired with an Entity SQL query. Every query has two layers: an inner SELECT reads one store
 * table as T and renames each column to an Entity_Property alias, and the outer SELECT VALUE
 * passes those aliases in order to the entity type's constructor. A store column that links to
 * another set is not a constructor argument when it feeds a WITH RELATIONSHIP clause, which builds
 * a reference with CREATEREF. The methods read no fields and share no state, so they can be called
 * in any order, and each call returns a fresh pair.
 */
namespace Edm_EntityMappingGeneratedViews
{
    #region Contexts
    
    public sealed partial class ViewsForBaseEntitySetsF074580C89DC6B674643A476BD0CB503757907451FC2CEF3A35C95C073B50C3A : System.Data.Mapping.EntityViewContainer
    {
        /// <summary>
        /// Each GetViewN pairs an entity set name in CallatorContainer with the Entity SQL text
        /// that builds that set from a table in CallatorStoreContainer. Here every
        /// ProductDepartments row becomes one ProductDepartment, with no filter or join.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView326()
        {
            // Arguments to a type constructor such as [Callator.ProductDepartment](...) are
            // positional, so their order must follow the property order declared on the entity
            // type; the inner aliases only label the columns. DepartmentID is read from the store
            // column CategoryID.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.ProductDepartmentSet", @"
    SELECT VALUE -- Constructing ProductDepartmentSet
        [Callator.ProductDepartment](T1.ProductDepartment_ID, T1.ProductDepartment_Modified, T1.ProductDepartment_ModifiedByID, T1.ProductDepartment_ProductID, T1.ProductDepartment_DepartmentID)
    FROM (
        SELECT 
            T.ID AS ProductDepartment_ID, 
            T.Modified AS ProductDepartment_Modified, 
            T.ModifiedByID AS ProductDepartment_ModifiedByID, 
            T.ProductID AS ProductDepartment_ProductID, 
            T.CategoryID AS ProductDepartment_DepartmentID, 
            True AS _from0
        FROM CallatorStoreContainer.ProductDepartments AS T
    ) AS T1");
        }

        /// <summary>
        /// Maps ProductGroupSet the same way GetView326 maps ProductDepartmentSet: one entity per
        /// ProductGroups row, with no filter or join. Here the store column CategoryID supplies the
        /// last property, GroupID.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView327()
        {
            // The inner SELECT may list columns in any order, because the outer constructor call
            // picks them by alias. Only the order of the five arguments (ID, Modified,
            // ModifiedByID, ProductID, GroupID) decides which property gets which value.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.ProductGroupSet", @"
    SELECT VALUE -- Constructing ProductGroupSet
        [Callator.ProductGroup](T1.ProductGroup_ID, T1.ProductGroup_Modified, T1.ProductGroup_ModifiedByID, T1.ProductGroup_ProductID, T1.ProductGroup_GroupID)
    FROM (
        SELECT 
            T.ID AS ProductGroup_ID, 
            T.Modified AS ProductGroup_Modified, 
            T.ModifiedByID AS ProductGroup_ModifiedByID, 
            T.ProductID AS ProductGroup_ProductID, 
            T.CategoryID AS ProductGroup_GroupID, 
            True AS _from0
        FROM CallatorStoreContainer.ProductGroups AS T
    ) AS T1");
        }

        /// <summary>
        /// Builds InventoryLocationSet from InventoryLocations. It also ties each location to its
        /// Inventory row, so that link is filled from the same row without a join.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView328()
        {
            // InventoryID is not a constructor argument. It is selected under the bracketed alias
            // [FK_InventoryLocations_Inventory.Inventory.ID], which needs brackets because the
            // name contains dots. CREATEREF then turns it into a reference into
            // CallatorContainer.Inventory, keyed by ROW(ID). The last two names in RELATIONSHIP
            // are the roles: this row plays InventoryLocations and the target plays Inventory. A
            // row with InventoryID 7 therefore yields a location whose Inventory end references
            // the Inventory entity with ID 7.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.InventoryLocationSet", @"
    SELECT VALUE -- Constructing InventoryLocationSet
        [Callator.InventoryLocation](T1.InventoryLocation_ID, T1.InventoryLocation_Modified, T1.InventoryLocation_ModifiedByID, T1.InventoryLocation_Name, T1.InventoryLocation_Quantity, T1.InventoryLocation_ExpiresOn) WITH 
        RELATIONSHIP(CREATEREF(CallatorContainer.Inventory, ROW(T1.[FK_InventoryLocations_Inventory.Inventory.ID]),[Callator.Inventory]),[Callator.FK_InventoryLocations_Inventory],InventoryLocations,Inventory) 
    FROM (
        SELECT 
            T.ID AS InventoryLocation_ID, 
            T.Modified AS InventoryLocation_Modified, 
            T.ModifiedByID AS InventoryLocation_ModifiedByID, 
            T.Name AS InventoryLocation_Name, 
            T.Quantity AS InventoryLocation_Quantity, 
            T.ExpiresOn AS InventoryLocation_ExpiresOn, 
            True AS _from0, 
            T.InventoryID AS [FK_InventoryLocations_Inventory.Inventory.ID]
        FROM CallatorStoreContainer.InventoryLocations AS T
    ) AS T1");
        }

        /// <summary>
        /// Builds the set named CallatorContainer.ShipmentManifest, which has no Set suffix, from
        /// the store table of the same name, one entity per row.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView329()
        {
            // Two properties read columns with other names: Cost comes from UnitPrice, and
            // PurchaseOrderDetailID comes from MemberPurchaseOrderDetailID. Links such as ItemID,
            // ShipmentID, PackageID and ProductUOMID stay plain scalar properties, because no WITH
            // RELATIONSHIP clause is given.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.ShipmentManifest", @"
    SELECT VALUE -- Constructing ShipmentManifest
        [Callator.ShipmentManifest](T1.ShipmentManifest_ID, T1.ShipmentManifest_Modified, T1.ShipmentManifest_ModifiedByID, T1.ShipmentManifest_Units, T1.ShipmentManifest_Cost, T1.ShipmentManifest_SerialNo, T1.ShipmentManifest_ReceivedOn, T1.ShipmentManifest_ItemID, T1.ShipmentManifest_WarehouseID, T1.ShipmentManifest_ProductID, T1.ShipmentManifest_DropShipped, T1.ShipmentManifest_PurchaseOrderDetailID, T1.ShipmentManifest_PackageID, T1.ShipmentManifest_ShipmentID, T1.ShipmentManifest_Notes, T1.ShipmentManifest_ProductUOMID)
    FROM (
        SELECT 
            T.ID AS ShipmentManifest_ID, 
            T.Modified AS ShipmentManifest_Modified, 
            T.ModifiedByID AS ShipmentManifest_ModifiedByID, 
            T.Units AS ShipmentManifest_Units, 
            T.UnitPrice AS ShipmentManifest_Cost, 
            T.SerialNo AS ShipmentManifest_SerialNo, 
            T.ReceivedOn AS ShipmentManifest_ReceivedOn, 
            T.ItemID AS ShipmentManifest_ItemID, 
            T.WarehouseID AS ShipmentManifest_WarehouseID, 
            T.ProductID AS ShipmentManifest_ProductID, 
            T.DropShipped AS ShipmentManifest_DropShipped, 
            T.MemberPurchaseOrderDetailID AS ShipmentManifest_PurchaseOrderDetailID, 
            T.PackageID AS ShipmentManifest_PackageID, 
            T.ShipmentID AS ShipmentManifest_ShipmentID, 
            T.Notes AS ShipmentManifest_Notes, 
            T.ProductUOMID AS ShipmentManifest_ProductUOMID, 
            True AS _from0
        FROM CallatorStoreContainer.ShipmentManifest AS T
    ) AS T1");
        }

        /// <summary>
        /// Builds ShipmentSet from the Shipments table with 38 positional constructor arguments and
        /// no relationship clause. Link columns such as WarehouseID, SalesOrderID and
        /// ShippingMethodID therefore arrive as plain properties.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView330()
        {
            // 3308 is only the builder's starting capacity. A longer text makes the builder grow
            // and a shorter one leaves spare room, so the returned query is the same either way.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(3308);
            // The query is appended in pieces that split identifiers mid-word, such as
            // Shipment_Custom and sFinalCost. These rejoin into Shipment_CustomsFinalCost only
            // because Append adds nothing between pieces. An edit must keep every piece's first
            // and last characters exactly, or a name breaks apart or gains a space.
            builder.Append(@"
    SELECT VALUE -- Constructing ShipmentSet
        [Callator.Shipment](T1");
            builder.Append(@".Shipment_ID, T1.Shipment_Modified, T1.Shipment_ModifiedByID, T1.Shipment_Custom");
            builder.Append(@"sFinalCost, T1.Shipment_Notes, T1.Shipment_DutiesEstCost, T1.Shipment_CurrencyFi");
            // This piece ends with a comma and a space, and the next begins with T1. Separators
            // fall wherever the cut lands, not at piece boundaries.
            builder.Append(@"nalCost, T1.Shipment_Status, T1.Shipment_CreationDate, T1.Shipment_DateOrdered, ");
            builder.Append(@"T1.Shipment_ReceivedOn, T1.Shipment_DueDate, T1.Shipment_ReferenceNo, T1.Shipmen");
            builder.Append(@"t_InvoicedOn, T1.Shipment_ShippingCost, T1.Shipment_PurchaseOrderID, T1.Shipment");
            builder.Append(@"_GrandTotal, T1.Shipment_ProcessedOn, T1.Shipment_Description, T1.Shipment_Tax1,");
            builder.Append(@" T1.Shipment_Tax2, T1.Shipment_SalesTax1ID, T1.Shipment_SalesTax2ID, T1.Shipment");
            // The cut here leaves a lone T at the end, which joins the next piece's
            // "1.Shipment_ShipmentWeightUnits" to make T1.
            builder.Append(@"_BoxCount, T1.Shipment_ShippingServiceTrxResponse, T1.Shipment_ShipmentWeight, T");
            builder.Append(@"1.Shipment_ShipmentWeightUnits, T1.Shipment_ThirdPartyBillingAccountNo, T1.Shipm");
            builder.Append(@"ent_ThirdPartyBillingMemberID, T1.Shipment_SalesOrderID, T1.Shipment_ProcessedBy");
            builder.Append(@"ID, T1.Shipment_ShippingMethodID, T1.Shipment_WarehouseID, T1.Shipment_RequireSi");
            builder.Append(@"gnature, T1.Shipment_Discount, T1.Shipment_ChannelRefNo, T1.Shipment_ChannelPost");
            // The constructor list closes in this piece. Several inner aliases below rename store
            // columns: Shipping becomes ShippingCost, MemberPurchaseOrderID becomes
            // PurchaseOrderID, and Total becomes GrandTotal. Tax1Amount and Tax2Amount become Tax1
            // and Tax2, and Tax1ID and Tax2ID become SalesTax1ID and SalesTax2ID. MemberOrderID
            // becomes SalesOrderID, and ReceivedByID becomes ProcessedByID.
            builder.Append(@"Date, T1.Shipment_ChannelConfirmed)
    FROM (
        SELECT 
            T.ID AS Shipment_ID, 
            T.Modified AS Shipment_Modified, 
            T.ModifiedByID AS Shipment_ModifiedByID, 
            T.CustomsFinalCost AS Shipment_CustomsFinalCost, 
            T.Notes AS Shipment_Notes, 
            T.DutiesEstCost AS Shipment_DutiesEstCost, 
            T.CurrencyFinalCost AS Shipment_CurrencyFinalCost, 
            T.Status AS Shipment_Status, 
            T.CreationDate AS Shipment_CreationDate, 
            T.DateOrdered AS Shipment_DateOrdered, 
            T.ReceivedOn AS Shipment_ReceivedOn, 
            T.DueDate AS Shipment_DueDate, 
            T.ReferenceNo AS Shipment_ReferenceNo, 
            T.InvoicedOn AS Shipment_InvoicedOn, 
            T.Shipping AS Shipment_ShippingCost, 
            T.MemberPurchaseOrderID AS Shipment_PurchaseOrderID, 
            T.Total AS Shipment_GrandTotal, 
            T.ProcessedOn AS Shipment_ProcessedOn, 
            T.Description AS Shipment_Description, 
            T.Tax1Amount AS Shipment_Tax1, 
            T.Tax2Amount AS Shipment_Tax2, 
            T.Tax1ID AS Shipment_SalesTax1ID, 
            T.Tax2ID AS Shipment_SalesTax2ID, 
            T.BoxCount AS Shipment_BoxCount, 
            T.ShippingServiceTrxResponse AS Shipment_ShippingServiceTrxResponse, 
            T.ShipmentWeight AS Shipment_ShipmentWeight, 
            T.ShipmentWeightUnits AS Shipment_ShipmentWeightUnits, 
            T.ThirdPartyBillingAccountNo AS Shipment_ThirdPartyBillingAccountNo, 
            T.ThirdPartyBillingMemberID AS Shipment_ThirdPartyBillingMemberID, 
            T.MemberOrderID AS Shipment_SalesOrderID, 
            T.ReceivedByID AS Shipment_ProcessedByID, 
            T.ShippingMethodID AS Shipment_ShippingMethodID, 
            T.WarehouseID AS Shipment_WarehouseID, 
            T.RequireSignature AS Shipment_RequireSignature, 
            T.Discount AS Shipment_Discount, 
            T.ChannelRefNo AS Shipment_ChannelRefNo, 
            T.ChannelPostDate AS Shipment_ChannelPostDate, 
            T.ChannelConfirmed AS Shipment_ChannelConfirmed, 
            True AS _from0
        FROM CallatorStoreContainer.Shipments AS T
    ) AS T1");
            // ToString runs once, after the last Append, so the value holds the whole query.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.ShipmentSet", builder.ToString());
        }

        /// <summary>
        /// Builds InventoryItemSerialNoSet and links each serial number to its InventoryItem
        /// through the InventoryItemInventoryItemSerialNos association.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView331()
        {
            // The two ID columns are handled differently. InventoryLocationID becomes an ordinary
            // property passed to the constructor. InventoryItemID is selected as
            // InventoryItemInventoryItemSerialNos_InventoryItem_ID and read only by CREATEREF into
            // InventoryItemSet. That alias has no dots, so unlike the FK_ aliases it needs no
            // brackets.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.InventoryItemSerialNoSet", @"
    SELECT VALUE -- Constructing InventoryItemSerialNoSet
        [Callator.InventoryItemSerialNo](T1.InventoryItemSerialNo_ID, T1.InventoryItemSerialNo_Modified, T1.InventoryItemSerialNo_ModifiedByID, T1.InventoryItemSerialNo_SerialNo, T1.InventoryItemSerialNo_InventoryLocationID) WITH 
        RELATIONSHIP(CREATEREF(CallatorContainer.InventoryItemSet, ROW(T1.InventoryItemInventoryItemSerialNos_InventoryItem_ID),[Callator.InventoryItem]),[Callator.InventoryItemInventoryItemSerialNos],InventoryItemSerialNos,InventoryItem) 
    FROM (
        SELECT 
            T.ID AS InventoryItemSerialNo_ID, 
            T.Modified AS InventoryItemSerialNo_Modified, 
            T.ModifiedByID AS InventoryItemSerialNo_ModifiedByID, 
            T.SerialNo AS InventoryItemSerialNo_SerialNo, 
            T.InventoryLocationID AS InventoryItemSerialNo_InventoryLocationID, 
            True AS _from0, 
            T.InventoryItemID AS InventoryItemInventoryItemSerialNos_InventoryItem_ID
        FROM CallatorStoreContainer.InventoryItemSerialNos AS T
    ) AS T1");
        }

        /// <summary>
        /// Builds ForumPostSet with two relationships per post: one to the forum it belongs to, and
        /// one to its parent post in the same set.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView332()
        {
            // The two RELATIONSHIP clauses follow each other with no separator. ForumID points
            // into ForumSet. ParentPostID points back into ForumPostSet itself, with role
            // ForumPosts1 for this post and ForumPosts for the parent, so a post with ParentPostID
            // 12 references the post whose ID is 12. PostedByID is read from MemberPersonID and
            // stays a scalar property.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.ForumPostSet", @"
    SELECT VALUE -- Constructing ForumPostSet
        [Callator.ForumPost](T1.ForumPost_ID, T1.ForumPost_Modified, T1.ForumPost_ModifiedByID, T1.ForumPost_Post, T1.ForumPost_PostedOn, T1.ForumPost_Subject, T1.ForumPost_PostedByID) WITH 
        RELATIONSHIP(CREATEREF(CallatorContainer.ForumSet, ROW(T1.[FK_ForumPosts_Forums.Forums.ID]),[Callator.Forum]),[Callator.FK_ForumPosts_Forums],ForumPosts,Forums) 
        RELATIONSHIP(CREATEREF(CallatorContainer.ForumPostSet, ROW(T1.ForumPostsForumPosts_ForumPosts_ID),[Callator.ForumPost]),[Callator.ForumPostsForumPosts],ForumPosts1,ForumPosts) 
    FROM (
        SELECT 
            T.ID AS ForumPost_ID, 
            T.Modified AS ForumPost_Modified, 
            T.ModifiedByID AS ForumPost_ModifiedByID, 
            T.Post AS ForumPost_Post, 
            T.PostedOn AS ForumPost_PostedOn, 
            T.Subject AS ForumPost_Subject, 
            T.MemberPersonID AS ForumPost_PostedByID, 
            True AS _from0, 
            T.ForumID AS [FK_ForumPosts_Forums.Forums.ID], 
            T.ParentPostID AS ForumPostsForumPosts_ForumPosts_ID
        FROM CallatorStoreContainer.ForumPosts AS T
    ) AS T1");
        }

        /// <summary>
        /// Builds ForumSet and links each forum to a Category through FK_Forums_Categories, using
        /// the forum row's CategoryID.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView333()
        {
            // CREATEREF targets CallatorContainer.CategorySet with entity type Callator.Category.
            // CategoryID is not among the five constructor arguments, so a Forum reaches its
            // category only through this relationship.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.ForumSet", @"
    SELECT VALUE -- Constructing ForumSet
        [Callator.Forum](T1.Forum_ID, T1.Forum_Modified, T1.Forum_ModifiedByID, T1.Forum_Description, T1.Forum_Name) WITH 
        RELATIONSHIP(CREATEREF(CallatorContainer.CategorySet, ROW(T1.[FK_Forums_Categories.Category.ID]),[Callator.Category]),[Callator.FK_Forums_Categories],Forums,Category) 
    FROM (
        SELECT 
            T.ID AS Forum_ID, 
            T.Modified AS Forum_Modified, 
            T.ModifiedByID AS Forum_ModifiedByID, 
            T.Description AS Forum_Description, 
            T.Name AS Forum_Name, 
            True AS _from0, 
            T.CategoryID AS [FK_Forums_Categories.Category.ID]
        FROM CallatorStoreContainer.Forums AS T
    ) AS T1");
        }

        /// <summary>
        /// Builds IncidentStatusSet from IncidentStatuses and relates each status to a Category
        /// through the CategoryIncidentStatus association.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView334()
        {
            // The store column isDefault feeds the Default property, the eighth constructor
            // argument. CategoryID is used only by CREATEREF. In GetView326 and GetView327, by
            // contrast, a column of that name becomes a scalar property.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.IncidentStatusSet", @"
    SELECT VALUE -- Constructing IncidentStatusSet
        [Callator.IncidentStatus](T1.IncidentStatus_ID, T1.IncidentStatus_Modified, T1.IncidentStatus_ModifiedByID, T1.IncidentStatus_Description, T1.IncidentStatus_ShortName, T1.IncidentStatus_CompletesIncident, T1.IncidentStatus_Name, T1.IncidentStatus_Default) WITH 
        RELATIONSHIP(CREATEREF(CallatorContainer.CategorySet, ROW(T1.CategoryIncidentStatus_Category_ID),[Callator.Category]),[Callator.CategoryIncidentStatus],IncidentStatus,Category) 
    FROM (
        SELECT 
            T.ID AS IncidentStatus_ID, 
            T.Modified AS IncidentStatus_Modified, 
            T.ModifiedByID AS IncidentStatus_ModifiedByID, 
            T.Description AS IncidentStatus_Description, 
            T.ShortName AS IncidentStatus_ShortName, 
            T.CompletesIncident AS IncidentStatus_CompletesIncident, 
            T.Name AS IncidentStatus_Name, 
            T.isDefault AS IncidentStatus_Default, 
            True AS _from0, 
            T.CategoryID AS CategoryIncidentStatus_Category_ID
        FROM CallatorStoreContainer.IncidentStatuses AS T
    ) AS T1");
        }

        /// <summary>
        /// Builds ContactInteractionConversationSet from the MemberContactConversation table, one
        /// entity per row, with no relationships.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView335()
        {
            // MemberContactID becomes InteractionID, a plain property. EnteredByID, EnteredOn,
            // Note and Internal keep their store names apart from the alias prefix.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.ContactInteractionConversationSet", @"
    SELECT VALUE -- Constructing ContactInteractionConversationSet
        [Callator.ContactInteractionConversation](T1.ContactInteractionConversation_ID, T1.ContactInteractionConversation_Modified, T1.ContactInteractionConversation_ModifiedByID, T1.ContactInteractionConversation_EnteredByID, T1.ContactInteractionConversation_EnteredOn, T1.ContactInteractionConversation_Note, T1.ContactInteractionConversation_InteractionID, T1.ContactInteractionConversation_Internal)
    FROM (
        SELECT 
            T.ID AS ContactInteractionConversation_ID, 
            T.Modified AS ContactInteractionConversation_Modified, 
            T.ModifiedByID AS ContactInteractionConversation_ModifiedByID, 
            T.EnteredByID AS ContactInteractionConversation_EnteredByID, 
            T.EnteredOn AS ContactInteractionConversation_EnteredOn, 
            T.Note AS ContactInteractionConversation_Note, 
            T.MemberContactID AS ContactInteractionConversation_InteractionID, 
            T.Internal AS ContactInteractionConversation_Internal, 
            True AS _from0
        FROM CallatorStoreContainer.MemberContactConversation AS T
    ) AS T1");
        }

        /// <summary>
        /// Builds CouponContactSet from CouponMembers, one entity per row, reading ContactID from
        /// the store column MemberID.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView336()
        {
            // CouponID and ContactID are both scalar arguments, so the entity holds the
            // coupon-to-contact link only as key values, not as a relationship.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.CouponContactSet", @"
    SELECT VALUE -- Constructing CouponContactSet
        [Callator.CouponContact](T1.CouponContact_ID, T1.CouponContact_Modified, T1.CouponContact_ModifiedByID, T1.CouponContact_CouponID, T1.CouponContact_ContactID)
    FROM (
        SELECT 
            T.ID AS CouponContact_ID, 
            T.Modified AS CouponContact_Modified, 
            T.ModifiedByID AS CouponContact_ModifiedByID, 
            T.CouponID AS CouponContact_CouponID, 
            T.MemberID AS CouponContact_ContactID, 
            True AS _from0
        FROM CallatorStoreContainer.CouponMembers AS T
    ) AS T1");
        }

        /// <summary>
        /// Builds CouponProductSet from CouponProducts. Every column keeps its store name, and the
        /// inner aliases only add the CouponProduct_ prefix.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView337()
        {
            // The six arguments run ID, Modified, ModifiedByID, PackageID, ProductID, CouponID.
            // Moving one in this list without matching the entity's property order would shift
            // values into the wrong properties.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.CouponProductSet", @"
    SELECT VALUE -- Constructing CouponProductSet
        [Callator.CouponProduct](T1.CouponProduct_ID, T1.CouponProduct_Modified, T1.CouponProduct_ModifiedByID, T1.CouponProduct_PackageID, T1.CouponProduct_ProductID, T1.CouponProduct_CouponID)
    FROM (
        SELECT 
            T.ID AS CouponProduct_ID, 
            T.Modified AS CouponProduct_Modified, 
            T.ModifiedByID AS CouponProduct_ModifiedByID, 
            T.PackageID AS CouponProduct_PackageID, 
            T.ProductID AS CouponProduct_ProductID, 
            T.CouponID AS CouponProduct_CouponID, 
            True AS _from0
        FROM CallatorStoreContainer.CouponProducts AS T
    ) AS T1");
        }

        /// <summary>
        /// Builds CouponSet from Coupons with 19 positional constructor arguments and no
        /// relationships.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView338()
        {
            // Each store column keeps its name apart from the prefix. ShippingMethodID is a plain
            // property, and the flags AllProducts and AllContacts are read straight from the row
            // with no conversion.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.CouponSet", @"
    SELECT VALUE -- Constructing CouponSet
        [Callator.Coupon](T1.Coupon_ID, T1.Coupon_Modified, T1.Coupon_ModifiedByID, T1.Coupon_CouponCode, T1.Coupon_StartDate, T1.Coupon_EndDate, T1.Coupon_Description, T1.Coupon_PercentOff, T1.Coupon_AmountOff, T1.Coupon_PercentOffAnother, T1.Coupon_MinimumTotal, T1.Coupon_NumUses, T1.Coupon_Type, T1.Coupon_NumUsesPerOrder, T1.Coupon_CurNumUses, T1.Coupon_AmountOffAnother, T1.Coupon_ShippingMethodID, T1.Coupon_AllProducts, T1.Coupon_AllContacts)
    FROM (
        SELECT 
            T.ID AS Coupon_ID, 
            T.Modified AS Coupon_Modified, 
            T.ModifiedByID AS Coupon_ModifiedByID, 
            T.CouponCode AS Coupon_CouponCode, 
            T.StartDate AS Coupon_StartDate, 
            T.EndDate AS Coupon_EndDate, 
            T.Description AS Coupon_Description, 
            T.PercentOff AS Coupon_PercentOff, 
            T.AmountOff AS Coupon_AmountOff, 
            T.PercentOffAnother AS Coupon_PercentOffAnother, 
            T.MinimumTotal AS Coupon_MinimumTotal, 
            T.NumUses AS Coupon_NumUses, 
            T.Type AS Coupon_Type, 
            T.NumUsesPerOrder AS Coupon_NumUsesPerOrder, 
            T.CurNumUses AS Coupon_CurNumUses, 
            T.AmountOffAnother AS Coupon_AmountOffAnother, 
            T.ShippingMethodID AS Coupon_ShippingMethodID, 
            T.AllProducts AS Coupon_AllProducts, 
            T.AllContacts AS Coupon_AllContacts, 
            True AS _from0
        FROM CallatorStoreContainer.Coupons AS T
    ) AS T1");
        }

        /// <summary>
        /// Builds ProductUnitOfMeasureSet from ProductUOMs and relates each unit of measure to its
        /// Product through FK_ProductUOMs_Products.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView339()
        {
            // ProductID is selected under the bracketed alias [FK_ProductUOMs_Products.Product.ID]
            // and read only by CREATEREF into ProductSet. The ten constructor arguments, including
            // Weight, Length, Width, Height and BarCode, come straight from columns of the same
            // names.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.ProductUnitOfMeasureSet", @"
    SELECT VALUE -- Constructing ProductUnitOfMeasureSet
        [Callator.ProductUnitOfMeasure](T1.ProductUnitOfMeasure_ID, T1.ProductUnitOfMeasure_Modified, T1.ProductUnitOfMeasure_ModifiedByID, T1.ProductUnitOfMeasure_Name, T1.ProductUnitOfMeasure_QuantityOfDefault, T1.ProductUnitOfMeasure_Weight, T1.ProductUnitOfMeasure_Length, T1.ProductUnitOfMeasure_Width, T1.ProductUnitOfMeasure_Height, T1.ProductUnitOfMeasure_BarCode) WITH 
        RELATIONSHIP(CREATEREF(CallatorContainer.ProductSet, ROW(T1.[FK_ProductUOMs_Products.Product.ID]),[Callator.Product]),[Callator.FK_ProductUOMs_Products],ProductUOMs,Product) 
    FROM (
        SELECT 
            T.ID AS ProductUnitOfMeasure_ID, 
            T.Modified AS ProductUnitOfMeasure_Modified, 
            T.ModifiedByID AS ProductUnitOfMeasure_ModifiedByID, 
            T.Name AS ProductUnitOfMeasure_Name, 
            T.QuantityOfDefault AS ProductUnitOfMeasure_QuantityOfDefault, 
            T.Weight AS ProductUnitOfMeasure_Weight, 
            T.Length AS ProductUnitOfMeasure_Length, 
            T.Width AS ProductUnitOfMeasure_Width, 
            T.Height AS ProductUnitOfMeasure_Height, 
            T.BarCode AS ProductUnitOfMeasure_BarCode, 
            True AS _from0, 
            T.ProductID AS [FK_ProductUOMs_Products.Product.ID]
        FROM CallatorStoreContainer.ProductUOMs AS T
    ) AS T1");
        }

        /// <summary>
        /// Builds ProductLocalizedSet from the ProductDivisionInfo table with 30 positional
        /// constructor arguments and no relationships. ProductID, CompanyDivisionID and RegionID
        /// arrive as plain properties.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView340()
        {
            // As in GetView330, 3129 is only the starting capacity and neither limits nor pads the
            // query.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(3129);
            // Pieces again break identifiers, for example ProductLo followed by
            // calized_ModifiedByID. Their ends must be kept exactly when the query is edited.
            builder.Append(@"
    SELECT VALUE -- Constructing ProductLocalizedSet
        [Callator.ProductLocalized](T1.ProductLocalized_ID, T1.ProductLocalized_Modified, T1.ProductLo");
            builder.Append(@"calized_ModifiedByID, T1.ProductLocalized_CompanyDivisionID, T1.ProductLocalized");
            builder.Append(@"_ModelLabel, T1.ProductLocalized_StockVolumeLabel, T1.ProductLocalized_Cost, T1.");
            // Here Availa and bleDate rejoin into ProductLocalized_AvailableDate across the piece
            // boundary.
            builder.Append(@"ProductLocalized_Name, T1.ProductLocalized_ListPrice, T1.ProductLocalized_Availa");
            builder.Append(@"bleDate, T1.ProductLocalized_StockVolume, T1.ProductLocalized_NameLabel, T1.Prod");
            builder.Append(@"uctLocalized_DiscontinuationDate, T1.ProductLocalized_StockWeight, T1.ProductLoc");
            builder.Append(@"alized_ListPriceLabel, T1.ProductLocalized_DescriptionLabel, T1.ProductLocalized");
            builder.Append(@"_StockWeightLabel, T1.ProductLocalized_AvailableDateLabel, T1.ProductLocalized_M");
            builder.Append(@"odel, T1.ProductLocalized_DefaultPriceList, T1.ProductLocalized_DiscontinuationD");
            builder.Append(@"ateLabel, T1.ProductLocalized_RegionID, T1.ProductLocalized_Teaser, T1.ProductLo");
            builder.Append(@"calized_AllowSaleOnWebSite, T1.ProductLocalized_ShowOnWebSite, T1.ProductLocaliz");
            builder.Append(@"ed_WebDescription, T1.ProductLocalized_WebKeywords, T1.ProductLocalized_WebPageT");
            // Two store columns change name: ShortDescription becomes Teaser, and Description
            // becomes Overview. The Label columns, such as NameLabel and ModelLabel, map one to
            // one.
            builder.Append(@"itle, T1.ProductLocalized_Overview, T1.ProductLocalized_ProductID)
    FROM (
        SELECT 
            T.ID AS ProductLocalized_ID, 
            T.Modified AS ProductLocalized_Modified, 
            T.ModifiedByID AS ProductLocalized_ModifiedByID, 
            T.CompanyDivisionID AS ProductLocalized_CompanyDivisionID, 
            T.ModelLabel AS ProductLocalized_ModelLabel, 
            T.StockVolumeLabel AS ProductLocalized_StockVolumeLabel, 
            T.Cost AS ProductLocalized_Cost, 
            T.Name AS ProductLocalized_Name, 
            T.ListPrice AS ProductLocalized_ListPrice, 
            T.AvailableDate AS ProductLocalized_AvailableDate, 
            T.StockVolume AS ProductLocalized_StockVolume, 
            T.NameLabel AS ProductLocalized_NameLabel, 
            T.DiscontinuationDate AS ProductLocalized_DiscontinuationDate, 
            T.StockWeight AS ProductLocalized_StockWeight, 
            T.ListPriceLabel AS ProductLocalized_ListPriceLabel, 
            T.DescriptionLabel AS ProductLocalized_DescriptionLabel, 
            T.StockWeightLabel AS ProductLocalized_StockWeightLabel, 
            T.AvailableDateLabel AS ProductLocalized_AvailableDateLabel, 
            T.Model AS ProductLocalized_Model, 
            T.DefaultPriceList AS ProductLocalized_DefaultPriceList, 
            T.DiscontinuationDateLabel AS ProductLocalized_DiscontinuationDateLabel, 
            T.RegionID AS ProductLocalized_RegionID, 
            T.ShortDescription AS ProductLocalized_Teaser, 
            T.AllowSaleOnWebSite AS ProductLocalized_AllowSaleOnWebSite, 
            T.ShowOnWebSite AS ProductLocalized_ShowOnWebSite, 
            T.WebDescription AS ProductLocalized_WebDescription, 
            T.WebKeywords AS ProductLocalized_WebKeywords, 
            T.WebPageTitle AS ProductLocalized_WebPageTitle, 
            T.Description AS ProductLocalized_Overview, 
            T.ProductID AS ProductLocalized_ProductID, 
            True AS _from0
        FROM CallatorStoreContainer.ProductDivisionInfo AS T
    ) AS T1");
            // The key names ProductLocalizedSet while the query reads ProductDivisionInfo, so
            // searching for the table name will not find this set by its key.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.ProductLocalizedSet", builder.ToString());
        }
    }

    #endregion
}
