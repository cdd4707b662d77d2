/*
 * Supplies Entity SQL query views for seventeen entity sets, GetView309 through GetView325, each
 * returned as a pair whose key is the entity set name in CallatorContainer and whose value is a
 * query over one table in CallatorStoreContainer. Every query has the same two layers: an inner
 * SELECT renames store columns to TypeName_Property aliases, adds a constant True AS _from0 column
 * and any foreign key columns, and an outer SELECT VALUE passes those aliases by position to the
 * model type's constructor. Some views then attach references to related entities with
 * RELATIONSHIP(CREATEREF(...)). The methods share no state and each builds its text from scratch,
 * so they can be called in any order. GetView318 and GetView323 assemble their text with a
 * StringBuilder, and the rest return a single literal.
 */
namespace Edm_EntityMappingGeneratedViews
{
    #region Entity Sets

    /// <summary>
    /// Detects changes between model and store that would invalidate the view. The hashed value must be preserved across generations if the set is defined in an EDMX since it is persisted in the mapping portion.
    /// <EntitySetHash>F074580C89DC6B674643A476BD0CB503757907451FC2CEF3A35C95C073B50C3A</EntitySetHash>
    /// </summary>
    public sealed partial class ViewsForBaseEntitySetsF074580C89DC6B674643A476BD0CB503757907451FC2CEF3A35C95C073B50C3A : global::System.Data.Mapping.EntityViewContainer
    {
        #region Extent Views

