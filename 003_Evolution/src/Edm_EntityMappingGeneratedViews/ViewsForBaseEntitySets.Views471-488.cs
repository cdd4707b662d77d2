/*
 * Supplies Entity Framework with precomputed mapping views: the class derives from
 * EntityViewContainer, and each private GetView method returns a key/value pair. The key is a set
 * name qualified by CallatorContainer, and the value is an Entity SQL query over
 * CallatorStoreContainer tables. GetView471 to GetView475 are entity-set views: an inner query
 * selects a table's columns under prefixed aliases, and an outer query passes them by position to
 * the entity type's constructor. GetView476 to GetView488 are association-set views: they read a
 * foreign-key column and the row ID from one table, then wrap each in CreateRef across two nested
 * selects before building the association. The methods share no state.
 */
namespace Edm_EntityMappingGeneratedViews
{
    using System.Data.Mapping;
    
    /// <summary>
    /// Represents a mapping and view container for use by the Entity Framework.
    /// </summary>
    public sealed partial class ViewsForBaseEntitySetsF074580C89DC6B674643A476BD0CB503757907451FC2CEF3A35C95C073B50C3A : EntityViewContainer
    {
        
        /// <summary>
        /// Gets a view that maps the <see cref="Callator.TerritoryPostalCode" /> entity type and the <see cref="CallatorStoreContainer.TerritoryPostalCodes" /> entity set.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView471()
        {
            // Builds the TerritoryPostalCode view in two layers. The inner SELECT reads each
            // column of CallatorStoreContainer.TerritoryPostalCodes and renames it with a
            // TerritoryPostalCode_ prefix. The outer SELECT VALUE feeds those aliases to the
            // [Callator.TerritoryPostalCode] constructor, which takes its arguments by position.
            // The six arguments (ID, Modified, ModifiedByID, TerritoryID, Country, PostalCode)
            // must therefore follow the order of the entity type's properties. Adding a column
            // means adding both an alias below and an argument above. The constant _from0 is not
            // passed to the constructor. There is no WHERE clause, so every store row becomes one
            // entity.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.TerritoryPostalCodes", "\r\n" +
                    "    SELECT VALUE -- Constructing TerritoryPostalCodes\r\n" +
                    "        [Callator.TerritoryPostalCode](T1.TerritoryPostalCode_ID, T1.TerritoryPostalCo" +
                    "de_Modified, T1.TerritoryPostalCode_ModifiedByID, T1.TerritoryPostalCode_Territo" +
                    "ryID, T1.TerritoryPostalCode_Country, T1.TerritoryPostalCode_PostalCode)\r\n" +
                    "    FROM (\r\n" +
                    "        SELECT \r\n" +
                    "            T.ID AS TerritoryPostalCode_ID, \r\n" +
                    "            T.Modified AS TerritoryPostalCode_Modified, \r\n" +
                    "            T.ModifiedByID AS TerritoryPostalCode_ModifiedByID, \r\n" +
                    "            T.TerritoryID AS TerritoryPostalCode_TerritoryID, \r\n" +
                    "            T.Country AS TerritoryPostalCode_Country, \r\n" +
                    "            T.PostalCode AS TerritoryPostalCode_PostalCode, \r\n" +
                    "            True AS _from0\r\n" +
                    "        FROM CallatorStoreContainer.TerritoryPostalCodes AS T\r\n" +
                    "    ) AS T1");
        }
        
