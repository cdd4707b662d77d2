/*
 * Supplies precompiled Entity Framework mapping views. Each GetViewNNN method returns a pair: the
 * key names an entity set in CallatorContainer, and the value is an Entity SQL query that builds
 * that set's entities from one set in CallatorStoreContainer. Every query has the same two-level
 * shape. An inner SELECT reads a single store set with no join or filter and aliases each column
 * as EntityName_Property. An outer SELECT VALUE then passes those aliases positionally into the
 * entity type's constructor. The methods share no state and can run in any order, and in every
 * view ID, Modified and ModifiedByID are the first three constructor arguments.
 */
namespace Edm_EntityMappingGeneratedViews
{
    using System;
    using System.Data.Mapping;

    public sealed partial class ViewsForBaseEntitySetsF074580C89DC6B674643A476BD0CB503757907451FC2CEF3A35C95C073B50C3A : EntityViewContainer
    {
        /// <summary>
        /// The methods are private and parameterless, so only other members of this partial class
        /// can call them. Each builds a new pair on every call and has no side effects. Here the
        /// mapping is column for column: every store column of InventoryTransfers keeps its name,
        /// gains the InventoryTransfer_ prefix, and reaches the constructor as one of nine
        /// arguments in the same order as the inner projection.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> 
        GetView398()
        {
        	// The key must spell the entity set exactly as the container declares it, because that
        	// string is what ties this query to its set. The value is a verbatim literal, so its
        	// line breaks and indentation become part of the query text, which Entity SQL ignores.
        	// The inner alias T1 is what the outer constructor call reads from.
        	return new System.Collections.Generic.KeyValuePair<String, String>("CallatorContainer.InventoryTransfers", @"
    SELECT VALUE -- Constructing InventoryTransfers
        [Callator.InventoryTransfer](T1.InventoryTransfer_ID, T1.InventoryTransfer_Modified, T1.InventoryTransfer_ModifiedByID, T1.InventoryTransfer_Date, T1.InventoryTransfer_TotalValue, T1.InventoryTransfer_SourceWarehouseID, T1.InventoryTransfer_DestinationWarehouseID, T1.InventoryTransfer_Sent, T1.InventoryTransfer_Received)
    FROM (
        SELECT 
            T.ID AS InventoryTransfer_ID, 
            T.Modified AS InventoryTransfer_Modified, 
            T.ModifiedByID AS InventoryTransfer_ModifiedByID, 
            T.Date AS InventoryTransfer_Date, 
            T.TotalValue AS InventoryTransfer_TotalValue, 
            T.SourceWarehouseID AS InventoryTransfer_SourceWarehouseID, 
            T.DestinationWarehouseID AS InventoryTransfer_DestinationWarehouseID, 
            T.Sent AS InventoryTransfer_Sent, 
            T.Received AS InventoryTransfer_Received, 
            True AS _from0
        FROM CallatorStoreContainer.InventoryTransfers AS T
    ) AS T1");
        }
    
        /// <summary>
        /// The constructor argument list for Callator.Channel is positional. Its order has to
        /// follow the property order of the Channel entity type in the conceptual model, not the
        /// column order of the store table. Adding or reordering a property in the model means
        /// regenerating this string.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> 
        GetView399()
        {
        	// Fourteen arguments are built here. If a store column is renamed, only the T.Column
        	// reference in the inner SELECT has to change. The alias and the constructor argument
        	// stay tied to the model property, so LastImportSalesOrders, LastUpdateInventory and
        	// the other columns can move in the table without touching the outer list.
        	return new System.Collections.Generic.KeyValuePair<String, String>("CallatorContainer.Channels", @"
    SELECT VALUE -- Constructing Channels
        [Callator.Channel](T1.Channel_ID, T1.Channel_Modified, T1.Channel_ModifiedByID, T1.Channel_CompanyDivisionID, T1.Channel_Name, T1.Channel_LastImportSalesOrders, T1.Channel_LastUpdateSalesOrders, T1.Channel_LastUpdateProducts, T1.Channel_LastImportContacts, T1.Channel_ChannelType, T1.Channel_DefaultWarehouseID, T1.Channel_LastUpdateInventory, T1.Channel_SyncInterval, T1.Channel_DefaultOrderReferralContactID)
    FROM (
        SELECT 
            T.ID AS Channel_ID, 
            T.Modified AS Channel_Modified, 
            T.ModifiedByID AS Channel_ModifiedByID, 
            T.CompanyDivisionID AS Channel_CompanyDivisionID, 
            T.Name AS Channel_Name, 
            T.LastImportSalesOrders AS Channel_LastImportSalesOrders, 
            T.LastUpdateSalesOrders AS Channel_LastUpdateSalesOrders, 
            T.LastUpdateProducts AS Channel_LastUpdateProducts, 
            T.LastImportContacts AS Channel_LastImportContacts, 
            T.ChannelType AS Channel_ChannelType, 
            T.DefaultWarehouseID AS Channel_DefaultWarehouseID, 
            T.LastUpdateInventory AS Channel_LastUpdateInventory, 
            T.SyncInterval AS Channel_SyncInterval, 
            T.DefaultOrderReferralContactID AS Channel_DefaultOrderReferralContactID, 
            True AS _from0
        FROM CallatorStoreContainer.Channels AS T
    ) AS T1");
        }
    
        /// <summary>
        /// In ChannelSettings, the Value column is written T.[Value] because VALUE is a reserved
        /// word in Entity SQL, as in SELECT VALUE. Without the brackets the inner query would not
        /// parse. The same escaping appears in GetView405, GetView413 and GetView414, so any new
        /// view that reads a column with that name needs it too.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> 
        GetView400()
        {
        	// Six arguments are passed: the common three, then ChannelID, Tag and Value. Tag and
        	// Value keep their store names apart from the ChannelSetting_ prefix.
        	return new System.Collections.Generic.KeyValuePair<String, String>("CallatorContainer.ChannelSettings", @"
    SELECT VALUE -- Constructing ChannelSettings
        [Callator.ChannelSetting](T1.ChannelSetting_ID, T1.ChannelSetting_Modified, T1.ChannelSetting_ModifiedByID, T1.ChannelSetting_ChannelID, T1.ChannelSetting_Tag, T1.ChannelSetting_Value)
    FROM (
        SELECT 
            T.ID AS ChannelSetting_ID, 
            T.Modified AS ChannelSetting_Modified, 
            T.ModifiedByID AS ChannelSetting_ModifiedByID, 
            T.ChannelID AS ChannelSetting_ChannelID, 
            T.Tag AS ChannelSetting_Tag, 
            T.[Value] AS ChannelSetting_Value, 
            True AS _from0
        FROM CallatorStoreContainer.ChannelSettings AS T
    ) AS T1");
        }
    
        /// <summary>
        /// The entity set is plural, ChannelShippingMaps, but the store set it reads is singular,
        /// ChannelShippingMap. The FROM clause must name the store set as CallatorStoreContainer
        /// declares it, so the two names are not interchangeable. The same plural-to-singular
        /// pairing occurs in GetView402, GetView403, GetView411 and GetView418.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> 
        GetView401()
        {
        	// Seven arguments are passed. Descriptor, ShippingMethodID and Class are copied under
        	// their store names, and ChannelID sits fourth, as in the other channel-owned views
        	// except GetView411.
        	return new System.Collections.Generic.KeyValuePair<String, String>("CallatorContainer.ChannelShippingMaps", @"
    SELECT VALUE -- Constructing ChannelShippingMaps
        [Callator.ChannelShippingMap](T1.ChannelShippingMap_ID, T1.ChannelShippingMap_Modified, T1.ChannelShippingMap_ModifiedByID, T1.ChannelShippingMap_ChannelID, T1.ChannelShippingMap_Descriptor, T1.ChannelShippingMap_ShippingMethodID, T1.ChannelShippingMap_Class)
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
        FROM CallatorStoreContainer.ChannelShippingMap AS T
    ) AS T1");
        }
    
        /// <summary>
        /// ChannelPaymentMaps reads the singular store set ChannelPaymentMap. It passes six
        /// arguments: the common three, then ChannelID, Name and PaymentTypeID, each with an
        /// unchanged column name.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> 
        GetView402()
        {
        	return new System.Collections.Generic.KeyValuePair<String, String>("CallatorContainer.ChannelPaymentMaps", @"
    SELECT VALUE -- Constructing ChannelPaymentMaps
        [Callator.ChannelPaymentMap](T1.ChannelPaymentMap_ID, T1.ChannelPaymentMap_Modified, T1.ChannelPaymentMap_ModifiedByID, T1.ChannelPaymentMap_ChannelID, T1.ChannelPaymentMap_Name, T1.ChannelPaymentMap_PaymentTypeID)
    FROM (
        SELECT 
            T.ID AS ChannelPaymentMap_ID, 
            T.Modified AS ChannelPaymentMap_Modified, 
            T.ModifiedByID AS ChannelPaymentMap_ModifiedByID, 
            T.ChannelID AS ChannelPaymentMap_ChannelID, 
            T.Name AS ChannelPaymentMap_Name, 
            T.PaymentTypeID AS ChannelPaymentMap_PaymentTypeID, 
            True AS _from0
        FROM CallatorStoreContainer.ChannelPaymentMap AS T
    ) AS T1");
        }
    
        /// <summary>
        /// ChannelLogs reads the singular store set ChannelLog. ItemID and ItemType are separate
        /// columns and separate constructor arguments, so the query carries both values through as
        /// stored.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> 
        GetView403()
        {
        	// Eight arguments are passed, ending with IncidentDate, ItemID, ItemType and
        	// Description in that order, which matches the inner projection.
        	return new System.Collections.Generic.KeyValuePair<String, String>("CallatorContainer.ChannelLogs", @"
    SELECT VALUE -- Constructing ChannelLogs
        [Callator.ChannelLog](T1.ChannelLog_ID, T1.ChannelLog_Modified, T1.ChannelLog_ModifiedByID, T1.ChannelLog_ChannelID, T1.ChannelLog_IncidentDate, T1.ChannelLog_ItemID, T1.ChannelLog_ItemType, T1.ChannelLog_Description)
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
        FROM CallatorStoreContainer.ChannelLog AS T
    ) AS T1");
        }
    
        /// <summary>
        /// ChannelProducts maps nine columns one to one. ChannelID, ProductID and PackageID follow
        /// the common three, and Price, ActivationDate and DeactivationDate close the list. Every
        /// alias is the store name with the ChannelProduct_ prefix.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> 
        GetView404()
        {
        	return new System.Collections.Generic.KeyValuePair<String, String>("CallatorContainer.ChannelProducts", @"
    SELECT VALUE -- Constructing ChannelProducts
        [Callator.ChannelProduct](T1.ChannelProduct_ID, T1.ChannelProduct_Modified, T1.ChannelProduct_ModifiedByID, T1.ChannelProduct_ChannelID, T1.ChannelProduct_ProductID, T1.ChannelProduct_PackageID, T1.ChannelProduct_Price, T1.ChannelProduct_ActivationDate, T1.ChannelProduct_DeactivationDate)
    FROM (
        SELECT 
            T.ID AS ChannelProduct_ID, 
            T.Modified AS ChannelProduct_Modified, 
            T.ModifiedByID AS ChannelProduct_ModifiedByID, 
            T.ChannelID AS ChannelProduct_ChannelID, 
            T.ProductID AS ChannelProduct_ProductID, 
            T.PackageID AS ChannelProduct_PackageID, 
            T.Price AS ChannelProduct_Price, 
            T.ActivationDate AS ChannelProduct_ActivationDate, 
            T.DeactivationDate AS ChannelProduct_DeactivationDate, 
            True AS _from0
        FROM CallatorStoreContainer.ChannelProducts AS T
    ) AS T1");
        }
    
        /// <summary>
        /// ChannelProductSettings is shaped like ChannelSettings in GetView400. Its name column is
        /// SettingName rather than Tag, its parent key is ChannelProductID rather than ChannelID,
        /// and it also brackets [Value].
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> 
        GetView405()
        {
        	return new System.Collections.Generic.KeyValuePair<String, String>("CallatorContainer.ChannelProductSettings", @"
    SELECT VALUE -- Constructing ChannelProductSettings
        [Callator.ChannelProductSetting](T1.ChannelProductSetting_ID, T1.ChannelProductSetting_Modified, T1.ChannelProductSetting_ModifiedByID, T1.ChannelProductSetting_ChannelProductID, T1.ChannelProductSetting_SettingName, T1.ChannelProductSetting_Value)
    FROM (
        SELECT 
            T.ID AS ChannelProductSetting_ID, 
            T.Modified AS ChannelProductSetting_Modified, 
            T.ModifiedByID AS ChannelProductSetting_ModifiedByID, 
            T.ChannelProductID AS ChannelProductSetting_ChannelProductID, 
            T.SettingName AS ChannelProductSetting_SettingName, 
            T.[Value] AS ChannelProductSetting_Value, 
            True AS _from0
        FROM CallatorStoreContainer.ChannelProductSettings AS T
    ) AS T1");
        }
    
        /// <summary>
        /// ContactNotes is where the conceptual and store names differ most in this group. Rows
        /// come from MemberNotes. MemberID becomes ContactID, Message becomes Note, and UserID
        /// becomes WrittenByID. For example, a MemberNotes row with MemberID 7, UserID 3 and
        /// Message "call back" yields a ContactNote whose ContactID is 7, WrittenByID is 3 and Note
        /// is "call back".
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> 
        GetView406()
        {
        	// The constructor order is ID, Modified, ModifiedByID, Date, ContactID, Note,
        	// WrittenByID, Priority. Each position is filled from the alias, not from the store
        	// column name, so a mistake in an alias shows up as an unknown-name error rather than
        	// a silent swap.
        	return new System.Collections.Generic.KeyValuePair<String, String>("CallatorContainer.ContactNotes", @"
    SELECT VALUE -- Constructing ContactNotes
        [Callator.ContactNote](T1.ContactNote_ID, T1.ContactNote_Modified, T1.ContactNote_ModifiedByID, T1.ContactNote_Date, T1.ContactNote_ContactID, T1.ContactNote_Note, T1.ContactNote_WrittenByID, T1.ContactNote_Priority)
    FROM (
        SELECT 
            T.ID AS ContactNote_ID, 
            T.Modified AS ContactNote_Modified, 
            T.ModifiedByID AS ContactNote_ModifiedByID, 
            T.Date AS ContactNote_Date, 
            T.MemberID AS ContactNote_ContactID, 
            T.Message AS ContactNote_Note, 
            T.UserID AS ContactNote_WrittenByID, 
            T.Priority AS ContactNote_Priority, 
            True AS _from0
        FROM CallatorStoreContainer.MemberNotes AS T
    ) AS T1");
        }
    
        /// <summary>
        /// InvoiceCoupons is a direct one-to-one mapping with six arguments, InvoiceID, CouponID
        /// and AppliedOn after the common three. GetView408 and GetView409 share this exact shape
        /// but read differently named parent-key columns.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> 
        GetView407()
        {
        	return new System.Collections.Generic.KeyValuePair<String, String>("CallatorContainer.InvoiceCoupons", @"
    SELECT VALUE -- Constructing InvoiceCoupons
        [Callator.InvoiceCoupon](T1.InvoiceCoupon_ID, T1.InvoiceCoupon_Modified, T1.InvoiceCoupon_ModifiedByID, T1.InvoiceCoupon_InvoiceID, T1.InvoiceCoupon_CouponID, T1.InvoiceCoupon_AppliedOn)
    FROM (
        SELECT 
            T.ID AS InvoiceCoupon_ID, 
            T.Modified AS InvoiceCoupon_Modified, 
            T.ModifiedByID AS InvoiceCoupon_ModifiedByID, 
            T.InvoiceID AS InvoiceCoupon_InvoiceID, 
            T.CouponID AS InvoiceCoupon_CouponID, 
            T.AppliedOn AS InvoiceCoupon_AppliedOn, 
            True AS _from0
        FROM CallatorStoreContainer.InvoiceCoupons AS T
    ) AS T1");
        }
    
        /// <summary>
        /// OrderCoupons reads MemberOrderCoupons and aliases its MemberOrderID column as OrderID.
        /// For example, a row with MemberOrderID 12 and CouponID 5 yields an OrderCoupon with
        /// OrderID 12 and CouponID 5. CouponID and AppliedOn pass through unchanged.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> 
        GetView408()
        {
        	return new System.Collections.Generic.KeyValuePair<String, String>("CallatorContainer.OrderCoupons", @"
    SELECT VALUE -- Constructing OrderCoupons
        [Callator.OrderCoupon](T1.OrderCoupon_ID, T1.OrderCoupon_Modified, T1.OrderCoupon_ModifiedByID, T1.OrderCoupon_OrderID, T1.OrderCoupon_CouponID, T1.OrderCoupon_AppliedOn)
    FROM (
        SELECT 
            T.ID AS OrderCoupon_ID, 
            T.Modified AS OrderCoupon_Modified, 
            T.ModifiedByID AS OrderCoupon_ModifiedByID, 
            T.MemberOrderID AS OrderCoupon_OrderID, 
            T.CouponID AS OrderCoupon_CouponID, 
            T.AppliedOn AS OrderCoupon_AppliedOn, 
            True AS _from0
        FROM CallatorStoreContainer.MemberOrderCoupons AS T
    ) AS T1");
        }
    
        /// <summary>
        /// QuoteCoupons mirrors GetView408. It reads MemberQuoteCoupons and aliases MemberQuoteID
        /// as QuoteID, keeping CouponID fifth and AppliedOn sixth in the constructor list.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> 
        GetView409()
        {
        	return new System.Collections.Generic.KeyValuePair<String, String>("CallatorContainer.QuoteCoupons", @"
    SELECT VALUE -- Constructing QuoteCoupons
        [Callator.QuoteCoupon](T1.QuoteCoupon_ID, T1.QuoteCoupon_Modified, T1.QuoteCoupon_ModifiedByID, T1.QuoteCoupon_QuoteID, T1.QuoteCoupon_CouponID, T1.QuoteCoupon_AppliedOn)
    FROM (
        SELECT 
            T.ID AS QuoteCoupon_ID, 
            T.Modified AS QuoteCoupon_Modified, 
            T.ModifiedByID AS QuoteCoupon_ModifiedByID, 
            T.MemberQuoteID AS QuoteCoupon_QuoteID, 
            T.CouponID AS QuoteCoupon_CouponID, 
            T.AppliedOn AS QuoteCoupon_AppliedOn, 
            True AS _from0
        FROM CallatorStoreContainer.MemberQuoteCoupons AS T
    ) AS T1");
        }
    
        /// <summary>
        /// Sources is the smallest view here, with four arguments: the common three plus Name.
        /// Every column keeps its store name.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> 
        GetView410()
        {
        	return new System.Collections.Generic.KeyValuePair<String, String>("CallatorContainer.Sources", @"
    SELECT VALUE -- Constructing Sources
        [Callator.Source](T1.Source_ID, T1.Source_Modified, T1.Source_ModifiedByID, T1.Source_Name)
    FROM (
        SELECT 
            T.ID AS Source_ID, 
            T.Modified AS Source_Modified, 
            T.ModifiedByID AS Source_ModifiedByID, 
            T.Name AS Source_Name, 
            True AS _from0
        FROM CallatorStoreContainer.Sources AS T
    ) AS T1");
        }
    
        /// <summary>
        /// ChannelTaxMaps reads the singular store set ChannelTaxMap and aliases
        /// CompanyDivisionTaxID as SalesTaxID. SalesTaxID is the fourth argument and ChannelID the
        /// fifth. This is the reverse of the other channel maps, where ChannelID comes fourth, and
        /// it follows the model's property order.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> 
        GetView411()
        {
        	return new System.Collections.Generic.KeyValuePair<String, String>("CallatorContainer.ChannelTaxMaps", @"
    SELECT VALUE -- Constructing ChannelTaxMaps
        [Callator.ChannelTaxMap](T1.ChannelTaxMap_ID, T1.ChannelTaxMap_Modified, T1.ChannelTaxMap_ModifiedByID, T1.ChannelTaxMap_SalesTaxID, T1.ChannelTaxMap_ChannelID, T1.ChannelTaxMap_Descriptor)
    FROM (
        SELECT 
            T.ID AS ChannelTaxMap_ID, 
            T.Modified AS ChannelTaxMap_Modified, 
            T.ModifiedByID AS ChannelTaxMap_ModifiedByID, 
            T.CompanyDivisionTaxID AS ChannelTaxMap_SalesTaxID, 
            T.ChannelID AS ChannelTaxMap_ChannelID, 
            T.Descriptor AS ChannelTaxMap_Descriptor, 
            True AS _from0
        FROM CallatorStoreContainer.ChannelTaxMap AS T
    ) AS T1");
        }
    
        /// <summary>
        /// PaymentServices passes seven arguments: CompanyDivisionID, ServiceName,
        /// ServiceObjectType and Currency after the common three. Every column keeps its store
        /// name.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> 
        GetView412()
        {
        	return new System.Collections.Generic.KeyValuePair<String, String>("CallatorContainer.PaymentServices", @"
    SELECT VALUE -- Constructing PaymentServices
        [Callator.PaymentService](T1.PaymentService_ID, T1.PaymentService_Modified, T1.PaymentService_ModifiedByID, T1.PaymentService_CompanyDivisionID, T1.PaymentService_ServiceName, T1.PaymentService_ServiceObjectType, T1.PaymentService_Currency)
    FROM (
        SELECT 
            T.ID AS PaymentService_ID, 
            T.Modified AS PaymentService_Modified, 
            T.ModifiedByID AS PaymentService_ModifiedByID, 
            T.CompanyDivisionID AS PaymentService_CompanyDivisionID, 
            T.ServiceName AS PaymentService_ServiceName, 
            T.ServiceObjectType AS PaymentService_ServiceObjectType, 
            T.Currency AS PaymentService_Currency, 
            True AS _from0
        FROM CallatorStoreContainer.PaymentServices AS T
    ) AS T1");
        }
    
        /// <summary>
        /// PaymentServiceSettings passes nine arguments. PaymentServiceID, the parent key, is
        /// seventh rather than fourth. DataType, FriendlyName and Name come before it, and
        /// UserEditable and the bracketed Value follow it.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> 
        GetView413()
        {
        	return new System.Collections.Generic.KeyValuePair<String, String>("CallatorContainer.PaymentServiceSettings", @"
    SELECT VALUE -- Constructing PaymentServiceSettings
        [Callator.PaymentServiceSetting](T1.PaymentServiceSetting_ID, T1.PaymentServiceSetting_Modified, T1.PaymentServiceSetting_ModifiedByID, T1.PaymentServiceSetting_DataType, T1.PaymentServiceSetting_FriendlyName, T1.PaymentServiceSetting_Name, T1.PaymentServiceSetting_PaymentServiceID, T1.PaymentServiceSetting_UserEditable, T1.PaymentServiceSetting_Value)
    FROM (
        SELECT 
            T.ID AS PaymentServiceSetting_ID, 
            T.Modified AS PaymentServiceSetting_Modified, 
            T.ModifiedByID AS PaymentServiceSetting_ModifiedByID, 
            T.DataType AS PaymentServiceSetting_DataType, 
            T.FriendlyName AS PaymentServiceSetting_FriendlyName, 
            T.Name AS PaymentServiceSetting_Name, 
            T.PaymentServiceID AS PaymentServiceSetting_PaymentServiceID, 
            T.UserEditable AS PaymentServiceSetting_UserEditable, 
            T.[Value] AS PaymentServiceSetting_Value, 
            True AS _from0
        FROM CallatorStoreContainer.PaymentServiceSettings AS T
    ) AS T1");
        }
    
        /// <summary>
        /// ContactProductCustomDatas reads the store set MemberProductsCustomData and aliases
        /// MemberProductID as ContactProductID. CustomDataID and the bracketed Value column keep
        /// their names, giving six arguments in all.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> 
        GetView414()
        {
        	return new System.Collections.Generic.KeyValuePair<String, String>("CallatorContainer.ContactProductCustomDatas", @"
    SELECT VALUE -- Constructing ContactProductCustomDatas
        [Callator.ContactProductCustomData](T1.ContactProductCustomData_ID, T1.ContactProductCustomData_Modified, T1.ContactProductCustomData_ModifiedByID, T1.ContactProductCustomData_ContactProductID, T1.ContactProductCustomData_CustomDataID, T1.ContactProductCustomData_Value)
    FROM (
        SELECT 
            T.ID AS ContactProductCustomData_ID, 
            T.Modified AS ContactProductCustomData_Modified, 
            T.ModifiedByID AS ContactProductCustomData_ModifiedByID, 
            T.MemberProductID AS ContactProductCustomData_ContactProductID, 
            T.CustomDataID AS ContactProductCustomData_CustomDataID, 
            T.[Value] AS ContactProductCustomData_Value, 
            True AS _from0
        FROM CallatorStoreContainer.MemberProductsCustomData AS T
    ) AS T1");
        }
    
        /// <summary>
        /// POSTables passes five arguments, ending with Name and then WarehouseID. Both keep their
        /// store names.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> 
        GetView415()
        {
        	return new System.Collections.Generic.KeyValuePair<String, String>("CallatorContainer.POSTables", @"
    SELECT VALUE -- Constructing POSTables
        [Callator.POSTable](T1.POSTable_ID, T1.POSTable_Modified, T1.POSTable_ModifiedByID, T1.POSTable_Name, T1.POSTable_WarehouseID)
    FROM (
        SELECT 
            T.ID AS POSTable_ID, 
            T.Modified AS POSTable_Modified, 
            T.ModifiedByID AS POSTable_ModifiedByID, 
            T.Name AS POSTable_Name, 
            T.WarehouseID AS POSTable_WarehouseID, 
            True AS _from0
        FROM CallatorStoreContainer.POSTables AS T
    ) AS T1");
        }
    
        /// <summary>
        /// POSTableSeats has the same five-argument shape as GetView415. Its last argument is
        /// TableID, which is the column name in both the store set and the alias.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> 
        GetView416()
        {
        	return new System.Collections.Generic.KeyValuePair<String, String>("CallatorContainer.POSTableSeats", @"
    SELECT VALUE -- Constructing POSTableSeats
        [Callator.POSTableSeat](T1.POSTableSeat_ID, T1.POSTableSeat_Modified, T1.POSTableSeat_ModifiedByID, T1.POSTableSeat_Name, T1.POSTableSeat_TableID)
    FROM (
        SELECT 
            T.ID AS POSTableSeat_ID, 
            T.Modified AS POSTableSeat_Modified, 
            T.ModifiedByID AS POSTableSeat_ModifiedByID, 
            T.Name AS POSTableSeat_Name, 
            T.TableID AS POSTableSeat_TableID, 
            True AS _from0
        FROM CallatorStoreContainer.POSTableSeats AS T
    ) AS T1");
        }
    
        /// <summary>
        /// ShippingMethodBillingTables passes ten arguments, the most after GetView399. The key
        /// column is ShipmentMethodID in both store and alias. WeightBottom and WeightTop reach the
        /// entity as two separate values, and the query places no condition on them.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> 
        GetView417()
        {
        	// After the common three, the arguments run ShipmentMethodID, EndUserCost,
        	// WeightBottom, WeightTop, Cost, Location, Name. EndUserCost and Cost are different
        	// columns and must not be swapped when this list is edited.
        	return new System.Collections.Generic.KeyValuePair<String, String>("CallatorContainer.ShippingMethodBillingTables", @"
    SELECT VALUE -- Constructing ShippingMethodBillingTables
        [Callator.ShippingMethodBillingTable](T1.ShippingMethodBillingTable_ID, T1.ShippingMethodBillingTable_Modified, T1.ShippingMethodBillingTable_ModifiedByID, T1.ShippingMethodBillingTable_ShipmentMethodID, T1.ShippingMethodBillingTable_EndUserCost, T1.ShippingMethodBillingTable_WeightBottom, T1.ShippingMethodBillingTable_WeightTop, T1.ShippingMethodBillingTable_Cost, T1.ShippingMethodBillingTable_Location, T1.ShippingMethodBillingTable_Name)
    FROM (
        SELECT 
            T.ID AS ShippingMethodBillingTable_ID, 
            T.Modified AS ShippingMethodBillingTable_Modified, 
            T.ModifiedByID AS ShippingMethodBillingTable_ModifiedByID, 
            T.ShipmentMethodID AS ShippingMethodBillingTable_ShipmentMethodID, 
            T.EndUserCost AS ShippingMethodBillingTable_EndUserCost, 
            T.WeightBottom AS ShippingMethodBillingTable_WeightBottom, 
            T.WeightTop AS ShippingMethodBillingTable_WeightTop, 
            T.Cost AS ShippingMethodBillingTable_Cost, 
            T.Location AS ShippingMethodBillingTable_Location, 
            T.Name AS ShippingMethodBillingTable_Name, 
            True AS _from0
        FROM CallatorStoreContainer.ShippingMethodBillingTables AS T
    ) AS T1");
        }
    
        /// <summary>
        /// AddressTypes reads the singular store set AddressType. The store column Type is aliased
        /// as Name, while Description keeps its name. For example, a row with Type "Billing" yields
        /// an AddressType whose Name is "Billing".
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> 
        GetView418()
        {
        	return new System.Collections.Generic.KeyValuePair<String, String>("CallatorContainer.AddressTypes", @"
    SELECT VALUE -- Constructing AddressTypes
        [Callator.AddressType](T1.AddressType_ID, T1.AddressType_Modified, T1.AddressType_ModifiedByID, T1.AddressType_Name, T1.AddressType_Description)
    FROM (
        SELECT 
            T.ID AS AddressType_ID, 
            T.Modified AS AddressType_Modified, 
            T.ModifiedByID AS AddressType_ModifiedByID, 
            T.Type AS AddressType_Name, 
            T.Description AS AddressType_Description, 
            True AS _from0
        FROM CallatorStoreContainer.AddressType AS T
    ) AS T1");
        }
    
        /// <summary>
        /// Territories aliases the store column UserID as EmployeeID. AssistantID and ManagerID
        /// keep their store names, so three person-related keys reach the constructor as its last
        /// three arguments.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> 
        GetView419()
        {
        	return new System.Collections.Generic.KeyValuePair<String, String>("CallatorContainer.Territories", @"
    SELECT VALUE -- Constructing Territories
        [Callator.Territory](T1.Territory_ID, T1.Territory_Modified, T1.Territory_ModifiedByID, T1.Territory_Name, T1.Territory_Description, T1.Territory_EmployeeID, T1.Territory_AssistantID, T1.Territory_ManagerID)
    FROM (
        SELECT 
            T.ID AS Territory_ID, 
            T.Modified AS Territory_Modified, 
            T.ModifiedByID AS Territory_ModifiedByID, 
            T.Name AS Territory_Name, 
            T.Description AS Territory_Description, 
            T.UserID AS Territory_EmployeeID, 
            T.AssistantID AS Territory_AssistantID, 
            T.ManagerID AS Territory_ManagerID, 
            True AS _from0
        FROM CallatorStoreContainer.Territories AS T
    ) AS T1");
        }
    
        /// <summary>
        /// ContactInteractionEmployeeInfoes reads MemberContactUserInfo. MemberContactID is aliased
        /// as ContacdtInteractionID, spelled exactly as the model property, because the alias and
        /// the constructor argument must match. UserID becomes EmployeeID, and LastViewedOn passes
        /// through unchanged.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> 
        GetView420()
        {
        	return new System.Collections.Generic.KeyValuePair<String, String>("CallatorContainer.ContactInteractionEmployeeInfoes", @"
    SELECT VALUE -- Constructing ContactInteractionEmployeeInfoes
        [Callator.ContactInteractionEmployeeInfo](T1.ContactInteractionEmployeeInfo_ID, T1.ContactInteractionEmployeeInfo_Modified, T1.ContactInteractionEmployeeInfo_ModifiedByID, T1.ContactInteractionEmployeeInfo_LastViewedOn, T1.ContactInteractionEmployeeInfo_ContacdtInteractionID, T1.ContactInteractionEmployeeInfo_EmployeeID)
    FROM (
        SELECT 
            T.ID AS ContactInteractionEmployeeInfo_ID, 
            T.Modified AS ContactInteractionEmployeeInfo_Modified, 
            T.ModifiedByID AS ContactInteractionEmployeeInfo_ModifiedByID, 
            T.LastViewedOn AS ContactInteractionEmployeeInfo_LastViewedOn, 
            T.MemberContactID AS ContactInteractionEmployeeInfo_ContacdtInteractionID, 
            T.UserID AS ContactInteractionEmployeeInfo_EmployeeID, 
            True AS _from0
        FROM CallatorStoreContainer.MemberContactUserInfo AS T
    ) AS T1");
        }
    
        /// <summary>
        /// EnquiryMethods is a direct five-argument mapping: the common three, then Name and
        /// Description, both under their store names.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> 
        GetView421()
        {
        	return new System.Collections.Generic.KeyValuePair<String, String>("CallatorContainer.EnquiryMethods", @"
    SELECT VALUE -- Constructing EnquiryMethods
        [Callator.EnquiryMethod](T1.EnquiryMethod_ID, T1.EnquiryMethod_Modified, T1.EnquiryMethod_ModifiedByID, T1.EnquiryMethod_Name, T1.EnquiryMethod_Description)
    FROM (
        SELECT 
            T.ID AS EnquiryMethod_ID, 
            T.Modified AS EnquiryMethod_Modified, 
            T.ModifiedByID AS EnquiryMethod_ModifiedByID, 
            T.Name AS EnquiryMethod_Name, 
            T.Description AS EnquiryMethod_Description, 
            True AS _from0
        FROM CallatorStoreContainer.EnquiryMethods AS T
    ) AS T1");
        }
    
        /// <summary>
        /// ContactPersonSecondaryRoles reads MemberPersonRoles and aliases MemberPersonID as
        /// ContactPersonID. Note comes fourth, ahead of the two keys ContactPersonID and RoleID, as
        /// the model's property order requires.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> 
        GetView422()
        {
        	// A store row with MemberPersonID 4 and RoleID 2 yields a ContactPersonSecondaryRole
        	// whose ContactPersonID is 4 and RoleID is 2. This is the last view in this part of
        	// the container.
        	return new System.Collections.Generic.KeyValuePair<String, String>("CallatorContainer.ContactPersonSecondaryRoles", @"
    SELECT VALUE -- Constructing ContactPersonSecondaryRoles
        [Callator.ContactPersonSecondaryRole](T1.ContactPersonSecondaryRole_ID, T1.ContactPersonSecondaryRole_Modified, T1.ContactPersonSecondaryRole_ModifiedByID, T1.ContactPersonSecondaryRole_Note, T1.ContactPersonSecondaryRole_ContactPersonID, T1.ContactPersonSecondaryRole_RoleID)
    FROM (
        SELECT 
            T.ID AS ContactPersonSecondaryRole_ID, 
            T.Modified AS ContactPersonSecondaryRole_Modified, 
            T.ModifiedByID AS ContactPersonSecondaryRole_ModifiedByID, 
            T.Note AS ContactPersonSecondaryRole_Note, 
            T.MemberPersonID AS ContactPersonSecondaryRole_ContactPersonID, 
            T.RoleID AS ContactPersonSecondaryRole_RoleID, 
            True AS _from0
        FROM CallatorStoreContainer.MemberPersonRoles AS T
    ) AS T1");
        }
    }
}
