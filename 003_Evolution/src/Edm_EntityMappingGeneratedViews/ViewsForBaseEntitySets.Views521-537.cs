/*
 * Supplies Entity SQL view definitions, each returned as a pair whose key names an entity or
 * association set and whose value is the query text that builds it. Every method takes no
 * arguments, reads no fields and shares no state, so the methods can be called in any order and
 * any number of times. GetView521 through GetView533 each rebuild an association set from one
 * store table by turning that row's own ID and one foreign key column into references to the two
 * related entity sets. GetView534 to GetView537 form two mirrored pairs, one direction for writing
 * entities to tables and one for reading them back. Each query is a chain of string literals, so
 * the compiler folds it into a single constant.
 */
namespace Edm_EntityMappingGeneratedViews
{
    public sealed partial class ViewsForBaseEntitySetsF074580C89DC6B674643A476BD0CB503757907451FC2CEF3A35C95C073B50C3A : System.Data.Mapping.EntityViewContainer
    {
        
        /// <summary>
        /// Builds CallatorContainer.CategoryIncidentStatus from the IncidentStatuses table alone.
        /// In each row, ID keys the IncidentStatus end and CategoryID keys the Category end.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView521()
        {
            // Read the query from the inside out. T1 renames CategoryID and ID. T2 wraps ID in an
            // IncidentStatusSet reference. T3 wraps CategoryID in a CategorySet reference. The
            // outer SELECT VALUE passes both references to the association constructor in
            // Category, IncidentStatus order. For a row with ID 4 and CategoryID 9, the result
            // links Category 9 to IncidentStatus 4. CreateRef builds a reference from the key
            // value alone, so the query never joins the Category or IncidentStatus sets, and with
            // no WHERE clause each table row yields one association row.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.CategoryIncidentStatus", "\r\n" +
"    SELECT VALUE -- Constructing CategoryIncidentStatus\r\n" +
"        [Callator.CategoryIncidentStatus](T3.CategoryIncidentStatus_Category, T3.CategoryIncidentStatus_IncidentStatus)\r\n" +
"    FROM (\r\n" +
"        SELECT -- Constructing Category\r\n" +
"            CreateRef(CallatorContainer.CategorySet, row(T2.CategoryIncidentStatus_Category_ID), [Callator.Category]) AS CategoryIncidentStatus_Category, \r\n" +
"            T2.CategoryIncidentStatus_IncidentStatus\r\n" +
"        FROM (\r\n" +
"            SELECT -- Constructing IncidentStatus\r\n" +
"                T1.CategoryIncidentStatus_Category_ID, \r\n" +
"                CreateRef(CallatorContainer.IncidentStatusSet, row(T1.CategoryIncidentStatus_IncidentStatus_ID), [Callator.IncidentStatus]) AS CategoryIncidentStatus_IncidentStatus\r\n" +
"            FROM (\r\n" +
"                SELECT \r\n" +
"                    T.CategoryID AS CategoryIncidentStatus_Category_ID, \r\n" +
"                    T.ID AS CategoryIncidentStatus_IncidentStatus_ID, \r\n" +
"                    True AS _from0\r\n" +
"                FROM CallatorStoreContainer.IncidentStatuses AS T\r\n" +
"            ) AS T1\r\n" +
"        ) AS T2\r\n" +
"    ) AS T3");
        }
        
