/*
 * Supplies precompiled Entity SQL views for a run of association sets of CallatorContainer, each
 * returned by a private method as a pair of the set's full name and the query text. Every query
 * reads one table of CallatorStoreContainer and takes the row's ID and one foreign key column. It
 * turns each value into an entity reference with CreateRef across nested selects, then passes both
 * references to the association type's constructor. The methods keep no state and do not call one
 * another, so each can be read or edited on its own. Two of them filter out rows whose foreign key
 * is null; the rest keep every row.
 */
namespace Edm_EntityMappingGeneratedViews
{
    using System.Collections.Generic;
    using System.Data.Common;
    using System.Data.Mapping;
    using System.Runtime.CompilerServices;

    public sealed partial class ViewsForBaseEntitySetsF074580C89DC6B674643A476BD0CB503757907451FC2CEF3A35C95C073B50C3A : EntityViewContainer
    {
        /// <summary>
        /// Builds PressReleasePressReleaseUserTypes from the PressReleaseUserTypes table alone.
        /// PressReleaseID gives the PressRelease end and the row's own ID gives the
        /// PressReleaseUserTypes end. There is no WHERE clause, so no row is dropped. For example,
        /// a row with ID 12 and PressReleaseID 4 links PressReleaseSet key 4 to
        /// PressReleaseUserTypes key 12.
        /// </summary>
        private KeyValuePair<string, string> GetView503()
        {
            // The constructor arguments follow the end order of
            // Callator.PressReleasePressReleaseUserTypes: PressRelease first, then
            // PressReleaseUserTypes. Reordering them would bind each ref to the wrong end.
            return new KeyValuePair<string, string>(@"CallatorContainer.PressReleasePressReleaseUserTypes", @"
    SELECT VALUE -- Constructing PressReleasePressReleaseUserTypes
        [Callator.PressReleasePressReleaseUserTypes](T3.PressReleasePressReleaseUserTypes_PressRelease, T3.PressReleasePressReleaseUserTypes_PressReleaseUserTypes)
    FROM (
        SELECT -- Constructing PressRelease
            CreateRef(CallatorContainer.PressReleaseSet, row(T2.PressReleasePressReleaseUserTypes_PressRelease_ID), [Callator.PressRelease]) AS PressReleasePressReleaseUserTypes_PressRelease, 
            T2.PressReleasePressReleaseUserTypes_PressReleaseUserTypes
        FROM (
            SELECT -- Constructing PressReleaseUserTypes
                T1.PressReleasePressReleaseUserTypes_PressRelease_ID, 
                CreateRef(CallatorContainer.PressReleaseUserTypes, row(T1.PressReleasePressReleaseUserTypes_PressReleaseUserTypes_ID), [Callator.PressReleaseUserTypes]) AS PressReleasePressReleaseUserTypes_PressReleaseUserTypes
            FROM (
                SELECT 
                    T.PressReleaseID AS PressReleasePressReleaseUserTypes_PressRelease_ID, 
                    T.ID AS PressReleasePressReleaseUserTypes_PressReleaseUserTypes_ID, 
                    True AS _from0
                FROM CallatorStoreContainer.PressReleaseUserTypes AS T
            ) AS T1
        ) AS T2
    ) AS T3");
        }
        /// <summary>
        /// Derives the Specification-to-SpecificationDetail links from the SpecificationDetails
        /// table, where SpecificationID is the foreign key to the owning Specification. Because the
        /// association is read from the detail side, a Specification with no detail rows appears in
        /// no pair.
        /// </summary>
        private KeyValuePair<string, string> GetView504()
        {
            // Aliases here contain dots, so they are written in square brackets; unbracketed,
            // Entity SQL would read each dot as member access. Worked case: a detail row with ID 7
            // and SpecificationID 3 becomes the pair (SpecificationSet key 3,
            // SpecificationDetailSet key 7), in that argument order.
            return new KeyValuePair<string, string>(@"CallatorContainer.FK_SpecificationDetails_Specifications", @"
    SELECT VALUE -- Constructing FK_SpecificationDetails_Specifications
        [Callator.FK_SpecificationDetails_Specifications](T3.[FK_SpecificationDetails_Specifications.Specifications], T3.[FK_SpecificationDetails_Specifications.SpecificationDetails])
    FROM (
        SELECT -- Constructing Specifications
            CreateRef(CallatorContainer.SpecificationSet, row(T2.[FK_SpecificationDetails_Specifications.Specifications.ID]), [Callator.Specification]) AS [FK_SpecificationDetails_Specifications.Specifications], 
            T2.[FK_SpecificationDetails_Specifications.SpecificationDetails]
        FROM (
            SELECT -- Constructing SpecificationDetails
                T1.[FK_SpecificationDetails_Specifications.Specifications.ID], 
                CreateRef(CallatorContainer.SpecificationDetailSet, row(T1.[FK_SpecificationDetails_Specifications.SpecificationDetails.ID]), [Callator.SpecificationDetail]) AS [FK_SpecificationDetails_Specifications.SpecificationDetails]
            FROM (
                SELECT 
                    T.SpecificationID AS [FK_SpecificationDetails_Specifications.Specifications.ID], 
                    T.ID AS [FK_SpecificationDetails_Specifications.SpecificationDetails.ID], 
                    True AS _from0
                FROM CallatorStoreContainer.SpecificationDetails AS T
            ) AS T1
        ) AS T2
    ) AS T3");
        }
        /// <summary>
        /// Same shape as the detail view, but the foreign key column in SpecificationsLocalized is
        /// SpecID rather than SpecificationID; the inner alias maps it to the Specifications end's
        /// ID.
        /// </summary>
        private KeyValuePair<string, string> GetView505()
        {
            // The dependent end points at SpecificationLocalizationSet with type
            // Callator.SpecificationLocalization, while the store table is
            // SpecificationsLocalized. The set name in CreateRef and the table name in FROM are
            // separate strings, so renaming one does not rename the other.
            return new KeyValuePair<string, string>(@"CallatorContainer.FK_SpecificationsLocalized_Specifications", @"
    SELECT VALUE -- Constructing FK_SpecificationsLocalized_Specifications
        [Callator.FK_SpecificationsLocalized_Specifications](T3.[FK_SpecificationsLocalized_Specifications.Specifications], T3.[FK_SpecificationsLocalized_Specifications.SpecificationsLocalized])
    FROM (
        SELECT -- Constructing Specifications
            CreateRef(CallatorContainer.SpecificationSet, row(T2.[FK_SpecificationsLocalized_Specifications.Specifications.ID]), [Callator.Specification]) AS [FK_SpecificationsLocalized_Specifications.Specifications], 
            T2.[FK_SpecificationsLocalized_Specifications.SpecificationsLocalized]
        FROM (
            SELECT -- Constructing SpecificationsLocalized
                T1.[FK_SpecificationsLocalized_Specifications.Specifications.ID], 
                CreateRef(CallatorContainer.SpecificationLocalizationSet, row(T1.[FK_SpecificationsLocalized_Specifications.SpecificationsLocalized.ID]), [Callator.SpecificationLocalization]) AS [FK_SpecificationsLocalized_Specifications.SpecificationsLocalized]
            FROM (
                SELECT 
                    T.SpecID AS [FK_SpecificationsLocalized_Specifications.Specifications.ID], 
                    T.ID AS [FK_SpecificationsLocalized_Specifications.SpecificationsLocalized.ID], 
                    True AS _from0
                FROM CallatorStoreContainer.SpecificationsLocalized AS T
            ) AS T1
        ) AS T2
    ) AS T3");
        }
        /// <summary>
        /// Links each row of SpecificationDetailsLocalized to its SpecificationDetail through the
        /// SpecDetailID column. Plain underscore aliases are used here, since none of them contains
        /// a dot and no brackets are needed.
        /// </summary>
        private KeyValuePair<string, string> GetView506()
        {
            // Each nested select adds one reference and passes the other column through unchanged.
            // T1 renames the raw columns, the next layer turns the localization ID into a ref, the
            // next turns SpecDetailID into a ref, and SELECT VALUE hands both to the constructor.
            // Dropping the pass-through column from any layer would leave the constructor without
            // one of its arguments.
            return new KeyValuePair<string, string>(@"CallatorContainer.SpecificationDetailSpecificationDetailsLocalized", @"
    SELECT VALUE -- Constructing SpecificationDetailSpecificationDetailsLocalized
        [Callator.SpecificationDetailSpecificationDetailsLocalized](T3.SpecificationDetailSpecificationDetailsLocalized_SpecificationDetail, T3.SpecificationDetailSpecificationDetailsLocalized_SpecificationDetailsLocalized)
    FROM (
        SELECT -- Constructing SpecificationDetail
            CreateRef(CallatorContainer.SpecificationDetailSet, row(T2.SpecificationDetailSpecificationDetailsLocalized_SpecificationDetail_ID), [Callator.SpecificationDetail]) AS SpecificationDetailSpecificationDetailsLocalized_SpecificationDetail, 
            T2.SpecificationDetailSpecificationDetailsLocalized_SpecificationDetailsLocalized
        FROM (
            SELECT -- Constructing SpecificationDetailsLocalized
                T1.SpecificationDetailSpecificationDetailsLocalized_SpecificationDetail_ID, 
                CreateRef(CallatorContainer.SpecificationDetailLocalizationSet, row(T1.SpecificationDetailSpecificationDetailsLocalized_SpecificationDetailsLocalized_ID), [Callator.SpecificationDetailLocalization]) AS SpecificationDetailSpecificationDetailsLocalized_SpecificationDetailsLocalized
            FROM (
                SELECT 
                    T.SpecDetailID AS SpecificationDetailSpecificationDetailsLocalized_SpecificationDetail_ID, 
                    T.ID AS SpecificationDetailSpecificationDetailsLocalized_SpecificationDetailsLocalized_ID, 
                    True AS _from0
                FROM CallatorStoreContainer.SpecificationDetailsLocalized AS T
            ) AS T1
        ) AS T2
    ) AS T3");
        }
        /// <summary>
        /// CategorySpecification is read from the Specifications table rather than a table of its
        /// own; there, CategoryID names the Category each Specification belongs to, and the row's
        /// ID names the Specification.
        /// </summary>
        private KeyValuePair<string, string> GetView507()
        {
            // No WHERE clause restricts the rows, unlike the two forum views further down.
            // Example: a Specifications row with ID 5 and CategoryID 2 becomes (CategorySet key 2,
            // SpecificationSet key 5).
            return new KeyValuePair<string, string>(@"CallatorContainer.CategorySpecification", @"
    SELECT VALUE -- Constructing CategorySpecification
        [Callator.CategorySpecification](T3.CategorySpecification_Category, T3.CategorySpecification_Specification)
    FROM (
        SELECT -- Constructing Category
            CreateRef(CallatorContainer.CategorySet, row(T2.CategorySpecification_Category_ID), [Callator.Category]) AS CategorySpecification_Category, 
            T2.CategorySpecification_Specification
        FROM (
            SELECT -- Constructing Specification
                T1.CategorySpecification_Category_ID, 
                CreateRef(CallatorContainer.SpecificationSet, row(T1.CategorySpecification_Specification_ID), [Callator.Specification]) AS CategorySpecification_Specification
            FROM (
                SELECT 
                    T.CategoryID AS CategorySpecification_Category_ID, 
                    T.ID AS CategorySpecification_Specification_ID, 
                    True AS _from0
                FROM CallatorStoreContainer.Specifications AS T
            ) AS T1
        ) AS T2
    ) AS T3");
        }
        /// <summary>
        /// Builds FK_ProductCustomPages_Products from ProductCustomPages, using ProductID for the
        /// Product end and the page's own ID for the ProductCustomPages end.
        /// </summary>
        private KeyValuePair<string, string> GetView508()
        {
            // The Product end comes first in the constructor call, and the argument order has to
            // follow the association's end order. The layer producing T2 creates the
            // ProductCustomPageSet ref and the layer producing T3 creates the ProductSet ref.
            return new KeyValuePair<string, string>(@"CallatorContainer.FK_ProductCustomPages_Products", @"
    SELECT VALUE -- Constructing FK_ProductCustomPages_Products
        [Callator.FK_ProductCustomPages_Products](T3.[FK_ProductCustomPages_Products.Product], T3.[FK_ProductCustomPages_Products.ProductCustomPages])
    FROM (
        SELECT -- Constructing Product
            CreateRef(CallatorContainer.ProductSet, row(T2.[FK_ProductCustomPages_Products.Product.ID]), [Callator.Product]) AS [FK_ProductCustomPages_Products.Product], 
            T2.[FK_ProductCustomPages_Products.ProductCustomPages]
        FROM (
            SELECT -- Constructing ProductCustomPages
                T1.[FK_ProductCustomPages_Products.Product.ID], 
                CreateRef(CallatorContainer.ProductCustomPageSet, row(T1.[FK_ProductCustomPages_Products.ProductCustomPages.ID]), [Callator.ProductCustomPage]) AS [FK_ProductCustomPages_Products.ProductCustomPages]
            FROM (
                SELECT 
                    T.ProductID AS [FK_ProductCustomPages_Products.Product.ID], 
                    T.ID AS [FK_ProductCustomPages_Products.ProductCustomPages.ID], 
                    True AS _from0
                FROM CallatorStoreContainer.ProductCustomPages AS T
            ) AS T1
        ) AS T2
    ) AS T3");
        }
        /// <summary>
        /// Connects localized custom pages to their parent page via ProductCustomPageID in the
        /// ProductCustomPagesLocalized table. Together with the product-to-page view above, it
        /// chains product, page and localized page.
        /// </summary>
        private KeyValuePair<string, string> GetView509()
        {
            // Each key is wrapped in row(...) because CreateRef takes the entity key as a row. A
            // composite key would add more columns inside that row, in the entity's key order.
            return new KeyValuePair<string, string>(@"CallatorContainer.FK_ProductCustomPagesLocalized_ProductCustomPages", @"
    SELECT VALUE -- Constructing FK_ProductCustomPagesLocalized_ProductCustomPages
        [Callator.FK_ProductCustomPagesLocalized_ProductCustomPages](T3.[FK_ProductCustomPagesLocalized_ProductCustomPages.ProductCustomPages], T3.[FK_ProductCustomPagesLocalized_ProductCustomPages.ProductCustomPagesLocalized])
    FROM (
        SELECT -- Constructing ProductCustomPages
            CreateRef(CallatorContainer.ProductCustomPageSet, row(T2.[FK_ProductCustomPagesLocalized_ProductCustomPages.ProductCustomPages.ID]), [Callator.ProductCustomPage]) AS [FK_ProductCustomPagesLocalized_ProductCustomPages.ProductCustomPages], 
            T2.[FK_ProductCustomPagesLocalized_ProductCustomPages.ProductCustomPagesLocalized]
        FROM (
            SELECT -- Constructing ProductCustomPagesLocalized
                T1.[FK_ProductCustomPagesLocalized_ProductCustomPages.ProductCustomPages.ID], 
                CreateRef(CallatorContainer.ProductCustomPageLocalizationSet, row(T1.[FK_ProductCustomPagesLocalized_ProductCustomPages.ProductCustomPagesLocalized.ID]), [Callator.ProductCustomPageLocalization]) AS [FK_ProductCustomPagesLocalized_ProductCustomPages.ProductCustomPagesLocalized]
            FROM (
                SELECT 
                    T.ProductCustomPageID AS [FK_ProductCustomPagesLocalized_ProductCustomPages.ProductCustomPages.ID], 
                    T.ID AS [FK_ProductCustomPagesLocalized_ProductCustomPages.ProductCustomPagesLocalized.ID], 
                    True AS _from0
                FROM CallatorStoreContainer.ProductCustomPagesLocalized AS T
            ) AS T1
        ) AS T2
    ) AS T3");
        }
        /// <summary>
        /// Reads PriceListRevisionDetails and pairs each revision detail with the Product named by
        /// its ProductID column.
        /// </summary>
        private KeyValuePair<string, string> GetView510()
        {
            // The constructor takes the Product end first and the PriceListRevisionDetail end
            // second. A row with ID 40 and ProductID 9 yields (ProductSet key 9,
            // PriceListRevisionDetailSet key 40).
            return new KeyValuePair<string, string>(@"CallatorContainer.ProductPriceListRevisionDetail", @"
    SELECT VALUE -- Constructing ProductPriceListRevisionDetail
        [Callator.ProductPriceListRevisionDetail](T3.ProductPriceListRevisionDetail_Product, T3.ProductPriceListRevisionDetail_PriceListRevisionDetail)
    FROM (
        SELECT -- Constructing Product
            CreateRef(CallatorContainer.ProductSet, row(T2.ProductPriceListRevisionDetail_Product_ID), [Callator.Product]) AS ProductPriceListRevisionDetail_Product, 
            T2.ProductPriceListRevisionDetail_PriceListRevisionDetail
        FROM (
            SELECT -- Constructing PriceListRevisionDetail
                T1.ProductPriceListRevisionDetail_Product_ID, 
                CreateRef(CallatorContainer.PriceListRevisionDetailSet, row(T1.ProductPriceListRevisionDetail_PriceListRevisionDetail_ID), [Callator.PriceListRevisionDetail]) AS ProductPriceListRevisionDetail_PriceListRevisionDetail
            FROM (
                SELECT 
                    T.ProductID AS ProductPriceListRevisionDetail_Product_ID, 
                    T.ID AS ProductPriceListRevisionDetail_PriceListRevisionDetail_ID, 
                    True AS _from0
                FROM CallatorStoreContainer.PriceListRevisionDetails AS T
            ) AS T1
        ) AS T2
    ) AS T3");
        }
        /// <summary>
        /// Derives the division-to-RFQ links from the MemberRFQs table through its
        /// CompanyDivisionID column. The same table also feeds FK_MemberRFQs_Members below through
        /// a different column, so one MemberRFQs row can take part in both association sets.
        /// </summary>
        private KeyValuePair<string, string> GetView511()
        {
            // The RFQ end refers to RFQSet with type Callator.RFQ, although the store table is
            // MemberRFQs. Changing the table name does not change the set name, and the reverse
            // holds as well.
            return new KeyValuePair<string, string>(@"CallatorContainer.FK_MemberRFQs_CompanyDivisions", @"
    SELECT VALUE -- Constructing FK_MemberRFQs_CompanyDivisions
        [Callator.FK_MemberRFQs_CompanyDivisions](T3.[FK_MemberRFQs_CompanyDivisions.CompanyDivision], T3.[FK_MemberRFQs_CompanyDivisions.MemberRFQs])
    FROM (
        SELECT -- Constructing CompanyDivision
            CreateRef(CallatorContainer.CompanyDivisionSet, row(T2.[FK_MemberRFQs_CompanyDivisions.CompanyDivision.ID]), [Callator.CompanyDivision]) AS [FK_MemberRFQs_CompanyDivisions.CompanyDivision], 
            T2.[FK_MemberRFQs_CompanyDivisions.MemberRFQs]
        FROM (
            SELECT -- Constructing MemberRFQs
                T1.[FK_MemberRFQs_CompanyDivisions.CompanyDivision.ID], 
                CreateRef(CallatorContainer.RFQSet, row(T1.[FK_MemberRFQs_CompanyDivisions.MemberRFQs.ID]), [Callator.RFQ]) AS [FK_MemberRFQs_CompanyDivisions.MemberRFQs]
            FROM (
                SELECT 
                    T.CompanyDivisionID AS [FK_MemberRFQs_CompanyDivisions.CompanyDivision.ID], 
                    T.ID AS [FK_MemberRFQs_CompanyDivisions.MemberRFQs.ID], 
                    True AS _from0
                FROM CallatorStoreContainer.MemberRFQs AS T
            ) AS T1
        ) AS T2
    ) AS T3");
        }
        /// <summary>
        /// Builds FK_MemberRFQDetails_MemberRFQs from MemberRFQDetails, where MemberRFQID points at
        /// the parent RFQ and the row's ID identifies the RFQDetailSet entity.
        /// </summary>
        private KeyValuePair<string, string> GetView512()
        {
            // The parent end refers to RFQSet, the same set used by the two MemberRFQs views, so
            // MemberRFQID values are read as keys of that set.
            return new KeyValuePair<string, string>(@"CallatorContainer.FK_MemberRFQDetails_MemberRFQs", @"
    SELECT VALUE -- Constructing FK_MemberRFQDetails_MemberRFQs
        [Callator.FK_MemberRFQDetails_MemberRFQs](T3.[FK_MemberRFQDetails_MemberRFQs.MemberRFQs], T3.[FK_MemberRFQDetails_MemberRFQs.MemberRFQDetails])
    FROM (
        SELECT -- Constructing MemberRFQs
            CreateRef(CallatorContainer.RFQSet, row(T2.[FK_MemberRFQDetails_MemberRFQs.MemberRFQs.ID]), [Callator.RFQ]) AS [FK_MemberRFQDetails_MemberRFQs.MemberRFQs], 
            T2.[FK_MemberRFQDetails_MemberRFQs.MemberRFQDetails]
        FROM (
            SELECT -- Constructing MemberRFQDetails
                T1.[FK_MemberRFQDetails_MemberRFQs.MemberRFQs.ID], 
                CreateRef(CallatorContainer.RFQDetailSet, row(T1.[FK_MemberRFQDetails_MemberRFQs.MemberRFQDetails.ID]), [Callator.RFQDetail]) AS [FK_MemberRFQDetails_MemberRFQs.MemberRFQDetails]
            FROM (
                SELECT 
                    T.MemberRFQID AS [FK_MemberRFQDetails_MemberRFQs.MemberRFQs.ID], 
                    T.ID AS [FK_MemberRFQDetails_MemberRFQs.MemberRFQDetails.ID], 
                    True AS _from0
                FROM CallatorStoreContainer.MemberRFQDetails AS T
            ) AS T1
        ) AS T2
    ) AS T3");
        }
        /// <summary>
        /// Reads MemberRFQs again, this time taking MemberID as the key of the Contact end, so the
        /// member of an RFQ surfaces as a reference into ContactSet.
        /// </summary>
        private KeyValuePair<string, string> GetView513()
        {
            // Example: a MemberRFQs row with ID 15 and MemberID 8 yields (ContactSet key 8, RFQSet
            // key 15). The division view above turns the same row into a pair keyed by its
            // CompanyDivisionID instead.
            return new KeyValuePair<string, string>(@"CallatorContainer.FK_MemberRFQs_Members", @"
    SELECT VALUE -- Constructing FK_MemberRFQs_Members
        [Callator.FK_MemberRFQs_Members](T3.[FK_MemberRFQs_Members.Contact], T3.[FK_MemberRFQs_Members.MemberRFQs])
    FROM (
        SELECT -- Constructing Contact
            CreateRef(CallatorContainer.ContactSet, row(T2.[FK_MemberRFQs_Members.Contact.ID]), [Callator.Contact]) AS [FK_MemberRFQs_Members.Contact], 
            T2.[FK_MemberRFQs_Members.MemberRFQs]
        FROM (
            SELECT -- Constructing MemberRFQs
                T1.[FK_MemberRFQs_Members.Contact.ID], 
                CreateRef(CallatorContainer.RFQSet, row(T1.[FK_MemberRFQs_Members.MemberRFQs.ID]), [Callator.RFQ]) AS [FK_MemberRFQs_Members.MemberRFQs]
            FROM (
                SELECT 
                    T.MemberID AS [FK_MemberRFQs_Members.Contact.ID], 
                    T.ID AS [FK_MemberRFQs_Members.MemberRFQs.ID], 
                    True AS _from0
                FROM CallatorStoreContainer.MemberRFQs AS T
            ) AS T1
        ) AS T2
    ) AS T3");
        }
        /// <summary>
        /// Pairs each ShippingServiceSettings row with the ShippingService named by its
        /// ShippingServiceID column.
        /// </summary>
        private KeyValuePair<string, string> GetView514()
        {
            // The settings end refers to ShippingServiceSettingSet, singular Setting, while the
            // table is ShippingServiceSettings. The two names are not interchangeable when
            // editing.
            return new KeyValuePair<string, string>(@"CallatorContainer.FK_ShippingServiceSettings_ShippingServices", @"
    SELECT VALUE -- Constructing FK_ShippingServiceSettings_ShippingServices
        [Callator.FK_ShippingServiceSettings_ShippingServices](T3.[FK_ShippingServiceSettings_ShippingServices.ShippingServices], T3.[FK_ShippingServiceSettings_ShippingServices.ShippingServiceSettings])
    FROM (
        SELECT -- Constructing ShippingServices
            CreateRef(CallatorContainer.ShippingServiceSet, row(T2.[FK_ShippingServiceSettings_ShippingServices.ShippingServices.ID]), [Callator.ShippingService]) AS [FK_ShippingServiceSettings_ShippingServices.ShippingServices], 
            T2.[FK_ShippingServiceSettings_ShippingServices.ShippingServiceSettings]
        FROM (
            SELECT -- Constructing ShippingServiceSettings
                T1.[FK_ShippingServiceSettings_ShippingServices.ShippingServices.ID], 
                CreateRef(CallatorContainer.ShippingServiceSettingSet, row(T1.[FK_ShippingServiceSettings_ShippingServices.ShippingServiceSettings.ID]), [Callator.ShippingServiceSetting]) AS [FK_ShippingServiceSettings_ShippingServices.ShippingServiceSettings]
            FROM (
                SELECT 
                    T.ShippingServiceID AS [FK_ShippingServiceSettings_ShippingServices.ShippingServices.ID], 
                    T.ID AS [FK_ShippingServiceSettings_ShippingServices.ShippingServiceSettings.ID], 
                    True AS _from0
                FROM CallatorStoreContainer.ShippingServiceSettings AS T
            ) AS T1
        ) AS T2
    ) AS T3");
        }
        /// <summary>
        /// CompanyDivisionShippingService is read from the ShippingServices table itself.
        /// CompanyDivisionID supplies the division end and the row's ID supplies the
        /// ShippingService end.
        /// </summary>
        private KeyValuePair<string, string> GetView515()
        {
            // ShippingServiceSet is also the parent end of
            // FK_ShippingServiceSettings_ShippingServices. The ID that places a service row in
            // this set is therefore the same key the settings rows point at through
            // ShippingServiceID.
            return new KeyValuePair<string, string>(@"CallatorContainer.CompanyDivisionShippingService", @"
    SELECT VALUE -- Constructing CompanyDivisionShippingService
        [Callator.CompanyDivisionShippingService](T3.CompanyDivisionShippingService_CompanyDivision, T3.CompanyDivisionShippingService_ShippingService)
    FROM (
        SELECT -- Constructing CompanyDivision
            CreateRef(CallatorContainer.CompanyDivisionSet, row(T2.CompanyDivisionShippingService_CompanyDivision_ID), [Callator.CompanyDivision]) AS CompanyDivisionShippingService_CompanyDivision, 
            T2.CompanyDivisionShippingService_ShippingService
        FROM (
            SELECT -- Constructing ShippingService
                T1.CompanyDivisionShippingService_CompanyDivision_ID, 
                CreateRef(CallatorContainer.ShippingServiceSet, row(T1.CompanyDivisionShippingService_ShippingService_ID), [Callator.ShippingService]) AS CompanyDivisionShippingService_ShippingService
            FROM (
                SELECT 
                    T.CompanyDivisionID AS CompanyDivisionShippingService_CompanyDivision_ID, 
                    T.ID AS CompanyDivisionShippingService_ShippingService_ID, 
                    True AS _from0
                FROM CallatorStoreContainer.ShippingServices AS T
            ) AS T1
        ) AS T2
    ) AS T3");
        }
        /// <summary>
        /// Links each InventoryLocations row to its Inventory through the InventoryID column, with
        /// the location's own ID as the InventoryLocations end.
        /// </summary>
        private KeyValuePair<string, string> GetView516()
        {
            // The parent end targets the set named CallatorContainer.Inventory with type
            // Callator.Inventory, without the Set suffix the other sets use. CreateRef must name
            // that set exactly as it stands.
            return new KeyValuePair<string, string>(@"CallatorContainer.FK_InventoryLocations_Inventory", @"
    SELECT VALUE -- Constructing FK_InventoryLocations_Inventory
        [Callator.FK_InventoryLocations_Inventory](T3.[FK_InventoryLocations_Inventory.Inventory], T3.[FK_InventoryLocations_Inventory.InventoryLocations])
    FROM (
        SELECT -- Constructing Inventory
            CreateRef(CallatorContainer.Inventory, row(T2.[FK_InventoryLocations_Inventory.Inventory.ID]), [Callator.Inventory]) AS [FK_InventoryLocations_Inventory.Inventory], 
            T2.[FK_InventoryLocations_Inventory.InventoryLocations]
        FROM (
            SELECT -- Constructing InventoryLocations
                T1.[FK_InventoryLocations_Inventory.Inventory.ID], 
                CreateRef(CallatorContainer.InventoryLocationSet, row(T1.[FK_InventoryLocations_Inventory.InventoryLocations.ID]), [Callator.InventoryLocation]) AS [FK_InventoryLocations_Inventory.InventoryLocations]
            FROM (
                SELECT 
                    T.InventoryID AS [FK_InventoryLocations_Inventory.Inventory.ID], 
                    T.ID AS [FK_InventoryLocations_Inventory.InventoryLocations.ID], 
                    True AS _from0
                FROM CallatorStoreContainer.InventoryLocations AS T
            ) AS T1
        ) AS T2
    ) AS T3");
        }
        /// <summary>
        /// Pairs each row of InventoryItemSerialNos with the InventoryItem given by its
        /// InventoryItemID column.
        /// </summary>
        private KeyValuePair<string, string> GetView517()
        {
            // Example: a serial number row with ID 301 and InventoryItemID 77 yields
            // (InventoryItemSet key 77, InventoryItemSerialNoSet key 301). The InventoryItem end
            // is the first constructor argument.
            return new KeyValuePair<string, string>(@"CallatorContainer.InventoryItemInventoryItemSerialNos", @"
    SELECT VALUE -- Constructing InventoryItemInventoryItemSerialNos
        [Callator.InventoryItemInventoryItemSerialNos](T3.InventoryItemInventoryItemSerialNos_InventoryItem, T3.InventoryItemInventoryItemSerialNos_InventoryItemSerialNos)
    FROM (
        SELECT -- Constructing InventoryItem
            CreateRef(CallatorContainer.InventoryItemSet, row(T2.InventoryItemInventoryItemSerialNos_InventoryItem_ID), [Callator.InventoryItem]) AS InventoryItemInventoryItemSerialNos_InventoryItem, 
            T2.InventoryItemInventoryItemSerialNos_InventoryItemSerialNos
        FROM (
            SELECT -- Constructing InventoryItemSerialNos
                T1.InventoryItemInventoryItemSerialNos_InventoryItem_ID, 
                CreateRef(CallatorContainer.InventoryItemSerialNoSet, row(T1.InventoryItemInventoryItemSerialNos_InventoryItemSerialNos_ID), [Callator.InventoryItemSerialNo]) AS InventoryItemInventoryItemSerialNos_InventoryItemSerialNos
            FROM (
                SELECT 
                    T.InventoryItemID AS InventoryItemInventoryItemSerialNos_InventoryItem_ID, 
                    T.ID AS InventoryItemInventoryItemSerialNos_InventoryItemSerialNos_ID, 
                    True AS _from0
                FROM CallatorStoreContainer.InventoryItemSerialNos AS T
            ) AS T1
        ) AS T2
    ) AS T3");
        }
        /// <summary>
        /// Builds forum-to-category links from the Forums table, but only for forums whose
        /// CategoryID is set. The WHERE clause drops rows with a null CategoryID, so such a forum
        /// belongs to no FK_Forums_Categories pair and no reference is built from a null key.
        /// </summary>
        private KeyValuePair<string, string> GetView518()
        {
            // The key is the association set name in CallatorContainer, and the value is the
            // Entity SQL that rebuilds that set from the store table. Both strings must agree with
            // the mapping, or the view no longer describes the set it is registered for.
            return new KeyValuePair<string, string>(@"CallatorContainer.FK_Forums_Categories", @"
    SELECT VALUE -- Constructing FK_Forums_Categories
        [Callator.FK_Forums_Categories](T3.[FK_Forums_Categories.Category], T3.[FK_Forums_Categories.Forums])
    FROM (
        SELECT -- Constructing Category
            CreateRef(CallatorContainer.CategorySet, row(T2.[FK_Forums_Categories.Category.ID]), [Callator.Category]) AS [FK_Forums_Categories.Category], 
            T2.[FK_Forums_Categories.Forums]
        FROM (
            SELECT -- Constructing Forums
                T1.[FK_Forums_Categories.Category.ID], 
                CreateRef(CallatorContainer.ForumSet, row(T1.[FK_Forums_Categories.Forums.ID]), [Callator.Forum]) AS [FK_Forums_Categories.Forums]
            FROM (
                SELECT 
                    T.CategoryID AS [FK_Forums_Categories.Category.ID], 
                    T.ID AS [FK_Forums_Categories.Forums.ID], 
                    True AS _from0
                FROM CallatorStoreContainer.Forums AS T
                WHERE T.CategoryID IS NOT NULL
            ) AS T1
        ) AS T2
    ) AS T3");
        }
        /// <summary>
        /// Reads ForumPosts and links each post to the forum named by its ForumID. Unlike the
        /// category view above, it has no null filter, so every ForumPosts row reaches CreateRef.
        /// The same table also feeds the self-referencing ForumPostsForumPosts view below through
        /// ParentPostID.
        /// </summary>
        private KeyValuePair<string, string> GetView519()
        {
            // The Forums end is built from ForumID and the ForumPosts end from the post ID. Their
            // order matches the Callator.FK_ForumPosts_Forums constructor.
            return new KeyValuePair<string, string>(@"CallatorContainer.FK_ForumPosts_Forums", @"
    SELECT VALUE -- Constructing FK_ForumPosts_Forums
        [Callator.FK_ForumPosts_Forums](T3.[FK_ForumPosts_Forums.Forums], T3.[FK_ForumPosts_Forums.ForumPosts])
    FROM (
        SELECT -- Constructing Forums
            CreateRef(CallatorContainer.ForumSet, row(T2.[FK_ForumPosts_Forums.Forums.ID]), [Callator.Forum]) AS [FK_ForumPosts_Forums.Forums], 
            T2.[FK_ForumPosts_Forums.ForumPosts]
        FROM (
            SELECT -- Constructing ForumPosts
                T1.[FK_ForumPosts_Forums.Forums.ID], 
                CreateRef(CallatorContainer.ForumPostSet, row(T1.[FK_ForumPosts_Forums.ForumPosts.ID]), [Callator.ForumPost]) AS [FK_ForumPosts_Forums.ForumPosts]
            FROM (
                SELECT 
                    T.ForumID AS [FK_ForumPosts_Forums.Forums.ID], 
                    T.ID AS [FK_ForumPosts_Forums.ForumPosts.ID], 
                    True AS _from0
                FROM CallatorStoreContainer.ForumPosts AS T
            ) AS T1
        ) AS T2
    ) AS T3");
        }
        /// <summary>
        /// Turns the parent-post column of ForumPosts into a self-association, with ParentPostID as
        /// the ForumPosts end and the post's own ID as the ForumPosts1 end. Rows with a null
        /// ParentPostID are skipped by the WHERE clause, so top-level posts are absent from the
        /// set. Example: post 60 with ParentPostID 52 yields (ForumPostSet key 52, ForumPostSet key
        /// 60).
        /// </summary>
        private KeyValuePair<string, string> GetView520()
        {
            // Both CreateRef calls target ForumPostSet, so the two ends are told apart only by
            // their role names, ForumPosts and ForumPosts1. Those names must match the ends
            // declared for Callator.ForumPostsForumPosts in the conceptual model.
            return new KeyValuePair<string, string>(@"CallatorContainer.ForumPostsForumPosts", @"
    SELECT VALUE -- Constructing ForumPostsForumPosts
        [Callator.ForumPostsForumPosts](T3.ForumPostsForumPosts_ForumPosts, T3.ForumPostsForumPosts_ForumPosts1)
    FROM (
        SELECT -- Constructing ForumPosts
            CreateRef(CallatorContainer.ForumPostSet, row(T2.ForumPostsForumPosts_ForumPosts_ID), [Callator.ForumPost]) AS ForumPostsForumPosts_ForumPosts, 
            T2.ForumPostsForumPosts_ForumPosts1
        FROM (
            SELECT -- Constructing ForumPosts1
                T1.ForumPostsForumPosts_ForumPosts_ID, 
                CreateRef(CallatorContainer.ForumPostSet, row(T1.ForumPostsForumPosts_ForumPosts1_ID), [Callator.ForumPost]) AS ForumPostsForumPosts_ForumPosts1
            FROM (
                SELECT 
                    T.ParentPostID AS ForumPostsForumPosts_ForumPosts_ID, 
                    T.ID AS ForumPostsForumPosts_ForumPosts1_ID, 
                    True AS _from0
                FROM CallatorStoreContainer.ForumPosts AS T
                WHERE T.ParentPostID IS NOT NULL
            ) AS T1
        ) AS T2
    ) AS T3");
        }
    }
}
