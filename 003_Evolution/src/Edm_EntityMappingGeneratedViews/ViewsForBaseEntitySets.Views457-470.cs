/*
 * Supplies the Entity SQL text that maps rows of tables in CallatorStoreContainer onto entity sets
 * of CallatorContainer, with one private method per entity set. Each GetView method starts a
 * StringBuilder, appends one fixed query, and returns the entity-set name paired with that query
 * text. Within each query, the inner SELECT reads a single store table and renames its columns,
 * casting some of them to named Callator types. The outer SELECT VALUE then passes those columns
 * by position into the entity type's constructor. The methods share no fields, so they can be
 * called in any order and any number of times.
 */
namespace Edm_EntityMappingGeneratedViews
{
    using System;
    using System.Data.Metadata.Edm;
    using System.Data.Mapping;
    using System.Collections.Generic;
    using System.Text;
    
    public sealed partial class ViewsForBaseEntitySetsF074580C89DC6B674643A476BD0CB503757907451FC2CEF3A35C95C073B50C3A : EntityViewContainer
    {
        /// <summary>
        /// Produces the view for CallatorContainer.ARTransactionTemplates, which is read from the
        /// MemberARTransactionTemplates store table. The pair's key is the entity-set name and its
        /// value is the complete query text.
        /// </summary>
        private KeyValuePair<String, String> GetView457()
        {
            // The 4665 passed here is only the builder's starting capacity. A longer literal makes
            // the builder grow and a shorter one leaves spare room, so editing the query never
            // requires changing this number for the text to be correct.
            StringBuilder builder = new StringBuilder(4665);
            // Member-prefixed store columns surface under other names: MemberID becomes ContactID,
            // MemberPaymentProfileID becomes ContactPaymentProfileID, and MemberPersonID becomes
            // PersonID. TemplateType, Cycle, FulFillmentDirections and SendMethod are cast to
            // Callator types. Constructor arguments bind by position, so a new column must be
            // aliased in the inner SELECT and also placed in its correct slot in the outer list.
            builder.Append(@"
    SELECT VALUE -- Constructing ARTransactionTemplates
        [Callator.ARTransactionTemplate](T1.ARTransactionTemplate_ID, T1.ARTransactionTemplate_Modified, T1.ARTransactionTemplate_ModifiedByID, T1.ARTransactionTemplate_ContactID, T1.ARTransactionTemplate_TemplateType, T1.ARTransactionTemplate_CreationDate, T1.ARTransactionTemplate_StartDate, T1.ARTransactionTemplate_EndDate, T1.ARTransactionTemplate_Cycle, T1.ARTransactionTemplate_CompanyDivisionID, T1.ARTransactionTemplate_Note, T1.ARTransactionTemplate_SubTotal, T1.ARTransactionTemplate_Rounding, T1.ARTransactionTemplate_ShippingCost, T1.ARTransactionTemplate_ExchangeRate, T1.ARTransactionTemplate_Currency, T1.ARTransactionTemplate_BillToAddress, T1.ARTransactionTemplate_ShipToAddress, T1.ARTransactionTemplate_ShipToAttention, T1.ARTransactionTemplate_ShipToIdentifier, T1.ARTransactionTemplate_ShipToResidential, T1.ARTransactionTemplate_ShipToRequireSignature, T1.ARTransactionTemplate_ShipToPhoneNo, T1.ARTransactionTemplate_PO, T1.ARTransactionTemplate_WarehouseID, T1.ARTransactionTemplate_PersonID, T1.ARTransactionTemplate_FreightTermID, T1.ARTransactionTemplate_PaymentTermID, T1.ARTransactionTemplate_ThirdPartyBilling, T1.ARTransactionTemplate_ThirdPartyBillingAccountNo, T1.ARTransactionTemplate_ThirdPartyBillingAddress, T1.ARTransactionTemplate_FulFillmentDirections, T1.ARTransactionTemplate_ShippingMethodID, T1.ARTransactionTemplate_ContactPaymentProfileID, T1.ARTransactionTemplate_PaymentTypeID, T1.ARTransactionTemplate_PaymentNote, T1.ARTransactionTemplate_SendMethod, T1.ARTransactionTemplate_SendEmailAddress, T1.ARTransactionTemplate_RequireSignature)
    FROM (
        SELECT 
            T.ID AS ARTransactionTemplate_ID, 
            T.Modified AS ARTransactionTemplate_Modified, 
            T.ModifiedByID AS ARTransactionTemplate_ModifiedByID, 
            T.MemberID AS ARTransactionTemplate_ContactID, 
            CAST(T.TemplateType AS [Callator.ARTemplateTypes]) AS ARTransactionTemplate_TemplateType, 
            T.CreationDate AS ARTransactionTemplate_CreationDate, 
            T.StartDate AS ARTransactionTemplate_StartDate, 
            T.EndDate AS ARTransactionTemplate_EndDate, 
            CAST(T.Cycle AS [Callator.ARTemplateCycles]) AS ARTransactionTemplate_Cycle, 
            T.CompanyDivisionID AS ARTransactionTemplate_CompanyDivisionID, 
            T.Note AS ARTransactionTemplate_Note, 
            T.SubTotal AS ARTransactionTemplate_SubTotal, 
            T.Rounding AS ARTransactionTemplate_Rounding, 
            T.ShippingCost AS ARTransactionTemplate_ShippingCost, 
            T.ExchangeRate AS ARTransactionTemplate_ExchangeRate, 
            T.Currency AS ARTransactionTemplate_Currency, 
            T.BillToAddress AS ARTransactionTemplate_BillToAddress, 
            T.ShipToAddress AS ARTransactionTemplate_ShipToAddress, 
            T.ShipToAttention AS ARTransactionTemplate_ShipToAttention, 
            T.ShipToIdentifier AS ARTransactionTemplate_ShipToIdentifier, 
            T.ShipToResidential AS ARTransactionTemplate_ShipToResidential, 
            T.ShipToRequireSignature AS ARTransactionTemplate_ShipToRequireSignature, 
            T.ShipToPhoneNo AS ARTransactionTemplate_ShipToPhoneNo, 
            T.PO AS ARTransactionTemplate_PO, 
            T.WarehouseID AS ARTransactionTemplate_WarehouseID, 
            T.MemberPersonID AS ARTransactionTemplate_PersonID, 
            T.FreightTermID AS ARTransactionTemplate_FreightTermID, 
            T.PaymentTermID AS ARTransactionTemplate_PaymentTermID, 
            T.ThirdPartyBilling AS ARTransactionTemplate_ThirdPartyBilling, 
            T.ThirdPartyBillingAccountNo AS ARTransactionTemplate_ThirdPartyBillingAccountNo, 
            T.ThirdPartyBillingAddress AS ARTransactionTemplate_ThirdPartyBillingAddress, 
            CAST(T.FulFillmentDirections AS [Callator.FulfillmentDirections]) AS ARTransactionTemplate_FulFillmentDirections, 
            T.ShippingMethodID AS ARTransactionTemplate_ShippingMethodID, 
            T.MemberPaymentProfileID AS ARTransactionTemplate_ContactPaymentProfileID, 
            T.PaymentTypeID AS ARTransactionTemplate_PaymentTypeID, 
            T.PaymentNote AS ARTransactionTemplate_PaymentNote, 
            CAST(T.SendMethod AS [Callator.ARTransactionSendTypes]) AS ARTransactionTemplate_SendMethod, 
            T.SendEmailAddress AS ARTransactionTemplate_SendEmailAddress, 
            T.RequireSignature AS ARTransactionTemplate_RequireSignature, 
            True AS _from0
        FROM CallatorStoreContainer.MemberARTransactionTemplates AS T
    ) AS T1");
            // The key string is the only thing tying this query to its entity set, so it must
            // match the set name in CallatorContainer exactly, including the plural form.
            return new KeyValuePair<String, String>("CallatorContainer.ARTransactionTemplates", builder.ToString());
        }
        /// <summary>
        /// Produces the view for CallatorContainer.CompanyDivisionWebSiteLogs, which is read from
        /// the store table of the same name. The query text is returned keyed by that set name.
        /// </summary>
        private KeyValuePair<String, String> GetView458()
        {
            // The value 2314 is a sizing hint for the builder and has no effect on the query's
            // content.
            StringBuilder builder = new StringBuilder(2314);
            // The store column CompanyDivisionWebsiteID feeds the entity's WebsiteID, and
            // MemberPersonID feeds PersonID. LogType and MatchType are cast to Callator types so
            // their values match the entity's property types. All other columns pass through
            // unchanged under prefixed aliases.
            builder.Append(@"
    SELECT VALUE -- Constructing CompanyDivisionWebSiteLogs
        [Callator.CompanyDivisionWebSiteLog](T1.CompanyDivisionWebSiteLog_ID, T1.CompanyDivisionWebSiteLog_Modified, T1.CompanyDivisionWebSiteLog_ModifiedByID, T1.CompanyDivisionWebSiteLog_WebsiteID, T1.CompanyDivisionWebSiteLog_PersonID, T1.CompanyDivisionWebSiteLog_IPAddress, T1.CompanyDivisionWebSiteLog_SessionID, T1.CompanyDivisionWebSiteLog_HostName, T1.CompanyDivisionWebSiteLog_Referrer, T1.CompanyDivisionWebSiteLog_SearchString, T1.CompanyDivisionWebSiteLog_LogType, T1.CompanyDivisionWebSiteLog_ErrorNumber, T1.CompanyDivisionWebSiteLog_Note, T1.CompanyDivisionWebSiteLog_ItemID, T1.CompanyDivisionWebSiteLog_PaidSearch, T1.CompanyDivisionWebSiteLog_AdGroup, T1.CompanyDivisionWebSiteLog_AdPosition, T1.CompanyDivisionWebSiteLog_MatchType, T1.CompanyDivisionWebSiteLog_Network)
    FROM (
        SELECT 
            T.ID AS CompanyDivisionWebSiteLog_ID, 
            T.Modified AS CompanyDivisionWebSiteLog_Modified, 
            T.ModifiedByID AS CompanyDivisionWebSiteLog_ModifiedByID, 
            T.CompanyDivisionWebsiteID AS CompanyDivisionWebSiteLog_WebsiteID, 
            T.MemberPersonID AS CompanyDivisionWebSiteLog_PersonID, 
            T.IPAddress AS CompanyDivisionWebSiteLog_IPAddress, 
            T.SessionID AS CompanyDivisionWebSiteLog_SessionID, 
            T.HostName AS CompanyDivisionWebSiteLog_HostName, 
            T.Referrer AS CompanyDivisionWebSiteLog_Referrer, 
            T.SearchString AS CompanyDivisionWebSiteLog_SearchString, 
            CAST(T.LogType AS [Callator.WebSiteLogTypes]) AS CompanyDivisionWebSiteLog_LogType, 
            T.ErrorNumber AS CompanyDivisionWebSiteLog_ErrorNumber, 
            T.Note AS CompanyDivisionWebSiteLog_Note, 
            T.ItemID AS CompanyDivisionWebSiteLog_ItemID, 
            T.PaidSearch AS CompanyDivisionWebSiteLog_PaidSearch, 
            T.AdGroup AS CompanyDivisionWebSiteLog_AdGroup, 
            T.AdPosition AS CompanyDivisionWebSiteLog_AdPosition, 
            CAST(T.MatchType AS [Callator.LogMatchTypes]) AS CompanyDivisionWebSiteLog_MatchType, 
            T.Network AS CompanyDivisionWebSiteLog_Network, 
            True AS _from0
        FROM CallatorStoreContainer.CompanyDivisionWebSiteLogs AS T
    ) AS T1");
            // The key names the entity set that this query defines. It is the same as the store
            // table's name, unlike several other sets in this class.
            return new KeyValuePair<String, String>("CallatorContainer.CompanyDivisionWebSiteLogs", builder.ToString());
        }
        /// <summary>
        /// Produces the view for CallatorContainer.ContactPaymentProfiles. Although the entity set
        /// is named for contacts, the query reads the MemberPaymentProfiles store table.
        /// </summary>
        private KeyValuePair<String, String> GetView459()
        {
            // This is the starting capacity only; a query longer than 1691 characters is still
            // appended in full.
            StringBuilder builder = new StringBuilder(1691);
            // MemberID feeds ContactID and MemberPersonID feeds ContactPersonID, so a maintainer
            // searching the store schema must look under the Member names. MapType is the only
            // column that is cast, here to Callator.PaymentMapTypes. The outer argument order must
            // match the ContactPaymentProfile property order, because the constructor binds by
            // position.
            builder.Append(@"
    SELECT VALUE -- Constructing ContactPaymentProfiles
        [Callator.ContactPaymentProfile](T1.ContactPaymentProfile_ID, T1.ContactPaymentProfile_Modified, T1.ContactPaymentProfile_ModifiedByID, T1.ContactPaymentProfile_PaymentServiceID, T1.ContactPaymentProfile_ContactID, T1.ContactPaymentProfile_ContactPersonID, T1.ContactPaymentProfile_Description, T1.ContactPaymentProfile_MapType, T1.ContactPaymentProfile_Custom1, T1.ContactPaymentProfile_Custom2, T1.ContactPaymentProfile_Storage1, T1.ContactPaymentProfile_ExpiresOn)
    FROM (
        SELECT 
            T.ID AS ContactPaymentProfile_ID, 
            T.Modified AS ContactPaymentProfile_Modified, 
            T.ModifiedByID AS ContactPaymentProfile_ModifiedByID, 
            T.PaymentServiceID AS ContactPaymentProfile_PaymentServiceID, 
            T.MemberID AS ContactPaymentProfile_ContactID, 
            T.MemberPersonID AS ContactPaymentProfile_ContactPersonID, 
            T.Description AS ContactPaymentProfile_Description, 
            CAST(T.MapType AS [Callator.PaymentMapTypes]) AS ContactPaymentProfile_MapType, 
            T.Custom1 AS ContactPaymentProfile_Custom1, 
            T.Custom2 AS ContactPaymentProfile_Custom2, 
            T.Storage1 AS ContactPaymentProfile_Storage1, 
            T.ExpiresOn AS ContactPaymentProfile_ExpiresOn, 
            True AS _from0
        FROM CallatorStoreContainer.MemberPaymentProfiles AS T
    ) AS T1");
            // The key uses the Contact-based set name, not the Member-based table name that the
            // query reads.
            return new KeyValuePair<String, String>("CallatorContainer.ContactPaymentProfiles", builder.ToString());
        }
        /// <summary>
        /// Produces the view for CallatorContainer.RecurringInvoiceRunDetails, which links a
        /// recurring invoice run, an invoice, and a transaction template.
        /// </summary>
        private KeyValuePair<String, String> GetView460()
        {
            // The value 808 only presizes the builder.
            StringBuilder builder = new StringBuilder(808);
            // MemberARTransactionTemplateID feeds the entity's ARTransactionTemplateID, which
            // matches the ID column that GetView457 exposes for ARTransactionTemplates. Every
            // other column keeps its store name behind the prefixed alias, and no casts are
            // needed.
            builder.Append(@"
    SELECT VALUE -- Constructing RecurringInvoiceRunDetails
        [Callator.RecurringInvoiceRunDetail](T1.RecurringInvoiceRunDetail_ID, T1.RecurringInvoiceRunDetail_Modified, T1.RecurringInvoiceRunDetail_ModifiedByID, T1.RecurringInvoiceRunDetail_RecurringInvoiceRunID, T1.RecurringInvoiceRunDetail_InvoiceID, T1.RecurringInvoiceRunDetail_ARTransactionTemplateID)
    FROM (
        SELECT 
            T.ID AS RecurringInvoiceRunDetail_ID, 
            T.Modified AS RecurringInvoiceRunDetail_Modified, 
            T.ModifiedByID AS RecurringInvoiceRunDetail_ModifiedByID, 
            T.RecurringInvoiceRunID AS RecurringInvoiceRunDetail_RecurringInvoiceRunID, 
            T.InvoiceID AS RecurringInvoiceRunDetail_InvoiceID, 
            T.MemberARTransactionTemplateID AS RecurringInvoiceRunDetail_ARTransactionTemplateID, 
            True AS _from0
        FROM CallatorStoreContainer.RecurringInvoiceRunDetails AS T
    ) AS T1");
            // The set name and the store table name are identical for this view.
            return new KeyValuePair<String, String>("CallatorContainer.RecurringInvoiceRunDetails", builder.ToString());
        }
        /// <summary>
        /// Produces the view for CallatorContainer.RecurringInvoiceRuns, whose IDs are read by the
        /// RecurringInvoiceRunID column in GetView460.
        /// </summary>
        private KeyValuePair<String, String> GetView461()
        {
            // The value 715 is an allocation hint; changing it does not change the returned query.
            StringBuilder builder = new StringBuilder(715);
            // This is a straight projection: all eight columns are renamed only by prefixing, with
            // no casts. The outer constructor takes them in the same order that the inner SELECT
            // lists them.
            builder.Append(@"
    SELECT VALUE -- Constructing RecurringInvoiceRuns
        [Callator.RecurringInvoiceRun](T1.RecurringInvoiceRun_ID, T1.RecurringInvoiceRun_Modified, T1.RecurringInvoiceRun_ModifiedByID, T1.RecurringInvoiceRun_RunDate, T1.RecurringInvoiceRun_AsOf, T1.RecurringInvoiceRun_RunByID, T1.RecurringInvoiceRun_InvoiceDate, T1.RecurringInvoiceRun_Notes)
    FROM (
        SELECT 
            T.ID AS RecurringInvoiceRun_ID, 
            T.Modified AS RecurringInvoiceRun_Modified, 
            T.ModifiedByID AS RecurringInvoiceRun_ModifiedByID, 
            T.RunDate AS RecurringInvoiceRun_RunDate, 
            T.AsOf AS RecurringInvoiceRun_AsOf, 
            T.RunByID AS RecurringInvoiceRun_RunByID, 
            T.InvoiceDate AS RecurringInvoiceRun_InvoiceDate, 
            T.Notes AS RecurringInvoiceRun_Notes, 
            True AS _from0
        FROM CallatorStoreContainer.RecurringInvoiceRuns AS T
    ) AS T1");
            // The returned key and the store table share the name RecurringInvoiceRuns.
            return new KeyValuePair<String, String>("CallatorContainer.RecurringInvoiceRuns", builder.ToString());
        }
        /// <summary>
        /// Produces the view for CallatorContainer.CustomReports from the CustomReports store
        /// table.
        /// </summary>
        private KeyValuePair<String, String> GetView462()
        {
            // The value 1102 is only the builder's initial size.
            StringBuilder builder = new StringBuilder(1102);
            // The store column UserID feeds the entity's EmployeeID. Every other column, including
            // SQLQuery, Filter and OrderBy, is copied without any cast. The fourteen constructor
            // arguments must stay in the CustomReport property order.
            builder.Append(@"
    SELECT VALUE -- Constructing CustomReports
        [Callator.CustomReport](T1.CustomReport_ID, T1.CustomReport_Modified, T1.CustomReport_ModifiedByID, T1.CustomReport_EmployeeID, T1.CustomReport_Name, T1.CustomReport_Private, T1.CustomReport_Report, T1.CustomReport_SelectedTemplate, T1.CustomReport_SQLQuery, T1.CustomReport_Filter, T1.CustomReport_OrderBy, T1.CustomReport_Override, T1.CustomReport_CompanyDivisionID, T1.CustomReport_Description)
    FROM (
        SELECT 
            T.ID AS CustomReport_ID, 
            T.Modified AS CustomReport_Modified, 
            T.ModifiedByID AS CustomReport_ModifiedByID, 
            T.UserID AS CustomReport_EmployeeID, 
            T.Name AS CustomReport_Name, 
            T.Private AS CustomReport_Private, 
            T.Report AS CustomReport_Report, 
            T.SelectedTemplate AS CustomReport_SelectedTemplate, 
            T.SQLQuery AS CustomReport_SQLQuery, 
            T.Filter AS CustomReport_Filter, 
            T.OrderBy AS CustomReport_OrderBy, 
            T.Override AS CustomReport_Override, 
            T.CompanyDivisionID AS CustomReport_CompanyDivisionID, 
            T.Description AS CustomReport_Description, 
            True AS _from0
        FROM CallatorStoreContainer.CustomReports AS T
    ) AS T1");
            // The key names the CustomReports entity set that this query populates.
            return new KeyValuePair<String, String>("CallatorContainer.CustomReports", builder.ToString());
        }
        /// <summary>
        /// Produces the view for CallatorContainer.ChannelShippingMapAlternates, in which each row
        /// points at a channel shipping map.
        /// </summary>
        private KeyValuePair<String, String> GetView463()
        {
            // The value 761 presizes the builder and does not affect the text.
            StringBuilder builder = new StringBuilder(761);
            // ChannelShippingMapID feeds the shorter ShippingMapID property. Descriptor and Class
            // pass through unchanged, and there are no casts.
            builder.Append(@"
    SELECT VALUE -- Constructing ChannelShippingMapAlternates
        [Callator.ChannelShippingMapAlternate](T1.ChannelShippingMapAlternate_ID, T1.ChannelShippingMapAlternate_Modified, T1.ChannelShippingMapAlternate_ModifiedByID, T1.ChannelShippingMapAlternate_ShippingMapID, T1.ChannelShippingMapAlternate_Descriptor, T1.ChannelShippingMapAlternate_Class)
    FROM (
        SELECT 
            T.ID AS ChannelShippingMapAlternate_ID, 
            T.Modified AS ChannelShippingMapAlternate_Modified, 
            T.ModifiedByID AS ChannelShippingMapAlternate_ModifiedByID, 
            T.ChannelShippingMapID AS ChannelShippingMapAlternate_ShippingMapID, 
            T.Descriptor AS ChannelShippingMapAlternate_Descriptor, 
            T.Class AS ChannelShippingMapAlternate_Class, 
            True AS _from0
        FROM CallatorStoreContainer.ChannelShippingMapAlternates AS T
    ) AS T1");
            // The entity-set name and the store table name are identical for this view.
            return new KeyValuePair<String, String>("CallatorContainer.ChannelShippingMapAlternates", builder.ToString());
        }
        /// <summary>
        /// Produces the view for CallatorContainer.AffiliateMatrices. It reads the singular-named
        /// store table AffiliateMatrix.
        /// </summary>
        private KeyValuePair<String, String> GetView464()
        {
            // The value 749 is only a capacity hint.
            StringBuilder builder = new StringBuilder(749);
            // All nine columns keep their store names, with the AffiliateMatrix_ prefix added to
            // each alias. Fee, Percentage, MaxParticipants and ReferralLevel are copied without
            // conversion.
            builder.Append(@"
    SELECT VALUE -- Constructing AffiliateMatrices
        [Callator.AffiliateMatrix](T1.AffiliateMatrix_ID, T1.AffiliateMatrix_Modified, T1.AffiliateMatrix_ModifiedByID, T1.AffiliateMatrix_CompanyDivisionID, T1.AffiliateMatrix_Fee, T1.AffiliateMatrix_LevelName, T1.AffiliateMatrix_MaxParticipants, T1.AffiliateMatrix_Percentage, T1.AffiliateMatrix_ReferralLevel)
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
        FROM CallatorStoreContainer.AffiliateMatrix AS T
    ) AS T1");
            // The key uses the plural set name AffiliateMatrices, whereas the FROM clause names
            // the singular store table. Both spellings must stay as they are.
            return new KeyValuePair<String, String>("CallatorContainer.AffiliateMatrices", builder.ToString());
        }
        /// <summary>
        /// Produces the view for CallatorContainer.AffiliateMatrixProducts, which ties a product to
        /// an affiliate matrix row.
        /// </summary>
        private KeyValuePair<String, String> GetView465()
        {
            // The value 645 is the builder's starting capacity only.
            StringBuilder builder = new StringBuilder(645);
            // AffiliateMatrixID feeds the entity's MatrixID, which refers to the IDs exposed by
            // GetView464. The other columns pass through unchanged.
            builder.Append(@"
    SELECT VALUE -- Constructing AffiliateMatrixProducts
        [Callator.AffiliateMatrixProduct](T1.AffiliateMatrixProduct_ID, T1.AffiliateMatrixProduct_Modified, T1.AffiliateMatrixProduct_ModifiedByID, T1.AffiliateMatrixProduct_MatrixID, T1.AffiliateMatrixProduct_ProductID, T1.AffiliateMatrixProduct_Fee, T1.AffiliateMatrixProduct_Percentage)
    FROM (
        SELECT 
            T.ID AS AffiliateMatrixProduct_ID, 
            T.Modified AS AffiliateMatrixProduct_Modified, 
            T.ModifiedByID AS AffiliateMatrixProduct_ModifiedByID, 
            T.AffiliateMatrixID AS AffiliateMatrixProduct_MatrixID, 
            T.ProductID AS AffiliateMatrixProduct_ProductID, 
            T.Fee AS AffiliateMatrixProduct_Fee, 
            T.Percentage AS AffiliateMatrixProduct_Percentage, 
            True AS _from0
        FROM CallatorStoreContainer.AffiliateMatrixProducts AS T
    ) AS T1");
            // The key and the store table share the name AffiliateMatrixProducts.
            return new KeyValuePair<String, String>("CallatorContainer.AffiliateMatrixProducts", builder.ToString());
        }
        /// <summary>
        /// Produces the view for CallatorContainer.ProductPackagings from the singular-named
        /// ProductPackaging store table.
        /// </summary>
        private KeyValuePair<String, String> GetView466()
        {
            // The value 2437 presizes the builder; a different query length still works.
            StringBuilder builder = new StringBuilder(2437);
            // Several entity properties take store columns with unrelated names, so edits must
            // follow the aliases rather than the names. PackageID feeds ModelSuffix, ModelGroup
            // feeds BarCode, NoOfProducts feeds MinProducts, and NoOfProductsMax feeds
            // MaxProducts. For example, changing the BarCode mapping means editing the ModelGroup
            // line, not adding a BarCode column.
            builder.Append(@"
    SELECT VALUE -- Constructing ProductPackagings
        [Callator.ProductPackaging](T1.ProductPackaging_ID, T1.ProductPackaging_Modified, T1.ProductPackaging_ModifiedByID, T1.ProductPackaging_Name, T1.ProductPackaging_ModelSuffix, T1.ProductPackaging_ProductID, T1.ProductPackaging_MinProducts, T1.ProductPackaging_Cost, T1.ProductPackaging_MaxProducts, T1.ProductPackaging_ParentPackageID, T1.ProductPackaging_BarCode, T1.ProductPackaging_CustomField1, T1.ProductPackaging_CustomField2, T1.ProductPackaging_CustomField3, T1.ProductPackaging_CustomField4, T1.ProductPackaging_CustomField5, T1.ProductPackaging_URL, T1.ProductPackaging_CustomField6, T1.ProductPackaging_Rank, T1.ProductPackaging_DiscontinuationDate, T1.ProductPackaging_AvailableDate, T1.ProductPackaging_Weight, T1.ProductPackaging_Height, T1.ProductPackaging_Length, T1.ProductPackaging_Width)
    FROM (
        SELECT 
            T.ID AS ProductPackaging_ID, 
            T.Modified AS ProductPackaging_Modified, 
            T.ModifiedByID AS ProductPackaging_ModifiedByID, 
            T.Name AS ProductPackaging_Name, 
            T.PackageID AS ProductPackaging_ModelSuffix, 
            T.ProductID AS ProductPackaging_ProductID, 
            T.NoOfProducts AS ProductPackaging_MinProducts, 
            T.Cost AS ProductPackaging_Cost, 
            T.NoOfProductsMax AS ProductPackaging_MaxProducts, 
            T.ParentPackageID AS ProductPackaging_ParentPackageID, 
            T.ModelGroup AS ProductPackaging_BarCode, 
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
        FROM CallatorStoreContainer.ProductPackaging AS T
    ) AS T1");
            // The key's plural set name differs from the singular store table name in the FROM
            // clause.
            return new KeyValuePair<String, String>("CallatorContainer.ProductPackagings", builder.ToString());
        }
        /// <summary>
        /// Produces the view for CallatorContainer.ContactAssignedEmployees, which is read from the
        /// MemberAssignedStaff store table.
        /// </summary>
        private KeyValuePair<String, String> GetView467()
        {
            // The value 641 is only an allocation hint for the builder.
            StringBuilder builder = new StringBuilder(641);
            // MemberID feeds ContactID and UserID feeds EmployeeID, which follows the
            // Member-to-Contact and User-to-Employee renaming used elsewhere in this class. Note
            // passes through unchanged.
            builder.Append(@"
    SELECT VALUE -- Constructing ContactAssignedEmployees
        [Callator.ContactAssignedEmployee](T1.ContactAssignedEmployee_ID, T1.ContactAssignedEmployee_Modified, T1.ContactAssignedEmployee_ModifiedByID, T1.ContactAssignedEmployee_ContactID, T1.ContactAssignedEmployee_EmployeeID, T1.ContactAssignedEmployee_Note)
    FROM (
        SELECT 
            T.ID AS ContactAssignedEmployee_ID, 
            T.Modified AS ContactAssignedEmployee_Modified, 
            T.ModifiedByID AS ContactAssignedEmployee_ModifiedByID, 
            T.MemberID AS ContactAssignedEmployee_ContactID, 
            T.UserID AS ContactAssignedEmployee_EmployeeID, 
            T.Note AS ContactAssignedEmployee_Note, 
            True AS _from0
        FROM CallatorStoreContainer.MemberAssignedStaff AS T
    ) AS T1");
            // The key uses the entity-side name, which shares no words with the store table name,
            // so the two cannot be matched by name alone.
            return new KeyValuePair<String, String>("CallatorContainer.ContactAssignedEmployees", builder.ToString());
        }
        /// <summary>
        /// Produces the view for CallatorContainer.TaskCheckLists from the singular-named
        /// TaskCheckList store table.
        /// </summary>
        private KeyValuePair<String, String> GetView468()
        {
            // The value 775 sets the starting capacity and has no bearing on the query text.
            StringBuilder builder = new StringBuilder(775);
            // Every column keeps its store name and takes the TaskCheckList_ prefix, with no
            // casts. The EnteredBy and CompletedBy pairs stay adjacent in the constructor,
            // matching the entity's property order.
            builder.Append(@"
    SELECT VALUE -- Constructing TaskCheckLists
        [Callator.TaskCheckList](T1.TaskCheckList_ID, T1.TaskCheckList_Modified, T1.TaskCheckList_ModifiedByID, T1.TaskCheckList_TaskID, T1.TaskCheckList_Subject, T1.TaskCheckList_EnteredByID, T1.TaskCheckList_EnteredOn, T1.TaskCheckList_CompletedByID, T1.TaskCheckList_CompletedOn)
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
        FROM CallatorStoreContainer.TaskCheckList AS T
    ) AS T1");
            // The key's set name ends in an s that the store table name lacks.
            return new KeyValuePair<String, String>("CallatorContainer.TaskCheckLists", builder.ToString());
        }
        /// <summary>
        /// Produces the view for CallatorContainer.RecurringOrderRunDetails, which parallels
        /// GetView460 but for orders instead of invoices.
        /// </summary>
        private KeyValuePair<String, String> GetView469()
        {
            // The value 908 is only the initial builder size.
            StringBuilder builder = new StringBuilder(908);
            // RecurringOrderRunID is shortened to RunID, and MemberOrderID becomes OrderID.
            // MemberARTransactionTemplateID feeds ARTransactionTemplateID in the same way as in
            // GetView460.
            builder.Append(@"
    SELECT VALUE -- Constructing RecurringOrderRunDetails
        [Callator.RecurringOrderRunDetail](T1.RecurringOrderRunDetail_ID, T1.RecurringOrderRunDetail_Modified, T1.RecurringOrderRunDetail_ModifiedByID, T1.RecurringOrderRunDetail_RunID, T1.RecurringOrderRunDetail_OrderID, T1.RecurringOrderRunDetail_ARTransactionTemplateID)
    FROM (
        SELECT 
            T.ID AS RecurringOrderRunDetail_ID, 
            T.Modified AS RecurringOrderRunDetail_Modified, 
            T.ModifiedByID AS RecurringOrderRunDetail_ModifiedByID, 
            T.RecurringOrderRunID AS RecurringOrderRunDetail_RunID, 
            T.MemberOrderID AS RecurringOrderRunDetail_OrderID, 
            T.MemberARTransactionTemplateID AS RecurringOrderRunDetail_ARTransactionTemplateID, 
            True AS _from0
        FROM CallatorStoreContainer.RecurringOrderRunDetails AS T
    ) AS T1");
            // The set name and the store table name are identical here.
            return new KeyValuePair<String, String>("CallatorContainer.RecurringOrderRunDetails", builder.ToString());
        }
        /// <summary>
        /// Produces the view for CallatorContainer.RecurringOrderRuns, whose IDs are read by the
        /// RecurringOrderRunID column in GetView469.
        /// </summary>
        private KeyValuePair<String, String> GetView470()
        {
            // The value 770 is a capacity hint only.
            StringBuilder builder = new StringBuilder(770);
            // The layout mirrors GetView461, with OrderDate in place of InvoiceDate. All eight
            // columns pass through without casts, in constructor order.
            builder.Append(@"
    SELECT VALUE -- Constructing RecurringOrderRuns
        [Callator.RecurringOrderRun](T1.RecurringOrderRun_ID, T1.RecurringOrderRun_Modified, T1.RecurringOrderRun_ModifiedByID, T1.RecurringOrderRun_RunDate, T1.RecurringOrderRun_AsOf, T1.RecurringOrderRun_RunByID, T1.RecurringOrderRun_OrderDate, T1.RecurringOrderRun_Notes)
    FROM (
        SELECT 
            T.ID AS RecurringOrderRun_ID, 
            T.Modified AS RecurringOrderRun_Modified, 
            T.ModifiedByID AS RecurringOrderRun_ModifiedByID, 
            T.RunDate AS RecurringOrderRun_RunDate, 
            T.AsOf AS RecurringOrderRun_AsOf, 
            T.RunByID AS RecurringOrderRun_RunByID, 
            T.OrderDate AS RecurringOrderRun_OrderDate, 
            T.Notes AS RecurringOrderRun_Notes, 
            True AS _from0
        FROM CallatorStoreContainer.RecurringOrderRuns AS T
    ) AS T1");
            // The key names the RecurringOrderRuns entity set that this query defines, matching
            // its store table name.
            return new KeyValuePair<String, String>("CallatorContainer.RecurringOrderRuns", builder.ToString());
        }
    }
}
