/*
 * Supplies precompiled Entity SQL query views for five store entity sets as part of a partial
 * EntityViewContainer. Each GetView method returns a pair of the store extent name and the query
 * text that fills it. The query text comes from the conceptual model. Every query has the same
 * shape. An inner SELECT reads one conceptual entity set and projects each property under an
 * alias. An outer SELECT VALUE then passes those aliases, by position, to the constructor of the
 * store entity type. The methods share no fields and each call builds its string afresh, so they
 * can be called in any order and any number of times.
 */
namespace Edm_EntityMappingGeneratedViews
{
    using System;
    using System.Collections.Generic;
    using System.Data.Mapping;

    public sealed partial class ViewsForBaseEntitySetsF074580C89DC6B674643A476BD0CB503757907451FC2CEF3A35C95C073B50C3A : EntityViewContainer
    {
        /// <summary>
        /// Returns the query view for the store set CallatorStoreContainer.MemberPersons, built
        /// as an Entity SQL string over CallatorContainer.ContactPersonSet. The key must match
        /// the store container and set name exactly, because the view container looks views up by
        /// that name and a mismatch leaves the set without a precompiled view.
        /// </summary>
        private KeyValuePair<string, string> GetView8()
        {            
            // Pre-sizes the builder to 5381 characters. Append only reallocates if the assembled
            // text outgrows that capacity, so this number affects allocation, not the query that
            // is produced.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(5381);
            // The leading CRLF and indentation are whitespace that Entity SQL ignores. The --
            // starts a line comment that runs up to the next \r\n. That line break must stay, or
            // the store type constructor that follows would be swallowed into the comment.
            builder.Append("\r\n    SELECT VALUE -- Constructing MemberPersons\r\n        [Callator.Store.Memb");
            // The chunks are cut at a fixed width, often in the middle of an identifier
            // (Memb|erPersons here). Only their concatenation in this exact order is meaningful,
            // so an edit must keep the pieces contiguous and in sequence.
            builder.Append("erPersons](T1.MemberPersons_ID, T1.MemberPersons_Modified, T1.MemberPersons_Modi");
            builder.Append("fiedByID, T1.MemberPersons_MemberID, T1.MemberPersons_OwnerID, T1.MemberPersons_");
            // The constructor takes its arguments by position, not by name, so this list must
            // follow the property order of Callator.Store.MemberPersons. Swapping two entries of
            // the same type would not fail; it would write values into the wrong store columns.
            builder.Append("RoleID, T1.MemberPersons_CategoryID, T1.MemberPersons_PersonType, T1.MemberPerso");
            builder.Append("ns_Name, T1.MemberPersons_Sex, T1.MemberPersons_Address, T1.MemberPersons_Active");
            builder.Append(", T1.MemberPersons_Notes, T1.MemberPersons_Phone1, T1.MemberPersons_Phone1Ext, T");
            builder.Append("1.MemberPersons_Phone2, T1.MemberPersons_Phone2Ext, T1.MemberPersons_Fax1, T1.Me");
            builder.Append("mberPersons_Fax2, T1.MemberPersons_Cell, T1.MemberPersons_Pager, T1.MemberPerson");
            builder.Append("s_PagerExt, T1.MemberPersons_Email, T1.MemberPersons_SiteURL, T1.MemberPersons_K");
            builder.Append("eyPersonnel, T1.MemberPersons_JobTitle, T1.MemberPersons_Spouse, T1.MemberPerson");
            builder.Append("s_Birthday, T1.MemberPersons_Anniversary, T1.MemberPersons_Manager, T1.MemberPer");
            builder.Append("sons_Assistant, T1.MemberPersons_HomeAddress, T1.MemberPersons_HomePhone1, T1.Me");
            builder.Append("mberPersons_HomePhone2, T1.MemberPersons_HomeFax, T1.MemberPersons_HomeEmail, T1");
            builder.Append(".MemberPersons_TollFree, T1.MemberPersons_SIN, T1.MemberPersons_PrimaryContact, ");
            builder.Append("T1.MemberPersons_WebLogin, T1.MemberPersons_WebPassword, T1.MemberPersons_WebAcc");
            builder.Append("ess, T1.MemberPersons_WebForum, T1.MemberPersons_MailNews, T1.MemberPersons_Mail");
            builder.Append("Price, T1.MemberPersons_Spiff, T1.MemberPersons_FamilyStatus, T1.MemberPersons_D");
            builder.Append("epartment, T1.MemberPersons_WebAccessTypeID, T1.MemberPersons_CorrespondsAs, T1.");
            builder.Append("MemberPersons_PlainTextOnly, T1.MemberPersons_BusinessCard, T1.MemberPersons_Dri");
            builder.Append("verLicence, T1.MemberPersons_KeepContactEmailRecordDefault, T1.MemberPersons_Mob");
            builder.Append("ileEmail, T1.MemberPersons_SendInvoices, T1.MemberPersons_Photo, T1.MemberPerson");
            builder.Append("s_Twitter, T1.MemberPersons_Facebook, T1.MemberPersons_LinkedIn, T1.MemberPerson");
            builder.Append("s_Skype, T1.MemberPersons_MSN, T1.MemberPersons_GTalk, T1.MemberPersons_FaceTime");
            // The closing parenthesis ends the constructor call. The derived table that feeds it
            // starts here and is named T1 at the very end, which is how every T1.MemberPersons_X
            // reference above resolves to one of the AS aliases below.
            builder.Append(")\r\n    FROM (\r\n        SELECT \r\n            T.ID AS MemberPersons_ID, \r\n        ");
            builder.Append("    T.Modified AS MemberPersons_Modified, \r\n            T.ModifiedByID AS Member");
            // ContactID feeds MemberPersons_MemberID, and on the next line SuperiorID feeds
            // MemberPersons_OwnerID. For example, a contact person with ContactID 5 and SuperiorID
            // 7 reaches the constructor with 5 as its fourth argument and 7 as its fifth, after
            // ID, Modified and ModifiedByID.
            builder.Append("Persons_ModifiedByID, \r\n            T.ContactID AS MemberPersons_MemberID, \r\n   ");
            builder.Append("         T.SuperiorID AS MemberPersons_OwnerID, \r\n            T.RoleID AS Member");
            builder.Append("Persons_RoleID, \r\n            T.CategoryID AS MemberPersons_CategoryID, \r\n      ");
            // PersonType is converted to Edm.Byte before it reaches the constructor, so the
            // argument has the byte type whatever type the conceptual property carries.
            builder.Append("      CAST(T.PersonType AS [Edm.Byte]) AS MemberPersons_PersonType, \r\n          ");
            builder.Append("  T.Name AS MemberPersons_Name, \r\n            T.Sex AS MemberPersons_Sex, \r\n    ");
            builder.Append("        T.Address AS MemberPersons_Address, \r\n            T.Active AS MemberPers");
            // The conceptual property is Note, but the alias and the store argument are Notes.
            builder.Append("ons_Active, \r\n            T.Note AS MemberPersons_Notes, \r\n            T.Phone1 ");
            builder.Append("AS MemberPersons_Phone1, \r\n            T.Phone1Ext AS MemberPersons_Phone1Ext, \r");
            builder.Append("\n            T.Phone2 AS MemberPersons_Phone2, \r\n            T.Phone2Ext AS Memb");
            builder.Append("erPersons_Phone2Ext, \r\n            T.Fax1 AS MemberPersons_Fax1, \r\n            T");
            builder.Append(".Fax2 AS MemberPersons_Fax2, \r\n            T.Cell AS MemberPersons_Cell, \r\n     ");
            builder.Append("       T.Pager AS MemberPersons_Pager, \r\n            T.PagerExt AS MemberPersons");
            builder.Append("_PagerExt, \r\n            T.Email AS MemberPersons_Email, \r\n            T.SiteURL");
            builder.Append(" AS MemberPersons_SiteURL, \r\n            T.KeyPersonnel AS MemberPersons_KeyPers");
            builder.Append("onnel, \r\n            T.JobTitle AS MemberPersons_JobTitle, \r\n            T.Spous");
            // The conceptual BirthDay differs from the Birthday alias only in letter case.
            builder.Append("e AS MemberPersons_Spouse, \r\n            T.BirthDay AS MemberPersons_Birthday, \r");
            builder.Append("\n            T.Anniversary AS MemberPersons_Anniversary, \r\n            T.Manager");
            builder.Append(" AS MemberPersons_Manager, \r\n            T.Assistant AS MemberPersons_Assistant,");
            builder.Append(" \r\n            T.HomeAddress AS MemberPersons_HomeAddress, \r\n            T.HomeP");
            builder.Append("hone1 AS MemberPersons_HomePhone1, \r\n            T.HomePhone2 AS MemberPersons_H");
            builder.Append("omePhone2, \r\n            T.HomeFax AS MemberPersons_HomeFax, \r\n            T.Hom");
            builder.Append("eEmail AS MemberPersons_HomeEmail, \r\n            T.TollFree AS MemberPersons_Tol");
            builder.Append("lFree, \r\n            T.SIN AS MemberPersons_SIN, \r\n            T.PrimaryContact ");
            // UserName here and Password on the next line are surfaced as WebLogin and
            // WebPassword. Only the alias links them to their constructor positions.
            builder.Append("AS MemberPersons_PrimaryContact, \r\n            T.UserName AS MemberPersons_WebLo");
            builder.Append("gin, \r\n            T.Password AS MemberPersons_WebPassword, \r\n            T.WebA");
            builder.Append("ccess AS MemberPersons_WebAccess, \r\n            T.WebForum AS MemberPersons_WebF");
            builder.Append("orum, \r\n            T.MailNews AS MemberPersons_MailNews, \r\n            T.MailPr");
            builder.Append("ice AS MemberPersons_MailPrice, \r\n            T.Spiff AS MemberPersons_Spiff, \r\n");
            // FamilyStatus gets the same Edm.Byte conversion as PersonType.
            builder.Append("            CAST(T.FamilyStatus AS [Edm.Byte]) AS MemberPersons_FamilyStatus, \r\n");
            builder.Append("            T.Department AS MemberPersons_Department, \r\n            T.WebAccessT");
            builder.Append("ypeID AS MemberPersons_WebAccessTypeID, \r\n            T.CorrespondsAs AS MemberP");
            builder.Append("ersons_CorrespondsAs, \r\n            T.PlainTextOnly AS MemberPersons_PlainTextOn");
            builder.Append("ly, \r\n            T.BusinessCard AS MemberPersons_BusinessCard, \r\n            T.");
            builder.Append("DriverLicence AS MemberPersons_DriverLicence, \r\n            T.KeepContactEmailRe");
            builder.Append("cordDefault AS MemberPersons_KeepContactEmailRecordDefault, \r\n            T.Mobi");
            builder.Append("leEmail AS MemberPersons_MobileEmail, \r\n            T.SendInvoices AS MemberPers");
            builder.Append("ons_SendInvoices, \r\n            T.Photo AS MemberPersons_Photo, \r\n            T.");
            builder.Append("Twitter AS MemberPersons_Twitter, \r\n            T.Facebook AS MemberPersons_Face");
            builder.Append("book, \r\n            T.LinkedIn AS MemberPersons_LinkedIn, \r\n            T.Skype ");
            builder.Append("AS MemberPersons_Skype, \r\n            T.MSN AS MemberPersons_MSN, \r\n            ");
            builder.Append("T.GTalk AS MemberPersons_GTalk, \r\n            T.FaceTime AS MemberPersons_FaceTi");
            // _from0 is a constant True column carried in T1. The outer constructor list never
            // references it, so it does not end up in the constructed MemberPersons row.
            builder.Append("me, \r\n            True AS _from0\r\n        FROM CallatorContainer.ContactPerson");
            // The source name is split across this chunk and the previous one and reads
            // CallatorContainer.ContactPersonSet. There is no WHERE clause, so each entity in that
            // set yields exactly one MemberPersons row.
            builder.Append("Set AS T\r\n    ) AS T1");
            // ToString joins the chunks into the finished query. The key names the store side,
            // while the FROM clause above names the conceptual side.
            return new KeyValuePair<string, string>("CallatorStoreContainer.MemberPersons", builder.ToString());
        }

