/*
 * Supplies, for a series of store-side entity sets, the Entity SQL text that rebuilds each store
 * row from a conceptual entity set, for use by the Entity Framework mapping layer through the
 * EntityViewContainer base class. Each private GetView method returns a pair whose key is the
 * qualified store set name and whose value is the query. In each query, an inner SELECT reads one
 * CallatorContainer set and renames every property to an alias prefixed with the store type name.
 * The outer SELECT VALUE then passes those aliases, by position, to the Callator.Store type
 * constructor. The methods share no state and can run in any order, since each returns a pair
 * built only from two string literals.
 */
namespace Edm_EntityMappingGeneratedViews
{
    using System;
    using System.Data.Common;
    
    public sealed partial class ViewsForBaseEntitySetsF074580C89DC6B674643A476BD0CB503757907451FC2CEF3A35C95C073B50C3A : System.Data.Mapping.EntityViewContainer
    {
        /// <summary>
        /// Reads the conceptual set EmployeePhotoes and rebuilds rows of the store set UserPhoto,
        /// so the key and the FROM clause name different sets. For example, an entity with ID 7 and
        /// EmployeeID 3 yields a UserPhoto with ID 7 and UserID 3.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView192()
        {
            // The arguments to the type constructor are positional, so their order must follow the
            // property order of Callator.Store.UserPhoto. Conceptual EmployeeID becomes store
            // UserID here, and renaming either side means updating this alias and the constructor
            // argument together.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.UserPhoto", @"
    SELECT VALUE -- Constructing UserPhoto
        [Callator.Store.UserPhoto](T1.UserPhoto_ID, T1.UserPhoto_Modified, T1.UserPhoto_ModifiedByID, T1.UserPhoto_UserID, T1.UserPhoto_Photo)
    FROM (
        SELECT 
            T.ID AS UserPhoto_ID, 
            T.Modified AS UserPhoto_Modified, 
            T.ModifiedByID AS UserPhoto_ModifiedByID, 
            T.EmployeeID AS UserPhoto_UserID, 
            T.Photo AS UserPhoto_Photo, 
            True AS _from0
        FROM CallatorContainer.EmployeePhotoes AS T
    ) AS T1");
        }
        /// <summary>
        /// The conceptual and store sets share the name CompanyDivisionDepartments. Every property
        /// passes through unchanged except EmployeeID, which fills the store's UserID as the last
        /// constructor argument. Moving UserID within the store type means moving it in both the
        /// alias list and the constructor call, since the arguments bind by position.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView193()
        {
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.CompanyDivisionDepartments", @"
    SELECT VALUE -- Constructing CompanyDivisionDepartments
        [Callator.Store.CompanyDivisionDepartments](T1.CompanyDivisionDepartments_ID, T1.CompanyDivisionDepartments_Modified, T1.CompanyDivisionDepartments_ModifiedByID, T1.CompanyDivisionDepartments_CompanyDivisionID, T1.CompanyDivisionDepartments_AccountSuffix, T1.CompanyDivisionDepartments_Name, T1.CompanyDivisionDepartments_UserID)
    FROM (
        SELECT 
            T.ID AS CompanyDivisionDepartments_ID, 
            T.Modified AS CompanyDivisionDepartments_Modified, 
            T.ModifiedByID AS CompanyDivisionDepartments_ModifiedByID, 
            T.CompanyDivisionID AS CompanyDivisionDepartments_CompanyDivisionID, 
            T.AccountSuffix AS CompanyDivisionDepartments_AccountSuffix, 
            T.Name AS CompanyDivisionDepartments_Name, 
            T.EmployeeID AS CompanyDivisionDepartments_UserID, 
            True AS _from0
        FROM CallatorContainer.CompanyDivisionDepartments AS T
    ) AS T1");
        }
        /// <summary>
        /// Maps the plural conceptual set PlacesOfStudies onto the store set PlacesOfStudy. All
        /// five properties keep their names, so the aliases only add the PlacesOfStudy_ prefix that
        /// the outer constructor call refers to.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView194()
        {
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.PlacesOfStudy", @"
    SELECT VALUE -- Constructing PlacesOfStudy
        [Callator.Store.PlacesOfStudy](T1.PlacesOfStudy_ID, T1.PlacesOfStudy_Modified, T1.PlacesOfStudy_ModifiedByID, T1.PlacesOfStudy_Description, T1.PlacesOfStudy_Name)
    FROM (
        SELECT 
            T.ID AS PlacesOfStudy_ID, 
            T.Modified AS PlacesOfStudy_Modified, 
            T.ModifiedByID AS PlacesOfStudy_ModifiedByID, 
            T.Description AS PlacesOfStudy_Description, 
            T.Name AS PlacesOfStudy_Name, 
            True AS _from0
        FROM CallatorContainer.PlacesOfStudies AS T
    ) AS T1");
        }
        /// <summary>
        /// Rebuilds UserWarehouses rows from EmployeeWarehouses, renaming EmployeeID to UserID and
        /// copying WarehouseID as is. For example, an entity with EmployeeID 4 and WarehouseID 9
        /// yields a row with UserID 4 and WarehouseID 9.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView195()
        {
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.UserWarehouses", @"
    SELECT VALUE -- Constructing UserWarehouses
        [Callator.Store.UserWarehouses](T1.UserWarehouses_ID, T1.UserWarehouses_Modified, T1.UserWarehouses_ModifiedByID, T1.UserWarehouses_UserID, T1.UserWarehouses_WarehouseID)
    FROM (
        SELECT 
            T.ID AS UserWarehouses_ID, 
            T.Modified AS UserWarehouses_Modified, 
            T.ModifiedByID AS UserWarehouses_ModifiedByID, 
            T.EmployeeID AS UserWarehouses_UserID, 
            T.WarehouseID AS UserWarehouses_WarehouseID, 
            True AS _from0
        FROM CallatorContainer.EmployeeWarehouses AS T
    ) AS T1");
        }
        /// <summary>
        /// ShippingCustomPackagings feeds ShippingCustomPackaging with no renames. After the
        /// division ID, Height, Length, Machinable, Title and Width run in the same alphabetical
        /// order in the projection and the constructor call, which is what lines each alias up with
        /// its own argument.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView196()
        {
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.ShippingCustomPackaging", @"
    SELECT VALUE -- Constructing ShippingCustomPackaging
        [Callator.Store.ShippingCustomPackaging](T1.ShippingCustomPackaging_ID, T1.ShippingCustomPackaging_Modified, T1.ShippingCustomPackaging_ModifiedByID, T1.ShippingCustomPackaging_CompanyDivisionID, T1.ShippingCustomPackaging_Height, T1.ShippingCustomPackaging_Length, T1.ShippingCustomPackaging_Machinable, T1.ShippingCustomPackaging_Title, T1.ShippingCustomPackaging_Width)
    FROM (
        SELECT 
            T.ID AS ShippingCustomPackaging_ID, 
            T.Modified AS ShippingCustomPackaging_Modified, 
            T.ModifiedByID AS ShippingCustomPackaging_ModifiedByID, 
            T.CompanyDivisionID AS ShippingCustomPackaging_CompanyDivisionID, 
            T.Height AS ShippingCustomPackaging_Height, 
            T.Length AS ShippingCustomPackaging_Length, 
            T.Machinable AS ShippingCustomPackaging_Machinable, 
            T.Title AS ShippingCustomPackaging_Title, 
            T.Width AS ShippingCustomPackaging_Width, 
            True AS _from0
        FROM CallatorContainer.ShippingCustomPackagings AS T
    ) AS T1");
        }
        /// <summary>
        /// Both sides are named ShipmentPackageContents. Each row carries a package ID, a manifest
        /// ID and a Units value, all copied without conversion.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView197()
        {
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.ShipmentPackageContents", @"
    SELECT VALUE -- Constructing ShipmentPackageContents
        [Callator.Store.ShipmentPackageContents](T1.ShipmentPackageContents_ID, T1.ShipmentPackageContents_Modified, T1.ShipmentPackageContents_ModifiedByID, T1.ShipmentPackageContents_ShipmentPackageID, T1.ShipmentPackageContents_ShipmentManifestID, T1.ShipmentPackageContents_Units)
    FROM (
        SELECT 
            T.ID AS ShipmentPackageContents_ID, 
            T.Modified AS ShipmentPackageContents_Modified, 
            T.ModifiedByID AS ShipmentPackageContents_ModifiedByID, 
            T.ShipmentPackageID AS ShipmentPackageContents_ShipmentPackageID, 
            T.ShipmentManifestID AS ShipmentPackageContents_ShipmentManifestID, 
            T.Units AS ShipmentPackageContents_Units, 
            True AS _from0
        FROM CallatorContainer.ShipmentPackageContents AS T
    ) AS T1");
        }
        /// <summary>
        /// Copies twelve columns unchanged. Here the dimensions run Length, Width, Height, unlike
        /// the alphabetical Height, Length, Width used in ShippingCustomPackaging. An argument list
        /// copied from one view to the other would therefore put values into the wrong dimensions.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView198()
        {
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.ShipmentPackages", @"
    SELECT VALUE -- Constructing ShipmentPackages
        [Callator.Store.ShipmentPackages](T1.ShipmentPackages_ID, T1.ShipmentPackages_Modified, T1.ShipmentPackages_ModifiedByID, T1.ShipmentPackages_ShipmentID, T1.ShipmentPackages_ShippingCustomPackagingID, T1.ShipmentPackages_Length, T1.ShipmentPackages_Width, T1.ShipmentPackages_Height, T1.ShipmentPackages_Weight, T1.ShipmentPackages_Machinable, T1.ShipmentPackages_Oversize, T1.ShipmentPackages_ReferenceNumber)
    FROM (
        SELECT 
            T.ID AS ShipmentPackages_ID, 
            T.Modified AS ShipmentPackages_Modified, 
            T.ModifiedByID AS ShipmentPackages_ModifiedByID, 
            T.ShipmentID AS ShipmentPackages_ShipmentID, 
            T.ShippingCustomPackagingID AS ShipmentPackages_ShippingCustomPackagingID, 
            T.Length AS ShipmentPackages_Length, 
            T.Width AS ShipmentPackages_Width, 
            T.Height AS ShipmentPackages_Height, 
            T.Weight AS ShipmentPackages_Weight, 
            T.Machinable AS ShipmentPackages_Machinable, 
            T.Oversize AS ShipmentPackages_Oversize, 
            T.ReferenceNumber AS ShipmentPackages_ReferenceNumber, 
            True AS _from0
        FROM CallatorContainer.ShipmentPackages AS T
    ) AS T1");
        }
        /// <summary>
        /// DataType is the only converted property. CAST to Edm.Byte turns the conceptual value
        /// into the byte the store constructor receives. A byte holds only 0 to 255, so for example
        /// a DataType of 3 arrives as byte 3. All other columns, including CategoryID, pass through
        /// as they are.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView199()
        {
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.Attributes", @"
    SELECT VALUE -- Constructing Attributes
        [Callator.Store.Attributes](T1.Attributes_ID, T1.Attributes_Modified, T1.Attributes_ModifiedByID, T1.Attributes_Name, T1.Attributes_DataType, T1.Attributes_Description, T1.Attributes_CategoryID)
    FROM (
        SELECT 
            T.ID AS Attributes_ID, 
            T.Modified AS Attributes_Modified, 
            T.ModifiedByID AS Attributes_ModifiedByID, 
            T.Name AS Attributes_Name, 
            CAST(T.DataType AS [Edm.Byte]) AS Attributes_DataType, 
            T.Description AS Attributes_Description, 
            T.CategoryID AS Attributes_CategoryID, 
            True AS _from0
        FROM CallatorContainer.Attributes AS T
    ) AS T1");
        }
        private System.Collections.Generic.KeyValuePair<string, string> GetView200()
        {
            // Value is written in brackets because VALUE is an Entity SQL keyword, as in SELECT
            // VALUE. Without the brackets, the property reference would not parse as a plain name.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.AttributeValues", @"
    SELECT VALUE -- Constructing AttributeValues
        [Callator.Store.AttributeValues](T1.AttributeValues_ID, T1.AttributeValues_Modified, T1.AttributeValues_ModifiedByID, T1.AttributeValues_AttributeID, T1.AttributeValues_Value)
    FROM (
        SELECT 
            T.ID AS AttributeValues_ID, 
            T.Modified AS AttributeValues_Modified, 
            T.ModifiedByID AS AttributeValues_ModifiedByID, 
            T.AttributeID AS AttributeValues_AttributeID, 
            T.[Value] AS AttributeValues_Value, 
            True AS _from0
        FROM CallatorContainer.AttributeValues AS T
    ) AS T1");
        }
        private System.Collections.Generic.KeyValuePair<string, string> GetView201()
        {
            // Two renames meet here: EmployeeID fills UserID, and the conceptual DBValue fills the
            // store's Value. The store column called Value is therefore fed from DBValue, not from
            // any conceptual property named Value.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.UserAttributes", @"
    SELECT VALUE -- Constructing UserAttributes
        [Callator.Store.UserAttributes](T1.UserAttributes_ID, T1.UserAttributes_Modified, T1.UserAttributes_ModifiedByID, T1.UserAttributes_AttributeID, T1.UserAttributes_UserID, T1.UserAttributes_Value)
    FROM (
        SELECT 
            T.ID AS UserAttributes_ID, 
            T.Modified AS UserAttributes_Modified, 
            T.ModifiedByID AS UserAttributes_ModifiedByID, 
            T.AttributeID AS UserAttributes_AttributeID, 
            T.EmployeeID AS UserAttributes_UserID, 
            T.DBValue AS UserAttributes_Value, 
            True AS _from0
        FROM CallatorContainer.EmployeeAttributes AS T
    ) AS T1");
        }
        private System.Collections.Generic.KeyValuePair<string, string> GetView202()
        {
            // EmployeeRelationships rows become UserMemberPersonRelations. ContactPersonID is
            // renamed to MemberPersonID and EmployeeID to UserID, while ChildNumber and
            // RelationTypeID pass through under their own names.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.UserMemberPersonRelations", @"
    SELECT VALUE -- Constructing UserMemberPersonRelations
        [Callator.Store.UserMemberPersonRelations](T1.UserMemberPersonRelations_ID, T1.UserMemberPersonRelations_Modified, T1.UserMemberPersonRelations_ModifiedByID, T1.UserMemberPersonRelations_ChildNumber, T1.UserMemberPersonRelations_MemberPersonID, T1.UserMemberPersonRelations_RelationTypeID, T1.UserMemberPersonRelations_UserID)
    FROM (
        SELECT 
            T.ID AS UserMemberPersonRelations_ID, 
            T.Modified AS UserMemberPersonRelations_Modified, 
            T.ModifiedByID AS UserMemberPersonRelations_ModifiedByID, 
            T.ChildNumber AS UserMemberPersonRelations_ChildNumber, 
            T.ContactPersonID AS UserMemberPersonRelations_MemberPersonID, 
            T.RelationTypeID AS UserMemberPersonRelations_RelationTypeID, 
            T.EmployeeID AS UserMemberPersonRelations_UserID, 
            True AS _from0
        FROM CallatorContainer.EmployeeRelationships AS T
    ) AS T1");
        }
        private System.Collections.Generic.KeyValuePair<string, string> GetView203()
        {
            // Twelve properties map one to one from EmployeeQualifications. Only EmployeeID is
            // renamed, to UserID, and it comes last in both lists. The two program IDs and the
            // study place ID are copied as they are.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.UserQualifications", @"
    SELECT VALUE -- Constructing UserQualifications
        [Callator.Store.UserQualifications](T1.UserQualifications_ID, T1.UserQualifications_Modified, T1.UserQualifications_ModifiedByID, T1.UserQualifications_CategoryID, T1.UserQualifications_Country, T1.UserQualifications_Grade, T1.UserQualifications_GraduationYear, T1.UserQualifications_Notes, T1.UserQualifications_ProgramID, T1.UserQualifications_SecondaryProgramID, T1.UserQualifications_StudyPlaceID, T1.UserQualifications_UserID)
    FROM (
        SELECT 
            T.ID AS UserQualifications_ID, 
            T.Modified AS UserQualifications_Modified, 
            T.ModifiedByID AS UserQualifications_ModifiedByID, 
            T.CategoryID AS UserQualifications_CategoryID, 
            T.Country AS UserQualifications_Country, 
            T.Grade AS UserQualifications_Grade, 
            T.GraduationYear AS UserQualifications_GraduationYear, 
            T.Notes AS UserQualifications_Notes, 
            T.ProgramID AS UserQualifications_ProgramID, 
            T.SecondaryProgramID AS UserQualifications_SecondaryProgramID, 
            T.StudyPlaceID AS UserQualifications_StudyPlaceID, 
            T.EmployeeID AS UserQualifications_UserID, 
            True AS _from0
        FROM CallatorContainer.EmployeeQualifications AS T
    ) AS T1");
        }
        /// <summary>
        /// EmployeePasswords rows become UserPasswords. The UserID argument sits fifth, right after
        /// Password, matching its place in the projection. It does not come last as it does in
        /// UserQualifications.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView204()
        {
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.UserPasswords", @"
    SELECT VALUE -- Constructing UserPasswords
        [Callator.Store.UserPasswords](T1.UserPasswords_ID, T1.UserPasswords_Modified, T1.UserPasswords_ModifiedByID, T1.UserPasswords_Password, T1.UserPasswords_UserID, T1.UserPasswords_Description, T1.UserPasswords_Login, T1.UserPasswords_Name)
    FROM (
        SELECT 
            T.ID AS UserPasswords_ID, 
            T.Modified AS UserPasswords_Modified, 
            T.ModifiedByID AS UserPasswords_ModifiedByID, 
            T.Password AS UserPasswords_Password, 
            T.EmployeeID AS UserPasswords_UserID, 
            T.Description AS UserPasswords_Description, 
            T.Login AS UserPasswords_Login, 
            T.Name AS UserPasswords_Name, 
            True AS _from0
        FROM CallatorContainer.EmployeePasswords AS T
    ) AS T1");
        }
        private System.Collections.Generic.KeyValuePair<string, string> GetView205()
        {
            // Ten columns with no renames. Each long alias in the constructor call must be spelled
            // exactly as in the projection, including the mixed WebSite and Website casing, or the
            // name would not resolve.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.CompanyDivisionWebSitePaymentTypeOverrides", @"
    SELECT VALUE -- Constructing CompanyDivisionWebSitePaymentTypeOverrides
        [Callator.Store.CompanyDivisionWebSitePaymentTypeOverrides](T1.CompanyDivisionWebSitePaymentTypeOverrides_ID, T1.CompanyDivisionWebSitePaymentTypeOverrides_Modified, T1.CompanyDivisionWebSitePaymentTypeOverrides_ModifiedByID, T1.CompanyDivisionWebSitePaymentTypeOverrides_CompanyDivisionWebsiteID, T1.CompanyDivisionWebSitePaymentTypeOverrides_CustomCtrlArgs, T1.CompanyDivisionWebSitePaymentTypeOverrides_DisplayName, T1.CompanyDivisionWebSitePaymentTypeOverrides_PaymentTypeID, T1.CompanyDivisionWebSitePaymentTypeOverrides_WebCtrlSrc, T1.CompanyDivisionWebSitePaymentTypeOverrides_WebsiteDisplayRank, T1.CompanyDivisionWebSitePaymentTypeOverrides_WebsiteEnabled)
    FROM (
        SELECT 
            T.ID AS CompanyDivisionWebSitePaymentTypeOverrides_ID, 
            T.Modified AS CompanyDivisionWebSitePaymentTypeOverrides_Modified, 
            T.ModifiedByID AS CompanyDivisionWebSitePaymentTypeOverrides_ModifiedByID, 
            T.CompanyDivisionWebsiteID AS CompanyDivisionWebSitePaymentTypeOverrides_CompanyDivisionWebsiteID, 
            T.CustomCtrlArgs AS CompanyDivisionWebSitePaymentTypeOverrides_CustomCtrlArgs, 
            T.DisplayName AS CompanyDivisionWebSitePaymentTypeOverrides_DisplayName, 
            T.PaymentTypeID AS CompanyDivisionWebSitePaymentTypeOverrides_PaymentTypeID, 
            T.WebCtrlSrc AS CompanyDivisionWebSitePaymentTypeOverrides_WebCtrlSrc, 
            T.WebsiteDisplayRank AS CompanyDivisionWebSitePaymentTypeOverrides_WebsiteDisplayRank, 
            T.WebsiteEnabled AS CompanyDivisionWebSitePaymentTypeOverrides_WebsiteEnabled, 
            True AS _from0
        FROM CallatorContainer.CompanyDivisionWebSitePaymentTypeOverrides AS T
    ) AS T1");
        }
        /// <summary>
        /// Two renames here: TemplateID fills ProjectTemplateID, and the conceptual EventID fills
        /// the store's TemplateItemID. For example, a detail whose EventID is 12 is stored with
        /// TemplateItemID 12, while ParentID and Rank pass through unchanged.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView206()
        {
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.ProjectTemplateDetails", @"
    SELECT VALUE -- Constructing ProjectTemplateDetails
        [Callator.Store.ProjectTemplateDetails](T1.ProjectTemplateDetails_ID, T1.ProjectTemplateDetails_Modified, T1.ProjectTemplateDetails_ModifiedByID, T1.ProjectTemplateDetails_ParentID, T1.ProjectTemplateDetails_ProjectTemplateID, T1.ProjectTemplateDetails_Rank, T1.ProjectTemplateDetails_TemplateItemID)
    FROM (
        SELECT 
            T.ID AS ProjectTemplateDetails_ID, 
            T.Modified AS ProjectTemplateDetails_Modified, 
            T.ModifiedByID AS ProjectTemplateDetails_ModifiedByID, 
            T.ParentID AS ProjectTemplateDetails_ParentID, 
            T.TemplateID AS ProjectTemplateDetails_ProjectTemplateID, 
            T.Rank AS ProjectTemplateDetails_Rank, 
            T.EventID AS ProjectTemplateDetails_TemplateItemID, 
            True AS _from0
        FROM CallatorContainer.ProjectTemplateDetails AS T
    ) AS T1");
        }
        /// <summary>
        /// Reads ProjectTemplateContactPersons. ContactPersonID becomes MemberPersonID, TemplateID
        /// becomes ProjectTemplateID, and Type is cast to Edm.Byte so it fits the store constructor
        /// argument.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView207()
        {
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.ProjectTemplateMemberPersons", @"
    SELECT VALUE -- Constructing ProjectTemplateMemberPersons
        [Callator.Store.ProjectTemplateMemberPersons](T1.ProjectTemplateMemberPersons_ID, T1.ProjectTemplateMemberPersons_Modified, T1.ProjectTemplateMemberPersons_ModifiedByID, T1.ProjectTemplateMemberPersons_MemberPersonID, T1.ProjectTemplateMemberPersons_ProjectTemplateID, T1.ProjectTemplateMemberPersons_Type)
    FROM (
        SELECT 
            T.ID AS ProjectTemplateMemberPersons_ID, 
            T.Modified AS ProjectTemplateMemberPersons_Modified, 
            T.ModifiedByID AS ProjectTemplateMemberPersons_ModifiedByID, 
            T.ContactPersonID AS ProjectTemplateMemberPersons_MemberPersonID, 
            T.TemplateID AS ProjectTemplateMemberPersons_ProjectTemplateID, 
            CAST(T.Type AS [Edm.Byte]) AS ProjectTemplateMemberPersons_Type, 
            True AS _from0
        FROM CallatorContainer.ProjectTemplateContactPersons AS T
    ) AS T1");
        }
        /// <summary>
        /// No cast is needed here. Only TemplateID is renamed, to ProjectTemplateID, and it comes
        /// last in both lists, after Note and ProductID.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView208()
        {
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.ProjectTemplateProducts", @"
    SELECT VALUE -- Constructing ProjectTemplateProducts
        [Callator.Store.ProjectTemplateProducts](T1.ProjectTemplateProducts_ID, T1.ProjectTemplateProducts_Modified, T1.ProjectTemplateProducts_ModifiedByID, T1.ProjectTemplateProducts_Note, T1.ProjectTemplateProducts_ProductID, T1.ProjectTemplateProducts_ProjectTemplateID)
    FROM (
        SELECT 
            T.ID AS ProjectTemplateProducts_ID, 
            T.Modified AS ProjectTemplateProducts_Modified, 
            T.ModifiedByID AS ProjectTemplateProducts_ModifiedByID, 
            T.Note AS ProjectTemplateProducts_Note, 
            T.ProductID AS ProjectTemplateProducts_ProductID, 
            T.TemplateID AS ProjectTemplateProducts_ProjectTemplateID, 
            True AS _from0
        FROM CallatorContainer.ProjectTemplateProducts AS T
    ) AS T1");
        }
        /// <summary>
        /// A straight copy of seven properties into the store set of the same name. A column change
        /// on either side means editing this projection, its alias and the constructor argument
        /// list together.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView209()
        {
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.ProjectTemplates", @"
    SELECT VALUE -- Constructing ProjectTemplates
        [Callator.Store.ProjectTemplates](T1.ProjectTemplates_ID, T1.ProjectTemplates_Modified, T1.ProjectTemplates_ModifiedByID, T1.ProjectTemplates_CategoryID, T1.ProjectTemplates_Description, T1.ProjectTemplates_Name, T1.ProjectTemplates_Subject)
    FROM (
        SELECT 
            T.ID AS ProjectTemplates_ID, 
            T.Modified AS ProjectTemplates_Modified, 
            T.ModifiedByID AS ProjectTemplates_ModifiedByID, 
            T.CategoryID AS ProjectTemplates_CategoryID, 
            T.Description AS ProjectTemplates_Description, 
            T.Name AS ProjectTemplates_Name, 
            T.Subject AS ProjectTemplates_Subject, 
            True AS _from0
        FROM CallatorContainer.ProjectTemplates AS T
    ) AS T1");
        }
        /// <summary>
        /// Reads ProjectTemplateEmployees. Like the member-person template view, it casts Type to
        /// Edm.Byte, and it renames TemplateID to ProjectTemplateID and EmployeeID to UserID.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView210()
        {
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.ProjectTemplateUsers", @"
    SELECT VALUE -- Constructing ProjectTemplateUsers
        [Callator.Store.ProjectTemplateUsers](T1.ProjectTemplateUsers_ID, T1.ProjectTemplateUsers_Modified, T1.ProjectTemplateUsers_ModifiedByID, T1.ProjectTemplateUsers_ProjectTemplateID, T1.ProjectTemplateUsers_Type, T1.ProjectTemplateUsers_UserID)
    FROM (
        SELECT 
            T.ID AS ProjectTemplateUsers_ID, 
            T.Modified AS ProjectTemplateUsers_Modified, 
            T.ModifiedByID AS ProjectTemplateUsers_ModifiedByID, 
            T.TemplateID AS ProjectTemplateUsers_ProjectTemplateID, 
            CAST(T.Type AS [Edm.Byte]) AS ProjectTemplateUsers_Type, 
            T.EmployeeID AS ProjectTemplateUsers_UserID, 
            True AS _from0
        FROM CallatorContainer.ProjectTemplateEmployees AS T
    ) AS T1");
        }
        /// <summary>
        /// Built from EventContactPersons, with Role as the cast column. The argument order places
        /// EventID between TimeFrom and TimeTo, so the aliases must keep that same interleaving
        /// rather than grouping the two times together.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView211()
        {
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.EventMemberPersons", @"
    SELECT VALUE -- Constructing EventMemberPersons
        [Callator.Store.EventMemberPersons](T1.EventMemberPersons_ID, T1.EventMemberPersons_Modified, T1.EventMemberPersons_ModifiedByID, T1.EventMemberPersons_MemberPersonID, T1.EventMemberPersons_TimeFrom, T1.EventMemberPersons_EventID, T1.EventMemberPersons_TimeTo, T1.EventMemberPersons_Role)
    FROM (
        SELECT 
            T.ID AS EventMemberPersons_ID, 
            T.Modified AS EventMemberPersons_Modified, 
            T.ModifiedByID AS EventMemberPersons_ModifiedByID, 
            T.ContactPersonID AS EventMemberPersons_MemberPersonID, 
            T.TimeFrom AS EventMemberPersons_TimeFrom, 
            T.EventID AS EventMemberPersons_EventID, 
            T.TimeTo AS EventMemberPersons_TimeTo, 
            CAST(T.Role AS [Edm.Byte]) AS EventMemberPersons_Role, 
            True AS _from0
        FROM CallatorContainer.EventContactPersons AS T
    ) AS T1");
        }
        /// <summary>
        /// The widest view here, with 29 constructor arguments. Priority, Direction and Type are
        /// each cast to Edm.Byte, and the other 26 pass through unchanged. With this many
        /// positions, one missing or reordered alias shifts every later value into the wrong
        /// argument.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView212()
        {
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.Events", @"
    SELECT VALUE -- Constructing Events
        [Callator.Store.Events](T1.Events_ID, T1.Events_Modified, T1.Events_ModifiedByID, T1.Events_Priority, T1.Events_Prompt, T1.Events_Direction, T1.Events_Duration, T1.Events_StatusID, T1.Events_Subject, T1.Events_IncludeOriginalAttendees, T1.Events_Location, T1.Events_Type, T1.Events_CategoryID, T1.Events_Confirmed, T1.Events_Notes, T1.Events_ContactedBy, T1.Events_ReminderTime, T1.Events_ItemID, T1.Events_Script, T1.Events_DueDate, T1.Events_EstCompleteDate, T1.Events_ReminderDate, T1.Events_StartDate, T1.Events_EndDate, T1.Events_AddContactManager, T1.Events_Complete, T1.Events_AddBDCRep, T1.Events_TimeFrom, T1.Events_TimeTo)
    FROM (
        SELECT 
            T.ID AS Events_ID, 
            T.Modified AS Events_Modified, 
            T.ModifiedByID AS Events_ModifiedByID, 
            CAST(T.Priority AS [Edm.Byte]) AS Events_Priority, 
            T.Prompt AS Events_Prompt, 
            CAST(T.Direction AS [Edm.Byte]) AS Events_Direction, 
            T.Duration AS Events_Duration, 
            T.StatusID AS Events_StatusID, 
            T.Subject AS Events_Subject, 
            T.IncludeOriginalAttendees AS Events_IncludeOriginalAttendees, 
            T.Location AS Events_Location, 
            CAST(T.Type AS [Edm.Byte]) AS Events_Type, 
            T.CategoryID AS Events_CategoryID, 
            T.Confirmed AS Events_Confirmed, 
            T.Notes AS Events_Notes, 
            T.ContactedBy AS Events_ContactedBy, 
            T.ReminderTime AS Events_ReminderTime, 
            T.ItemID AS Events_ItemID, 
            T.Script AS Events_Script, 
            T.DueDate AS Events_DueDate, 
            T.EstCompleteDate AS Events_EstCompleteDate, 
            T.ReminderDate AS Events_ReminderDate, 
            T.StartDate AS Events_StartDate, 
            T.EndDate AS Events_EndDate, 
            T.AddContactManager AS Events_AddContactManager, 
            T.Complete AS Events_Complete, 
            T.AddBDCRep AS Events_AddBDCRep, 
            T.TimeFrom AS Events_TimeFrom, 
            T.TimeTo AS Events_TimeTo, 
            True AS _from0
        FROM CallatorContainer.Events AS T
    ) AS T1");
        }
        /// <summary>
        /// Reads EventEmployees. The conceptual Role is cast to Edm.Byte and fills the store's
        /// Type, so the same source name Role feeds Role in EventMemberPersons but Type here.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView213()
        {
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.EventUsers", @"
    SELECT VALUE -- Constructing EventUsers
        [Callator.Store.EventUsers](T1.EventUsers_ID, T1.EventUsers_Modified, T1.EventUsers_ModifiedByID, T1.EventUsers_Type, T1.EventUsers_EventID, T1.EventUsers_UserID)
    FROM (
        SELECT 
            T.ID AS EventUsers_ID, 
            T.Modified AS EventUsers_Modified, 
            T.ModifiedByID AS EventUsers_ModifiedByID, 
            CAST(T.Role AS [Edm.Byte]) AS EventUsers_Type, 
            T.EventID AS EventUsers_EventID, 
            T.EmployeeID AS EventUsers_UserID, 
            True AS _from0
        FROM CallatorContainer.EventEmployees AS T
    ) AS T1");
        }
    }
}