        /// <summary>
        /// Gets the query view on PressReleaseWebAccess corresponding to the 'CallatorContainer.PressReleaseWebAccess' entity set.
        /// </summary>
        private global::System.Collections.Generic.KeyValuePair<string, string> GetView309()
        {
            // The first string is the key. It has to be the entity set name exactly, so this set
            // carries no "Set" suffix, the same as ProductWebAccess. The second string is Entity
            // SQL. The values inside [Callator.PressReleaseWebAccess](...) are matched to the
            // type's properties by position, so reordering the inner SELECT is harmless but
            // reordering that list is not. Each RELATIONSHIP(CREATEREF(...)) builds a reference to
            // the related row from a key column that the type does not expose as a property. Here
            // there are two: PressReleaseID and WebAccessTypeID.
            return new global::System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.PressReleaseWebAccess", "\r\n    SELECT VALUE -- Constructing PressReleaseWebAccess\r\n        [Callator.PressReleaseWebAccess](T1.PressReleaseWebAccess_ID, T1.PressReleaseWebAccess_Modified, T1.PressReleaseWebAccess_ModifiedByID) WITH \r\n        RELATIONSHIP(CREATEREF(CallatorContainer.PressReleaseSet, ROW(T1.[FK_PressReleaseWebAccess_PressReleases.PressReleases.ID]),[Callator.PressRelease]),[Callator.FK_PressReleaseWebAccess_PressReleases],PressReleaseWebAccess,PressReleases) \r\n        RELATIONSHIP(CREATEREF(CallatorContainer.WebAccessTypeSet, ROW(T1.[FK_PressReleaseWebAccess_WebAccessTypes.WebAccessType.ID]),[Callator.WebAccessType]),[Callator.FK_PressReleaseWebAccess_WebAccessTypes],PressReleaseWebAccess,WebAccessType) \r\n    FROM (\r\n        SELECT \r\n            T.ID AS PressReleaseWebAccess_ID, \r\n            T.Modified AS PressReleaseWebAccess_Modified, \r\n            T.ModifiedByID AS PressReleaseWebAccess_ModifiedByID, \r\n            True AS _from0, \r\n            T.PressReleaseID AS [FK_PressReleaseWebAccess_PressReleases.PressReleases.ID], \r\n            T.WebAccessTypeID AS [FK_PressReleaseWebAccess_WebAccessTypes.WebAccessType.ID]\r\n        FROM CallatorStoreContainer.PressReleaseWebAccess AS T\r\n    ) AS T1");
        }
        /// <summary>
        /// Gets the query view on ProductPhoto corresponding to the 'CallatorContainer.ProductPhotoSet' entity set.
        /// </summary>
        private global::System.Collections.Generic.KeyValuePair<string, string> GetView310()
        {
            // ProductPhoto exposes ProductID as an ordinary property, so this view has no WITH
            // RELATIONSHIP clause and builds no reference. The nine constructor values run from ID
            // to ProductID. The key is ProductPhotoSet while the table is ProductPhotos, and only
            // the key has to equal the entity set name. A new column must be added both to the
            // inner SELECT and at the matching position in the constructor list.
            return new global::System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.ProductPhotoSet", "\r\n    SELECT VALUE -- Constructing ProductPhotoSet\r\n        [Callator.ProductPhoto](T1.ProductPhoto_ID, T1.ProductPhoto_Modified, T1.ProductPhoto_ModifiedByID, T1.ProductPhoto_Caption, T1.ProductPhoto_Photo, T1.ProductPhoto_FileName, T1.ProductPhoto_Thumbnail, T1.ProductPhoto_DefaultImage, T1.ProductPhoto_ProductID)\r\n    FROM (\r\n        SELECT \r\n            T.ID AS ProductPhoto_ID, \r\n            T.Modified AS ProductPhoto_Modified, \r\n            T.ModifiedByID AS ProductPhoto_ModifiedByID, \r\n            T.Caption AS ProductPhoto_Caption, \r\n            T.Photo AS ProductPhoto_Photo, \r\n            T.FileName AS ProductPhoto_FileName, \r\n            T.Thumbnail AS ProductPhoto_Thumbnail, \r\n            T.DefaultImage AS ProductPhoto_DefaultImage, \r\n            T.ProductID AS ProductPhoto_ProductID, \r\n            True AS _from0\r\n        FROM CallatorStoreContainer.ProductPhotos AS T\r\n    ) AS T1");
        }
        /// <summary>
        /// Gets the query view on ProductSpecification corresponding to the 'CallatorContainer.ProductSpecificationSet' entity set.
        /// </summary>
        private global::System.Collections.Generic.KeyValuePair<string, string> GetView311()
        {
            // [Value] is in square brackets because VALUE is an Entity SQL keyword, the same word
            // as in SELECT VALUE, and bare it would not parse. That column surfaces as DBValue,
            // and SpecDescID surfaces as SpecificationID, so property names differ from column
            // names in two places. Both IDs stay plain properties, so no reference is attached.
            return new global::System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.ProductSpecificationSet", "\r\n    SELECT VALUE -- Constructing ProductSpecificationSet\r\n        [Callator.ProductSpecification](T1.ProductSpecification_ID, T1.ProductSpecification_Modified, T1.ProductSpecification_ModifiedByID, T1.ProductSpecification_DBValue, T1.ProductSpecification_SpecificationID, T1.ProductSpecification_ProductID)\r\n    FROM (\r\n        SELECT \r\n            T.ID AS ProductSpecification_ID, \r\n            T.Modified AS ProductSpecification_Modified, \r\n            T.ModifiedByID AS ProductSpecification_ModifiedByID, \r\n            T.[Value] AS ProductSpecification_DBValue, \r\n            T.SpecDescID AS ProductSpecification_SpecificationID, \r\n            T.ProductID AS ProductSpecification_ProductID, \r\n            True AS _from0\r\n        FROM CallatorStoreContainer.ProductSpecs AS T\r\n    ) AS T1");
        }
        /// <summary>
        /// Gets the query view on SpecificationDetail corresponding to the 'CallatorContainer.SpecificationDetailSet' entity set.
        /// </summary>
        private global::System.Collections.Generic.KeyValuePair<string, string> GetView312()
        {
            // SpecificationID becomes a reference into SpecificationSet rather than a property,
            // which is why the constructor takes only four values. Its alias is bracketed because
            // it contains dots, and that same bracketed name must appear inside ROW(...) in the
            // outer query. SpecificationDetails and Specifications are the from and to ends of
            // FK_SpecificationDetails_Specifications.
            return new global::System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.SpecificationDetailSet", "\r\n    SELECT VALUE -- Constructing SpecificationDetailSet\r\n        [Callator.SpecificationDetail](T1.SpecificationDetail_ID, T1.SpecificationDetail_Modified, T1.SpecificationDetail_ModifiedByID, T1.SpecificationDetail_ValueItem) WITH \r\n        RELATIONSHIP(CREATEREF(CallatorContainer.SpecificationSet, ROW(T1.[FK_SpecificationDetails_Specifications.Specifications.ID]),[Callator.Specification]),[Callator.FK_SpecificationDetails_Specifications],SpecificationDetails,Specifications) \r\n    FROM (\r\n        SELECT \r\n            T.ID AS SpecificationDetail_ID, \r\n            T.Modified AS SpecificationDetail_Modified, \r\n            T.ModifiedByID AS SpecificationDetail_ModifiedByID, \r\n            T.ValueItem AS SpecificationDetail_ValueItem, \r\n            True AS _from0, \r\n            T.SpecificationID AS [FK_SpecificationDetails_Specifications.Specifications.ID]\r\n        FROM CallatorStoreContainer.SpecificationDetails AS T\r\n    ) AS T1");
        }
        /// <summary>
        /// Gets the query view on SpecificationDetailLocalization corresponding to the 'CallatorContainer.SpecificationDetailLocalizationSet' entity set.
        /// </summary>
        private global::System.Collections.Generic.KeyValuePair<string, string> GetView313()
        {
            // Two similar columns play different roles here. SpecID goes to the constructor as a
            // property, while SpecDetailID feeds CREATEREF into SpecificationDetailSet. Swapping
            // them would point each localization at the wrong parent, and the view itself would
            // report no error. The reference alias uses only underscores, so it needs no square
            // brackets.
            return new global::System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.SpecificationDetailLocalizationSet", "\r\n    SELECT VALUE -- Constructing SpecificationDetailLocalizationSet\r\n        [Callator.SpecificationDetailLocalization](T1.SpecificationDetailLocalization_ID, T1.SpecificationDetailLocalization_Modified, T1.SpecificationDetailLocalization_ModifiedByID, T1.SpecificationDetailLocalization_RegionID, T1.SpecificationDetailLocalization_ValueItem, T1.SpecificationDetailLocalization_SpecID) WITH \r\n        RELATIONSHIP(CREATEREF(CallatorContainer.SpecificationDetailSet, ROW(T1.SpecificationDetailSpecificationDetailsLocalized_SpecificationDetail_ID),[Callator.SpecificationDetail]),[Callator.SpecificationDetailSpecificationDetailsLocalized],SpecificationDetailsLocalized,SpecificationDetail) \r\n    FROM (\r\n        SELECT \r\n            T.ID AS SpecificationDetailLocalization_ID, \r\n            T.Modified AS SpecificationDetailLocalization_Modified, \r\n            T.ModifiedByID AS SpecificationDetailLocalization_ModifiedByID, \r\n            T.RegionID AS SpecificationDetailLocalization_RegionID, \r\n            T.ValueItem AS SpecificationDetailLocalization_ValueItem, \r\n            T.SpecID AS SpecificationDetailLocalization_SpecID, \r\n            True AS _from0, \r\n            T.SpecDetailID AS SpecificationDetailSpecificationDetailsLocalized_SpecificationDetail_ID\r\n        FROM CallatorStoreContainer.SpecificationDetailsLocalized AS T\r\n    ) AS T1");
        }
        /// <summary>
        /// Gets the query view on Specification corresponding to the 'CallatorContainer.SpecificationSet' entity set.
        /// </summary>
        private global::System.Collections.Generic.KeyValuePair<string, string> GetView314()
        {
            // The Type column is converted with CAST into the Callator.CustomDataDataTypes model
            // type and surfaces as DataType. If the stored number has no matching member in that
            // type, it still passes through as a raw value. The view does not check it against the
            // members. Changing the column's store type, or the model type's underlying type,
            // means this CAST must change too.
            return new global::System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.SpecificationSet", "\r\n    SELECT VALUE -- Constructing SpecificationSet\r\n        [Callator.Specification](T1.Specification_ID, T1.Specification_Modified, T1.Specification_ModifiedByID, T1.Specification_Name, T1.Specification_Description, T1.Specification_DataType, T1.Specification_Format, T1.Specification_Rank, T1.Specification_ShowInProductComparison, T1.Specification_ShowOnWebSite, T1.Specification_ShowInGuidedSearch) WITH \r\n        RELATIONSHIP(CREATEREF(CallatorContainer.CategorySet, ROW(T1.CategorySpecification_Category_ID),[Callator.Category]),[Callator.CategorySpecification],Specification,Category) \r\n    FROM (\r\n        SELECT \r\n            T.ID AS Specification_ID, \r\n            T.Modified AS Specification_Modified, \r\n            T.ModifiedByID AS Specification_ModifiedByID, \r\n            T.Name AS Specification_Name, \r\n            T.Description AS Specification_Description, \r\n            CAST(T.Type AS [Callator.CustomDataDataTypes]) AS Specification_DataType, \r\n            T.Format AS Specification_Format, \r\n            T.Rank AS Specification_Rank, \r\n            T.ShowInProductComparison AS Specification_ShowInProductComparison, \r\n            T.ShowOnWebSite AS Specification_ShowOnWebSite, \r\n            T.ShowInGuidedSearch AS Specification_ShowInGuidedSearch, \r\n            True AS _from0, \r\n            T.CategoryID AS CategorySpecification_Category_ID\r\n        FROM CallatorStoreContainer.Specifications AS T\r\n    ) AS T1");
        }
        /// <summary>
        /// Gets the query view on SpecificationLocalization corresponding to the 'CallatorContainer.SpecificationLocalizationSet' entity set.
        /// </summary>
        private global::System.Collections.Generic.KeyValuePair<string, string> GetView315()
        {
            // Here SpecID is the key of the reference into SpecificationSet and is not a property,
            // unlike in GetView313. The constructor lists Description before Name. Because values
            // bind by position, swapping those two entries would load names into descriptions and
            // descriptions into names.
            return new global::System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.SpecificationLocalizationSet", "\r\n    SELECT VALUE -- Constructing SpecificationLocalizationSet\r\n        [Callator.SpecificationLocalization](T1.SpecificationLocalization_ID, T1.SpecificationLocalization_Modified, T1.SpecificationLocalization_ModifiedByID, T1.SpecificationLocalization_Description, T1.SpecificationLocalization_Name, T1.SpecificationLocalization_RegionID) WITH \r\n        RELATIONSHIP(CREATEREF(CallatorContainer.SpecificationSet, ROW(T1.[FK_SpecificationsLocalized_Specifications.Specifications.ID]),[Callator.Specification]),[Callator.FK_SpecificationsLocalized_Specifications],SpecificationsLocalized,Specifications) \r\n    FROM (\r\n        SELECT \r\n            T.ID AS SpecificationLocalization_ID, \r\n            T.Modified AS SpecificationLocalization_Modified, \r\n            T.ModifiedByID AS SpecificationLocalization_ModifiedByID, \r\n            T.Description AS SpecificationLocalization_Description, \r\n            T.Name AS SpecificationLocalization_Name, \r\n            T.RegionID AS SpecificationLocalization_RegionID, \r\n            True AS _from0, \r\n            T.SpecID AS [FK_SpecificationsLocalized_Specifications.Specifications.ID]\r\n        FROM CallatorStoreContainer.SpecificationsLocalized AS T\r\n    ) AS T1");
        }
        /// <summary>
        /// Gets the query view on ProductWebSite corresponding to the 'CallatorContainer.ProductCompanyDivisionWebSiteSet' entity set.
        /// </summary>
        private global::System.Collections.Generic.KeyValuePair<string, string> GetView316()
        {
            // The key is ProductCompanyDivisionWebSiteSet, while the type is
            // Callator.ProductWebSite and the source table is ProductCompanyDivisionWebSites.
            // The store column CompanyDivisionWebSiteID arrives as WebSiteID. All of these names
            // must stay as they are for the view to match the model.
            return new global::System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.ProductCompanyDivisionWebSiteSet", "\r\n    SELECT VALUE -- Constructing ProductCompanyDivisionWebSiteSet\r\n        [Callator.ProductWebSite](T1.ProductWebSite_ID, T1.ProductWebSite_Modified, T1.ProductWebSite_ModifiedByID, T1.ProductWebSite_Visible, T1.ProductWebSite_ListingMultiplier, T1.ProductWebSite_URL, T1.ProductWebSite_PageTitle, T1.ProductWebSite_PageDescription, T1.ProductWebSite_PageKeywords, T1.ProductWebSite_ProductID, T1.ProductWebSite_WebSiteID)\r\n    FROM (\r\n        SELECT \r\n            T.ID AS ProductWebSite_ID, \r\n            T.Modified AS ProductWebSite_Modified, \r\n            T.ModifiedByID AS ProductWebSite_ModifiedByID, \r\n            T.Visible AS ProductWebSite_Visible, \r\n            T.ListingMultiplier AS ProductWebSite_ListingMultiplier, \r\n            T.URL AS ProductWebSite_URL, \r\n            T.PageTitle AS ProductWebSite_PageTitle, \r\n            T.PageDescription AS ProductWebSite_PageDescription, \r\n            T.PageKeywords AS ProductWebSite_PageKeywords, \r\n            T.ProductID AS ProductWebSite_ProductID, \r\n            T.CompanyDivisionWebSiteID AS ProductWebSite_WebSiteID, \r\n            True AS _from0\r\n        FROM CallatorStoreContainer.ProductCompanyDivisionWebSites AS T\r\n    ) AS T1");
        }
        /// <summary>
        /// Gets the query view on ProductCustomPage corresponding to the 'CallatorContainer.ProductCustomPageSet' entity set.
        /// </summary>
        private global::System.Collections.Generic.KeyValuePair<string, string> GetView317()
        {
            // ProductCustomPage takes fifteen constructor values, from ID to Public. ProductID
            // becomes a reference into ProductSet over FK_ProductCustomPages_Products, whose ends
            // are ProductCustomPages and Product. Type and Rank are plain properties here. The
            // localized view built in GetView318 carries neither of them.
            return new global::System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.ProductCustomPageSet", "\r\n    SELECT VALUE -- Constructing ProductCustomPageSet\r\n        [Callator.ProductCustomPage](T1.ProductCustomPage_ID, T1.ProductCustomPage_Modified, T1.ProductCustomPage_ModifiedByID, T1.ProductCustomPage_Type, T1.ProductCustomPage_MenuText, T1.ProductCustomPage_CustomPage, T1.ProductCustomPage_PresentationXML, T1.ProductCustomPage_Rank, T1.ProductCustomPage_LinkFolder, T1.ProductCustomPage_Image, T1.ProductCustomPage_PageTitle, T1.ProductCustomPage_Keywords, T1.ProductCustomPage_Description, T1.ProductCustomPage_ExternalLink, T1.ProductCustomPage_Public) WITH \r\n        RELATIONSHIP(CREATEREF(CallatorContainer.ProductSet, ROW(T1.[FK_ProductCustomPages_Products.Product.ID]),[Callator.Product]),[Callator.FK_ProductCustomPages_Products],ProductCustomPages,Product) \r\n    FROM (\r\n        SELECT \r\n            T.ID AS ProductCustomPage_ID, \r\n            T.Modified AS ProductCustomPage_Modified, \r\n            T.ModifiedByID AS ProductCustomPage_ModifiedByID, \r\n            T.Type AS ProductCustomPage_Type, \r\n            T.MenuText AS ProductCustomPage_MenuText, \r\n            T.CustomPage AS ProductCustomPage_CustomPage, \r\n            T.PresentationXML AS ProductCustomPage_PresentationXML, \r\n            T.Rank AS ProductCustomPage_Rank, \r\n            T.LinkFolder AS ProductCustomPage_LinkFolder, \r\n            T.Image AS ProductCustomPage_Image, \r\n            T.PageTitle AS ProductCustomPage_PageTitle, \r\n            T.Keywords AS ProductCustomPage_Keywords, \r\n            T.Description AS ProductCustomPage_Description, \r\n            T.ExternalLink AS ProductCustomPage_ExternalLink, \r\n            T.Public AS ProductCustomPage_Public, \r\n            True AS _from0, \r\n            T.ProductID AS [FK_ProductCustomPages_Products.Product.ID]\r\n        FROM CallatorStoreContainer.ProductCustomPages AS T\r\n    ) AS T1");
        }
        /// <summary>
        /// Gets the query view on ProductCustomPageLocalization corresponding to the 'CallatorContainer.ProductCustomPageLocalizationSet' entity set.
        /// </summary>
        private global::System.Collections.Generic.KeyValuePair<string, string> GetView318()
        {
            // The capacity is only a starting size for the buffer, so the text still comes out
            // whole if it runs longer than 2166 characters. The pieces below are cut at fixed
            // widths, often in the middle of a word, for example "_Modifie" followed by "dByID".
            // Edit them only as one joined string, because a dropped or doubled piece silently
            // breaks a name in the query.
            global::System.Text.StringBuilder builder = new global::System.Text.StringBuilder(2166);
            // Opens the outer SELECT VALUE. The type name is cut after [Callator and resumes with
            // .ProductCustomPageLocalization in the next piece.
            builder.Append("\r\n    SELECT VALUE -- Constructing ProductCustomPageLocalizationSet\r\n        [Callator");
            builder.Append(".ProductCustomPageLocalization](T1.ProductCustomPageLocalization_ID, T1.");
            builder.Append("ProductCustomPageLocalization_Modified, T1.ProductCustomPageLocalization_Modifie");
            // The property name CustomPage is split here as ...Localizati followed by
            // on_CustomPage, so neither piece alone shows the full alias.
            builder.Append("dByID, T1.ProductCustomPageLocalization_MenuText, T1.ProductCustomPageLocalizati");
            builder.Append("on_CustomPage, T1.ProductCustomPageLocalization_PresentationXML, T1.ProductCusto");
            // LinkFolder and Image are the seventh and eighth constructor values, and the prefix
            // of the ninth, PageTitle, is cut as T1.Product before
            // CustomPageLocalization_PageTitle.
            builder.Append("mPageLocalization_LinkFolder, T1.ProductCustomPageLocalization_Image, T1.Product");
            builder.Append("CustomPageLocalization_PageTitle, T1.ProductCustomPageLocalization_Keywords, T1.");
            // RegionID is split as _Regi followed by onID. It sits twelfth in the constructor,
            // just before ExternalLink.
            builder.Append("ProductCustomPageLocalization_Description, T1.ProductCustomPageLocalization_Regi");
            // After ExternalLink, the thirteenth and last constructor value, WITH closes the list
            // and the single RELATIONSHIP clause begins. Its arguments continue over the next
            // three pieces.
            builder.Append("onID, T1.ProductCustomPageLocalization_ExternalLink) WITH \r\n        RELATIONSHIP");
            // The reference targets ProductCustomPageSet, the set built by GetView317. Its key
            // comes from a bracketed foreign key alias whose dotted name is cut after
            // _ProductCustomPag.
            builder.Append("(CREATEREF(CallatorContainer.ProductCustomPageSet, ROW(T1.[FK_ProductCustomPag");
            builder.Append("esLocalized_ProductCustomPages.ProductCustomPages.ID]),[Callator.ProductCustom");
            // The association is FK_ProductCustomPagesLocalized_ProductCustomPages, with ends
            // ProductCustomPagesLocalized and ProductCustomPages. The first end name is cut as
            // ProductCus followed by tomPagesLocalized.
            builder.Append("Page]),[Callator.FK_ProductCustomPagesLocalized_ProductCustomPages],ProductCus");
            // Closes the outer query and opens the inner SELECT. The indentation of the first
            // inner column is split, and the last space arrives with the next piece, which changes
            // only whitespace.
            builder.Append("tomPagesLocalized,ProductCustomPages) \r\n    FROM (\r\n        SELECT \r\n           ");
            // Each inner column is renamed to ProductCustomPageLocalization_ plus the property
            // name. These aliases must equal the T1. names in the constructor letter for letter,
            // or the outer query refers to a column that does not exist.
            builder.Append(" T.ID AS ProductCustomPageLocalization_ID, \r\n            T.Modified AS ProductCu");
            builder.Append("stomPageLocalization_Modified, \r\n            T.ModifiedByID AS ProductCustomPage");
            builder.Append("Localization_ModifiedByID, \r\n            T.MenuText AS ProductCustomPageLocaliza");
            builder.Append("tion_MenuText, \r\n            T.CustomPage AS ProductCustomPageLocalization_Custo");
            builder.Append("mPage, \r\n            T.PresentationXML AS ProductCustomPageLocalization_Presenta");
            builder.Append("tionXML, \r\n            T.LinkFolder AS ProductCustomPageLocalization_LinkFolder,");
            builder.Append(" \r\n            T.Image AS ProductCustomPageLocalization_Image, \r\n            T.P");
            builder.Append("ageTitle AS ProductCustomPageLocalization_PageTitle, \r\n            T.Keywords AS");
            builder.Append(" ProductCustomPageLocalization_Keywords, \r\n            T.Description AS ProductC");
            // RegionID is projected after Description and before ExternalLink, the same order the
            // constructor uses. Inner order alone does not bind values, though.
            builder.Append("ustomPageLocalization_Description, \r\n            T.RegionID AS ProductCustomPage");
            builder.Append("Localization_RegionID, \r\n            T.ExternalLink AS ProductCustomPageLocaliza");
            // True AS _from0 follows all property columns and precedes the foreign key column, the
            // same placement the literal views use.
            builder.Append("tion_ExternalLink, \r\n            True AS _from0, \r\n            T.ProductCustomPa");
            // ProductCustomPageID is the store column that feeds CREATEREF. Its bracketed alias
            // closes at the start of the next piece.
            builder.Append("geID AS [FK_ProductCustomPagesLocalized_ProductCustomPages.ProductCustomPages.ID");
            // Names ProductCustomPagesLocalized as the single source table and closes the inner
            // query.
            builder.Append("]\r\n        FROM CallatorStoreContainer.ProductCustomPagesLocalized AS T\r\n    )");
            // The final piece adds T1, the alias every outer column reference depends on. Leaving
            // it out breaks all T1. names.
            builder.Append(" AS T1");
            // ToString joins the pieces in Append order. The key differs from the type name
            // ProductCustomPageLocalization only by the Set suffix.
            return new global::System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.ProductCustomPageLocalizationSet", builder.ToString());
        }
        /// <summary>
        /// Gets the query view on ProductRelatedProduct corresponding to the 'CallatorContainer.ProductAccessorySet' entity set.
        /// </summary>
        private global::System.Collections.Generic.KeyValuePair<string, string> GetView319()
        {
            // The constructed type is Callator.ProductAccessory, read from the
            // ProductRelatedProducts table into ProductAccessorySet. RelatedProductID surfaces as
            // AccessoryID. It and ProductID both stay scalar properties, so no reference is
            // attached to the seven-value constructor.
            return new global::System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.ProductAccessorySet", "\r\n    SELECT VALUE -- Constructing ProductAccessorySet\r\n        [Callator.ProductAccessory](T1.ProductAccessory_ID, T1.ProductAccessory_Modified, T1.ProductAccessory_ModifiedByID, T1.ProductAccessory_Description, T1.ProductAccessory_Price, T1.ProductAccessory_ProductID, T1.ProductAccessory_AccessoryID)\r\n    FROM (\r\n        SELECT \r\n            T.ID AS ProductAccessory_ID, \r\n            T.Modified AS ProductAccessory_Modified, \r\n            T.ModifiedByID AS ProductAccessory_ModifiedByID, \r\n            T.Description AS ProductAccessory_Description, \r\n            T.Price AS ProductAccessory_Price, \r\n            T.ProductID AS ProductAccessory_ProductID, \r\n            T.RelatedProductID AS ProductAccessory_AccessoryID, \r\n            True AS _from0\r\n        FROM CallatorStoreContainer.ProductRelatedProducts AS T\r\n    ) AS T1");
        }
        /// <summary>
        /// Gets the query view on ProductReview corresponding to the 'CallatorContainer.ProductReviewSet' entity set.
        /// </summary>
        private global::System.Collections.Generic.KeyValuePair<string, string> GetView320()
        {
            // ReviewByID surfaces as ContactPersonID, so queries against the model use the latter
            // name while the table keeps the former. The remaining columns keep their names,
            // giving nine values and no references.
            return new global::System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.ProductReviewSet", "\r\n    SELECT VALUE -- Constructing ProductReviewSet\r\n        [Callator.ProductReview](T1.ProductReview_ID, T1.ProductReview_Modified, T1.ProductReview_ModifiedByID, T1.ProductReview_Authorized, T1.ProductReview_Date, T1.ProductReview_Rating, T1.ProductReview_Review, T1.ProductReview_ContactPersonID, T1.ProductReview_ProductID)\r\n    FROM (\r\n        SELECT \r\n            T.ID AS ProductReview_ID, \r\n            T.Modified AS ProductReview_Modified, \r\n            T.ModifiedByID AS ProductReview_ModifiedByID, \r\n            T.Authorized AS ProductReview_Authorized, \r\n            T.Date AS ProductReview_Date, \r\n            T.Rating AS ProductReview_Rating, \r\n            T.Review AS ProductReview_Review, \r\n            T.ReviewByID AS ProductReview_ContactPersonID, \r\n            T.ProductID AS ProductReview_ProductID, \r\n            True AS _from0\r\n        FROM CallatorStoreContainer.ProductReviews AS T\r\n    ) AS T1");
        }
        /// <summary>
        /// Gets the query view on ProductWebAccess corresponding to the 'CallatorContainer.ProductWebAccess' entity set.
        /// </summary>
        private global::System.Collections.Generic.KeyValuePair<string, string> GetView321()
        {
            // Unlike GetView309, where the same two kinds of ID become references, this view keeps
            // ProductID and WebAccessTypeID as properties and has no RELATIONSHIP clause. That is
            // why its five constructor values include both IDs.
            return new global::System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.ProductWebAccess", "\r\n    SELECT VALUE -- Constructing ProductWebAccess\r\n        [Callator.ProductWebAccess](T1.ProductWebAccess_ID, T1.ProductWebAccess_Modified, T1.ProductWebAccess_ModifiedByID, T1.ProductWebAccess_ProductID, T1.ProductWebAccess_WebAccessTypeID)\r\n    FROM (\r\n        SELECT \r\n            T.ID AS ProductWebAccess_ID, \r\n            T.Modified AS ProductWebAccess_Modified, \r\n            T.ModifiedByID AS ProductWebAccess_ModifiedByID, \r\n            T.ProductID AS ProductWebAccess_ProductID, \r\n            T.WebAccessTypeID AS ProductWebAccess_WebAccessTypeID, \r\n            True AS _from0\r\n        FROM CallatorStoreContainer.ProductWebAccess AS T\r\n    ) AS T1");
        }
        /// <summary>
        /// Gets the query view on RFQDetail corresponding to the 'CallatorContainer.RFQDetailSet' entity set.
        /// </summary>
        private global::System.Collections.Generic.KeyValuePair<string, string> GetView322()
        {
            // The set is RFQDetailSet but the table is MemberRFQDetails. MemberRFQID becomes a
            // reference into RFQSet, the set built by GetView323. The ends MemberRFQDetails and
            // MemberRFQs come from the association and are not entity set names.
            return new global::System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.RFQDetailSet", "\r\n    SELECT VALUE -- Constructing RFQDetailSet\r\n        [Callator.RFQDetail](T1.RFQDetail_ID, T1.RFQDetail_Modified, T1.RFQDetail_ModifiedByID, T1.RFQDetail_Item, T1.RFQDetail_Units, T1.RFQDetail_CompetitivePrice) WITH \r\n        RELATIONSHIP(CREATEREF(CallatorContainer.RFQSet, ROW(T1.[FK_MemberRFQDetails_MemberRFQs.MemberRFQs.ID]),[Callator.RFQ]),[Callator.FK_MemberRFQDetails_MemberRFQs],MemberRFQDetails,MemberRFQs) \r\n    FROM (\r\n        SELECT \r\n            T.ID AS RFQDetail_ID, \r\n            T.Modified AS RFQDetail_Modified, \r\n            T.ModifiedByID AS RFQDetail_ModifiedByID, \r\n            T.Item AS RFQDetail_Item, \r\n            T.Units AS RFQDetail_Units, \r\n            T.CompetitivePrice AS RFQDetail_CompetitivePrice, \r\n            True AS _from0, \r\n            T.MemberRFQID AS [FK_MemberRFQDetails_MemberRFQs.MemberRFQs.ID]\r\n        FROM CallatorStoreContainer.MemberRFQDetails AS T\r\n    ) AS T1");
        }
        /// <summary>
        /// Gets the query view on RFQ corresponding to the 'CallatorContainer.RFQSet' entity set.
        /// </summary>
        private global::System.Collections.Generic.KeyValuePair<string, string> GetView323()
        {
            // Like GetView318, this view is assembled piece by piece, starting from a
            // 2311-character buffer.
            global::System.Text.StringBuilder builder = new global::System.Text.StringBuilder(2311);
            // The alias T1 is split here, with T ending this piece and 1. starting the next.
            builder.Append("\r\n    SELECT VALUE -- Constructing RFQSet\r\n        [Callator.RFQ](T1.RFQ_ID, T");
            builder.Append("1.RFQ_Modified, T1.RFQ_ModifiedByID, T1.RFQ_Date, T1.RFQ_DateOfEntry, T1.RFQ_Ent");
            // EnteredByID is cut as RFQ_Ent followed by eredByID, and SalesRepID follows as the
            // seventh value.
            builder.Append("eredByID, T1.RFQ_SalesRepID, T1.RFQ_Organization, T1.RFQ_Address, T1.RFQ_Phone, ");
            builder.Append("T1.RFQ_ContactPersonID, T1.RFQ_DueDate, T1.RFQ_DeliveryRequirements, T1.RFQ_Prev");
            // PreviousPerchaseInfo is cut as RFQ_Prev followed by iousPerchaseInfo. Its spelling
            // must match the inner alias, which appears later, exactly.
            builder.Append("iousPerchaseInfo, T1.RFQ_RequestTotal, T1.RFQ_Notes, T1.RFQ_Fax, T1.RFQ_Email, T");
            builder.Append("1.RFQ_WebSite, T1.RFQ_ReferenceNo, T1.RFQ_HoldPriceUntil, T1.RFQ_ContactName, T1");
            // The constructor closes after RFQ_Complete, its twenty-fourth value, and two
            // RELATIONSHIP clauses follow. The set name CallatorContainer is cut as Callator
            // followed by Container.
            builder.Append(".RFQ_HoldPriceDays, T1.RFQ_Complete) WITH \r\n        RELATIONSHIP(CREATEREF(Callator");
            // The first reference points into CompanyDivisionSet. Its dotted, bracketed key alias
            // is cut mid-word, as Compan followed by yDivision.
            builder.Append("Container.CompanyDivisionSet, ROW(T1.[FK_MemberRFQs_CompanyDivisions.Compan");
            builder.Append("yDivision.ID]),[Callator.CompanyDivision]),[Callator.FK_MemberRFQs_CompanyDi");
            builder.Append("visions],MemberRFQs,CompanyDivision) \r\n        RELATIONSHIP(CREATEREF(Callator");
            // The second reference uses MemberID, aliased as FK_MemberRFQs_Members.Contact.ID. It
            // points into ContactSet with ends MemberRFQs and Contact.
            builder.Append("Container.ContactSet, ROW(T1.[FK_MemberRFQs_Members.Contact.ID]),[Callator.Con");
            // The trailing spaces here and the leading spaces of the next piece together form one
            // indentation. Entity SQL ignores whitespace, so this split is harmless.
            builder.Append("tact]),[Callator.FK_MemberRFQs_Members],MemberRFQs,Contact) \r\n    FROM (\r\n    ");
            builder.Append("    SELECT \r\n            T.ID AS RFQ_ID, \r\n            T.Modified AS RFQ_Modifie");
            builder.Append("d, \r\n            T.ModifiedByID AS RFQ_ModifiedByID, \r\n            T.Date AS RFQ");
            builder.Append("_Date, \r\n            T.DateOfEntry AS RFQ_DateOfEntry, \r\n            T.EnteredBy");
            builder.Append("ID AS RFQ_EnteredByID, \r\n            T.SalesRepID AS RFQ_SalesRepID, \r\n         ");
            // The line break is split, with \r ending this piece and \n starting the next. Each is
            // a whole escape sequence, so the text is unchanged. A cut between a backslash and its
            // letter would leave an unterminated string that does not compile.
            builder.Append("   T.Organization AS RFQ_Organization, \r\n            T.Address AS RFQ_Address, \r");
            builder.Append("\n            T.Phone AS RFQ_Phone, \r\n            T.ContactPersonID AS RFQ_Contac");
            builder.Append("tPersonID, \r\n            T.DueDate AS RFQ_DueDate, \r\n            T.DeliveryRequi");
            builder.Append("rements AS RFQ_DeliveryRequirements, \r\n            T.PreviousPerchaseInfo AS RFQ");
            builder.Append("_PreviousPerchaseInfo, \r\n            T.RequestTotal AS RFQ_RequestTotal, \r\n     ");
            builder.Append("       T.Notes AS RFQ_Notes, \r\n            T.Fax AS RFQ_Fax, \r\n            T.Ema");
            builder.Append("il AS RFQ_Email, \r\n            T.WebSite AS RFQ_WebSite, \r\n            T.Referen");
            builder.Append("ceNo AS RFQ_ReferenceNo, \r\n            T.HoldPriceUntil AS RFQ_HoldPriceUntil, \r");
            builder.Append("\n            T.ContactName AS RFQ_ContactName, \r\n            T.HoldPriceDays AS ");
            // After True AS _from0 come the two foreign key columns. They feed CREATEREF and are
            // not constructor values.
            builder.Append("RFQ_HoldPriceDays, \r\n            T.Complete AS RFQ_Complete, \r\n            True ");
            builder.Append("AS _from0, \r\n            T.CompanyDivisionID AS [FK_MemberRFQs_CompanyDivisions.");
            // MemberID takes the dotted alias that ROW(...) in the second RELATIONSHIP clause
            // refers to.
            builder.Append("CompanyDivision.ID], \r\n            T.MemberID AS [FK_MemberRFQs_Members.Contact.");
            // Reads from the MemberRFQs table and closes with the T1 alias.
            builder.Append("ID]\r\n        FROM CallatorStoreContainer.MemberRFQs AS T\r\n    ) AS T1");
            // The key is RFQSet, matching the CREATEREF target used in GetView322.
            return new global::System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.RFQSet", builder.ToString());
        }
        /// <summary>
        /// Gets the query view on ShippingService corresponding to the 'CallatorContainer.ShippingServiceSet' entity set.
        /// </summary>
        private global::System.Collections.Generic.KeyValuePair<string, string> GetView324()
        {
            // CompanyDivisionID becomes a reference into CompanyDivisionSet over
            // CompanyDivisionShippingService, whose ends are ShippingService and CompanyDivision.
            // The alias has no dots, so it is not bracketed, the same form as in GetView313 and
            // GetView314.
            return new global::System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.ShippingServiceSet", "\r\n    SELECT VALUE -- Constructing ShippingServiceSet\r\n        [Callator.ShippingService](T1.ShippingService_ID, T1.ShippingService_Modified, T1.ShippingService_ModifiedByID, T1.ShippingService_ServiceName, T1.ShippingService_ServiceObjectType) WITH \r\n        RELATIONSHIP(CREATEREF(CallatorContainer.CompanyDivisionSet, ROW(T1.CompanyDivisionShippingService_CompanyDivision_ID),[Callator.CompanyDivision]),[Callator.CompanyDivisionShippingService],ShippingService,CompanyDivision) \r\n    FROM (\r\n        SELECT \r\n            T.ID AS ShippingService_ID, \r\n            T.Modified AS ShippingService_Modified, \r\n            T.ModifiedByID AS ShippingService_ModifiedByID, \r\n            T.ServiceName AS ShippingService_ServiceName, \r\n            T.ServiceObjectType AS ShippingService_ServiceObjectType, \r\n            True AS _from0, \r\n            T.CompanyDivisionID AS CompanyDivisionShippingService_CompanyDivision_ID\r\n        FROM CallatorStoreContainer.ShippingServices AS T\r\n    ) AS T1");
        }
        /// <summary>
        /// Gets the query view on ShippingServiceSetting corresponding to the 'CallatorContainer.ShippingServiceSettingSet' entity set.
        /// </summary>
        private global::System.Collections.Generic.KeyValuePair<string, string> GetView325()
        {
            // [Value] is bracketed for the same keyword reason as in GetView311. DataType is
            // copied as stored, with no CAST as in GetView314. ShippingServiceID becomes a
            // reference into ShippingServiceSet, the set built by GetView324, over ends
            // ShippingServiceSettings and ShippingServices.
            return new global::System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.ShippingServiceSettingSet", "\r\n    SELECT VALUE -- Constructing ShippingServiceSettingSet\r\n        [Callator.ShippingServiceSetting](T1.ShippingServiceSetting_ID, T1.ShippingServiceSetting_Modified, T1.ShippingServiceSetting_ModifiedByID, T1.ShippingServiceSetting_DataType, T1.ShippingServiceSetting_FriendlyName, T1.ShippingServiceSetting_PropertyName, T1.ShippingServiceSetting_UserEditable, T1.ShippingServiceSetting_Value) WITH \r\n        RELATIONSHIP(CREATEREF(CallatorContainer.ShippingServiceSet, ROW(T1.[FK_ShippingServiceSettings_ShippingServices.ShippingServices.ID]),[Callator.ShippingService]),[Callator.FK_ShippingServiceSettings_ShippingServices],ShippingServiceSettings,ShippingServices) \r\n    FROM (\r\n        SELECT \r\n            T.ID AS ShippingServiceSetting_ID, \r\n            T.Modified AS ShippingServiceSetting_Modified, \r\n            T.ModifiedByID AS ShippingServiceSetting_ModifiedByID, \r\n            T.DataType AS ShippingServiceSetting_DataType, \r\n            T.FriendlyName AS ShippingServiceSetting_FriendlyName, \r\n            T.PropertyName AS ShippingServiceSetting_PropertyName, \r\n            T.UserEditable AS ShippingServiceSetting_UserEditable, \r\n            T.[Value] AS ShippingServiceSetting_Value, \r\n            True AS _from0, \r\n            T.ShippingServiceID AS [FK_ShippingServiceSettings_ShippingServices.ShippingServices.ID]\r\n        FROM CallatorStoreContainer.ShippingServiceSettings AS T\r\n    ) AS T1");
        }
        #endregion
    }
    
    #endregion
}