        /// <summary>
        /// Builds the FK_ProductUOMs_Products association from the ProductUOMs table. ProductID
        /// keys the Product end in ProductSet, and the row's ID keys the ProductUOMs end in
        /// ProductUnitOfMeasureSet.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView522()
        {
            // The aliases contain dots, so they are wrapped in square brackets to form escaped
            // Entity SQL identifiers; without the brackets the dots would be read as member
            // access. The constructor takes the Product reference first and the ProductUOMs
            // reference second. Each unit-of-measure row with ID 12 and ProductID 5 yields one
            // link from Product 5 to unit 12.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.FK_ProductUOMs_Products", "\r\n" +
"    SELECT VALUE -- Constructing FK_ProductUOMs_Products\r\n" +
"        [Callator.FK_ProductUOMs_Products](T3.[FK_ProductUOMs_Products.Product], T3.[FK_ProductUOMs_Products.ProductUOMs])\r\n" +
"    FROM (\r\n" +
"        SELECT -- Constructing Product\r\n" +
"            CreateRef(CallatorContainer.ProductSet, row(T2.[FK_ProductUOMs_Products.Product.ID]), [Callator.Product]) AS [FK_ProductUOMs_Products.Product], \r\n" +
"            T2.[FK_ProductUOMs_Products.ProductUOMs]\r\n" +
"        FROM (\r\n" +
"            SELECT -- Constructing ProductUOMs\r\n" +
"                T1.[FK_ProductUOMs_Products.Product.ID], \r\n" +
"                CreateRef(CallatorContainer.ProductUnitOfMeasureSet, row(T1.[FK_ProductUOMs_Products.ProductUOMs.ID]), [Callator.ProductUnitOfMeasure]) AS [FK_ProductUOMs_Products.ProductUOMs]\r\n" +
"            FROM (\r\n" +
"                SELECT \r\n" +
"                    T.ProductID AS [FK_ProductUOMs_Products.Product.ID], \r\n" +
"                    T.ID AS [FK_ProductUOMs_Products.ProductUOMs.ID], \r\n" +
"                    True AS _from0\r\n" +
"                FROM CallatorStoreContainer.ProductUOMs AS T\r\n" +
"            ) AS T1\r\n" +
"        ) AS T2\r\n" +
"    ) AS T3");
        }
        
        /// <summary>
        /// Builds FK_ProductDivisionInfoPhotos_CompanyDivisions from the ProductDivisionInfoPhotos
        /// table, keyed by that table's CompanyDivisionID column. GetView527 and GetView528 read
        /// the same table through other foreign key columns, so one photo row takes part in three
        /// associations.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView523()
        {
            // The dependent end points into ProductLocalizedPhotoSet, not a set named after the
            // table. Its key is the table row's ID, so a change to that entity set's key must be
            // reflected here too. The CompanyDivision reference is built from CompanyDivisionID
            // and placed first in the constructor.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.FK_ProductDivisionInfoPhotos_CompanyDivisions", "\r\n" +
"    SELECT VALUE -- Constructing FK_ProductDivisionInfoPhotos_CompanyDivisions\r\n" +
"        [Callator.FK_ProductDivisionInfoPhotos_CompanyDivisions](T3.[FK_ProductDivisionInfoPhotos_CompanyDivisions.CompanyDivision], T3.[FK_ProductDivisionInfoPhotos_CompanyDivisions.ProductDivisionInfoPhotos])\r\n" +
"    FROM (\r\n" +
"        SELECT -- Constructing CompanyDivision\r\n" +
"            CreateRef(CallatorContainer.CompanyDivisionSet, row(T2.[FK_ProductDivisionInfoPhotos_CompanyDivisions.CompanyDivision.ID]), [Callator.CompanyDivision]) AS [FK_ProductDivisionInfoPhotos_CompanyDivisions.CompanyDivision], \r\n" +
"            T2.[FK_ProductDivisionInfoPhotos_CompanyDivisions.ProductDivisionInfoPhotos]\r\n" +
"        FROM (\r\n" +
"            SELECT -- Constructing ProductDivisionInfoPhotos\r\n" +
"                T1.[FK_ProductDivisionInfoPhotos_CompanyDivisions.CompanyDivision.ID], \r\n" +
"                CreateRef(CallatorContainer.ProductLocalizedPhotoSet, row(T1.[FK_ProductDivisionInfoPhotos_CompanyDivisions.ProductDivisionInfoPhotos.ID]), [Callator.ProductLocalizedPhoto]) AS [FK_ProductDivisionInfoPhotos_CompanyDivisions.ProductDivisionInfoPhotos]\r\n" +
"            FROM (\r\n" +
"                SELECT \r\n" +
"                    T.CompanyDivisionID AS [FK_ProductDivisionInfoPhotos_CompanyDivisions.CompanyDivision.ID], \r\n" +
"                    T.ID AS [FK_ProductDivisionInfoPhotos_CompanyDivisions.ProductDivisionInfoPhotos.ID], \r\n" +
"                    True AS _from0\r\n" +
"                FROM CallatorStoreContainer.ProductDivisionInfoPhotos AS T\r\n" +
"            ) AS T1\r\n" +
"        ) AS T2\r\n" +
"    ) AS T3");
        }
        
        /// <summary>
        /// Builds FK_ProductDivisionInfoSpecs_CompanyDivisions from the ProductDivisionInfoSpecs
        /// table via its CompanyDivisionID column. GetView525 and GetView526 read the same table
        /// through ProductSpecID and ProductDivisionInfoID, so one specification row feeds three
        /// associations.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView524()
        {
            // The row's ID becomes a reference into ProductLocalizedSpecificationSet, and
            // CompanyDivisionID becomes a reference into CompanyDivisionSet. For a row with ID 7
            // and CompanyDivisionID 2, the result links CompanyDivision 2 to specification 7.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.FK_ProductDivisionInfoSpecs_CompanyDivisions", "\r\n" +
"    SELECT VALUE -- Constructing FK_ProductDivisionInfoSpecs_CompanyDivisions\r\n" +
"        [Callator.FK_ProductDivisionInfoSpecs_CompanyDivisions](T3.[FK_ProductDivisionInfoSpecs_CompanyDivisions.CompanyDivision], T3.[FK_ProductDivisionInfoSpecs_CompanyDivisions.ProductDivisionInfoSpecs])\r\n" +
"    FROM (\r\n" +
"        SELECT -- Constructing CompanyDivision\r\n" +
"            CreateRef(CallatorContainer.CompanyDivisionSet, row(T2.[FK_ProductDivisionInfoSpecs_CompanyDivisions.CompanyDivision.ID]), [Callator.CompanyDivision]) AS [FK_ProductDivisionInfoSpecs_CompanyDivisions.CompanyDivision], \r\n" +
"            T2.[FK_ProductDivisionInfoSpecs_CompanyDivisions.ProductDivisionInfoSpecs]\r\n" +
"        FROM (\r\n" +
"            SELECT -- Constructing ProductDivisionInfoSpecs\r\n" +
"                T1.[FK_ProductDivisionInfoSpecs_CompanyDivisions.CompanyDivision.ID], \r\n" +
"                CreateRef(CallatorContainer.ProductLocalizedSpecificationSet, row(T1.[FK_ProductDivisionInfoSpecs_CompanyDivisions.ProductDivisionInfoSpecs.ID]), [Callator.ProductLocalizedSpecification]) AS [FK_ProductDivisionInfoSpecs_CompanyDivisions.ProductDivisionInfoSpecs]\r\n" +
"            FROM (\r\n" +
"                SELECT \r\n" +
"                    T.CompanyDivisionID AS [FK_ProductDivisionInfoSpecs_CompanyDivisions.CompanyDivision.ID], \r\n" +
"                    T.ID AS [FK_ProductDivisionInfoSpecs_CompanyDivisions.ProductDivisionInfoSpecs.ID], \r\n" +
"                    True AS _from0\r\n" +
"                FROM CallatorStoreContainer.ProductDivisionInfoSpecs AS T\r\n" +
"            ) AS T1\r\n" +
"        ) AS T2\r\n" +
"    ) AS T3");
        }
        
        /// <summary>
        /// Builds FK_ProductDivisionInfoSpecs_ProductSpecs from the same ProductDivisionInfoSpecs
        /// rows as GetView524, using the ProductSpecID column for the ProductSpecification end.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView525()
        {
            // The column is named ProductSpecID but the alias uses ProductSpecification.ID, so a
            // rename in the store table only changes the innermost T.ProductSpecID reference.
            // ProductSpecification is passed first and ProductDivisionInfoSpecs second, matching
            // the end order in the aliases.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.FK_ProductDivisionInfoSpecs_ProductSpecs", "\r\n" +
"    SELECT VALUE -- Constructing FK_ProductDivisionInfoSpecs_ProductSpecs\r\n" +
"        [Callator.FK_ProductDivisionInfoSpecs_ProductSpecs](T3.[FK_ProductDivisionInfoSpecs_ProductSpecs.ProductSpecification], T3.[FK_ProductDivisionInfoSpecs_ProductSpecs.ProductDivisionInfoSpecs])\r\n" +
"    FROM (\r\n" +
"        SELECT -- Constructing ProductSpecification\r\n" +
"            CreateRef(CallatorContainer.ProductSpecificationSet, row(T2.[FK_ProductDivisionInfoSpecs_ProductSpecs.ProductSpecification.ID]), [Callator.ProductSpecification]) AS [FK_ProductDivisionInfoSpecs_ProductSpecs.ProductSpecification], \r\n" +
"            T2.[FK_ProductDivisionInfoSpecs_ProductSpecs.ProductDivisionInfoSpecs]\r\n" +
"        FROM (\r\n" +
"            SELECT -- Constructing ProductDivisionInfoSpecs\r\n" +
"                T1.[FK_ProductDivisionInfoSpecs_ProductSpecs.ProductSpecification.ID], \r\n" +
"                CreateRef(CallatorContainer.ProductLocalizedSpecificationSet, row(T1.[FK_ProductDivisionInfoSpecs_ProductSpecs.ProductDivisionInfoSpecs.ID]), [Callator.ProductLocalizedSpecification]) AS [FK_ProductDivisionInfoSpecs_ProductSpecs.ProductDivisionInfoSpecs]\r\n" +
"            FROM (\r\n" +
"                SELECT \r\n" +
"                    T.ProductSpecID AS [FK_ProductDivisionInfoSpecs_ProductSpecs.ProductSpecification.ID], \r\n" +
"                    T.ID AS [FK_ProductDivisionInfoSpecs_ProductSpecs.ProductDivisionInfoSpecs.ID], \r\n" +
"                    True AS _from0\r\n" +
"                FROM CallatorStoreContainer.ProductDivisionInfoSpecs AS T\r\n" +
"            ) AS T1\r\n" +
"        ) AS T2\r\n" +
"    ) AS T3");
        }
        
        /// <summary>
        /// Builds ProductLocationDataProductDivisionInfoSpecs from ProductDivisionInfoSpecs, using
        /// the ProductDivisionInfoID column for the end the code calls ProductLocationData.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView526()
        {
            // The ProductLocationData end is typed Callator.ProductLocalized and resolved in
            // ProductLocalizedSet, so the role name, the column name and the entity set name all
            // differ. Each must be changed at its own place. A row with ID 8 and
            // ProductDivisionInfoID 3 links ProductLocalized 3 to specification 8.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.ProductLocationDataProductDivisionInfoSpecs", "\r\n" +
"    SELECT VALUE -- Constructing ProductLocationDataProductDivisionInfoSpecs\r\n" +
"        [Callator.ProductLocationDataProductDivisionInfoSpecs](T3.ProductLocationDataProductDivisionInfoSpecs_ProductLocationData, T3.ProductLocationDataProductDivisionInfoSpecs_ProductDivisionInfoSpecs)\r\n" +
"    FROM (\r\n" +
"        SELECT -- Constructing ProductLocationData\r\n" +
"            CreateRef(CallatorContainer.ProductLocalizedSet, row(T2.ProductLocationDataProductDivisionInfoSpecs_ProductLocationData_ID), [Callator.ProductLocalized]) AS ProductLocationDataProductDivisionInfoSpecs_ProductLocationData, \r\n" +
"            T2.ProductLocationDataProductDivisionInfoSpecs_ProductDivisionInfoSpecs\r\n" +
"        FROM (\r\n" +
"            SELECT -- Constructing ProductDivisionInfoSpecs\r\n" +
"                T1.ProductLocationDataProductDivisionInfoSpecs_ProductLocationData_ID, \r\n" +
"                CreateRef(CallatorContainer.ProductLocalizedSpecificationSet, row(T1.ProductLocationDataProductDivisionInfoSpecs_ProductDivisionInfoSpecs_ID), [Callator.ProductLocalizedSpecification]) AS ProductLocationDataProductDivisionInfoSpecs_ProductDivisionInfoSpecs\r\n" +
"            FROM (\r\n" +
"                SELECT \r\n" +
"                    T.ProductDivisionInfoID AS ProductLocationDataProductDivisionInfoSpecs_ProductLocationData_ID, \r\n" +
"                    T.ID AS ProductLocationDataProductDivisionInfoSpecs_ProductDivisionInfoSpecs_ID, \r\n" +
"                    True AS _from0\r\n" +
"                FROM CallatorStoreContainer.ProductDivisionInfoSpecs AS T\r\n" +
"            ) AS T1\r\n" +
"        ) AS T2\r\n" +
"    ) AS T3");
        }
        
        /// <summary>
        /// Builds ProductLocationDataProductLocalizedPhotos from ProductDivisionInfoPhotos. It uses
        /// that table's ProductDivisionInfoID column for the ProductLocationData end, the same
        /// pattern GetView526 applies to the specifications table.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView527()
        {
            // Both ends are resolved by key only: ProductDivisionInfoID points into
            // ProductLocalizedSet and ID points into ProductLocalizedPhotoSet. The
            // ProductLocalized reference is built in T3 and passed first, and the photo reference
            // is built in T2 and passed second.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.ProductLocationDataProductLocalizedPhotos", "\r\n" +
"    SELECT VALUE -- Constructing ProductLocationDataProductLocalizedPhotos\r\n" +
"        [Callator.ProductLocationDataProductLocalizedPhotos](T3.ProductLocationDataProductLocalizedPhotos_ProductLocationData, T3.ProductLocationDataProductLocalizedPhotos_ProductLocalizedPhotos)\r\n" +
"    FROM (\r\n" +
"        SELECT -- Constructing ProductLocationData\r\n" +
"            CreateRef(CallatorContainer.ProductLocalizedSet, row(T2.ProductLocationDataProductLocalizedPhotos_ProductLocationData_ID), [Callator.ProductLocalized]) AS ProductLocationDataProductLocalizedPhotos_ProductLocationData, \r\n" +
"            T2.ProductLocationDataProductLocalizedPhotos_ProductLocalizedPhotos\r\n" +
"        FROM (\r\n" +
"            SELECT -- Constructing ProductLocalizedPhotos\r\n" +
"                T1.ProductLocationDataProductLocalizedPhotos_ProductLocationData_ID, \r\n" +
"                CreateRef(CallatorContainer.ProductLocalizedPhotoSet, row(T1.ProductLocationDataProductLocalizedPhotos_ProductLocalizedPhotos_ID), [Callator.ProductLocalizedPhoto]) AS ProductLocationDataProductLocalizedPhotos_ProductLocalizedPhotos\r\n" +
"            FROM (\r\n" +
"                SELECT \r\n" +
"                    T.ProductDivisionInfoID AS ProductLocationDataProductLocalizedPhotos_ProductLocationData_ID, \r\n" +
"                    T.ID AS ProductLocationDataProductLocalizedPhotos_ProductLocalizedPhotos_ID, \r\n" +
"                    True AS _from0\r\n" +
"                FROM CallatorStoreContainer.ProductDivisionInfoPhotos AS T\r\n" +
"            ) AS T1\r\n" +
"        ) AS T2\r\n" +
"    ) AS T3");
        }
        
        /// <summary>
        /// Builds ProductPhotoProductLocalizedPhotos from ProductDivisionInfoPhotos. The
        /// ProductImageID column supplies the ProductPhoto end, so the column name and the end name
        /// differ.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView528()
        {
            // A row with ID 21 and ProductImageID 6 yields a link from ProductPhoto 6 to localized
            // photo 21. GetView523, GetView527 and this method each take the same ID column for
            // the localized-photo end, so all three agree on which entity a photo row represents.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.ProductPhotoProductLocalizedPhotos", "\r\n" +
"    SELECT VALUE -- Constructing ProductPhotoProductLocalizedPhotos\r\n" +
"        [Callator.ProductPhotoProductLocalizedPhotos](T3.ProductPhotoProductLocalizedPhotos_ProductPhoto, T3.ProductPhotoProductLocalizedPhotos_ProductLocalizedPhotos)\r\n" +
"    FROM (\r\n" +
"        SELECT -- Constructing ProductPhoto\r\n" +
"            CreateRef(CallatorContainer.ProductPhotoSet, row(T2.ProductPhotoProductLocalizedPhotos_ProductPhoto_ID), [Callator.ProductPhoto]) AS ProductPhotoProductLocalizedPhotos_ProductPhoto, \r\n" +
"            T2.ProductPhotoProductLocalizedPhotos_ProductLocalizedPhotos\r\n" +
"        FROM (\r\n" +
"            SELECT -- Constructing ProductLocalizedPhotos\r\n" +
"                T1.ProductPhotoProductLocalizedPhotos_ProductPhoto_ID, \r\n" +
"                CreateRef(CallatorContainer.ProductLocalizedPhotoSet, row(T1.ProductPhotoProductLocalizedPhotos_ProductLocalizedPhotos_ID), [Callator.ProductLocalizedPhoto]) AS ProductPhotoProductLocalizedPhotos_ProductLocalizedPhotos\r\n" +
"            FROM (\r\n" +
"                SELECT \r\n" +
"                    T.ProductImageID AS ProductPhotoProductLocalizedPhotos_ProductPhoto_ID, \r\n" +
"                    T.ID AS ProductPhotoProductLocalizedPhotos_ProductLocalizedPhotos_ID, \r\n" +
"                    True AS _from0\r\n" +
"                FROM CallatorStoreContainer.ProductDivisionInfoPhotos AS T\r\n" +
"            ) AS T1\r\n" +
"        ) AS T2\r\n" +
"    ) AS T3");
        }
        
        /// <summary>
        /// Builds FK_CompanyDivisionTaxReports_CompanyDivisionTaxes from the
        /// CompanyDivisionTaxReports table. The CompanyDivisionTaxID column keys the
        /// CompanyDivisionSalesTax end.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView529()
        {
            // The report end resolves into CompanyDivisionSalesTaxReportSet with type
            // Callator.CompanyDivisionSalesTaxReport, while the association role is named
            // CompanyDivisionTaxReports. The constructor receives the sales tax reference first,
            // then the report reference.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.FK_CompanyDivisionTaxReports_CompanyDivisionTaxes", "\r\n" +
"    SELECT VALUE -- Constructing FK_CompanyDivisionTaxReports_CompanyDivisionTaxes\r\n" +
"        [Callator.FK_CompanyDivisionTaxReports_CompanyDivisionTaxes](T3.[FK_CompanyDivisionTaxReports_CompanyDivisionTaxes.CompanyDivisionSalesTax], T3.[FK_CompanyDivisionTaxReports_CompanyDivisionTaxes.CompanyDivisionTaxReports])\r\n" +
"    FROM (\r\n" +
"        SELECT -- Constructing CompanyDivisionSalesTax\r\n" +
"            CreateRef(CallatorContainer.CompanyDivisionSalesTaxSet, row(T2.[FK_CompanyDivisionTaxReports_CompanyDivisionTaxes.CompanyDivisionSalesTax.ID]), [Callator.CompanyDivisionSalesTax]) AS [FK_CompanyDivisionTaxReports_CompanyDivisionTaxes.CompanyDivisionSalesTax], \r\n" +
"            T2.[FK_CompanyDivisionTaxReports_CompanyDivisionTaxes.CompanyDivisionTaxReports]\r\n" +
"        FROM (\r\n" +
"            SELECT -- Constructing CompanyDivisionTaxReports\r\n" +
"                T1.[FK_CompanyDivisionTaxReports_CompanyDivisionTaxes.CompanyDivisionSalesTax.ID], \r\n" +
"                CreateRef(CallatorContainer.CompanyDivisionSalesTaxReportSet, row(T1.[FK_CompanyDivisionTaxReports_CompanyDivisionTaxes.CompanyDivisionTaxReports.ID]), [Callator.CompanyDivisionSalesTaxReport]) AS [FK_CompanyDivisionTaxReports_CompanyDivisionTaxes.CompanyDivisionTaxReports]\r\n" +
"            FROM (\r\n" +
"                SELECT \r\n" +
"                    T.CompanyDivisionTaxID AS [FK_CompanyDivisionTaxReports_CompanyDivisionTaxes.CompanyDivisionSalesTax.ID], \r\n" +
"                    T.ID AS [FK_CompanyDivisionTaxReports_CompanyDivisionTaxes.CompanyDivisionTaxReports.ID], \r\n" +
"                    True AS _from0\r\n" +
"                FROM CallatorStoreContainer.CompanyDivisionTaxReports AS T\r\n" +
"            ) AS T1\r\n" +
"        ) AS T2\r\n" +
"    ) AS T3");
        }
        
        /// <summary>
        /// Builds CompanyCompanyExchangeRate from the CompanyExchangeRates table. CompanyID keys
        /// the Company end in CompanySet, and the row's ID keys the CompanyExchangeRate end.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView530()
        {
            // The aliases here use underscores rather than dots, so they need no brackets. For a
            // rate row with ID 30 and CompanyID 1, the result links Company 1 to exchange rate 30.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.CompanyCompanyExchangeRate", "\r\n" +
"    SELECT VALUE -- Constructing CompanyCompanyExchangeRate\r\n" +
"        [Callator.CompanyCompanyExchangeRate](T3.CompanyCompanyExchangeRate_Company, T3.CompanyCompanyExchangeRate_CompanyExchangeRate)\r\n" +
"    FROM (\r\n" +
"        SELECT -- Constructing Company\r\n" +
"            CreateRef(CallatorContainer.CompanySet, row(T2.CompanyCompanyExchangeRate_Company_ID), [Callator.Company]) AS CompanyCompanyExchangeRate_Company, \r\n" +
"            T2.CompanyCompanyExchangeRate_CompanyExchangeRate\r\n" +
"        FROM (\r\n" +
"            SELECT -- Constructing CompanyExchangeRate\r\n" +
"                T1.CompanyCompanyExchangeRate_Company_ID, \r\n" +
"                CreateRef(CallatorContainer.CompanyExchangeRateSet, row(T1.CompanyCompanyExchangeRate_CompanyExchangeRate_ID), [Callator.CompanyExchangeRate]) AS CompanyCompanyExchangeRate_CompanyExchangeRate\r\n" +
"            FROM (\r\n" +
"                SELECT \r\n" +
"                    T.CompanyID AS CompanyCompanyExchangeRate_Company_ID, \r\n" +
"                    T.ID AS CompanyCompanyExchangeRate_CompanyExchangeRate_ID, \r\n" +
"                    True AS _from0\r\n" +
"                FROM CallatorStoreContainer.CompanyExchangeRates AS T\r\n" +
"            ) AS T1\r\n" +
"        ) AS T2\r\n" +
"    ) AS T3");
        }
        
        /// <summary>
        /// Builds KnowledgeBaseLocalizedKnowledgeBaseLocalizedImages from the
        /// KnowledgeBaseLocalizedImages table, using its KnowledgeBaseLocalizedID column for the
        /// parent end.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView531()
        {
            // The entity sets here lack the Set suffix used elsewhere: KnowledgeBaseLocalizeds for
            // the parent and KnowledgeBaseLocalizedImages for the child. The child set and the
            // store table share a name and are told apart only by their CallatorContainer or
            // CallatorStoreContainer prefix.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.KnowledgeBaseLocalizedKnowledgeBaseLocalizedImages", "\r\n" +
"    SELECT VALUE -- Constructing KnowledgeBaseLocalizedKnowledgeBaseLocalizedImages\r\n" +
"        [Callator.KnowledgeBaseLocalizedKnowledgeBaseLocalizedImages](T3.KnowledgeBaseLocalizedKnowledgeBaseLocalizedImages_KnowledgeBaseLocalized, T3.KnowledgeBaseLocalizedKnowledgeBaseLocalizedImages_KnowledgeBaseLocalizedImages)\r\n" +
"    FROM (\r\n" +
"        SELECT -- Constructing KnowledgeBaseLocalized\r\n" +
"            CreateRef(CallatorContainer.KnowledgeBaseLocalizeds, row(T2.KnowledgeBaseLocalizedKnowledgeBaseLocalizedImages_KnowledgeBaseLocalized_ID), [Callator.KnowledgeBaseLocalized]) AS KnowledgeBaseLocalizedKnowledgeBaseLocalizedImages_KnowledgeBaseLocalized, \r\n" +
"            T2.KnowledgeBaseLocalizedKnowledgeBaseLocalizedImages_KnowledgeBaseLocalizedImages\r\n" +
"        FROM (\r\n" +
"            SELECT -- Constructing KnowledgeBaseLocalizedImages\r\n" +
"                T1.KnowledgeBaseLocalizedKnowledgeBaseLocalizedImages_KnowledgeBaseLocalized_ID, \r\n" +
"                CreateRef(CallatorContainer.KnowledgeBaseLocalizedImages, row(T1.KnowledgeBaseLocalizedKnowledgeBaseLocalizedImages_KnowledgeBaseLocalizedImages_ID), [Callator.KnowledgeBaseLocalizedImages]) AS KnowledgeBaseLocalizedKnowledgeBaseLocalizedImages_KnowledgeBaseLocalizedImages\r\n" +
"            FROM (\r\n" +
"                SELECT \r\n" +
"                    T.KnowledgeBaseLocalizedID AS KnowledgeBaseLocalizedKnowledgeBaseLocalizedImages_KnowledgeBaseLocalized_ID, \r\n" +
"                    T.ID AS KnowledgeBaseLocalizedKnowledgeBaseLocalizedImages_KnowledgeBaseLocalizedImages_ID, \r\n" +
"                    True AS _from0\r\n" +
"                FROM CallatorStoreContainer.KnowledgeBaseLocalizedImages AS T\r\n" +
"            ) AS T1\r\n" +
"        ) AS T2\r\n" +
"    ) AS T3");
        }
        
        /// <summary>
        /// Builds CategoryCustomDataField from the CustomData table. Its CategoryID column keys the
        /// Category end and its ID keys the CustomDataField end.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView532()
        {
            // The table is CustomData but the entity set is CustomDataFields with type
            // Callator.CustomDataField, so the store and conceptual names differ. A row with ID 15
            // and CategoryID 9 links Category 9 to custom data field 15.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.CategoryCustomDataField", "\r\n" +
"    SELECT VALUE -- Constructing CategoryCustomDataField\r\n" +
"        [Callator.CategoryCustomDataField](T3.CategoryCustomDataField_Category, T3.CategoryCustomDataField_CustomDataField)\r\n" +
"    FROM (\r\n" +
"        SELECT -- Constructing Category\r\n" +
"            CreateRef(CallatorContainer.CategorySet, row(T2.CategoryCustomDataField_Category_ID), [Callator.Category]) AS CategoryCustomDataField_Category, \r\n" +
"            T2.CategoryCustomDataField_CustomDataField\r\n" +
"        FROM (\r\n" +
"            SELECT -- Constructing CustomDataField\r\n" +
"                T1.CategoryCustomDataField_Category_ID, \r\n" +
"                CreateRef(CallatorContainer.CustomDataFields, row(T1.CategoryCustomDataField_CustomDataField_ID), [Callator.CustomDataField]) AS CategoryCustomDataField_CustomDataField\r\n" +
"            FROM (\r\n" +
"                SELECT \r\n" +
"                    T.CategoryID AS CategoryCustomDataField_Category_ID, \r\n" +
"                    T.ID AS CategoryCustomDataField_CustomDataField_ID, \r\n" +
"                    True AS _from0\r\n" +
"                FROM CallatorStoreContainer.CustomData AS T\r\n" +
"            ) AS T1\r\n" +
"        ) AS T2\r\n" +
"    ) AS T3");
        }
        
        /// <summary>
        /// Builds CompanyDivisionAccountInvoiceDeduction from the InvoiceDeductions table. Its
        /// GLAccountID column supplies the CompanyDivisionAccount end.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView533()
        {
            // The foreign key column GLAccountID is aliased to the CompanyDivisionAccount_ID role
            // and resolved in CompanyDivisionAccountSet, so the store column name does not match
            // the end it fills. A deduction row with ID 40 and GLAccountID 11 links
            // CompanyDivisionAccount 11 to InvoiceDeduction 40.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.CompanyDivisionAccountInvoiceDeduction", "\r\n" +
"    SELECT VALUE -- Constructing CompanyDivisionAccountInvoiceDeduction\r\n" +
"        [Callator.CompanyDivisionAccountInvoiceDeduction](T3.CompanyDivisionAccountInvoiceDeduction_CompanyDivisionAccount, T3.CompanyDivisionAccountInvoiceDeduction_InvoiceDeduction)\r\n" +
"    FROM (\r\n" +
"        SELECT -- Constructing CompanyDivisionAccount\r\n" +
"            CreateRef(CallatorContainer.CompanyDivisionAccountSet, row(T2.CompanyDivisionAccountInvoiceDeduction_CompanyDivisionAccount_ID), [Callator.CompanyDivisionAccount]) AS CompanyDivisionAccountInvoiceDeduction_CompanyDivisionAccount, \r\n" +
"            T2.CompanyDivisionAccountInvoiceDeduction_InvoiceDeduction\r\n" +
"        FROM (\r\n" +
"            SELECT -- Constructing InvoiceDeduction\r\n" +
"                T1.CompanyDivisionAccountInvoiceDeduction_CompanyDivisionAccount_ID, \r\n" +
"                CreateRef(CallatorContainer.InvoiceDeductionSet, row(T1.CompanyDivisionAccountInvoiceDeduction_InvoiceDeduction_ID), [Callator.InvoiceDeduction]) AS CompanyDivisionAccountInvoiceDeduction_InvoiceDeduction\r\n" +
"            FROM (\r\n" +
"                SELECT \r\n" +
"                    T.GLAccountID AS CompanyDivisionAccountInvoiceDeduction_CompanyDivisionAccount_ID, \r\n" +
"                    T.ID AS CompanyDivisionAccountInvoiceDeduction_InvoiceDeduction_ID, \r\n" +
"                    True AS _from0\r\n" +
"                FROM CallatorStoreContainer.InvoiceDeductions AS T\r\n" +
"            ) AS T1\r\n" +
"        ) AS T2\r\n" +
"    ) AS T3");
        }
        
        /// <summary>
        /// This store view maps the conceptual PaymentTermSet back onto the PaymentTerms table. The
        /// entity type is PaymentTerm, singular, and the table type is
        /// Callator.Store.PaymentTerms, plural. Each name must match its own container exactly.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView534()
        {
            // Type constructor arguments are positional, so the twelve values must stay in the
            // order the store type declares its columns. Each property keeps its name and only
            // gains a PaymentTerms_ alias prefix. The query has no WHERE clause, so every entity
            // in PaymentTermSet produces one row.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.PaymentTerms", "\r\n" +
"    SELECT VALUE -- Constructing PaymentTerms\r\n" +
"        [Callator.Store.PaymentTerms](T1.PaymentTerms_ID, T1.PaymentTerms_Modified, T1.PaymentTerms_ModifiedByID, T1.PaymentTerms_Name, T1.PaymentTerms_Description, T1.PaymentTerms_NoDays, T1.PaymentTerms_DueDate, T1.PaymentTerms_DiscountDays, T1.PaymentTerms_DiscountPercent, T1.PaymentTerms_GraceDays, T1.PaymentTerms_DiscountType, T1.PaymentTerms_ApplyTo)\r\n" +
"    FROM (\r\n" +
"        SELECT \r\n" +
"            T.ID AS PaymentTerms_ID, \r\n" +
"            T.Modified AS PaymentTerms_Modified, \r\n" +
"            T.ModifiedByID AS PaymentTerms_ModifiedByID, \r\n" +
"            T.Name AS PaymentTerms_Name, \r\n" +
"            T.Description AS PaymentTerms_Description, \r\n" +
"            T.NoDays AS PaymentTerms_NoDays, \r\n" +
"            T.DueDate AS PaymentTerms_DueDate, \r\n" +
"            T.DiscountDays AS PaymentTerms_DiscountDays, \r\n" +
"            T.DiscountPercent AS PaymentTerms_DiscountPercent, \r\n" +
"            T.GraceDays AS PaymentTerms_GraceDays, \r\n" +
"            T.DiscountType AS PaymentTerms_DiscountType, \r\n" +
"            T.ApplyTo AS PaymentTerms_ApplyTo, \r\n" +
"            True AS _from0\r\n" +
"        FROM CallatorContainer.PaymentTermSet AS T\r\n" +
"    ) AS T1");
        }
        
        /// <summary>
        /// Defines how CallatorContainer.PaymentTermSet is read from the PaymentTerms table. It is
        /// the inverse of GetView534, so a column added to or removed from one must be changed in
        /// the other as well.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView535()
        {
            // The same twelve columns are copied one to one into the Callator.PaymentTerm
            // constructor in the same positional order, aliased with a PaymentTerm_ prefix.
            // Because no value is transformed, an entity read here and written through GetView534
            // keeps every column value.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.PaymentTermSet", "\r\n" +
"    SELECT VALUE -- Constructing PaymentTermSet\r\n" +
"        [Callator.PaymentTerm](T1.PaymentTerm_ID, T1.PaymentTerm_Modified, T1.PaymentTerm_ModifiedByID, T1.PaymentTerm_Name, T1.PaymentTerm_Description, T1.PaymentTerm_NoDays, T1.PaymentTerm_DueDate, T1.PaymentTerm_DiscountDays, T1.PaymentTerm_DiscountPercent, T1.PaymentTerm_GraceDays, T1.PaymentTerm_DiscountType, T1.PaymentTerm_ApplyTo)\r\n" +
"    FROM (\r\n" +
"        SELECT \r\n" +
"            T.ID AS PaymentTerm_ID, \r\n" +
"            T.Modified AS PaymentTerm_Modified, \r\n" +
"            T.ModifiedByID AS PaymentTerm_ModifiedByID, \r\n" +
"            T.Name AS PaymentTerm_Name, \r\n" +
"            T.Description AS PaymentTerm_Description, \r\n" +
"            T.NoDays AS PaymentTerm_NoDays, \r\n" +
"            T.DueDate AS PaymentTerm_DueDate, \r\n" +
"            T.DiscountDays AS PaymentTerm_DiscountDays, \r\n" +
"            T.DiscountPercent AS PaymentTerm_DiscountPercent, \r\n" +
"            T.GraceDays AS PaymentTerm_GraceDays, \r\n" +
"            T.DiscountType AS PaymentTerm_DiscountType, \r\n" +
"            T.ApplyTo AS PaymentTerm_ApplyTo, \r\n" +
"            True AS _from0\r\n" +
"        FROM CallatorStoreContainer.PaymentTerms AS T\r\n" +
"    ) AS T1");
        }
        
        /// <summary>
        /// Defines how the DocumentLocalAccess entity set is written to the DocumentLocalAccess
        /// table. Both carry the same name and differ only by their container prefix.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView536()
        {
            // One column is renamed on the way to the store. The conceptual SecurityProfileID
            // property is written into the UserTypeID column, so an entity with SecurityProfileID
            // 3 becomes a row with UserTypeID 3. The other four values keep their names, and their
            // constructor positions must match the store type's column order.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.DocumentLocalAccess", "\r\n" +
"    SELECT VALUE -- Constructing DocumentLocalAccess\r\n" +
"        [Callator.Store.DocumentLocalAccess](T1.DocumentLocalAccess_ID, T1.DocumentLocalAccess_Modified, T1.DocumentLocalAccess_ModifiedByID, T1.DocumentLocalAccess_DocumentID, T1.DocumentLocalAccess_UserTypeID)\r\n" +
"    FROM (\r\n" +
"        SELECT \r\n" +
"            T.ID AS DocumentLocalAccess_ID, \r\n" +
"            T.Modified AS DocumentLocalAccess_Modified, \r\n" +
"            T.ModifiedByID AS DocumentLocalAccess_ModifiedByID, \r\n" +
"            T.DocumentID AS DocumentLocalAccess_DocumentID, \r\n" +
"            T.SecurityProfileID AS DocumentLocalAccess_UserTypeID, \r\n" +
"            True AS _from0\r\n" +
"        FROM CallatorContainer.DocumentLocalAccess AS T\r\n" +
"    ) AS T1");
        }
        
        /// <summary>
        /// Defines how the DocumentLocalAccess table is read into the conceptual entity set. It is
        /// the inverse of GetView536, and the two must keep the same column pairing.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView537()
        {
            // The store UserTypeID column is read back as the SecurityProfileID property,
            // reversing the rename in GetView536, so a row with UserTypeID 3 yields an entity with
            // SecurityProfileID 3. If either method pairs the columns differently, values written
            // and read would land in different fields.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.DocumentLocalAccess", "\r\n" +
"    SELECT VALUE -- Constructing DocumentLocalAccess\r\n" +
"        [Callator.DocumentLocalAccess](T1.DocumentLocalAccess_ID, T1.DocumentLocalAccess_Modified, T1.DocumentLocalAccess_ModifiedByID, T1.DocumentLocalAccess_DocumentID, T1.DocumentLocalAccess_SecurityProfileID)\r\n" +
"    FROM (\r\n" +
"        SELECT \r\n" +
"            T.ID AS DocumentLocalAccess_ID, \r\n" +
"            T.Modified AS DocumentLocalAccess_Modified, \r\n" +
"            T.ModifiedByID AS DocumentLocalAccess_ModifiedByID, \r\n" +
"            T.DocumentID AS DocumentLocalAccess_DocumentID, \r\n" +
"            T.UserTypeID AS DocumentLocalAccess_SecurityProfileID, \r\n" +
"            True AS _from0\r\n" +
"        FROM CallatorStoreContainer.DocumentLocalAccess AS T\r\n" +
"    ) AS T1");
        }
    }
}