        /// <summary>
        /// Gets a view that maps the <see cref="Callator.ShipmentManifestInventoryLocation" /> entity type and the <see cref="CallatorStoreContainer.ShipmentManifestInventoryLocations" /> entity set.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView472()
        {
            // The compiler joins adjacent string literals into one constant, so breaks such as
            // "...InventoryLoc" + "ation_ID" fall inside identifiers without changing the query.
            // Any edit must keep the joined text exact: an alias spelled differently in the inner
            // and outer SELECT no longer resolves. The "\r\n" pieces only lay the query out. Each
            // row of ShipmentManifestInventoryLocations becomes one
            // ShipmentManifestInventoryLocation built from six positional arguments, with Quantity
            // last, matching the aliases produced by the inner query.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.ShipmentManifestInventoryLocations", "\r\n" +
                    "    SELECT VALUE -- Constructing ShipmentManifestInventoryLocations\r\n" +
                    "        [Callator.ShipmentManifestInventoryLocation](T1.ShipmentManifestInventoryLoc" +
                    "ation_ID, T1.ShipmentManifestInventoryLocation_Modified, T1.ShipmentManifestInve" +
                    "ntoryLocation_ModifiedByID, T1.ShipmentManifestInventoryLocation_ShipmentManifes" +
                    "tID, T1.ShipmentManifestInventoryLocation_InventoryLocationID, T1.ShipmentManife" +
                    "stInventoryLocation_Quantity)\r\n" +
                    "    FROM (\r\n" +
                    "        SELECT \r\n" +
                    "            T.ID AS ShipmentManifestInventoryLocation_ID, \r\n" +
                    "            T.Modified AS ShipmentManifestInventoryLocation_Modified, \r\n" +
                    "            T.ModifiedByID AS ShipmentManifestInventoryLocation_ModifiedByID, \r\n" +
                    "            T.ShipmentManifestID AS ShipmentManifestInventoryLocation_ShipmentManifestID" +
                    ", \r\n" +
                    "            T.InventoryLocationID AS ShipmentManifestInventoryLocation_InventoryLocation" +
                    "ID, \r\n" +
                    "            T.Quantity AS ShipmentManifestInventoryLocation_Quantity, \r\n" +
                    "            True AS _from0\r\n" +
                    "        FROM CallatorStoreContainer.ShipmentManifestInventoryLocations AS T\r\n" +
                    "    ) AS T1");
        }
        
        /// <summary>
        /// Gets a view that maps the <see cref="Callator.RecurringInvoiceRunLog" /> entity type and the <see cref="CallatorStoreContainer.RecurringInvoiceRunLogs" /> entity set.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView473()
        {
            // The key names the conceptual set CallatorContainer.RecurringInvoiceRunLogs, while
            // the FROM clause reads from the store container. Both names must resolve for Entity
            // Framework to accept this view.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.RecurringInvoiceRunLogs", "\r\n" +
                    "    SELECT VALUE -- Constructing RecurringInvoiceRunLogs\r\n" +
                    "        [Callator.RecurringInvoiceRunLog](T1.RecurringInvoiceRunLog_ID, T1.Recurring" +
                    "InvoiceRunLog_Modified, T1.RecurringInvoiceRunLog_ModifiedByID, T1.RecurringInvo" +
                    "iceRunLog_RecurringInvoiceRunID, T1.RecurringInvoiceRunLog_ItemID, T1.RecurringI" +
                    "nvoiceRunLog_LogType, T1.RecurringInvoiceRunLog_Description)\r\n" +
                    "    FROM (\r\n" +
                    "        SELECT \r\n" +
                    "            T.ID AS RecurringInvoiceRunLog_ID, \r\n" +
                    "            T.Modified AS RecurringInvoiceRunLog_Modified, \r\n" +
                    "            T.ModifiedByID AS RecurringInvoiceRunLog_ModifiedByID, \r\n" +
                    "            T.RecurringInvoiceRunID AS RecurringInvoiceRunLog_RecurringInvoiceRunID, " +
                    "\r\n" +
                    "            T.ItemID AS RecurringInvoiceRunLog_ItemID, \r\n" +
                    "            CAST(T.LogType AS [Callator.RecurringLogTypes]) AS RecurringInvoiceRunL" +
                    "og_LogType, \r\n" +
                    "            T.Description AS RecurringInvoiceRunLog_Description, \r\n" +
                    "            True AS _from0\r\n" +
                    "        FROM CallatorStoreContainer.RecurringInvoiceRunLogs AS T\r\n" +
                    "    ) AS T1");
        }
        
        /// <summary>
        /// Gets a view that maps the <see cref="Callator.RecurringOrderRunLog" /> entity type and the <see cref="CallatorStoreContainer.RecurringOrderRunLogs" /> entity set.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView474()
        {
            // Mirrors the RecurringInvoiceRunLog view and differs only in the run-ID column
            // (RecurringOrderRunID) and the source table. LogType is not passed through as read:
            // the inner query applies CAST(T.LogType AS [Callator.RecurringLogTypes]), so the
            // constructor receives a value of the conceptual type Callator.RecurringLogTypes
            // rather than the raw store type. The invoice log view uses the same cast, so changing
            // that type affects both views. The seven constructor arguments run ID, Modified,
            // ModifiedByID, RecurringOrderRunID, ItemID, LogType, Description and must keep that
            // order.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.RecurringOrderRunLogs", "\r\n" +
                    "    SELECT VALUE -- Constructing RecurringOrderRunLogs\r\n" +
                    "        [Callator.RecurringOrderRunLog](T1.RecurringOrderRunLog_ID, T1.RecurringOrd" +
                    "erRunLog_Modified, T1.RecurringOrderRunLog_ModifiedByID, T1.RecurringOrderRunLog" +
                    "_RecurringOrderRunID, T1.RecurringOrderRunLog_ItemID, T1.RecurringOrderRunLog_Lo" +
                    "gType, T1.RecurringOrderRunLog_Description)\r\n" +
                    "    FROM (\r\n" +
                    "        SELECT \r\n" +
                    "            T.ID AS RecurringOrderRunLog_ID, \r\n" +
                    "            T.Modified AS RecurringOrderRunLog_Modified, \r\n" +
                    "            T.ModifiedByID AS RecurringOrderRunLog_ModifiedByID, \r\n" +
                    "            T.RecurringOrderRunID AS RecurringOrderRunLog_RecurringOrderRunID, \r\n" +
                    "            T.ItemID AS RecurringOrderRunLog_ItemID, \r\n" +
                    "            CAST(T.LogType AS [Callator.RecurringLogTypes]) AS RecurringOrderRunLog" +
                    "_LogType, \r\n" +
                    "            T.Description AS RecurringOrderRunLog_Description, \r\n" +
                    "            True AS _from0\r\n" +
                    "        FROM CallatorStoreContainer.RecurringOrderRunLogs AS T\r\n" +
                    "    ) AS T1");
        }
        
        /// <summary>
        /// Gets a view that maps the <see cref="Callator.CompanyDivisionImportExportMapping" /> entity type and the <see cref="CallatorStoreContainer.CompanyDivisionImportExportMappings" /> entity set.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView475()
        {
            // Maps seven columns of CompanyDivisionImportExportMappings one to one onto the seven
            // positional arguments of [Callator.CompanyDivisionImportExportMapping]. No column is
            // cast and no row is filtered. Example: a store row with ID 4 and CompanyDivisionID 2
            // becomes an entity whose ID is 4 and CompanyDivisionID is 2, with ImportExportName,
            // MapName and Map passed along unchanged. This view only builds the entity. The link
            // from a mapping to its division would come from an association view, and this file
            // holds none for this table.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.CompanyDivisionImportExportMappings", "\r\n" +
                    "    SELECT VALUE -- Constructing CompanyDivisionImportExportMappings\r\n" +
                    "        [Callator.CompanyDivisionImportExportMapping](T1.CompanyDivisionImportExpor" +
                    "tMapping_ID, T1.CompanyDivisionImportExportMapping_Modified, T1.CompanyDivisionI" +
                    "mportExportMapping_ModifiedByID, T1.CompanyDivisionImportExportMapping_CompanyDi" +
                    "visionID, T1.CompanyDivisionImportExportMapping_ImportExportName, T1.CompanyDivis" +
                    "ionImportExportMapping_MapName, T1.CompanyDivisionImportExportMapping_Map)\r\n" +
                    "    FROM (\r\n" +
                    "        SELECT \r\n" +
                    "            T.ID AS CompanyDivisionImportExportMapping_ID, \r\n" +
                    "            T.Modified AS CompanyDivisionImportExportMapping_Modified, \r\n" +
                    "            T.ModifiedByID AS CompanyDivisionImportExportMapping_ModifiedByID, \r\n" +
                    "            T.CompanyDivisionID AS CompanyDivisionImportExportMapping_CompanyDivisionID" +
                    ", \r\n" +
                    "            T.ImportExportName AS CompanyDivisionImportExportMapping_ImportExportName" +
                    ", \r\n" +
                    "            T.MapName AS CompanyDivisionImportExportMapping_MapName, \r\n" +
                    "            T.Map AS CompanyDivisionImportExportMapping_Map, \r\n" +
                    "            True AS _from0\r\n" +
                    "        FROM CallatorStoreContainer.CompanyDivisionImportExportMappings AS T\r\n" +
                    "    ) AS T1");
        }
        
        /// <summary>
        /// Gets a view that maps the <see cref="Callator.FK_CompanyDivisions_Companies" /> association type and the <see cref="CallatorStoreContainer.FK_CompanyDivisions_Companies" /> association set.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView476()
        {
            // T1 reads two keys from each CompanyDivisions row: CompanyID for the Companies end
            // and ID for the CompanyDivisions end. T2 turns the division key into a reference with
            // CreateRef(CallatorContainer.CompanyDivisionSet, row(...),
            // [Callator.CompanyDivision]) and passes the company key through. T3 turns the company
            // key into a reference into CompanySet. The outer constructor then pairs the two
            // references, Companies first. Example: a division row with ID 7 and CompanyID 3
            // yields one association linking Company 3 to CompanyDivision 7. The foreign key lives
            // on the division table and there is no filter, so each division row gives one link.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.FK_CompanyDivisions_Companies", "\r\n" +
                    "    SELECT VALUE -- Constructing FK_CompanyDivisions_Companies\r\n" +
                    "        [Callator.FK_CompanyDivisions_Companies](T3.[FK_CompanyDivisions_Companies" +
                    ".Companies], T3.[FK_CompanyDivisions_Companies.CompanyDivisions])\r\n" +
                    "    FROM (\r\n" +
                    "        SELECT -- Constructing Companies\r\n" +
                    "            CreateRef(CallatorContainer.CompanySet, row(T2.[FK_CompanyDivisions_Comp" +
                    "anies.Companies.ID]), [Callator.Company]) AS [FK_CompanyDivisions_Companies.Comp" +
                    "anies], \r\n" +
                    "            T2.[FK_CompanyDivisions_Companies.CompanyDivisions]\r\n" +
                    "        FROM (\r\n" +
                    "            SELECT -- Constructing CompanyDivisions\r\n" +
                    "                T1.[FK_CompanyDivisions_Companies.Companies.ID], \r\n" +
                    "                CreateRef(CallatorContainer.CompanyDivisionSet, row(T1.[FK_CompanyDivis" +
                    "ions_Companies.CompanyDivisions.ID]), [Callator.CompanyDivision]) AS [FK_Company" +
                    "Divisions_Companies.CompanyDivisions]\r\n" +
                    "            FROM (\r\n" +
                    "                SELECT \r\n" +
                    "                    T.CompanyID AS [FK_CompanyDivisions_Companies.Companies.ID], \r\n" +
                    "                    T.ID AS [FK_CompanyDivisions_Companies.CompanyDivisions.ID], \r\n" +
                    "                    True AS _from0\r\n" +
                    "                FROM CallatorStoreContainer.CompanyDivisions AS T\r\n" +
                    "            ) AS T1\r\n" +
                    "        ) AS T2\r\n" +
                    "    ) AS T3");
        }
        
        /// <summary>
        /// Gets a view that maps the <see cref="Callator.FK_MemberOrderDetailSerialNos_MemberOrderDetails" /> association type and the <see cref="CallatorStoreContainer.FK_MemberOrderDetailSerialNos_MemberOrderDetails" /> association set.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView477()
        {
            // Unlike the company-division view, this one filters with WHERE T.MemberOrderDetailID
            // IS NOT NULL. A serial-number row whose MemberOrderDetailID is null therefore
            // produces no association instance. The ends carry Member... names, yet the references
            // point into OrderDetailSet with type Callator.OrderDetail and into
            // OrderDetailSerialNoSet with type Callator.OrderDetailSerialNo. These set and type
            // names follow the conceptual model, not the store table names. Example: rows (ID 10,
            // MemberOrderDetailID 4) and (ID 11, MemberOrderDetailID null) give exactly one link,
            // OrderDetail 4 to OrderDetailSerialNo 10.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.FK_MemberOrderDetailSerialNos_MemberOrderDetails", "\r\n" +
                    "    SELECT VALUE -- Constructing FK_MemberOrderDetailSerialNos_MemberOrderDetails" +
                    "\r\n" +
                    "        [Callator.FK_MemberOrderDetailSerialNos_MemberOrderDetails](T3.[FK_Member" +
                    "OrderDetailSerialNos_MemberOrderDetails.MemberOrderDetails], T3.[FK_MemberOrderDe" +
                    "tailSerialNos_MemberOrderDetails.MemberOrderDetailSerialNos])\r\n" +
                    "    FROM (\r\n" +
                    "        SELECT -- Constructing MemberOrderDetails\r\n" +
                    "            CreateRef(CallatorContainer.OrderDetailSet, row(T2.[FK_MemberOrderDeta" +
                    "ilSerialNos_MemberOrderDetails.MemberOrderDetails.ID]), [Callator.OrderDetail]) " +
                    "AS [FK_MemberOrderDetailSerialNos_MemberOrderDetails.MemberOrderDetails], \r\n" +
                    "            T2.[FK_MemberOrderDetailSerialNos_MemberOrderDetails.MemberOrderDetailSe" +
                    "rialNos]\r\n" +
                    "        FROM (\r\n" +
                    "            SELECT -- Constructing MemberOrderDetailSerialNos\r\n" +
                    "                T1.[FK_MemberOrderDetailSerialNos_MemberOrderDetails.MemberOrderDetai" +
                    "ls.ID], \r\n" +
                    "                CreateRef(CallatorContainer.OrderDetailSerialNoSet, row(T1.[FK_Member" +
                    "OrderDetailSerialNos_MemberOrderDetails.MemberOrderDetailSerialNos.ID]), [Callator" +
                    ".OrderDetailSerialNo]) AS [FK_MemberOrderDetailSerialNos_MemberOrderDetails.Member" +
                    "OrderDetailSerialNos]\r\n" +
                    "            FROM (\r\n" +
                    "                SELECT \r\n" +
                    "                    T.MemberOrderDetailID AS [FK_MemberOrderDetailSerialNos_MemberOrderDetai" +
                    "ls.MemberOrderDetails.ID], \r\n" +
                    "                    T.ID AS [FK_MemberOrderDetailSerialNos_MemberOrderDetails.MemberOrderDetail" +
                    "SerialNos.ID], \r\n" +
                    "                    True AS _from0\r\n" +
                    "                FROM CallatorStoreContainer.MemberOrderDetailSerialNos AS T\r\n" +
                    "                WHERE T.MemberOrderDetailID IS NOT NULL\r\n" +
                    "            ) AS T1\r\n" +
                    "        ) AS T2\r\n" +
                    "    ) AS T3");
        }
        
        /// <summary>
        /// Gets a view that maps the <see cref="Callator.FK_InvoiceDeductions_Invoices" /> association type and the <see cref="CallatorStoreContainer.FK_InvoiceDeductions_Invoices" /> association set.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView478()
        {
            // Uses the same nested shape. Each InvoiceDeductions row contributes its InvoiceID as
            // the Invoices end key and its ID as the InvoiceDeductions end key. No WHERE clause
            // filters the rows, so every row of the table becomes one association instance. The
            // two arguments of the outer [Callator.FK_InvoiceDeductions_Invoices] constructor,
            // Invoices then InvoiceDeductions, match the association's ends by position, so
            // swapping them would bind each reference to the wrong end. Example: deduction 21 with
            // InvoiceID 8 links Invoice 8 to InvoiceDeduction 21.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.FK_InvoiceDeductions_Invoices", "\r\n" +
                    "    SELECT VALUE -- Constructing FK_InvoiceDeductions_Invoices\r\n" +
                    "        [Callator.FK_InvoiceDeductions_Invoices](T3.[FK_InvoiceDeductions_Invoices" +
                    ".Invoices], T3.[FK_InvoiceDeductions_Invoices.InvoiceDeductions])\r\n" +
                    "    FROM (\r\n" +
                    "        SELECT -- Constructing Invoices\r\n" +
                    "            CreateRef(CallatorContainer.InvoiceSet, row(T2.[FK_InvoiceDeductions_Inv" +
                    "oices.Invoices.ID]), [Callator.Invoice]) AS [FK_InvoiceDeductions_Invoices.Invoice" +
                    "s], \r\n" +
                    "            T2.[FK_InvoiceDeductions_Invoices.InvoiceDeductions]\r\n" +
                    "        FROM (\r\n" +
                    "            SELECT -- Constructing InvoiceDeductions\r\n" +
                    "                T1.[FK_InvoiceDeductions_Invoices.Invoices.ID], \r\n" +
                    "                CreateRef(CallatorContainer.InvoiceDeductionSet, row(T1.[FK_InvoiceDed" +
                    "uctions_Invoices.InvoiceDeductions.ID]), [Callator.InvoiceDeduction]) AS [FK_Invo" +
                    "iceDeductions_Invoices.InvoiceDeductions]\r\n" +
                    "            FROM (\r\n" +
                    "                SELECT \r\n" +
                    "                    T.InvoiceID AS [FK_InvoiceDeductions_Invoices.Invoices.ID], \r\n" +
                    "                    T.ID AS [FK_InvoiceDeductions_Invoices.InvoiceDeductions.ID], \r\n" +
                    "                    True AS _from0\r\n" +
                    "                FROM CallatorStoreContainer.InvoiceDeductions AS T\r\n" +
                    "            ) AS T1\r\n" +
                    "        ) AS T2\r\n" +
                    "    ) AS T3");
        }
        
        /// <summary>
        /// Gets a view that maps the <see cref="Callator.FK_MemberShippingAddresses_Members" /> association type and the <see cref="CallatorStoreContainer.FK_MemberShippingAddresses_Members" /> association set.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView479()
        {
            // The dependent table is MemberShippingAddresses, but its MemberID column supplies the
            // key of the end named Contact. CreateRef resolves that key in
            // CallatorContainer.ContactSet as a Callator.Contact, and the row's own ID becomes a
            // reference into ContactShippingAddressSet. The column name, end name and target set
            // all differ. A rename must therefore reach each place the name occurs, including the
            // bracketed aliases that carry the association name as a prefix through T1, T2 and T3.
            // No filter applies, so every address row contributes one link.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.FK_MemberShippingAddresses_Members", "\r\n" +
                    "    SELECT VALUE -- Constructing FK_MemberShippingAddresses_Members\r\n" +
                    "        [Callator.FK_MemberShippingAddresses_Members](T3.[FK_MemberShippingAddre" +
                    "sses_Members.Contact], T3.[FK_MemberShippingAddresses_Members.MemberShippingAddre" +
                    "sses])\r\n" +
                    "    FROM (\r\n" +
                    "        SELECT -- Constructing Contact\r\n" +
                    "            CreateRef(CallatorContainer.ContactSet, row(T2.[FK_MemberShippingA" +
                    "ddresses_Members.Contact.ID]), [Callator.Contact]) AS [FK_MemberShippingAddresse" +
                    "s_Members.Contact], \r\n" +
                    "            T2.[FK_MemberShippingAddresses_Members.MemberShippingAddresses]\r\n" +
                    "        FROM (\r\n" +
                    "            SELECT -- Constructing MemberShippingAddresses\r\n" +
                    "                T1.[FK_MemberShippingAddresses_Members.Contact.ID], \r\n" +
                    "                CreateRef(CallatorContainer.ContactShippingAddressSet, row(T1.[FK_Me" +
                    "mberShippingAddresses_Members.MemberShippingAddresses.ID]), [Callator.ContactShip" +
                    "pingAddress]) AS [FK_MemberShippingAddresses_Members.MemberShippingAddresses]\r\n" +
                    "            FROM (\r\n" +
                    "                SELECT \r\n" +
                    "                    T.MemberID AS [FK_MemberShippingAddresses_Members.Contact.ID], \r\n" +
                    "                    T.ID AS [FK_MemberShippingAddresses_Members.MemberShippingAddresses.ID]" +
                    ", \r\n" +
                    "                    True AS _from0\r\n" +
                    "                FROM CallatorStoreContainer.MemberShippingAddresses AS T\r\n" +
                    "            ) AS T1\r\n" +
                    "        ) AS T2\r\n" +
                    "    ) AS T3");
        }
        
        /// <summary>
        /// Gets a view that maps the <see cref="Callator.PaymentTypePaymentTypeAccount" /> association type and the <see cref="CallatorStoreContainer.PaymentTypePaymentTypeAccount" /> association set.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView480()
        {
            // Aliases here use underscore names such as
            // PaymentTypePaymentTypeAccount_PaymentType_ID instead of bracketed dotted names.
            // Brackets are needed only when an alias contains dots, but in either style the
            // spelling must match at every layer. The rows come from PaymentTypeAccounts:
            // PaymentTypeID keys the PaymentType end in PaymentTypeSet, and ID keys the
            // PaymentTypeAccount end in PaymentTypeAccountSet. Without a WHERE clause every
            // account row yields one link. Example: account 15 with PaymentTypeID 2 links
            // PaymentType 2 to PaymentTypeAccount 15.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.PaymentTypePaymentTypeAccount", "\r\n" +
                    "    SELECT VALUE -- Constructing PaymentTypePaymentTypeAccount\r\n" +
                    "        [Callator.PaymentTypePaymentTypeAccount](T3.PaymentTypePaymentTypeAccount_P" +
                    "aymentType, T3.PaymentTypePaymentTypeAccount_PaymentTypeAccount)\r\n" +
                    "    FROM (\r\n" +
                    "        SELECT -- Constructing PaymentType\r\n" +
                    "            CreateRef(CallatorContainer.PaymentTypeSet, row(T2.PaymentTypePaymentTy" +
                    "peAccount_PaymentType_ID), [Callator.PaymentType]) AS PaymentTypePaymentTypeAcco" +
                    "unt_PaymentType, \r\n" +
                    "            T2.PaymentTypePaymentTypeAccount_PaymentTypeAccount\r\n" +
                    "        FROM (\r\n" +
                    "            SELECT -- Constructing PaymentTypeAccount\r\n" +
                    "                T1.PaymentTypePaymentTypeAccount_PaymentType_ID, \r\n" +
                    "                CreateRef(CallatorContainer.PaymentTypeAccountSet, row(T1.PaymentType" +
                    "PaymentTypeAccount_PaymentTypeAccount_ID), [Callator.PaymentTypeAccount]) AS Paym" +
                    "entTypePaymentTypeAccount_PaymentTypeAccount\r\n" +
                    "            FROM (\r\n" +
                    "                SELECT \r\n" +
                    "                    T.PaymentTypeID AS PaymentTypePaymentTypeAccount_PaymentType_ID, \r\n" +
                    "                    T.ID AS PaymentTypePaymentTypeAccount_PaymentTypeAccount_ID, \r\n" +
                    "                    True AS _from0\r\n" +
                    "                FROM CallatorStoreContainer.PaymentTypeAccounts AS T\r\n" +
                    "            ) AS T1\r\n" +
                    "        ) AS T2\r\n" +
                    "    ) AS T3");
        }
        
        /// <summary>
        /// Gets a view that maps the <see cref="Callator.CompanyDivisionAccountPaymentType" /> association type and the <see cref="CallatorStoreContainer.CompanyDivisionAccountPaymentType" /> association set.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView481()
        {
            // Here the foreign key sits on PaymentTypes. AccountID keys the CompanyDivisionAccount
            // end in CompanyDivisionAccountSet, and ID keys the PaymentType end in PaymentTypeSet.
            // The clause WHERE T.AccountID IS NOT NULL leaves payment types without an account out
            // of this set, so a payment type can exist without a link. PaymentTypeSet is also an
            // end of the PaymentTypePaymentTypeAccount view, so two associations reach it from
            // different tables. Example: type 6 with AccountID 30 links account 30 to type 6,
            // while type 7 with a null AccountID yields nothing.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.CompanyDivisionAccountPaymentType", "\r\n" +
                    "    SELECT VALUE -- Constructing CompanyDivisionAccountPaymentType\r\n" +
                    "        [Callator.CompanyDivisionAccountPaymentType](T3.CompanyDivisionAccountPay" +
                    "mentType_CompanyDivisionAccount, T3.CompanyDivisionAccountPaymentType_PaymentType" +
                    ")\r\n" +
                    "    FROM (\r\n" +
                    "        SELECT -- Constructing CompanyDivisionAccount\r\n" +
                    "            CreateRef(CallatorContainer.CompanyDivisionAccountSet, row(T2.Company" +
                    "DivisionAccountPaymentType_CompanyDivisionAccount_ID), [Callator.CompanyDivisionA" +
                    "ccount]) AS CompanyDivisionAccountPaymentType_CompanyDivisionAccount, \r\n" +
                    "            T2.CompanyDivisionAccountPaymentType_PaymentType\r\n" +
                    "        FROM (\r\n" +
                    "            SELECT -- Constructing PaymentType\r\n" +
                    "                T1.CompanyDivisionAccountPaymentType_CompanyDivisionAccount_ID, \r\n" +
                    "                CreateRef(CallatorContainer.PaymentTypeSet, row(T1.CompanyDivisionA" +
                    "ccountPaymentType_PaymentType_ID), [Callator.PaymentType]) AS CompanyDivisionAcco" +
                    "untPaymentType_PaymentType\r\n" +
                    "            FROM (\r\n" +
                    "                SELECT \r\n" +
                    "                    T.AccountID AS CompanyDivisionAccountPaymentType_CompanyDivisionAccount" +
                    "_ID, \r\n" +
                    "                    T.ID AS CompanyDivisionAccountPaymentType_PaymentType_ID, \r\n" +
                    "                    True AS _from0\r\n" +
                    "                FROM CallatorStoreContainer.PaymentTypes AS T\r\n" +
                    "                WHERE T.AccountID IS NOT NULL\r\n" +
                    "            ) AS T1\r\n" +
                    "        ) AS T2\r\n" +
                    "    ) AS T3");
        }
        
        /// <summary>
        /// Gets a view that maps the <see cref="Callator.FK_UserTypeDetails_UserTypes" /> association type and the <see cref="CallatorStoreContainer.FK_UserTypeDetails_UserTypes" /> association set.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView482()
        {
            // The end names and the store table speak of user types, while the references point
            // into SecurityProfileSet (type Callator.SecurityProfile) and SecurityProfileDetailSet
            // (type Callator.SecurityProfileDetail). CreateRef needs both the conceptual set and
            // the entity type, so a change to either name in the model must be carried into this
            // string. Each UserTypeDetails row gives UserTypeID for the UserTypes end and ID for
            // the UserTypeDetails end, with no filter. Example: detail 40 with UserTypeID 3 links
            // SecurityProfile 3 to SecurityProfileDetail 40.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.FK_UserTypeDetails_UserTypes", "\r\n" +
                    "    SELECT VALUE -- Constructing FK_UserTypeDetails_UserTypes\r\n" +
                    "        [Callator.FK_UserTypeDetails_UserTypes](T3.[FK_UserTypeDetails_UserTypes" +
                    ".UserTypes], T3.[FK_UserTypeDetails_UserTypes.UserTypeDetails])\r\n" +
                    "    FROM (\r\n" +
                    "        SELECT -- Constructing UserTypes\r\n" +
                    "            CreateRef(CallatorContainer.SecurityProfileSet, row(T2.[FK_UserTypeDeta" +
                    "ils_UserTypes.UserTypes.ID]), [Callator.SecurityProfile]) AS [FK_UserTypeDetails_" +
                    "UserTypes.UserTypes], \r\n" +
                    "            T2.[FK_UserTypeDetails_UserTypes.UserTypeDetails]\r\n" +
                    "        FROM (\r\n" +
                    "            SELECT -- Constructing UserTypeDetails\r\n" +
                    "                T1.[FK_UserTypeDetails_UserTypes.UserTypes.ID], \r\n" +
                    "                CreateRef(CallatorContainer.SecurityProfileDetailSet, row(T1.[FK_User" +
                    "TypeDetails_UserTypes.UserTypeDetails.ID]), [Callator.SecurityProfileDetail]) AS " +
                    "[FK_UserTypeDetails_UserTypes.UserTypeDetails]\r\n" +
                    "            FROM (\r\n" +
                    "                SELECT \r\n" +
                    "                    T.UserTypeID AS [FK_UserTypeDetails_UserTypes.UserTypes.ID], \r\n" +
                    "                    T.ID AS [FK_UserTypeDetails_UserTypes.UserTypeDetails.ID], \r\n" +
                    "                    True AS _from0\r\n" +
                    "                FROM CallatorStoreContainer.UserTypeDetails AS T\r\n" +
                    "            ) AS T1\r\n" +
                    "        ) AS T2\r\n" +
                    "    ) AS T3");
        }
        
        /// <summary>
        /// Gets a view that maps the <see cref="Callator.FK_PriceListRevisionDetails_PriceListRevisions" /> association type and the <see cref="CallatorStoreContainer.FK_PriceListRevisionDetails_PriceListRevisions" /> association set.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView483()
        {
            // This view and the next form a chain. PriceListRevisionDetails rows point to
            // PriceListRevisions through PriceListRevisionID, and PriceListRevisions rows point to
            // PriceLists through PriceListID. Both views reference PriceListRevisionSet, one as
            // the parent end and one as the child end, so renaming that set touches both strings.
            // Each detail row, unfiltered, yields one link from revision PriceListRevisionID to
            // detail ID. Example: detail 90 with PriceListRevisionID 12 links PriceListRevision 12
            // to PriceListRevisionDetail 90.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.FK_PriceListRevisionDetails_PriceListRevisions", "\r\n" +
                    "    SELECT VALUE -- Constructing FK_PriceListRevisionDetails_PriceListRevisions" +
                    "\r\n" +
                    "        [Callator.FK_PriceListRevisionDetails_PriceListRevisions](T3.[FK_PriceLi" +
                    "stRevisionDetails_PriceListRevisions.PriceListRevisions], T3.[FK_PriceListRevision" +
                    "Details_PriceListRevisions.PriceListRevisionDetails])\r\n" +
                    "    FROM (\r\n" +
                    "        SELECT -- Constructing PriceListRevisions\r\n" +
                    "            CreateRef(CallatorContainer.PriceListRevisionSet, row(T2.[FK_PriceList" +
                    "RevisionDetails_PriceListRevisions.PriceListRevisions.ID]), [Callator.PriceListRe" +
                    "vision]) AS [FK_PriceListRevisionDetails_PriceListRevisions.PriceListRevisions], \r\n" +
                    "            T2.[FK_PriceListRevisionDetails_PriceListRevisions.PriceListRevisionDet" +
                    "ails]\r\n" +
                    "        FROM (\r\n" +
                    "            SELECT -- Constructing PriceListRevisionDetails\r\n" +
                    "                T1.[FK_PriceListRevisionDetails_PriceListRevisions.PriceListRevision" +
                    "s.ID], \r\n" +
                    "                CreateRef(CallatorContainer.PriceListRevisionDetailSet, row(T1.[FK_" +
                    "PriceListRevisionDetails_PriceListRevisions.PriceListRevisionDetails.ID]), [Callator" +
                    ".PriceListRevisionDetail]) AS [FK_PriceListRevisionDetails_PriceListRevisions.Pri" +
                    "ceListRevisionDetails]\r\n" +
                    "            FROM (\r\n" +
                    "                SELECT \r\n" +
                    "                    T.PriceListRevisionID AS [FK_PriceListRevisionDetails_PriceListRevis" +
                    "ions.PriceListRevisions.ID], \r\n" +
                    "                    T.ID AS [FK_PriceListRevisionDetails_PriceListRevisions.PriceListRevi" +
                    "sionDetails.ID], \r\n" +
                    "                    True AS _from0\r\n" +
                    "                FROM CallatorStoreContainer.PriceListRevisionDetails AS T\r\n" +
                    "            ) AS T1\r\n" +
                    "        ) AS T2\r\n" +
                    "    ) AS T3");
        }
        
        /// <summary>
        /// Gets a view that maps the <see cref="Callator.FK_PriceListRevisions_PriceLists" /> association type and the <see cref="CallatorStoreContainer.FK_PriceListRevisions_PriceLists" /> association set.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView484()
        {
            // Forms the second link of the price-list chain. Each PriceListRevisions row supplies
            // PriceListID for the PriceLists end and its own ID for the PriceListRevisions end. T2
            // builds the child reference first and carries the parent key through unchanged, so
            // that T3 can build the PriceListSet reference last. There is no WHERE clause, so
            // every revision row counts. Example: revision 12 with PriceListID 5 links PriceList 5
            // to PriceListRevision 12. Together with the detail view, this connects detail 90 up
            // to price list 5.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.FK_PriceListRevisions_PriceLists", "\r\n" +
                    "    SELECT VALUE -- Constructing FK_PriceListRevisions_PriceLists\r\n" +
                    "        [Callator.FK_PriceListRevisions_PriceLists](T3.[FK_PriceListRevisions_Pr" +
                    "iceLists.PriceLists], T3.[FK_PriceListRevisions_PriceLists.PriceListRevisions])\r\n" +
                    "    FROM (\r\n" +
                    "        SELECT -- Constructing PriceLists\r\n" +
                    "            CreateRef(CallatorContainer.PriceListSet, row(T2.[FK_PriceListRevisio" +
                    "ns_PriceLists.PriceLists.ID]), [Callator.PriceList]) AS [FK_PriceListRevisions_Pri" +
                    "ceLists.PriceLists], \r\n" +
                    "            T2.[FK_PriceListRevisions_PriceLists.PriceListRevisions]\r\n" +
                    "        FROM (\r\n" +
                    "            SELECT -- Constructing PriceListRevisions\r\n" +
                    "                T1.[FK_PriceListRevisions_PriceLists.PriceLists.ID], \r\n" +
                    "                CreateRef(CallatorContainer.PriceListRevisionSet, row(T1.[FK_PriceLis" +
                    "tRevisions_PriceLists.PriceListRevisions.ID]), [Callator.PriceListRevision]) AS [" +
                    "FK_PriceListRevisions_PriceLists.PriceListRevisions]\r\n" +
                    "            FROM (\r\n" +
                    "                SELECT \r\n" +
                    "                    T.PriceListID AS [FK_PriceListRevisions_PriceLists.PriceLists.ID], \r\n" +
                    "                    T.ID AS [FK_PriceListRevisions_PriceLists.PriceListRevisions.ID], \r\n" +
                    "                    True AS _from0\r\n" +
                    "                FROM CallatorStoreContainer.PriceListRevisions AS T\r\n" +
                    "            ) AS T1\r\n" +
                    "        ) AS T2\r\n" +
                    "    ) AS T3");
        }
        
        /// <summary>
        /// Gets a view that maps the <see cref="Callator.PriceListsPriceLists" /> association type and the <see cref="CallatorStoreContainer.PriceListsPriceLists" /> association set.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView485()
        {
            // Both ends reference the same set, CallatorContainer.PriceListSet, so this
            // association relates price lists to other price lists. ParentPriceList keys the end
            // named PriceLists, and ID keys the end named PriceLists1. The two ends are told apart
            // only by argument position in the outer constructor, so swapping them would reverse
            // parent and child. Every PriceLists row contributes one instance. Example: price list
            // 12 with ParentPriceList 5 yields a link whose PriceLists end is list 5 and whose
            // PriceLists1 end is list 12.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.PriceListsPriceLists", "\r\n" +
                    "    SELECT VALUE -- Constructing PriceListsPriceLists\r\n" +
                    "        [Callator.PriceListsPriceLists](T3.PriceListsPriceLists_PriceLists, T3.Pr" +
                    "iceListsPriceLists_PriceLists1)\r\n" +
                    "    FROM (\r\n" +
                    "        SELECT -- Constructing PriceLists\r\n" +
                    "            CreateRef(CallatorContainer.PriceListSet, row(T2.PriceListsPriceLists_" +
                    "PriceLists_ID), [Callator.PriceList]) AS PriceListsPriceLists_PriceLists, \r\n" +
                    "            T2.PriceListsPriceLists_PriceLists1\r\n" +
                    "        FROM (\r\n" +
                    "            SELECT -- Constructing PriceLists1\r\n" +
                    "                T1.PriceListsPriceLists_PriceLists_ID, \r\n" +
                    "                CreateRef(CallatorContainer.PriceListSet, row(T1.PriceListsPriceLis" +
                    "ts_PriceLists1_ID), [Callator.PriceList]) AS PriceListsPriceLists_PriceLists1\r\n" +
                    "            FROM (\r\n" +
                    "                SELECT \r\n" +
                    "                    T.ParentPriceList AS PriceListsPriceLists_PriceLists_ID, \r\n" +
                    "                    T.ID AS PriceListsPriceLists_PriceLists1_ID, \r\n" +
                    "                    True AS _from0\r\n" +
                    "                FROM CallatorStoreContainer.PriceLists AS T\r\n" +
                    "            ) AS T1\r\n" +
                    "        ) AS T2\r\n" +
                    "    ) AS T3");
        }
        
        /// <summary>
        /// Gets a view that maps the <see cref="Callator.CompanyPriceList" /> association type and the <see cref="CallatorStoreContainer.CompanyPriceList" /> association set.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView486()
        {
            // Also reads CallatorStoreContainer.PriceLists, the table behind the self-association
            // above. This time it takes CompanyID for the Company end in CompanySet and ID for the
            // PriceList end. One table row therefore feeds both associations, each through a
            // different column. No filter applies, so every price-list row yields one link here.
            // CompanySet is also the target of the company-division view, so Company is reached
            // from both CompanyDivisions and PriceLists. Example: price list 12 with CompanyID 3
            // links Company 3 to PriceList 12.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.CompanyPriceList", "\r\n" +
                    "    SELECT VALUE -- Constructing CompanyPriceList\r\n" +
                    "        [Callator.CompanyPriceList](T3.CompanyPriceList_Company, T3.CompanyPrice" +
                    "List_PriceList)\r\n" +
                    "    FROM (\r\n" +
                    "        SELECT -- Constructing Company\r\n" +
                    "            CreateRef(CallatorContainer.CompanySet, row(T2.CompanyPriceList_Compan" +
                    "y_ID), [Callator.Company]) AS CompanyPriceList_Company, \r\n" +
                    "            T2.CompanyPriceList_PriceList\r\n" +
                    "        FROM (\r\n" +
                    "            SELECT -- Constructing PriceList\r\n" +
                    "                T1.CompanyPriceList_Company_ID, \r\n" +
                    "                CreateRef(CallatorContainer.PriceListSet, row(T1.CompanyPriceList_Pri" +
                    "ceList_ID), [Callator.PriceList]) AS CompanyPriceList_PriceList\r\n" +
                    "            FROM (\r\n" +
                    "                SELECT \r\n" +
                    "                    T.CompanyID AS CompanyPriceList_Company_ID, \r\n" +
                    "                    T.ID AS CompanyPriceList_PriceList_ID, \r\n" +
                    "                    True AS _from0\r\n" +
                    "                FROM CallatorStoreContainer.PriceLists AS T\r\n" +
                    "            ) AS T1\r\n" +
                    "        ) AS T2\r\n" +
                    "    ) AS T3");
        }
        
        /// <summary>
        /// Gets a view that maps the <see cref="Callator.PriceListContact1" /> association type and the <see cref="CallatorStoreContainer.PriceListContact1" /> association set.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView487()
        {
            // The source table is Members, yet the row ID becomes a reference into ContactSet as a
            // Callator.Contact, the same set the shipping-address view uses for its Contact end.
            // DiscountPriceListID keys the PriceList end. WHERE T.DiscountPriceListID IS NOT NULL
            // drops members without a discount price list, so only members that have one appear in
            // this association. Example: member 50 with DiscountPriceListID 12 links PriceList 12
            // to Contact 50, while member 51 with a null value yields no row. The outer
            // constructor lists PriceList before Contact.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.PriceListContact1", "\r\n" +
                    "    SELECT VALUE -- Constructing PriceListContact1\r\n" +
                    "        [Callator.PriceListContact1](T3.PriceListContact1_PriceList, T3.PriceList" +
                    "Contact1_Contact)\r\n" +
                    "    FROM (\r\n" +
                    "        SELECT -- Constructing PriceList\r\n" +
                    "            CreateRef(CallatorContainer.PriceListSet, row(T2.PriceListContact1_Pri" +
                    "ceList_ID), [Callator.PriceList]) AS PriceListContact1_PriceList, \r\n" +
                    "            T2.PriceListContact1_Contact\r\n" +
                    "        FROM (\r\n" +
                    "            SELECT -- Constructing Contact\r\n" +
                    "                T1.PriceListContact1_PriceList_ID, \r\n" +
                    "                CreateRef(CallatorContainer.ContactSet, row(T1.PriceListContact1_Cont" +
                    "act_ID), [Callator.Contact]) AS PriceListContact1_Contact\r\n" +
                    "            FROM (\r\n" +
                    "                SELECT \r\n" +
                    "                    T.DiscountPriceListID AS PriceListContact1_PriceList_ID, \r\n" +
                    "                    T.ID AS PriceListContact1_Contact_ID, \r\n" +
                    "                    True AS _from0\r\n" +
                    "                FROM CallatorStoreContainer.Members AS T\r\n" +
                    "                WHERE T.DiscountPriceListID IS NOT NULL\r\n" +
                    "            ) AS T1\r\n" +
                    "        ) AS T2\r\n" +
                    "    ) AS T3");
        }
        
        /// <summary>
        /// Gets a view that maps the <see cref="Callator.FK_CategoriesLocalized_Categories" /> association type and the <see cref="CallatorStoreContainer.FK_CategoriesLocalized_Categories" /> association set.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView488()
        {
            // Follows the same three-layer pattern. CategoriesLocalized rows supply CategoryID for
            // the Categories end, resolved in CategorySet, and ID for the CategoriesLocalized end,
            // resolved in CategoryLocalizedSet. The set is named CategoryLocalizedSet in singular
            // form while the table and end use CategoriesLocalized, so each name must be used
            // exactly as written. With no WHERE clause every localized row contributes one link.
            // Example: localized row 33 with CategoryID 7 links Category 7 to CategoryLocalized
            // 33.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.FK_CategoriesLocalized_Categories", "\r\n" +
                    "    SELECT VALUE -- Constructing FK_CategoriesLocalized_Categories\r\n" +
                    "        [Callator.FK_CategoriesLocalized_Categories](T3.[FK_CategoriesLocalized_" +
                    "Categories.Categories], T3.[FK_CategoriesLocalized_Categories.CategoriesLocalized]" +
                    ")\r\n" +
                    "    FROM (\r\n" +
                    "        SELECT -- Constructing Categories\r\n" +
                    "            CreateRef(CallatorContainer.CategorySet, row(T2.[FK_CategoriesLocaliz" +
                    "ed_Categories.Categories.ID]), [Callator.Category]) AS [FK_CategoriesLocalized_Ca" +
                    "tegories.Categories], \r\n" +
                    "            T2.[FK_CategoriesLocalized_Categories.CategoriesLocalized]\r\n" +
                    "        FROM (\r\n" +
                    "            SELECT -- Constructing CategoriesLocalized\r\n" +
                    "                T1.[FK_CategoriesLocalized_Categories.Categories.ID], \r\n" +
                    "                CreateRef(CallatorContainer.CategoryLocalizedSet, row(T1.[FK_Categori" +
                    "esLocalized_Categories.CategoriesLocalized.ID]), [Callator.CategoryLocalized]) AS " +
                    "[FK_CategoriesLocalized_Categories.CategoriesLocalized]\r\n" +
                    "            FROM (\r\n" +
                    "                SELECT \r\n" +
                    "                    T.CategoryID AS [FK_CategoriesLocalized_Categories.Categories.ID], \r\n" +
                    "                    T.ID AS [FK_CategoriesLocalized_Categories.CategoriesLocalized.ID], \r\n" +
                    "                    True AS _from0\r\n" +
                    "                FROM CallatorStoreContainer.CategoriesLocalized AS T\r\n" +
                    "            ) AS T1\r\n" +
                    "        ) AS T2\r\n" +
                    "    ) AS T3");
        }
    }
}
