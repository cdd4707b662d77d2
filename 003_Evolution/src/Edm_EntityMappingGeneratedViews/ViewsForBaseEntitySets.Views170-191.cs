/*
 * Supplies Entity Framework mapping views for twenty-two store extents of CallatorStoreContainer.
 * There is one private method per extent, GetView170 through GetView191, and each returns a pair
 * holding the extent's full name and an Entity SQL query. Every query reads one entity set of
 * CallatorContainer and renames its properties with AS into flat columns in an inner SELECT. The
 * outer SELECT VALUE then passes those columns positionally to the constructor of the matching
 * Callator.Store type. The methods share no state, can be called in any order, and each builds a
 * fresh pair from string literals, so mistakes in the query text show up only when the query is
 * parsed, not when this class compiles.
 */
namespace Edm_EntityMappingGeneratedViews
{
    using System;
    using System.Collections.Generic;
    using System.Data.Mapping;
    
    public sealed partial class ViewsForBaseEntitySetsF074580C89DC6B674643A476BD0CB503757907451FC2CEF3A35C95C073B50C3A : EntityViewContainer
    {
        #region Views for extent CallatorStoreContainer.MemberOrderCoupons
    
        /// <summary>
        /// Builds the view for the MemberOrderCoupons store extent from the OrderCoupons conceptual
        /// set. OrderID is the only property whose name changes; it becomes the store's
        /// MemberOrderID argument.
        /// </summary>
        private KeyValuePair<string, string> GetView170()
        {
            // The key must match the store extent's container-qualified name exactly. The
            // constructor argument list is split across literals in the middle of names, as in
            // "MemberOrderCoupo" + "ns_ModifiedByID". When editing, check the joined text: a
            // broken split produces an unknown column name in the query rather than a C# error.
            return new KeyValuePair<string, string>("CallatorStoreContainer.MemberOrderCoupons", 
"\r\n" +
"    SELECT VALUE -- Constructing MemberOrderCoupons\r\n" +
"        [Callator.Store.MemberOrderCoupons](T1.MemberOrderCoupons_ID, T1.MemberOrderCoupons_Modified, T1.MemberOrderCoupo" +
"ns_ModifiedByID, T1.MemberOrderCoupons_MemberOrderID, T1.MemberOrderCoupons_C" +
"ouponID, T1.MemberOrderCoupons_AppliedOn)\r\n" +
"    FROM (\r\n" +
"        SELECT \r\n" +
"            T.ID AS MemberOrderCoupons_ID, \r\n" +
"            T.Modified AS MemberOrderCoupons_Modified, \r\n" +
"            T.ModifiedByID AS MemberOrderCoupons_ModifiedByID, \r\n" +
"            T.OrderID AS MemberOrderCoupons_MemberOrderID, \r\n" +
"            T.CouponID AS MemberOrderCoupons_CouponID, \r\n" +
"            T.AppliedOn AS MemberOrderCoupons_AppliedOn, \r\n" +
"            True AS _from0\r\n" +
"        FROM CallatorContainer.OrderCoupons AS T\r\n" +
"    ) AS T1");
        }
    
        #endregion
        #region Views for extent CallatorStoreContainer.MemberQuoteCoupons

        /// <summary>
        /// View for MemberQuoteCoupons over QuoteCoupons. It has the same shape as GetView170, with
        /// QuoteID in place of OrderID feeding the MemberQuoteID argument.
        /// </summary>
        private KeyValuePair<string, string> GetView171()
        {
            // Six constructor arguments are passed in the order ID, Modified, ModifiedByID,
            // MemberQuoteID, CouponID, AppliedOn. The inner SELECT must supply an aliased column
            // for each one, so adding a store property means adding both an alias and an argument
            // at the same position.
            return new KeyValuePair<string, string>("CallatorStoreContainer.MemberQuoteCoupons", 
"\r\n" +
"    SELECT VALUE -- Constructing MemberQuoteCoupons\r\n" +
"        [Callator.Store.MemberQuoteCoupons](T1.MemberQuoteCoupons_ID, T1.MemberQuoteCoupons_Modifi" +
"ed, T1.MemberQuoteCoupons_ModifiedByID, T1.MemberQuoteCoupons_MemberQuoteID, " +
"T1.MemberQuoteCoupons_CouponID, T1.MemberQuoteCoupons_AppliedOn)\r\n" +
"    FROM (\r\n" +
"        SELECT \r\n" +
"            T.ID AS MemberQuoteCoupons_ID, \r\n" +
"            T.Modified AS MemberQuoteCoupons_Modified, \r\n" +
"            T.ModifiedByID AS MemberQuoteCoupons_ModifiedByID, \r\n" +
"            T.QuoteID AS MemberQuoteCoupons_MemberQuoteID, \r\n" +
"            T.CouponID AS MemberQuoteCoupons_CouponID, \r\n" +
"            T.AppliedOn AS MemberQuoteCoupons_AppliedOn, \r\n" +
"            True AS _from0\r\n" +
"        FROM CallatorContainer.QuoteCoupons AS T\r\n" +
"    ) AS T1");
        }

        #endregion
        #region Views for extent CallatorStoreContainer.Sources

