/*
 * Supplies the Entity Framework mapping layer with Entity SQL query views, one for each entity set
 * in CallatorContainer, each built from a single table in CallatorStoreContainer. Every GetView
 * method returns a pair whose key names the entity set and whose value is the query text. None of
 * them takes input or touches shared state, so they can be called in any order or repeatedly and
 * give identical results. Each query has the same two-level shape: an inner SELECT reads one store
 * table and renames its columns to entity-prefixed aliases, and the outer SELECT VALUE passes
 * those aliases, in order, to the entity type's constructor. Some views also cast store columns to
 * conceptual enum types.
 */
namespace Edm_EntityMappingGeneratedViews
{
    using System;
    using System.Data.Mapping;
    using System.Runtime.CompilerServices;
    
    public sealed partial class ViewsForBaseEntitySetsF074580C89DC6B674643A476BD0CB503757907451FC2CEF3A35C95C073B50C3A : EntityViewContainer {
        
        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView368() {
            // The capacity only sizes the builder's first buffer; if the appended text is longer
            // the builder grows, so the returned string is the same whatever this number is.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(2413);
            // The whole query is one constant string built from joined literals, appended in a
            // single call. The type constructor [Callator.PurchaseOrderDetail] takes its arguments
            // by position, so the order of the T1 list must follow the entity's property order;
            // swapping two items would silently put one column's value into the other property.
            // Several columns are renamed on the way: MemberPurchaseOrderID becomes
            // PurchaseOrderID, Price becomes Cost, MemberID becomes DropShipContactID,
            // MemberOrderID becomes SalesOrderDetailID, ProductUOMID becomes UnitOfMeasureID and
            // MemberPersonID becomes DropShipContactPersonID.
            builder.Append("\r\n    SELECT VALUE -- Constructing PurchaseOrderDetails\r\n        [Callator.Pur" +
                    "chaseOrderDetail](T1.PurchaseOrderDetail_ID, T1.PurchaseOrderDetail_Modified, T1" +
                    ".PurchaseOrderDetail_ModifiedByID, T1.PurchaseOrderDetail_PurchaseOrderID, T1.Pu" +
                    "rchaseOrderDetail_WarehouseID, T1.PurchaseOrderDetail_ProductID, T1.PurchaseOrde" +
                    "rDetail_Units, T1.PurchaseOrderDetail_Cost, T1.PurchaseOrderDetail_UnitsReceived" +
                    ", T1.PurchaseOrderDetail_Notes, T1.PurchaseOrderDetail_Address, T1.PurchaseOrder" +
                    "Detail_DropShip, T1.PurchaseOrderDetail_DropShipContactID, T1.PurchaseOrderDetai" +
                    "l_SalesOrderDetailID, T1.PurchaseOrderDetail_CaseID, T1.PurchaseOrderDetail_Expe" +
                    "ctedDate, T1.PurchaseOrderDetail_EntryDate, T1.PurchaseOrderDetail_PriceModified" +
                    ", T1.PurchaseOrderDetail_UnitOfMeasureID, T1.PurchaseOrderDetail_PackageID, T1.P" +
                    "urchaseOrderDetail_InventoryLocationID, T1.PurchaseOrderDetail_DropShipContactPe" +
                    "rsonID)\r\n    FROM (\r\n        SELECT \r\n            T.ID AS PurchaseOrderDetail_ID" +
                    ", \r\n            T.Modified AS PurchaseOrderDetail_Modified, \r\n            T.Modi" +
                    "fiedByID AS PurchaseOrderDetail_ModifiedByID, \r\n            T.MemberPurchaseOrde" +
                    "rID AS PurchaseOrderDetail_PurchaseOrderID, \r\n            T.WarehouseID AS Purch" +
                    "aseOrderDetail_WarehouseID, \r\n            T.ProductID AS PurchaseOrderDetail_Pro" +
                    "ductID, \r\n            T.Units AS PurchaseOrderDetail_Units, \r\n            T.Pric" +
                    "e AS PurchaseOrderDetail_Cost, \r\n            T.UnitsReceived AS PurchaseOrderDet" +
                    "ail_UnitsReceived, \r\n            T.Notes AS PurchaseOrderDetail_Notes, \r\n       " +
                    "     T.Address AS PurchaseOrderDetail_Address, \r\n            T.DropShip AS Purch" +
                    "aseOrderDetail_DropShip, \r\n            T.MemberID AS PurchaseOrderDetail_DropShi" +
                    "pContactID, \r\n            T.MemberOrderID AS PurchaseOrderDetail_SalesOrderDetai" +
                    "lID, \r\n            T.CaseID AS PurchaseOrderDetail_CaseID, \r\n            T.Expec" +
                    "tedDate AS PurchaseOrderDetail_ExpectedDate, \r\n            T.EntryDate AS Purcha" +
                    "seOrderDetail_EntryDate, \r\n            T.PriceModified AS PurchaseOrderDetail_Pr" +
                    "iceModified, \r\n            T.ProductUOMID AS PurchaseOrderDetail_UnitOfMeasureID" +
                    ", \r\n            T.PackageID AS PurchaseOrderDetail_PackageID, \r\n            T.In" +
                    "ventoryLocationID AS PurchaseOrderDetail_InventoryLocationID, \r\n            T.Me" +
                    "mberPersonID AS PurchaseOrderDetail_DropShipContactPersonID, \r\n            True " +
                    "AS _from0\r\n        FROM CallatorStoreContainer.MemberPurchaseOrderDetails AS T" +
                    "\r\n    ) AS T1");
            // The key is the container name and the entity set name joined by a dot, and it must
            // name the set the query constructs. ToString copies the builder's full contents, so
            // the builder can be dropped after this line.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.PurchaseOrderDetails", builder.ToString());
        }
        
        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView369() {
            // Only an initial buffer size; a longer query makes the builder grow and does not
            // change the result.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(3501);
            // The PurchaseOrder constructor receives 38 positional arguments, and each one must
            // line up with the same-numbered alias in the inner SELECT. Many store names differ
            // from the entity names: PONo is Number and PONoPrefix is Prefix. The EstCost columns
            // drop their suffix, for example TaxesEstCost becomes Taxes and GrandTotalEstCost
            // becomes GrandTotal, while ProductEstCost becomes SubTotal. MemberID becomes
            // ContactID and MemberOrderID becomes SalesOrderID. Tracing one value:
            // T.ShippingEstCost is aliased PurchaseOrder_ShippingCost and is the sixteenth
            // constructor argument.
            builder.Append("\r\n    SELECT VALUE -- Constructing PurchaseOrders\r\n        [Callator.PurchaseO" +
                    "rder](T1.PurchaseOrder_ID, T1.PurchaseOrder_Modified, T1.PurchaseOrder_ModifiedB" +
                    "yID, T1.PurchaseOrder_ContactID, T1.PurchaseOrder_ShippingMethodID, T1.PurchaseO" +
                    "rder_Number, T1.PurchaseOrder_Status, T1.PurchaseOrder_Terms, T1.PurchaseOrder_D" +
                    "escription, T1.PurchaseOrder_CreatedOn, T1.PurchaseOrder_AuthorizedOn, T1.Purcha" +
                    "seOrder_ReceiptStartedOn, T1.PurchaseOrder_CompletedOn, T1.PurchaseOrder_Company" +
                    "DivisionID, T1.PurchaseOrder_Taxes, T1.PurchaseOrder_ShippingCost, T1.PurchaseOr" +
                    "der_OrderedOn, T1.PurchaseOrder_SubTotal, T1.PurchaseOrder_GrandTotal, T1.Purcha" +
                    "seOrder_Notes, T1.PurchaseOrder_Customs, T1.PurchaseOrder_Discounts, T1.Purchase" +
                    "Order_Prefix, T1.PurchaseOrder_RequiredBy, T1.PurchaseOrder_AuthorizedByID, T1.P" +
                    "urchaseOrder_CreatedByID, T1.PurchaseOrder_OrderedByID, T1.PurchaseOrder_SalesOr" +
                    "derID, T1.PurchaseOrder_Currency, T1.PurchaseOrder_ExchangeRate, T1.PurchaseOrde" +
                    "r_Rounding, T1.PurchaseOrder_CompletedByID, T1.PurchaseOrder_CancelledByID, T1.P" +
                    "urchaseOrder_CancelledOn, T1.PurchaseOrder_PaymentTermID, T1.PurchaseOrder_Payme" +
                    "ntTypeID, T1.PurchaseOrder_PaymentAmount, T1.PurchaseOrder_PaymentDate)\r\n    FRO" +
                    "M (\r\n        SELECT \r\n            T.ID AS PurchaseOrder_ID, \r\n            T.Modi" +
                    "fied AS PurchaseOrder_Modified, \r\n            T.ModifiedByID AS PurchaseOrder_Mo" +
                    "difiedByID, \r\n            T.MemberID AS PurchaseOrder_ContactID, \r\n            T" +
                    ".ShippingMethodID AS PurchaseOrder_ShippingMethodID, \r\n            T.PONo AS Pur" +
                    "chaseOrder_Number, \r\n            T.Status AS PurchaseOrder_Status, \r\n           " +
                    " T.Terms AS PurchaseOrder_Terms, \r\n            T.Description AS PurchaseOrder_De" +
                    "scription, \r\n            T.CreatedOn AS PurchaseOrder_CreatedOn, \r\n            T" +
                    ".AuthorizedOn AS PurchaseOrder_AuthorizedOn, \r\n            T.ReceiptStartedOn AS" +
                    " PurchaseOrder_ReceiptStartedOn, \r\n            T.CompletedOn AS PurchaseOrder_Co" +
                    "mpletedOn, \r\n            T.CompanyDivisionID AS PurchaseOrder_CompanyDivisionID," +
                    " \r\n            T.TaxesEstCost AS PurchaseOrder_Taxes, \r\n            T.ShippingEs" +
                    "tCost AS PurchaseOrder_ShippingCost, \r\n            T.OrderedOn AS PurchaseOrder_" +
                    "OrderedOn, \r\n            T.ProductEstCost AS PurchaseOrder_SubTotal, \r\n         " +
                    "   T.GrandTotalEstCost AS PurchaseOrder_GrandTotal, \r\n            T.Notes AS Pur" +
                    "chaseOrder_Notes, \r\n            T.CustomsEstCost AS PurchaseOrder_Customs, \r\n   " +
                    "         T.DiscountsEstCost AS PurchaseOrder_Discounts, \r\n            T.PONoPref" +
                    "ix AS PurchaseOrder_Prefix, \r\n            T.RequiredBy AS PurchaseOrder_Required" +
                    "By, \r\n            T.AuthorizedByID AS PurchaseOrder_AuthorizedByID, \r\n          " +
                    "  T.CreatedByID AS PurchaseOrder_CreatedByID, \r\n            T.OrderedByID AS Pur" +
                    "chaseOrder_OrderedByID, \r\n            T.MemberOrderID AS PurchaseOrder_SalesOrde" +
                    "rID, \r\n            T.Currency AS PurchaseOrder_Currency, \r\n            T.Exchang" +
                    "eRate AS PurchaseOrder_ExchangeRate, \r\n            T.Rounding AS PurchaseOrder_R" +
                    "ounding, \r\n            T.CompletedByID AS PurchaseOrder_CompletedByID, \r\n       " +
                    "     T.CancelledByID AS PurchaseOrder_CancelledByID, \r\n            T.CancelledOn" +
                    " AS PurchaseOrder_CancelledOn, \r\n            T.PaymentTermID AS PurchaseOrder_Pa" +
                    "ymentTermID, \r\n            T.PaymentTypeID AS PurchaseOrder_PaymentTypeID, \r\n   " +
                    "         T.PaymentAmount AS PurchaseOrder_PaymentAmount, \r\n            T.Payment" +
                    "Date AS PurchaseOrder_PaymentDate, \r\n            True AS _from0\r\n        FROM Callator" +
                    "StoreContainer.MemberPurchaseOrders AS T\r\n    ) AS T1");
            // Returns the set name with the finished text; the same container prefix is used by
            // every view here, so all of them resolve against one conceptual container.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.PurchaseOrders", builder.ToString());
        }
        
        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView370() {
            // This view skips the StringBuilder and returns the joined literal directly, which
            // yields the same kind of string. Rows come from the UserPunch table. UserID is
            // exposed as EmployeeID, Date as EntryDate and InTime as In, while Out keeps its name.
            // The thirteen constructor arguments must stay in the same order as the EmployeeTime
            // properties, ending with Payrate.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.EmployeeTimes", "\r\n    SELECT VALUE -- Constructing EmployeeTimes\r\n        [Callator.EmployeeTime](T1" +
                    ".EmployeeTime_ID, T1.EmployeeTime_Modified, T1.EmployeeTime_ModifiedByID, T1.Emp" +
                    "loyeeTime_EmployeeID, T1.EmployeeTime_Out, T1.EmployeeTime_EntryDate, T1.Employee" +
                    "Time_In, T1.EmployeeTime_CompanyDivisionID, T1.EmployeeTime_CaseID, T1.EmployeeTi" +
                    "me_Complete, T1.EmployeeTime_InvoiceID, T1.EmployeeTime_Note, T1.EmployeeTime_Pay" +
                    "rate)\r\n    FROM (\r\n        SELECT \r\n            T.ID AS EmployeeTime_ID, \r\n   " +
                    "         T.Modified AS EmployeeTime_Modified, \r\n            T.ModifiedByID AS Emp" +
                    "loyeeTime_ModifiedByID, \r\n            T.UserID AS EmployeeTime_EmployeeID, \r\n   " +
                    "         T.Out AS EmployeeTime_Out, \r\n            T.Date AS EmployeeTime_EntryDate," +
                    " \r\n            T.InTime AS EmployeeTime_In, \r\n            T.CompanyDivisionID AS E" +
                    "mployeeTime_CompanyDivisionID, \r\n            T.CaseID AS EmployeeTime_CaseID, \r\n  " +
                    "          T.Complete AS EmployeeTime_Complete, \r\n            T.InvoiceID AS Employ" +
                    "eeTime_InvoiceID, \r\n            T.Note AS EmployeeTime_Note, \r\n            T.Payrate " +
                    "AS EmployeeTime_Payrate, \r\n            True AS _from0\r\n        FROM CallatorS" +
                    "toreContainer.UserPunch AS T\r\n    ) AS T1");
        }
        
        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView371() {
            // Reads ProductDivisionInfoDocuments, and its ProductDivisionInfoID column becomes
            // ProductLocalizedID. That is the only rename; FileName, Description, DocumentID,
            // Show, CompanyDivisionID and RegionID keep their names. The ten arguments go to the
            // ProductLocalizedDocument constructor in the order listed in the outer SELECT.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.ProductLocalizedDocuments", "\r\n    SELECT VALUE -- Constructing ProductLocalizedDocuments\r\n        [Callator." +
                    "ProductLocalizedDocument](T1.ProductLocalizedDocument_ID, T1.ProductLocalizedDocu" +
                    "ment_Modified, T1.ProductLocalizedDocument_ModifiedByID, T1.ProductLocalizedDocum" +
                    "ent_ProductLocalizedID, T1.ProductLocalizedDocument_FileName, T1.ProductLocalized" +
                    "Document_Description, T1.ProductLocalizedDocument_DocumentID, T1.ProductLocalized" +
                    "Document_Show, T1.ProductLocalizedDocument_CompanyDivisionID, T1.ProductLocalizedD" +
                    "ocument_RegionID)\r\n    FROM (\r\n        SELECT \r\n            T.ID AS ProductLocaliz" +
                    "edDocument_ID, \r\n            T.Modified AS ProductLocalizedDocument_Modified, \r\n   " +
                    "         T.ModifiedByID AS ProductLocalizedDocument_ModifiedByID, \r\n            T.Pr" +
                    "oductDivisionInfoID AS ProductLocalizedDocument_ProductLocalizedID, \r\n            T" +
                    ".FileName AS ProductLocalizedDocument_FileName, \r\n            T.Description AS " +
                    "ProductLocalizedDocument_Description, \r\n            T.DocumentID AS ProductLocali" +
                    "zedDocument_DocumentID, \r\n            T.Show AS ProductLocalizedDocument_Show, \r\n  " +
                    "          T.CompanyDivisionID AS ProductLocalizedDocument_CompanyDivisionID, \r\n       " +
                    "     T.RegionID AS ProductLocalizedDocument_RegionID, \r\n            True AS _from0\r" +
                    "\n        FROM CallatorStoreContainer.ProductDivisionInfoDocuments AS T\r\n    ) A" +
                    "S T1");
        }
        
        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView372() {
            // Two store columns swap roles here: ProductPackagingID is exposed as the entity's
            // PackageID, while the store column named PackageID becomes Model. Changing either
            // alias therefore moves data between properties instead of only renaming it. The six
            // CustomField columns pass through one to one, and the rows come from
            // ProductDivisionInfoPackaging.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.ProductLocalizedPackages", "\r\n    SELECT VALUE -- Constructing ProductLocalizedPackages\r\n        [Callator.Pr" +
                    "oductLocalizedPackage](T1.ProductLocalizedPackage_ID, T1.ProductLocalizedPackage" +
                    "_Modified, T1.ProductLocalizedPackage_ModifiedByID, T1.ProductLocalizedPackage_Pa" +
                    "ckageID, T1.ProductLocalizedPackage_Name, T1.ProductLocalizedPackage_Model, T1.Pr" +
                    "oductLocalizedPackage_CustomField1, T1.ProductLocalizedPackage_CustomField2, T1.P" +
                    "roductLocalizedPackage_CustomField3, T1.ProductLocalizedPackage_CustomField4, T1.P" +
                    "roductLocalizedPackage_CustomField5, T1.ProductLocalizedPackage_CustomField6, T1.P" +
                    "roductLocalizedPackage_RegionID)\r\n    FROM (\r\n        SELECT \r\n            T.ID AS" +
                    " ProductLocalizedPackage_ID, \r\n            T.Modified AS ProductLocalizedPackage_M" +
                    "odified, \r\n            T.ModifiedByID AS ProductLocalizedPackage_ModifiedByID, \r\n   " +
                    "         T.ProductPackagingID AS ProductLocalizedPackage_PackageID, \r\n            T" +
                    ".Name AS ProductLocalizedPackage_Name, \r\n            T.PackageID AS ProductLocalize" +
                    "dPackage_Model, \r\n            T.CustomField1 AS ProductLocalizedPackage_CustomField1," +
                    " \r\n            T.CustomField2 AS ProductLocalizedPackage_CustomField2, \r\n          " +
                    "  T.CustomField3 AS ProductLocalizedPackage_CustomField3, \r\n            T.CustomFie" +
                    "ld4 AS ProductLocalizedPackage_CustomField4, \r\n            T.CustomField5 AS Produc" +
                    "tLocalizedPackage_CustomField5, \r\n            T.CustomField6 AS ProductLocalizedPa" +
                    "ckage_CustomField6, \r\n            T.RegionID AS ProductLocalizedPackage_RegionID, \r" +
                    "\n            True AS _from0\r\n        FROM CallatorStoreContainer.ProductDivision" +
                    "InfoPackaging AS T\r\n    ) AS T1");
        }
        
        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView373() {
            // Rows come from ProductDivisionInfoRelatedProducts, and ProductRelatedProductID is
            // exposed as RelatedProductID. Price is the last of the eight constructor arguments,
            // so a new column added before it would have to be matched by the same change in the
            // entity's property order.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.ProductLocalizedAccessories", "\r\n    SELECT VALUE -- Constructing ProductLocalizedAccessories\r\n        [Callator.Pr" +
                    "oductLocalizedAccessory](T1.ProductLocalizedAccessory_ID, T1.ProductLocalizedAcce" +
                    "ssory_Modified, T1.ProductLocalizedAccessory_ModifiedByID, T1.ProductLocalizedAcc" +
                    "essory_CompanyDivisionID, T1.ProductLocalizedAccessory_Description, T1.ProductLoca" +
                    "lizedAccessory_RelatedProductID, T1.ProductLocalizedAccessory_RegionID, T1.Product" +
                    "LocalizedAccessory_Price)\r\n    FROM (\r\n        SELECT \r\n            T.ID AS Product" +
                    "LocalizedAccessory_ID, \r\n            T.Modified AS ProductLocalizedAccessory_Modif" +
                    "ied, \r\n            T.ModifiedByID AS ProductLocalizedAccessory_ModifiedByID, \r\n     " +
                    "       T.CompanyDivisionID AS ProductLocalizedAccessory_CompanyDivisionID, \r\n       " +
                    "     T.Description AS ProductLocalizedAccessory_Description, \r\n            T.Produc" +
                    "tRelatedProductID AS ProductLocalizedAccessory_RelatedProductID, \r\n            T.Reg" +
                    "ionID AS ProductLocalizedAccessory_RegionID, \r\n            T.Price AS ProductLocali" +
                    "zedAccessory_Price, \r\n            True AS _from0\r\n        FROM CallatorStoreCont" +
                    "ainer.ProductDivisionInfoRelatedProducts AS T\r\n    ) AS T1");
        }
        
        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView374() {
            // Value is written as T.[Value] because VALUE is an Entity SQL keyword, the same one
            // used in SELECT VALUE, and without the brackets the column reference would not parse.
            // It is exposed as DBValue, and MemberID is exposed as ContactID. Rows come from
            // MemberCustomData.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.ContactCustomDatas", "\r\n    SELECT VALUE -- Constructing ContactCustomDatas\r\n        [Callator.Cont" +
                    "actCustomData](T1.ContactCustomData_ID, T1.ContactCustomData_Modified, T1.Contact" +
                    "CustomData_ModifiedByID, T1.ContactCustomData_CustomDataID, T1.ContactCustomData_" +
                    "ContactID, T1.ContactCustomData_DBValue)\r\n    FROM (\r\n        SELECT \r\n            T." +
                    "ID AS ContactCustomData_ID, \r\n            T.Modified AS ContactCustomData_Modified" +
                    ", \r\n            T.ModifiedByID AS ContactCustomData_ModifiedByID, \r\n            T.C" +
                    "ustomDataID AS ContactCustomData_CustomDataID, \r\n            T.MemberID AS ContactCu" +
                    "stomData_ContactID, \r\n            T.[Value] AS ContactCustomData_DBValue, \r\n       " +
                    "     True AS _from0\r\n        FROM CallatorStoreContainer.MemberCustomData AS T\r\n " +
                    "   ) AS T1");
        }
        
        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView375() {
            // Reads WarehouseStockCountDetails. WarehouseStockCountID is exposed as StockCountID,
            // and all other columns keep their names behind the StockCountDetail_ prefix.
            // OriginalQuantity and NewQuantity are passed as separate arguments, so the entity
            // carries both counts side by side.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.StockCountDetails", "\r\n    SELECT VALUE -- Constructing StockCountDetails\r\n        [Callator.Sto" +
                    "ckCountDetail](T1.StockCountDetail_ID, T1.StockCountDetail_Modified, T1.StockCoun" +
                    "tDetail_ModifiedByID, T1.StockCountDetail_StockCountID, T1.StockCountDetail_Invent" +
                    "oryID, T1.StockCountDetail_OriginalQuantity, T1.StockCountDetail_NewQuantity, T1.S" +
                    "tockCountDetail_UpdatedByID, T1.StockCountDetail_UpdatedOn, T1.StockCountDetail_In" +
                    "ventoryLocationID)\r\n    FROM (\r\n        SELECT \r\n            T.ID AS StockCountD" +
                    "etail_ID, \r\n            T.Modified AS StockCountDetail_Modified, \r\n            T.Mo" +
                    "difiedByID AS StockCountDetail_ModifiedByID, \r\n            T.WarehouseStockCountID " +
                    "AS StockCountDetail_StockCountID, \r\n            T.InventoryID AS StockCountDetail_Inventor" +
                    "yID, \r\n            T.OriginalQuantity AS StockCountDetail_OriginalQuantity, \r\n      " +
                    "      T.NewQuantity AS StockCountDetail_NewQuantity, \r\n            T.UpdatedByID AS" +
                    " StockCountDetail_UpdatedByID, \r\n            T.UpdatedOn AS StockCountDetail_Updated" +
                    "On, \r\n            T.InventoryLocationID AS StockCountDetail_InventoryLocationID, \r\n " +
                    "           True AS _from0\r\n        FROM CallatorStoreContainer.WarehouseStockCoun" +
                    "tDetails AS T\r\n    ) AS T1");
        }
        
        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView376() {
            // Every column of WarehouseStockCounts keeps its store name and only gains the
            // StockCount_ prefix. The nine constructor arguments follow the same order as the
            // inner SELECT, so a column added to the entity has to be added at the matching
            // position in both lists.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.StockCounts", "\r\n    SELECT VALUE -- Constructing StockCounts\r\n        [Callator.StockCoun" +
                    "t](T1.StockCount_ID, T1.StockCount_Modified, T1.StockCount_ModifiedByID, T1.Stock" +
                    "Count_WarehouseID, T1.StockCount_Started, T1.StockCount_Completed, T1.StockCount_S" +
                    "tartedByID, T1.StockCount_CompletedByID, T1.StockCount_AccountingStyle)\r\n    FROM" +
                    " (\r\n        SELECT \r\n            T.ID AS StockCount_ID, \r\n            T.Modifie" +
                    "d AS StockCount_Modified, \r\n            T.ModifiedByID AS StockCount_ModifiedByI" +
                    "D, \r\n            T.WarehouseID AS StockCount_WarehouseID, \r\n            T.Started" +
                    " AS StockCount_Started, \r\n            T.Completed AS StockCount_Completed, \r\n      " +
                    "      T.StartedByID AS StockCount_StartedByID, \r\n            T.CompletedByID AS St" +
                    "ockCount_CompletedByID, \r\n            T.AccountingStyle AS StockCount_AccountingSt" +
                    "yle, \r\n            True AS _from0\r\n        FROM CallatorStoreContainer.Warehouse" +
                    "StockCounts AS T\r\n    ) AS T1");
        }
        
        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView377() {
            // ItemType is cast to the enum Callator.EventTypes, so the store column has to hold
            // values that fit the enum's underlying type; a value the enum does not name still
            // loads as an unnamed member instead of failing.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.ProjectDetails", "\r\n    SELECT VALUE -- Constructing ProjectDetails\r\n        [Callator.ProjectD" +
                    "etail](T1.ProjectDetail_ID, T1.ProjectDetail_Modified, T1.ProjectDetail_ModifiedB" +
                    "yID, T1.ProjectDetail_ProjectID, T1.ProjectDetail_ItemID, T1.ProjectDetail_Parent" +
                    "ID, T1.ProjectDetail_ItemType, T1.ProjectDetail_Rank, T1.ProjectDetail_ItemDate)" +
                    "\r\n    FROM (\r\n        SELECT \r\n            T.ID AS ProjectDetail_ID, \r\n        " +
                    "    T.Modified AS ProjectDetail_Modified, \r\n            T.ModifiedByID AS Project" +
                    "Detail_ModifiedByID, \r\n            T.ProjectID AS ProjectDetail_ProjectID, \r\n       " +
                    "     T.ItemID AS ProjectDetail_ItemID, \r\n            T.ParentID AS ProjectDetail_" +
                    "ParentID, \r\n            CAST(T.ItemType AS [Callator.EventTypes]) AS ProjectDeta" +
                    "il_ItemType, \r\n            T.Rank AS ProjectDetail_Rank, \r\n            T.ItemDate" +
                    " AS ProjectDetail_ItemDate, \r\n            True AS _from0\r\n        FROM CallatorSt" +
                    "oreContainer.ProjectDetails AS T\r\n    ) AS T1");
        }
        
        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView378() {
            // MemberID is exposed as ContactPersonID, and Type is cast to
            // Callator.TaskAssigneeTypes, the same enum the ProjectEmployees view uses, so both
            // tables have to store assignee types with the same numbering.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.ProjectContacts", "\r\n    SELECT VALUE -- Constructing ProjectContacts\r\n        [Callator.Project" +
                    "Contact](T1.ProjectContact_ID, T1.ProjectContact_Modified, T1.ProjectContact_Modif" +
                    "iedByID, T1.ProjectContact_ContactPersonID, T1.ProjectContact_ProjectID, T1.Projec" +
                    "tContact_Type)\r\n    FROM (\r\n        SELECT \r\n            T.ID AS ProjectContact_I" +
                    "D, \r\n            T.Modified AS ProjectContact_Modified, \r\n            T.ModifiedBy" +
                    "ID AS ProjectContact_ModifiedByID, \r\n            T.MemberID AS ProjectContact_Contac" +
                    "tPersonID, \r\n            T.ProjectID AS ProjectContact_ProjectID, \r\n            CAST" +
                    "(T.Type AS [Callator.TaskAssigneeTypes]) AS ProjectContact_Type, \r\n            True" +
                    " AS _from0\r\n        FROM CallatorStoreContainer.ProjectMembers AS T\r\n    ) AS T1");
        }
        
        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView379() {
            // The entity set is named ProjectMemos, but each row is built as
            // Callator.ProjectChatLog, so the key and the constructed type use different names.
            // UserID becomes EmployeeID. New and Internal pass through under their own names.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.ProjectMemos", "\r\n    SELECT VALUE -- Constructing ProjectMemos\r\n        [Callator.Project" +
                    "ChatLog](T1.ProjectChatLog_ID, T1.ProjectChatLog_Modified, T1.ProjectChatLog_Modif" +
                    "iedByID, T1.ProjectChatLog_EmployeeID, T1.ProjectChatLog_ProjectID, T1.ProjectChat" +
                    "Log_Date, T1.ProjectChatLog_Message, T1.ProjectChatLog_New, T1.ProjectChatLog_Inte" +
                    "rnal)\r\n    FROM (\r\n        SELECT \r\n            T.ID AS ProjectChatLog_ID, \r\n  " +
                    "          T.Modified AS ProjectChatLog_Modified, \r\n            T.ModifiedByID AS Pr" +
                    "ojectChatLog_ModifiedByID, \r\n            T.UserID AS ProjectChatLog_EmployeeID, \r\n   " +
                    "         T.ProjectID AS ProjectChatLog_ProjectID, \r\n            T.Date AS ProjectCha" +
                    "tLog_Date, \r\n            T.Message AS ProjectChatLog_Message, \r\n            T.New " +
                    "AS ProjectChatLog_New, \r\n            T.Internal AS ProjectChatLog_Internal, \r\n      " +
                    "      True AS _from0\r\n        FROM CallatorStoreContainer.ProjectMemos AS T\r\n " +
                    "   ) AS T1");
        }
        
        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView380() {
            // A direct projection of the ProjectProducts table with no renames or casts apart from
            // the ProjectProduct_ prefix. The seven constructor arguments follow the entity's
            // property order: Note comes before ProductID, ProjectID and Units.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.ProjectProducts", "\r\n    SELECT VALUE -- Constructing ProjectProducts\r\n        [Callator.ProjectP" +
                    "roduct](T1.ProjectProduct_ID, T1.ProjectProduct_Modified, T1.ProjectProduct_Modif" +
                    "iedByID, T1.ProjectProduct_Note, T1.ProjectProduct_ProductID, T1.ProjectProduct_Pr" +
                    "ojectID, T1.ProjectProduct_Units)\r\n    FROM (\r\n        SELECT \r\n            T.ID" +
                    " AS ProjectProduct_ID, \r\n            T.Modified AS ProjectProduct_Modified, \r\n    " +
                    "        T.ModifiedByID AS ProjectProduct_ModifiedByID, \r\n            T.Note AS Proje" +
                    "ctProduct_Note, \r\n            T.ProductID AS ProjectProduct_ProductID, \r\n            " +
                    "T.ProjectID AS ProjectProduct_ProjectID, \r\n            T.Units AS ProjectProduct_Un" +
                    "its, \r\n            True AS _from0\r\n        FROM CallatorStoreContainer.ProjectPro" +
                    "ducts AS T\r\n    ) AS T1");
        }
        
        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView381() {
            // Status is cast to the enum Callator.TaskStatuses, so the store values must fit that
            // enum's underlying type. UserID becomes OrganizerID, StartDate becomes StartedOn,
            // EndDate becomes DueOn, CompleteDate becomes CompletedOn and EstEndDate becomes
            // EstCompletedOn. LeadID becomes LeadContactID and PotentialCustomerID becomes
            // CustomerContactID. For example, T.EndDate is aliased Project_DueOn and is the eighth
            // of the nineteen constructor arguments.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.Projects", "\r\n    SELECT VALUE -- Constructing Projects\r\n        [Callator.Project](T1.Proj" +
                    "ect_ID, T1.Project_Modified, T1.Project_ModifiedByID, T1.Project_OrganizerID, T1.P" +
                    "roject_Name, T1.Project_Description, T1.Project_StartedOn, T1.Project_DueOn, T1.Pr" +
                    "oject_CompletedOn, T1.Project_Likelihood, T1.Project_Notes, T1.Project_Profit, T1." +
                    "Project_CategoryID, T1.Project_Status, T1.Project_EstCompletedOn, T1.Project_LeadC" +
                    "ontactID, T1.Project_CustomerContactID, T1.Project_FileNo, T1.Project_SecondaryCat" +
                    "egoryID)\r\n    FROM (\r\n        SELECT \r\n            T.ID AS Project_ID, \r\n       " +
                    "     T.Modified AS Project_Modified, \r\n            T.ModifiedByID AS Project_Modif" +
                    "iedByID, \r\n            T.UserID AS Project_OrganizerID, \r\n            T.Name AS Pro" +
                    "ject_Name, \r\n            T.Description AS Project_Description, \r\n            T.StartD" +
                    "ate AS Project_StartedOn, \r\n            T.EndDate AS Project_DueOn, \r\n            T.C" +
                    "ompleteDate AS Project_CompletedOn, \r\n            T.Likelihood AS Project_Likelihood" +
                    ", \r\n            T.Notes AS Project_Notes, \r\n            T.Profit AS Project_Profit, " +
                    "\r\n            T.CategoryID AS Project_CategoryID, \r\n            CAST(T.Status AS [Callator" +
                    ".TaskStatuses]) AS Project_Status, \r\n            T.EstEndDate AS Project_Es" +
                    "tCompletedOn, \r\n            T.LeadID AS Project_LeadContactID, \r\n            T.Pote" +
                    "ntialCustomerID AS Project_CustomerContactID, \r\n            T.FileNo AS Project_File" +
                    "No, \r\n            T.SecondaryCategoryID AS Project_SecondaryCategoryID, \r\n            " +
                    "True AS _from0\r\n        FROM CallatorStoreContainer.Projects AS T\r\n    ) AS T1");
        }
        
        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView382() {
            // Type is cast to Callator.TaskAssigneeTypes just as in ProjectContacts, and UserID
            // becomes EmployeeID; BillRate and EstTime are passed through unchanged.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.ProjectEmployees", "\r\n    SELECT VALUE -- Constructing ProjectEmployees\r\n        [Callator.Project" +
                    "Employee](T1.ProjectEmployee_ID, T1.ProjectEmployee_Modified, T1.ProjectEmployee_" +
                    "ModifiedByID, T1.ProjectEmployee_ProjectID, T1.ProjectEmployee_EmployeeID, T1.Proj" +
                    "ectEmployee_Type, T1.ProjectEmployee_BillRate, T1.ProjectEmployee_EstTime)\r\n    F" +
                    "ROM (\r\n        SELECT \r\n            T.ID AS ProjectEmployee_ID, \r\n            T.M" +
                    "odified AS ProjectEmployee_Modified, \r\n            T.ModifiedByID AS ProjectEmploye" +
                    "e_ModifiedByID, \r\n            T.ProjectID AS ProjectEmployee_ProjectID, \r\n            " +
                    "T.UserID AS ProjectEmployee_EmployeeID, \r\n            CAST(T.Type AS [Callator.Task" +
                    "AssigneeTypes]) AS ProjectEmployee_Type, \r\n            T.BillRate AS ProjectEmployee" +
                    "_BillRate, \r\n            T.EstTime AS ProjectEmployee_EstTime, \r\n            True A" +
                    "S _from0\r\n        FROM CallatorStoreContainer.ProjectUsers AS T\r\n    ) AS T1");
        }
    }
}
