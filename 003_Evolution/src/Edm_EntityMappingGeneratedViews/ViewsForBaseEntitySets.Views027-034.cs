/*
 * Supplies eight mapping views. Each one is a pair: the name of a store entity set, and an Entity
 * SQL query that builds that set's rows from the conceptual sets in CallatorContainer. The methods
 * share no state. Each returns a new pair built from constant text, so the order in which they are
 * called does not matter. Seven of the views read a single conceptual entity set, rename its
 * properties through AS aliases, and pass the aliased values by position into the store type's
 * constructor. The UserTypeDetails view instead joins an entity set with an association set to
 * recover its foreign key column.
 */
namespace Edm_EntityMappingGeneratedViews
{
    using System;
    using System.Data.Mapping;
    using System.Linq;

    public sealed partial class ViewsForBaseEntitySetsF074580C89DC6B674643A476BD0CB503757907451FC2CEF3A35C95C073B50C3A : EntityViewContainer
    {
        /// <summary>
        /// Maps each CompanyDivisionEmployeeSet entity to one CompanyDivisionUsers row. The only
        /// rename is EmployeeID, which fills the store's UserID column, so an entity with
        /// EmployeeID 7 becomes a row whose UserID is 7. The query has no WHERE clause and no join,
        /// so there is exactly one store row per entity.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView27()
        {
            // The constructor arguments are positional and must follow the declared column order
            // of Callator.Store.CompanyDivisionUsers; the inner aliases only name the values.
            // The _from0 flag is always True here because there is a single source set.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.CompanyDivisionUsers", @"
    SELECT VALUE -- Constructing CompanyDivisionUsers
        [Callator.Store.CompanyDivisionUsers](T1.CompanyDivisionUsers_ID, T1.CompanyDivisionUsers_Modified, T1.CompanyDivisionUsers_ModifiedByID, T1.CompanyDivisionUsers_CompanyDivisionID, T1.CompanyDivisionUsers_UserID, T1.CompanyDivisionUsers_Extension)
    FROM (
        SELECT 
            T.ID AS CompanyDivisionUsers_ID, 
            T.Modified AS CompanyDivisionUsers_Modified, 
            T.ModifiedByID AS CompanyDivisionUsers_ModifiedByID, 
            T.CompanyDivisionID AS CompanyDivisionUsers_CompanyDivisionID, 
            T.EmployeeID AS CompanyDivisionUsers_UserID, 
            T.Extension AS CompanyDivisionUsers_Extension, 
            True AS _from0
        FROM CallatorContainer.CompanyDivisionEmployeeSet AS T
    ) AS T1");
        }