        /// <summary>
        /// Returns the view for CallatorStoreContainer.Warehouses. Every column maps one to one
        /// onto a property of the same name in CallatorContainer.WarehouseSet, with no casts and
        /// no renames.
        /// </summary>
        private KeyValuePair<string, string> GetView9()
        {            
            // Pre-sizes the builder to 3111 characters. As with MemberPersons, this only affects
            // how often the buffer grows, not the resulting text.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(3111);
            // The \r\n after the -- comment is again what keeps the constructor outside the
            // comment.
            builder.Append("\r\n    SELECT VALUE -- Constructing Warehouses\r\n        [Callator.Store.Warehou");
            builder.Append("ses](T1.Warehouses_ID, T1.Warehouses_Modified, T1.Warehouses_ModifiedByID, T1.Wa");
            builder.Append("rehouses_Name, T1.Warehouses_Address, T1.Warehouses_Notes, T1.Warehouses_Phone1,");
            builder.Append(" T1.Warehouses_Phone1Ext, T1.Warehouses_Phone2, T1.Warehouses_Phone2Ext, T1.Ware");
            builder.Append("houses_Fax1, T1.Warehouses_Fax2, T1.Warehouses_Cell, T1.Warehouses_Pager, T1.War");
            builder.Append("ehouses_PagerExt, T1.Warehouses_Email, T1.Warehouses_SiteURL, T1.Warehouses_Priv");
            builder.Append("ate, T1.Warehouses_TollFree, T1.Warehouses_Active, T1.Warehouses_SecondaryAddres");
            // Arguments stay positional. Each Secondary* value sits right after its primary
            // counterpart block, in the order the store type declares them.
            builder.Append("s, T1.Warehouses_SecondaryPhone1, T1.Warehouses_SecondaryPhone1Ext, T1.Warehouse");
            builder.Append("s_SecondaryPhone2, T1.Warehouses_SecondaryPhone2Ext, T1.Warehouses_SecondaryFax1");
            builder.Append(", T1.Warehouses_SecondaryFax2, T1.Warehouses_SecondaryCell, T1.Warehouses_Second");
            builder.Append("aryPager, T1.Warehouses_SecondaryPagerExt, T1.Warehouses_SecondaryTollFree, T1.W");
            builder.Append("arehouses_UseSecondary, T1.Warehouses_OverheadYearly, T1.Warehouses_OverheadPerI");
            // OwnerID is the last argument here and the last alias below. A new column must be
            // added at the matching position in both lists.
            builder.Append("tem, T1.Warehouses_SqFootage, T1.Warehouses_DeliveryTime, T1.Warehouses_OwnerID)");
            // Each alias has the form Warehouses_<property> with the property name unchanged. So
            // renaming a conceptual property means changing only the T.<property> side of its
            // line.
            builder.Append("\r\n    FROM (\r\n        SELECT \r\n            T.ID AS Warehouses_ID, \r\n            ");
            builder.Append("T.Modified AS Warehouses_Modified, \r\n            T.ModifiedByID AS Warehouses_Mo");
            builder.Append("difiedByID, \r\n            T.Name AS Warehouses_Name, \r\n            T.Address AS ");
            builder.Append("Warehouses_Address, \r\n            T.Notes AS Warehouses_Notes, \r\n            T.P");
            builder.Append("hone1 AS Warehouses_Phone1, \r\n            T.Phone1Ext AS Warehouses_Phone1Ext, \r");
            builder.Append("\n            T.Phone2 AS Warehouses_Phone2, \r\n            T.Phone2Ext AS Warehou");
            builder.Append("ses_Phone2Ext, \r\n            T.Fax1 AS Warehouses_Fax1, \r\n            T.Fax2 AS ");
            builder.Append("Warehouses_Fax2, \r\n            T.Cell AS Warehouses_Cell, \r\n            T.Pager ");
            builder.Append("AS Warehouses_Pager, \r\n            T.PagerExt AS Warehouses_PagerExt, \r\n        ");
            builder.Append("    T.Email AS Warehouses_Email, \r\n            T.SiteURL AS Warehouses_SiteURL, ");
            // Private is used as a plain member name after T., the same as the other properties.
            builder.Append("\r\n            T.Private AS Warehouses_Private, \r\n            T.TollFree AS Wareh");
            builder.Append("ouses_TollFree, \r\n            T.Active AS Warehouses_Active, \r\n            T.Sec");
            builder.Append("ondaryAddress AS Warehouses_SecondaryAddress, \r\n            T.SecondaryPhone1 AS");
            builder.Append(" Warehouses_SecondaryPhone1, \r\n            T.SecondaryPhone1Ext AS Warehouses_Se");
            builder.Append("condaryPhone1Ext, \r\n            T.SecondaryPhone2 AS Warehouses_SecondaryPhone2,");
            builder.Append(" \r\n            T.SecondaryPhone2Ext AS Warehouses_SecondaryPhone2Ext, \r\n        ");
            builder.Append("    T.SecondaryFax1 AS Warehouses_SecondaryFax1, \r\n            T.SecondaryFax2 A");
            builder.Append("S Warehouses_SecondaryFax2, \r\n            T.SecondaryCell AS Warehouses_Secondar");
            builder.Append("yCell, \r\n            T.SecondaryPager AS Warehouses_SecondaryPager, \r\n          ");
            builder.Append("  T.SecondaryPagerExt AS Warehouses_SecondaryPagerExt, \r\n            T.Secondary");
            builder.Append("TollFree AS Warehouses_SecondaryTollFree, \r\n            T.UseSecondary AS Wareho");
            builder.Append("uses_UseSecondary, \r\n            T.OverheadYearly AS Warehouses_OverheadYearly, ");
            builder.Append("\r\n            T.OverheadPerItem AS Warehouses_OverheadPerItem, \r\n            T.S");
            builder.Append("qFootage AS Warehouses_SqFootage, \r\n            T.DeliveryTime AS Warehouses_Del");
            // As in the other views, _from0 is projected but never passed to the constructor.
            builder.Append("iveryTime, \r\n            T.OwnerID AS Warehouses_OwnerID, \r\n            True AS ");
            // With no filter, each WarehouseSet entity produces one Warehouses row. The inner
            // table is closed and named T1 to match the outer references.
            builder.Append("_from0\r\n        FROM CallatorContainer.WarehouseSet AS T\r\n    ) AS T1");
            // The key uses the store container name CallatorStoreContainer, while the source set
            // lives in CallatorContainer. The two container names differ and are not
            // interchangeable.
            return new KeyValuePair<string, string>("CallatorStoreContainer.Warehouses", builder.ToString());
        }

