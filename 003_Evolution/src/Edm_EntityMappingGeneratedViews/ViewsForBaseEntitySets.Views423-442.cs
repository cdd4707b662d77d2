/*
 * Maps twenty entity sets of CallatorContainer each to an Entity SQL query that reads one table of
 * CallatorStoreContainer and builds the matching entity type from its columns. Each GetViewNNN
 * method returns a key-value pair: the key is the entity set name and the value is the query text.
 * The methods share no state, so they can run in any order. Every query has the same two-level
 * form. An inner SELECT renames store columns to aliases prefixed with the entity name, and an
 * outer SELECT VALUE passes those aliases to the entity type constructor. The two longest queries
 * are assembled with StringBuilder and the rest are single string literals.
 */
namespace Edm_EntityMappingGeneratedViews
{
    using System;
    using System.Data.Mapping;
    
    #pragma warning disable 1591
        
    public sealed partial class ViewsForBaseEntitySetsF074580C89DC6B674643A476BD0CB503757907451FC2CEF3A35C95C073B50C3A : EntityViewContainer
    {
        /// <summary>
        /// Builds the ContactPersonProductOnLoans view from the MemberPersonProductsOnLoan table.
        /// The query has no filter or join, so each table row yields one entity. Most properties
        /// copy a column of the same name, but UserProductOnLoanID feeds EmployeeProductOnLoanID,
        /// so renaming that column means editing the inner alias line, not the constructor.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView423()
        {
            // The capacity is only a starting size for the buffer. If the appended text runs
            // longer, the builder grows, so a wrong number changes allocation but never the
            // returned query.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(2174);
            // The pieces are joined with no separator. Breaks that fall inside a name, such as
            // [Callator followed by .ContactPersonProductOnLoan], are harmless, but any edit must
            // keep each join exact or the identifier is split or misspelled.
            builder.Append("\r\n    SELECT VALUE -- Constructing ContactPersonProductOnLoans\r\n        [Callator");
            // The constructor arguments are positional. The sixteen values must follow the
            // property order of the entity type, and swapping two would put a value in the wrong
            // property or fail type checking.
            builder.Append(".ContactPersonProductOnLoan](T1.ContactPersonProductOnLoan_ID, T1.ContactPers");
            builder.Append("onProductOnLoan_Modified, T1.ContactPersonProductOnLoan_ModifiedByID, T1.Contact");
            builder.Append("PersonProductOnLoan_MemberPersonID, T1.ContactPersonProductOnLoan_EmployeeProduc");
            builder.Append("tOnLoanID, T1.ContactPersonProductOnLoan_LoanedOn, T1.ContactPersonProductOnLoan");
            builder.Append("_Returned, T1.ContactPersonProductOnLoan_Notes, T1.ContactPersonProductOnLoan_Du");
            builder.Append("eDate, T1.ContactPersonProductOnLoan_LoanedCondition, T1.ContactPersonProductOnL");
            builder.Append("oan_LoanedShippingMethodID, T1.ContactPersonProductOnLoan_LoanedShippingNo, T1.C");
            builder.Append("ontactPersonProductOnLoan_ReferenceNo, T1.ContactPersonProductOnLoan_ReturnedCon");
            builder.Append("dition, T1.ContactPersonProductOnLoan_ReturnedShippingMethodID, T1.ContactPerson");
            // The inner query starts here. T1 exposes only the aliases defined below, so each name
            // the outer constructor reads must appear here with identical spelling.
            builder.Append("ProductOnLoan_ReturnedShippingNo)\r\n    FROM (\r\n        SELECT \r\n            T.ID");
            builder.Append(" AS ContactPersonProductOnLoan_ID, \r\n            T.Modified AS ContactPersonProd");
            builder.Append("uctOnLoan_Modified, \r\n            T.ModifiedByID AS ContactPersonProductOnLoan_M");
            builder.Append("odifiedByID, \r\n            T.MemberPersonID AS ContactPersonProductOnLoan_Member");
            // Worked example of the one rename in this view: a row whose UserProductOnLoanID is 7
            // yields an entity whose EmployeeProductOnLoanID is 7.
            builder.Append("PersonID, \r\n            T.UserProductOnLoanID AS ContactPersonProductOnLoan_Empl");
            builder.Append("oyeeProductOnLoanID, \r\n            T.LoanedOn AS ContactPersonProductOnLoan_Loan");
            builder.Append("edOn, \r\n            T.Returned AS ContactPersonProductOnLoan_Returned, \r\n       ");
            builder.Append("     T.Notes AS ContactPersonProductOnLoan_Notes, \r\n            T.DueDate AS Con");
            builder.Append("tactPersonProductOnLoan_DueDate, \r\n            T.LoanedCondition AS ContactPerso");
            builder.Append("nProductOnLoan_LoanedCondition, \r\n            T.LoanedShippingMethodID AS Contac");
            builder.Append("tPersonProductOnLoan_LoanedShippingMethodID, \r\n            T.LoanedShippingNo AS");
            builder.Append(" ContactPersonProductOnLoan_LoanedShippingNo, \r\n            T.ReferenceNo AS Con");
            builder.Append("tactPersonProductOnLoan_ReferenceNo, \r\n            T.ReturnedCondition AS Contac");
            builder.Append("tPersonProductOnLoan_ReturnedCondition, \r\n            T.ReturnedShippingMethodID");
            builder.Append(" AS ContactPersonProductOnLoan_ReturnedShippingMethodID, \r\n            T.Returne");
            builder.Append("dShippingNo AS ContactPersonProductOnLoan_ReturnedShippingNo, \r\n            True");
            // The source is the MemberPersonProductsOnLoan set of the store container, aliased T.
            // There is no WHERE clause, so no row is skipped.
            builder.Append(" AS _from0\r\n        FROM CallatorStoreContainer.MemberPersonProductsOnLoan AS ");
            builder.Append("T\r\n    ) AS T1");
            // The key names the conceptual entity set this query defines and pairs the finished
            // text with it. The spelling must match the set name exactly.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.ContactPersonProductOnLoans", builder.ToString());
        }
        /// <summary>
        /// Builds the EmployeeProductOnLoans view from the UserProductsOnLoan table, in the same
        /// shape as the contact-person loan view above. It adds ProductID, EmployeeID, ReturnedOn
        /// and SerialNumber and has no MemberPersonID, for seventeen properties in all.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView424()
        {
            // As above, this is a starting capacity only; the query text is whatever the appends
            // produce.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(2055);
            // Here too, pieces split names mid-word, as in [Callator.E plus mployeeProductOnLoan],
            // so edits must keep the concatenation exact.
            builder.Append("\r\n    SELECT VALUE -- Constructing EmployeeProductOnLoans\r\n        [Callator.E");
            builder.Append("mployeeProductOnLoan](T1.EmployeeProductOnLoan_ID, T1.EmployeeProductOnLoan_Modi");
            builder.Append("fied, T1.EmployeeProductOnLoan_ModifiedByID, T1.EmployeeProductOnLoan_ProductID,");
            builder.Append(" T1.EmployeeProductOnLoan_EmployeeID, T1.EmployeeProductOnLoan_LoanedOn, T1.Empl");
            builder.Append("oyeeProductOnLoan_ReturnedOn, T1.EmployeeProductOnLoan_SerialNumber, T1.Employee");
            builder.Append("ProductOnLoan_Notes, T1.EmployeeProductOnLoan_DueDate, T1.EmployeeProductOnLoan_");
            builder.Append("LoanedCondition, T1.EmployeeProductOnLoan_LoanedShippingMethodID, T1.EmployeePro");
            builder.Append("ductOnLoan_LoanedShippingNo, T1.EmployeeProductOnLoan_ReferenceNo, T1.EmployeePr");
            builder.Append("oductOnLoan_ReturnedCondition, T1.EmployeeProductOnLoan_ReturnedShippingMethodID");
            // The seventeen positional arguments end here. They match the seventeen aliased
            // columns of the inner select, in the same order.
            builder.Append(", T1.EmployeeProductOnLoan_ReturnedShippingNo)\r\n    FROM (\r\n        SELECT \r\n   ");
            builder.Append("         T.ID AS EmployeeProductOnLoan_ID, \r\n            T.Modified AS EmployeeP");
            builder.Append("roductOnLoan_Modified, \r\n            T.ModifiedByID AS EmployeeProductOnLoan_Mod");
            builder.Append("ifiedByID, \r\n            T.ProductID AS EmployeeProductOnLoan_ProductID, \r\n     ");
            // The store column UserID becomes the EmployeeID property, so a UserID of 12 gives
            // EmployeeID 12. The same UserID-to-EmployeeID rename recurs in several views below.
            builder.Append("       T.UserID AS EmployeeProductOnLoan_EmployeeID, \r\n            T.LoanedOn AS");
            builder.Append(" EmployeeProductOnLoan_LoanedOn, \r\n            T.ReturnedOn AS EmployeeProductOn");
            builder.Append("Loan_ReturnedOn, \r\n            T.SerialNumber AS EmployeeProductOnLoan_SerialNum");
            builder.Append("ber, \r\n            T.Notes AS EmployeeProductOnLoan_Notes, \r\n            T.DueDa");
            builder.Append("te AS EmployeeProductOnLoan_DueDate, \r\n            T.LoanedCondition AS Employee");
            builder.Append("ProductOnLoan_LoanedCondition, \r\n            T.LoanedShippingMethodID AS Employe");
            builder.Append("eProductOnLoan_LoanedShippingMethodID, \r\n            T.LoanedShippingNo AS Emplo");
            builder.Append("yeeProductOnLoan_LoanedShippingNo, \r\n            T.ReferenceNo AS EmployeeProduc");
            builder.Append("tOnLoan_ReferenceNo, \r\n            T.ReturnedCondition AS EmployeeProductOnLoan_");
            builder.Append("ReturnedCondition, \r\n            T.ReturnedShippingMethodID AS EmployeeProductOn");
            builder.Append("Loan_ReturnedShippingMethodID, \r\n            T.ReturnedShippingNo AS EmployeePro");
            // The store set read is UserProductsOnLoan while the entity set is
            // EmployeeProductOnLoans. Because the two names differ, a search for one will not find
            // the other.
            builder.Append("ductOnLoan_ReturnedShippingNo, \r\n            True AS _from0\r\n        FROM Callator");
            builder.Append("StoreContainer.UserProductsOnLoan AS T\r\n    ) AS T1");
            // Pairs the assembled text with the EmployeeProductOnLoans set name.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.EmployeeProductOnLoans", builder.ToString());
        }
        /// <summary>
        /// Returns the ContactPersonCustomDatas view as a single literal over the
        /// MemberPersonCustomData table.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView425()
        {
            // MemberPersonID fills ContactPersonID and [Value] fills DBValue. The brackets escape
            // the name Value, which Entity SQL also uses as a keyword, as in SELECT VALUE at the
            // top of this query.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.ContactPersonCustomDatas", "\r\n    SELECT VALUE -- Constructing ContactPersonCustomDatas\r\n        [Callator.ContactPersonCustomData](T1.ContactPersonCustomData_ID, T1.ContactPersonCustomData_Modified, T1.ContactPersonCustomData_ModifiedByID, T1.ContactPersonCustomData_CustomDataID, T1.ContactPersonCustomData_ContactPersonID, T1.ContactPersonCustomData_DBValue)\r\n    FROM (\r\n        SELECT \r\n            T.ID AS ContactPersonCustomData_ID, \r\n            T.Modified AS ContactPersonCustomData_Modified, \r\n            T.ModifiedByID AS ContactPersonCustomData_ModifiedByID, \r\n            T.CustomDataID AS ContactPersonCustomData_CustomDataID, \r\n            T.MemberPersonID AS ContactPersonCustomData_ContactPersonID, \r\n            T.[Value] AS ContactPersonCustomData_DBValue, \r\n            True AS _from0\r\n        FROM CallatorStoreContainer.MemberPersonCustomData AS T\r\n    ) AS T1");
        }
        /// <summary>
        /// Returns the EmployeeTimeProjections view over UserTimeProjections with seven properties.
        /// Hours, ProjectID and WeekDate keep their column names; only UserID is renamed, to
        /// EmployeeID.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView426()
        {
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.EmployeeTimeProjections", "\r\n    SELECT VALUE -- Constructing EmployeeTimeProjections\r\n        [Callator.EmployeeTimeProjection](T1.EmployeeTimeProjection_ID, T1.EmployeeTimeProjection_Modified, T1.EmployeeTimeProjection_ModifiedByID, T1.EmployeeTimeProjection_Hours, T1.EmployeeTimeProjection_ProjectID, T1.EmployeeTimeProjection_EmployeeID, T1.EmployeeTimeProjection_WeekDate)\r\n    FROM (\r\n        SELECT \r\n            T.ID AS EmployeeTimeProjection_ID, \r\n            T.Modified AS EmployeeTimeProjection_Modified, \r\n            T.ModifiedByID AS EmployeeTimeProjection_ModifiedByID, \r\n            T.Hours AS EmployeeTimeProjection_Hours, \r\n            T.ProjectID AS EmployeeTimeProjection_ProjectID, \r\n            T.UserID AS EmployeeTimeProjection_EmployeeID, \r\n            T.WeekDate AS EmployeeTimeProjection_WeekDate, \r\n            True AS _from0\r\n        FROM CallatorStoreContainer.UserTimeProjections AS T\r\n    ) AS T1");
        }
        /// <summary>
        /// Returns the ChannelPricingMaps view with twelve properties from the ChannelPricingMap
        /// table.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView427()
        {
            // Two columns pass through CAST: SubSetType becomes the ChannelPriceSubsetTypes type
            // and AdjType becomes ChannelPriceMapAdjustmentTypes, so those entity properties are
            // enum-typed while the table holds the raw values. The TextFilter column is renamed to
            // SubSetTextFilter.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.ChannelPricingMaps", "\r\n    SELECT VALUE -- Constructing ChannelPricingMaps\r\n        [Callator.ChannelPricingMap](T1.ChannelPricingMap_ID, T1.ChannelPricingMap_Modified, T1.ChannelPricingMap_ModifiedByID, T1.ChannelPricingMap_ChannelID, T1.ChannelPricingMap_SubSetType, T1.ChannelPricingMap_SubSetID, T1.ChannelPricingMap_PriceFrom, T1.ChannelPricingMap_PriceTo, T1.ChannelPricingMap_SubSetTextFilter, T1.ChannelPricingMap_AdjType, T1.ChannelPricingMap_Amount, T1.ChannelPricingMap_Percentage)\r\n    FROM (\r\n        SELECT \r\n            T.ID AS ChannelPricingMap_ID, \r\n            T.Modified AS ChannelPricingMap_Modified, \r\n            T.ModifiedByID AS ChannelPricingMap_ModifiedByID, \r\n            T.ChannelID AS ChannelPricingMap_ChannelID, \r\n            CAST(T.SubSetType AS [Callator.ChannelPriceSubsetTypes]) AS ChannelPricingMap_SubSetType, \r\n            T.SubSetID AS ChannelPricingMap_SubSetID, \r\n            T.PriceFrom AS ChannelPricingMap_PriceFrom, \r\n            T.PriceTo AS ChannelPricingMap_PriceTo, \r\n            T.TextFilter AS ChannelPricingMap_SubSetTextFilter, \r\n            CAST(T.AdjType AS [Callator.ChannelPriceMapAdjustmentTypes]) AS ChannelPricingMap_AdjType, \r\n            T.Amount AS ChannelPricingMap_Amount, \r\n            T.Percentage AS ChannelPricingMap_Percentage, \r\n            True AS _from0\r\n        FROM CallatorStoreContainer.ChannelPricingMap AS T\r\n    ) AS T1");
        }
        /// <summary>
        /// Returns the EmailAccountSignatureImages view from UserEmailSettingImages. Both the set
        /// and the entity type carry the plural name, so the constructor is
        /// [Callator.EmailAccountSignatureImages].
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView428()
        {
            // UserEmailSettingsID is renamed to EmailAccountID; ContentID, FileName and Image keep
            // their column names.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.EmailAccountSignatureImages", "\r\n    SELECT VALUE -- Constructing EmailAccountSignatureImages\r\n        [Callator.EmailAccountSignatureImages](T1.EmailAccountSignatureImages_ID, T1.EmailAccountSignatureImages_Modified, T1.EmailAccountSignatureImages_ModifiedByID, T1.EmailAccountSignatureImages_ContentID, T1.EmailAccountSignatureImages_FileName, T1.EmailAccountSignatureImages_Image, T1.EmailAccountSignatureImages_EmailAccountID)\r\n    FROM (\r\n        SELECT \r\n            T.ID AS EmailAccountSignatureImages_ID, \r\n            T.Modified AS EmailAccountSignatureImages_Modified, \r\n            T.ModifiedByID AS EmailAccountSignatureImages_ModifiedByID, \r\n            T.ContentID AS EmailAccountSignatureImages_ContentID, \r\n            T.FileName AS EmailAccountSignatureImages_FileName, \r\n            T.Image AS EmailAccountSignatureImages_Image, \r\n            T.UserEmailSettingsID AS EmailAccountSignatureImages_EmailAccountID, \r\n            True AS _from0\r\n        FROM CallatorStoreContainer.UserEmailSettingImages AS T\r\n    ) AS T1");
        }
        /// <summary>
        /// Returns the EmployeePersonnelFiles view from UserPersonnelFiles. Date, ByID, Note and
        /// CategoryID are copied unchanged, and UserID becomes EmployeeID.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView429()
        {
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.EmployeePersonnelFiles", "\r\n    SELECT VALUE -- Constructing EmployeePersonnelFiles\r\n        [Callator.EmployeePersonnelFile](T1.EmployeePersonnelFile_ID, T1.EmployeePersonnelFile_Modified, T1.EmployeePersonnelFile_ModifiedByID, T1.EmployeePersonnelFile_Date, T1.EmployeePersonnelFile_ByID, T1.EmployeePersonnelFile_EmployeeID, T1.EmployeePersonnelFile_Note, T1.EmployeePersonnelFile_CategoryID)\r\n    FROM (\r\n        SELECT \r\n            T.ID AS EmployeePersonnelFile_ID, \r\n            T.Modified AS EmployeePersonnelFile_Modified, \r\n            T.ModifiedByID AS EmployeePersonnelFile_ModifiedByID, \r\n            T.Date AS EmployeePersonnelFile_Date, \r\n            T.ByID AS EmployeePersonnelFile_ByID, \r\n            T.UserID AS EmployeePersonnelFile_EmployeeID, \r\n            T.Note AS EmployeePersonnelFile_Note, \r\n            T.CategoryID AS EmployeePersonnelFile_CategoryID, \r\n            True AS _from0\r\n        FROM CallatorStoreContainer.UserPersonnelFiles AS T\r\n    ) AS T1");
        }
        /// <summary>
        /// Returns the view for the set spelled EmployeePhotoes, whose entity type is
        /// EmployeePhoto. The key must keep that set spelling even though the type name differs.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView430()
        {
            // Five properties come from the UserPhoto table. The Photo column passes through
            // unchanged, and UserID becomes EmployeeID.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.EmployeePhotoes", "\r\n    SELECT VALUE -- Constructing EmployeePhotoes\r\n        [Callator.EmployeePhoto](T1.EmployeePhoto_ID, T1.EmployeePhoto_Modified, T1.EmployeePhoto_ModifiedByID, T1.EmployeePhoto_EmployeeID, T1.EmployeePhoto_Photo)\r\n    FROM (\r\n        SELECT \r\n            T.ID AS EmployeePhoto_ID, \r\n            T.Modified AS EmployeePhoto_Modified, \r\n            T.ModifiedByID AS EmployeePhoto_ModifiedByID, \r\n            T.UserID AS EmployeePhoto_EmployeeID, \r\n            T.Photo AS EmployeePhoto_Photo, \r\n            True AS _from0\r\n        FROM CallatorStoreContainer.UserPhoto AS T\r\n    ) AS T1");
        }
        /// <summary>
        /// Returns the CompanyDivisionDepartments view. The table has the same name as the entity
        /// set, yet UserID still becomes EmployeeID.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView431()
        {
            // The seven constructor arguments list CompanyDivisionID, AccountSuffix, Name and
            // EmployeeID in that order, after the three shared ID and modification fields.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.CompanyDivisionDepartments", "\r\n    SELECT VALUE -- Constructing CompanyDivisionDepartments\r\n        [Callator.CompanyDivisionDepartment](T1.CompanyDivisionDepartment_ID, T1.CompanyDivisionDepartment_Modified, T1.CompanyDivisionDepartment_ModifiedByID, T1.CompanyDivisionDepartment_CompanyDivisionID, T1.CompanyDivisionDepartment_AccountSuffix, T1.CompanyDivisionDepartment_Name, T1.CompanyDivisionDepartment_EmployeeID)\r\n    FROM (\r\n        SELECT \r\n            T.ID AS CompanyDivisionDepartment_ID, \r\n            T.Modified AS CompanyDivisionDepartment_Modified, \r\n            T.ModifiedByID AS CompanyDivisionDepartment_ModifiedByID, \r\n            T.CompanyDivisionID AS CompanyDivisionDepartment_CompanyDivisionID, \r\n            T.AccountSuffix AS CompanyDivisionDepartment_AccountSuffix, \r\n            T.Name AS CompanyDivisionDepartment_Name, \r\n            T.UserID AS CompanyDivisionDepartment_EmployeeID, \r\n            True AS _from0\r\n        FROM CallatorStoreContainer.CompanyDivisionDepartments AS T\r\n    ) AS T1");
        }
        /// <summary>
        /// Returns the PlacesOfStudies view, whose entity type is PlacesOfStudy, read from the
        /// PlacesOfStudy table. Every column keeps its name apart from the entity prefix.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView432()
        {
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.PlacesOfStudies", "\r\n    SELECT VALUE -- Constructing PlacesOfStudies\r\n        [Callator.PlacesOfStudy](T1.PlacesOfStudy_ID, T1.PlacesOfStudy_Modified, T1.PlacesOfStudy_ModifiedByID, T1.PlacesOfStudy_Description, T1.PlacesOfStudy_Name)\r\n    FROM (\r\n        SELECT \r\n            T.ID AS PlacesOfStudy_ID, \r\n            T.Modified AS PlacesOfStudy_Modified, \r\n            T.ModifiedByID AS PlacesOfStudy_ModifiedByID, \r\n            T.Description AS PlacesOfStudy_Description, \r\n            T.Name AS PlacesOfStudy_Name, \r\n            True AS _from0\r\n        FROM CallatorStoreContainer.PlacesOfStudy AS T\r\n    ) AS T1");
        }
        /// <summary>
        /// Returns the EmployeeWarehouses view from UserWarehouses. Each row links one UserID,
        /// exposed as EmployeeID, to one WarehouseID.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView433()
        {
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.EmployeeWarehouses", "\r\n    SELECT VALUE -- Constructing EmployeeWarehouses\r\n        [Callator.EmployeeWarehouse](T1.EmployeeWarehouse_ID, T1.EmployeeWarehouse_Modified, T1.EmployeeWarehouse_ModifiedByID, T1.EmployeeWarehouse_EmployeeID, T1.EmployeeWarehouse_WarehouseID)\r\n    FROM (\r\n        SELECT \r\n            T.ID AS EmployeeWarehouse_ID, \r\n            T.Modified AS EmployeeWarehouse_Modified, \r\n            T.ModifiedByID AS EmployeeWarehouse_ModifiedByID, \r\n            T.UserID AS EmployeeWarehouse_EmployeeID, \r\n            T.WarehouseID AS EmployeeWarehouse_WarehouseID, \r\n            True AS _from0\r\n        FROM CallatorStoreContainer.UserWarehouses AS T\r\n    ) AS T1");
        }
        /// <summary>
        /// Returns the ShippingCustomPackagings view from the ShippingCustomPackaging table with
        /// nine properties and no renames.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView434()
        {
            // Here the dimensions go to the constructor as Height, Length, then Width. Since
            // arguments are positional, that order must not be copied into the ShipmentPackages
            // view, which uses a different order.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.ShippingCustomPackagings", "\r\n    SELECT VALUE -- Constructing ShippingCustomPackagings\r\n        [Callator.ShippingCustomPackaging](T1.ShippingCustomPackaging_ID, T1.ShippingCustomPackaging_Modified, T1.ShippingCustomPackaging_ModifiedByID, T1.ShippingCustomPackaging_CompanyDivisionID, T1.ShippingCustomPackaging_Height, T1.ShippingCustomPackaging_Length, T1.ShippingCustomPackaging_Machinable, T1.ShippingCustomPackaging_Title, T1.ShippingCustomPackaging_Width)\r\n    FROM (\r\n        SELECT \r\n            T.ID AS ShippingCustomPackaging_ID, \r\n            T.Modified AS ShippingCustomPackaging_Modified, \r\n            T.ModifiedByID AS ShippingCustomPackaging_ModifiedByID, \r\n            T.CompanyDivisionID AS ShippingCustomPackaging_CompanyDivisionID, \r\n            T.Height AS ShippingCustomPackaging_Height, \r\n            T.Length AS ShippingCustomPackaging_Length, \r\n            T.Machinable AS ShippingCustomPackaging_Machinable, \r\n            T.Title AS ShippingCustomPackaging_Title, \r\n            T.Width AS ShippingCustomPackaging_Width, \r\n            True AS _from0\r\n        FROM CallatorStoreContainer.ShippingCustomPackaging AS T\r\n    ) AS T1");
        }
        /// <summary>
        /// Returns the ShipmentPackageContents view. Each row ties a ShipmentPackageID and a
        /// ShipmentManifestID to a Units count, all copied unchanged.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView435()
        {
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.ShipmentPackageContents", "\r\n    SELECT VALUE -- Constructing ShipmentPackageContents\r\n        [Callator.ShipmentPackageContent](T1.ShipmentPackageContent_ID, T1.ShipmentPackageContent_Modified, T1.ShipmentPackageContent_ModifiedByID, T1.ShipmentPackageContent_ShipmentPackageID, T1.ShipmentPackageContent_ShipmentManifestID, T1.ShipmentPackageContent_Units)\r\n    FROM (\r\n        SELECT \r\n            T.ID AS ShipmentPackageContent_ID, \r\n            T.Modified AS ShipmentPackageContent_Modified, \r\n            T.ModifiedByID AS ShipmentPackageContent_ModifiedByID, \r\n            T.ShipmentPackageID AS ShipmentPackageContent_ShipmentPackageID, \r\n            T.ShipmentManifestID AS ShipmentPackageContent_ShipmentManifestID, \r\n            T.Units AS ShipmentPackageContent_Units, \r\n            True AS _from0\r\n        FROM CallatorStoreContainer.ShipmentPackageContents AS T\r\n    ) AS T1");
        }
        /// <summary>
        /// Returns the ShipmentPackages view with twelve properties from the ShipmentPackages
        /// table.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView436()
        {
            // The dimensions here go as Length, Width, Height, then Weight. This order must line
            // up with the ShipmentPackage type's properties, not with the custom packaging view
            // above.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.ShipmentPackages", "\r\n    SELECT VALUE -- Constructing ShipmentPackages\r\n        [Callator.ShipmentPackage](T1.ShipmentPackage_ID, T1.ShipmentPackage_Modified, T1.ShipmentPackage_ModifiedByID, T1.ShipmentPackage_ShipmentID, T1.ShipmentPackage_ShippingCustomPackagingID, T1.ShipmentPackage_Length, T1.ShipmentPackage_Width, T1.ShipmentPackage_Height, T1.ShipmentPackage_Weight, T1.ShipmentPackage_Machinable, T1.ShipmentPackage_Oversize, T1.ShipmentPackage_ReferenceNumber)\r\n    FROM (\r\n        SELECT \r\n            T.ID AS ShipmentPackage_ID, \r\n            T.Modified AS ShipmentPackage_Modified, \r\n            T.ModifiedByID AS ShipmentPackage_ModifiedByID, \r\n            T.ShipmentID AS ShipmentPackage_ShipmentID, \r\n            T.ShippingCustomPackagingID AS ShipmentPackage_ShippingCustomPackagingID, \r\n            T.Length AS ShipmentPackage_Length, \r\n            T.Width AS ShipmentPackage_Width, \r\n            T.Height AS ShipmentPackage_Height, \r\n            T.Weight AS ShipmentPackage_Weight, \r\n            T.Machinable AS ShipmentPackage_Machinable, \r\n            T.Oversize AS ShipmentPackage_Oversize, \r\n            T.ReferenceNumber AS ShipmentPackage_ReferenceNumber, \r\n            True AS _from0\r\n        FROM CallatorStoreContainer.ShipmentPackages AS T\r\n    ) AS T1");
        }
        /// <summary>
        /// Returns the Attributes view. DataType is CAST to the CustomDataDataTypes type, so the
        /// entity sees an enum while the table stores the raw value; the other columns are copied.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView437()
        {
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.Attributes", "\r\n    SELECT VALUE -- Constructing Attributes\r\n        [Callator.Attribute](T1.Attribute_ID, T1.Attribute_Modified, T1.Attribute_ModifiedByID, T1.Attribute_Name, T1.Attribute_DataType, T1.Attribute_Description, T1.Attribute_CategoryID)\r\n    FROM (\r\n        SELECT \r\n            T.ID AS Attribute_ID, \r\n            T.Modified AS Attribute_Modified, \r\n            T.ModifiedByID AS Attribute_ModifiedByID, \r\n            T.Name AS Attribute_Name, \r\n            CAST(T.DataType AS [Callator.CustomDataDataTypes]) AS Attribute_DataType, \r\n            T.Description AS Attribute_Description, \r\n            T.CategoryID AS Attribute_CategoryID, \r\n            True AS _from0\r\n        FROM CallatorStoreContainer.Attributes AS T\r\n    ) AS T1");
        }
        /// <summary>
        /// Returns the AttributeValues view. As in the custom data view, [Value] is bracketed to
        /// escape the keyword and lands in a property also named Value.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView438()
        {
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.AttributeValues", "\r\n    SELECT VALUE -- Constructing AttributeValues\r\n        [Callator.AttributeValue](T1.AttributeValue_ID, T1.AttributeValue_Modified, T1.AttributeValue_ModifiedByID, T1.AttributeValue_AttributeID, T1.AttributeValue_Value)\r\n    FROM (\r\n        SELECT \r\n            T.ID AS AttributeValue_ID, \r\n            T.Modified AS AttributeValue_Modified, \r\n            T.ModifiedByID AS AttributeValue_ModifiedByID, \r\n            T.AttributeID AS AttributeValue_AttributeID, \r\n            T.[Value] AS AttributeValue_Value, \r\n            True AS _from0\r\n        FROM CallatorStoreContainer.AttributeValues AS T\r\n    ) AS T1");
        }
        /// <summary>
        /// Returns the EmployeeAttributes view from UserAttributes.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView439()
        {
            // Two renames apply: UserID becomes EmployeeID, and the bracketed [Value] column
            // becomes DBValue rather than Value as in AttributeValues.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.EmployeeAttributes", "\r\n    SELECT VALUE -- Constructing EmployeeAttributes\r\n        [Callator.EmployeeAttribute](T1.EmployeeAttribute_ID, T1.EmployeeAttribute_Modified, T1.EmployeeAttribute_ModifiedByID, T1.EmployeeAttribute_AttributeID, T1.EmployeeAttribute_EmployeeID, T1.EmployeeAttribute_DBValue)\r\n    FROM (\r\n        SELECT \r\n            T.ID AS EmployeeAttribute_ID, \r\n            T.Modified AS EmployeeAttribute_Modified, \r\n            T.ModifiedByID AS EmployeeAttribute_ModifiedByID, \r\n            T.AttributeID AS EmployeeAttribute_AttributeID, \r\n            T.UserID AS EmployeeAttribute_EmployeeID, \r\n            T.[Value] AS EmployeeAttribute_DBValue, \r\n            True AS _from0\r\n        FROM CallatorStoreContainer.UserAttributes AS T\r\n    ) AS T1");
        }
        /// <summary>
        /// Returns the EmployeeRelationships view from UserMemberPersonRelations.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView440()
        {
            // Each row links two people: MemberPersonID becomes ContactPersonID and UserID becomes
            // EmployeeID. ChildNumber and RelationTypeID are copied unchanged.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.EmployeeRelationships", "\r\n    SELECT VALUE -- Constructing EmployeeRelationships\r\n        [Callator.EmployeeRelationship](T1.EmployeeRelationship_ID, T1.EmployeeRelationship_Modified, T1.EmployeeRelationship_ModifiedByID, T1.EmployeeRelationship_ChildNumber, T1.EmployeeRelationship_ContactPersonID, T1.EmployeeRelationship_RelationTypeID, T1.EmployeeRelationship_EmployeeID)\r\n    FROM (\r\n        SELECT \r\n            T.ID AS EmployeeRelationship_ID, \r\n            T.Modified AS EmployeeRelationship_Modified, \r\n            T.ModifiedByID AS EmployeeRelationship_ModifiedByID, \r\n            T.ChildNumber AS EmployeeRelationship_ChildNumber, \r\n            T.MemberPersonID AS EmployeeRelationship_ContactPersonID, \r\n            T.RelationTypeID AS EmployeeRelationship_RelationTypeID, \r\n            T.UserID AS EmployeeRelationship_EmployeeID, \r\n            True AS _from0\r\n        FROM CallatorStoreContainer.UserMemberPersonRelations AS T\r\n    ) AS T1");
        }
        /// <summary>
        /// Returns the EmployeeQualifications view from UserQualifications with twelve properties.
        /// UserID, renamed to EmployeeID, is the last constructor argument, so added columns must
        /// keep that position in mind.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView441()
        {
            // CategoryID, Country, Grade, GraduationYear, Notes, ProgramID, SecondaryProgramID and
            // StudyPlaceID keep their column names, and their constructor order matches the inner
            // select order.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.EmployeeQualifications", "\r\n    SELECT VALUE -- Constructing EmployeeQualifications\r\n        [Callator.EmployeeQualification](T1.EmployeeQualification_ID, T1.EmployeeQualification_Modified, T1.EmployeeQualification_ModifiedByID, T1.EmployeeQualification_CategoryID, T1.EmployeeQualification_Country, T1.EmployeeQualification_Grade, T1.EmployeeQualification_GraduationYear, T1.EmployeeQualification_Notes, T1.EmployeeQualification_ProgramID, T1.EmployeeQualification_SecondaryProgramID, T1.EmployeeQualification_StudyPlaceID, T1.EmployeeQualification_EmployeeID)\r\n    FROM (\r\n        SELECT \r\n            T.ID AS EmployeeQualification_ID, \r\n            T.Modified AS EmployeeQualification_Modified, \r\n            T.ModifiedByID AS EmployeeQualification_ModifiedByID, \r\n            T.CategoryID AS EmployeeQualification_CategoryID, \r\n            T.Country AS EmployeeQualification_Country, \r\n            T.Grade AS EmployeeQualification_Grade, \r\n            T.GraduationYear AS EmployeeQualification_GraduationYear, \r\n            T.Notes AS EmployeeQualification_Notes, \r\n            T.ProgramID AS EmployeeQualification_ProgramID, \r\n            T.SecondaryProgramID AS EmployeeQualification_SecondaryProgramID, \r\n            T.StudyPlaceID AS EmployeeQualification_StudyPlaceID, \r\n            T.UserID AS EmployeeQualification_EmployeeID, \r\n            True AS _from0\r\n        FROM CallatorStoreContainer.UserQualifications AS T\r\n    ) AS T1");
        }
        /// <summary>
        /// Returns the EmployeePasswords view from UserPasswords with eight properties.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView442()
        {
            // The Password column reaches the entity through a plain alias with no function
            // applied, and UserID becomes EmployeeID. Description, Login and Name follow in that
            // order.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.EmployeePasswords", "\r\n    SELECT VALUE -- Constructing EmployeePasswords\r\n        [Callator.EmployeePassword](T1.EmployeePassword_ID, T1.EmployeePassword_Modified, T1.EmployeePassword_ModifiedByID, T1.EmployeePassword_Password, T1.EmployeePassword_EmployeeID, T1.EmployeePassword_Description, T1.EmployeePassword_Login, T1.EmployeePassword_Name)\r\n    FROM (\r\n        SELECT \r\n            T.ID AS EmployeePassword_ID, \r\n            T.Modified AS EmployeePassword_Modified, \r\n            T.ModifiedByID AS EmployeePassword_ModifiedByID, \r\n            T.Password AS EmployeePassword_Password, \r\n            T.UserID AS EmployeePassword_EmployeeID, \r\n            T.Description AS EmployeePassword_Description, \r\n            T.Login AS EmployeePassword_Login, \r\n            T.Name AS EmployeePassword_Name, \r\n            True AS _from0\r\n        FROM CallatorStoreContainer.UserPasswords AS T\r\n    ) AS T1");
        }
    }
    #pragma warning restore 1591
}
