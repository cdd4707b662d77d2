/*
 * Supplies Entity Framework with prebuilt query mapping views, so it does not have to build them
 * from the mapping at run time. Each GetViewN method returns one pair. The key is an entity set
 * name qualified by the conceptual container name. The value is an Entity SQL query that reads one
 * store table through alias T, renames its columns in an inner SELECT aliased T1, and passes them
 * positionally to the conceptual type's constructor. The methods share no state, and none depends
 * on another having run first. Three assemble the text with a StringBuilder; two return a verbatim
 * literal.
 */
namespace Edm_EntityMappingGeneratedViews
{
    using System.Collections.Generic;
    using System.Data.Mapping;
    
    /// <summary>
    /// Dictionary of generated view pairs. Key is an extent. View is a view of extent over tables.
    /// </summary>
    public sealed partial class ViewsForBaseEntitySetsF074580C89DC6B674643A476BD0CB503757907451FC2CEF3A35C95C073B50C3A : EntityViewContainer
    {
        
        /// <summary>
        /// Builds the view that fills ContactPersonSet from the MemberPersons store table. Several
        /// columns change name on the way: OwnerID becomes SuperiorID, Notes becomes Note, WebLogin
        /// and WebPassword become UserName and Password, and MemberID becomes ContactID. Code that
        /// thinks in entity property names must use the right-hand names. Queries written against
        /// the table must use the left-hand ones.
        /// </summary>
        private KeyValuePair<string, string> GetView246()
        {
            // The capacity only sizes the first buffer. If the appended text grows past 5411
            // characters, the builder enlarges itself and the returned string is unchanged, so the
            // number need not be updated when a column is added.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(5411);
            // The text starts with a line break and uses explicit CRLF endings. The view therefore
            // has the same layout whatever line endings this source file is saved with.
            builder.Append("\r\n");
            // The "--" begins an Entity SQL comment, so the trailing label is ignored by the
            // parser. SELECT VALUE makes each result the constructed ContactPerson object itself
            // rather than a one-column row.
            builder.Append("    SELECT VALUE -- Constructing ContactPersonSet\r\n");
            // Entity SQL type constructors take arguments by position, not by name. This list must
            // follow the declared property order of Callator.ContactPerson, and every T1 name here
            // must exist as an alias in the inner SELECT below. If a property is added to the
            // type, it has to be inserted at the matching position in both places.
            builder.Append("        [Callator.ContactPerson](T1.ContactPerson_ID, T1.ContactPerso" +
                    "n_Modified, T1.ContactPerson_ModifiedByID, T1.ContactPerson_SuperiorID, T1.Conta" +
                    "ctPerson_CategoryID, T1.ContactPerson_PersonType, T1.ContactPerson_Name, T1.Cont" +
                    "actPerson_Sex, T1.ContactPerson_Address, T1.ContactPerson_Active, T1.ContactPers" +
                    "on_Note, T1.ContactPerson_Phone1, T1.ContactPerson_Phone1Ext, T1.ContactPerson_P" +
                    "hone2, T1.ContactPerson_Phone2Ext, T1.ContactPerson_Fax1, T1.ContactPerson_Fax2," +
                    " T1.ContactPerson_Cell, T1.ContactPerson_Pager, T1.ContactPerson_PagerExt, T1.Con" +
                    "tactPerson_Email, T1.ContactPerson_SiteURL, T1.ContactPerson_KeyPersonnel, T1.Con" +
                    "tactPerson_JobTitle, T1.ContactPerson_Spouse, T1.ContactPerson_BirthDay, T1.Conta" +
                    "ctPerson_Anniversary, T1.ContactPerson_Manager, T1.ContactPerson_Assistant, T1.Co" +
                    "ntactPerson_HomeAddress, T1.ContactPerson_HomePhone1, T1.ContactPerson_HomePhone" +
                    "2, T1.ContactPerson_HomeFax, T1.ContactPerson_HomeEmail, T1.ContactPerson_TollFre" +
                    "e, T1.ContactPerson_SIN, T1.ContactPerson_PrimaryContact, T1.ContactPerson_UserNa" +
                    "me, T1.ContactPerson_Password, T1.ContactPerson_WebForum, T1.ContactPerson_MailN" +
                    "ews, T1.ContactPerson_MailPrice, T1.ContactPerson_Spiff, T1.ContactPerson_Departm" +
                    "ent, T1.ContactPerson_CorrespondsAs, T1.ContactPerson_PlainTextOnly, T1.ContactPe" +
                    "rson_BusinessCard, T1.ContactPerson_DriverLicence, T1.ContactPerson_KeepContactEm" +
                    "ailRecordDefault, T1.ContactPerson_MobileEmail, T1.ContactPerson_SendInvoices, T1" +
                    ".ContactPerson_WebAccess, T1.ContactPerson_ContactID, T1.ContactPerson_RoleID, T1" +
                    ".ContactPerson_WebAccessTypeID, T1.ContactPerson_Photo, T1.ContactPerson_Twitter," +
                    " T1.ContactPerson_Facebook, T1.ContactPerson_LinkedIn, T1.ContactPerson_FamilySta" +
                    "tus, T1.ContactPerson_Skype, T1.ContactPerson_MSN, T1.ContactPerson_GTalk, T1.Con" +
                    "tactPerson_FaceTime)\r\n");
            // The inner query is where store column names are turned into the Entity_Property
            // aliases that the constructor above reads through T1.
            builder.Append("    FROM (\r\n");
            builder.Append("        SELECT \r\n");
            builder.Append("            T.ID AS ContactPerson_ID, \r\n");
            builder.Append("            T.Modified AS ContactPerson_Modified, \r\n");
            builder.Append("            T.ModifiedByID AS ContactPerson_ModifiedByID, \r\n");
            // The store column is OwnerID, but the entity sees it as SuperiorID. Renaming either
            // side alone breaks the view.
            builder.Append("            T.OwnerID AS ContactPerson_SuperiorID, \r\n");
            builder.Append("            T.CategoryID AS ContactPerson_CategoryID, \r\n");
            // CAST converts the stored value to the conceptual type Callator.PersonTypes, so it
            // matches the constructor parameter for PersonType. Without the cast, the argument
            // type would be the raw store type.
            builder.Append("            CAST(T.PersonType AS [Callator.PersonTypes]) AS ContactPerson_" +
                    "PersonType, \r\n");
            builder.Append("            T.Name AS ContactPerson_Name, \r\n");
            builder.Append("            T.Sex AS ContactPerson_Sex, \r\n");
            builder.Append("            T.Address AS ContactPerson_Address, \r\n");
            builder.Append("            T.Active AS ContactPerson_Active, \r\n");
            // Plural Notes in the table maps to the singular Note property.
            builder.Append("            T.Notes AS ContactPerson_Note, \r\n");
            builder.Append("            T.Phone1 AS ContactPerson_Phone1, \r\n");
            builder.Append("            T.Phone1Ext AS ContactPerson_Phone1Ext, \r\n");
            builder.Append("            T.Phone2 AS ContactPerson_Phone2, \r\n");
            builder.Append("            T.Phone2Ext AS ContactPerson_Phone2Ext, \r\n");
            builder.Append("            T.Fax1 AS ContactPerson_Fax1, \r\n");
            builder.Append("            T.Fax2 AS ContactPerson_Fax2, \r\n");
            builder.Append("            T.Cell AS ContactPerson_Cell, \r\n");
            builder.Append("            T.Pager AS ContactPerson_Pager, \r\n");
            builder.Append("            T.PagerExt AS ContactPerson_PagerExt, \r\n");
            builder.Append("            T.Email AS ContactPerson_Email, \r\n");
            builder.Append("            T.SiteURL AS ContactPerson_SiteURL, \r\n");
            builder.Append("            T.KeyPersonnel AS ContactPerson_KeyPersonnel, \r\n");
            builder.Append("            T.JobTitle AS ContactPerson_JobTitle, \r\n");
            builder.Append("            T.Spouse AS ContactPerson_Spouse, \r\n");
            // Birthday in the table feeds the BirthDay property. Only the case of the names
            // differs.
            builder.Append("            T.Birthday AS ContactPerson_BirthDay, \r\n");
            builder.Append("            T.Anniversary AS ContactPerson_Anniversary, \r\n");
            builder.Append("            T.Manager AS ContactPerson_Manager, \r\n");
            builder.Append("            T.Assistant AS ContactPerson_Assistant, \r\n");
            builder.Append("            T.HomeAddress AS ContactPerson_HomeAddress, \r\n");
            builder.Append("            T.HomePhone1 AS ContactPerson_HomePhone1, \r\n");
            builder.Append("            T.HomePhone2 AS ContactPerson_HomePhone2, \r\n");
            builder.Append("            T.HomeFax AS ContactPerson_HomeFax, \r\n");
            builder.Append("            T.HomeEmail AS ContactPerson_HomeEmail, \r\n");
            builder.Append("            T.TollFree AS ContactPerson_TollFree, \r\n");
            builder.Append("            T.SIN AS ContactPerson_SIN, \r\n");
            builder.Append("            T.PrimaryContact AS ContactPerson_PrimaryContact, \r\n");
            // The web login and password columns surface as UserName and Password on the entity.
            builder.Append("            T.WebLogin AS ContactPerson_UserName, \r\n");
            builder.Append("            T.WebPassword AS ContactPerson_Password, \r\n");
            builder.Append("            T.WebForum AS ContactPerson_WebForum, \r\n");
            builder.Append("            T.MailNews AS ContactPerson_MailNews, \r\n");
            builder.Append("            T.MailPrice AS ContactPerson_MailPrice, \r\n");
            builder.Append("            T.Spiff AS ContactPerson_Spiff, \r\n");
            builder.Append("            T.Department AS ContactPerson_Department, \r\n");
            builder.Append("            T.CorrespondsAs AS ContactPerson_CorrespondsAs, \r\n");
            builder.Append("            T.PlainTextOnly AS ContactPerson_PlainTextOnly, \r\n");
            builder.Append("            T.BusinessCard AS ContactPerson_BusinessCard, \r\n");
            builder.Append("            T.DriverLicence AS ContactPerson_DriverLicence, \r\n");
            builder.Append("            T.KeepContactEmailRecordDefault AS ContactPerson_KeepContactEmail" +
                    "RecordDefault, \r\n");
            builder.Append("            T.MobileEmail AS ContactPerson_MobileEmail, \r\n");
            builder.Append("            T.SendInvoices AS ContactPerson_SendInvoices, \r\n");
            builder.Append("            T.WebAccess AS ContactPerson_WebAccess, \r\n");
            // MemberID in the table becomes the ContactID property, which differs from the store
            // name.
            builder.Append("            T.MemberID AS ContactPerson_ContactID, \r\n");
            builder.Append("            T.RoleID AS ContactPerson_RoleID, \r\n");
            builder.Append("            T.WebAccessTypeID AS ContactPerson_WebAccessTypeID, \r\n");
            builder.Append("            T.Photo AS ContactPerson_Photo, \r\n");
            builder.Append("            T.Twitter AS ContactPerson_Twitter, \r\n");
            builder.Append("            T.Facebook AS ContactPerson_Facebook, \r\n");
            builder.Append("            T.LinkedIn AS ContactPerson_LinkedIn, \r\n");
            // Like PersonType above, FamilyStatus is cast to the conceptual type
            // Callator.FamilyStatuses before it reaches the constructor.
            builder.Append("            CAST(T.FamilyStatus AS [Callator.FamilyStatuses]) AS ContactPers" +
                    "on_FamilyStatus, \r\n");
            builder.Append("            T.Skype AS ContactPerson_Skype, \r\n");
            builder.Append("            T.MSN AS ContactPerson_MSN, \r\n");
            builder.Append("            T.GTalk AS ContactPerson_GTalk, \r\n");
            builder.Append("            T.FaceTime AS ContactPerson_FaceTime, \r\n");
            // The final select item has no trailing comma. Any column appended after it needs a
            // comma added to this line.
            builder.Append("            True AS _from0\r\n");
            // CallatorStoreContainer is the store-side container. MemberPersons is the only table
            // this view reads, so ContactPerson data comes entirely from it.
            builder.Append("        FROM CallatorStoreContainer.MemberPersons AS T\r\n");
            builder.Append("    ) AS T1");
            // The key names the conceptual entity set that this view answers for. It must match
            // the set's qualified name exactly, or the view will not be associated with
            // ContactPersonSet.
            return new KeyValuePair<string, string>("CallatorContainer.ContactPersonSet", builder.ToString());
        }
        