        /// <summary>
        /// Returns the view for CallatorStoreContainer.ProductAccounting as a single literal,
        /// since the query is short enough not to need a builder. All columns map one to one from
        /// CallatorContainer.ProductAccounting.
        /// </summary>
        private KeyValuePair<string, string> GetView10()
        {
            // The literal has the same layout as the built views: a line comment ended by \r\n, an
            // eleven-argument constructor and an inner SELECT. The source is
            // CallatorContainer.ProductAccounting, which shares the store set's name but sits in
            // the conceptual container. Each alias is ProductAccounting_<property>, with the same
            // property name on both sides.
            return new KeyValuePair<string, string>("CallatorStoreContainer.ProductAccounting", 
                "\r\n    SELECT VALUE -- Constructing ProductAccounting\r\n        [Callator.Store.ProductAccounting](T1.ProductAccounting_ID, T1.ProductAccounting_Modified, T1.ProductAccounting_ModifiedByID, T1.ProductAccounting_TaxLineID, T1.ProductAccounting_ProductID, T1.ProductAccounting_CompanyDivisionID, T1.ProductAccounting_IncomeAccountID, T1.ProductAccounting_InventoryAccountID, T1.ProductAccounting_COGSAccountID, T1.ProductAccounting_ListPrice, T1.ProductAccounting_ExpenseAccountID)\r\n    FROM (\r\n        SELECT \r\n            T.ID AS ProductAccounting_ID, \r\n            T.Modified AS ProductAccounting_Modified, \r\n            T.ModifiedByID AS ProductAccounting_ModifiedByID, \r\n            T.TaxLineID AS ProductAccounting_TaxLineID, \r\n            T.ProductID AS ProductAccounting_ProductID, \r\n            T.CompanyDivisionID AS ProductAccounting_CompanyDivisionID, \r\n            T.IncomeAccountID AS ProductAccounting_IncomeAccountID, \r\n            T.InventoryAccountID AS ProductAccounting_InventoryAccountID, \r\n            T.COGSAccountID AS ProductAccounting_COGSAccountID, \r\n            T.ListPrice AS ProductAccounting_ListPrice, \r\n            T.ExpenseAccountID AS ProductAccounting_ExpenseAccountID, \r\n            True AS _from0\r\n        FROM CallatorContainer.ProductAccounting AS T\r\n    ) AS T1");
        }