        /// <summary>
        /// Builds the Users view from EmployeeSet, renaming several properties on the way.
        /// SuperiorID fills OwnerID, SecurityProfileID fills UserTypeID and Name fills FullName.
        /// HomePhone1, Phone1, Phone1Ext and Fax1 fill HomePhone, BusinessPhone, BusinessExt and
        /// Fax. To add a store column, add it both to the inner SELECT and at the matching position
        /// in the constructor list; adding it to only one breaks the positional match.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView28()
        {
            // The number is only a starting capacity. If the appended text is longer, the builder
            // grows, so changing the number affects allocation but never the returned string.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(8814);
            // Two values, DefaultAppointmentView and FamilyStatus, are cast to Edm.Byte so the
            // constructed row gets byte values in those positions; every other property passes
            // through uncast. The inner SELECT also carries the _from0 flag, which the outer
            // constructor never reads.
            builder.Append(@"
    SELECT VALUE -- Constructing Users
        [Callator.Store.Users](T1.Users_ID, T1.Users_Modified, T1.Users_ModifiedByID, T1.Users_OwnerID, T1.Users_UserName, T1.Users_Password, T1.Users_FullName, T1.Users_UserTypeID, T1.Users_Sex, T1.Users_Address, T1.Users_Note, T1.Users_ProductWebsite, T1.Users_checkEmailInterval, T1.Users_Email, T1.Users_TerritoryID, T1.Users_Signature, T1.Users_SignatureAlways, T1.Users_isManager, T1.Users_ActivationDate, T1.Users_DeactivationDate, T1.Users_HomePhone, T1.Users_BusinessPhone, T1.Users_BusinessExt, T1.Users_Fax, T1.Users_Pager, T1.Users_PagerExt, T1.Users_Cell, T1.Users_ConfirmDeletions, T1.Users_MillageReembursement, T1.Users_checkEmailOnStart, T1.Users_DefaultAppointmentView, T1.Users_FamilyStatus, T1.Users_JobTitle, T1.Users_RoleID, T1.Users_Department, T1.Users_BirthDay, T1.Users_SIN, T1.Users_Assistant, T1.Users_Anniversary, T1.Users_HomeEmail, T1.Users_Manager, T1.Users_Spouse, T1.Users_CollabrativeDays, T1.Users_PlanningDays, T1.Users_ConfirmAdditions, T1.Users_ConfirmUpdates, T1.Users_DefaultTerritoryID, T1.Users_DefaultSendPlainText, T1.Users_DefaultAppointmentCategoryID, T1.Users_DefaultTaskCategoryID, T1.Users_NotifyNewIncident, T1.Users_NotifyNewOrder, T1.Users_BillingProductID, T1.Users_ShowToday, T1.Users_ProfileID, T1.Users_ShowFullDayUnavailable, T1.Users_ShowSelfOnly, T1.Users_UseOutlookSync, T1.Users_OutlookAppointmentsImport, T1.Users_OutlookAppointmentsPush, T1.Users_OutlookAppointmentsPushDate, T1.Users_OutlookContactImport, T1.Users_OutlookContactPushDate, T1.Users_OutlookContactPushType, T1.Users_OutlookContactSaveNew, T1.Users_OutlookEmployeePush, T1.Users_OutlookSyncDate, T1.Users_OutlookTaskImport, T1.Users_OutlookTaskPush, T1.Users_OutlookTaskPushDate, T1.Users_CheckSpellingOnSend, T1.Users_AppointmentOrder, T1.Users_CollabrativeCalendar, T1.Users_DayCalendar, T1.Users_MonthCalendar, T1.Users_PopupEmailErrors, T1.Users_PopupSyncErrors, T1.Users_PopupUpdateErrors, T1.Users_RespondToReadReceipts, T1.Users_DefaultEmailTaskCategoryID, T1.Users_DefaultNotifyAppointments, T1.Users_SyncEmail, T1.Users_KeepContactEmailRecordDefault, T1.Users_NotifyInvoiceReminders, T1.Users_NotifyPOL, T1.Users_AREntryType, T1.Users_ExchangeDomain, T1.Users_ExchangeLogin, T1.Users_ExchangePassword, T1.Users_ExchangeServiceUrl, T1.Users_ExchangeSyncInterval, T1.Users_UseExchangeSync, T1.Users_DefaultContactIndividual, T1.Users_BloodType, T1.Users_CountryIdentID, T1.Users_MaritalStatusChanged, T1.Users_NationalityID, T1.Users_PreviousNationalityID, T1.Users_ReceivesSocialSecurity, T1.Users_ReligionID, T1.Users_Status, T1.Users_WebAccessTypeID, T1.Users_WeekCalendar, T1.Users_WorkWeekCalendar, T1.Users_NotifyPOs, T1.Users_ADDomain)
    FROM (
        SELECT 
            T.ID AS Users_ID, 
            T.Modified AS Users_Modified, 
            T.ModifiedByID AS Users_ModifiedByID, 
            T.SuperiorID AS Users_OwnerID, 
            T.UserName AS Users_UserName, 
            T.Password AS Users_Password, 
            T.Name AS Users_FullName, 
            T.SecurityProfileID AS Users_UserTypeID, 
            T.Sex AS Users_Sex, 
            T.Address AS Users_Address, 
            T.Note AS Users_Note, 
            T.ProductWebsite AS Users_ProductWebsite, 
            T.checkEmailInterval AS Users_checkEmailInterval, 
            T.Email AS Users_Email, 
            T.TerritoryID AS Users_TerritoryID, 
            T.Signature AS Users_Signature, 
            T.SignatureAlways AS Users_SignatureAlways, 
            T.isManager AS Users_isManager, 
            T.ActivationDate AS Users_ActivationDate, 
            T.DeactivationDate AS Users_DeactivationDate, 
            T.HomePhone1 AS Users_HomePhone, 
            T.Phone1 AS Users_BusinessPhone, 
            T.Phone1Ext AS Users_BusinessExt, 
            T.Fax1 AS Users_Fax, 
            T.Pager AS Users_Pager, 
            T.PagerExt AS Users_PagerExt, 
            T.Cell AS Users_Cell, 
            T.ConfirmDeletions AS Users_ConfirmDeletions, 
            T.MillageReembursement AS Users_MillageReembursement, 
            T.checkEmailOnStart AS Users_checkEmailOnStart, 
            CAST(T.DefaultAppointmentView AS [Edm.Byte]) AS Users_DefaultAppointmentView, 
            CAST(T.FamilyStatus AS [Edm.Byte]) AS Users_FamilyStatus, 
            T.JobTitle AS Users_JobTitle, 
            T.RoleID AS Users_RoleID, 
            T.Department AS Users_Department, 
            T.BirthDay AS Users_BirthDay, 
            T.SIN AS Users_SIN, 
            T.Assistant AS Users_Assistant, 
            T.Anniversary AS Users_Anniversary, 
            T.HomeEmail AS Users_HomeEmail, 
            T.Manager AS Users_Manager, 
            T.Spouse AS Users_Spouse, 
            T.CollabrativeDays AS Users_CollabrativeDays, 
            T.PlanningDays AS Users_PlanningDays, 
            T.ConfirmAdditions AS Users_ConfirmAdditions, 
            T.ConfirmUpdates AS Users_ConfirmUpdates, 
            T.DefaultTerritoryID AS Users_DefaultTerritoryID, 
            T.DefaultSendPlainText AS Users_DefaultSendPlainText, 
            T.DefaultAppointmentCategoryID AS Users_DefaultAppointmentCategoryID, 
            T.DefaultTaskCategoryID AS Users_DefaultTaskCategoryID, 
            T.NotifyNewIncident AS Users_NotifyNewIncident, 
            T.NotifyNewOrder AS Users_NotifyNewOrder, 
            T.BillingProductID AS Users_BillingProductID, 
            T.ShowToday AS Users_ShowToday, 
            T.ProfileID AS Users_ProfileID, 
            T.ShowFullDayUnavailable AS Users_ShowFullDayUnavailable, 
            T.ShowSelfOnly AS Users_ShowSelfOnly, 
            T.UseOutlookSync AS Users_UseOutlookSync, 
            T.OutlookAppointmentsImport AS Users_OutlookAppointmentsImport, 
            T.OutlookAppointmentsPush AS Users_OutlookAppointmentsPush, 
            T.OutlookAppointmentsPushDate AS Users_OutlookAppointmentsPushDate, 
            T.OutlookContactImport AS Users_OutlookContactImport, 
            T.OutlookContactPushDate AS Users_OutlookContactPushDate, 
            T.OutlookContactPushType AS Users_OutlookContactPushType, 
            T.OutlookContactSaveNew AS Users_OutlookContactSaveNew, 
            T.OutlookEmployeePush AS Users_OutlookEmployeePush, 
            T.OutlookSyncDate AS Users_OutlookSyncDate, 
            T.OutlookTaskImport AS Users_OutlookTaskImport, 
            T.OutlookTaskPush AS Users_OutlookTaskPush, 
            T.OutlookTaskPushDate AS Users_OutlookTaskPushDate, 
            T.CheckSpellingOnSend AS Users_CheckSpellingOnSend, 
            T.AppointmentOrder AS Users_AppointmentOrder, 
            T.CollabrativeCalendar AS Users_CollabrativeCalendar, 
            T.DayCalendar AS Users_DayCalendar, 
            T.MonthCalendar AS Users_MonthCalendar, 
            T.PopupEmailErrors AS Users_PopupEmailErrors, 
            T.PopupSyncErrors AS Users_PopupSyncErrors, 
            T.PopupUpdateErrors AS Users_PopupUpdateErrors, 
            T.RespondToReadReceipts AS Users_RespondToReadReceipts, 
            T.DefaultEmailTaskCategoryID AS Users_DefaultEmailTaskCategoryID, 
            T.DefaultNotifyAppointments AS Users_DefaultNotifyAppointments, 
            T.SyncEmail AS Users_SyncEmail, 
            T.KeepContactEmailRecordDefault AS Users_KeepContactEmailRecordDefault, 
            T.NotifyInvoiceReminders AS Users_NotifyInvoiceReminders, 
            T.NotifyPOL AS Users_NotifyPOL, 
            T.AREntryType AS Users_AREntryType, 
            T.ExchangeDomain AS Users_ExchangeDomain, 
            T.ExchangeLogin AS Users_ExchangeLogin, 
            T.ExchangePassword AS Users_ExchangePassword, 
            T.ExchangeServiceUrl AS Users_ExchangeServiceUrl, 
            T.ExchangeSyncInterval AS Users_ExchangeSyncInterval, 
            T.UseExchangeSync AS Users_UseExchangeSync, 
            T.DefaultContactIndividual AS Users_DefaultContactIndividual, 
            T.BloodType AS Users_BloodType, 
            T.CountryIdentID AS Users_CountryIdentID, 
            T.MaritalStatusChanged AS Users_MaritalStatusChanged, 
            T.NationalityID AS Users_NationalityID, 
            T.PreviousNationalityID AS Users_PreviousNationalityID, 
            T.ReceivesSocialSecurity AS Users_ReceivesSocialSecurity, 
            T.ReligionID AS Users_ReligionID, 
            T.Status AS Users_Status, 
            T.WebAccessTypeID AS Users_WebAccessTypeID, 
            T.WeekCalendar AS Users_WeekCalendar, 
            T.WorkWeekCalendar AS Users_WorkWeekCalendar, 
            T.NotifyPOs AS Users_NotifyPOs, 
            T.ADDomain AS Users_ADDomain, 
            True AS _from0
        FROM CallatorContainer.EmployeeSet AS T
    ) AS T1");
            // The key must match the store entity set name exactly, here
            // "CallatorStoreContainer.Users"; the view is matched to its set by this string, so
            // a renamed container or set leaves the view unmatched.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.Users", builder.ToString());
        }

        /// <summary>
        /// Unlike the other views here, this one needs two conceptual sources to build a
        /// UserTypeDetails row. The detail's own values come from SecurityProfileDetailSet. Its
        /// UserTypeID comes from the FK_UserTypeDetails_UserTypes association, because the entity
        /// set supplies no such property in this query. For example, a detail with ID 5 that is
        /// linked to a user type with ID 2 yields a row with ID 5 and UserTypeID 2.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView29()
        {
            // T1 reads the key of each end of the association, and T2 reads the entity's scalar
            // properties. The INNER JOIN on ID pairs them, so a detail entity with no association
            // row produces no store row. ID and UserTypeID are taken from T1 and the rest from T2.
            // Both _from flags are carried through but not passed to the constructor. In T2, Value
            // is bracketed to escape it, since Entity SQL also uses VALUE as a keyword in SELECT
            // VALUE.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.UserTypeDetails", @"
    SELECT VALUE -- Constructing UserTypeDetails
        [Callator.Store.UserTypeDetails](T3.UserTypeDetails_ID, T3.UserTypeDetails_Modified, T3.UserTypeDetails_ModifiedByID, T3.UserTypeDetails_Value, T3.UserTypeDetails_UserTypeID, T3.UserTypeDetails_Name)
    FROM (
        SELECT T1.UserTypeDetails_ID, T2.UserTypeDetails_Modified, T2.UserTypeDetails_ModifiedByID, T2.UserTypeDetails_Value, T1.UserTypeDetails_UserTypeID, T2.UserTypeDetails_Name, T2._from0, T1._from1
        FROM  (
            SELECT 
                Key(T.UserTypeDetails).ID AS UserTypeDetails_ID, 
                Key(T.UserTypes).ID AS UserTypeDetails_UserTypeID, 
                True AS _from1
            FROM CallatorContainer.FK_UserTypeDetails_UserTypes AS T) AS T1
            INNER JOIN (
            SELECT 
                T.ID AS UserTypeDetails_ID, 
                T.Modified AS UserTypeDetails_Modified, 
                T.ModifiedByID AS UserTypeDetails_ModifiedByID, 
                T.[Value] AS UserTypeDetails_Value, 
                T.Name AS UserTypeDetails_Name, 
                True AS _from0
            FROM CallatorContainer.SecurityProfileDetailSet AS T) AS T2
            ON T1.UserTypeDetails_ID = T2.UserTypeDetails_ID
    ) AS T3");
        }

        /// <summary>
        /// Builds one UserTypes row per SecurityProfileSet entity. The only rename is
        /// Administrator, which fills the store's isAdmin column; every other property keeps its
        /// name apart from the UserTypes_ alias prefix.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView30()
        {
            // The key CallatorStoreContainer.UserTypes ties this text to the store set. The seven
            // constructor arguments must stay in the same order as the store type's declared
            // columns.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.UserTypes", @"
    SELECT VALUE -- Constructing UserTypes
        [Callator.Store.UserTypes](T1.UserTypes_ID, T1.UserTypes_Modified, T1.UserTypes_ModifiedByID, T1.UserTypes_Name, T1.UserTypes_Description, T1.UserTypes_isAdmin, T1.UserTypes_Notes)
    FROM (
        SELECT 
            T.ID AS UserTypes_ID, 
            T.Modified AS UserTypes_Modified, 
            T.ModifiedByID AS UserTypes_ModifiedByID, 
            T.Name AS UserTypes_Name, 
            T.Description AS UserTypes_Description, 
            T.Administrator AS UserTypes_isAdmin, 
            T.Notes AS UserTypes_Notes, 
            True AS _from0
        FROM CallatorContainer.SecurityProfileSet AS T
    ) AS T1");
        }

        /// <summary>
        /// Builds one EmailFolders row per EmailFolderSet entity. EmployeeID fills UserID,
        /// ParentFolderID fills ParentID and StartUpFolder fills isStartUpFolder; the remaining
        /// properties keep their names.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView31()
        {
            // The query does no filtering, so nested folders, whose ParentID refers to another
            // folder's ID, are emitted flat as independent rows. Order and hierarchy are not
            // enforced in this text.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.EmailFolders", @"
    SELECT VALUE -- Constructing EmailFolders
        [Callator.Store.EmailFolders](T1.EmailFolders_ID, T1.EmailFolders_Modified, T1.EmailFolders_ModifiedByID, T1.EmailFolders_UserID, T1.EmailFolders_ParentID, T1.EmailFolders_Name, T1.EmailFolders_Description, T1.EmailFolders_isStartUpFolder, T1.EmailFolders_Type, T1.EmailFolders_LastUid, T1.EmailFolders_LastChecked, T1.EmailFolders_Criteria)
    FROM (
        SELECT 
            T.ID AS EmailFolders_ID, 
            T.Modified AS EmailFolders_Modified, 
            T.ModifiedByID AS EmailFolders_ModifiedByID, 
            T.EmployeeID AS EmailFolders_UserID, 
            T.ParentFolderID AS EmailFolders_ParentID, 
            T.Name AS EmailFolders_Name, 
            T.Description AS EmailFolders_Description, 
            T.StartUpFolder AS EmailFolders_isStartUpFolder, 
            T.Type AS EmailFolders_Type, 
            T.LastUid AS EmailFolders_LastUid, 
            T.LastChecked AS EmailFolders_LastChecked, 
            T.Criteria AS EmailFolders_Criteria, 
            True AS _from0
        FROM CallatorContainer.EmailFolderSet AS T
    ) AS T1");
        }

        /// <summary>
        /// Builds one WebAccessTypes row per WebAccessTypeSet entity. The only change is case, with
        /// IsDefault filling isDefault. The three Can flags pass through under their own names.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView32()
        {
            // Entity SQL resolves identifiers without regard to case, so the IsDefault and
            // isDefault spellings matter here only as labels. The constructor's argument position
            // is what decides which column each value lands in.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.WebAccessTypes", @"
    SELECT VALUE -- Constructing WebAccessTypes
        [Callator.Store.WebAccessTypes](T1.WebAccessTypes_ID, T1.WebAccessTypes_Modified, T1.WebAccessTypes_ModifiedByID, T1.WebAccessTypes_Name, T1.WebAccessTypes_Description, T1.WebAccessTypes_isDefault, T1.WebAccessTypes_CanModifyBusinessContactInfo, T1.WebAccessTypes_CanModifyPersonnel, T1.WebAccessTypes_CanRequestBillLater)
    FROM (
        SELECT 
            T.ID AS WebAccessTypes_ID, 
            T.Modified AS WebAccessTypes_Modified, 
            T.ModifiedByID AS WebAccessTypes_ModifiedByID, 
            T.Name AS WebAccessTypes_Name, 
            T.Description AS WebAccessTypes_Description, 
            T.IsDefault AS WebAccessTypes_isDefault, 
            T.CanModifyBusinessContactInfo AS WebAccessTypes_CanModifyBusinessContactInfo, 
            T.CanModifyPersonnel AS WebAccessTypes_CanModifyPersonnel, 
            T.CanRequestBillLater AS WebAccessTypes_CanRequestBillLater, 
            True AS _from0
        FROM CallatorContainer.WebAccessTypeSet AS T
    ) AS T1");
        }

        /// <summary>
        /// Builds one Roles row per RoleSet entity with no property renamed, only the Roles_ alias
        /// prefix added. WormansCompAveAll keeps that exact spelling on both sides. It must match
        /// the name used in each set, so correcting it in only one place would break the mapping.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView33()
        {
            // Seven values go into the Roles constructor, in the order ID, Modified, ModifiedByID,
            // Name, Description, WorkmansCompRate, WormansCompAveAll. Inserting a column in the
            // middle shifts every later argument.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.Roles", @"
    SELECT VALUE -- Constructing Roles
        [Callator.Store.Roles](T1.Roles_ID, T1.Roles_Modified, T1.Roles_ModifiedByID, T1.Roles_Name, T1.Roles_Description, T1.Roles_WorkmansCompRate, T1.Roles_WormansCompAveAll)
    FROM (
        SELECT 
            T.ID AS Roles_ID, 
            T.Modified AS Roles_Modified, 
            T.ModifiedByID AS Roles_ModifiedByID, 
            T.Name AS Roles_Name, 
            T.Description AS Roles_Description, 
            T.WorkmansCompRate AS Roles_WorkmansCompRate, 
            T.WormansCompAveAll AS Roles_WormansCompAveAll, 
            True AS _from0
        FROM CallatorContainer.RoleSet AS T
    ) AS T1");
        }

        /// <summary>
        /// Builds one CompanyDivisionWebSiteLanguages row per CompanyDivisionWebSiteLanguageSet
        /// entity. WebSiteID fills the store's CompanyDivisionWebSiteID column; RegionID and
        /// ContactUsEmailTemplateID pass through unchanged.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView34()
        {
            // As with the other single-set views, the outer SELECT VALUE builds a typed store row
            // rather than a record, so each value must match its constructor parameter's type.
            // That is why no aliasing alone can change a column's type here.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.CompanyDivisionWebSiteLanguages", @"
    SELECT VALUE -- Constructing CompanyDivisionWebSiteLanguages
        [Callator.Store.CompanyDivisionWebSiteLanguages](T1.CompanyDivisionWebSiteLanguages_ID, T1.CompanyDivisionWebSiteLanguages_Modified, T1.CompanyDivisionWebSiteLanguages_ModifiedByID, T1.CompanyDivisionWebSiteLanguages_CompanyDivisionWebSiteID, T1.CompanyDivisionWebSiteLanguages_RegionID, T1.CompanyDivisionWebSiteLanguages_ContactUsEmailTemplateID)
    FROM (
        SELECT 
            T.ID AS CompanyDivisionWebSiteLanguages_ID, 
            T.Modified AS CompanyDivisionWebSiteLanguages_Modified, 
            T.ModifiedByID AS CompanyDivisionWebSiteLanguages_ModifiedByID, 
            T.WebSiteID AS CompanyDivisionWebSiteLanguages_CompanyDivisionWebSiteID, 
            T.RegionID AS CompanyDivisionWebSiteLanguages_RegionID, 
            T.ContactUsEmailTemplateID AS CompanyDivisionWebSiteLanguages_ContactUsEmailTemplateID, 
            True AS _from0
        FROM CallatorContainer.CompanyDivisionWebSiteLanguageSet AS T
    ) AS T1");
        }
    }
}