        /// <summary>
        /// View for the Sources store extent. No property is renamed, so each alias is just the
        /// conceptual property name prefixed with Sources_.
        /// </summary>
        private KeyValuePair<string, string> GetView172()
        {
            // Smallest shape in this group, with four arguments. For example, a Sources entity
            // with ID 5 and Name "Web" yields T1.Sources_ID = 5 and T1.Sources_Name = "Web", which
            // become the first and fourth constructor arguments.
            return new KeyValuePair<string, string>("CallatorStoreContainer.Sources", 
"\r\n" +
"    SELECT VALUE -- Constructing Sources\r\n" +
"        [Callator.Store.Sources](T1.Sources_ID, T1.Sources_Modified, T1.Sources_ModifiedByID, " +
"T1.Sources_Name)\r\n" +
"    FROM (\r\n" +
"        SELECT \r\n" +
"            T.ID AS Sources_ID, \r\n" +
"            T.Modified AS Sources_Modified, \r\n" +
"            T.ModifiedByID AS Sources_ModifiedByID, \r\n" +
"            T.Name AS Sources_Name, \r\n" +
"            True AS _from0\r\n" +
"        FROM CallatorContainer.Sources AS T\r\n" +
"    ) AS T1");
        }

        #endregion
        #region Views for extent CallatorStoreContainer.ChannelTaxMap

        /// <summary>
        /// View for the ChannelTaxMap store extent over the ChannelTaxMaps set; the set name is
        /// plural on the conceptual side and singular in the store.
        /// </summary>
        private KeyValuePair<string, string> GetView173()
        {
            // SalesTaxID on the conceptual entity is carried into the CompanyDivisionTaxID store
            // argument. Searching the store model for SalesTaxID finds nothing, because the two
            // names are tied together only through this alias.
            return new KeyValuePair<string, string>("CallatorStoreContainer.ChannelTaxMap", 
"\r\n" +
"    SELECT VALUE -- Constructing ChannelTaxMap\r\n" +
"        [Callator.Store.ChannelTaxMap](T1.ChannelTaxMap_ID, T1.ChannelTaxMap_Modified, T1.Ch" +
"annelTaxMap_ModifiedByID, T1.ChannelTaxMap_CompanyDivisionTaxID, T1.ChannelTa" +
"xMap_ChannelID, T1.ChannelTaxMap_Descriptor)\r\n" +
"    FROM (\r\n" +
"        SELECT \r\n" +
"            T.ID AS ChannelTaxMap_ID, \r\n" +
"            T.Modified AS ChannelTaxMap_Modified, \r\n" +
"            T.ModifiedByID AS ChannelTaxMap_ModifiedByID, \r\n" +
"            T.SalesTaxID AS ChannelTaxMap_CompanyDivisionTaxID, \r\n" +
"            T.ChannelID AS ChannelTaxMap_ChannelID, \r\n" +
"            T.Descriptor AS ChannelTaxMap_Descriptor, \r\n" +
"            True AS _from0\r\n" +
"        FROM CallatorContainer.ChannelTaxMaps AS T\r\n" +
"    ) AS T1");
        }

        #endregion
        #region Views for extent CallatorStoreContainer.PaymentServices

        /// <summary>
        /// View for PaymentServices; all seven properties pass through under their own names.
        /// </summary>
        private KeyValuePair<string, string> GetView174()
        {
            // ServiceName, ServiceObjectType and Currency are the last three constructor
            // arguments. The position of each entry in the constructor list binds it to a store
            // property, not its alias name, so swapping two entries would put values into the
            // wrong store columns.
            return new KeyValuePair<string, string>("CallatorStoreContainer.PaymentServices", 
"\r\n" +
"    SELECT VALUE -- Constructing PaymentServices\r\n" +
"        [Callator.Store.PaymentServices](T1.PaymentServices_ID, T1.PaymentServices_Modified, T1.PaymentServices_Mod" +
"ifiedByID, T1.PaymentServices_CompanyDivisionID, T1.PaymentServices_ServiceName" +
", T1.PaymentServices_ServiceObjectType, T1.PaymentServices_Currency)\r\n" +
"    FROM (\r\n" +
"        SELECT \r\n" +
"            T.ID AS PaymentServices_ID, \r\n" +
"            T.Modified AS PaymentServices_Modified, \r\n" +
"            T.ModifiedByID AS PaymentServices_ModifiedByID, \r\n" +
"            T.CompanyDivisionID AS PaymentServices_CompanyDivisionID, \r\n" +
"            T.ServiceName AS PaymentServices_ServiceName, \r\n" +
"            T.ServiceObjectType AS PaymentServices_ServiceObjectType, \r\n" +
"            T.Currency AS PaymentServices_Currency, \r\n" +
"            True AS _from0\r\n" +
"        FROM CallatorContainer.PaymentServices AS T\r\n" +
"    ) AS T1");
        }

        #endregion
        #region Views for extent CallatorStoreContainer.PaymentServiceSettings

        /// <summary>
        /// View for PaymentServiceSettings, with nine constructor arguments and no renamed
        /// properties.
        /// </summary>
        private KeyValuePair<string, string> GetView175()
        {
            // The property Value is written as T.[Value] because VALUE is an Entity SQL keyword,
            // the same one used in SELECT VALUE; without the brackets the inner query would not
            // parse. The alias PaymentServiceSettings_Value needs no brackets because it is a
            // different identifier.
            return new KeyValuePair<string, string>("CallatorStoreContainer.PaymentServiceSettings", 
"\r\n" +
"    SELECT VALUE -- Constructing PaymentServiceSettings\r\n" +
"        [Callator.Store.PaymentServiceSettings](T1.PaymentServiceSettings_ID, T1.PaymentServiceSettings_Modified, T1.PaymentService" +
"Settings_ModifiedByID, T1.PaymentServiceSettings_DataType, T1.PaymentServiceSettings_Frien" +
"dlyName, T1.PaymentServiceSettings_Name, T1.PaymentServiceSettings_PaymentServiceID, T1.P" +
"aymentServiceSettings_UserEditable, T1.PaymentServiceSettings_Value)\r\n" +
"    FROM (\r\n" +
"        SELECT \r\n" +
"            T.ID AS PaymentServiceSettings_ID, \r\n" +
"            T.Modified AS PaymentServiceSettings_Modified, \r\n" +
"            T.ModifiedByID AS PaymentServiceSettings_ModifiedByID, \r\n" +
"            T.DataType AS PaymentServiceSettings_DataType, \r\n" +
"            T.FriendlyName AS PaymentServiceSettings_FriendlyName, \r\n" +
"            T.Name AS PaymentServiceSettings_Name, \r\n" +
"            T.PaymentServiceID AS PaymentServiceSettings_PaymentServiceID, \r\n" +
"            T.UserEditable AS PaymentServiceSettings_UserEditable, \r\n" +
"            T.[Value] AS PaymentServiceSettings_Value, \r\n" +
"            True AS _from0\r\n" +
"        FROM CallatorContainer.PaymentServiceSettings AS T\r\n" +
"    ) AS T1");
        }