        /// <summary>
        /// Returns the view for CallatorStoreContainer.ProductAccountTaxes. The store column
        /// CompanyDivisionTaxID is filled from the conceptual property SalesTaxID, which is the
        /// only renamed column in this view.
        /// </summary>
        private KeyValuePair<string, string> GetView11()
        {
            // The constructor takes five arguments, and CompanyDivisionTaxID is the fifth. The
            // source set is ProductAccountTaxSet, whose name differs from the store set
            // ProductAccountTaxes, so the key cannot be derived from the FROM clause or the other
            // way round.
            return new KeyValuePair<string, string>("CallatorStoreContainer.ProductAccountTaxes", 
                "\r\n    SELECT VALUE -- Constructing ProductAccountTaxes\r\n        [Callator.Store.ProductAccountTaxes](T1.ProductAccountTaxes_ID, T1.ProductAccountTaxes_Modified, T1.ProductAccountTaxes_ModifiedByID, T1.ProductAccountTaxes_ProductAccountingID, T1.ProductAccountTaxes_CompanyDivisionTaxID)\r\n    FROM (\r\n        SELECT \r\n            T.ID AS ProductAccountTaxes_ID, \r\n            T.Modified AS ProductAccountTaxes_Modified, \r\n            T.ModifiedByID AS ProductAccountTaxes_ModifiedByID, \r\n            T.ProductAccountingID AS ProductAccountTaxes_ProductAccountingID, \r\n            T.SalesTaxID AS ProductAccountTaxes_CompanyDivisionTaxID, \r\n            True AS _from0\r\n        FROM CallatorContainer.ProductAccountTaxSet AS T\r\n    ) AS T1");
        }

