/*
 * Supplies Entity SQL views that map store extents to conceptual sets, one private method per
 * store extent, each returning a new pair of the store extent name and a query that rebuilds that
 * table's rows from the conceptual entity sets and association sets. Single-source methods project
 * one entity set and rename properties to store column names. The rest join association sets to an
 * entity set on the entity ID to recover foreign-key columns, mostly by inner join, with left
 * outer joins where a link may be absent. The methods share no state and can be called in any
 * order. The constant _from flags mark which source supplied a row and are never passed to a store
 * type constructor.
 */
namespace Edm_EntityMappingGeneratedViews
{
    using System;
    using System.Collections.Generic;
    using System.Data.Mapping;
    using System.Data.Metadata.Edm;
    
    /// <summary>
    /// Represents a mapping and view container for Edm data model mapping metadata.
    /// </summary>
    public sealed partial class ViewsForBaseEntitySetsF074580C89DC6B674643A476BD0CB503757907451FC2CEF3A35C95C073B50C3A : EntityViewContainer
    {
        /// <summary>
        /// Gets the view at the specified index for the extent 'CallatorStoreContainer.Specifications'.
        /// </summary>
        /// <returns>The requested view.</returns>
        private KeyValuePair<string, string> GetView76()
        {
            // Rebuilds each Specifications store row from two sources joined on the specification
            // ID. The CategorySpecification association supplies ID and CategoryID through
            // Key(...).ID on its two ends, and SpecificationSet supplies the remaining columns.
            // Because the join is INNER, a specification with no category link yields no store
            // row, and two links for one ID would yield two rows. DataType is cast to Edm.Byte to
            // feed the store Type column, so changing either type means changing this cast. The
            // constructor arguments must follow the store type's column order, and the _from0 and
            // _from1 flags stay in T3.
            return new KeyValuePair<string, string>("CallatorStoreContainer.Specifications", @"
    SELECT VALUE -- Constructing Specifications
        [Callator.Store.Specifications](T3.Specifications_ID, T3.Specifications_Modified, T3.Specifications_ModifiedByID, T3.Specifications_Name, T3.Specifications_Description, T3.Specifications_Type, T3.Specifications_Format, T3.Specifications_CategoryID, T3.Specifications_Rank, T3.Specifications_ShowInProductComparison, T3.Specifications_ShowOnWebSite, T3.Specifications_ShowInGuidedSearch)
    FROM (
        SELECT T1.Specifications_ID, T2.Specifications_Modified, T2.Specifications_ModifiedByID, T2.Specifications_Name, T2.Specifications_Description, T2.Specifications_Type, T2.Specifications_Format, T1.Specifications_CategoryID, T2.Specifications_Rank, T2.Specifications_ShowInProductComparison, T2.Specifications_ShowOnWebSite, T2.Specifications_ShowInGuidedSearch, T2._from0, T1._from1
        FROM  (
            SELECT 
                Key(T.Specification).ID AS Specifications_ID, 
                Key(T.Category).ID AS Specifications_CategoryID, 
                True AS _from1
            FROM CallatorContainer.CategorySpecification AS T) AS T1
            INNER JOIN (
            SELECT 
                T.ID AS Specifications_ID, 
                T.Modified AS Specifications_Modified, 
                T.ModifiedByID AS Specifications_ModifiedByID, 
                T.Name AS Specifications_Name, 
                T.Description AS Specifications_Description, 
                CAST(T.DataType AS [Edm.Byte]) AS Specifications_Type, 
                T.Format AS Specifications_Format, 
                T.Rank AS Specifications_Rank, 
                T.ShowInProductComparison AS Specifications_ShowInProductComparison, 
                T.ShowOnWebSite AS Specifications_ShowOnWebSite, 
                T.ShowInGuidedSearch AS Specifications_ShowInGuidedSearch, 
                True AS _from0
            FROM CallatorContainer.SpecificationSet AS T) AS T2
            ON T1.Specifications_ID = T2.Specifications_ID
    ) AS T3");
        }
        
        /// <summary>
        /// Gets the view at the specified index for the extent 'CallatorStoreContainer.SpecificationsLocalized'.
        /// </summary>
        /// <returns>The requested view.</returns>
        private KeyValuePair<string, string> GetView77()
        {
            // Uses the same association-plus-entity join as the Specifications view, here keyed on
            // the localization ID. SpecID comes from the Specifications end of
            // FK_SpecificationsLocalized_Specifications, while RegionID is read directly as a
            // scalar property of SpecificationLocalizationSet, so only the specification link
            // needs the join. A localization whose ID is missing from the association set drops
            // out of the result. Example: entity 12 linked to specification 3 gives a store row
            // with ID 12 and SpecID 3, with Name, Description and RegionID taken from entity 12.
            return new KeyValuePair<string, string>("CallatorStoreContainer.SpecificationsLocalized", @"
    SELECT VALUE -- Constructing SpecificationsLocalized
        [Callator.Store.SpecificationsLocalized](T3.SpecificationsLocalized_ID, T3.SpecificationsLocalized_Modified, T3.SpecificationsLocalized_ModifiedByID, T3.SpecificationsLocalized_Description, T3.SpecificationsLocalized_Name, T3.SpecificationsLocalized_SpecID, T3.SpecificationsLocalized_RegionID)
    FROM (
        SELECT T1.SpecificationsLocalized_ID, T2.SpecificationsLocalized_Modified, T2.SpecificationsLocalized_ModifiedByID, T2.SpecificationsLocalized_Description, T2.SpecificationsLocalized_Name, T1.SpecificationsLocalized_SpecID, T2.SpecificationsLocalized_RegionID, T2._from0, T1._from1
        FROM  (
            SELECT 
                Key(T.SpecificationsLocalized).ID AS SpecificationsLocalized_ID, 
                Key(T.Specifications).ID AS SpecificationsLocalized_SpecID, 
                True AS _from1
            FROM CallatorContainer.FK_SpecificationsLocalized_Specifications AS T) AS T1
            INNER JOIN (
            SELECT 
                T.ID AS SpecificationsLocalized_ID, 
                T.Modified AS SpecificationsLocalized_Modified, 
                T.ModifiedByID AS SpecificationsLocalized_ModifiedByID, 
                T.Description AS SpecificationsLocalized_Description, 
                T.Name AS SpecificationsLocalized_Name, 
                T.RegionID AS SpecificationsLocalized_RegionID, 
                True AS _from0
            FROM CallatorContainer.SpecificationLocalizationSet AS T) AS T2
            ON T1.SpecificationsLocalized_ID = T2.SpecificationsLocalized_ID
    ) AS T3");
        }
        
        /// <summary>
        /// Gets the view at the specified index for the extent 'CallatorStoreContainer.ProductCompanyDivisionWebSites'.
        /// </summary>
        /// <returns>The requested view.</returns>
        private KeyValuePair<string, string> GetView78()
        {
            // ProductCompanyDivisionWebSites is a single-source projection of
            // ProductCompanyDivisionWebSiteSet, so there is no join and no row is filtered out.
            // The column names differ from the entity property names: the store column
            // CompanyDivisionWebSiteID is fed from the entity property WebSiteID. Renaming either
            // side requires this alias to change with it. The argument order in the constructor
            // call must match the column order of the store type
            // Callator.Store.ProductCompanyDivisionWebSites.
            return new KeyValuePair<string, string>("CallatorStoreContainer.ProductCompanyDivisionWebSites", @"
    SELECT VALUE -- Constructing ProductCompanyDivisionWebSites
        [Callator.Store.ProductCompanyDivisionWebSites](T1.ProductCompanyDivisionWebSites_ID, T1.ProductCompanyDivisionWebSites_Modified, T1.ProductCompanyDivisionWebSites_ModifiedByID, T1.ProductCompanyDivisionWebSites_CompanyDivisionWebSiteID, T1.ProductCompanyDivisionWebSites_ProductID, T1.ProductCompanyDivisionWebSites_Visible, T1.ProductCompanyDivisionWebSites_ListingMultiplier, T1.ProductCompanyDivisionWebSites_URL, T1.ProductCompanyDivisionWebSites_PageTitle, T1.ProductCompanyDivisionWebSites_PageDescription, T1.ProductCompanyDivisionWebSites_PageKeywords)
    FROM (
        SELECT 
            T.ID AS ProductCompanyDivisionWebSites_ID, 
            T.Modified AS ProductCompanyDivisionWebSites_Modified, 
            T.ModifiedByID AS ProductCompanyDivisionWebSites_ModifiedByID, 
            T.WebSiteID AS ProductCompanyDivisionWebSites_CompanyDivisionWebSiteID, 
            T.ProductID AS ProductCompanyDivisionWebSites_ProductID, 
            T.Visible AS ProductCompanyDivisionWebSites_Visible, 
            T.ListingMultiplier AS ProductCompanyDivisionWebSites_ListingMultiplier, 
            T.URL AS ProductCompanyDivisionWebSites_URL, 
            T.PageTitle AS ProductCompanyDivisionWebSites_PageTitle, 
            T.PageDescription AS ProductCompanyDivisionWebSites_PageDescription, 
            T.PageKeywords AS ProductCompanyDivisionWebSites_PageKeywords, 
            True AS _from0
        FROM CallatorContainer.ProductCompanyDivisionWebSiteSet AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Gets the view at the specified index for the extent 'CallatorStoreContainer.ProductCustomPages'.
        /// </summary>
        /// <returns>The requested view.</returns>
        private KeyValuePair<string, string> GetView79()
        {
            // Builds ProductCustomPages rows by joining the FK_ProductCustomPages_Products
            // association with ProductCustomPageSet. The association contributes the page ID and
            // the ProductID from its Product end, and the entity set contributes every other
            // column. In the middle select only ID and ProductID are taken from T1 and the rest
            // come from T2. Adding a scalar column therefore means adding it to the T2 select, to
            // the middle select and to the constructor call at its store position. Because the
            // join is inner, a page entity without a product link has no row in this store extent.
            return new KeyValuePair<string, string>("CallatorStoreContainer.ProductCustomPages", @"
    SELECT VALUE -- Constructing ProductCustomPages
        [Callator.Store.ProductCustomPages](T3.ProductCustomPages_ID, T3.ProductCustomPages_Modified, T3.ProductCustomPages_ModifiedByID, T3.ProductCustomPages_ProductID, T3.ProductCustomPages_Type, T3.ProductCustomPages_MenuText, T3.ProductCustomPages_CustomPage, T3.ProductCustomPages_PresentationXML, T3.ProductCustomPages_Rank, T3.ProductCustomPages_LinkFolder, T3.ProductCustomPages_Image, T3.ProductCustomPages_PageTitle, T3.ProductCustomPages_Keywords, T3.ProductCustomPages_Description, T3.ProductCustomPages_ExternalLink, T3.ProductCustomPages_Public)
    FROM (
        SELECT T1.ProductCustomPages_ID, T2.ProductCustomPages_Modified, T2.ProductCustomPages_ModifiedByID, T1.ProductCustomPages_ProductID, T2.ProductCustomPages_Type, T2.ProductCustomPages_MenuText, T2.ProductCustomPages_CustomPage, T2.ProductCustomPages_PresentationXML, T2.ProductCustomPages_Rank, T2.ProductCustomPages_LinkFolder, T2.ProductCustomPages_Image, T2.ProductCustomPages_PageTitle, T2.ProductCustomPages_Keywords, T2.ProductCustomPages_Description, T2.ProductCustomPages_ExternalLink, T2.ProductCustomPages_Public, T2._from0, T1._from1
        FROM  (
            SELECT 
                Key(T.ProductCustomPages).ID AS ProductCustomPages_ID, 
                Key(T.Product).ID AS ProductCustomPages_ProductID, 
                True AS _from1
            FROM CallatorContainer.FK_ProductCustomPages_Products AS T) AS T1
            INNER JOIN (
            SELECT 
                T.ID AS ProductCustomPages_ID, 
                T.Modified AS ProductCustomPages_Modified, 
                T.ModifiedByID AS ProductCustomPages_ModifiedByID, 
                T.Type AS ProductCustomPages_Type, 
                T.MenuText AS ProductCustomPages_MenuText, 
                T.CustomPage AS ProductCustomPages_CustomPage, 
                T.PresentationXML AS ProductCustomPages_PresentationXML, 
                T.Rank AS ProductCustomPages_Rank, 
                T.LinkFolder AS ProductCustomPages_LinkFolder, 
                T.Image AS ProductCustomPages_Image, 
                T.PageTitle AS ProductCustomPages_PageTitle, 
                T.Keywords AS ProductCustomPages_Keywords, 
                T.Description AS ProductCustomPages_Description, 
                T.ExternalLink AS ProductCustomPages_ExternalLink, 
                T.Public AS ProductCustomPages_Public, 
                True AS _from0
            FROM CallatorContainer.ProductCustomPageSet AS T) AS T2
            ON T1.ProductCustomPages_ID = T2.ProductCustomPages_ID
    ) AS T3");
        }
        
        /// <summary>
        /// Gets the view at the specified index for the extent 'CallatorStoreContainer.ProductCustomPagesLocalized'.
        /// </summary>
        /// <returns>The requested view.</returns>
        private KeyValuePair<string, string> GetView80()
        {
            // Joins FK_ProductCustomPagesLocalized_ProductCustomPages with
            // ProductCustomPageLocalizationSet on the localized page ID. The association's
            // ProductCustomPages end becomes the ProductCustomPageID column. RegionID, unlike the
            // parent page reference, is a plain property read from the entity set. This store type
            // has no Type, Rank or Public column, so this view projects fewer fields than the
            // ProductCustomPages view even though the two share many names. An entity present in
            // the set but absent from the association produces no row, because the join is inner.
            return new KeyValuePair<string, string>("CallatorStoreContainer.ProductCustomPagesLocalized", @"
    SELECT VALUE -- Constructing ProductCustomPagesLocalized
        [Callator.Store.ProductCustomPagesLocalized](T3.ProductCustomPagesLocalized_ID, T3.ProductCustomPagesLocalized_Modified, T3.ProductCustomPagesLocalized_ModifiedByID, T3.ProductCustomPagesLocalized_ProductCustomPageID, T3.ProductCustomPagesLocalized_MenuText, T3.ProductCustomPagesLocalized_CustomPage, T3.ProductCustomPagesLocalized_PresentationXML, T3.ProductCustomPagesLocalized_LinkFolder, T3.ProductCustomPagesLocalized_Image, T3.ProductCustomPagesLocalized_PageTitle, T3.ProductCustomPagesLocalized_Keywords, T3.ProductCustomPagesLocalized_Description, T3.ProductCustomPagesLocalized_RegionID, T3.ProductCustomPagesLocalized_ExternalLink)
    FROM (
        SELECT T1.ProductCustomPagesLocalized_ID, T2.ProductCustomPagesLocalized_Modified, T2.ProductCustomPagesLocalized_ModifiedByID, T1.ProductCustomPagesLocalized_ProductCustomPageID, T2.ProductCustomPagesLocalized_MenuText, T2.ProductCustomPagesLocalized_CustomPage, T2.ProductCustomPagesLocalized_PresentationXML, T2.ProductCustomPagesLocalized_LinkFolder, T2.ProductCustomPagesLocalized_Image, T2.ProductCustomPagesLocalized_PageTitle, T2.ProductCustomPagesLocalized_Keywords, T2.ProductCustomPagesLocalized_Description, T2.ProductCustomPagesLocalized_RegionID, T2.ProductCustomPagesLocalized_ExternalLink, T2._from0, T1._from1
        FROM  (
            SELECT 
                Key(T.ProductCustomPagesLocalized).ID AS ProductCustomPagesLocalized_ID, 
                Key(T.ProductCustomPages).ID AS ProductCustomPagesLocalized_ProductCustomPageID, 
                True AS _from1
            FROM CallatorContainer.FK_ProductCustomPagesLocalized_ProductCustomPages AS T) AS T1
            INNER JOIN (
            SELECT 
                T.ID AS ProductCustomPagesLocalized_ID, 
                T.Modified AS ProductCustomPagesLocalized_Modified, 
                T.ModifiedByID AS ProductCustomPagesLocalized_ModifiedByID, 
                T.MenuText AS ProductCustomPagesLocalized_MenuText, 
                T.CustomPage AS ProductCustomPagesLocalized_CustomPage, 
                T.PresentationXML AS ProductCustomPagesLocalized_PresentationXML, 
                T.LinkFolder AS ProductCustomPagesLocalized_LinkFolder, 
                T.Image AS ProductCustomPagesLocalized_Image, 
                T.PageTitle AS ProductCustomPagesLocalized_PageTitle, 
                T.Keywords AS ProductCustomPagesLocalized_Keywords, 
                T.Description AS ProductCustomPagesLocalized_Description, 
                T.RegionID AS ProductCustomPagesLocalized_RegionID, 
                T.ExternalLink AS ProductCustomPagesLocalized_ExternalLink, 
                True AS _from0
            FROM CallatorContainer.ProductCustomPageLocalizationSet AS T) AS T2
            ON T1.ProductCustomPagesLocalized_ID = T2.ProductCustomPagesLocalized_ID
    ) AS T3");
        }
        
        /// <summary>
        /// Gets the view at the specified index for the extent 'CallatorStoreContainer.ProductRelatedProducts'.
        /// </summary>
        /// <returns>The requested view.</returns>
        private KeyValuePair<string, string> GetView81()
        {
            // Projects ProductAccessorySet alone, so each entity yields exactly one store row and
            // no join is involved. The entity's AccessoryID property feeds the store column
            // RelatedProductID, while ProductID keeps its name. Both foreign keys here are scalar
            // properties rather than association ends, which is why no Key(...) lookup appears.
            // The argument order in the constructor call must match
            // Callator.Store.ProductRelatedProducts. Reordering the inner select list alone
            // changes nothing, but reordering the constructor arguments would bind values to
            // different columns.
            return new KeyValuePair<string, string>("CallatorStoreContainer.ProductRelatedProducts", @"
    SELECT VALUE -- Constructing ProductRelatedProducts
        [Callator.Store.ProductRelatedProducts](T1.ProductRelatedProducts_ID, T1.ProductRelatedProducts_Modified, T1.ProductRelatedProducts_ModifiedByID, T1.ProductRelatedProducts_Description, T1.ProductRelatedProducts_RelatedProductID, T1.ProductRelatedProducts_ProductID, T1.ProductRelatedProducts_Price)
    FROM (
        SELECT 
            T.ID AS ProductRelatedProducts_ID, 
            T.Modified AS ProductRelatedProducts_Modified, 
            T.ModifiedByID AS ProductRelatedProducts_ModifiedByID, 
            T.Description AS ProductRelatedProducts_Description, 
            T.AccessoryID AS ProductRelatedProducts_RelatedProductID, 
            T.ProductID AS ProductRelatedProducts_ProductID, 
            T.Price AS ProductRelatedProducts_Price, 
            True AS _from0
        FROM CallatorContainer.ProductAccessorySet AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Gets the view at the specified index for the extent 'CallatorStoreContainer.ProductReviews'.
        /// </summary>
        /// <returns>The requested view.</returns>
        private KeyValuePair<string, string> GetView82()
        {
            // Maps ProductReviewSet one-to-one onto the store table. The entity's ContactPersonID
            // is exposed as the store column ReviewByID, and all other columns keep their names
            // under the ProductReviews_ prefix. With no join, the number of store rows equals the
            // number of review entities. Reviews are kept whatever their ProductID or
            // ContactPersonID values hold, since nothing in this query filters on them.
            return new KeyValuePair<string, string>("CallatorStoreContainer.ProductReviews", @"
    SELECT VALUE -- Constructing ProductReviews
        [Callator.Store.ProductReviews](T1.ProductReviews_ID, T1.ProductReviews_Modified, T1.ProductReviews_ModifiedByID, T1.ProductReviews_Authorized, T1.ProductReviews_Date, T1.ProductReviews_Rating, T1.ProductReviews_Review, T1.ProductReviews_ReviewByID, T1.ProductReviews_ProductID)
    FROM (
        SELECT 
            T.ID AS ProductReviews_ID, 
            T.Modified AS ProductReviews_Modified, 
            T.ModifiedByID AS ProductReviews_ModifiedByID, 
            T.Authorized AS ProductReviews_Authorized, 
            T.Date AS ProductReviews_Date, 
            T.Rating AS ProductReviews_Rating, 
            T.Review AS ProductReviews_Review, 
            T.ContactPersonID AS ProductReviews_ReviewByID, 
            T.ProductID AS ProductReviews_ProductID, 
            True AS _from0
        FROM CallatorContainer.ProductReviewSet AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Gets the view at the specified index for the extent 'CallatorStoreContainer.ProductWebAccess'.
        /// </summary>
        /// <returns>The requested view.</returns>
        private KeyValuePair<string, string> GetView83()
        {
            // Projects the ProductWebAccess entity set directly onto the store table of the same
            // name. ProductID and WebAccessTypeID are scalar properties copied through unchanged,
            // so there is no association lookup and no row filtering: three entities give three
            // store rows. The inner alias T1 and the prefixed column names let the outer SELECT
            // VALUE pass the columns positionally to the Callator.Store.ProductWebAccess
            // constructor.
            return new KeyValuePair<string, string>("CallatorStoreContainer.ProductWebAccess", @"
    SELECT VALUE -- Constructing ProductWebAccess
        [Callator.Store.ProductWebAccess](T1.ProductWebAccess_ID, T1.ProductWebAccess_Modified, T1.ProductWebAccess_ModifiedByID, T1.ProductWebAccess_ProductID, T1.ProductWebAccess_WebAccessTypeID)
    FROM (
        SELECT 
            T.ID AS ProductWebAccess_ID, 
            T.Modified AS ProductWebAccess_Modified, 
            T.ModifiedByID AS ProductWebAccess_ModifiedByID, 
            T.ProductID AS ProductWebAccess_ProductID, 
            T.WebAccessTypeID AS ProductWebAccess_WebAccessTypeID, 
            True AS _from0
        FROM CallatorContainer.ProductWebAccess AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Gets the view at the specified index for the extent 'CallatorStoreContainer.MemberRFQDetails'.
        /// </summary>
        /// <returns>The requested view.</returns>
        private KeyValuePair<string, string> GetView84()
        {
            // Assembles each RFQ detail row from two sources. FK_MemberRFQDetails_MemberRFQs gives
            // the detail ID and MemberRFQID from its MemberRFQs end, and RFQDetailSet gives Item,
            // Units and CompetitivePrice. The entity set's name differs from the store table's, so
            // this view is where RFQDetailSet is tied to MemberRFQDetails. The inner join excludes
            // any detail with no parent RFQ link. Example: detail 40 linked to RFQ 9 becomes a
            // store row with ID 40 and MemberRFQID 9, with Units read from entity 40.
            return new KeyValuePair<string, string>("CallatorStoreContainer.MemberRFQDetails", @"
    SELECT VALUE -- Constructing MemberRFQDetails
        [Callator.Store.MemberRFQDetails](T3.MemberRFQDetails_ID, T3.MemberRFQDetails_Modified, T3.MemberRFQDetails_ModifiedByID, T3.MemberRFQDetails_MemberRFQID, T3.MemberRFQDetails_Item, T3.MemberRFQDetails_Units, T3.MemberRFQDetails_CompetitivePrice)
    FROM (
        SELECT T1.MemberRFQDetails_ID, T2.MemberRFQDetails_Modified, T2.MemberRFQDetails_ModifiedByID, T1.MemberRFQDetails_MemberRFQID, T2.MemberRFQDetails_Item, T2.MemberRFQDetails_Units, T2.MemberRFQDetails_CompetitivePrice, T2._from0, T1._from1
        FROM  (
            SELECT 
                Key(T.MemberRFQDetails).ID AS MemberRFQDetails_ID, 
                Key(T.MemberRFQs).ID AS MemberRFQDetails_MemberRFQID, 
                True AS _from1
            FROM CallatorContainer.FK_MemberRFQDetails_MemberRFQs AS T) AS T1
            INNER JOIN (
            SELECT 
                T.ID AS MemberRFQDetails_ID, 
                T.Modified AS MemberRFQDetails_Modified, 
                T.ModifiedByID AS MemberRFQDetails_ModifiedByID, 
                T.Item AS MemberRFQDetails_Item, 
                T.Units AS MemberRFQDetails_Units, 
                T.CompetitivePrice AS MemberRFQDetails_CompetitivePrice, 
                True AS _from0
            FROM CallatorContainer.RFQDetailSet AS T) AS T2
            ON T1.MemberRFQDetails_ID = T2.MemberRFQDetails_ID
    ) AS T3");
        }
        
        /// <summary>
        /// Gets the view at the specified index for the extent 'CallatorStoreContainer.MemberRFQs'.
        /// </summary>
        /// <returns>The requested view.</returns>
        private KeyValuePair<string, string> GetView85()
        {
            // Draws on three sources: two association sets and RFQSet, all inner-joined on the RFQ
            // ID taken from T1. MemberID comes from the Contact end of FK_MemberRFQs_Members, and
            // CompanyDivisionID comes from the CompanyDivision end of
            // FK_MemberRFQs_CompanyDivisions; every other column comes from the entity. An RFQ
            // appears only if it has a member link, a division link and an entity row. The flags
            // are numbered in reverse of the alias order, with _from2 on T1 and _from0 on T3, and
            // none reaches the constructor. The T3 join compares with T1, which after the first
            // join holds the same ID as T2.
            return new KeyValuePair<string, string>("CallatorStoreContainer.MemberRFQs", @"
    SELECT VALUE -- Constructing MemberRFQs
        [Callator.Store.MemberRFQs](T4.MemberRFQs_ID, T4.MemberRFQs_Modified, T4.MemberRFQs_ModifiedByID, T4.MemberRFQs_MemberID, T4.MemberRFQs_CompanyDivisionID, T4.MemberRFQs_Date, T4.MemberRFQs_DateOfEntry, T4.MemberRFQs_EnteredByID, T4.MemberRFQs_SalesRepID, T4.MemberRFQs_Organization, T4.MemberRFQs_Address, T4.MemberRFQs_Phone, T4.MemberRFQs_ContactPersonID, T4.MemberRFQs_DueDate, T4.MemberRFQs_DeliveryRequirements, T4.MemberRFQs_PreviousPerchaseInfo, T4.MemberRFQs_RequestTotal, T4.MemberRFQs_Notes, T4.MemberRFQs_Fax, T4.MemberRFQs_Email, T4.MemberRFQs_WebSite, T4.MemberRFQs_ReferenceNo, T4.MemberRFQs_HoldPriceUntil, T4.MemberRFQs_ContactName, T4.MemberRFQs_HoldPriceDays, T4.MemberRFQs_Complete)
    FROM (
        SELECT T1.MemberRFQs_ID, T3.MemberRFQs_Modified, T3.MemberRFQs_ModifiedByID, T1.MemberRFQs_MemberID, T2.MemberRFQs_CompanyDivisionID, T3.MemberRFQs_Date, T3.MemberRFQs_DateOfEntry, T3.MemberRFQs_EnteredByID, T3.MemberRFQs_SalesRepID, T3.MemberRFQs_Organization, T3.MemberRFQs_Address, T3.MemberRFQs_Phone, T3.MemberRFQs_ContactPersonID, T3.MemberRFQs_DueDate, T3.MemberRFQs_DeliveryRequirements, T3.MemberRFQs_PreviousPerchaseInfo, T3.MemberRFQs_RequestTotal, T3.MemberRFQs_Notes, T3.MemberRFQs_Fax, T3.MemberRFQs_Email, T3.MemberRFQs_WebSite, T3.MemberRFQs_ReferenceNo, T3.MemberRFQs_HoldPriceUntil, T3.MemberRFQs_ContactName, T3.MemberRFQs_HoldPriceDays, T3.MemberRFQs_Complete, T3._from0, T2._from1, T1._from2
        FROM  (
            SELECT 
                Key(T.MemberRFQs).ID AS MemberRFQs_ID, 
                Key(T.Contact).ID AS MemberRFQs_MemberID, 
                True AS _from2
            FROM CallatorContainer.FK_MemberRFQs_Members AS T) AS T1
            INNER JOIN (
            SELECT 
                Key(T.MemberRFQs).ID AS MemberRFQs_ID, 
                Key(T.CompanyDivision).ID AS MemberRFQs_CompanyDivisionID, 
                True AS _from1
            FROM CallatorContainer.FK_MemberRFQs_CompanyDivisions AS T) AS T2
            ON T1.MemberRFQs_ID = T2.MemberRFQs_ID
            INNER JOIN (
            SELECT 
                T.ID AS MemberRFQs_ID, 
                T.Modified AS MemberRFQs_Modified, 
                T.ModifiedByID AS MemberRFQs_ModifiedByID, 
                T.Date AS MemberRFQs_Date, 
                T.DateOfEntry AS MemberRFQs_DateOfEntry, 
                T.EnteredByID AS MemberRFQs_EnteredByID, 
                T.SalesRepID AS MemberRFQs_SalesRepID, 
                T.Organization AS MemberRFQs_Organization, 
                T.Address AS MemberRFQs_Address, 
                T.Phone AS MemberRFQs_Phone, 
                T.ContactPersonID AS MemberRFQs_ContactPersonID, 
                T.DueDate AS MemberRFQs_DueDate, 
                T.DeliveryRequirements AS MemberRFQs_DeliveryRequirements, 
                T.PreviousPerchaseInfo AS MemberRFQs_PreviousPerchaseInfo, 
                T.RequestTotal AS MemberRFQs_RequestTotal, 
                T.Notes AS MemberRFQs_Notes, 
                T.Fax AS MemberRFQs_Fax, 
                T.Email AS MemberRFQs_Email, 
                T.WebSite AS MemberRFQs_WebSite, 
                T.ReferenceNo AS MemberRFQs_ReferenceNo, 
                T.HoldPriceUntil AS MemberRFQs_HoldPriceUntil, 
                T.ContactName AS MemberRFQs_ContactName, 
                T.HoldPriceDays AS MemberRFQs_HoldPriceDays, 
                T.Complete AS MemberRFQs_Complete, 
                True AS _from0
            FROM CallatorContainer.RFQSet AS T) AS T3
            ON T1.MemberRFQs_ID = T3.MemberRFQs_ID
    ) AS T4");
        }
        
        /// <summary>
        /// Gets the view at the specified index for the extent 'CallatorStoreContainer.ShippingServices'.
        /// </summary>
        /// <returns>The requested view.</returns>
        private KeyValuePair<string, string> GetView86()
        {
            // Rebuilds ShippingServices rows from the CompanyDivisionShippingService association
            // and ShippingServiceSet. The association's ShippingService and CompanyDivision ends
            // supply ID and CompanyDivisionID, and the entity set supplies ServiceName and
            // ServiceObjectType. Because the join is inner, a shipping service entity not linked
            // to any company division has no store row. If the association held two division links
            // for one service ID, the join would produce two store rows with the same ID.
            return new KeyValuePair<string, string>("CallatorStoreContainer.ShippingServices", @"
    SELECT VALUE -- Constructing ShippingServices
        [Callator.Store.ShippingServices](T3.ShippingServices_ID, T3.ShippingServices_Modified, T3.ShippingServices_ModifiedByID, T3.ShippingServices_CompanyDivisionID, T3.ShippingServices_ServiceName, T3.ShippingServices_ServiceObjectType)
    FROM (
        SELECT T1.ShippingServices_ID, T2.ShippingServices_Modified, T2.ShippingServices_ModifiedByID, T1.ShippingServices_CompanyDivisionID, T2.ShippingServices_ServiceName, T2.ShippingServices_ServiceObjectType, T2._from0, T1._from1
        FROM  (
            SELECT 
                Key(T.ShippingService).ID AS ShippingServices_ID, 
                Key(T.CompanyDivision).ID AS ShippingServices_CompanyDivisionID, 
                True AS _from1
            FROM CallatorContainer.CompanyDivisionShippingService AS T) AS T1
            INNER JOIN (
            SELECT 
                T.ID AS ShippingServices_ID, 
                T.Modified AS ShippingServices_Modified, 
                T.ModifiedByID AS ShippingServices_ModifiedByID, 
                T.ServiceName AS ShippingServices_ServiceName, 
                T.ServiceObjectType AS ShippingServices_ServiceObjectType, 
                True AS _from0
            FROM CallatorContainer.ShippingServiceSet AS T) AS T2
            ON T1.ShippingServices_ID = T2.ShippingServices_ID
    ) AS T3");
        }
        
        /// <summary>
        /// Gets the view at the specified index for the extent 'CallatorStoreContainer.ShippingServiceSettings'.
        /// </summary>
        /// <returns>The requested view.</returns>
        private KeyValuePair<string, string> GetView87()
        {
            // Pairs FK_ShippingServiceSettings_ShippingServices, which supplies the setting ID and
            // ShippingServiceID, with ShippingServiceSettingSet for the remaining fields. The
            // property Value is written as T.[Value] because VALUE is an Entity SQL keyword, as in
            // SELECT VALUE. The brackets escape it so that it is read as a property name, and
            // removing them would let the parser treat it as the keyword. The inner join drops any
            // setting that is not linked to a shipping service.
            return new KeyValuePair<string, string>("CallatorStoreContainer.ShippingServiceSettings", @"
    SELECT VALUE -- Constructing ShippingServiceSettings
        [Callator.Store.ShippingServiceSettings](T3.ShippingServiceSettings_ID, T3.ShippingServiceSettings_Modified, T3.ShippingServiceSettings_ModifiedByID, T3.ShippingServiceSettings_DataType, T3.ShippingServiceSettings_FriendlyName, T3.ShippingServiceSettings_PropertyName, T3.ShippingServiceSettings_ShippingServiceID, T3.ShippingServiceSettings_UserEditable, T3.ShippingServiceSettings_Value)
    FROM (
        SELECT T1.ShippingServiceSettings_ID, T2.ShippingServiceSettings_Modified, T2.ShippingServiceSettings_ModifiedByID, T2.ShippingServiceSettings_DataType, T2.ShippingServiceSettings_FriendlyName, T2.ShippingServiceSettings_PropertyName, T1.ShippingServiceSettings_ShippingServiceID, T2.ShippingServiceSettings_UserEditable, T2.ShippingServiceSettings_Value, T2._from0, T1._from1
        FROM  (
            SELECT 
                Key(T.ShippingServiceSettings).ID AS ShippingServiceSettings_ID, 
                Key(T.ShippingServices).ID AS ShippingServiceSettings_ShippingServiceID, 
                True AS _from1
            FROM CallatorContainer.FK_ShippingServiceSettings_ShippingServices AS T) AS T1
            INNER JOIN (
            SELECT 
                T.ID AS ShippingServiceSettings_ID, 
                T.Modified AS ShippingServiceSettings_Modified, 
                T.ModifiedByID AS ShippingServiceSettings_ModifiedByID, 
                T.DataType AS ShippingServiceSettings_DataType, 
                T.FriendlyName AS ShippingServiceSettings_FriendlyName, 
                T.PropertyName AS ShippingServiceSettings_PropertyName, 
                T.UserEditable AS ShippingServiceSettings_UserEditable, 
                T.[Value] AS ShippingServiceSettings_Value, 
                True AS _from0
            FROM CallatorContainer.ShippingServiceSettingSet AS T) AS T2
            ON T1.ShippingServiceSettings_ID = T2.ShippingServiceSettings_ID
    ) AS T3");
        }

        /// <summary>
        /// Gets the view at the specified index for the extent 'CallatorStoreContainer.ProductDepartments'.
        /// </summary>
        /// <returns>The requested view.</returns>
        private KeyValuePair<string, string> GetView88()
        {
            // Projects ProductDepartmentSet as a single source. The entity's DepartmentID property
            // is stored in the column named CategoryID, the same store column name that the
            // ProductGroups view fills from GroupID. Each entity yields one row. No association is
            // consulted, because the foreign keys are plain scalar properties.
            return new KeyValuePair<string, string>("CallatorStoreContainer.ProductDepartments", @"
    SELECT VALUE -- Constructing ProductDepartments
        [Callator.Store.ProductDepartments](T1.ProductDepartments_ID, T1.ProductDepartments_Modified, T1.ProductDepartments_ModifiedByID, T1.ProductDepartments_ProductID, T1.ProductDepartments_CategoryID)
    FROM (
        SELECT 
            T.ID AS ProductDepartments_ID, 
            T.Modified AS ProductDepartments_Modified, 
            T.ModifiedByID AS ProductDepartments_ModifiedByID, 
            T.ProductID AS ProductDepartments_ProductID, 
            T.DepartmentID AS ProductDepartments_CategoryID, 
            True AS _from0
        FROM CallatorContainer.ProductDepartmentSet AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Gets the view at the specified index for the extent 'CallatorStoreContainer.ProductGroups'.
        /// </summary>
        /// <returns>The requested view.</returns>
        private KeyValuePair<string, string> GetView89()
        {
            // Follows the ProductDepartments view over ProductGroupSet: GroupID becomes the store
            // column CategoryID and the other four columns pass through. With no join, the row
            // count equals the entity count. Example: a group entity with ID 5, ProductID 8 and
            // GroupID 2 becomes a store row carrying ID 5, its Modified and ModifiedByID values,
            // ProductID 8 and CategoryID 2.
            return new KeyValuePair<string, string>("CallatorStoreContainer.ProductGroups", @"
    SELECT VALUE -- Constructing ProductGroups
        [Callator.Store.ProductGroups](T1.ProductGroups_ID, T1.ProductGroups_Modified, T1.ProductGroups_ModifiedByID, T1.ProductGroups_ProductID, T1.ProductGroups_CategoryID)
    FROM (
        SELECT 
            T.ID AS ProductGroups_ID, 
            T.Modified AS ProductGroups_Modified, 
            T.ModifiedByID AS ProductGroups_ModifiedByID, 
            T.ProductID AS ProductGroups_ProductID, 
            T.GroupID AS ProductGroups_CategoryID, 
            True AS _from0
        FROM CallatorContainer.ProductGroupSet AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Gets the view at the specified index for the extent 'CallatorStoreContainer.InventoryLocations'.
        /// </summary>
        /// <returns>The requested view.</returns>
        private KeyValuePair<string, string> GetView90()
        {
            // Assembles InventoryLocations rows by joining FK_InventoryLocations_Inventory with
            // InventoryLocationSet. The association supplies the location ID and the InventoryID
            // from its Inventory end, and the entity set supplies Name, Quantity and ExpiresOn.
            // InventoryID sits last in the store constructor even though it comes from the first
            // source, so the constructor argument order, not the source order, decides where each
            // column lands. A location without an inventory link is left out by the inner join.
            return new KeyValuePair<string, string>("CallatorStoreContainer.InventoryLocations", @"
    SELECT VALUE -- Constructing InventoryLocations
        [Callator.Store.InventoryLocations](T3.InventoryLocations_ID, T3.InventoryLocations_Modified, T3.InventoryLocations_ModifiedByID, T3.InventoryLocations_Name, T3.InventoryLocations_Quantity, T3.InventoryLocations_ExpiresOn, T3.InventoryLocations_InventoryID)
    FROM (
        SELECT T1.InventoryLocations_ID, T2.InventoryLocations_Modified, T2.InventoryLocations_ModifiedByID, T2.InventoryLocations_Name, T2.InventoryLocations_Quantity, T2.InventoryLocations_ExpiresOn, T1.InventoryLocations_InventoryID, T2._from0, T1._from1
        FROM  (
            SELECT 
                Key(T.InventoryLocations).ID AS InventoryLocations_ID, 
                Key(T.Inventory).ID AS InventoryLocations_InventoryID, 
                True AS _from1
            FROM CallatorContainer.FK_InventoryLocations_Inventory AS T) AS T1
            INNER JOIN (
            SELECT 
                T.ID AS InventoryLocations_ID, 
                T.Modified AS InventoryLocations_Modified, 
                T.ModifiedByID AS InventoryLocations_ModifiedByID, 
                T.Name AS InventoryLocations_Name, 
                T.Quantity AS InventoryLocations_Quantity, 
                T.ExpiresOn AS InventoryLocations_ExpiresOn, 
                True AS _from0
            FROM CallatorContainer.InventoryLocationSet AS T) AS T2
            ON T1.InventoryLocations_ID = T2.InventoryLocations_ID
    ) AS T3");
        }
        
        /// <summary>
        /// Gets the view at the specified index for the extent 'CallatorStoreContainer.ShipmentManifest'.
        /// </summary>
        /// <returns>The requested view.</returns>
        private KeyValuePair<string, string> GetView91()
        {
            // Projects the ShipmentManifest entity set onto the store table of the same name,
            // renaming Cost to UnitPrice and PurchaseOrderDetailID to MemberPurchaseOrderDetailID.
            // ItemID, WarehouseID, ProductID, PackageID, ShipmentID and ProductUOMID are all
            // scalar properties, so no association set is read and no row is filtered. Sixteen
            // values go to the constructor in the store column order; _from0 is selected but not
            // passed.
            return new KeyValuePair<string, string>("CallatorStoreContainer.ShipmentManifest", @"
    SELECT VALUE -- Constructing ShipmentManifest
        [Callator.Store.ShipmentManifest](T1.ShipmentManifest_ID, T1.ShipmentManifest_Modified, T1.ShipmentManifest_ModifiedByID, T1.ShipmentManifest_Units, T1.ShipmentManifest_UnitPrice, T1.ShipmentManifest_SerialNo, T1.ShipmentManifest_ReceivedOn, T1.ShipmentManifest_ItemID, T1.ShipmentManifest_WarehouseID, T1.ShipmentManifest_ProductID, T1.ShipmentManifest_DropShipped, T1.ShipmentManifest_MemberPurchaseOrderDetailID, T1.ShipmentManifest_PackageID, T1.ShipmentManifest_ShipmentID, T1.ShipmentManifest_Notes, T1.ShipmentManifest_ProductUOMID)
    FROM (
        SELECT 
            T.ID AS ShipmentManifest_ID, 
            T.Modified AS ShipmentManifest_Modified, 
            T.ModifiedByID AS ShipmentManifest_ModifiedByID, 
            T.Units AS ShipmentManifest_Units, 
            T.Cost AS ShipmentManifest_UnitPrice, 
            T.SerialNo AS ShipmentManifest_SerialNo, 
            T.ReceivedOn AS ShipmentManifest_ReceivedOn, 
            T.ItemID AS ShipmentManifest_ItemID, 
            T.WarehouseID AS ShipmentManifest_WarehouseID, 
            T.ProductID AS ShipmentManifest_ProductID, 
            T.DropShipped AS ShipmentManifest_DropShipped, 
            T.PurchaseOrderDetailID AS ShipmentManifest_MemberPurchaseOrderDetailID, 
            T.PackageID AS ShipmentManifest_PackageID, 
            T.ShipmentID AS ShipmentManifest_ShipmentID, 
            T.Notes AS ShipmentManifest_Notes, 
            T.ProductUOMID AS ShipmentManifest_ProductUOMID, 
            True AS _from0
        FROM CallatorContainer.ShipmentManifest AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Gets the view at the specified index for the extent 'CallatorStoreContainer.Shipments'.
        /// </summary>
        /// <returns>The requested view.</returns>
        private KeyValuePair<string, string> GetView92()
        {
            // Maps every ShipmentSet entity to one Shipments row through 38 constructor arguments.
            // Several properties are renamed on the way: ShippingCost to Shipping, PurchaseOrderID
            // to MemberPurchaseOrderID, GrandTotal to Total, Tax1 and Tax2 to Tax1Amount and
            // Tax2Amount, SalesTax1ID and SalesTax2ID to Tax1ID and Tax2ID, SalesOrderID to
            // MemberOrderID, and ProcessedByID to ReceivedByID. When adding or moving a column,
            // the alias in the inner select must match the name used in the constructor call. Its
            // position in that call must also match the store type.
            return new KeyValuePair<string, string>("CallatorStoreContainer.Shipments", @"
    SELECT VALUE -- Constructing Shipments
        [Callator.Store.Shipments](T1.Shipments_ID, T1.Shipments_Modified, T1.Shipments_ModifiedByID, T1.Shipments_CustomsFinalCost, T1.Shipments_Notes, T1.Shipments_DutiesEstCost, T1.Shipments_CurrencyFinalCost, T1.Shipments_Status, T1.Shipments_CreationDate, T1.Shipments_DateOrdered, T1.Shipments_ReceivedOn, T1.Shipments_DueDate, T1.Shipments_ReferenceNo, T1.Shipments_InvoicedOn, T1.Shipments_Shipping, T1.Shipments_MemberPurchaseOrderID, T1.Shipments_Total, T1.Shipments_ProcessedOn, T1.Shipments_Description, T1.Shipments_Tax1Amount, T1.Shipments_Tax2Amount, T1.Shipments_Tax1ID, T1.Shipments_Tax2ID, T1.Shipments_BoxCount, T1.Shipments_ShippingServiceTrxResponse, T1.Shipments_ShipmentWeight, T1.Shipments_ShipmentWeightUnits, T1.Shipments_ThirdPartyBillingAccountNo, T1.Shipments_ThirdPartyBillingMemberID, T1.Shipments_MemberOrderID, T1.Shipments_ReceivedByID, T1.Shipments_ShippingMethodID, T1.Shipments_WarehouseID, T1.Shipments_RequireSignature, T1.Shipments_Discount, T1.Shipments_ChannelRefNo, T1.Shipments_ChannelPostDate, T1.Shipments_ChannelConfirmed)
    FROM (
        SELECT 
            T.ID AS Shipments_ID, 
            T.Modified AS Shipments_Modified, 
            T.ModifiedByID AS Shipments_ModifiedByID, 
            T.CustomsFinalCost AS Shipments_CustomsFinalCost, 
            T.Notes AS Shipments_Notes, 
            T.DutiesEstCost AS Shipments_DutiesEstCost, 
            T.CurrencyFinalCost AS Shipments_CurrencyFinalCost, 
            T.Status AS Shipments_Status, 
            T.CreationDate AS Shipments_CreationDate, 
            T.DateOrdered AS Shipments_DateOrdered, 
            T.ReceivedOn AS Shipments_ReceivedOn, 
            T.DueDate AS Shipments_DueDate, 
            T.ReferenceNo AS Shipments_ReferenceNo, 
            T.InvoicedOn AS Shipments_InvoicedOn, 
            T.ShippingCost AS Shipments_Shipping, 
            T.PurchaseOrderID AS Shipments_MemberPurchaseOrderID, 
            T.GrandTotal AS Shipments_Total, 
            T.ProcessedOn AS Shipments_ProcessedOn, 
            T.Description AS Shipments_Description, 
            T.Tax1 AS Shipments_Tax1Amount, 
            T.Tax2 AS Shipments_Tax2Amount, 
            T.SalesTax1ID AS Shipments_Tax1ID, 
            T.SalesTax2ID AS Shipments_Tax2ID, 
            T.BoxCount AS Shipments_BoxCount, 
            T.ShippingServiceTrxResponse AS Shipments_ShippingServiceTrxResponse, 
            T.ShipmentWeight AS Shipments_ShipmentWeight, 
            T.ShipmentWeightUnits AS Shipments_ShipmentWeightUnits, 
            T.ThirdPartyBillingAccountNo AS Shipments_ThirdPartyBillingAccountNo, 
            T.ThirdPartyBillingMemberID AS Shipments_ThirdPartyBillingMemberID, 
            T.SalesOrderID AS Shipments_MemberOrderID, 
            T.ProcessedByID AS Shipments_ReceivedByID, 
            T.ShippingMethodID AS Shipments_ShippingMethodID, 
            T.WarehouseID AS Shipments_WarehouseID, 
            T.RequireSignature AS Shipments_RequireSignature, 
            T.Discount AS Shipments_Discount, 
            T.ChannelRefNo AS Shipments_ChannelRefNo, 
            T.ChannelPostDate AS Shipments_ChannelPostDate, 
            T.ChannelConfirmed AS Shipments_ChannelConfirmed, 
            True AS _from0
        FROM CallatorContainer.ShipmentSet AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Gets the view at the specified index for the extent 'CallatorStoreContainer.InventoryItemSerialNos'.
        /// </summary>
        /// <returns>The requested view.</returns>
        private KeyValuePair<string, string> GetView93()
        {
            // Joins InventoryItemInventoryItemSerialNos, whose InventoryItem end gives
            // InventoryItemID, with InventoryItemSerialNoSet, which gives SerialNo and
            // InventoryLocationID. The two foreign keys reach the store by different routes: the
            // item reference comes through the association and Key(...).ID, and the location comes
            // as a plain scalar property. A serial number entity with no linked item has no store
            // row. One with a linked item is kept whatever its InventoryLocationID holds, since
            // that property is not joined.
            return new KeyValuePair<string, string>("CallatorStoreContainer.InventoryItemSerialNos", @"
    SELECT VALUE -- Constructing InventoryItemSerialNos
        [Callator.Store.InventoryItemSerialNos](T3.InventoryItemSerialNos_ID, T3.InventoryItemSerialNos_Modified, T3.InventoryItemSerialNos_ModifiedByID, T3.InventoryItemSerialNos_SerialNo, T3.InventoryItemSerialNos_InventoryLocationID, T3.InventoryItemSerialNos_InventoryItemID)
    FROM (
        SELECT T1.InventoryItemSerialNos_ID, T2.InventoryItemSerialNos_Modified, T2.InventoryItemSerialNos_ModifiedByID, T2.InventoryItemSerialNos_SerialNo, T2.InventoryItemSerialNos_InventoryLocationID, T1.InventoryItemSerialNos_InventoryItemID, T2._from0, T1._from1
        FROM  (
            SELECT 
                Key(T.InventoryItemSerialNos).ID AS InventoryItemSerialNos_ID, 
                Key(T.InventoryItem).ID AS InventoryItemSerialNos_InventoryItemID, 
                True AS _from1
            FROM CallatorContainer.InventoryItemInventoryItemSerialNos AS T) AS T1
            INNER JOIN (
            SELECT 
                T.ID AS InventoryItemSerialNos_ID, 
                T.Modified AS InventoryItemSerialNos_Modified, 
                T.ModifiedByID AS InventoryItemSerialNos_ModifiedByID, 
                T.SerialNo AS InventoryItemSerialNos_SerialNo, 
                T.InventoryLocationID AS InventoryItemSerialNos_InventoryLocationID, 
                True AS _from0
            FROM CallatorContainer.InventoryItemSerialNoSet AS T) AS T2
            ON T1.InventoryItemSerialNos_ID = T2.InventoryItemSerialNos_ID
    ) AS T3");
        }
        
        /// <summary>
        /// Gets the view at the specified index for the extent 'CallatorStoreContainer.ForumPosts'.
        /// </summary>
        /// <returns>The requested view.</returns>
        private KeyValuePair<string, string> GetView94()
        {
            // Combines three sources. FK_ForumPosts_Forums and ForumPostSet are inner-joined, so a
            // post needs both a forum link and an entity row, and PostedByID is renamed
            // MemberPersonID. The self-association ForumPostsForumPosts is left-outer-joined, with
            // its ForumPosts1 end matched to the post ID and its ForumPosts end giving
            // ParentPostID, so a top-level post gets null there. The expression (T3._from1 AND
            // T3._from1 IS NOT NULL) turns that unmatched null flag into false, since null AND
            // false is false. A matched row gives true.
            return new KeyValuePair<string, string>("CallatorStoreContainer.ForumPosts", @"
    SELECT VALUE -- Constructing ForumPosts
        [Callator.Store.ForumPosts](T4.ForumPosts_ID, T4.ForumPosts_Modified, T4.ForumPosts_ModifiedByID, T4.ForumPosts_Post, T4.ForumPosts_PostedOn, T4.ForumPosts_Subject, T4.ForumPosts_MemberPersonID, T4.ForumPosts_ForumID, T4.ForumPosts_ParentPostID)
    FROM (
        SELECT T1.ForumPosts_ID, T2.ForumPosts_Modified, T2.ForumPosts_ModifiedByID, T2.ForumPosts_Post, T2.ForumPosts_PostedOn, T2.ForumPosts_Subject, T2.ForumPosts_MemberPersonID, T1.ForumPosts_ForumID, T3.ForumPosts_ParentPostID, T2._from0, T1._from2, (T3._from1 AND T3._from1 IS NOT NULL) AS _from1
        FROM  (
            SELECT 
                Key(T.ForumPosts).ID AS ForumPosts_ID, 
                Key(T.Forums).ID AS ForumPosts_ForumID, 
                True AS _from2
            FROM CallatorContainer.FK_ForumPosts_Forums AS T) AS T1
            INNER JOIN (
            SELECT 
                T.ID AS ForumPosts_ID, 
                T.Modified AS ForumPosts_Modified, 
                T.ModifiedByID AS ForumPosts_ModifiedByID, 
                T.Post AS ForumPosts_Post, 
                T.PostedOn AS ForumPosts_PostedOn, 
                T.Subject AS ForumPosts_Subject, 
                T.PostedByID AS ForumPosts_MemberPersonID, 
                True AS _from0
            FROM CallatorContainer.ForumPostSet AS T) AS T2
            ON T1.ForumPosts_ID = T2.ForumPosts_ID
            LEFT OUTER JOIN (
            SELECT 
                Key(T.ForumPosts1).ID AS ForumPosts_ID, 
                Key(T.ForumPosts).ID AS ForumPosts_ParentPostID, 
                True AS _from1
            FROM CallatorContainer.ForumPostsForumPosts AS T) AS T3
            ON T1.ForumPosts_ID = T3.ForumPosts_ID
    ) AS T4");
        }
        
        /// <summary>
        /// Gets the view at the specified index for the extent 'CallatorStoreContainer.Forums'.
        /// </summary>
        /// <returns>The requested view.</returns>
        private KeyValuePair<string, string> GetView95()
        {
            // Puts the entity set ForumSet on the left side, unlike the other joined views, and
            // left-outer-joins the FK_Forums_Categories association to it. Every forum entity
            // therefore yields a store row whether or not it has a category. Modified, Name and
            // the other scalars come from T1; only CategoryID comes from T2. Example: forum 4 with
            // no category link gets CategoryID null and _from1 computed as null AND false, which
            // is false. Forum 5 linked to category 2 gets CategoryID 2 and _from1 true.
            return new KeyValuePair<string, string>("CallatorStoreContainer.Forums", @"
    SELECT VALUE -- Constructing Forums
        [Callator.Store.Forums](T3.Forums_ID, T3.Forums_Modified, T3.Forums_ModifiedByID, T3.Forums_Description, T3.Forums_Name, T3.Forums_CategoryID)
    FROM (
        SELECT T1.Forums_ID, T1.Forums_Modified, T1.Forums_ModifiedByID, T1.Forums_Description, T1.Forums_Name, T2.Forums_CategoryID, T1._from0, (T2._from1 AND T2._from1 IS NOT NULL) AS _from1
        FROM  (
            SELECT 
                T.ID AS Forums_ID, 
                T.Modified AS Forums_Modified, 
                T.ModifiedByID AS Forums_ModifiedByID, 
                T.Description AS Forums_Description, 
                T.Name AS Forums_Name, 
                True AS _from0
            FROM CallatorContainer.ForumSet AS T) AS T1
            LEFT OUTER JOIN (
            SELECT 
                Key(T.Forums).ID AS Forums_ID, 
                Key(T.Category).ID AS Forums_CategoryID, 
                True AS _from1
            FROM CallatorContainer.FK_Forums_Categories AS T) AS T2
            ON T1.Forums_ID = T2.Forums_ID
    ) AS T3");
        }
        
        /// <summary>
        /// Gets the view at the specified index for the extent 'CallatorStoreContainer.IncidentStatuses'.
        /// </summary>
        /// <returns>The requested view.</returns>
        private KeyValuePair<string, string> GetView96()
        {
            // Joins CategoryIncidentStatus, whose IncidentStatus and Category ends give ID and
            // CategoryID, with IncidentStatusSet for the descriptive columns. The entity property
            // Default is exposed as the store column isDefault. The alias
            // IncidentStatuses_isDefault must be spelled the same in the inner select, the middle
            // select and the constructor call. Statuses without a category link drop out of the
            // inner join.
            return new KeyValuePair<string, string>("CallatorStoreContainer.IncidentStatuses", @"
    SELECT VALUE -- Constructing IncidentStatuses
        [Callator.Store.IncidentStatuses](T3.IncidentStatuses_ID, T3.IncidentStatuses_Modified, T3.IncidentStatuses_ModifiedByID, T3.IncidentStatuses_Description, T3.IncidentStatuses_ShortName, T3.IncidentStatuses_CompletesIncident, T3.IncidentStatuses_Name, T3.IncidentStatuses_isDefault, T3.IncidentStatuses_CategoryID)
    FROM (
        SELECT T1.IncidentStatuses_ID, T2.IncidentStatuses_Modified, T2.IncidentStatuses_ModifiedByID, T2.IncidentStatuses_Description, T2.IncidentStatuses_ShortName, T2.IncidentStatuses_CompletesIncident, T2.IncidentStatuses_Name, T2.IncidentStatuses_isDefault, T1.IncidentStatuses_CategoryID, T2._from0, T1._from1
        FROM  (
            SELECT 
                Key(T.IncidentStatus).ID AS IncidentStatuses_ID, 
                Key(T.Category).ID AS IncidentStatuses_CategoryID, 
                True AS _from1
            FROM CallatorContainer.CategoryIncidentStatus AS T) AS T1
            INNER JOIN (
            SELECT 
                T.ID AS IncidentStatuses_ID, 
                T.Modified AS IncidentStatuses_Modified, 
                T.ModifiedByID AS IncidentStatuses_ModifiedByID, 
                T.Description AS IncidentStatuses_Description, 
                T.ShortName AS IncidentStatuses_ShortName, 
                T.CompletesIncident AS IncidentStatuses_CompletesIncident, 
                T.Name AS IncidentStatuses_Name, 
                T.Default AS IncidentStatuses_isDefault, 
                True AS _from0
            FROM CallatorContainer.IncidentStatusSet AS T) AS T2
            ON T1.IncidentStatuses_ID = T2.IncidentStatuses_ID
    ) AS T3");
        }
        
        /// <summary>
        /// Gets the view at the specified index for the extent 'CallatorStoreContainer.MemberContactConversation'.
        /// </summary>
        /// <returns>The requested view.</returns>
        private KeyValuePair<string, string> GetView97()
        {
            // Projects ContactInteractionConversationSet as a single source into the
            // MemberContactConversation store table. InteractionID feeds the store column
            // MemberContactID, while EnteredByID, EnteredOn, Note and Internal pass through
            // unchanged. The interaction reference is a scalar property, so no association set is
            // consulted and every conversation entity produces one row.
            return new KeyValuePair<string, string>("CallatorStoreContainer.MemberContactConversation", @"
    SELECT VALUE -- Constructing MemberContactConversation
        [Callator.Store.MemberContactConversation](T1.MemberContactConversation_ID, T1.MemberContactConversation_Modified, T1.MemberContactConversation_ModifiedByID, T1.MemberContactConversation_EnteredByID, T1.MemberContactConversation_EnteredOn, T1.MemberContactConversation_Note, T1.MemberContactConversation_MemberContactID, T1.MemberContactConversation_Internal)
    FROM (
        SELECT 
            T.ID AS MemberContactConversation_ID, 
            T.Modified AS MemberContactConversation_Modified, 
            T.ModifiedByID AS MemberContactConversation_ModifiedByID, 
            T.EnteredByID AS MemberContactConversation_EnteredByID, 
            T.EnteredOn AS MemberContactConversation_EnteredOn, 
            T.Note AS MemberContactConversation_Note, 
            T.InteractionID AS MemberContactConversation_MemberContactID, 
            T.Internal AS MemberContactConversation_Internal, 
            True AS _from0
        FROM CallatorContainer.ContactInteractionConversationSet AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Gets the view at the specified index for the extent 'CallatorStoreContainer.CouponMembers'.
        /// </summary>
        /// <returns>The requested view.</returns>
        private KeyValuePair<string, string> GetView98()
        {
            // Projects CouponContactSet into CouponMembers, renaming the entity's ContactID to the
            // store column MemberID while CouponID keeps its name. Both keys are scalar properties
            // on the entity, so the view needs no join. Example: an entity with ID 3, CouponID 10
            // and ContactID 25 becomes a store row with ID 3, CouponID 10 and MemberID 25.
            return new KeyValuePair<string, string>("CallatorStoreContainer.CouponMembers", @"
    SELECT VALUE -- Constructing CouponMembers
        [Callator.Store.CouponMembers](T1.CouponMembers_ID, T1.CouponMembers_Modified, T1.CouponMembers_ModifiedByID, T1.CouponMembers_CouponID, T1.CouponMembers_MemberID)
    FROM (
        SELECT 
            T.ID AS CouponMembers_ID, 
            T.Modified AS CouponMembers_Modified, 
            T.ModifiedByID AS CouponMembers_ModifiedByID, 
            T.CouponID AS CouponMembers_CouponID, 
            T.ContactID AS CouponMembers_MemberID, 
            True AS _from0
        FROM CallatorContainer.CouponContactSet AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Gets the view at the specified index for the extent 'CallatorStoreContainer.CouponProducts'.
        /// </summary>
        /// <returns>The requested view.</returns>
        private KeyValuePair<string, string> GetView99()
        {
            // Copies each CouponProductSet entity into a CouponProducts row with no renaming and
            // no join. PackageID, ProductID and CouponID are scalar properties, and the store
            // constructor takes them in that order after ID, Modified and ModifiedByID. Nothing
            // filters, so the row count equals the entity count.
            return new KeyValuePair<string, string>("CallatorStoreContainer.CouponProducts", @"
    SELECT VALUE -- Constructing CouponProducts
        [Callator.Store.CouponProducts](T1.CouponProducts_ID, T1.CouponProducts_Modified, T1.CouponProducts_ModifiedByID, T1.CouponProducts_PackageID, T1.CouponProducts_ProductID, T1.CouponProducts_CouponID)
    FROM (
        SELECT 
            T.ID AS CouponProducts_ID, 
            T.Modified AS CouponProducts_Modified, 
            T.ModifiedByID AS CouponProducts_ModifiedByID, 
            T.PackageID AS CouponProducts_PackageID, 
            T.ProductID AS CouponProducts_ProductID, 
            T.CouponID AS CouponProducts_CouponID, 
            True AS _from0
        FROM CallatorContainer.CouponProductSet AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Gets the view at the specified index for the extent 'CallatorStoreContainer.Coupons'.
        /// </summary>
        /// <returns>The requested view.</returns>
        private KeyValuePair<string, string> GetView100()
        {
            // Projects CouponSet straight into the Coupons store table, with all 19 columns
            // keeping their names. ShippingMethodID, like the other references here, is a scalar
            // property, so there is no association lookup. AllProducts and AllContacts are copied
            // as ordinary columns. This query does not read CouponProductSet or CouponContactSet,
            // which feed the CouponProducts and CouponMembers views.
            return new KeyValuePair<string, string>("CallatorStoreContainer.Coupons", @"
    SELECT VALUE -- Constructing Coupons
        [Callator.Store.Coupons](T1.Coupons_ID, T1.Coupons_Modified, T1.Coupons_ModifiedByID, T1.Coupons_CouponCode, T1.Coupons_StartDate, T1.Coupons_EndDate, T1.Coupons_Description, T1.Coupons_PercentOff, T1.Coupons_AmountOff, T1.Coupons_PercentOffAnother, T1.Coupons_MinimumTotal, T1.Coupons_NumUses, T1.Coupons_Type, T1.Coupons_NumUsesPerOrder, T1.Coupons_CurNumUses, T1.Coupons_AmountOffAnother, T1.Coupons_ShippingMethodID, T1.Coupons_AllProducts, T1.Coupons_AllContacts)
    FROM (
        SELECT 
            T.ID AS Coupons_ID, 
            T.Modified AS Coupons_Modified, 
            T.ModifiedByID AS Coupons_ModifiedByID, 
            T.CouponCode AS Coupons_CouponCode, 
            T.StartDate AS Coupons_StartDate, 
            T.EndDate AS Coupons_EndDate, 
            T.Description AS Coupons_Description, 
            T.PercentOff AS Coupons_PercentOff, 
            T.AmountOff AS Coupons_AmountOff, 
            T.PercentOffAnother AS Coupons_PercentOffAnother, 
            T.MinimumTotal AS Coupons_MinimumTotal, 
            T.NumUses AS Coupons_NumUses, 
            T.Type AS Coupons_Type, 
            T.NumUsesPerOrder AS Coupons_NumUsesPerOrder, 
            T.CurNumUses AS Coupons_CurNumUses, 
            T.AmountOffAnother AS Coupons_AmountOffAnother, 
            T.ShippingMethodID AS Coupons_ShippingMethodID, 
            T.AllProducts AS Coupons_AllProducts, 
            T.AllContacts AS Coupons_AllContacts, 
            True AS _from0
        FROM CallatorContainer.CouponSet AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Gets the view at the specified index for the extent 'CallatorStoreContainer.ProductUOMs'.
        /// </summary>
        /// <returns>The requested view.</returns>
        private KeyValuePair<string, string> GetView101()
        {
            // Builds ProductUOMs rows by joining FK_ProductUOMs_Products, whose Product end
            // supplies ProductID, with ProductUnitOfMeasureSet. The entity set supplies Name,
            // QuantityOfDefault, Weight, Length, Width, Height and BarCode. Its name differs from
            // the store table name, so this query is where the two are paired. A unit of measure
            // with no product link is excluded because the join is inner.
            return new KeyValuePair<string, string>("CallatorStoreContainer.ProductUOMs", @"
    SELECT VALUE -- Constructing ProductUOMs
        [Callator.Store.ProductUOMs](T3.ProductUOMs_ID, T3.ProductUOMs_Modified, T3.ProductUOMs_ModifiedByID, T3.ProductUOMs_Name, T3.ProductUOMs_QuantityOfDefault, T3.ProductUOMs_Weight, T3.ProductUOMs_Length, T3.ProductUOMs_Width, T3.ProductUOMs_Height, T3.ProductUOMs_BarCode, T3.ProductUOMs_ProductID)
    FROM (
        SELECT T1.ProductUOMs_ID, T2.ProductUOMs_Modified, T2.ProductUOMs_ModifiedByID, T2.ProductUOMs_Name, T2.ProductUOMs_QuantityOfDefault, T2.ProductUOMs_Weight, T2.ProductUOMs_Length, T2.ProductUOMs_Width, T2.ProductUOMs_Height, T2.ProductUOMs_BarCode, T1.ProductUOMs_ProductID, T2._from0, T1._from1
        FROM  (
            SELECT 
                Key(T.ProductUOMs).ID AS ProductUOMs_ID, 
                Key(T.Product).ID AS ProductUOMs_ProductID, 
                True AS _from1
            FROM CallatorContainer.FK_ProductUOMs_Products AS T) AS T1
            INNER JOIN (
            SELECT 
                T.ID AS ProductUOMs_ID, 
                T.Modified AS ProductUOMs_Modified, 
                T.ModifiedByID AS ProductUOMs_ModifiedByID, 
                T.Name AS ProductUOMs_Name, 
                T.QuantityOfDefault AS ProductUOMs_QuantityOfDefault, 
                T.Weight AS ProductUOMs_Weight, 
                T.Length AS ProductUOMs_Length, 
                T.Width AS ProductUOMs_Width, 
                T.Height AS ProductUOMs_Height, 
                T.BarCode AS ProductUOMs_BarCode, 
                True AS _from0
            FROM CallatorContainer.ProductUnitOfMeasureSet AS T) AS T2
            ON T1.ProductUOMs_ID = T2.ProductUOMs_ID
    ) AS T3");
        }
    }
}