        #endregion
        #region Views for extent CallatorStoreContainer.MemberProductsCustomData

        /// <summary>
        /// View for MemberProductsCustomData over ContactProductCustomDatas; the conceptual side
        /// says ContactProduct where the store says MemberProduct.
        /// </summary>
        private KeyValuePair<string, string> GetView176()
        {
            // ContactProductID becomes the MemberProductID argument, and CustomDataID follows it.
            // Value again needs escaping as T.[Value] for the same keyword reason as in
            // GetView175.
            return new KeyValuePair<string, string>("CallatorStoreContainer.MemberProductsCustomData", 
"\r\n" +
"    SELECT VALUE -- Constructing MemberProductsCustomData\r\n" +
"        [Callator.Store.MemberProductsCustomData](T1.MemberProductsCustomData_ID, T1.MemberProducts" +
"CustomData_Modified, T1.MemberProductsCustomData_ModifiedByID, T1.MemberProdu" +
"ctsCustomData_MemberProductID, T1.MemberProductsCustomData_CustomDataID, T1.M" +
"emberProductsCustomData_Value)\r\n" +
"    FROM (\r\n" +
"        SELECT \r\n" +
"            T.ID AS MemberProductsCustomData_ID, \r\n" +
"            T.Modified AS MemberProductsCustomData_Modified, \r\n" +
"            T.ModifiedByID AS MemberProductsCustomData_ModifiedByID, \r\n" +
"            T.ContactProductID AS MemberProductsCustomData_MemberProductID, \r\n" +
"            T.CustomDataID AS MemberProductsCustomData_CustomDataID, \r\n" +
"            T.[Value] AS MemberProductsCustomData_Value, \r\n" +
"            True AS _from0\r\n" +
"        FROM CallatorContainer.ContactProductCustomDatas AS T\r\n" +
"    ) AS T1");
        }

        #endregion
        #region Views for extent CallatorStoreContainer.POSTables

        /// <summary>
        /// View for POSTables. Name and WarehouseID pass through unchanged, after the three columns
        /// ID, Modified and ModifiedByID that open every view in this group.
        /// </summary>
        private KeyValuePair<string, string> GetView177()
        {
            // Five arguments in store order, with WarehouseID last. A store property added to
            // POSTables needs its alias and argument placed at the same position in both lists.
            return new KeyValuePair<string, string>("CallatorStoreContainer.POSTables", 
"\r\n" +
"    SELECT VALUE -- Constructing POSTables\r\n" +
"        [Callator.Store.POSTables](T1.POSTables_ID, T1.POSTables_Modified, T1.POSTables_ModifiedByID, T1.PO" +
"STables_Name, T1.POSTables_WarehouseID)\r\n" +
"    FROM (\r\n" +
"        SELECT \r\n" +
"            T.ID AS POSTables_ID, \r\n" +
"            T.Modified AS POSTables_Modified, \r\n" +
"            T.ModifiedByID AS POSTables_ModifiedByID, \r\n" +
"            T.Name AS POSTables_Name, \r\n" +
"            T.WarehouseID AS POSTables_WarehouseID, \r\n" +
"            True AS _from0\r\n" +
"        FROM CallatorContainer.POSTables AS T\r\n" +
"    ) AS T1");
        }

        #endregion
        #region Views for extent CallatorStoreContainer.POSTableSeats

        /// <summary>
        /// View for POSTableSeats; TableID passes through to the store without renaming.
        /// </summary>
        private KeyValuePair<string, string> GetView178()
        {
            // Same shape as GetView177, with TableID in place of WarehouseID. The two views are
            // independent, and neither query reads the other's set.
            return new KeyValuePair<string, string>("CallatorStoreContainer.POSTableSeats", 
"\r\n" +
"    SELECT VALUE -- Constructing POSTableSeats\r\n" +
"        [Callator.Store.POSTableSeats](T1.POSTableSeats_ID, T1.POSTableSeats_Modified, T1.POSTableSea" +
"ts_ModifiedByID, T1.POSTableSeats_Name, T1.POSTableSeats_TableID)\r\n" +
"    FROM (\r\n" +
"        SELECT \r\n" +
"            T.ID AS POSTableSeats_ID, \r\n" +
"            T.Modified AS POSTableSeats_Modified, \r\n" +
"            T.ModifiedByID AS POSTableSeats_ModifiedByID, \r\n" +
"            T.Name AS POSTableSeats_Name, \r\n" +
"            T.TableID AS POSTableSeats_TableID, \r\n" +
"            True AS _from0\r\n" +
"        FROM CallatorContainer.POSTableSeats AS T\r\n" +
"    ) AS T1");
        }

        #endregion
        #region Views for extent CallatorStoreContainer.ShippingMethodBillingTables