        /// <summary>
        /// Returns the view for CallatorStoreContainer.Products over
        /// CallatorContainer.ProductSet. This is the widest view here, with several renamed
        /// columns and type casts.
        /// </summary>
        private KeyValuePair<string, string> GetView12()
        {            
            // Pre-sizes the builder to 7003 characters, the largest capacity of the three builders
            // here, for the longest query text.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(7003);
            // The \r\n after -- Constructing Products is needed for the same reason as in the
            // other views.
            builder.Append("\r\n    SELECT VALUE -- Constructing Products\r\n        [Callator.Store.Products]");
            // The Products constructor arguments are positional, like the others. Description is
            // the fifth argument, after ID, Modified, ModifiedByID and Name.
            builder.Append("(T1.Products_ID, T1.Products_Modified, T1.Products_ModifiedByID, T1.Products_Nam");
            builder.Append("e, T1.Products_Description, T1.Products_Model, T1.Products_ListPrice, T1.Product");
            builder.Append("s_Cost, T1.Products_DiscountPrice, T1.Products_MinimumPrice, T1.Products_Categor");
            builder.Append("yID, T1.Products_Active, T1.Products_DefaultPriceList, T1.Products_CompanyID, T1");
            builder.Append(".Products_SecondaryCategoryID, T1.Products_AvailableDate, T1.Products_Discontinu");
            builder.Append("ationDate, T1.Products_ShortDescription, T1.Products_AllowSaleOnWebSite, T1.Prod");
            builder.Append("ucts_ShowSpecifications, T1.Products_ShowAccessories, T1.Products_ShowImageGalle");
            builder.Append("ry, T1.Products_ShowDocuments, T1.Products_ProductDisplayLayout, T1.Products_Can");
            // Products_Product is filled from T.isProduct further down; the names on the two sides
            // differ.
            builder.Append("SellWithoutInventory, T1.Products_ShowOnWebSite, T1.Products_Product, T1.Product");
            builder.Append("s_RequiresSerialNumber, T1.Products_Deleted, T1.Products_WebDescription, T1.Prod");
            builder.Append("ucts_WebKeywords, T1.Products_WebPageTitle, T1.Products_RequiresShipping, T1.Pro");
            builder.Append("ducts_AllowAnyone, T1.Products_ShowRequestInformation, T1.Products_AddtoProducts");
            builder.Append("Owned, T1.Products_ShowSupport, T1.Products_StockWeight, T1.Products_StockVolume");
            builder.Append(", T1.Products_BarCode, T1.Products_DropShip, T1.Products_AssemblyType, T1.Produc");
            builder.Append("ts_Notes, T1.Products_Featured, T1.Products_ShowSuggestedItems, T1.Products_Show");
            builder.Append("Reviews, T1.Products_HarmonizationCode, T1.Products_StockHeight, T1.Products_Sto");
            builder.Append("ckLength, T1.Products_StockWidth, T1.Products_ManufacturerID, T1.Products_Tertia");
            builder.Append("ryCategoryID, T1.Products_CostingModel, T1.Products_CountryOfOrigin, T1.Products");
            builder.Append("_DiscountSchedule, T1.Products_Identifier, T1.Products_MAP, T1.Products_MRP, T1.");
            builder.Append("Products_MSRP, T1.Products_PriceCategory, T1.Products_ServiceDuration, T1.Produc");
            builder.Append("ts_URL, T1.Products_PurchasingNotes, T1.Products_RequireServiceType, T1.Products");
            // The outer reference spells GiftCardPaymentTypeiD with a lowercase d, and the alias
            // below uses the same spelling. An edit to one spelling must be made to the other as
            // well.
            builder.Append("_SalesNotes, T1.Products_GiftCardPaymentTypeiD, T1.Products_DefaultPurchaseProdu");
            builder.Append("ctUOMID, T1.Products_DefaultStockProductUOMID, T1.Products_DefaultSellingProduct");
            builder.Append("UOMID, T1.Products_POLinePerUnit, T1.Products_FourthCategoryID, T1.Products_Fift");
            builder.Append("hCategoryID, T1.Products_ReplacesProductID, T1.Products_NoFreeShipping, T1.Produ");
            builder.Append("cts_Clearance, T1.Products_ManufacturerRebate, T1.Products_DealOfTheDay, T1.Prod");
            builder.Append("ucts_Hazardous, T1.Products_Oversized, T1.Products_RebateDetails, T1.Products_Pa");
            // The inner SELECT starts here and is named T1 at the end of the query.
            builder.Append("rentProductID)\r\n    FROM (\r\n        SELECT \r\n            T.ID AS Products_ID, \r\n");
            builder.Append("            T.Modified AS Products_Modified, \r\n            T.ModifiedByID AS Pro");
            builder.Append("ducts_ModifiedByID, \r\n            T.Name AS Products_Name, \r\n            T.Overv");
            // Overview feeds Products_Description. For example, a product whose Overview is "Blue
            // widget" reaches the constructor with that text as its fifth argument.
            builder.Append("iew AS Products_Description, \r\n            T.Model AS Products_Model, \r\n        ");
            builder.Append("    T.ListPrice AS Products_ListPrice, \r\n            T.Cost AS Products_Cost, \r\n");
            builder.Append("            T.DiscountPrice AS Products_DiscountPrice, \r\n            T.MinimumPr");
            builder.Append("ice AS Products_MinimumPrice, \r\n            T.CategoryID AS Products_CategoryID,");
            builder.Append(" \r\n            T.Active AS Products_Active, \r\n            T.DefaultPriceList AS ");
            builder.Append("Products_DefaultPriceList, \r\n            T.CompanyID AS Products_CompanyID, \r\n  ");
            builder.Append("          T.SecondaryCategoryID AS Products_SecondaryCategoryID, \r\n            T");
            builder.Append(".AvailableDate AS Products_AvailableDate, \r\n            T.DiscontinuationDate AS");
            // Teaser is surfaced as Products_ShortDescription.
            builder.Append(" Products_DiscontinuationDate, \r\n            T.Teaser AS Products_ShortDescripti");
            builder.Append("on, \r\n            T.AllowSaleOnWebSite AS Products_AllowSaleOnWebSite, \r\n       ");
            builder.Append("     T.ShowSpecifications AS Products_ShowSpecifications, \r\n            T.ShowAc");
            builder.Append("cessories AS Products_ShowAccessories, \r\n            T.ShowImageGallery AS Produ");
            builder.Append("cts_ShowImageGallery, \r\n            T.ShowDocuments AS Products_ShowDocuments, \r");
            builder.Append("\n            T.ProductDisplayLayout AS Products_ProductDisplayLayout, \r\n        ");
            builder.Append("    T.CanSellWithoutInventory AS Products_CanSellWithoutInventory, \r\n           ");
            // isProduct, starting with a lowercase i, is aliased to Products_Product.
            builder.Append(" T.ShowOnWebSite AS Products_ShowOnWebSite, \r\n            T.isProduct AS Product");
            // SerialNumberRule is cast to Edm.Int32 and exposed as RequiresSerialNumber. This is
            // the only Int32 cast in the file; every other cast targets Edm.Byte.
            builder.Append("s_Product, \r\n            CAST(T.SerialNumberRule AS [Edm.Int32]) AS Products_Req");
            builder.Append("uiresSerialNumber, \r\n            T.Deleted AS Products_Deleted, \r\n            T.");
            builder.Append("WebDescription AS Products_WebDescription, \r\n            T.WebKeywords AS Produc");
            builder.Append("ts_WebKeywords, \r\n            T.WebPageTitle AS Products_WebPageTitle, \r\n       ");
            builder.Append("     T.RequiresShipping AS Products_RequiresShipping, \r\n            T.AllowAnyon");
            builder.Append("e AS Products_AllowAnyone, \r\n            T.ShowRequestInformation AS Products_Sh");
            builder.Append("owRequestInformation, \r\n            T.AddtoProductsOwned AS Products_AddtoProduc");
            builder.Append("tsOwned, \r\n            T.ShowSupport AS Products_ShowSupport, \r\n            T.St");
            builder.Append("ockWeight AS Products_StockWeight, \r\n            T.StockVolume AS Products_Stock");
            builder.Append("Volume, \r\n            T.BarCode AS Products_BarCode, \r\n            T.DropShip AS");
            // The conceptual Type property is cast to Edm.Byte and becomes Products_AssemblyType.
            builder.Append(" Products_DropShip, \r\n            CAST(T.Type AS [Edm.Byte]) AS Products_Assembl");
            builder.Append("yType, \r\n            T.Notes AS Products_Notes, \r\n            T.Featured AS Prod");
            builder.Append("ucts_Featured, \r\n            T.ShowSuggestedItems AS Products_ShowSuggestedItems");
            builder.Append(", \r\n            T.ShowReviews AS Products_ShowReviews, \r\n            T.Harmoniza");
            builder.Append("tionCode AS Products_HarmonizationCode, \r\n            T.StockHeight AS Products_");
            builder.Append("StockHeight, \r\n            T.StockLength AS Products_StockLength, \r\n            ");
            builder.Append("T.StockWidth AS Products_StockWidth, \r\n            T.ManufacturerID AS Products_");
            builder.Append("ManufacturerID, \r\n            T.TertiaryCategoryID AS Products_TertiaryCategoryI");
            // CostingModel is cast to Edm.Byte under an unchanged name, so only the type differs
            // from the conceptual side.
            builder.Append("D, \r\n            CAST(T.CostingModel AS [Edm.Byte]) AS Products_CostingModel, \r\n");
            builder.Append("            T.CountryOfOrigin AS Products_CountryOfOrigin, \r\n            T.Disco");
            builder.Append("untSchedule AS Products_DiscountSchedule, \r\n            T.Identifier AS Products");
            builder.Append("_Identifier, \r\n            T.MAP AS Products_MAP, \r\n            T.MRP AS Product");
            builder.Append("s_MRP, \r\n            T.MSRP AS Products_MSRP, \r\n            T.PriceCategory AS P");
            builder.Append("roducts_PriceCategory, \r\n            T.ServiceDuration AS Products_ServiceDurati");
            builder.Append("on, \r\n            T.URL AS Products_URL, \r\n            T.PurchasingNotes AS Prod");
            builder.Append("ucts_PurchasingNotes, \r\n            T.RequireServiceType AS Products_RequireServ");
            builder.Append("iceType, \r\n            T.SalesNotes AS Products_SalesNotes, \r\n            T.Gift");
            // GiftCardPaymentTypeID on the conceptual side is aliased with the lowercase-d
            // spelling that the constructor list refers to.
            builder.Append("CardPaymentTypeID AS Products_GiftCardPaymentTypeiD, \r\n            T.DefaultPurc");
            builder.Append("haseProductUOMID AS Products_DefaultPurchaseProductUOMID, \r\n            T.Defaul");
            builder.Append("tStockProductUOMID AS Products_DefaultStockProductUOMID, \r\n            T.Default");
            builder.Append("SellingProductUOMID AS Products_DefaultSellingProductUOMID, \r\n            T.POLi");
            builder.Append("nePerUnit AS Products_POLinePerUnit, \r\n            T.FourthCategoryID AS Product");
            builder.Append("s_FourthCategoryID, \r\n            T.FifthCategoryID AS Products_FifthCategoryID,");
            builder.Append(" \r\n            T.ReplacesProductID AS Products_ReplacesProductID, \r\n            ");
            builder.Append("T.NoFreeShipping AS Products_NoFreeShipping, \r\n            T.Clearance AS Produc");
            builder.Append("ts_Clearance, \r\n            T.ManufacturerRebate AS Products_ManufacturerRebate,");
            builder.Append(" \r\n            T.DealOfTheDay AS Products_DealOfTheDay, \r\n            T.Hazardou");
            builder.Append("s AS Products_Hazardous, \r\n            T.Oversized AS Products_Oversized, \r\n    ");
            builder.Append("        T.RebateDetails AS Products_RebateDetails, \r\n            T.ParentProduct");
            // _from0 again is carried but unused by the constructor. The source name
            // CallatorContainer.ProductSet is split across this chunk and the next one.
            builder.Append("ID AS Products_ParentProductID, \r\n            True AS _from0\r\n        FROM Callator");
            builder.Append("Container.ProductSet AS T\r\n    ) AS T1");
            // There is no filter, so each ProductSet entity yields exactly one Products row.
            return new KeyValuePair<string, string>("CallatorStoreContainer.Products", builder.ToString());
        }
    }
}
