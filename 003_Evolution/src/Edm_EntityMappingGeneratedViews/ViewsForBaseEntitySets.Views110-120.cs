/*
 * Supplies Entity Framework mapping views for a batch of store entity sets. Each private method
 * returns a pair whose key names one store-side entity set and whose value is Entity SQL that
 * builds that set's rows from conceptual entity sets. The methods share no state and do not call
 * one another, so they can run in any order. Most views are a single projection: they alias each
 * conceptual property with a set-specific prefix and pass the aliases to the store type's
 * constructor. The views for exchange rates and custom data fields instead join an association set
 * to an entity set to recover a foreign key that the entity does not carry.
 */
namespace Edm_EntityMappingGeneratedViews
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Data.Mapping;
    
    public sealed partial class ViewsForBaseEntitySetsF074580C89DC6B674643A476BD0CB503757907451FC2CEF3A35C95C073B50C3A : EntityViewContainer
    {
        /// <summary>
        /// Builds the store bills view from the conceptual BillSet in two levels. The inner SELECT
        /// gives each conceptual property a MemberBills_ alias. The outer SELECT VALUE passes those
        /// aliases to the store type constructor, so each bill produces exactly one store row.
        /// Several properties change name on the way, so a store column cannot be traced back by
        /// its name alone.
        /// </summary>
        private KeyValuePair<String, String> GetView110()
        {
            // 2626 is only the builder's initial capacity. If an edit makes the text longer, the
            // builder grows, and if it makes it shorter, the space is unused; the returned string
            // is the same in both cases.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(2626);
            // Whitespace between tokens means nothing to Entity SQL, so the line breaks and
            // indentation are layout only. Where two appended fragments meet, though, a space or
            // line break must stay between the tokens.
            builder.Append("\r\n");
            // The double dash starts an Entity SQL line comment that ends at the \r\n. Without
            // that line break, the constructor call appended next would become part of the
            // comment.
            builder.Append("    SELECT VALUE -- Constructing MemberBills\r\n ");
            // The arguments to the type constructor are positional and must follow the property
            // order of Callator.Store.MemberBills, not the order of the SELECT list below.
            // Moving one argument assigns its value to the wrong column without raising an error,
            // unless the two types differ.
            builder.Append("       [Callator.Store.MemberBills](T1.MemberBills_ID, T1.MemberBills_Modified, T1.MemberBills_ModifiedByID, T1.MemberB" +
                    "ills_Tax2, T1.MemberBills_Tax1, T1.MemberBills_UserID, T1.MemberBills_GrandTotal," +
                    " T1.MemberBills_MemberID, T1.MemberBills_Complete, T1.MemberBills_EntryDate, T1.M" +
                    "emberBills_SubTotal, T1.[MemberBills_Bill#], T1.MemberBills_CompanyDivisionID, T1" +
                    ".MemberBills_BillDate, T1.MemberBills_Message, T1.MemberBills_ShipmentID, T1.Memb" +
                    "erBills_CompanyDepartmentID, T1.MemberBills_Tax2ID, T1.MemberBills_AdditionalAmou" +
                    "nt, T1.MemberBills_AdditionalAmountAccountID, T1.MemberBills_Tax1ID, T1.MemberBil" +
                    "ls_InvoiceID, T1.MemberBills_Tax1Expense, T1.MemberBills_Tax2Expense, T1.MemberBi" +
                    "lls_Note, T1.MemberBills_Currency, T1.MemberBills_ExchangeRate, T1.MemberBills_Me" +
                    "mberPersonID, T1.MemberBills_Rounding, T1.MemberBills_PaymentTermsID)\r\n");
            // The derived table T1 exists to name every value with a prefixed alias. Every alias
            // the constructor reads must be defined here; one that is missing or misspelled makes
            // the query text invalid, and nothing is caught when the string is built.
            builder.Append("    FROM (\r\n");
            builder.Append("        SELECT \r\n");
            builder.Append("            T.ID AS MemberBills_ID, \r\n");
            builder.Append("            T.Modified AS MemberBills_Modified, \r\n");
            builder.Append("            T.ModifiedByID AS MemberBills_ModifiedByID, \r\n");
            builder.Append("            T.Tax2 AS MemberBills_Tax2, \r\n");
            builder.Append("            T.Tax1 AS MemberBills_Tax1, \r\n");
            // The store user column receives EnteredByID, the person who entered the bill, not
            // ModifiedByID, which is mapped separately above.
            builder.Append("            T.EnteredByID AS MemberBills_UserID, \r\n");
            builder.Append("            T.GrandTotal AS MemberBills_GrandTotal, \r\n");
            // The conceptual ContactID becomes the store MemberID. MemberPersonID is filled from
            // ContactPersonID further down.
            builder.Append("            T.ContactID AS MemberBills_MemberID, \r\n");
            builder.Append("            T.Complete AS MemberBills_Complete, \r\n");
            builder.Append("            T.EntryDate AS MemberBills_EntryDate, \r\n");
            builder.Append("            T.SubTotal AS MemberBills_SubTotal, \r\n");
            // The alias is bracketed because # cannot appear in a plain Entity SQL identifier. The
            // constructor references it with the same brackets, and both spellings must stay
            // identical.
            builder.Append("            T.Identifier AS [MemberBills_Bill#], \r\n");
            builder.Append("            T.CompanyDivisionID AS MemberBills_CompanyDivisionID, \r\n");
            // The conceptual Date becomes BillDate, while EntryDate keeps its own name. Swapping
            // these two aliases would still compile, because both are dates, but the values would
            // be exchanged.
            builder.Append("            T.Date AS MemberBills_BillDate, \r\n");
            builder.Append("            T.Message AS MemberBills_Message, \r\n");
            builder.Append("            T.ShipmentID AS MemberBills_ShipmentID, \r\n");
            builder.Append("            T.CompanyDepartmentID AS MemberBills_CompanyDepartmentID, \r\n");
            // The tax-rate keys drop the Sales prefix, so SalesTax2ID becomes Tax2ID and
            // SalesTax1ID becomes Tax1ID. The Tax1 and Tax2 amount columns map to the same names.
            builder.Append("            T.SalesTax2ID AS MemberBills_Tax2ID, \r\n");
            builder.Append("            T.AdditionalAmount AS MemberBills_AdditionalAmount, \r\n");
            // AdditionalAccountID is renamed to AdditionalAmountAccountID, pairing it with the
            // AdditionalAmount column selected just above.
            builder.Append("            T.AdditionalAccountID AS MemberBills_AdditionalAmountAccountID, \r\n");
            builder.Append("            T.SalesTax1ID AS MemberBills_Tax1ID, \r\n");
            builder.Append("            T.InvoiceID AS MemberBills_InvoiceID, \r\n");
            // The expense flags also lose the Sales prefix: SalesTax1Expense becomes Tax1Expense,
            // and SalesTax2Expense becomes Tax2Expense on the next line.
            builder.Append("            T.SalesTax1Expense AS MemberBills_Tax1Expense, \r\n");
            builder.Append("            T.SalesTax2Expense AS MemberBills_Tax2Expense, \r\n");
            builder.Append("            T.Note AS MemberBills_Note, \r\n");
            builder.Append("            T.Currency AS MemberBills_Currency, \r\n");
            builder.Append("            T.ExchangeRate AS MemberBills_ExchangeRate, \r\n");
            builder.Append("            T.ContactPersonID AS MemberBills_MemberPersonID, \r\n");
            builder.Append("            T.Rounding AS MemberBills_Rounding, \r\n");
            builder.Append("            T.PaymentTermsID AS MemberBills_PaymentTermsID, \r\n");
            // _from0 is a constant true marker column. It is selected but never passed to the
            // constructor, so it does not become a store property.
            builder.Append("            True AS _from0\r\n");
            // No WHERE clause is applied, so every bill in the conceptual set appears in the store
            // set.
            builder.Append("        FROM CallatorContainer.BillSet AS T\r\n");
            builder.Append("    ) AS T1");
            // The key must name the store entity set exactly as the store container declares it,
            // because it is the only link between this query and the set it fills.
            return new KeyValuePair<String, String>("CallatorStoreContainer.MemberBills", builder.ToString());
        }
        /// <summary>
        /// Builds the product supplier view from ProductSupplierSet. Every property keeps its name
        /// under a ProductSuppliers_ prefix except SupplierID, which becomes the store MemberID.
        /// The query is one concatenated string rather than a StringBuilder, which changes only how
        /// the text is assembled.
        /// </summary>
        private KeyValuePair<String, String> GetView111()
        {
            // The literal pieces split identifiers mid-word; for example, ProductSuppliers_M is
            // joined to odified. When editing, keep each split free of added spaces, or the joined
            // identifier breaks and the query no longer parses.
            return new KeyValuePair<String, String>("CallatorStoreContainer.ProductSuppliers", "\r\n" +
"    SELECT VALUE -- Constructing ProductSuppliers\r\n" +
"        [Callator.Store.ProductSuppliers](T1.ProductSuppliers_ID, T1.ProductSuppliers_M" +
"odified, T1.ProductSuppliers_ModifiedByID, T1.ProductSuppliers_ProductID, T1.Product" +
"Suppliers_MemberID, T1.ProductSuppliers_Cost, T1.ProductSuppliers_Model, T1.ProductS" +
"uppliers_DaysToReorder, T1.ProductSuppliers_Quality, T1.ProductSuppliers_Inventory, T" +
"1.ProductSuppliers_CostingRatio, T1.ProductSuppliers_Description, T1.ProductSupplier" +
"s_MinOrderUnits, T1.ProductSuppliers_OrderUnitIncrement, T1.ProductSuppliers_DropShi" +
"p, T1.ProductSuppliers_MinQuantity, T1.ProductSuppliers_MinWeight, T1.ProductSupplie" +
"rs_RequireAuthOnDropShip, T1.ProductSuppliers_PackageID)\r\n" +
"    FROM (\r\n" +
"        SELECT \r\n" +
"            T.ID AS ProductSuppliers_ID, \r\n" +
"            T.Modified AS ProductSuppliers_Modified, \r\n" +
"            T.ModifiedByID AS ProductSuppliers_ModifiedByID, \r\n" +
"            T.ProductID AS ProductSuppliers_ProductID, \r\n" +
"            T.SupplierID AS ProductSuppliers_MemberID, \r\n" +
"            T.Cost AS ProductSuppliers_Cost, \r\n" +
"            T.Model AS ProductSuppliers_Model, \r\n" +
"            T.DaysToReorder AS ProductSuppliers_DaysToReorder, \r\n" +
"            T.Quality AS ProductSuppliers_Quality, \r\n" +
"            T.Inventory AS ProductSuppliers_Inventory, \r\n" +
"            T.CostingRatio AS ProductSuppliers_CostingRatio, \r\n" +
"            T.Description AS ProductSuppliers_Description, \r\n" +
"            T.MinOrderUnits AS ProductSuppliers_MinOrderUnits, \r\n" +
"            T.OrderUnitIncrement AS ProductSuppliers_OrderUnitIncrement, \r\n" +
"            T.DropShip AS ProductSuppliers_DropShip, \r\n" +
"            T.MinQuantity AS ProductSuppliers_MinQuantity, \r\n" +
"            T.MinWeight AS ProductSuppliers_MinWeight, \r\n" +
"            T.RequireAuthOnDropShip AS ProductSuppliers_RequireAuthOnDropShip, \r\n" +
"            T.PackageID AS ProductSuppliers_PackageID, \r\n" +
"            True AS _from0\r\n" +
"        FROM CallatorContainer.ProductSupplierSet AS T\r\n" +
"    ) AS T1");
        }
        /// <summary>
        /// Builds the product valuation view from ProductValuationSet. This is a straight
        /// projection: every property, including SupplierID and CompanyDivisionID, keeps its name
        /// under a ProductValuations_ prefix. The constructor arguments appear in the same order as
        /// the inner SELECT list.
        /// </summary>
        private KeyValuePair<String, String> GetView112()
        {
            return new KeyValuePair<String, String>("CallatorStoreContainer.ProductValuations", "\r\n" +
"    SELECT VALUE -- Constructing ProductValuations\r\n" +
"        [Callator.Store.ProductValuations](T1.ProductValuations_ID, T1.ProductValuation" +
"s_Modified, T1.ProductValuations_ModifiedByID, T1.ProductValuations_Duties, T1.Produc" +
"tValuations_StartDate, T1.ProductValuations_CompanyDivisionID, T1.ProductValuations_S" +
"upplierID, T1.ProductValuations_ProductID, T1.ProductValuations_Cost, T1.ProductValua" +
"tions_Taxes, T1.ProductValuations_Total, T1.ProductValuations_EndDate, T1.ProductValu" +
"ations_Shipping, T1.ProductValuations_CurrencyExchange, T1.ProductValuations_Customs)\r\n" +
"    FROM (\r\n" +
"        SELECT \r\n" +
"            T.ID AS ProductValuations_ID, \r\n" +
"            T.Modified AS ProductValuations_Modified, \r\n" +
"            T.ModifiedByID AS ProductValuations_ModifiedByID, \r\n" +
"            T.Duties AS ProductValuations_Duties, \r\n" +
"            T.StartDate AS ProductValuations_StartDate, \r\n" +
"            T.CompanyDivisionID AS ProductValuations_CompanyDivisionID, \r\n" +
"            T.SupplierID AS ProductValuations_SupplierID, \r\n" +
"            T.ProductID AS ProductValuations_ProductID, \r\n" +
"            T.Cost AS ProductValuations_Cost, \r\n" +
"            T.Taxes AS ProductValuations_Taxes, \r\n" +
"            T.Total AS ProductValuations_Total, \r\n" +
"            T.EndDate AS ProductValuations_EndDate, \r\n" +
"            T.Shipping AS ProductValuations_Shipping, \r\n" +
"            T.CurrencyExchange AS ProductValuations_CurrencyExchange, \r\n" +
"            T.Customs AS ProductValuations_Customs, \r\n" +
"            True AS _from0\r\n" +
"        FROM CallatorContainer.ProductValuationSet AS T\r\n" +
"    ) AS T1");
        }
        /// <summary>
        /// Builds the division layout view from ScreenLayoutSet. Only DivisionID is renamed, to
        /// CompanyDivisionID. The user, form name, layout, name, default and share properties pass
        /// through unchanged under the CompanyDivisionLayouts_ prefix.
        /// </summary>
        private KeyValuePair<String, String> GetView113()
        {
            return new KeyValuePair<String, String>("CallatorStoreContainer.CompanyDivisionLayouts", "\r\n" +
"    SELECT VALUE -- Constructing CompanyDivisionLayouts\r\n" +
"        [Callator.Store.CompanyDivisionLayouts](T1.CompanyDivisionLayouts_ID, T1.Compan" +
"yDivisionLayouts_Modified, T1.CompanyDivisionLayouts_ModifiedByID, T1.CompanyDivision" +
"Layouts_CompanyDivisionID, T1.CompanyDivisionLayouts_UserID, T1.CompanyDivisionLayout" +
"s_FormName, T1.CompanyDivisionLayouts_Layout, T1.CompanyDivisionLayouts_Name, T1.Comp" +
"anyDivisionLayouts_DivisionDefault, T1.CompanyDivisionLayouts_Share)\r\n" +
"    FROM (\r\n" +
"        SELECT \r\n" +
"            T.ID AS CompanyDivisionLayouts_ID, \r\n" +
"            T.Modified AS CompanyDivisionLayouts_Modified, \r\n" +
"            T.ModifiedByID AS CompanyDivisionLayouts_ModifiedByID, \r\n" +
"            T.DivisionID AS CompanyDivisionLayouts_CompanyDivisionID, \r\n" +
"            T.UserID AS CompanyDivisionLayouts_UserID, \r\n" +
"            T.FormName AS CompanyDivisionLayouts_FormName, \r\n" +
"            T.Layout AS CompanyDivisionLayouts_Layout, \r\n" +
"            T.Name AS CompanyDivisionLayouts_Name, \r\n" +
"            T.DivisionDefault AS CompanyDivisionLayouts_DivisionDefault, \r\n" +
"            T.Share AS CompanyDivisionLayouts_Share, \r\n" +
"            True AS _from0\r\n" +
"        FROM CallatorContainer.ScreenLayoutSet AS T\r\n" +
"    ) AS T1");
        }
        /// <summary>
        /// Builds the company exchange rate view. The conceptual exchange-rate entity holds no
        /// company key, so the view reads the company from the CompanyCompanyExchangeRate
        /// association set and joins it to the rate's own properties by ID.
        /// </summary>
        private KeyValuePair<String, String> GetView114()
        {
            // T1 takes the rate ID and company ID from the association's end keys, T2 takes the
            // rate's other properties, and the INNER JOIN matches them on the ID. For example, an
            // association row linking rate 5 to company 2, together with rate 5 in
            // CompanyExchangeRateSet, yields one store row with ID 5 and CompanyID 2. A rate that
            // has no association row is left out of the result. The ID is read from T1 and the
            // remaining columns from T2. Both marker columns, _from0 and _from1, are carried into
            // T3 but are not given to the constructor.
            return new KeyValuePair<String, String>("CallatorStoreContainer.CompanyExchangeRates", "\r\n" +
"    SELECT VALUE -- Constructing CompanyExchangeRates\r\n" +
"        [Callator.Store.CompanyExchangeRates](T3.CompanyExchangeRates_ID, T3.CompanyExc" +
"hangeRates_Modified, T3.CompanyExchangeRates_ModifiedByID, T3.CompanyExchangeRates_Co" +
"mpanyID, T3.CompanyExchangeRates_Currency, T3.CompanyExchangeRates_DateFrom, T3.Compa" +
"nyExchangeRates_ExchangeRate, T3.CompanyExchangeRates_DateTo)\r\n" +
"    FROM (\r\n" +
"        SELECT T1.CompanyExchangeRates_ID, T2.CompanyExchangeRates_Modified, T2.CompanyExc" +
"hangeRates_ModifiedByID, T1.CompanyExchangeRates_CompanyID, T2.CompanyExchangeRates_Cu" +
"rrency, T2.CompanyExchangeRates_DateFrom, T2.CompanyExchangeRates_ExchangeRate, T2.Com" +
"panyExchangeRates_DateTo, T2._from0, T1._from1\r\n" +
"        FROM  (\r\n" +
"            SELECT \r\n" +
"                Key(T.CompanyExchangeRate).ID AS CompanyExchangeRates_ID, \r\n" +
"                Key(T.Company).ID AS CompanyExchangeRates_CompanyID, \r\n" +
"                True AS _from1\r\n" +
"            FROM CallatorContainer.CompanyCompanyExchangeRate AS T) AS T1\r\n" +
"            INNER JOIN (\r\n" +
"            SELECT \r\n" +
"                T.ID AS CompanyExchangeRates_ID, \r\n" +
"                T.Modified AS CompanyExchangeRates_Modified, \r\n" +
"                T.ModifiedByID AS CompanyExchangeRates_ModifiedByID, \r\n" +
"                T.Currency AS CompanyExchangeRates_Currency, \r\n" +
"                T.DateFrom AS CompanyExchangeRates_DateFrom, \r\n" +
"                T.ExchangeRate AS CompanyExchangeRates_ExchangeRate, \r\n" +
"                T.DateTo AS CompanyExchangeRates_DateTo, \r\n" +
"                True AS _from0\r\n" +
"            FROM CallatorContainer.CompanyExchangeRateSet AS T) AS T2\r\n" +
"            ON T1.CompanyExchangeRates_ID = T2.CompanyExchangeRates_ID\r\n    ) AS T3");
        }
        /// <summary>
        /// Builds the localized knowledge base view from KnowledgeBaseLocalizeds. Every property
        /// keeps its name under a KnowledgeBaseLocalized_ prefix, including KnowledgebaseID, whose
        /// lower-case b is part of the identifier.
        /// </summary>
        private KeyValuePair<String, String> GetView115()
        {
            return new KeyValuePair<String, String>("CallatorStoreContainer.KnowledgeBaseLocalized", "\r\n" +
"    SELECT VALUE -- Constructing KnowledgeBaseLocalized\r\n" +
"        [Callator.Store.KnowledgeBaseLocalized](T1.KnowledgeBaseLocalized_ID, T1.Knowle" +
"dgeBaseLocalized_Modified, T1.KnowledgeBaseLocalized_ModifiedByID, T1.KnowledgeBaseLo" +
"calized_KnowledgebaseID, T1.KnowledgeBaseLocalized_CompanyDivisionID, T1.KnowledgeBas" +
"eLocalized_RegionID, T1.KnowledgeBaseLocalized_Subject, T1.KnowledgeBaseLocalized_Art" +
"icle, T1.KnowledgeBaseLocalized_Description, T1.KnowledgeBaseLocalized_ShortDescripti" +
"on, T1.KnowledgeBaseLocalized_Keywords, T1.KnowledgeBaseLocalized_WebDescription)\r\n" +
"    FROM (\r\n" +
"        SELECT \r\n" +
"            T.ID AS KnowledgeBaseLocalized_ID, \r\n" +
"            T.Modified AS KnowledgeBaseLocalized_Modified, \r\n" +
"            T.ModifiedByID AS KnowledgeBaseLocalized_ModifiedByID, \r\n" +
"            T.KnowledgebaseID AS KnowledgeBaseLocalized_KnowledgebaseID, \r\n" +
"            T.CompanyDivisionID AS KnowledgeBaseLocalized_CompanyDivisionID, \r\n" +
"            T.RegionID AS KnowledgeBaseLocalized_RegionID, \r\n" +
"            T.Subject AS KnowledgeBaseLocalized_Subject, \r\n" +
"            T.Article AS KnowledgeBaseLocalized_Article, \r\n" +
"            T.Description AS KnowledgeBaseLocalized_Description, \r\n" +
"            T.ShortDescription AS KnowledgeBaseLocalized_ShortDescription, \r\n" +
"            T.Keywords AS KnowledgeBaseLocalized_Keywords, \r\n" +
"            T.WebDescription AS KnowledgeBaseLocalized_WebDescription, \r\n" +
"            True AS _from0\r\n" +
"        FROM CallatorContainer.KnowledgeBaseLocalizeds AS T\r\n" +
"    ) AS T1");
        }
        /// <summary>
        /// Builds the custom data view. It joins the CategoryCustomDataField association set to
        /// CustomDataFields by field ID in the same way as the exchange rate view, so a field's
        /// CategoryID comes from the association. A field with no category association row produces
        /// no store row.
        /// </summary>
        private KeyValuePair<String, String> GetView116()
        {
            // CustomDataType and DataType are cast to Edm.Byte so the values handed to the
            // constructor have the byte type of the store properties. All other columns pass
            // through without conversion. The ID is taken from the association side, T1.
            return new KeyValuePair<String, String>("CallatorStoreContainer.CustomData", "\r\n" +
"    SELECT VALUE -- Constructing CustomData\r\n" +
"        [Callator.Store.CustomData](T3.CustomData_ID, T3.CustomData_Modified, T3.CustomD" +
"ata_ModifiedByID, T3.CustomData_CategoryID, T3.CustomData_CustomDataType, T3.CustomDat" +
"a_Name, T3.CustomData_Description, T3.CustomData_DataType, T3.CustomData_Format)\r\n" +
"    FROM (\r\n" +
"        SELECT T1.CustomData_ID, T2.CustomData_Modified, T2.CustomData_ModifiedByID, T1.Cu" +
"stomData_CategoryID, T2.CustomData_CustomDataType, T2.CustomData_Name, T2.CustomData_De" +
"scription, T2.CustomData_DataType, T2.CustomData_Format, T2._from0, T1._from1\r\n" +
"        FROM  (\r\n" +
"            SELECT \r\n" +
"                Key(T.CustomDataField).ID AS CustomData_ID, \r\n" +
"                Key(T.Category).ID AS CustomData_CategoryID, \r\n" +
"                True AS _from1\r\n" +
"            FROM CallatorContainer.CategoryCustomDataField AS T) AS T1\r\n" +
"            INNER JOIN (\r\n" +
"            SELECT \r\n" +
"                T.ID AS CustomData_ID, \r\n" +
"                T.Modified AS CustomData_Modified, \r\n" +
"                T.ModifiedByID AS CustomData_ModifiedByID, \r\n" +
"                CAST(T.CustomDataType AS [Edm.Byte]) AS CustomData_CustomDataType, \r\n" +
"                T.Name AS CustomData_Name, \r\n" +
"                T.Description AS CustomData_Description, \r\n" +
"                CAST(T.DataType AS [Edm.Byte]) AS CustomData_DataType, \r\n" +
"                T.Format AS CustomData_Format, \r\n" +
"                True AS _from0\r\n" +
"            FROM CallatorContainer.CustomDataFields AS T) AS T2\r\n" +
"            ON T1.CustomData_ID = T2.CustomData_ID\r\n    ) AS T3");
        }
        /// <summary>
        /// Builds the custom data value view from CustomDataListValues, a straight projection in
        /// which CustomDataID and Value keep their names under a CustomDataValues_ prefix.
        /// </summary>
        private KeyValuePair<String, String> GetView117()
        {
            // Value is bracketed because VALUE is an Entity SQL keyword, used in SELECT VALUE
            // itself. Without the brackets, the inner SELECT would not parse.
            return new KeyValuePair<String, String>("CallatorStoreContainer.CustomDataValues", "\r\n" +
"    SELECT VALUE -- Constructing CustomDataValues\r\n" +
"        [Callator.Store.CustomDataValues](T1.CustomDataValues_ID, T1.CustomDataValues_Mo" +
"dified, T1.CustomDataValues_ModifiedByID, T1.CustomDataValues_CustomDataID, T1.CustomD" +
"ataValues_Value)\r\n" +
"    FROM (\r\n" +
"        SELECT \r\n" +
"            T.ID AS CustomDataValues_ID, \r\n" +
"            T.Modified AS CustomDataValues_Modified, \r\n" +
"            T.ModifiedByID AS CustomDataValues_ModifiedByID, \r\n" +
"            T.CustomDataID AS CustomDataValues_CustomDataID, \r\n" +
"            T.[Value] AS CustomDataValues_Value, \r\n" +
"            True AS _from0\r\n" +
"        FROM CallatorContainer.CustomDataListValues AS T\r\n" +
"    ) AS T1");
        }
        /// <summary>
        /// Builds the store return-detail view from the conceptual CreditMemoDetails set, one store
        /// row per detail. Several columns carry different names on the two sides, so check each
        /// alias before relying on a name.
        /// </summary>
        private KeyValuePair<String, String> GetView118()
        {
            // 2487 is only the builder's initial capacity. Editing the query does not require
            // changing it, because the builder grows as needed.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(2487);
            builder.Append("\r\n");
            builder.Append("    SELECT VALUE -- Constructing MemberReturnDetails\r\n ");
            builder.Append("       [Callator.Store.MemberReturnDetails](T1.MemberReturnDetails_ID, T1.MemberReturnDetails_Modified, T1.MemberRetur" +
                    "nDetails_ModifiedByID, T1.MemberReturnDetails_Exchanged, T1.MemberReturnDetails_M" +
                    "emberReturnID, T1.MemberReturnDetails_Note, T1.MemberReturnDetails_PackageID, T1." +
                    "MemberReturnDetails_ProductID, T1.MemberReturnDetails_Reason, T1.MemberReturnDeta" +
                    "ils_Returned, T1.MemberReturnDetails_SerialNo, T1.MemberReturnDetails_Value, T1.Me" +
                    "mberReturnDetails_ExchangeDifference, T1.MemberReturnDetails_ExchangedPackageID, " +
                    "T1.MemberReturnDetails_ExchangedProductID, T1.MemberReturnDetails_ExchangedProduc" +
                    "tListPrice, T1.MemberReturnDetails_Tax1, T1.MemberReturnDetails_Tax2, T1.MemberRet" +
                    "urnDetails_ExchangeUnits, T1.MemberReturnDetails_Units, T1.MemberReturnDetails_Ty" +
                    "pe, T1.MemberReturnDetails_ProductUOMID, T1.MemberReturnDetails_ExchangeProductUOM" +
                    "ID)\r\n");
            builder.Append("    FROM (\r\n");
            builder.Append("        SELECT \r\n");
            builder.Append("            T.ID AS MemberReturnDetails_ID, \r\n");
            builder.Append("            T.Modified AS MemberReturnDetails_Modified, \r\n");
            builder.Append("            T.ModifiedByID AS MemberReturnDetails_ModifiedByID, \r\n");
            builder.Append("            T.Exchanged AS MemberReturnDetails_Exchanged, \r\n");
            // The parent link is renamed: CreditMemoID becomes MemberReturnID, tying each detail
            // to the return built by the next view.
            builder.Append("            T.CreditMemoID AS MemberReturnDetails_MemberReturnID, \r\n");
            builder.Append("            T.Note AS MemberReturnDetails_Note, \r\n");
            builder.Append("            T.PackageID AS MemberReturnDetails_PackageID, \r\n");
            builder.Append("            T.ProductID AS MemberReturnDetails_ProductID, \r\n");
            // The store Reason is filled from the conceptual Quality property, not from a property
            // named Reason.
            builder.Append("            T.Quality AS MemberReturnDetails_Reason, \r\n");
            builder.Append("            T.Returned AS MemberReturnDetails_Returned, \r\n");
            builder.Append("            T.SerialNo AS MemberReturnDetails_SerialNo, \r\n");
            // Cost becomes the store Value. Delta, mapped below, becomes ExchangeDifference.
            builder.Append("            T.Cost AS MemberReturnDetails_Value, \r\n");
            builder.Append("            T.Delta AS MemberReturnDetails_ExchangeDifference, \r\n");
            builder.Append("            T.ExchangePackageID AS MemberReturnDetails_ExchangedPackageID, \r\n");
            builder.Append("            T.ExchangeProductID AS MemberReturnDetails_ExchangedProductID, \r\n");
            // ExchangedCost becomes ExchangedProductListPrice; only the name changes, and the
            // value is not converted.
            builder.Append("            T.ExchangedCost AS MemberReturnDetails_ExchangedProductListPrice, \r\n");
            builder.Append("            T.Tax1 AS MemberReturnDetails_Tax1, \r\n");
            builder.Append("            T.Tax2 AS MemberReturnDetails_Tax2, \r\n");
            builder.Append("            T.ExchangeUnits AS MemberReturnDetails_ExchangeUnits, \r\n");
            builder.Append("            T.Units AS MemberReturnDetails_Units, \r\n");
            // Type is cast to Edm.Int32 so the constructor receives the integer type of the store
            // property.
            builder.Append("            CAST(T.Type AS [Edm.Int32]) AS MemberReturnDetails_Type, \r\n");
            builder.Append("            T.ProductUnitOfMeasureID AS MemberReturnDetails_ProductUOMID, \r\n");
            builder.Append("            T.ExchangeProductUnitOfMeasureID AS MemberReturnDetails_ExchangeProductUOMID, \r\n");
            builder.Append("            True AS _from0\r\n");
            // There is no filter, so every credit memo detail becomes a store return-detail row.
            builder.Append("        FROM CallatorContainer.CreditMemoDetails AS T\r\n");
            builder.Append("    ) AS T1");
            return new KeyValuePair<String, String>("CallatorStoreContainer.MemberReturnDetails", builder.ToString());
        }
        /// <summary>
        /// Builds the store returns view from the conceptual CreditMemoes set. It is the widest
        /// view in this batch, with the constructor taking every aliased column except the _from0
        /// marker.
        /// </summary>
        private KeyValuePair<String, String> GetView119()
        {
            // 4012 is only the builder's initial capacity; the builder grows if the query text
            // becomes longer.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(4012);
            builder.Append("\r\n");
            builder.Append("    SELECT VALUE -- Constructing MemberReturns\r\n ");
            builder.Append("       [Callator.Store.MemberReturns](T1.MemberReturns_ID, T1.MemberReturns_Modified, T1.MemberReturns_ModifiedByID, " +
                    "T1.MemberReturns_BillingAddress, T1.MemberReturns_CheckNo, T1.MemberReturns_Compan" +
                    "yDivisionID, T1.MemberReturns_Date, T1.MemberReturns_EnteredByID, T1.MemberReturns" +
                    "_EntryDate, T1.MemberReturns_FileNo, T1.MemberReturns_GrandTotal, T1.MemberReturns" +
                    "_InvoiceID, T1.MemberReturns_MemberID, T1.MemberReturns_NameOnPayment, T1.MemberRe" +
                    "turns_Notes, T1.MemberReturns_PaymentTypeID, T1.MemberReturns_Reason, T1.MemberRet" +
                    "urns_ReturnCharge, T1.MemberReturns_ReturnType, T1.MemberReturns_Shipping, T1.Memb" +
                    "erReturns_ShippingAddress, T1.MemberReturns_SubTotal, T1.MemberReturns_Tax1, T1.Me" +
                    "mberReturns_Tax1ID, T1.MemberReturns_Tax2, T1.MemberReturns_Tax2ID, T1.MemberRetur" +
                    "ns_WithdrawlAccountID, T1.MemberReturns_AuthorizationCode, T1.MemberReturns_BankAc" +
                    "countType, T1.MemberReturns_BankName, T1.MemberReturns_BankRoutingNo, T1.MemberRet" +
                    "urns_CCVerificationNo, T1.MemberReturns_Expiry, T1.MemberReturns_TrxResponse, T1.M" +
                    "emberReturns_ExchangeOrderID, T1.MemberReturns_WorkstationID, T1.MemberReturns_Exch" +
                    "angeRate, T1.MemberReturns_Complete, T1.MemberReturns_Rounding, T1.MemberReturns_Wa" +
                    "rehouseID, T1.MemberReturns_ShippingCost, T1.MemberReturns_ShippingAddressIsReside" +
                    "ntial, T1.MemberReturns_Discount, T1.MemberReturns_SalesRepID)\r\n");
            builder.Append("    FROM (\r\n");
            builder.Append("        SELECT \r\n");
            builder.Append("            T.ID AS MemberReturns_ID, \r\n");
            builder.Append("            T.Modified AS MemberReturns_Modified, \r\n");
            builder.Append("            T.ModifiedByID AS MemberReturns_ModifiedByID, \r\n");
            // The address columns are renamed: BillToAddress becomes BillingAddress, and
            // ShipToAddress, mapped further down, becomes ShippingAddress.
            builder.Append("            T.BillToAddress AS MemberReturns_BillingAddress, \r\n");
            builder.Append("            T.CheckNo AS MemberReturns_CheckNo, \r\n");
            builder.Append("            T.CompanyDivisionID AS MemberReturns_CompanyDivisionID, \r\n");
            builder.Append("            T.Date AS MemberReturns_Date, \r\n");
            builder.Append("            T.EnteredByID AS MemberReturns_EnteredByID, \r\n");
            builder.Append("            T.EntryDate AS MemberReturns_EntryDate, \r\n");
            // The conceptual Identifier becomes the store FileNo. The bills view maps Identifier
            // to Bill# instead.
            builder.Append("            T.Identifier AS MemberReturns_FileNo, \r\n");
            builder.Append("            T.GrandTotal AS MemberReturns_GrandTotal, \r\n");
            builder.Append("            T.InvoiceID AS MemberReturns_InvoiceID, \r\n");
            // ContactID becomes MemberID, matching the renaming used in the bills view.
            builder.Append("            T.ContactID AS MemberReturns_MemberID, \r\n");
            builder.Append("            T.NameOnPayment AS MemberReturns_NameOnPayment, \r\n");
            builder.Append("            T.Notes AS MemberReturns_Notes, \r\n");
            builder.Append("            T.PaymentTypeID AS MemberReturns_PaymentTypeID, \r\n");
            builder.Append("            T.Reason AS MemberReturns_Reason, \r\n");
            builder.Append("            T.ReturnCharge AS MemberReturns_ReturnCharge, \r\n");
            builder.Append("            T.ReturnType AS MemberReturns_ReturnType, \r\n");
            builder.Append("            T.Shipping AS MemberReturns_Shipping, \r\n");
            builder.Append("            T.ShipToAddress AS MemberReturns_ShippingAddress, \r\n");
            builder.Append("            T.SubTotal AS MemberReturns_SubTotal, \r\n");
            builder.Append("            T.Tax1 AS MemberReturns_Tax1, \r\n");
            // SalesTax1ID and SalesTax2ID lose the Sales prefix, as they do in the bills view; the
            // Tax1 and Tax2 amounts keep their names.
            builder.Append("            T.SalesTax1ID AS MemberReturns_Tax1ID, \r\n");
            builder.Append("            T.Tax2 AS MemberReturns_Tax2, \r\n");
            builder.Append("            T.SalesTax2ID AS MemberReturns_Tax2ID, \r\n");
            builder.Append("            T.WithdrawlAccountID AS MemberReturns_WithdrawlAccountID, \r\n");
            builder.Append("            T.AuthorizationCode AS MemberReturns_AuthorizationCode, \r\n");
            builder.Append("            T.BankAccountType AS MemberReturns_BankAccountType, \r\n");
            builder.Append("            T.BankName AS MemberReturns_BankName, \r\n");
            builder.Append("            T.BankRoutingNo AS MemberReturns_BankRoutingNo, \r\n");
            builder.Append("            T.CCVerificationNo AS MemberReturns_CCVerificationNo, \r\n");
            builder.Append("            T.Expiry AS MemberReturns_Expiry, \r\n");
            builder.Append("            T.TrxResponse AS MemberReturns_TrxResponse, \r\n");
            builder.Append("            T.ExchangeOrderID AS MemberReturns_ExchangeOrderID, \r\n");
            builder.Append("            T.WorkstationID AS MemberReturns_WorkstationID, \r\n");
            builder.Append("            T.ExchangeRate AS MemberReturns_ExchangeRate, \r\n");
            builder.Append("            T.Complete AS MemberReturns_Complete, \r\n");
            builder.Append("            T.Rounding AS MemberReturns_Rounding, \r\n");
            builder.Append("            T.WarehouseID AS MemberReturns_WarehouseID, \r\n");
            builder.Append("            T.ShippingCost AS MemberReturns_ShippingCost, \r\n");
            builder.Append("            T.ShippingAddressIsResidential AS MemberReturns_ShippingAddressIsResidential, \r\n");
            builder.Append("            T.Discount AS MemberReturns_Discount, \r\n");
            builder.Append("            T.SalesRepID AS MemberReturns_SalesRepID, \r\n");
            builder.Append("            True AS _from0\r\n");
            // The entity set name is spelled CreditMemoes and must match the conceptual
            // container's declaration exactly.
            builder.Append("        FROM CallatorContainer.CreditMemoes AS T\r\n");
            builder.Append("    ) AS T1");
            // This key is the store-side name that the return-detail rows refer to through
            // MemberReturnID.
            return new KeyValuePair<String, String>("CallatorStoreContainer.MemberReturns", builder.ToString());
        }
        /// <summary>
        /// Builds the appointment attendee view from the AppointmentAttendees set. ScheduleID
        /// becomes UserStreamID, and the From and To properties become DateFrom and DateTo. The
        /// remaining properties keep their names under an AppointmentAttendees_ prefix.
        /// </summary>
        private KeyValuePair<String, String> GetView120()
        {
            // From is bracketed because FROM is an Entity SQL keyword, while To is written bare in
            // the same query. If another property is renamed to a keyword, it needs the same
            // brackets.
            return new KeyValuePair<String, String>("CallatorStoreContainer.AppointmentAttendees", "\r\n" +
"    SELECT VALUE -- Constructing AppointmentAttendees\r\n" +
"        [Callator.Store.AppointmentAttendees](T1.AppointmentAttendees_ID, T1.Appointment" +
"Attendees_Modified, T1.AppointmentAttendees_ModifiedByID, T1.AppointmentAttendees_Appo" +
"intmentID, T1.AppointmentAttendees_UserStreamID, T1.AppointmentAttendees_Aftermath, T" +
"1.AppointmentAttendees_AftermathEntryDate, T1.AppointmentAttendees_Confirmed, T1.Appoi" +
"ntmentAttendees_isNew, T1.AppointmentAttendees_LastViewedOn, T1.AppointmentAttendees_D" +
"ateFrom, T1.AppointmentAttendees_DateTo, T1.AppointmentAttendees_Attendance)\r\n" +
"    FROM (\r\n" +
"        SELECT \r\n" +
"            T.ID AS AppointmentAttendees_ID, \r\n" +
"            T.Modified AS AppointmentAttendees_Modified, \r\n" +
"            T.ModifiedByID AS AppointmentAttendees_ModifiedByID, \r\n" +
"            T.AppointmentID AS AppointmentAttendees_AppointmentID, \r\n" +
"            T.ScheduleID AS AppointmentAttendees_UserStreamID, \r\n" +
"            T.Aftermath AS AppointmentAttendees_Aftermath, \r\n" +
"            T.AftermathEntryDate AS AppointmentAttendees_AftermathEntryDate, \r\n" +
"            T.Confirmed AS AppointmentAttendees_Confirmed, \r\n" +
"            T.isNew AS AppointmentAttendees_isNew, \r\n" +
"            T.LastViewedOn AS AppointmentAttendees_LastViewedOn, \r\n" +
"            T.[From] AS AppointmentAttendees_DateFrom, \r\n" +
"            T.To AS AppointmentAttendees_DateTo, \r\n" +
"            T.Attendance AS AppointmentAttendees_Attendance, \r\n" +
"            True AS _from0\r\n" +
"        FROM CallatorContainer.AppointmentAttendees AS T\r\n" +
"    ) AS T1");
        }
    }
}
