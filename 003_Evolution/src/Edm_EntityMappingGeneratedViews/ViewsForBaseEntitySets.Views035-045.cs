/*
 * Supplies Entity SQL query views that tell the Entity Framework mapping layer how to rebuild each
 * store-side table row from conceptual entity sets and association sets. Each GetView method
 * returns a pair: the key names the store entity set, and the value is the Entity SQL text for
 * that table. None of them takes arguments or touches shared state, so they can be called in any
 * order and always yield the same text. Tables that are read from a single entity set project its
 * properties straight through. Tables whose foreign keys are modelled as associations join the
 * entity set with the association sets that carry those keys. The constant True columns named
 * _from0, _from1 and so on mark which source produced each part of a row.
 */
namespace Edm_EntityMappingGeneratedViews {
    using System;
    
    
    #region Query View(s)
    
    public sealed partial class ViewsForBaseEntitySetsF074580C89DC6B674643A476BD0CB503757907451FC2CEF3A35C95C073B50C3A : System.Data.Mapping.EntityViewContainer {
        
        /// <summary>
        /// Builds the view for the web-site table from one entity set with no joins, so every
        /// conceptual entity yields exactly one store row. Almost every column is a direct copy
        /// renamed with the CompanyDivisionWebSites_ prefix, and the constructor arguments must
        /// follow the store type's column order. To add a store column, add it both to the inner
        /// SELECT and to the constructor list in the same position.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView35() {
            // The number passed here is only the builder's starting capacity. If the text is
            // longer, the builder grows, so a wrong value changes allocation but never the
            // returned string.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(5386);
            // Two aliases rename rather than copy: DefaultSupportCategoryID becomes
            // CompanyDivisionWebSites_SupportCategoryID, and DefaultSupportStatusID becomes
            // CompanyDivisionWebSites_SupportStatusID. Renaming either conceptual property means
            // editing the text on the right of the matching AS. A single Append of a constant
            // gives the same result as returning the literal directly, as the later methods do.
            builder.Append("\r\n    SELECT VALUE -- Constructing CompanyDivisionWebSites\r\n    " +
                    "    [Callator.Store.CompanyDivisionWebSites](T1.CompanyDivisionWebS" +
                    "ites_ID, T1.CompanyDivisionWebSites_Modified, T1.CompanyDivisionWebSites_Modified" +
                    "ByID, T1.CompanyDivisionWebSites_CompanyDivisionID, T1.CompanyDivisionWebSites_Name" +
                    ", T1.CompanyDivisionWebSites_PriceListID, T1.CompanyDivisionWebSites_SSLURL, T1.Comp" +
                    "anyDivisionWebSites_URL, T1.CompanyDivisionWebSites_WarehouseID, T1.CompanyDivision" +
                    "WebSites_WebAccessTypeID, T1.CompanyDivisionWebSites_SendMailLogin, T1.CompanyDivision" +
                    "WebSites_SendMailPassword, T1.CompanyDivisionWebSites_SendMailPort, T1.CompanyDivisionWeb" +
                    "Sites_SendMailServer, T1.CompanyDivisionWebSites_SendMailSSL, T1.CompanyDivisionWebSites_C" +
                    "ontactUsCategoryID, T1.CompanyDivisionWebSites_ContactUsStatusID, T1.CompanyDivisionWebSite" +
                    "s_RequestInformationCategoryID, T1.CompanyDivisionWebSites_RequestInformationStatusID, T1" +
                    ".CompanyDivisionWebSites_SupportCategoryID, T1.CompanyDivisionWebSites_SupportStatusID" +
                    ", T1.CompanyDivisionWebSites_SupportDocumentCategoryID, T1.CompanyDivisionWebSites_WebSite" +
                    "AdminEmail, T1.CompanyDivisionWebSites_FacebookAppID, T1.CompanyDivisionWebSites_GoogleCon" +
                    "nectID, T1.CompanyDivisionWebSites_GoogleAdwordsID, T1.CompanyDivisionWebSites_GoogleAnalytic" +
                    "sID, T1.CompanyDivisionWebSites_CartAbandonedEmailTemplateID, T1.CompanyDivisionWebSites_G" +
                    "enericSendEmailAddress, T1.CompanyDivisionWebSites_TwitterAPIKey, T1.CompanyDivisionWebSites" +
                    "_LinkedInAPIKey, T1.CompanyDivisionWebSites_TwitterAccount, T1.CompanyDivisionWebSites_G" +
                    "oogleAPIKey, T1.CompanyDivisionWebSites_GoogleAPISecret, T1.CompanyDivisionWebSites_LinkedIn" +
                    "APISecret, T1.CompanyDivisionWebSites_FacebookAppSecret, T1.CompanyDivisionWebSites_Twit" +
                    "terAPISecret, T1.CompanyDivisionWebSites_MSNAPIKey, T1.CompanyDivisionWebSites_MSNAPISecret, T1.Co" +
                    "mpanyDivisionWebSites_YahooAPIKey, T1.CompanyDivisionWebSites_YahooAPISecret, T1.CompanyD" +
                    "ivisionWebSites_MaxMindLicenseKey, T1.CompanyDivisionWebSites_MaxMindMaximumRiskScore)\r\n" +
                    "    FROM (\r\n        SELECT \r\n            T.ID AS CompanyDivisionWebSites_ID" +
                    ", \r\n            T.Modified AS CompanyDivisionWebSites_Modified, \r\n            T" +
                    ".ModifiedByID AS CompanyDivisionWebSites_ModifiedByID, \r\n            T.CompanyDiv" +
                    "isionID AS CompanyDivisionWebSites_CompanyDivisionID, \r\n            T.Name AS Com" +
                    "panyDivisionWebSites_Name, \r\n            T.PriceListID AS CompanyDivisionWebSites" +
                    "_PriceListID, \r\n            T.SSLURL AS CompanyDivisionWebSites_SSLURL, \r\n      " +
                    "      T.URL AS CompanyDivisionWebSites_URL, \r\n            T.WarehouseID AS Com" +
                    "panyDivisionWebSites_WarehouseID, \r\n            T.WebAccessTypeID AS CompanyDivis" +
                    "ionWebSites_WebAccessTypeID, \r\n            T.SendMailLogin AS CompanyDivisionWebS" +
                    "ites_SendMailLogin, \r\n            T.SendMailPassword AS CompanyDivisionWebSites_" +
                    "SendMailPassword, \r\n            T.SendMailPort AS CompanyDivisionWebSites_SendMailPo" +
                    "rt, \r\n            T.SendMailServer AS CompanyDivisionWebSites_SendMailServer, \r" +
                    "\n            T.SendMailSSL AS CompanyDivisionWebSites_SendMailSSL, \r\n            T" +
                    ".ContactUsCategoryID AS CompanyDivisionWebSites_ContactUsCategoryID, \r\n            T" +
                    ".ContactUsStatusID AS CompanyDivisionWebSites_ContactUsStatusID, \r\n            T.RequestIn" +
                    "formationCategoryID AS CompanyDivisionWebSites_RequestInformationCategoryID, \r\n            T." +
                    "RequestInformationStatusID AS CompanyDivisionWebSites_RequestInformationStatusID, \r\n   " +
                    "         T.DefaultSupportCategoryID AS CompanyDivisionWebSites_SupportCategoryID, \r\n  " +
                    "          T.DefaultSupportStatusID AS CompanyDivisionWebSites_SupportStatusID, \r\n       " +
                    "     T.SupportDocumentCategoryID AS CompanyDivisionWebSites_SupportDocument" +
                    "CategoryID, \r\n            T.WebSiteAdminEmail AS CompanyDivisionWebSites_WebSiteAdminEmail, \r" +
                    "\n            T.FacebookAppID AS CompanyDivisionWebSites_FacebookAppID, \r\n            T.Goog" +
                    "leConnectID AS CompanyDivisionWebSites_GoogleConnectID, \r\n            T.GoogleAdwords" +
                    "ID AS CompanyDivisionWebSites_GoogleAdwordsID, \r\n            T.GoogleAnalyticsID AS " +
                    "CompanyDivisionWebSites_GoogleAnalyticsID, \r\n            T.CartAbandonedEmailTemplateID AS" +
                    " CompanyDivisionWebSites_CartAbandonedEmailTemplateID, \r\n            T.GenericSendEmailAdd" +
                    "ress AS CompanyDivisionWebSites_GenericSendEmailAddress, \r\n            T.TwitterAPIKey AS " +
                    "CompanyDivisionWebSites_TwitterAPIKey, \r\n            T.LinkedInAPIKey AS CompanyDivisionWebSites_Lin" +
                    "kedInAPIKey, \r\n            T.TwitterAccount AS CompanyDivisionWebSites_TwitterAccount, \r\n     " +
                    "       T.GoogleAPIKey AS CompanyDivisionWebSites_GoogleAPIKey, \r\n            T.Goog" +
                    "leAPISecret AS CompanyDivisionWebSites_GoogleAPISecret, \r\n            T.LinkedInAPISecre" +
                    "t AS CompanyDivisionWebSites_LinkedInAPISecret, \r\n            T.FacebookAppSecret AS Comp" +
                    "anyDivisionWebSites_FacebookAppSecret, \r\n            T.TwitterAPISecret AS CompanyDivisionWebSi" +
                    "tes_TwitterAPISecret, \r\n            T.MSNAPIKey AS CompanyDivisionWebSites_MSNAPIKey, \r\n  " +
                    "          T.MSNAPISecret AS CompanyDivisionWebSites_MSNAPISecret, \r\n            T.YahooAPIKey" +
                    " AS CompanyDivisionWebSites_YahooAPIKey, \r\n            T.YahooAPISecret AS CompanyDivision" +
                    "WebSites_YahooAPISecret, \r\n            T.MaxMindLicenseKey AS CompanyDivisionWebSites_MaxMind" +
                    "LicenseKey, \r\n            T.MaxMindMaximumRiskScore AS CompanyDivisionWebSites_MaxMindMaximumRiskScore, \r" +
                    "\n            True AS _from0\r\n        FROM CallatorContainer.CompanyDivisionWebSiteSet AS T" +
                    "\r\n    ) AS T1");
            // The key must match the store entity set name exactly, because it is the only thing
            // that ties this query text to its table.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.CompanyDivisionWebSites", builder.ToString());
        }
        