        /// <summary>
        /// Builds the view for WarehouseSet from the Warehouses table. Each column keeps its store
        /// name under a Warehouse_ prefix, with no casts or renames.
        /// </summary>
        private KeyValuePair<string, string> GetView247()
        {
            // As in the other builders, 3035 is only a starting capacity and does not limit the
            // length of the query.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(3035);
            builder.Append("\r\n");
            builder.Append("    SELECT VALUE -- Constructing WarehouseSet\r\n");
            // The positional argument order must match the property order of Callator.Warehouse.
            // The primary contact fields, the Secondary fields and UseSecondary are separate
            // arguments and must stay in their sequence.
            builder.Append("        [Callator.Warehouse](T1.Warehouse_ID, T1.Warehouse_Modified, T1" +
                    ".Warehouse_ModifiedByID, T1.Warehouse_Name, T1.Warehouse_Address, T1.Warehouse_N" +
                    "otes, T1.Warehouse_Phone1, T1.Warehouse_Phone1Ext, T1.Warehouse_Phone2, T1.Wareh" +
                    "ouse_Phone2Ext, T1.Warehouse_Fax1, T1.Warehouse_Fax2, T1.Warehouse_Cell, T1.Wareh" +
                    "ouse_Pager, T1.Warehouse_PagerExt, T1.Warehouse_Email, T1.Warehouse_SiteURL, T1.W" +
                    "arehouse_Private, T1.Warehouse_TollFree, T1.Warehouse_Active, T1.Warehouse_Second" +
                    "aryAddress, T1.Warehouse_SecondaryPhone1, T1.Warehouse_SecondaryPhone1Ext, T1.Ware" +
                    "house_SecondaryPhone2, T1.Warehouse_SecondaryPhone2Ext, T1.Warehouse_SecondaryFax1" +
                    ", T1.Warehouse_SecondaryFax2, T1.Warehouse_SecondaryCell, T1.Warehouse_SecondaryPa" +
                    "ger, T1.Warehouse_SecondaryPagerExt, T1.Warehouse_SecondaryTollFree, T1.Warehouse_" +
                    "UseSecondary, T1.Warehouse_OverheadYearly, T1.Warehouse_OverheadPerItem, T1.Wareho" +
                    "use_SqFootage, T1.Warehouse_DeliveryTime, T1.Warehouse_OwnerID)\r\n");
            // The derived table below is aliased T1 on its last line. The constructor arguments
            // above reach its columns through that alias.
            builder.Append("    FROM (\r\n");
            builder.Append("        SELECT \r\n");
            builder.Append("            T.ID AS Warehouse_ID, \r\n");
            builder.Append("            T.Modified AS Warehouse_Modified, \r\n");
            builder.Append("            T.ModifiedByID AS Warehouse_ModifiedByID, \r\n");
            builder.Append("            T.Name AS Warehouse_Name, \r\n");
            builder.Append("            T.Address AS Warehouse_Address, \r\n");
            builder.Append("            T.Notes AS Warehouse_Notes, \r\n");
            builder.Append("            T.Phone1 AS Warehouse_Phone1, \r\n");
            builder.Append("            T.Phone1Ext AS Warehouse_Phone1Ext, \r\n");
            builder.Append("            T.Phone2 AS Warehouse_Phone2, \r\n");
            builder.Append("            T.Phone2Ext AS Warehouse_Phone2Ext, \r\n");
            builder.Append("            T.Fax1 AS Warehouse_Fax1, \r\n");
            builder.Append("            T.Fax2 AS Warehouse_Fax2, \r\n");
            builder.Append("            T.Cell AS Warehouse_Cell, \r\n");
            builder.Append("            T.Pager AS Warehouse_Pager, \r\n");
            builder.Append("            T.PagerExt AS Warehouse_PagerExt, \r\n");
            builder.Append("            T.Email AS Warehouse_Email, \r\n");
            builder.Append("            T.SiteURL AS Warehouse_SiteURL, \r\n");
            builder.Append("            T.Private AS Warehouse_Private, \r\n");
            builder.Append("            T.TollFree AS Warehouse_TollFree, \r\n");
            builder.Append("            T.Active AS Warehouse_Active, \r\n");
            builder.Append("            T.SecondaryAddress AS Warehouse_SecondaryAddress, \r\n");
            builder.Append("            T.SecondaryPhone1 AS Warehouse_SecondaryPhone1, \r\n");
            builder.Append("            T.SecondaryPhone1Ext AS Warehouse_SecondaryPhone1Ext, \r\n");
            builder.Append("            T.SecondaryPhone2 AS Warehouse_SecondaryPhone2, \r\n");
            builder.Append("            T.SecondaryPhone2Ext AS Warehouse_SecondaryPhone2Ext, \r\n");
            builder.Append("            T.SecondaryFax1 AS Warehouse_SecondaryFax1, \r\n");
            builder.Append("            T.SecondaryFax2 AS Warehouse_SecondaryFax2, \r\n");
            builder.Append("            T.SecondaryCell AS Warehouse_SecondaryCell, \r\n");
            builder.Append("            T.SecondaryPager AS Warehouse_SecondaryPager, \r\n");
            builder.Append("            T.SecondaryPagerExt AS Warehouse_SecondaryPagerExt, \r\n");
            builder.Append("            T.SecondaryTollFree AS Warehouse_SecondaryTollFree, \r\n");
            builder.Append("            T.UseSecondary AS Warehouse_UseSecondary, \r\n");
            builder.Append("            T.OverheadYearly AS Warehouse_OverheadYearly, \r\n");
            builder.Append("            T.OverheadPerItem AS Warehouse_OverheadPerItem, \r\n");
            builder.Append("            T.SqFootage AS Warehouse_SqFootage, \r\n");
            builder.Append("            T.DeliveryTime AS Warehouse_DeliveryTime, \r\n");
            // OwnerID keeps its store name here as Warehouse_OwnerID, unlike the ContactPerson
            // view, where OwnerID was renamed to SuperiorID.
            builder.Append("            T.OwnerID AS Warehouse_OwnerID, \r\n");
            builder.Append("            True AS _from0\r\n");
            // All warehouse values are read from this single store table.
            builder.Append("        FROM CallatorStoreContainer.Warehouses AS T\r\n");
            builder.Append("    ) AS T1");
            // The key is the qualified name of the WarehouseSet entity set.
            return new KeyValuePair<string, string>("CallatorContainer.WarehouseSet", builder.ToString());
        }
        
