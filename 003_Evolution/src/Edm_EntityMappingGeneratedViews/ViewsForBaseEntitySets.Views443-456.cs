/*
 * Supplies Entity Framework with prebuilt query views for fourteen entity sets of one conceptual
 * container, through a partial subclass of EntityViewContainer. Each private method returns a new
 * key-value pair built from constant strings: the key names a conceptual entity set, and the value
 * is an Entity SQL query over one store table. Each query uses an inner SELECT to rename the store
 * columns, then builds entities with a positional type constructor. The methods share no state, so
 * call order does not matter. Several views cast store columns to conceptual enum types or read a
 * store table with a different name.
 */
namespace Edm_EntityMappingGeneratedViews
{
    using System;
    using System.Data.Metadata.Edm;
    using System.Data.Mapping;
    using System.Collections.Generic;
    using System.Collections.Generic;
    
    /// <summary>
    /// Implements view container for computing query and update views for CallatorContainer.
    /// </summary>
    ///<hash>F074580C89DC6B674643A476BD0CB503757907451FC2CEF3A35C95C073B50C3A</hash>
    public sealed partial class ViewsForBaseEntitySetsF074580C89DC6B674643A476BD0CB503757907451FC2CEF3A35C95C073B50C3A : EntityViewContainer
    {
        /// <summary>
        /// Get view for extent CompanyDivisionWebSitePaymentTypeOverrides.
        /// </summary>
        /// <returns>KeyValuePair with key 'CallatorContainer.CompanyDivisionWebSitePaymentTypeOverrides'</returns>
        private KeyValuePair<string, string> GetView443()
        {
            // The key must match the qualified entity set name exactly, because it is the lookup
            // key for this view. The query has no WHERE clause, so each store row becomes one
            // entity. Constructor arguments in Entity SQL are positional, so this list must follow
            // the entity type's property order, not the inner SELECT order. The constant _from0
            // column is selected but never passed to the constructor. Adding a property to the
            // entity means adding both an aliased column in the inner SELECT and an argument in
            // the matching position.
            return new KeyValuePair<string, string>("CallatorContainer.CompanyDivisionWebSitePaymentTypeOverrides", @"
    SELECT VALUE -- Constructing CompanyDivisionWebSitePaymentTypeOverrides
        [Callator.CompanyDivisionWebSitePaymentTypeOverride](T1.CompanyDivisionWebSitePaymentTypeOverride_ID, T1.CompanyDivisionWebSitePaymentTypeOverride_Modified, T1.CompanyDivisionWebSitePaymentTypeOverride_ModifiedByID, T1.CompanyDivisionWebSitePaymentTypeOverride_CompanyDivisionWebsiteID, T1.CompanyDivisionWebSitePaymentTypeOverride_CustomCtrlArgs, T1.CompanyDivisionWebSitePaymentTypeOverride_DisplayName, T1.CompanyDivisionWebSitePaymentTypeOverride_PaymentTypeID, T1.CompanyDivisionWebSitePaymentTypeOverride_WebCtrlSrc, T1.CompanyDivisionWebSitePaymentTypeOverride_WebsiteDisplayRank, T1.CompanyDivisionWebSitePaymentTypeOverride_WebsiteEnabled)
    FROM (
        SELECT 
            T.ID AS CompanyDivisionWebSitePaymentTypeOverride_ID, 
            T.Modified AS CompanyDivisionWebSitePaymentTypeOverride_Modified, 
            T.ModifiedByID AS CompanyDivisionWebSitePaymentTypeOverride_ModifiedByID, 
            T.CompanyDivisionWebsiteID AS CompanyDivisionWebSitePaymentTypeOverride_CompanyDivisionWebsiteID, 
            T.CustomCtrlArgs AS CompanyDivisionWebSitePaymentTypeOverride_CustomCtrlArgs, 
            T.DisplayName AS CompanyDivisionWebSitePaymentTypeOverride_DisplayName, 
            T.PaymentTypeID AS CompanyDivisionWebSitePaymentTypeOverride_PaymentTypeID, 
            T.WebCtrlSrc AS CompanyDivisionWebSitePaymentTypeOverride_WebCtrlSrc, 
            T.WebsiteDisplayRank AS CompanyDivisionWebSitePaymentTypeOverride_WebsiteDisplayRank, 
            T.WebsiteEnabled AS CompanyDivisionWebSitePaymentTypeOverride_WebsiteEnabled, 
            True AS _from0
        FROM CallatorStoreContainer.CompanyDivisionWebSitePaymentTypeOverrides AS T
    ) AS T1");
        }

        /// <summary>
        /// Get view for extent ProjectTemplateDetails.
        /// </summary>
        /// <returns>KeyValuePair with key 'CallatorContainer.ProjectTemplateDetails'</returns>
        private KeyValuePair<string, string> GetView444()
        {
            // Two store columns are renamed here, so the entity's property names do not match the
            // table. ProjectTemplateID becomes TemplateID, and TemplateItemID becomes EventID. A
            // maintainer renaming either store column must change only the left side of its AS
            // clause; renaming an entity property means changing the alias and its constructor
            // argument together. The other five columns keep their names.
            return new KeyValuePair<string, string>("CallatorContainer.ProjectTemplateDetails", @"
    SELECT VALUE -- Constructing ProjectTemplateDetails
        [Callator.ProjectTemplateDetail](T1.ProjectTemplateDetail_ID, T1.ProjectTemplateDetail_Modified, T1.ProjectTemplateDetail_ModifiedByID, T1.ProjectTemplateDetail_ParentID, T1.ProjectTemplateDetail_TemplateID, T1.ProjectTemplateDetail_Rank, T1.ProjectTemplateDetail_EventID)
    FROM (
        SELECT 
            T.ID AS ProjectTemplateDetail_ID, 
            T.Modified AS ProjectTemplateDetail_Modified, 
            T.ModifiedByID AS ProjectTemplateDetail_ModifiedByID, 
            T.ParentID AS ProjectTemplateDetail_ParentID, 
            T.ProjectTemplateID AS ProjectTemplateDetail_TemplateID, 
            T.Rank AS ProjectTemplateDetail_Rank, 
            T.TemplateItemID AS ProjectTemplateDetail_EventID, 
            True AS _from0
        FROM CallatorStoreContainer.ProjectTemplateDetails AS T
    ) AS T1");
        }

        /// <summary>
        /// Get view for extent ProjectTemplateContactPersons.
        /// </summary>
        /// <returns>KeyValuePair with key 'CallatorContainer.ProjectTemplateContactPersons'</returns>
        private KeyValuePair<string, string> GetView445()
        {
            // The entity set and its store table have different names: rows come from the store
            // table ProjectTemplateMemberPersons. MemberPersonID is exposed as ContactPersonID.
            // The Type column is cast to the conceptual enum TaskAssigneeTypes, so the stored
            // value must convert to that enum type for materialization to succeed. Changing the
            // enum's underlying type means checking this cast as well.
            return new KeyValuePair<string, string>("CallatorContainer.ProjectTemplateContactPersons", @"
    SELECT VALUE -- Constructing ProjectTemplateContactPersons
        [Callator.ProjectTemplateContactPerson](T1.ProjectTemplateContactPerson_ID, T1.ProjectTemplateContactPerson_Modified, T1.ProjectTemplateContactPerson_ModifiedByID, T1.ProjectTemplateContactPerson_ContactPersonID, T1.ProjectTemplateContactPerson_TemplateID, T1.ProjectTemplateContactPerson_Type)
    FROM (
        SELECT 
            T.ID AS ProjectTemplateContactPerson_ID, 
            T.Modified AS ProjectTemplateContactPerson_Modified, 
            T.ModifiedByID AS ProjectTemplateContactPerson_ModifiedByID, 
            T.MemberPersonID AS ProjectTemplateContactPerson_ContactPersonID, 
            T.ProjectTemplateID AS ProjectTemplateContactPerson_TemplateID, 
            CAST(T.Type AS [Callator.TaskAssigneeTypes]) AS ProjectTemplateContactPerson_Type, 
            True AS _from0
        FROM CallatorStoreContainer.ProjectTemplateMemberPersons AS T
    ) AS T1");
        }

        /// <summary>
        /// Get view for extent ProjectTemplateProducts.
        /// </summary>
        /// <returns>KeyValuePair with key 'CallatorContainer.ProjectTemplateProducts'</returns>
        private KeyValuePair<string, string> GetView446()
        {
            // This is a one-to-one mapping of the ProjectTemplateProducts table, apart from
            // ProjectTemplateID, which is exposed as TemplateID. Note comes before ProductID in
            // the constructor, which matches the inner SELECT here. Because arguments are matched
            // by position, reordering the entity's properties still means reordering this list,
            // even when every name matches.
            return new KeyValuePair<string, string>("CallatorContainer.ProjectTemplateProducts", @"
    SELECT VALUE -- Constructing ProjectTemplateProducts
        [Callator.ProjectTemplateProduct](T1.ProjectTemplateProduct_ID, T1.ProjectTemplateProduct_Modified, T1.ProjectTemplateProduct_ModifiedByID, T1.ProjectTemplateProduct_Note, T1.ProjectTemplateProduct_ProductID, T1.ProjectTemplateProduct_TemplateID)
    FROM (
        SELECT 
            T.ID AS ProjectTemplateProduct_ID, 
            T.Modified AS ProjectTemplateProduct_Modified, 
            T.ModifiedByID AS ProjectTemplateProduct_ModifiedByID, 
            T.Note AS ProjectTemplateProduct_Note, 
            T.ProductID AS ProjectTemplateProduct_ProductID, 
            T.ProjectTemplateID AS ProjectTemplateProduct_TemplateID, 
            True AS _from0
        FROM CallatorStoreContainer.ProjectTemplateProducts AS T
    ) AS T1");
        }

        /// <summary>
        /// Get view for extent ProjectTemplates.
        /// </summary>
        /// <returns>KeyValuePair with key 'CallatorContainer.ProjectTemplates'</returns>
        private KeyValuePair<string, string> GetView447()
        {
            // Every column of ProjectTemplates keeps its store name behind the entity prefix, with
            // no casts. Other views refer to this type's ID through renamed columns: TemplateID in
            // the detail, contact-person, product and employee views. Changing this type's key
            // column therefore affects how those columns are read.
            return new KeyValuePair<string, string>("CallatorContainer.ProjectTemplates", @"
    SELECT VALUE -- Constructing ProjectTemplates
        [Callator.ProjectTemplate](T1.ProjectTemplate_ID, T1.ProjectTemplate_Modified, T1.ProjectTemplate_ModifiedByID, T1.ProjectTemplate_CategoryID, T1.ProjectTemplate_Description, T1.ProjectTemplate_Name, T1.ProjectTemplate_Subject)
    FROM (
        SELECT 
            T.ID AS ProjectTemplate_ID, 
            T.Modified AS ProjectTemplate_Modified, 
            T.ModifiedByID AS ProjectTemplate_ModifiedByID, 
            T.CategoryID AS ProjectTemplate_CategoryID, 
            T.Description AS ProjectTemplate_Description, 
            T.Name AS ProjectTemplate_Name, 
            T.Subject AS ProjectTemplate_Subject, 
            True AS _from0
        FROM CallatorStoreContainer.ProjectTemplates AS T
    ) AS T1");
        }

        /// <summary>
        /// Get view for extent ProjectTemplateEmployees.
        /// </summary>
        /// <returns>KeyValuePair with key 'CallatorContainer.ProjectTemplateEmployees'</returns>
        private KeyValuePair<string, string> GetView448()
        {
            // This view reads the store table ProjectTemplateUsers and exposes UserID as
            // EmployeeID, so "employee" in the conceptual model corresponds to "user" in the
            // store. EmployeeID is the last constructor argument, after the cast Type, and the
            // inner SELECT follows the same order. Type is cast to TaskAssigneeTypes, the same
            // enum the contact-person view uses.
            return new KeyValuePair<string, string>("CallatorContainer.ProjectTemplateEmployees", @"
    SELECT VALUE -- Constructing ProjectTemplateEmployees
        [Callator.ProjectTemplateEmployee](T1.ProjectTemplateEmployee_ID, T1.ProjectTemplateEmployee_Modified, T1.ProjectTemplateEmployee_ModifiedByID, T1.ProjectTemplateEmployee_TemplateID, T1.ProjectTemplateEmployee_Type, T1.ProjectTemplateEmployee_EmployeeID)
    FROM (
        SELECT 
            T.ID AS ProjectTemplateEmployee_ID, 
            T.Modified AS ProjectTemplateEmployee_Modified, 
            T.ModifiedByID AS ProjectTemplateEmployee_ModifiedByID, 
            T.ProjectTemplateID AS ProjectTemplateEmployee_TemplateID, 
            CAST(T.Type AS [Callator.TaskAssigneeTypes]) AS ProjectTemplateEmployee_Type, 
            T.UserID AS ProjectTemplateEmployee_EmployeeID, 
            True AS _from0
        FROM CallatorStoreContainer.ProjectTemplateUsers AS T
    ) AS T1");
        }

        /// <summary>
        /// Get view for extent EventContactPersons.
        /// </summary>
        /// <returns>KeyValuePair with key 'CallatorContainer.EventContactPersons'</returns>
        private KeyValuePair<string, string> GetView449()
        {
            // The store table EventMemberPersons backs this set. MemberPersonID becomes
            // ContactPersonID, which matches the project-template contact-person view. This view
            // casts a column named Role rather than Type to TaskAssigneeTypes. TimeFrom and TimeTo
            // pass through unconverted. In the constructor, TimeFrom comes before EventID and
            // TimeTo after it, so positional order matters more than grouping here.
            return new KeyValuePair<string, string>("CallatorContainer.EventContactPersons", @"
    SELECT VALUE -- Constructing EventContactPersons
        [Callator.EventContactPerson](T1.EventContactPerson_ID, T1.EventContactPerson_Modified, T1.EventContactPerson_ModifiedByID, T1.EventContactPerson_ContactPersonID, T1.EventContactPerson_TimeFrom, T1.EventContactPerson_EventID, T1.EventContactPerson_TimeTo, T1.EventContactPerson_Role)
    FROM (
        SELECT 
            T.ID AS EventContactPerson_ID, 
            T.Modified AS EventContactPerson_Modified, 
            T.ModifiedByID AS EventContactPerson_ModifiedByID, 
            T.MemberPersonID AS EventContactPerson_ContactPersonID, 
            T.TimeFrom AS EventContactPerson_TimeFrom, 
            T.EventID AS EventContactPerson_EventID, 
            T.TimeTo AS EventContactPerson_TimeTo, 
            CAST(T.Role AS [Callator.TaskAssigneeTypes]) AS EventContactPerson_Role, 
            True AS _from0
        FROM CallatorStoreContainer.EventMemberPersons AS T
    ) AS T1");
        }

        /// <summary>
        /// Get view for extent Events.
        /// </summary>
        /// <returns>KeyValuePair with key 'CallatorContainer.Events'</returns>
        private KeyValuePair<string, string> GetView450()
        {
            // This is the widest view in this group, with 29 constructor arguments, so a misplaced
            // argument is easy to miss. Three columns are cast to different conceptual enums:
            // Priority to Priorities, Direction to Directions, and Type to EventTypes. The
            // remaining columns, including the date and time fields and the flag columns, pass
            // through with their store names. For example, inserting a property after Subject
            // means adding its argument as the tenth constructor value. Its alias must also appear
            // in the inner SELECT, or the view fails to resolve.
            return new KeyValuePair<string, string>("CallatorContainer.Events", @"
    SELECT VALUE -- Constructing Events
        [Callator.Event](T1.Event_ID, T1.Event_Modified, T1.Event_ModifiedByID, T1.Event_Priority, T1.Event_Prompt, T1.Event_Direction, T1.Event_Duration, T1.Event_StatusID, T1.Event_Subject, T1.Event_IncludeOriginalAttendees, T1.Event_Location, T1.Event_Type, T1.Event_CategoryID, T1.Event_Confirmed, T1.Event_Notes, T1.Event_ContactedBy, T1.Event_ReminderTime, T1.Event_ItemID, T1.Event_Script, T1.Event_DueDate, T1.Event_EstCompleteDate, T1.Event_ReminderDate, T1.Event_StartDate, T1.Event_EndDate, T1.Event_AddContactManager, T1.Event_Complete, T1.Event_AddBDCRep, T1.Event_TimeFrom, T1.Event_TimeTo)
    FROM (
        SELECT 
            T.ID AS Event_ID, 
            T.Modified AS Event_Modified, 
            T.ModifiedByID AS Event_ModifiedByID, 
            CAST(T.Priority AS [Callator.Priorities]) AS Event_Priority, 
            T.Prompt AS Event_Prompt, 
            CAST(T.Direction AS [Callator.Directions]) AS Event_Direction, 
            T.Duration AS Event_Duration, 
            T.StatusID AS Event_StatusID, 
            T.Subject AS Event_Subject, 
            T.IncludeOriginalAttendees AS Event_IncludeOriginalAttendees, 
            T.Location AS Event_Location, 
            CAST(T.Type AS [Callator.EventTypes]) AS Event_Type, 
            T.CategoryID AS Event_CategoryID, 
            T.Confirmed AS Event_Confirmed, 
            T.Notes AS Event_Notes, 
            T.ContactedBy AS Event_ContactedBy, 
            T.ReminderTime AS Event_ReminderTime, 
            T.ItemID AS Event_ItemID, 
            T.Script AS Event_Script, 
            T.DueDate AS Event_DueDate, 
            T.EstCompleteDate AS Event_EstCompleteDate, 
            T.ReminderDate AS Event_ReminderDate, 
            T.StartDate AS Event_StartDate, 
            T.EndDate AS Event_EndDate, 
            T.AddContactManager AS Event_AddContactManager, 
            T.Complete AS Event_Complete, 
            T.AddBDCRep AS Event_AddBDCRep, 
            T.TimeFrom AS Event_TimeFrom, 
            T.TimeTo AS Event_TimeTo, 
            True AS _from0
        FROM CallatorStoreContainer.Events AS T
    ) AS T1");
        }

        /// <summary>
        /// Get view for extent EventEmployees.
        /// </summary>
        /// <returns>KeyValuePair with key 'CallatorContainer.EventEmployees'</returns>
        private KeyValuePair<string, string> GetView451()
        {
            // This view reads EventUsers and exposes UserID as EmployeeID, in line with the
            // project-template employee view. Unlike that view, the store column Type becomes a
            // property named Role here, cast to TaskAssigneeTypes. So the same store column name
            // maps to differently named properties in the two sets, and a rename must be applied
            // to each view separately.
            return new KeyValuePair<string, string>("CallatorContainer.EventEmployees", @"
    SELECT VALUE -- Constructing EventEmployees
        [Callator.EventEmployee](T1.EventEmployee_ID, T1.EventEmployee_Modified, T1.EventEmployee_ModifiedByID, T1.EventEmployee_Role, T1.EventEmployee_EventID, T1.EventEmployee_EmployeeID)
    FROM (
        SELECT 
            T.ID AS EventEmployee_ID, 
            T.Modified AS EventEmployee_Modified, 
            T.ModifiedByID AS EventEmployee_ModifiedByID, 
            CAST(T.Type AS [Callator.TaskAssigneeTypes]) AS EventEmployee_Role, 
            T.EventID AS EventEmployee_EventID, 
            T.UserID AS EventEmployee_EmployeeID, 
            True AS _from0
        FROM CallatorStoreContainer.EventUsers AS T
    ) AS T1");
        }

        /// <summary>
        /// Get view for extent EventSchedules.
        /// </summary>
        /// <returns>KeyValuePair with key 'CallatorContainer.EventSchedules'</returns>
        private KeyValuePair<string, string> GetView452()
        {
            // The store table EventUserStreams backs this set. Its UserStreamID column is exposed
            // as ScheduleID, so "schedule" in the conceptual model corresponds to "user stream" in
            // the store. Role is cast to TaskAssigneeTypes, as in the event contact-person view,
            // and TimeFrom and TimeTo are copied unchanged. Here EventID comes directly after the
            // audit columns, so its constructor position differs from the event contact-person
            // view.
            return new KeyValuePair<string, string>("CallatorContainer.EventSchedules", @"
    SELECT VALUE -- Constructing EventSchedules
        [Callator.EventSchedule](T1.EventSchedule_ID, T1.EventSchedule_Modified, T1.EventSchedule_ModifiedByID, T1.EventSchedule_EventID, T1.EventSchedule_ScheduleID, T1.EventSchedule_TimeFrom, T1.EventSchedule_TimeTo, T1.EventSchedule_Role)
    FROM (
        SELECT 
            T.ID AS EventSchedule_ID, 
            T.Modified AS EventSchedule_Modified, 
            T.ModifiedByID AS EventSchedule_ModifiedByID, 
            T.EventID AS EventSchedule_EventID, 
            T.UserStreamID AS EventSchedule_ScheduleID, 
            T.TimeFrom AS EventSchedule_TimeFrom, 
            T.TimeTo AS EventSchedule_TimeTo, 
            CAST(T.Role AS [Callator.TaskAssigneeTypes]) AS EventSchedule_Role, 
            True AS _from0
        FROM CallatorStoreContainer.EventUserStreams AS T
    ) AS T1");
        }

        /// <summary>
        /// Get view for extent BudgetItems.
        /// </summary>
        /// <returns>KeyValuePair with key 'CallatorContainer.BudgetItems'</returns>
        private KeyValuePair<string, string> GetView453()
        {
            // Priority is cast to BudgetPriorities, a different enum from the Priorities type used
            // by the Events view. Values from the two tables are therefore not interchangeable at
            // the conceptual level. The other thirteen columns, including Cost, Hours and the
            // several ID columns, keep their store names. The table name matches the entity set
            // name, so no store-side renaming applies.
            return new KeyValuePair<string, string>("CallatorContainer.BudgetItems", @"
    SELECT VALUE -- Constructing BudgetItems
        [Callator.BudgetItem](T1.BudgetItem_ID, T1.BudgetItem_Modified, T1.BudgetItem_ModifiedByID, T1.BudgetItem_EnteredByID, T1.BudgetItem_CategoryID, T1.BudgetItem_AuthorizationID, T1.BudgetItem_ItemID, T1.BudgetItem_Description, T1.BudgetItem_Authorized, T1.BudgetItem_Cost, T1.BudgetItem_EnteredOn, T1.BudgetItem_Priority, T1.BudgetItem_Hours, T1.BudgetItem_Company)
    FROM (
        SELECT 
            T.ID AS BudgetItem_ID, 
            T.Modified AS BudgetItem_Modified, 
            T.ModifiedByID AS BudgetItem_ModifiedByID, 
            T.EnteredByID AS BudgetItem_EnteredByID, 
            T.CategoryID AS BudgetItem_CategoryID, 
            T.AuthorizationID AS BudgetItem_AuthorizationID, 
            T.ItemID AS BudgetItem_ItemID, 
            T.Description AS BudgetItem_Description, 
            T.Authorized AS BudgetItem_Authorized, 
            T.Cost AS BudgetItem_Cost, 
            T.EnteredOn AS BudgetItem_EnteredOn, 
            CAST(T.Priority AS [Callator.BudgetPriorities]) AS BudgetItem_Priority, 
            T.Hours AS BudgetItem_Hours, 
            T.Company AS BudgetItem_Company, 
            True AS _from0
        FROM CallatorStoreContainer.BudgetItems AS T
    ) AS T1");
        }

        /// <summary>
        /// Get view for extent Expenses.
        /// </summary>
        /// <returns>KeyValuePair with key 'CallatorContainer.Expenses'</returns>
        private KeyValuePair<string, string> GetView454()
        {
            // The store column UserExpenseReportID is exposed as ExpenseReportID, and every other
            // column keeps its store name. ReemburseToID is spelled as it stands in both the store
            // and the entity, so correcting the spelling on one side only would break the mapping.
            // Unlike Type and Role in other views, ReferenceType is not cast, so it materializes
            // with its store type. The constructor takes 25 arguments, with Date last.
            return new KeyValuePair<string, string>("CallatorContainer.Expenses", @"
    SELECT VALUE -- Constructing Expenses
        [Callator.Expense](T1.Expense_ID, T1.Expense_Modified, T1.Expense_ModifiedByID, T1.Expense_Cost, T1.Expense_PreviouslyAuthorized, T1.Expense_EnteredByID, T1.Expense_ItemID, T1.Expense_ReferenceID, T1.Expense_PaymentTypeID, T1.Expense_Description, T1.Expense_ReemburseToID, T1.Expense_ReferenceType, T1.Expense_PersonallyPaid, T1.Expense_EnteredOn, T1.Expense_FinalAuthorizationID, T1.Expense_Hours, T1.Expense_PercentTax, T1.Expense_NonreimbursableAmount, T1.Expense_NonreimbursableReason, T1.Expense_CategoryID, T1.Expense_Company, T1.Expense_Notes, T1.Expense_CompanyDivisionAccountID, T1.Expense_ExpenseReportID, T1.Expense_Date)
    FROM (
        SELECT 
            T.ID AS Expense_ID, 
            T.Modified AS Expense_Modified, 
            T.ModifiedByID AS Expense_ModifiedByID, 
            T.Cost AS Expense_Cost, 
            T.PreviouslyAuthorized AS Expense_PreviouslyAuthorized, 
            T.EnteredByID AS Expense_EnteredByID, 
            T.ItemID AS Expense_ItemID, 
            T.ReferenceID AS Expense_ReferenceID, 
            T.PaymentTypeID AS Expense_PaymentTypeID, 
            T.Description AS Expense_Description, 
            T.ReemburseToID AS Expense_ReemburseToID, 
            T.ReferenceType AS Expense_ReferenceType, 
            T.PersonallyPaid AS Expense_PersonallyPaid, 
            T.EnteredOn AS Expense_EnteredOn, 
            T.FinalAuthorizationID AS Expense_FinalAuthorizationID, 
            T.Hours AS Expense_Hours, 
            T.PercentTax AS Expense_PercentTax, 
            T.NonreimbursableAmount AS Expense_NonreimbursableAmount, 
            T.NonreimbursableReason AS Expense_NonreimbursableReason, 
            T.CategoryID AS Expense_CategoryID, 
            T.Company AS Expense_Company, 
            T.Notes AS Expense_Notes, 
            T.CompanyDivisionAccountID AS Expense_CompanyDivisionAccountID, 
            T.UserExpenseReportID AS Expense_ExpenseReportID, 
            T.Date AS Expense_Date, 
            True AS _from0
        FROM CallatorStoreContainer.Expenses AS T
    ) AS T1");
        }

        /// <summary>
        /// Get view for extent CompanyDivisionAccountingPeriods.
        /// </summary>
        /// <returns>KeyValuePair with key 'CallatorContainer.CompanyDivisionAccountingPeriods'</returns>
        private KeyValuePair<string, string> GetView455()
        {
            // Status is cast to AccountingPeriodStatuses, so each stored status must convert to
            // that enum type. PeriodEnding and CompanyDivisionID pass through unchanged. The store
            // table and the entity set share a name. The constructor follows the inner SELECT
            // column for column, so adding a column in the middle means changing both lists at the
            // same offset.
            return new KeyValuePair<string, string>("CallatorContainer.CompanyDivisionAccountingPeriods", @"
    SELECT VALUE -- Constructing CompanyDivisionAccountingPeriods
        [Callator.CompanyDivisionAccountingPeriod](T1.CompanyDivisionAccountingPeriod_ID, T1.CompanyDivisionAccountingPeriod_Modified, T1.CompanyDivisionAccountingPeriod_ModifiedByID, T1.CompanyDivisionAccountingPeriod_CompanyDivisionID, T1.CompanyDivisionAccountingPeriod_PeriodEnding, T1.CompanyDivisionAccountingPeriod_Status)
    FROM (
        SELECT 
            T.ID AS CompanyDivisionAccountingPeriod_ID, 
            T.Modified AS CompanyDivisionAccountingPeriod_Modified, 
            T.ModifiedByID AS CompanyDivisionAccountingPeriod_ModifiedByID, 
            T.CompanyDivisionID AS CompanyDivisionAccountingPeriod_CompanyDivisionID, 
            T.PeriodEnding AS CompanyDivisionAccountingPeriod_PeriodEnding, 
            CAST(T.Status AS [Callator.AccountingPeriodStatuses]) AS CompanyDivisionAccountingPeriod_Status, 
            True AS _from0
        FROM CallatorStoreContainer.CompanyDivisionAccountingPeriods AS T
    ) AS T1");
        }

        /// <summary>
        /// Get view for extent ARTransactionTemplateDetails.
        /// </summary>
        /// <returns>KeyValuePair with key 'CallatorContainer.ARTransactionTemplateDetails'</returns>
        private KeyValuePair<string, string> GetView456()
        {
            // The store table MemberARTransactionTemplateDetails backs the set
            // ARTransactionTemplateDetails, so only the table name differs. All 15 columns,
            // including MemberARTransactionTemplateID, keep their store names. No enum casts
            // appear, so Units, Cost and Discount materialize with their store types.
            // ParentDetailID and PackageID come last in both lists.
            return new KeyValuePair<string, string>("CallatorContainer.ARTransactionTemplateDetails", @"
    SELECT VALUE -- Constructing ARTransactionTemplateDetails
        [Callator.ARTransactionTemplateDetail](T1.ARTransactionTemplateDetail_ID, T1.ARTransactionTemplateDetail_Modified, T1.ARTransactionTemplateDetail_ModifiedByID, T1.ARTransactionTemplateDetail_MemberARTransactionTemplateID, T1.ARTransactionTemplateDetail_ProductID, T1.ARTransactionTemplateDetail_ProductUOMID, T1.ARTransactionTemplateDetail_WarehouseID, T1.ARTransactionTemplateDetail_Units, T1.ARTransactionTemplateDetail_Cost, T1.ARTransactionTemplateDetail_Discount, T1.ARTransactionTemplateDetail_CustomerModelNo, T1.ARTransactionTemplateDetail_Note, T1.ARTransactionTemplateDetail_DropShip, T1.ARTransactionTemplateDetail_ParentDetailID, T1.ARTransactionTemplateDetail_PackageID)
    FROM (
        SELECT 
            T.ID AS ARTransactionTemplateDetail_ID, 
            T.Modified AS ARTransactionTemplateDetail_Modified, 
            T.ModifiedByID AS ARTransactionTemplateDetail_ModifiedByID, 
            T.MemberARTransactionTemplateID AS ARTransactionTemplateDetail_MemberARTransactionTemplateID, 
            T.ProductID AS ARTransactionTemplateDetail_ProductID, 
            T.ProductUOMID AS ARTransactionTemplateDetail_ProductUOMID, 
            T.WarehouseID AS ARTransactionTemplateDetail_WarehouseID, 
            T.Units AS ARTransactionTemplateDetail_Units, 
            T.Cost AS ARTransactionTemplateDetail_Cost, 
            T.Discount AS ARTransactionTemplateDetail_Discount, 
            T.CustomerModelNo AS ARTransactionTemplateDetail_CustomerModelNo, 
            T.Note AS ARTransactionTemplateDetail_Note, 
            T.DropShip AS ARTransactionTemplateDetail_DropShip, 
            T.ParentDetailID AS ARTransactionTemplateDetail_ParentDetailID, 
            T.PackageID AS ARTransactionTemplateDetail_PackageID, 
            True AS _from0
        FROM CallatorStoreContainer.MemberARTransactionTemplateDetails AS T
    ) AS T1");
        }
    }
}