        /// <summary>
        /// View for ShippingMethodBillingTables, carrying cost and weight-range columns unchanged.
        /// </summary>
        private KeyValuePair<string, string> GetView179()
        {
            // Ten arguments. In store order, WeightBottom precedes WeightTop and EndUserCost
            // precedes Cost, and the query keeps that order exactly. Values are copied as they
            // are; nothing here checks that WeightBottom is below WeightTop.
            return new KeyValuePair<string, string>("CallatorStoreContainer.ShippingMethodBillingTables", 
"\r\n" +
"    SELECT VALUE -- Constructing ShippingMethodBillingTables\r\n" +
"        [Callator.Store.ShippingMethodBillingTables](T1.ShippingMethodBillingTables_ID, T1.Shipp" +
"ingMethodBillingTables_Modified, T1.ShippingMethodBillingTables_ModifiedByID," +
" T1.ShippingMethodBillingTables_ShipmentMethodID, T1.ShippingMethodBillingTab" +
"les_EndUserCost, T1.ShippingMethodBillingTables_WeightBottom, T1.ShippingMeth" +
"odBillingTables_WeightTop, T1.ShippingMethodBillingTables_Cost, T1.ShippingMe" +
"thodBillingTables_Location, T1.ShippingMethodBillingTables_Name)\r\n" +
"    FROM (\r\n" +
"        SELECT \r\n" +
"            T.ID AS ShippingMethodBillingTables_ID, \r\n" +
"            T.Modified AS ShippingMethodBillingTables_Modified, \r\n" +
"            T.ModifiedByID AS ShippingMethodBillingTables_ModifiedByID, \r\n" +
"            T.ShipmentMethodID AS ShippingMethodBillingTables_ShipmentMethodID, \r\n" +
"            T.EndUserCost AS ShippingMethodBillingTables_EndUserCost, \r\n" +
"            T.WeightBottom AS ShippingMethodBillingTables_WeightBottom, \r\n" +
"            T.WeightTop AS ShippingMethodBillingTables_WeightTop, \r\n" +
"            T.Cost AS ShippingMethodBillingTables_Cost, \r\n" +
"            T.Location AS ShippingMethodBillingTables_Location, \r\n" +
"            T.Name AS ShippingMethodBillingTables_Name, \r\n" +
"            True AS _from0\r\n" +
"        FROM CallatorContainer.ShippingMethodBillingTables AS T\r\n" +
"    ) AS T1");
        }

        #endregion
        #region Views for extent CallatorStoreContainer.AddressType

        /// <summary>
        /// View for the AddressType store extent over the AddressTypes set.
        /// </summary>
        private KeyValuePair<string, string> GetView180()
        {
            // The conceptual Name property feeds the store argument AddressType_Type, so the
            // store's Type column holds what the conceptual model calls Name. Description passes
            // through unchanged.
            return new KeyValuePair<string, string>("CallatorStoreContainer.AddressType", 
"\r\n" +
"    SELECT VALUE -- Constructing AddressType\r\n" +
"        [Callator.Store.AddressType](T1.AddressType_ID, T1.AddressType_Modified, T1.AddressType_" +
"ModifiedByID, T1.AddressType_Type, T1.AddressType_Description)\r\n" +
"    FROM (\r\n" +
"        SELECT \r\n" +
"            T.ID AS AddressType_ID, \r\n" +
"            T.Modified AS AddressType_Modified, \r\n" +
"            T.ModifiedByID AS AddressType_ModifiedByID, \r\n" +
"            T.Name AS AddressType_Type, \r\n" +
"            T.Description AS AddressType_Description, \r\n" +
"            True AS _from0\r\n" +
"        FROM CallatorContainer.AddressTypes AS T\r\n" +
"    ) AS T1");
        }

        #endregion
        #region Views for extent CallatorStoreContainer.Territories

        /// <summary>
        /// View for Territories. EmployeeID on the conceptual side becomes the store UserID
        /// argument, while AssistantID and ManagerID keep their names.
        /// </summary>
        private KeyValuePair<string, string> GetView181()
        {
            // Eight arguments. UserID, AssistantID and ManagerID sit next to each other, and since
            // all three are IDs, their relative order is the only thing that decides which store
            // column each value lands in.
            return new KeyValuePair<string, string>("CallatorStoreContainer.Territories", 
"\r\n" +
"    SELECT VALUE -- Constructing Territories\r\n" +
"        [Callator.Store.Territories](T1.Territories_ID, T1.Territories_Modified, T1.Territories_Modif" +
"iedByID, T1.Territories_Name, T1.Territories_Description, T1.Territories_UserID, T1" +
".Territories_AssistantID, T1.Territories_ManagerID)\r\n" +
"    FROM (\r\n" +
"        SELECT \r\n" +
"            T.ID AS Territories_ID, \r\n" +
"            T.Modified AS Territories_Modified, \r\n" +
"            T.ModifiedByID AS Territories_ModifiedByID, \r\n" +
"            T.Name AS Territories_Name, \r\n" +
"            T.Description AS Territories_Description, \r\n" +
"            T.EmployeeID AS Territories_UserID, \r\n" +
"            T.AssistantID AS Territories_AssistantID, \r\n" +
"            T.ManagerID AS Territories_ManagerID, \r\n" +
"            True AS _from0\r\n" +
"        FROM CallatorContainer.Territories AS T\r\n" +
"    ) AS T1");
        }

        #endregion
        #region Views for extent CallatorStoreContainer.MemberContactUserInfo