        /// <summary>
        /// Builds the view for the ProductAccounting entity set directly from the ProductAccounting
        /// table. Columns map one to one, with the ProductAccounting_ prefix as the alias.
        /// </summary>
        private KeyValuePair<string, string> GetView248()
        {
            // A verbatim literal keeps its source line breaks and indentation as part of the
            // string. Editing this text therefore changes the view's whitespace, which is harmless
            // to Entity SQL but is still part of the returned value. This set's key lacks the Set
            // suffix used by the other keys, so it must stay exactly as the entity set is named.
            return new KeyValuePair<string, string>("CallatorContainer.ProductAccounting", @"
    SELECT VALUE -- Constructing ProductAccounting
        [Callator.ProductAccounting](T1.ProductAccounting_ID, T1.ProductAccounting_Modified, T1.ProductAccounting_ModifiedByID, T1.ProductAccounting_TaxLineID, T1.ProductAccounting_CompanyDivisionID, T1.ProductAccounting_IncomeAccountID, T1.ProductAccounting_InventoryAccountID, T1.ProductAccounting_COGSAccountID, T1.ProductAccounting_ListPrice, T1.ProductAccounting_ExpenseAccountID, T1.ProductAccounting_ProductID)
    FROM (
        SELECT 
            T.ID AS ProductAccounting_ID, 
            T.Modified AS ProductAccounting_Modified, 
            T.ModifiedByID AS ProductAccounting_ModifiedByID, 
            T.TaxLineID AS ProductAccounting_TaxLineID, 
            T.CompanyDivisionID AS ProductAccounting_CompanyDivisionID, 
            T.IncomeAccountID AS ProductAccounting_IncomeAccountID, 
            T.InventoryAccountID AS ProductAccounting_InventoryAccountID, 
            T.COGSAccountID AS ProductAccounting_COGSAccountID, 
            T.ListPrice AS ProductAccounting_ListPrice, 
            T.ExpenseAccountID AS ProductAccounting_ExpenseAccountID, 
            T.ProductID AS ProductAccounting_ProductID, 
            True AS _from0
        FROM CallatorStoreContainer.ProductAccounting AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Builds the view for ProductAccountTaxSet, whose rows link a ProductAccounting record to
        /// a tax record.
        /// </summary>
        private KeyValuePair<string, string> GetView249()
        {
            // The store column CompanyDivisionTaxID is exposed as the SalesTaxID property. This is
            // the only rename in this view, and the constructor argument order still follows
            // Callator.ProductAccountTax.
            return new KeyValuePair<string, string>("CallatorContainer.ProductAccountTaxSet", @"
    SELECT VALUE -- Constructing ProductAccountTaxSet
        [Callator.ProductAccountTax](T1.ProductAccountTax_ID, T1.ProductAccountTax_Modified, T1.ProductAccountTax_ModifiedByID, T1.ProductAccountTax_ProductAccountingID, T1.ProductAccountTax_SalesTaxID)
    FROM (
        SELECT 
            T.ID AS ProductAccountTax_ID, 
            T.Modified AS ProductAccountTax_Modified, 
            T.ModifiedByID AS ProductAccountTax_ModifiedByID, 
            T.ProductAccountingID AS ProductAccountTax_ProductAccountingID, 
            T.CompanyDivisionTaxID AS ProductAccountTax_SalesTaxID, 
            True AS _from0
        FROM CallatorStoreContainer.ProductAccountTaxes AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Builds the view for ProductSet from the Products table. This is the largest view in the
        /// file. It renames several columns and casts four of them to conceptual types.
        /// </summary>
        private KeyValuePair<string, string> GetView250()
        {
            // The 6866 capacity is only a preallocation hint, as in the builders above.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(6866);
            builder.Append("\r\n");
            builder.Append("    SELECT VALUE -- Constructing ProductSet\r\n");
            // This long argument list is positional. It has to match Callator.Product's declared
            // property order one for one, and each name needs an identically spelled alias in the
            // inner SELECT. Product_Type and Product_SerialNumberRule, for instance, come from
            // differently named store columns.
            builder.Append("        [Callator.Product](T1.Product_ID, T1.Product_Modified, T1.Produc" +
                    "t_ModifiedByID, T1.Product_Name, T1.Product_Overview, T1.Product_Model, T1.Produc" +
                    "t_ListPrice, T1.Product_Cost, T1.Product_DiscountPrice, T1.Product_MinimumPrice," +
                    " T1.Product_Active, T1.Product_DefaultPriceList, T1.Product_CompanyID, T1.Product" +
                    "_AvailableDate, T1.Product_DiscontinuationDate, T1.Product_Teaser, T1.Product_All" +
                    "owSaleOnWebSite, T1.Product_ShowSpecifications, T1.Product_ShowAccessories, T1.Pr" +
                    "oduct_ShowImageGallery, T1.Product_ShowDocuments, T1.Product_ProductDisplayLayout" +
                    ", T1.Product_CanSellWithoutInventory, T1.Product_ShowOnWebSite, T1.Product_isProd" +
                    "uct, T1.Product_Deleted, T1.Product_WebDescription, T1.Product_WebKeywords, T1.Pr" +
                    "oduct_WebPageTitle, T1.Product_RequiresShipping, T1.Product_AllowAnyone, T1.Produ" +
                    "ct_ShowRequestInformation, T1.Product_AddtoProductsOwned, T1.Product_ShowSupport," +
                    " T1.Product_StockWeight, T1.Product_StockVolume, T1.Product_BarCode, T1.Product_Dr" +
                    "opShip, T1.Product_Notes, T1.Product_Featured, T1.Product_ShowSuggestedItems, T1." +
                    "Product_ShowReviews, T1.Product_HarmonizationCode, T1.Product_StockHeight, T1.Prod" +
                    "uct_StockLength, T1.Product_StockWidth, T1.Product_ManufacturerID, T1.Product_Cost" +
                    "ingModel, T1.Product_CountryOfOrigin, T1.Product_DiscountSchedule, T1.Product_Iden" +
                    "tifier, T1.Product_MAP, T1.Product_MRP, T1.Product_MSRP, T1.Product_PriceCategory," +
                    " T1.Product_ServiceDuration, T1.Product_URL, T1.Product_Type, T1.Product_RequireSe" +
                    "rviceType, T1.Product_SalesNotes, T1.Product_PurchasingNotes, T1.Product_GiftCardP" +
                    "aymentTypeID, T1.Product_DefaultPurchaseProductUOMID, T1.Product_DefaultStockProdu" +
                    "ctUOMID, T1.Product_DefaultSellingProductUOMID, T1.Product_POLinePerUnit, T1.Produ" +
                    "ct_FourthCategoryID, T1.Product_FifthCategoryID, T1.Product_CategoryID, T1.Product" +
                    "_SecondaryCategoryID, T1.Product_TertiaryCategoryID, T1.Product_ReplacesProductID," +
                    " T1.Product_NoFreeShipping, T1.Product_Clearance, T1.Product_ManufacturerRebate, T" +
                    "1.Product_DealOfTheDay, T1.Product_Hazardous, T1.Product_Oversized, T1.Product_Reb" +
                    "ateDetails, T1.Product_SerialNumberRule, T1.Product_ParentProductID)\r\n");
            builder.Append("    FROM (\r\n");
            builder.Append("        SELECT \r\n");
            builder.Append("            T.ID AS Product_ID, \r\n");
            builder.Append("            T.Modified AS Product_Modified, \r\n");
            builder.Append("            T.ModifiedByID AS Product_ModifiedByID, \r\n");
            builder.Append("            T.Name AS Product_Name, \r\n");
            // Description in the table becomes the Overview property.
            builder.Append("            T.Description AS Product_Overview, \r\n");
            builder.Append("            T.Model AS Product_Model, \r\n");
            builder.Append("            T.ListPrice AS Product_ListPrice, \r\n");
            builder.Append("            T.Cost AS Product_Cost, \r\n");
            builder.Append("            T.DiscountPrice AS Product_DiscountPrice, \r\n");
            builder.Append("            T.MinimumPrice AS Product_MinimumPrice, \r\n");
            builder.Append("            T.Active AS Product_Active, \r\n");
            builder.Append("            T.DefaultPriceList AS Product_DefaultPriceList, \r\n");
            builder.Append("            T.CompanyID AS Product_CompanyID, \r\n");
            builder.Append("            T.AvailableDate AS Product_AvailableDate, \r\n");
            builder.Append("            T.DiscontinuationDate AS Product_DiscontinuationDate, \r\n");
            // ShortDescription in the table becomes the Teaser property.
            builder.Append("            T.ShortDescription AS Product_Teaser, \r\n");
            builder.Append("            T.AllowSaleOnWebSite AS Product_AllowSaleOnWebSite, \r\n");
            builder.Append("            T.ShowSpecifications AS Product_ShowSpecifications, \r\n");
            builder.Append("            T.ShowAccessories AS Product_ShowAccessories, \r\n");
            builder.Append("            T.ShowImageGallery AS Product_ShowImageGallery, \r\n");
            builder.Append("            T.ShowDocuments AS Product_ShowDocuments, \r\n");
            builder.Append("            T.ProductDisplayLayout AS Product_ProductDisplayLayout, \r\n");
            builder.Append("            T.CanSellWithoutInventory AS Product_CanSellWithoutInventory, \r\n");
            builder.Append("            T.ShowOnWebSite AS Product_ShowOnWebSite, \r\n");
            // The Products table has a column named Product, which is exposed as isProduct so it
            // does not clash with the type's own name in the Product_ alias scheme.
            builder.Append("            T.Product AS Product_isProduct, \r\n");
            builder.Append("            T.Deleted AS Product_Deleted, \r\n");
            builder.Append("            T.WebDescription AS Product_WebDescription, \r\n");
            builder.Append("            T.WebKeywords AS Product_WebKeywords, \r\n");
            builder.Append("            T.WebPageTitle AS Product_WebPageTitle, \r\n");
            builder.Append("            T.RequiresShipping AS Product_RequiresShipping, \r\n");
            builder.Append("            T.AllowAnyone AS Product_AllowAnyone, \r\n");
            // The CR and LF of this line ending are appended in two calls. The builder joins them,
            // so the query text still has an ordinary CRLF here.
            builder.Append("            T.ShowRequestInformation AS Product_ShowRequestInformation, \r");
            builder.Append("\n");
            builder.Append("            T.AddtoProductsOwned AS Product_AddtoProductsOwned, \r\n");
            builder.Append("            T.ShowSupport AS Product_ShowSupport, \r\n");
            builder.Append("            T.StockWeight AS Product_StockWeight, \r\n");
            builder.Append("            T.StockVolume AS Product_StockVolume, \r\n");
            builder.Append("            T.BarCode AS Product_BarCode, \r\n");
            builder.Append("            T.DropShip AS Product_DropShip, \r\n");
            builder.Append("            T.Notes AS Product_Notes, \r\n");
            builder.Append("            T.Featured AS Product_Featured, \r\n");
            builder.Append("            T.ShowSuggestedItems AS Product_ShowSuggestedItems, \r\n");
            builder.Append("            T.ShowReviews AS Product_ShowReviews, \r\n");
            builder.Append("            T.HarmonizationCode AS Product_HarmonizationCode, \r\n");
            builder.Append("            T.StockHeight AS Product_StockHeight, \r\n");
            builder.Append("            T.StockLength AS Product_StockLength, \r\n");
            builder.Append("            T.StockWidth AS Product_StockWidth, \r\n");
            builder.Append("            T.ManufacturerID AS Product_ManufacturerID, \r\n");
            // CostingModel is cast to the conceptual type Callator.CostingModels before it fills
            // the CostingModel property.
            builder.Append("            CAST(T.CostingModel AS [Callator.CostingModels]) AS Product_Cos" +
                    "tingModel, \r\n");
            builder.Append("            T.CountryOfOrigin AS Product_CountryOfOrigin, \r\n");
            builder.Append("            T.DiscountSchedule AS Product_DiscountSchedule, \r\n");
            builder.Append("            T.Identifier AS Product_Identifier, \r\n");
            builder.Append("            T.MAP AS Product_MAP, \r\n");
            builder.Append("            T.MRP AS Product_MRP, \r\n");
            builder.Append("            T.MSRP AS Product_MSRP, \r\n");
            builder.Append("            T.PriceCategory AS Product_PriceCategory, \r\n");
            builder.Append("            T.ServiceDuration AS Product_ServiceDuration, \r\n");
            builder.Append("            T.URL AS Product_URL, \r\n");
            // The store column AssemblyType becomes the Type property after a cast to
            // Callator.ProductTypes. Searching for AssemblyType among the entity properties will
            // therefore find nothing.
            builder.Append("            CAST(T.AssemblyType AS [Callator.ProductTypes]) AS Product_Type" +
                    ", \r\n");
            builder.Append("            T.RequireServiceType AS Product_RequireServiceType, \r\n");
            builder.Append("            T.SalesNotes AS Product_SalesNotes, \r\n");
            builder.Append("            T.PurchasingNotes AS Product_PurchasingNotes, \r\n");
            // The store column is spelled GiftCardPaymentTypeiD, with a lowercase final d. The
            // alias spells it with ID, so any edit must keep each side's own spelling.
            builder.Append("            T.GiftCardPaymentTypeiD AS Product_GiftCardPaymentTypeID, \r\n");
            builder.Append("            T.DefaultPurchaseProductUOMID AS Product_DefaultPurchaseProductUO" +
                    "MID, \r\n");
            builder.Append("            T.DefaultStockProductUOMID AS Product_DefaultStockProductUOMID, \r" +
                    "\n");
            builder.Append("            T.DefaultSellingProductUOMID AS Product_DefaultSellingProductUOMID" +
                    ", \r\n");
            builder.Append("            T.POLinePerUnit AS Product_POLinePerUnit, \r\n");
            builder.Append("            T.FourthCategoryID AS Product_FourthCategoryID, \r\n");
            builder.Append("            T.FifthCategoryID AS Product_FifthCategoryID, \r\n");
            builder.Append("            T.CategoryID AS Product_CategoryID, \r\n");
            builder.Append("            T.SecondaryCategoryID AS Product_SecondaryCategoryID, \r\n");
            builder.Append("            T.TertiaryCategoryID AS Product_TertiaryCategoryID, \r\n");
            builder.Append("            T.ReplacesProductID AS Product_ReplacesProductID, \r\n");
            builder.Append("            T.NoFreeShipping AS Product_NoFreeShipping, \r\n");
            builder.Append("            T.Clearance AS Product_Clearance, \r\n");
            builder.Append("            T.ManufacturerRebate AS Product_ManufacturerRebate, \r\n");
            builder.Append("            T.DealOfTheDay AS Product_DealOfTheDay, \r\n");
            builder.Append("            T.Hazardous AS Product_Hazardous, \r\n");
            builder.Append("            T.Oversized AS Product_Oversized, \r\n");
            builder.Append("            T.RebateDetails AS Product_RebateDetails, \r\n");
            // RequiresSerialNumber in the table becomes SerialNumberRule, cast to
            // Callator.SerialNumberRules. The property name and the column name differ entirely.
            builder.Append("            CAST(T.RequiresSerialNumber AS [Callator.SerialNumberRules]) AS" +
                    " Product_SerialNumberRule, \r\n");
            builder.Append("            T.ParentProductID AS Product_ParentProductID, \r\n");
            builder.Append("            True AS _from0\r\n");
            // All product values are read from the single Products table.
            builder.Append("        FROM CallatorStoreContainer.Products AS T\r\n");
            builder.Append("    ) AS T1");
            // The key is the qualified name of the ProductSet entity set, and it pairs with the
            // view text just built.
            return new KeyValuePair<string, string>("CallatorContainer.ProductSet", builder.ToString());
        }
    }
}