        /// <summary>
        /// Builds the price-list-revision-detail table by joining three sources on the detail ID.
        /// T1 is the product association and supplies ProductID. T2 is the revision association and
        /// supplies PriceListRevisionID. T3 is the detail entity set and supplies the remaining
        /// columns. Because both joins are INNER JOINs, a detail row comes out only when it has a
        /// row in each association set. For example, a detail with a product link but no revision
        /// link is dropped, not emitted with a null revision ID.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView36() {
            // Starting capacity only; the builder grows past it if needed, and the text is
            // unaffected by the value.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(2460);
            // Key(T.End).ID reads the ID from the key of one association end, which is how a
            // relationship becomes a plain foreign-key column. The outer SELECT picks ID and
            // ProductID from T1, the revision ID from T2, and the scalar columns from T3. It also
            // carries _from0, _from1 and _from2, so each source's flag stays visible in the
            // combined row.
            builder.Append("\r\n    SELECT VALUE -- Constructing PriceListRevisionDetails\r\n       " +
                    " [Callator.Store.PriceListRevisionDetails](T4.PriceListRevisionDetails_ID, T4.Pri" +
                    "ceListRevisionDetails_Modified, T4.PriceListRevisionDetails_ModifiedByID, T4.PriceL" +
                    "istRevisionDetails_Price, T4.PriceListRevisionDetails_PriceListRevisionID, T4.PriceLis" +
                    "tRevisionDetails_ProductID, T4.PriceListRevisionDetails_Alias, T4.PriceListRevisionDeta" +
                    "ils_MinUnits, T4.PriceListRevisionDetails_MaxUnits, T4.PriceListRevisionDetails_Packag" +
                    "eID)\r\n    FROM (\r\n        SELECT T1.PriceListRevisionDetails_ID, T3.PriceListRev" +
                    "isionDetails_Modified, T3.PriceListRevisionDetails_ModifiedByID, T3.PriceListRevis" +
                    "ionDetails_Price, T2.PriceListRevisionDetails_PriceListRevisionID, T1.PriceListRe" +
                    "visionDetails_ProductID, T3.PriceListRevisionDetails_Alias, T3.PriceListRevisionD" +
                    "etails_MinUnits, T3.PriceListRevisionDetails_MaxUnits, T3.PriceListRevisionDetails_P" +
                    "ackageID, T3._from0, T2._from1, T1._from2\r\n        FROM  (\r\n            SELECT \r" +
                    "\n                Key(T.PriceListRevisionDetail).ID AS PriceListRevisionDetail" +
                    "s_ID, \r\n                Key(T.Product).ID AS PriceListRevisionDetails_ProductID," +
                    " \r\n                True AS _from2\r\n            FROM CallatorContainer.ProductPric" +
                    "eListRevisionDetail AS T) AS T1\r\n            INNER JOIN (\r\n            SELECT \r\n   " +
                    "             Key(T.PriceListRevisionDetails).ID AS PriceListRevisionDetails_ID, \r\n         " +
                    "       Key(T.PriceListRevisions).ID AS PriceListRevisionDetails_PriceListRevisionID, \r\n     " +
                    "           True AS _from1\r\n            FROM CallatorContainer.FK_PriceListRevisionDetails_PriceLis" +
                    "tRevisions AS T) AS T2\r\n            ON T1.PriceListRevisionDetails_ID = T2.PriceListRevisionDetails_ID\r" +
                    "\n            INNER JOIN (\r\n            SELECT \r\n                T.ID AS PriceListRevisi" +
                    "onDetails_ID, \r\n                T.Modified AS PriceListRevisionDetails_Modified, \r\n     " +
                    "           T.ModifiedByID AS PriceListRevisionDetails_ModifiedByID, \r\n                T.Pr" +
                    "ice AS PriceListRevisionDetails_Price, \r\n                T.Alias AS PriceListRevision" +
                    "Details_Alias, \r\n                T.MinUnits AS PriceListRevisionDetails_MinUnits, \r\n        " +
                    "        T.MaxUnits AS PriceListRevisionDetails_MaxUnits, \r\n                T.PackageID AS Pr" +
                    "iceListRevisionDetails_PackageID, \r\n                True AS _from0\r\n            FROM" +
                    " CallatorContainer.PriceListRevisionDetailSet AS T) AS T3\r\n            ON T1.Pr" +
                    "iceListRevisionDetails_ID = T3.PriceListRevisionDetails_ID\r\n    ) AS T4");
            // Returns the detail view under its store entity set name. The value is the finished
            // builder text.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.PriceListRevisionDetails", builder.ToString());
        }
        
        /// <summary>
        /// Builds the revision table from two sources. The association with price lists (T1)
        /// supplies the revision ID and PriceListID. The revision entity set (T2) supplies every
        /// other column. Because they are joined with an INNER JOIN, a revision that has no row in
        /// the association set produces no store row. The whole query is one constant string, so no
        /// builder is needed.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView37() {
            // The outer SELECT takes ID and PriceListID from T1 and the descriptive columns from
            // T2. Any new column must be added to the T2 subquery, the outer SELECT and the
            // constructor list, in the constructor's column order.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.PriceListRevisions", "\r\n    SELECT VALUE -- Constructing PriceListRevisions\r\n        [Callator.Store.P" +
                    "riceListRevisions](T3.PriceListRevisions_ID, T3.PriceListRevisions_Modified, T3.PriceListRe" +
                    "visions_ModifiedByID, T3.PriceListRevisions_PriceListID, T3.PriceListRevisions_StartDate" +
                    ", T3.PriceListRevisions_Description, T3.PriceListRevisions_EndDate, T3.PriceListRevisions_Typ" +
                    "e, T3.PriceListRevisions_MarkDownPercent)\r\n    FROM (\r\n        SELECT T1.PriceListRevisio" +
                    "ns_ID, T2.PriceListRevisions_Modified, T2.PriceListRevisions_ModifiedByID, T1.PriceListRevisions_Pri" +
                    "ceListID, T2.PriceListRevisions_StartDate, T2.PriceListRevisions_Description, T2.PriceListR" +
                    "evisions_EndDate, T2.PriceListRevisions_Type, T2.PriceListRevisions_MarkDownPercent, T2._from0, T" +
                    "1._from1\r\n        FROM  (\r\n            SELECT \r\n                Key(T.PriceListRev" +
                    "isions).ID AS PriceListRevisions_ID, \r\n                Key(T.PriceLists).ID AS Pric" +
                    "eListRevisions_PriceListID, \r\n                True AS _from1\r\n            FROM Callator" +
                    "Container.FK_PriceListRevisions_PriceLists AS T) AS T1\r\n            INNER JOIN" +
                    " (\r\n            SELECT \r\n                T.ID AS PriceListRevisions_ID, \r\n      " +
                    "          T.Modified AS PriceListRevisions_Modified, \r\n                T.ModifiedByID" +
                    " AS PriceListRevisions_ModifiedByID, \r\n                T.StartDate AS PriceListRevisions_" +
                    "StartDate, \r\n                T.Description AS PriceListRevisions_Description, \r\n         " +
                    "       T.EndDate AS PriceListRevisions_EndDate, \r\n                T.Type AS PriceListRe" +
                    "visions_Type, \r\n                T.MarkDownPercent AS PriceListRevisions_MarkDownPercent, " +
                    "\r\n                True AS _from0\r\n            FROM CallatorContainer.PriceListRevisionS" +
                    "et AS T) AS T2\r\n            ON T1.PriceListRevisions_ID = T2.PriceListRevisions_ID\r\n    ) AS T3");
        }
        
        /// <summary>
        /// Builds the price-list table by joining three sources on the price-list ID.
        /// CompanyPriceList (T1) supplies CompanyID. PriceListsPriceLists (T2) supplies the parent
        /// link. PriceListSet (T3) supplies the scalar columns. Every join is an INNER JOIN, so a
        /// price list appears only when it has both a company row and a parent-link row.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView38() {
            // In the self-association, the PriceLists1 end is matched to the row's own ID, and the
            // PriceLists end becomes PriceLists_ParentPriceList. Swapping the two ends would turn
            // every parent link into a child link. The outer SELECT carries all three _from flags,
            // one for each joined source.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.PriceLists", "\r\n    SELECT VALUE -- Constructing PriceLists\r\n        [Callator.Store.PriceLists](T4" +
                    ".PriceLists_ID, T4.PriceLists_Modified, T4.PriceLists_ModifiedByID, T4.PriceLists_Name, T4" +
                    ".PriceLists_Description, T4.PriceLists_CompanyID, T4.PriceLists_Notes, T4.PriceLists_ParentPriceList)" +
                    "\r\n    FROM (\r\n        SELECT T1.PriceLists_ID, T3.PriceLists_Modified, T3.PriceList" +
                    "s_ModifiedByID, T3.PriceLists_Name, T3.PriceLists_Description, T1.PriceLists_CompanyID, T3.PriceLists_No" +
                    "tes, T2.PriceLists_ParentPriceList, T3._from0, T2._from1, T1._from2\r\n        FROM  (" +
                    "\r\n            SELECT \r\n                Key(T.PriceList).ID AS PriceLists_ID, \r\n  " +
                    "              Key(T.Company).ID AS PriceLists_CompanyID, \r\n                True AS _from" +
                    "2\r\n            FROM CallatorContainer.CompanyPriceList AS T) AS T1\r\n            IN" +
                    "NER JOIN (\r\n            SELECT \r\n                Key(T.PriceLists1).ID AS PriceLists" +
                    "_ID, \r\n                Key(T.PriceLists).ID AS PriceLists_ParentPriceList, \r" +
                    "\n                True AS _from1\r\n            FROM CallatorContainer.PriceListsPrice" +
                    "Lists AS T) AS T2\r\n            ON T1.PriceLists_ID = T2.PriceLists_ID\r\n            IN" +
                    "NER JOIN (\r\n            SELECT \r\n                T.ID AS PriceLists_ID, \r\n              " +
                    "  T.Modified AS PriceLists_Modified, \r\n                T.ModifiedByID AS PriceLists_Modi" +
                    "fiedByID, \r\n                T.Name AS PriceLists_Name, \r\n                T.Description" +
                    " AS PriceLists_Description, \r\n                T.Notes AS PriceLists_Notes, \r\n         " +
                    "       True AS _from0\r\n            FROM CallatorContainer.PriceListSet AS T) AS T3" +
                    "\r\n            ON T1.PriceLists_ID = T3.PriceLists_ID\r\n    ) AS T4");
        }
        
        /// <summary>
        /// Builds the inventory table directly from the Inventory entity set. One conceptual entity
        /// maps to one store row, and no associations are involved.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView39() {
            // The Inventory_Product column has no conceptual source. It is filled with CAST(NULL
            // AS [Edm.String]), so every row built by this view has null there. The cast is needed
            // so that the null literal has the string type the store column expects. Every other
            // column is a direct copy of the property of the same name.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.Inventory", "\r\n    SELECT VALUE -- Constructing Inventory\r\n        [Callator.Store.Inventory" +
                    "](T1.Inventory_ID, T1.Inventory_Modified, T1.Inventory_ModifiedByID, T1.Inventory_WarehouseI" +
                    "D, T1.Inventory_ProductID, T1.Inventory_MinQuantity, T1.Inventory_MaxQuantity, T1.Inventory" +
                    "_Product, T1.Inventory_PackageID, T1.Inventory_ReplenishmentMethod, T1.Inventory_TransferWarehou" +
                    "seID, T1.Inventory_Location)\r\n    FROM (\r\n        SELECT \r\n            T.ID AS" +
                    " Inventory_ID, \r\n            T.Modified AS Inventory_Modified, \r\n            T.M" +
                    "odifiedByID AS Inventory_ModifiedByID, \r\n            T.WarehouseID AS Inventory_Wa" +
                    "rehouseID, \r\n            T.ProductID AS Inventory_ProductID, \r\n            T.Min" +
                    "Quantity AS Inventory_MinQuantity, \r\n            T.MaxQuantity AS Inventory_Max" +
                    "Quantity, \r\n            CAST(NULL AS [Edm.String]) AS Inventory_Product, \r\n  " +
                    "          T.PackageID AS Inventory_PackageID, \r\n            T.ReplenishmentMethod " +
                    "AS Inventory_ReplenishmentMethod, \r\n            T.TransferWarehouseID AS Inventory_Transfe" +
                    "rWarehouseID, \r\n            T.Location AS Inventory_Location, \r\n            True AS " +
                    "_from0\r\n        FROM CallatorContainer.Inventory AS T\r\n    ) AS T1");
        }
        
        /// <summary>
        /// Builds the inventory-item table from one entity set with no joins. Some store columns
        /// are filled from differently named properties, and some are filled with typed nulls.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView40() {
            // Two columns come from properties with other names: ItemID becomes
            // InventoryItems_ShipmentID, and OrderID becomes InventoryItems_MemberOrderID.
            // SerialNo and RemovedOn are typed nulls, a null string and a null DateTime, so this
            // view always yields null for both. Each null needs its cast so the literal carries
            // the column's type.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.InventoryItems", "\r\n    SELECT VALUE -- Constructing InventoryItems\r\n        [Callator.Store.InventoryIt" +
                    "ems](T1.InventoryItems_ID, T1.InventoryItems_Modified, T1.InventoryItems_ModifiedByID, T1.Inventory" +
                    "Items_SerialNo, T1.InventoryItems_InventoryID, T1.InventoryItems_Valuation, T1.InventoryItems_Date" +
                    ", T1.InventoryItems_ShipmentID, T1.InventoryItems_BatchNo, T1.InventoryItems_InventoryAdjustmentIn" +
                    "ID, T1.InventoryItems_InventoryAdjustmentOutID, T1.InventoryItems_MemberOrderID, T1.InventoryItems_" +
                    "RemovedOn, T1.InventoryItems_Quantity, T1.InventoryItems_Quality)\r\n    FROM (\r\n        SELE" +
                    "CT \r\n            T.ID AS InventoryItems_ID, \r\n            T.Modified AS Inven" +
                    "toryItems_Modified, \r\n            T.ModifiedByID AS InventoryItems_ModifiedByID, \r\n" +
                    "            CAST(NULL AS [Edm.String]) AS InventoryItems_SerialNo, \r\n            T.Inv" +
                    "entoryID AS InventoryItems_InventoryID, \r\n            T.Valuation AS InventoryI" +
                    "tems_Valuation, \r\n            T.Date AS InventoryItems_Date, \r\n            T.Item" +
                    "ID AS InventoryItems_ShipmentID, \r\n            T.BatchNo AS InventoryItems_BatchNo" +
                    ", \r\n            T.InventoryAdjustmentInID AS InventoryItems_InventoryAdjustmentInID, " +
                    "\r\n            T.InventoryAdjustmentOutID AS InventoryItems_InventoryAdjustmentOutID, \r\n" +
                    "            T.OrderID AS InventoryItems_MemberOrderID, \r\n            CAST(NULL AS [Edm" +
                    ".DateTime]) AS InventoryItems_RemovedOn, \r\n            T.Quantity AS InventoryI" +
                    "tems_Quantity, \r\n            T.Quality AS InventoryItems_Quality, \r\n            True" +
                    " AS _from0\r\n        FROM CallatorContainer.InventoryItemSet AS T\r\n    ) AS T1");
        }
        
        /// <summary>
        /// Builds the category table from one entity set with a straight one-to-one projection.
        /// ParentCategoryID is copied as a plain scalar rather than read through an association.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView41() {
            // CategoryType is the only column that is converted. CAST(... AS [Edm.Byte]) turns the
            // conceptual value into the byte type the store column holds. If the conceptual type
            // changes, this cast decides how the value is narrowed or converted. All other
            // properties copy across under the Categories_ prefix.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.Categories", "\r\n    SELECT VALUE -- Constructing Categories\r\n        [Callator.Store.Categories](" +
                    "T1.Categories_ID, T1.Categories_Modified, T1.Categories_ModifiedByID, T1.Categories_ParentCategoryID" +
                    ", T1.Categories_CategoryType, T1.Categories_Name, T1.Categories_Colour, T1.Categories_Rank, T1" +
                    ".Categories_Photo, T1.Categories_MemberType, T1.Categories_Private, T1.Categories_DefaultCategory, T" +
                    "1.Categories_SourceName, T1.Categories_Description, T1.Categories_URL, T1.Categories_Keywo" +
                    "rds, T1.Categories_PageTitle, T1.Categories_SendNotification, T1.Categories_GoogleCategory)\r\n    " +
                    "FROM (\r\n        SELECT \r\n            T.ID AS Categories_ID, \r\n            T.Mod" +
                    "ified AS Categories_Modified, \r\n            T.ModifiedByID AS Categories_ModifiedBy" +
                    "ID, \r\n            T.ParentCategoryID AS Categories_ParentCategoryID, \r\n            C" +
                    "AST(T.CategoryType AS [Edm.Byte]) AS Categories_CategoryType, \r\n            T.Name AS Cat" +
                    "egories_Name, \r\n            T.Colour AS Categories_Colour, \r\n            T.Rank AS C" +
                    "ategories_Rank, \r\n            T.Photo AS Categories_Photo, \r\n            T.MemberType A" +
                    "S Categories_MemberType, \r\n            T.Private AS Categories_Private, \r\n            T.D" +
                    "efaultCategory AS Categories_DefaultCategory, \r\n            T.SourceName AS Categories_" +
                    "SourceName, \r\n            T.Description AS Categories_Description, \r\n            T.URL " +
                    "AS Categories_URL, \r\n            T.Keywords AS Categories_Keywords, \r\n            T.PageTi" +
                    "tle AS Categories_PageTitle, \r\n            T.SendNotification AS Categories_SendNotification, \r\n    " +
                    "        T.GoogleCategory AS Categories_GoogleCategory, \r\n            True AS _from0\r\n  " +
                    "      FROM CallatorContainer.CategorySet AS T\r\n    ) AS T1");
        }
        
        /// <summary>
        /// Builds the localized-category table. The association FK_CategoriesLocalized_Categories
        /// (T1) supplies the owning CategoryID. The localized entity set (T2) supplies the other
        /// columns. They are joined with an INNER JOIN on the localized ID, so an entity with no
        /// association row produces no store row.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView42() {
            // The outer SELECT takes ID and CategoryID from T1 and everything else from T2.
            // RegionID is a plain scalar copied from the entity, not resolved through a join.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.CategoriesLocalized", "\r\n    SELECT VALUE -- Constructing CategoriesLocalized\r\n        [Callator.Store.Catego" +
                    "riesLocalized](T3.CategoriesLocalized_ID, T3.CategoriesLocalized_Modified, T3.CategoriesLocal" +
                    "ized_ModifiedByID, T3.CategoriesLocalized_CategoryID, T3.CategoriesLocalized_Name, T3.Categories" +
                    "Localized_Description, T3.CategoriesLocalized_RegionID, T3.CategoriesLocalized_Photo, T3.Categor" +
                    "iesLocalized_URL, T3.CategoriesLocalized_Keywords, T3.CategoriesLocalized_PageTitle)\r\n    FROM" +
                    " (\r\n        SELECT T1.CategoriesLocalized_ID, T2.CategoriesLocalized_Modified, T2.CategoriesLo" +
                    "calized_ModifiedByID, T1.CategoriesLocalized_CategoryID, T2.CategoriesLocalized_Name, T2.Categor" +
                    "iesLocalized_Description, T2.CategoriesLocalized_RegionID, T2.CategoriesLocalized_Photo, " +
                    "T2.CategoriesLocalized_URL, T2.CategoriesLocalized_Keywords, T2.CategoriesLocalized_PageTitle, T2._fro" +
                    "m0, T1._from1\r\n        FROM  (\r\n            SELECT \r\n                Key(T." +
                    "CategoriesLocalized).ID AS CategoriesLocalized_ID, \r\n                Key(T.Categories" +
                    ").ID AS CategoriesLocalized_CategoryID, \r\n                True AS _from1\r\n          " +
                    "  FROM CallatorContainer.FK_CategoriesLocalized_Categories AS T) AS T1\r\n            INNE" +
                    "R JOIN (\r\n            SELECT \r\n                T.ID AS CategoriesLocalized_ID, \r\n   " +
                    "             T.Modified AS CategoriesLocalized_Modified, \r\n                T.ModifiedB" +
                    "yID AS CategoriesLocalized_ModifiedByID, \r\n                T.Name AS CategoriesLocalized_Name" +
                    ", \r\n                T.Description AS CategoriesLocalized_Description, \r\n                T.Re" +
                    "gionID AS CategoriesLocalized_RegionID, \r\n                T.Photo AS CategoriesLocalize" +
                    "d_Photo, \r\n                T.URL AS CategoriesLocalized_URL, \r\n                T.Keyw" +
                    "ords AS CategoriesLocalized_Keywords, \r\n                T.PageTitle AS CategoriesLocal" +
                    "ized_PageTitle, \r\n                True AS _from0\r\n            FROM CallatorContai" +
                    "ner.CategoryLocalizedSet AS T) AS T2\r\n            ON T1.CategoriesLocalized_ID = T2.CategoriesL" +
                    "ocalized_ID\r\n    ) AS T3");
        }
        
        /// <summary>
        /// Builds the communication-location table with a LEFT OUTER JOIN from the location entity
        /// set (T1) to its association with communications (T2). Every location produces a row.
        /// CommunicationID is null when the location has no association row, instead of the
        /// location being dropped as an INNER JOIN would do.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView43() {
            // The _from1 flag is computed as (T2._from1 AND T2._from1 IS NOT NULL) so that it is a
            // definite true or false. When the association row matched, it is True AND True, which
            // gives True. When there was no match, T2._from1 is null, so the expression is NULL
            // AND False, which gives False under three-valued logic. A bare T2._from1 would be
            // null instead.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.CommunicationLocations", "\r\n    SELECT VALUE -- Constructing CommunicationLocations\r\n        [Callator.Store.Comm" +
                    "unicationLocations](T3.CommunicationLocations_ID, T3.CommunicationLocations_Modified, T3.Com" +
                    "municationLocations_ModifiedByID, T3.CommunicationLocations_CommunicationID, T3.Communicatio" +
                    "nLocations_Location)\r\n    FROM (\r\n        SELECT T1.CommunicationLocations_ID, T1.Communica" +
                    "tionLocations_Modified, T1.CommunicationLocations_ModifiedByID, T2.CommunicationLocations_Com" +
                    "municationID, T1.CommunicationLocations_Location, T1._from0, (T2._from1 AND T2._from1 IS NOT NU" +
                    "LL) AS _from1\r\n        FROM  (\r\n            SELECT \r\n                T.ID" +
                    " AS CommunicationLocations_ID, \r\n                T.Modified AS CommunicationLocations_Mo" +
                    "dified, \r\n                T.ModifiedByID AS CommunicationLocations_ModifiedByID, \r\n         " +
                    "       T.Location AS CommunicationLocations_Location, \r\n                True AS _from0" +
                    "\r\n            FROM CallatorContainer.CommunicationLocationSet AS T) AS T1\r\n           " +
                    " LEFT OUTER JOIN (\r\n            SELECT \r\n                Key(T.CommunicationLocatio" +
                    "ns).ID AS CommunicationLocations_ID, \r\n                Key(T.Communications).ID AS Com" +
                    "municationLocations_CommunicationID, \r\n                True AS _from1\r\n            FROM" +
                    " CallatorContainer.FK_CommunicationLocations_Communications AS T) AS T2\r\n            ON T1.Communication" +
                    "Locations_ID = T2.CommunicationLocations_ID\r\n    ) AS T3");
        }
        
        /// <summary>
        /// Builds the communication table from one entity set. All six columns are direct copies,
        /// and there are no joins or casts.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView44() {
            // The constructor arguments follow the store column order, which is not the order of
            // the SELECT list. Description comes before Name in both places here, so a reordering
            // must change both places together.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.Communications", "\r\n    SELECT VALUE -- Constructing Communications\r\n        [Callator.Store.Communica" +
                    "tions](T1.Communications_ID, T1.Communications_Modified, T1.Communications_ModifiedByID, T1.Communicat" +
                    "ions_Description, T1.Communications_Name, T1.Communications_ShowOnWebsite)\r\n    FROM (\r\n        SE" +
                    "LECT \r\n            T.ID AS Communications_ID, \r\n            T.Modified AS Communica" +
                    "tions_Modified, \r\n            T.ModifiedByID AS Communications_ModifiedByID, \r\n       " +
                    "     T.Description AS Communications_Description, \r\n            T.Name AS Communications_" +
                    "Name, \r\n            T.ShowOnWebsite AS Communications_ShowOnWebsite, \r\n            True" +
                    " AS _from0\r\n        FROM CallatorContainer.CommunicationSet AS T\r\n    ) AS T1");
        }
        
        /// <summary>
        /// Builds the localized-communication table using the same outer-join pattern as the
        /// communication-location view. Every localized entity (T1) yields a row, and
        /// CommunicationID is filled from the association (T2) only when a matching row exists,
        /// otherwise null.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView45() {
            // As in that view, _from1 folds the outer join's null into False. A matched
            // association gives True AND True, which is True. An unmatched one gives NULL AND
            // False, which is False. RegionID and ShowOnWebSite are copied straight from the
            // entity. Note the capital S in ShowOnWebSite here, which differs from ShowOnWebsite
            // in the communication view.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.CommunicationsLocalized", "\r\n    SELECT VALUE -- Constructing CommunicationsLocalized\r\n        [Callator.Store.Communi" +
                    "cationsLocalized](T3.CommunicationsLocalized_ID, T3.CommunicationsLocalized_Modified, T3.Comm" +
                    "unicationsLocalized_ModifiedByID, T3.CommunicationsLocalized_CommunicationID, T3.Communications" +
                    "Localized_Description, T3.CommunicationsLocalized_Name, T3.CommunicationsLocalized_RegionID, " +
                    "T3.CommunicationsLocalized_ShowOnWebSite)\r\n    FROM (\r\n        SELECT T1.CommunicationsLocalized" +
                    "_ID, T1.CommunicationsLocalized_Modified, T1.CommunicationsLocalized_ModifiedByID, T2.Communications" +
                    "Localized_CommunicationID, T1.CommunicationsLocalized_Description, T1.CommunicationsLocalized_Name, T1" +
                    ".CommunicationsLocalized_RegionID, T1.CommunicationsLocalized_ShowOnWebSite, T1._from0, (T2._from1" +
                    " AND T2._from1 IS NOT NULL) AS _from1\r\n        FROM  (\r\n            SELECT \r\n     " +
                    "           T.ID AS CommunicationsLocalized_ID, \r\n                T.Modified AS Communi" +
                    "cationsLocalized_Modified, \r\n                T.ModifiedByID AS CommunicationsLocalized" +
                    "_ModifiedByID, \r\n                T.Description AS CommunicationsLocalized_Description, \r\n   " +
                    "             T.Name AS CommunicationsLocalized_Name, \r\n                T.RegionID AS Co" +
                    "mmunicationsLocalized_RegionID, \r\n                T.ShowOnWebSite AS CommunicationsLo" +
                    "calized_ShowOnWebSite, \r\n                True AS _from0\r\n            FROM CallatorCo" +
                    "ntainer.CommunicationLocalizedSet AS T) AS T1\r\n            LEFT OUTER JOIN (\r\n            SELECT " +
                    "\r\n                Key(T.CommunicationsLocalized).ID AS CommunicationsLocalized_ID, " +
                    "\r\n                Key(T.Communications).ID AS CommunicationsLocalized_CommunicationID" +
                    ", \r\n                True AS _from1\r\n            FROM CallatorContainer.FK_CommunicationsLo" +
                    "calized_Communications AS T) AS T2\r\n            ON T1.CommunicationsLocalized_ID = T2.CommunicationsLocalize" +
                    "d_ID\r\n    ) AS T3");
        }
    }
    
    #endregion
}