        /// <summary>
        /// View for MemberContactUserInfo over the ContactInteractionEmployeeInfoes set.
        /// </summary>
        private KeyValuePair<string, string> GetView182()
        {
            // Two properties are renamed: ContacdtInteractionID becomes MemberContactID, and
            // EmployeeID becomes UserID. The conceptual property name must stay spelled exactly as
            // written here, because the query resolves it by name against the conceptual entity.
            return new KeyValuePair<string, string>("CallatorStoreContainer.MemberContactUserInfo", 
"\r\n" +
"    SELECT VALUE -- Constructing MemberContactUserInfo\r\n" +
"        [Callator.Store.MemberContactUserInfo](T1.MemberContactUserInfo_ID, T1.MemberCo" +
"ntactUserInfo_Modified, T1.MemberContactUserInfo_ModifiedByID, T1.MemberConta" +
"ctUserInfo_LastViewedOn, T1.MemberContactUserInfo_MemberContactID, T1.MemberC" +
"ontactUserInfo_UserID)\r\n" +
"    FROM (\r\n" +
"        SELECT \r\n" +
"            T.ID AS MemberContactUserInfo_ID, \r\n" +
"            T.Modified AS MemberContactUserInfo_Modified, \r\n" +
"            T.ModifiedByID AS MemberContactUserInfo_ModifiedByID, \r\n" +
"            T.LastViewedOn AS MemberContactUserInfo_LastViewedOn, \r\n" +
"            T.ContacdtInteractionID AS MemberContactUserInfo_MemberContactID, \r\n" +
"            T.EmployeeID AS MemberContactUserInfo_UserID, \r\n" +
"            True AS _from0\r\n" +
"        FROM CallatorContainer.ContactInteractionEmployeeInfoes AS T\r\n" +
"    ) AS T1");
        }

        #endregion
        #region Views for extent CallatorStoreContainer.EnquiryMethods

        /// <summary>
        /// View for EnquiryMethods; Name and Description pass through with no renames.
        /// </summary>
        private KeyValuePair<string, string> GetView183()
        {
            // Five arguments. The constructor list splits EnquiryMethods_Description across two
            // literals, and only the joined string matters to the query.
            return new KeyValuePair<string, string>("CallatorStoreContainer.EnquiryMethods", 
"\r\n" +
"    SELECT VALUE -- Constructing EnquiryMethods\r\n" +
"        [Callator.Store.EnquiryMethods](T1.EnquiryMethods_ID, T1.EnquiryMethods_Modified, T1.E" +
"nquiryMethods_ModifiedByID, T1.EnquiryMethods_Name, T1.EnquiryMethods_Descrip" +
"tion)\r\n" +
"    FROM (\r\n" +
"        SELECT \r\n" +
"            T.ID AS EnquiryMethods_ID, \r\n" +
"            T.Modified AS EnquiryMethods_Modified, \r\n" +
"            T.ModifiedByID AS EnquiryMethods_ModifiedByID, \r\n" +
"            T.Name AS EnquiryMethods_Name, \r\n" +
"            T.Description AS EnquiryMethods_Description, \r\n" +
"            True AS _from0\r\n" +
"        FROM CallatorContainer.EnquiryMethods AS T\r\n" +
"    ) AS T1");
        }

        #endregion
        #region Views for extent CallatorStoreContainer.MemberPersonRoles

        /// <summary>
        /// View for MemberPersonRoles over ContactPersonSecondaryRoles.
        /// </summary>
        private KeyValuePair<string, string> GetView184()
        {
            // ContactPersonID becomes the MemberPersonID argument, while Note and RoleID pass
            // through. The set name differs from the extent name, so the FROM clause is the only
            // place tying this store extent to its conceptual source.
            return new KeyValuePair<string, string>("CallatorStoreContainer.MemberPersonRoles", 
"\r\n" +
"    SELECT VALUE -- Constructing MemberPersonRoles\r\n" +
"        [Callator.Store.MemberPersonRoles](T1.MemberPersonRoles_ID, T1.MemberPersonRoles_Modifie" +
"d, T1.MemberPersonRoles_ModifiedByID, T1.MemberPersonRoles_Note, T1.MemberPers" +
"onRoles_MemberPersonID, T1.MemberPersonRoles_RoleID)\r\n" +
"    FROM (\r\n" +
"        SELECT \r\n" +
"            T.ID AS MemberPersonRoles_ID, \r\n" +
"            T.Modified AS MemberPersonRoles_Modified, \r\n" +
"            T.ModifiedByID AS MemberPersonRoles_ModifiedByID, \r\n" +
"            T.Note AS MemberPersonRoles_Note, \r\n" +
"            T.ContactPersonID AS MemberPersonRoles_MemberPersonID, \r\n" +
"            T.RoleID AS MemberPersonRoles_RoleID, \r\n" +
"            True AS _from0\r\n" +
"        FROM CallatorContainer.ContactPersonSecondaryRoles AS T\r\n" +
"    ) AS T1");
        }

        #endregion
        #region Views for extent CallatorStoreContainer.MemberPersonProductsOnLoan

