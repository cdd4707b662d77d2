/*
 * Supplies Entity SQL view definitions for eight entity sets, one per private method, each
 * returning a key/value pair whose key is the container-qualified entity set name and whose value
 * is the query text that builds that set's entities from one store table. Every query has the same
 * two-level shape: an inner SELECT reads a single table and renames each column to an alias
 * prefixed with the entity name, then an outer SELECT VALUE passes those aliases to the entity
 * type's constructor. The methods share no state and do not depend on each other, so they can be
 * called in any order. The class is partial and derives from the Entity Framework's
 * EntityViewContainer, whose view-lookup role is what these pairs feed.
 */
namespace Edm_EntityMappingGeneratedViews
{
    #region Contexts
    
    public sealed partial class ViewsForBaseEntitySetsF074580C89DC6B674643A476BD0CB503757907451FC2CEF3A35C95C073B50C3A : System.Data.Mapping.EntityViewContainer
    {
        /// <summary>
        /// Maps the Users table onto the Employee entity set. Most columns keep their store name
        /// behind the Employee_ prefix, but several are renamed: OwnerID becomes SuperiorID,
        /// FullName becomes Name, HomePhone becomes HomePhone1, BusinessPhone and BusinessExt
        /// become Phone1 and Phone1Ext, Fax becomes Fax1, and UserTypeID becomes SecurityProfileID.
        /// A renamed store column changes only the left side of its AS, while a renamed property
        /// changes the alias and its use in the constructor.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView266()
        {
            // The constructor takes its arguments by position, so the list in the outer SELECT
            // VALUE must follow the Employee type's property order exactly; adding a property
            // means adding a column to the inner projection and an argument at the matching spot
            // here. The two CASTs convert the stored DefaultAppointmentView and FamilyStatus
            // values into the AppointmentViews and FamilyStatuses enumeration types the properties
            // declare. The string is verbatim, so its line breaks are part of the query: the --
            // text after SELECT VALUE is an Entity SQL comment ending at the first newline, and
            // joining those lines would comment out the constructor.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.EmployeeSet", @"
    SELECT VALUE -- Constructing EmployeeSet
        [Callator.Employee](T1.Employee_ID, T1.Employee_Modified, T1.Employee_ModifiedByID, T1.Employee_SuperiorID, T1.Employee_UserName, T1.Employee_Password, T1.Employee_Name, T1.Employee_Sex, T1.Employee_Address, T1.Employee_Note, T1.Employee_ProductWebsite, T1.Employee_checkEmailInterval, T1.Employee_Email, T1.Employee_TerritoryID, T1.Employee_Signature, T1.Employee_SignatureAlways, T1.Employee_isManager, T1.Employee_ActivationDate, T1.Employee_DeactivationDate, T1.Employee_HomePhone1, T1.Employee_Phone1, T1.Employee_Phone1Ext, T1.Employee_Fax1, T1.Employee_Pager, T1.Employee_PagerExt, T1.Employee_Cell, T1.Employee_ConfirmDeletions, T1.Employee_MillageReembursement, T1.Employee_checkEmailOnStart, T1.Employee_DefaultAppointmentView, T1.Employee_FamilyStatus, T1.Employee_JobTitle, T1.Employee_Department, T1.Employee_BirthDay, T1.Employee_SIN, T1.Employee_Assistant, T1.Employee_Anniversary, T1.Employee_HomeEmail, T1.Employee_Manager, T1.Employee_Spouse, T1.Employee_CollabrativeDays, T1.Employee_PlanningDays, T1.Employee_ConfirmAdditions, T1.Employee_ConfirmUpdates, T1.Employee_DefaultTerritoryID, T1.Employee_DefaultSendPlainText, T1.Employee_DefaultAppointmentCategoryID, T1.Employee_DefaultTaskCategoryID, T1.Employee_NotifyNewIncident, T1.Employee_NotifyNewOrder, T1.Employee_BillingProductID, T1.Employee_ShowToday, T1.Employee_ProfileID, T1.Employee_ShowFullDayUnavailable, T1.Employee_ShowSelfOnly, T1.Employee_UseOutlookSync, T1.Employee_OutlookAppointmentsImport, T1.Employee_OutlookAppointmentsPush, T1.Employee_OutlookAppointmentsPushDate, T1.Employee_OutlookContactImport, T1.Employee_OutlookContactPushDate, T1.Employee_OutlookContactPushType, T1.Employee_OutlookContactSaveNew, T1.Employee_OutlookEmployeePush, T1.Employee_OutlookSyncDate, T1.Employee_OutlookTaskImport, T1.Employee_OutlookTaskPush, T1.Employee_OutlookTaskPushDate, T1.Employee_CheckSpellingOnSend, T1.Employee_AppointmentOrder, T1.Employee_CollabrativeCalendar, T1.Employee_DayCalendar, T1.Employee_MonthCalendar, T1.Employee_PopupEmailErrors, T1.Employee_PopupSyncErrors, T1.Employee_PopupUpdateErrors, T1.Employee_RespondToReadReceipts, T1.Employee_DefaultEmailTaskCategoryID, T1.Employee_DefaultNotifyAppointments, T1.Employee_SyncEmail, T1.Employee_KeepContactEmailRecordDefault, T1.Employee_NotifyInvoiceReminders, T1.Employee_NotifyPOL, T1.Employee_AREntryType, T1.Employee_ExchangeDomain, T1.Employee_ExchangeLogin, T1.Employee_ExchangePassword, T1.Employee_ExchangeServiceUrl, T1.Employee_ExchangeSyncInterval, T1.Employee_UseExchangeSync, T1.Employee_DefaultContactIndividual, T1.Employee_BloodType, T1.Employee_CountryIdentID, T1.Employee_MaritalStatusChanged, T1.Employee_NationalityID, T1.Employee_PreviousNationalityID, T1.Employee_ReceivesSocialSecurity, T1.Employee_ReligionID, T1.Employee_Status, T1.Employee_WeekCalendar, T1.Employee_WorkWeekCalendar, T1.Employee_NotifyPOs, T1.Employee_WebAccessTypeID, T1.Employee_SecurityProfileID, T1.Employee_RoleID, T1.Employee_ADDomain)
    FROM (
        SELECT 
            T.ID AS Employee_ID, 
            T.Modified AS Employee_Modified, 
            T.ModifiedByID AS Employee_ModifiedByID, 
            T.OwnerID AS Employee_SuperiorID, 
            T.UserName AS Employee_UserName, 
            T.Password AS Employee_Password, 
            T.FullName AS Employee_Name, 
            T.Sex AS Employee_Sex, 
            T.Address AS Employee_Address, 
            T.Note AS Employee_Note, 
            T.ProductWebsite AS Employee_ProductWebsite, 
            T.checkEmailInterval AS Employee_checkEmailInterval, 
            T.Email AS Employee_Email, 
            T.TerritoryID AS Employee_TerritoryID, 
            T.Signature AS Employee_Signature, 
            T.SignatureAlways AS Employee_SignatureAlways, 
            T.isManager AS Employee_isManager, 
            T.ActivationDate AS Employee_ActivationDate, 
            T.DeactivationDate AS Employee_DeactivationDate, 
            T.HomePhone AS Employee_HomePhone1, 
            T.BusinessPhone AS Employee_Phone1, 
            T.BusinessExt AS Employee_Phone1Ext, 
            T.Fax AS Employee_Fax1, 
            T.Pager AS Employee_Pager, 
            T.PagerExt AS Employee_PagerExt, 
            T.Cell AS Employee_Cell, 
            T.ConfirmDeletions AS Employee_ConfirmDeletions, 
            T.MillageReembursement AS Employee_MillageReembursement, 
            T.checkEmailOnStart AS Employee_checkEmailOnStart, 
            CAST(T.DefaultAppointmentView AS [Callator.AppointmentViews]) AS Employee_DefaultAppointmentView, 
            CAST(T.FamilyStatus AS [Callator.FamilyStatuses]) AS Employee_FamilyStatus, 
            T.JobTitle AS Employee_JobTitle, 
            T.Department AS Employee_Department, 
            T.BirthDay AS Employee_BirthDay, 
            T.SIN AS Employee_SIN, 
            T.Assistant AS Employee_Assistant, 
            T.Anniversary AS Employee_Anniversary, 
            T.HomeEmail AS Employee_HomeEmail, 
            T.Manager AS Employee_Manager, 
            T.Spouse AS Employee_Spouse, 
            T.CollabrativeDays AS Employee_CollabrativeDays, 
            T.PlanningDays AS Employee_PlanningDays, 
            T.ConfirmAdditions AS Employee_ConfirmAdditions, 
            T.ConfirmUpdates AS Employee_ConfirmUpdates, 
            T.DefaultTerritoryID AS Employee_DefaultTerritoryID, 
            T.DefaultSendPlainText AS Employee_DefaultSendPlainText, 
            T.DefaultAppointmentCategoryID AS Employee_DefaultAppointmentCategoryID, 
            T.DefaultTaskCategoryID AS Employee_DefaultTaskCategoryID, 
            T.NotifyNewIncident AS Employee_NotifyNewIncident, 
            T.NotifyNewOrder AS Employee_NotifyNewOrder, 
            T.BillingProductID AS Employee_BillingProductID, 
            T.ShowToday AS Employee_ShowToday, 
            T.ProfileID AS Employee_ProfileID, 
            T.ShowFullDayUnavailable AS Employee_ShowFullDayUnavailable, 
            T.ShowSelfOnly AS Employee_ShowSelfOnly, 
            T.UseOutlookSync AS Employee_UseOutlookSync, 
            T.OutlookAppointmentsImport AS Employee_OutlookAppointmentsImport, 
            T.OutlookAppointmentsPush AS Employee_OutlookAppointmentsPush, 
            T.OutlookAppointmentsPushDate AS Employee_OutlookAppointmentsPushDate, 
            T.OutlookContactImport AS Employee_OutlookContactImport, 
            T.OutlookContactPushDate AS Employee_OutlookContactPushDate, 
            T.OutlookContactPushType AS Employee_OutlookContactPushType, 
            T.OutlookContactSaveNew AS Employee_OutlookContactSaveNew, 
            T.OutlookEmployeePush AS Employee_OutlookEmployeePush, 
            T.OutlookSyncDate AS Employee_OutlookSyncDate, 
            T.OutlookTaskImport AS Employee_OutlookTaskImport, 
            T.OutlookTaskPush AS Employee_OutlookTaskPush, 
            T.OutlookTaskPushDate AS Employee_OutlookTaskPushDate, 
            T.CheckSpellingOnSend AS Employee_CheckSpellingOnSend, 
            T.AppointmentOrder AS Employee_AppointmentOrder, 
            T.CollabrativeCalendar AS Employee_CollabrativeCalendar, 
            T.DayCalendar AS Employee_DayCalendar, 
            T.MonthCalendar AS Employee_MonthCalendar, 
            T.PopupEmailErrors AS Employee_PopupEmailErrors, 
            T.PopupSyncErrors AS Employee_PopupSyncErrors, 
            T.PopupUpdateErrors AS Employee_PopupUpdateErrors, 
            T.RespondToReadReceipts AS Employee_RespondToReadReceipts, 
            T.DefaultEmailTaskCategoryID AS Employee_DefaultEmailTaskCategoryID, 
            T.DefaultNotifyAppointments AS Employee_DefaultNotifyAppointments, 
            T.SyncEmail AS Employee_SyncEmail, 
            T.KeepContactEmailRecordDefault AS Employee_KeepContactEmailRecordDefault, 
            T.NotifyInvoiceReminders AS Employee_NotifyInvoiceReminders, 
            T.NotifyPOL AS Employee_NotifyPOL, 
            T.AREntryType AS Employee_AREntryType, 
            T.ExchangeDomain AS Employee_ExchangeDomain, 
            T.ExchangeLogin AS Employee_ExchangeLogin, 
            T.ExchangePassword AS Employee_ExchangePassword, 
            T.ExchangeServiceUrl AS Employee_ExchangeServiceUrl, 
            T.ExchangeSyncInterval AS Employee_ExchangeSyncInterval, 
            T.UseExchangeSync AS Employee_UseExchangeSync, 
            T.DefaultContactIndividual AS Employee_DefaultContactIndividual, 
            T.BloodType AS Employee_BloodType, 
            T.CountryIdentID AS Employee_CountryIdentID, 
            T.MaritalStatusChanged AS Employee_MaritalStatusChanged, 
            T.NationalityID AS Employee_NationalityID, 
            T.PreviousNationalityID AS Employee_PreviousNationalityID, 
            T.ReceivesSocialSecurity AS Employee_ReceivesSocialSecurity, 
            T.ReligionID AS Employee_ReligionID, 
            T.Status AS Employee_Status, 
            T.WeekCalendar AS Employee_WeekCalendar, 
            T.WorkWeekCalendar AS Employee_WorkWeekCalendar, 
            T.NotifyPOs AS Employee_NotifyPOs, 
            T.WebAccessTypeID AS Employee_WebAccessTypeID, 
            T.UserTypeID AS Employee_SecurityProfileID, 
            T.RoleID AS Employee_RoleID, 
            T.ADDomain AS Employee_ADDomain, 
            True AS _from0
        FROM CallatorStoreContainer.Users AS T
    ) AS T1");
        }
        /// <summary>
        /// Maps UserTypeDetails rows onto SecurityProfileDetail entities and is the one view here
        /// that also attaches each entity to another set, linking it to its owning security profile
        /// through the FK_UserTypeDetails_UserTypes association.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView267()
        {
            // WITH RELATIONSHIP builds a reference, not a join: CREATEREF makes a key-only
            // reference into SecurityProfileSet from ROW(UserTypeID), so a detail row with
            // UserTypeID 5 is related to the profile whose ID is 5 without reading UserTypes in
            // this query. ROW holds one value because the profile key is the single ID column, and
            // the trailing UserTypeDetails, UserTypes pair names the association ends from the
            // detail side to the profile side. The inner alias contains dots and so must stay in
            // square brackets, and [Value] is bracketed because VALUE is an Entity SQL keyword.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.SecurityProfileDetailSet", @"
    SELECT VALUE -- Constructing SecurityProfileDetailSet
        [Callator.SecurityProfileDetail](T1.SecurityProfileDetail_ID, T1.SecurityProfileDetail_Modified, T1.SecurityProfileDetail_ModifiedByID, T1.SecurityProfileDetail_Value, T1.SecurityProfileDetail_Name) WITH 
        RELATIONSHIP(CREATEREF(CallatorContainer.SecurityProfileSet, ROW(T1.[FK_UserTypeDetails_UserTypes.UserTypes.ID]),[Callator.SecurityProfile]),[Callator.FK_UserTypeDetails_UserTypes],UserTypeDetails,UserTypes) 
    FROM (
        SELECT 
            T.ID AS SecurityProfileDetail_ID, 
            T.Modified AS SecurityProfileDetail_Modified, 
            T.ModifiedByID AS SecurityProfileDetail_ModifiedByID, 
            T.[Value] AS SecurityProfileDetail_Value, 
            T.Name AS SecurityProfileDetail_Name, 
            True AS _from0, 
            T.UserTypeID AS [FK_UserTypeDetails_UserTypes.UserTypes.ID]
        FROM CallatorStoreContainer.UserTypeDetails AS T
    ) AS T1");
        }
        /// <summary>
        /// Maps UserTypes onto SecurityProfileSet. This is the table whose ID the detail view above
        /// and the Employee view's SecurityProfileID both point to through their UserTypeID
        /// columns. The stored isAdmin flag is exposed as Administrator.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView268()
        {
            // The link between a profile and its details needs no clause here, because the
            // SecurityProfileDetailSet view supplies it from the detail side through its WITH
            // RELATIONSHIP reference. This constructor takes seven arguments in the
            // SecurityProfile property order.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.SecurityProfileSet", @"
    SELECT VALUE -- Constructing SecurityProfileSet
        [Callator.SecurityProfile](T1.SecurityProfile_ID, T1.SecurityProfile_Modified, T1.SecurityProfile_ModifiedByID, T1.SecurityProfile_Name, T1.SecurityProfile_Description, T1.SecurityProfile_Administrator, T1.SecurityProfile_Notes)
    FROM (
        SELECT 
            T.ID AS SecurityProfile_ID, 
            T.Modified AS SecurityProfile_Modified, 
            T.ModifiedByID AS SecurityProfile_ModifiedByID, 
            T.Name AS SecurityProfile_Name, 
            T.Description AS SecurityProfile_Description, 
            T.isAdmin AS SecurityProfile_Administrator, 
            T.Notes AS SecurityProfile_Notes, 
            True AS _from0
        FROM CallatorStoreContainer.UserTypes AS T
    ) AS T1");
        }
        /// <summary>
        /// Maps EmailFolders onto EmailFolderSet, renaming isStartUpFolder to StartUpFolder, UserID
        /// to EmployeeID, and ParentID to ParentFolderID.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView269()
        {
            // The employee and parent-folder links are passed as plain scalar properties with no
            // WITH RELATIONSHIP clause. This view therefore yields only their key values, and a
            // folder's parent is the EmailFolderSet row whose ID equals its ParentFolderID.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.EmailFolderSet", @"
    SELECT VALUE -- Constructing EmailFolderSet
        [Callator.EmailFolder](T1.EmailFolder_ID, T1.EmailFolder_Modified, T1.EmailFolder_ModifiedByID, T1.EmailFolder_Name, T1.EmailFolder_Description, T1.EmailFolder_StartUpFolder, T1.EmailFolder_Type, T1.EmailFolder_LastUid, T1.EmailFolder_LastChecked, T1.EmailFolder_EmployeeID, T1.EmailFolder_ParentFolderID, T1.EmailFolder_Criteria)
    FROM (
        SELECT 
            T.ID AS EmailFolder_ID, 
            T.Modified AS EmailFolder_Modified, 
            T.ModifiedByID AS EmailFolder_ModifiedByID, 
            T.Name AS EmailFolder_Name, 
            T.Description AS EmailFolder_Description, 
            T.isStartUpFolder AS EmailFolder_StartUpFolder, 
            T.Type AS EmailFolder_Type, 
            T.LastUid AS EmailFolder_LastUid, 
            T.LastChecked AS EmailFolder_LastChecked, 
            T.UserID AS EmailFolder_EmployeeID, 
            T.ParentID AS EmailFolder_ParentFolderID, 
            T.Criteria AS EmailFolder_Criteria, 
            True AS _from0
        FROM CallatorStoreContainer.EmailFolders AS T
    ) AS T1");
        }
        /// <summary>
        /// Maps WebAccessTypes onto WebAccessTypeSet. isDefault becomes IsDefault and is the only
        /// renamed column, while the three Can columns pass through under their own names.
        /// Employee_WebAccessTypeID and CompanyDivisionWebSite_WebAccessTypeID in the other views
        /// hold IDs of rows produced here.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView270()
        {
            // The nine constructor arguments run ID, Modified, ModifiedByID, Name, Description,
            // IsDefault, then the three Can columns. Reordering them without reordering the type's
            // properties would put values into the wrong properties, or fail where the types
            // differ.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.WebAccessTypeSet", @"
    SELECT VALUE -- Constructing WebAccessTypeSet
        [Callator.WebAccessType](T1.WebAccessType_ID, T1.WebAccessType_Modified, T1.WebAccessType_ModifiedByID, T1.WebAccessType_Name, T1.WebAccessType_Description, T1.WebAccessType_IsDefault, T1.WebAccessType_CanModifyBusinessContactInfo, T1.WebAccessType_CanModifyPersonnel, T1.WebAccessType_CanRequestBillLater)
    FROM (
        SELECT 
            T.ID AS WebAccessType_ID, 
            T.Modified AS WebAccessType_Modified, 
            T.ModifiedByID AS WebAccessType_ModifiedByID, 
            T.Name AS WebAccessType_Name, 
            T.Description AS WebAccessType_Description, 
            T.isDefault AS WebAccessType_IsDefault, 
            T.CanModifyBusinessContactInfo AS WebAccessType_CanModifyBusinessContactInfo, 
            T.CanModifyPersonnel AS WebAccessType_CanModifyPersonnel, 
            T.CanRequestBillLater AS WebAccessType_CanRequestBillLater, 
            True AS _from0
        FROM CallatorStoreContainer.WebAccessTypes AS T
    ) AS T1");
        }
        /// <summary>
        /// Maps Roles onto RoleSet with every column keeping its store name. WorkmansCompRate and
        /// WormansCompAveAll have to match the store columns and the entity properties character
        /// for character, so they change only together with both of those.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView271()
        {
            // SELECT VALUE makes each result item the constructed Role entity itself rather than a
            // one-column row wrapping it, which is the form every view in this class returns for
            // its entity set.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.RoleSet", @"
    SELECT VALUE -- Constructing RoleSet
        [Callator.Role](T1.Role_ID, T1.Role_Modified, T1.Role_ModifiedByID, T1.Role_Name, T1.Role_Description, T1.Role_WorkmansCompRate, T1.Role_WormansCompAveAll)
    FROM (
        SELECT 
            T.ID AS Role_ID, 
            T.Modified AS Role_Modified, 
            T.ModifiedByID AS Role_ModifiedByID, 
            T.Name AS Role_Name, 
            T.Description AS Role_Description, 
            T.WorkmansCompRate AS Role_WorkmansCompRate, 
            T.WormansCompAveAll AS Role_WormansCompAveAll, 
            True AS _from0
        FROM CallatorStoreContainer.Roles AS T
    ) AS T1");
        }
        /// <summary>
        /// Maps CompanyDivisionWebSiteLanguages onto CompanyDivisionWebSiteLanguageSet. The stored
        /// CompanyDivisionWebSiteID is renamed WebSiteID, and its value is the ID of a row in the
        /// CompanyDivisionWebSiteSet view below.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView272()
        {
            // RegionID, ContactUsEmailTemplateID and WebSiteID are carried only as scalar values.
            // No references are built, so nothing in this query checks that the rows they name
            // exist.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.CompanyDivisionWebSiteLanguageSet", @"
    SELECT VALUE -- Constructing CompanyDivisionWebSiteLanguageSet
        [Callator.CompanyDivisionWebSiteLanguage](T1.CompanyDivisionWebSiteLanguage_ID, T1.CompanyDivisionWebSiteLanguage_Modified, T1.CompanyDivisionWebSiteLanguage_ModifiedByID, T1.CompanyDivisionWebSiteLanguage_RegionID, T1.CompanyDivisionWebSiteLanguage_ContactUsEmailTemplateID, T1.CompanyDivisionWebSiteLanguage_WebSiteID)
    FROM (
        SELECT 
            T.ID AS CompanyDivisionWebSiteLanguage_ID, 
            T.Modified AS CompanyDivisionWebSiteLanguage_Modified, 
            T.ModifiedByID AS CompanyDivisionWebSiteLanguage_ModifiedByID, 
            T.RegionID AS CompanyDivisionWebSiteLanguage_RegionID, 
            T.ContactUsEmailTemplateID AS CompanyDivisionWebSiteLanguage_ContactUsEmailTemplateID, 
            T.CompanyDivisionWebSiteID AS CompanyDivisionWebSiteLanguage_WebSiteID, 
            True AS _from0
        FROM CallatorStoreContainer.CompanyDivisionWebSiteLanguages AS T
    ) AS T1");
        }
        /// <summary>
        /// Maps CompanyDivisionWebSites onto CompanyDivisionWebSiteSet, with 43 properties. All
        /// columns keep their store names except SupportCategoryID and SupportStatusID, which
        /// become DefaultSupportCategoryID and DefaultSupportStatusID. WebAccessTypeID holds the ID
        /// of a WebAccessTypeSet row.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView273()
        {
            // Only the argument order inside the constructor call must match the entity type. The
            // inner projection is referenced by alias, so its column order has no effect, though
            // here it follows the same sequence, which makes a missing or extra column easier to
            // spot when both lists are compared side by side.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.CompanyDivisionWebSiteSet", @"
    SELECT VALUE -- Constructing CompanyDivisionWebSiteSet
        [Callator.CompanyDivisionWebSite](T1.CompanyDivisionWebSite_ID, T1.CompanyDivisionWebSite_Modified, T1.CompanyDivisionWebSite_ModifiedByID, T1.CompanyDivisionWebSite_Name, T1.CompanyDivisionWebSite_URL, T1.CompanyDivisionWebSite_SSLURL, T1.CompanyDivisionWebSite_SendMailServer, T1.CompanyDivisionWebSite_SendMailSSL, T1.CompanyDivisionWebSite_SendMailPort, T1.CompanyDivisionWebSite_SendMailLogin, T1.CompanyDivisionWebSite_SendMailPassword, T1.CompanyDivisionWebSite_ContactUsCategoryID, T1.CompanyDivisionWebSite_ContactUsStatusID, T1.CompanyDivisionWebSite_RequestInformationCategoryID, T1.CompanyDivisionWebSite_RequestInformationStatusID, T1.CompanyDivisionWebSite_PriceListID, T1.CompanyDivisionWebSite_WebAccessTypeID, T1.CompanyDivisionWebSite_WebSiteAdminEmail, T1.CompanyDivisionWebSite_FacebookAppID, T1.CompanyDivisionWebSite_GoogleConnectID, T1.CompanyDivisionWebSite_CompanyDivisionID, T1.CompanyDivisionWebSite_WarehouseID, T1.CompanyDivisionWebSite_DefaultSupportCategoryID, T1.CompanyDivisionWebSite_DefaultSupportStatusID, T1.CompanyDivisionWebSite_SupportDocumentCategoryID, T1.CompanyDivisionWebSite_GoogleAdwordsID, T1.CompanyDivisionWebSite_GoogleAnalyticsID, T1.CompanyDivisionWebSite_CartAbandonedEmailTemplateID, T1.CompanyDivisionWebSite_GenericSendEmailAddress, T1.CompanyDivisionWebSite_TwitterAPIKey, T1.CompanyDivisionWebSite_LinkedInAPIKey, T1.CompanyDivisionWebSite_TwitterAccount, T1.CompanyDivisionWebSite_GoogleAPIKey, T1.CompanyDivisionWebSite_GoogleAPISecret, T1.CompanyDivisionWebSite_LinkedInAPISecret, T1.CompanyDivisionWebSite_FacebookAppSecret, T1.CompanyDivisionWebSite_TwitterAPISecret, T1.CompanyDivisionWebSite_MSNAPIKey, T1.CompanyDivisionWebSite_MSNAPISecret, T1.CompanyDivisionWebSite_YahooAPIKey, T1.CompanyDivisionWebSite_YahooAPISecret, T1.CompanyDivisionWebSite_MaxMindLicenseKey, T1.CompanyDivisionWebSite_MaxMindMaximumRiskScore)
    FROM (
        SELECT 
            T.ID AS CompanyDivisionWebSite_ID, 
            T.Modified AS CompanyDivisionWebSite_Modified, 
            T.ModifiedByID AS CompanyDivisionWebSite_ModifiedByID, 
            T.Name AS CompanyDivisionWebSite_Name, 
            T.URL AS CompanyDivisionWebSite_URL, 
            T.SSLURL AS CompanyDivisionWebSite_SSLURL, 
            T.SendMailServer AS CompanyDivisionWebSite_SendMailServer, 
            T.SendMailSSL AS CompanyDivisionWebSite_SendMailSSL, 
            T.SendMailPort AS CompanyDivisionWebSite_SendMailPort, 
            T.SendMailLogin AS CompanyDivisionWebSite_SendMailLogin, 
            T.SendMailPassword AS CompanyDivisionWebSite_SendMailPassword, 
            T.ContactUsCategoryID AS CompanyDivisionWebSite_ContactUsCategoryID, 
            T.ContactUsStatusID AS CompanyDivisionWebSite_ContactUsStatusID, 
            T.RequestInformationCategoryID AS CompanyDivisionWebSite_RequestInformationCategoryID, 
            T.RequestInformationStatusID AS CompanyDivisionWebSite_RequestInformationStatusID, 
            T.PriceListID AS CompanyDivisionWebSite_PriceListID, 
            T.WebAccessTypeID AS CompanyDivisionWebSite_WebAccessTypeID, 
            T.WebSiteAdminEmail AS CompanyDivisionWebSite_WebSiteAdminEmail, 
            T.FacebookAppID AS CompanyDivisionWebSite_FacebookAppID, 
            T.GoogleConnectID AS CompanyDivisionWebSite_GoogleConnectID, 
            T.CompanyDivisionID AS CompanyDivisionWebSite_CompanyDivisionID, 
            T.WarehouseID AS CompanyDivisionWebSite_WarehouseID, 
            T.SupportCategoryID AS CompanyDivisionWebSite_DefaultSupportCategoryID, 
            T.SupportStatusID AS CompanyDivisionWebSite_DefaultSupportStatusID, 
            T.SupportDocumentCategoryID AS CompanyDivisionWebSite_SupportDocumentCategoryID, 
            T.GoogleAdwordsID AS CompanyDivisionWebSite_GoogleAdwordsID, 
            T.GoogleAnalyticsID AS CompanyDivisionWebSite_GoogleAnalyticsID, 
            T.CartAbandonedEmailTemplateID AS CompanyDivisionWebSite_CartAbandonedEmailTemplateID, 
            T.GenericSendEmailAddress AS CompanyDivisionWebSite_GenericSendEmailAddress, 
            T.TwitterAPIKey AS CompanyDivisionWebSite_TwitterAPIKey, 
            T.LinkedInAPIKey AS CompanyDivisionWebSite_LinkedInAPIKey, 
            T.TwitterAccount AS CompanyDivisionWebSite_TwitterAccount, 
            T.GoogleAPIKey AS CompanyDivisionWebSite_GoogleAPIKey, 
            T.GoogleAPISecret AS CompanyDivisionWebSite_GoogleAPISecret, 
            T.LinkedInAPISecret AS CompanyDivisionWebSite_LinkedInAPISecret, 
            T.FacebookAppSecret AS CompanyDivisionWebSite_FacebookAppSecret, 
            T.TwitterAPISecret AS CompanyDivisionWebSite_TwitterAPISecret, 
            T.MSNAPIKey AS CompanyDivisionWebSite_MSNAPIKey, 
            T.MSNAPISecret AS CompanyDivisionWebSite_MSNAPISecret, 
            T.YahooAPIKey AS CompanyDivisionWebSite_YahooAPIKey, 
            T.YahooAPISecret AS CompanyDivisionWebSite_YahooAPISecret, 
            T.MaxMindLicenseKey AS CompanyDivisionWebSite_MaxMindLicenseKey, 
            T.MaxMindMaximumRiskScore AS CompanyDivisionWebSite_MaxMindMaximumRiskScore, 
            True AS _from0
        FROM CallatorStoreContainer.CompanyDivisionWebSites AS T
    ) AS T1");
        }
    }
    #endregion
    
}