        /// <summary>
        /// View for MemberPersonProductsOnLoan over ContactPersonProductOnLoans, with sixteen
        /// constructor arguments.
        /// </summary>
        private KeyValuePair<string, string> GetView185()
        {
            // EmployeeProductOnLoanID becomes the UserProductOnLoanID argument, and every other
            // loan column passes through under its own name, including the Loaned and Returned
            // shipping pairs. The inner SELECT aliases sixteen properties and the constructor
            // takes sixteen, so keep both lists in step when editing.
            return new KeyValuePair<string, string>("CallatorStoreContainer.MemberPersonProductsOnLoan", 
"\r\n" +
"    SELECT VALUE -- Constructing MemberPersonProductsOnLoan\r\n" +
"        [Callator.Store.MemberPersonProductsOnLoan](T1.MemberPersonProductsOnLoan_ID, T1.MemberPer" +
"sonProductsOnLoan_Modified, T1.MemberPersonProductsOnLoan_ModifiedByID, T1.Me" +
"mberPersonProductsOnLoan_MemberPersonID, T1.MemberPersonProductsOnLoan_UserPr" +
"oductOnLoanID, T1.MemberPersonProductsOnLoan_LoanedOn, T1.MemberPersonProduct" +
"sOnLoan_Returned, T1.MemberPersonProductsOnLoan_Notes, T1.MemberPersonProduct" +
"sOnLoan_DueDate, T1.MemberPersonProductsOnLoan_LoanedCondition, T1.MemberPers" +
"onProductsOnLoan_LoanedShippingMethodID, T1.MemberPersonProductsOnLoan_Loaned" +
"ShippingNo, T1.MemberPersonProductsOnLoan_ReferenceNo, T1.MemberPersonProduct" +
"sOnLoan_ReturnedCondition, T1.MemberPersonProductsOnLoan_ReturnedShippingMeth" +
"odID, T1.MemberPersonProductsOnLoan_ReturnedShippingNo)\r\n" +
"    FROM (\r\n" +
"        SELECT \r\n" +
"            T.ID AS MemberPersonProductsOnLoan_ID, \r\n" +
"            T.Modified AS MemberPersonProductsOnLoan_Modified, \r\n" +
"            T.ModifiedByID AS MemberPersonProductsOnLoan_ModifiedByID, \r\n" +
"            T.MemberPersonID AS MemberPersonProductsOnLoan_MemberPersonID, \r\n" +
"            T.EmployeeProductOnLoanID AS MemberPersonProductsOnLoan_UserProductOnLoanID, \r\n" +
"            T.LoanedOn AS MemberPersonProductsOnLoan_LoanedOn, \r\n" +
"            T.Returned AS MemberPersonProductsOnLoan_Returned, \r\n" +
"            T.Notes AS MemberPersonProductsOnLoan_Notes, \r\n" +
"            T.DueDate AS MemberPersonProductsOnLoan_DueDate, \r\n" +
"            T.LoanedCondition AS MemberPersonProductsOnLoan_LoanedCondition, \r\n" +
"            T.LoanedShippingMethodID AS MemberPersonProductsOnLoan_LoanedShippingMethodID, \r\n" +
"            T.LoanedShippingNo AS MemberPersonProductsOnLoan_LoanedShippingNo, \r\n" +
"            T.ReferenceNo AS MemberPersonProductsOnLoan_ReferenceNo, \r\n" +
"            T.ReturnedCondition AS MemberPersonProductsOnLoan_ReturnedCondition, \r\n" +
"            T.ReturnedShippingMethodID AS MemberPersonProductsOnLoan_ReturnedShippingMethodID, \r\n" +
"            T.ReturnedShippingNo AS MemberPersonProductsOnLoan_ReturnedShippingNo, \r\n" +
"            True AS _from0\r\n" +
"        FROM CallatorContainer.ContactPersonProductOnLoans AS T\r\n" +
"    ) AS T1");
        }

        #endregion
        #region Views for extent CallatorStoreContainer.UserProductsOnLoan

        /// <summary>
        /// View for UserProductsOnLoan over EmployeeProductOnLoans, with seventeen constructor
        /// arguments.
        /// </summary>
        private KeyValuePair<string, string> GetView186()
        {
            // Only EmployeeID is renamed, to UserID. Compared with GetView185, this view adds
            // ProductID and SerialNumber and has ReturnedOn where GetView185 has Returned; the
            // shipping and condition columns follow in the same order in both.
            return new KeyValuePair<string, string>("CallatorStoreContainer.UserProductsOnLoan", 
"\r\n" +
"    SELECT VALUE -- Constructing UserProductsOnLoan\r\n" +
"        [Callator.Store.UserProductsOnLoan](T1.UserProductsOnLoan_ID, T1.UserProductsOnLoan" +
"_Modified, T1.UserProductsOnLoan_ModifiedByID, T1.UserProductsOnLoan_Product" +
"ID, T1.UserProductsOnLoan_UserID, T1.UserProductsOnLoan_LoanedOn, T1.UserProd" +
"uctsOnLoan_ReturnedOn, T1.UserProductsOnLoan_SerialNumber, T1.UserProductsOnL" +
"oan_Notes, T1.UserProductsOnLoan_DueDate, T1.UserProductsOnLoan_LoanedConditi" +
"on, T1.UserProductsOnLoan_LoanedShippingMethodID, T1.UserProductsOnLoan_Loane" +
"dShippingNo, T1.UserProductsOnLoan_ReferenceNo, T1.UserProductsOnLoan_Returne" +
"dCondition, T1.UserProductsOnLoan_ReturnedShippingMethodID, T1.UserProductsOn" +
"Loan_ReturnedShippingNo)\r\n" +
"    FROM (\r\n" +
"        SELECT \r\n" +
"            T.ID AS UserProductsOnLoan_ID, \r\n" +
"            T.Modified AS UserProductsOnLoan_Modified, \r\n" +
"            T.ModifiedByID AS UserProductsOnLoan_ModifiedByID, \r\n" +
"            T.ProductID AS UserProductsOnLoan_ProductID, \r\n" +
"            T.EmployeeID AS UserProductsOnLoan_UserID, \r\n" +
"            T.LoanedOn AS UserProductsOnLoan_LoanedOn, \r\n" +
"            T.ReturnedOn AS UserProductsOnLoan_ReturnedOn, \r\n" +
"            T.SerialNumber AS UserProductsOnLoan_SerialNumber, \r\n" +
"            T.Notes AS UserProductsOnLoan_Notes, \r\n" +
"            T.DueDate AS UserProductsOnLoan_DueDate, \r\n" +
"            T.LoanedCondition AS UserProductsOnLoan_LoanedCondition, \r\n" +
"            T.LoanedShippingMethodID AS UserProductsOnLoan_LoanedShippingMethodID, \r\n" +
"            T.LoanedShippingNo AS UserProductsOnLoan_LoanedShippingNo, \r\n" +
"            T.ReferenceNo AS UserProductsOnLoan_ReferenceNo, \r\n" +
"            T.ReturnedCondition AS UserProductsOnLoan_ReturnedCondition, \r\n" +
"            T.ReturnedShippingMethodID AS UserProductsOnLoan_ReturnedShippingMethodID, \r\n" +
"            T.ReturnedShippingNo AS UserProductsOnLoan_ReturnedShippingNo, \r\n" +
"            True AS _from0\r\n" +
"        FROM CallatorContainer.EmployeeProductOnLoans AS T\r\n" +
"    ) AS T1");
        }

        #endregion
        #region Views for extent CallatorStoreContainer.MemberPersonCustomData

        /// <summary>
        /// View for MemberPersonCustomData over ContactPersonCustomDatas.
        /// </summary>
        private KeyValuePair<string, string> GetView187()
        {
            // The conceptual DBValue property feeds the store Value argument, and ContactPersonID
            // feeds MemberPersonID. Here CustomDataID comes before MemberPersonID in store order,
            // the reverse of how GetView176 orders its member and custom-data IDs.
            return new KeyValuePair<string, string>("CallatorStoreContainer.MemberPersonCustomData", 
"\r\n" +
"    SELECT VALUE -- Constructing MemberPersonCustomData\r\n" +
"        [Callator.Store.MemberPersonCustomData](T1.MemberPersonCustomData_ID, T1.MemberPerso" +
"nCustomData_Modified, T1.MemberPersonCustomData_ModifiedByID, T1.MemberPerson" +
"CustomData_CustomDataID, T1.MemberPersonCustomData_MemberPersonID, T1.MemberP" +
"ersonCustomData_Value)\r\n" +
"    FROM (\r\n" +
"        SELECT \r\n" +
"            T.ID AS MemberPersonCustomData_ID, \r\n" +
"            T.Modified AS MemberPersonCustomData_Modified, \r\n" +
"            T.ModifiedByID AS MemberPersonCustomData_ModifiedByID, \r\n" +
"            T.CustomDataID AS MemberPersonCustomData_CustomDataID, \r\n" +
"            T.ContactPersonID AS MemberPersonCustomData_MemberPersonID, \r\n" +
"            T.DBValue AS MemberPersonCustomData_Value, \r\n" +
"            True AS _from0\r\n" +
"        FROM CallatorContainer.ContactPersonCustomDatas AS T\r\n" +
"    ) AS T1");
        }

        #endregion
        #region Views for extent CallatorStoreContainer.UserTimeProjections

        /// <summary>
        /// View for UserTimeProjections over EmployeeTimeProjections.
        /// </summary>
        private KeyValuePair<string, string> GetView188()
        {
            // EmployeeID becomes UserID. Hours, ProjectID and WeekDate pass through, and the store
            // order is Hours, ProjectID, UserID, WeekDate.
            return new KeyValuePair<string, string>("CallatorStoreContainer.UserTimeProjections", 
"\r\n" +
"    SELECT VALUE -- Constructing UserTimeProjections\r\n" +
"        [Callator.Store.UserTimeProjections](T1.UserTimeProjections_ID, T1.UserTimeProjections_Mod" +
"ified, T1.UserTimeProjections_ModifiedByID, T1.UserTimeProjections_Hours, T1." +
"UserTimeProjections_ProjectID, T1.UserTimeProjections_UserID, T1.UserTimeProj" +
"ections_WeekDate)\r\n" +
"    FROM (\r\n" +
"        SELECT \r\n" +
"            T.ID AS UserTimeProjections_ID, \r\n" +
"            T.Modified AS UserTimeProjections_Modified, \r\n" +
"            T.ModifiedByID AS UserTimeProjections_ModifiedByID, \r\n" +
"            T.Hours AS UserTimeProjections_Hours, \r\n" +
"            T.ProjectID AS UserTimeProjections_ProjectID, \r\n" +
"            T.EmployeeID AS UserTimeProjections_UserID, \r\n" +
"            T.WeekDate AS UserTimeProjections_WeekDate, \r\n" +
"            True AS _from0\r\n" +
"        FROM CallatorContainer.EmployeeTimeProjections AS T\r\n" +
"    ) AS T1");
        }

        #endregion
        #region Views for extent CallatorStoreContainer.ChannelPricingMap

        /// <summary>
        /// View for ChannelPricingMap over ChannelPricingMaps, the only view in this group that
        /// converts values as well as renaming them. SubSetType and AdjType are wrapped in CAST(...
        /// AS [Edm.Int32]) so the constructor receives Edm.Int32 values for those two arguments.
        /// Removing a cast would pass the conceptual property's own type instead.
        /// </summary>
        private KeyValuePair<string, string> GetView189()
        {
            // Argument order in the store constructor follows the property order of
            // Callator.Store.ChannelPricingMap. SubSetTextFilter feeds
            // ChannelPricingMap_TextFilter, so the store and conceptual names differ here.
            return new KeyValuePair<string, string>("CallatorStoreContainer.ChannelPricingMap", 
"\r\n" +
"    SELECT VALUE -- Constructing ChannelPricingMap\r\n" +
"        [Callator.Store.ChannelPricingMap](T1.ChannelPricingMap_ID, T1.ChannelPricingMap_Modified," +
" T1.ChannelPricingMap_ModifiedByID, T1.ChannelPricingMap_ChannelID, T1.Channe" +
"lPricingMap_SubSetType, T1.ChannelPricingMap_SubSetID, T1.ChannelPricingMap_P" +
"riceFrom, T1.ChannelPricingMap_PriceTo, T1.ChannelPricingMap_TextFilter, T1.C" +
"hannelPricingMap_AdjType, T1.ChannelPricingMap_Amount, T1.ChannelPricingMap_P" +
"ercentage)\r\n" +
"    FROM (\r\n" +
"        SELECT \r\n" +
"            T.ID AS ChannelPricingMap_ID, \r\n" +
"            T.Modified AS ChannelPricingMap_Modified, \r\n" +
"            T.ModifiedByID AS ChannelPricingMap_ModifiedByID, \r\n" +
"            T.ChannelID AS ChannelPricingMap_ChannelID, \r\n" +
"            CAST(T.SubSetType AS [Edm.Int32]) AS ChannelPricingMap_SubSetType, \r\n" +
"            T.SubSetID AS ChannelPricingMap_SubSetID, \r\n" +
"            T.PriceFrom AS ChannelPricingMap_PriceFrom, \r\n" +
"            T.PriceTo AS ChannelPricingMap_PriceTo, \r\n" +
"            T.SubSetTextFilter AS ChannelPricingMap_TextFilter, \r\n" +
"            CAST(T.AdjType AS [Edm.Int32]) AS ChannelPricingMap_AdjType, \r\n" +
"            T.Amount AS ChannelPricingMap_Amount, \r\n" +
"            T.Percentage AS ChannelPricingMap_Percentage, \r\n" +
"            True AS _from0\r\n" +
"        FROM CallatorContainer.ChannelPricingMaps AS T\r\n" +
"    ) AS T1");
        }

        #endregion
        #region Views for extent CallatorStoreContainer.UserEmailSettingImages

        /// <summary>
        /// View for UserEmailSettingImages over EmailAccountSignatureImages.
        /// </summary>
        private KeyValuePair<string, string> GetView190()
        {
            // EmailAccountID becomes UserEmailSettingsID, the last argument, while ContentID,
            // FileName and Image pass through under their own names.
            return new KeyValuePair<string, string>("CallatorStoreContainer.UserEmailSettingImages", 
"\r\n" +
"    SELECT VALUE -- Constructing UserEmailSettingImages\r\n" +
"        [Callator.Store.UserEmailSettingImages](T1.UserEmailSettingImages_ID, T1.UserEmailSettin" +
"gImages_Modified, T1.UserEmailSettingImages_ModifiedByID, T1.UserEmailSetting" +
"Images_ContentID, T1.UserEmailSettingImages_FileName, T1.UserEmailSettingImag" +
"es_Image, T1.UserEmailSettingImages_UserEmailSettingsID)\r\n" +
"    FROM (\r\n" +
"        SELECT \r\n" +
"            T.ID AS UserEmailSettingImages_ID, \r\n" +
"            T.Modified AS UserEmailSettingImages_Modified, \r\n" +
"            T.ModifiedByID AS UserEmailSettingImages_ModifiedByID, \r\n" +
"            T.ContentID AS UserEmailSettingImages_ContentID, \r\n" +
"            T.FileName AS UserEmailSettingImages_FileName, \r\n" +
"            T.Image AS UserEmailSettingImages_Image, \r\n" +
"            T.EmailAccountID AS UserEmailSettingImages_UserEmailSettingsID, \r\n" +
"            True AS _from0\r\n" +
"        FROM CallatorContainer.EmailAccountSignatureImages AS T\r\n" +
"    ) AS T1");
        }

        #endregion
        #region Views for extent CallatorStoreContainer.UserPersonnelFiles

        /// <summary>
        /// View for UserPersonnelFiles over EmployeePersonnelFiles, the last extent in this group.
        /// </summary>
        private KeyValuePair<string, string> GetView191()
        {
            // EmployeeID becomes UserID, while ByID keeps its name. ByID and UserID are adjacent
            // arguments, so their positions alone decide which store column each ID lands in.
            return new KeyValuePair<string, string>("CallatorStoreContainer.UserPersonnelFiles", 
"\r\n" +
"    SELECT VALUE -- Constructing UserPersonnelFiles\r\n" +
"        [Callator.Store.UserPersonnelFiles](T1.UserPersonnelFiles_ID, T1.UserPersonnelFiles_Modifi" +
"ed, T1.UserPersonnelFiles_ModifiedByID, T1.UserPersonnelFiles_Date, T1.UserPe" +
"rsonnelFiles_ByID, T1.UserPersonnelFiles_UserID, T1.UserPersonnelFiles_Note, " +
"T1.UserPersonnelFiles_CategoryID)\r\n" +
"    FROM (\r\n" +
"        SELECT \r\n" +
"            T.ID AS UserPersonnelFiles_ID, \r\n" +
"            T.Modified AS UserPersonnelFiles_Modified, \r\n" +
"            T.ModifiedByID AS UserPersonnelFiles_ModifiedByID, \r\n" +
"            T.Date AS UserPersonnelFiles_Date, \r\n" +
"            T.ByID AS UserPersonnelFiles_ByID, \r\n" +
"            T.EmployeeID AS UserPersonnelFiles_UserID, \r\n" +
"            T.Note AS UserPersonnelFiles_Note, \r\n" +
"            T.CategoryID AS UserPersonnelFiles_CategoryID, \r\n" +
"            True AS _from0\r\n" +
"        FROM CallatorContainer.EmployeePersonnelFiles AS T\r\n" +
"    ) AS T1");
        }

        #endregion
    }
}
