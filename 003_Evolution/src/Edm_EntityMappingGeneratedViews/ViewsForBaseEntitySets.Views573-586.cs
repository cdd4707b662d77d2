/*
 * Supplies Entity Framework mapping views as Entity SQL, each private method returning a pair of
 * the entity set a view builds and the query text. Keys under CallatorContainer are query views
 * that read a CallatorStoreContainer table into conceptual entities. Keys under
 * CallatorStoreContainer are update views that run the other way, from conceptual entities to
 * store rows. BankBranches, Banks, POSWorkstations and EmailDisplay have both halves, which must
 * cover the same columns so that what is read can be written back. Each query aliases source
 * columns in an inner SELECT and passes them by position to a type constructor with no filter, so
 * each source row yields one result.
 */
namespace Edm_EntityMappingGeneratedViews
{
    using System;
    
    #pragma warning disable 1591
    public sealed partial class ViewsForBaseEntitySetsF074580C89DC6B674643A476BD0CB503757907451FC2CEF3A35C95C073B50C3A : System.Data.Mapping.EntityViewContainer
    {
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView573()
        {
            // Query view for EmployeeContractDeductions, read from the store set
            // UserEmploymentContractPayrollDeductions. Two columns are renamed on the way:
            // CompanyDivisionPayrollDeductionID becomes PayrollDeductionID, and
            // UserEmploymentContractID becomes ContractID. The other twelve keep their store names
            // behind the EmployeeContractDeduction_ prefix. The fourteen constructor arguments are
            // matched to the properties of Callator.EmployeeContractDeduction by position, not by
            // alias. Swapping Amount and Percentage in the argument list would therefore still run
            // if their types agree, but each row would then carry its amount in the percentage
            // property and the reverse. Adding a column means adding it to both the inner SELECT
            // and the argument list, in the property order of the type.
            return new System.Collections.Generic.KeyValuePair<string,string>("CallatorContainer.EmployeeContractDeductions", @"
    SELECT VALUE -- Constructing EmployeeContractDeductions
        [Callator.EmployeeContractDeduction](T1.EmployeeContractDeduction_ID, T1.EmployeeContractDeduction_Modified, T1.EmployeeContractDeduction_ModifiedByID, T1.EmployeeContractDeduction_Amount, T1.EmployeeContractDeduction_PayrollDeductionID, T1.EmployeeContractDeduction_DateFrom, T1.EmployeeContractDeduction_DateTo, T1.EmployeeContractDeduction_Percentage, T1.EmployeeContractDeduction_ContractID, T1.EmployeeContractDeduction_Floor, T1.EmployeeContractDeduction_FloorPercent, T1.EmployeeContractDeduction_BankID, T1.EmployeeContractDeduction_BankBranchID, T1.EmployeeContractDeduction_AccountNo)
    FROM (
        SELECT 
            T.ID AS EmployeeContractDeduction_ID, 
            T.Modified AS EmployeeContractDeduction_Modified, 
            T.ModifiedByID AS EmployeeContractDeduction_ModifiedByID, 
            T.Amount AS EmployeeContractDeduction_Amount, 
            T.CompanyDivisionPayrollDeductionID AS EmployeeContractDeduction_PayrollDeductionID, 
            T.DateFrom AS EmployeeContractDeduction_DateFrom, 
            T.DateTo AS EmployeeContractDeduction_DateTo, 
            T.Percentage AS EmployeeContractDeduction_Percentage, 
            T.UserEmploymentContractID AS EmployeeContractDeduction_ContractID, 
            T.Floor AS EmployeeContractDeduction_Floor, 
            T.FloorPercent AS EmployeeContractDeduction_FloorPercent, 
            T.BankID AS EmployeeContractDeduction_BankID, 
            T.BankBranchID AS EmployeeContractDeduction_BankBranchID, 
            T.AccountNo AS EmployeeContractDeduction_AccountNo, 
            True AS _from0
        FROM CallatorStoreContainer.UserEmploymentContractPayrollDeductions AS T
    ) AS T1");
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView574()
        {
            // StatusCategoryID maps to StatusID, and UserID maps to EmployeeID. Every other column
            // keeps its name. The 30 constructor arguments are matched by position to the
            // properties of Callator.EmployeeContract, so their order must follow that type's
            // declaration order.
            return new System.Collections.Generic.KeyValuePair<string,string>("CallatorContainer.EmployeeContracts", @"
    SELECT VALUE -- Constructing EmployeeContracts
        [Callator.EmployeeContract](T1.EmployeeContract_ID, T1.EmployeeContract_Modified, T1.EmployeeContract_ModifiedByID, T1.EmployeeContract_BankAccountNo, T1.EmployeeContract_BankBranchID, T1.EmployeeContract_BankID, T1.EmployeeContract_BankTransfer, T1.EmployeeContract_CategoryID, T1.EmployeeContract_ChildrenReceiveAllowance, T1.EmployeeContract_CompanyDivisionDepartmentID, T1.EmployeeContract_CompanyDivisionID, T1.EmployeeContract_ContractEnd, T1.EmployeeContract_ContractNumber, T1.EmployeeContract_ContractStart, T1.EmployeeContract_DateContractSigned, T1.EmployeeContract_HousingAllowance, T1.EmployeeContract_MaxOvertimeAllowable, T1.EmployeeContract_NegotiatedPay, T1.EmployeeContract_RoleID, T1.EmployeeContract_StatusID, T1.EmployeeContract_TransportationAllowance, T1.EmployeeContract_EmployeeID, T1.EmployeeContract_VacationDays, T1.EmployeeContract_VacationPay, T1.EmployeeContract_VacationPercent, T1.EmployeeContract_PayType, T1.EmployeeContract_ScopeType, T1.EmployeeContract_CommissionType, T1.EmployeeContract_OvertimeNegotiatedPay, T1.EmployeeContract_RegularHours)
    FROM (
        SELECT 
            T.ID AS EmployeeContract_ID, 
            T.Modified AS EmployeeContract_Modified, 
            T.ModifiedByID AS EmployeeContract_ModifiedByID, 
            T.BankAccountNo AS EmployeeContract_BankAccountNo, 
            T.BankBranchID AS EmployeeContract_BankBranchID, 
            T.BankID AS EmployeeContract_BankID, 
            T.BankTransfer AS EmployeeContract_BankTransfer, 
            T.CategoryID AS EmployeeContract_CategoryID, 
            T.ChildrenReceiveAllowance AS EmployeeContract_ChildrenReceiveAllowance, 
            T.CompanyDivisionDepartmentID AS EmployeeContract_CompanyDivisionDepartmentID, 
            T.CompanyDivisionID AS EmployeeContract_CompanyDivisionID, 
            T.ContractEnd AS EmployeeContract_ContractEnd, 
            T.ContractNumber AS EmployeeContract_ContractNumber, 
            T.ContractStart AS EmployeeContract_ContractStart, 
            T.DateContractSigned AS EmployeeContract_DateContractSigned, 
            T.HousingAllowance AS EmployeeContract_HousingAllowance, 
            T.MaxOvertimeAllowable AS EmployeeContract_MaxOvertimeAllowable, 
            T.NegotiatedPay AS EmployeeContract_NegotiatedPay, 
            T.RoleID AS EmployeeContract_RoleID, 
            T.StatusCategoryID AS EmployeeContract_StatusID, 
            T.TransportationAllowance AS EmployeeContract_TransportationAllowance, 
            T.UserID AS EmployeeContract_EmployeeID, 
            T.VacationDays AS EmployeeContract_VacationDays, 
            T.VacationPay AS EmployeeContract_VacationPay, 
            T.VacationPercent AS EmployeeContract_VacationPercent, 
            T.PayType AS EmployeeContract_PayType, 
            T.ScopeType AS EmployeeContract_ScopeType, 
            T.CommissionType AS EmployeeContract_CommissionType, 
            T.OvertimeNegotiatedPay AS EmployeeContract_OvertimeNegotiatedPay, 
            T.RegularHours AS EmployeeContract_RegularHours, 
            True AS _from0
        FROM CallatorStoreContainer.UserEmploymentContracts AS T
    ) AS T1");
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView575()
        {
            // Query view for EmployeeContractTickets, read from UserEmploymentContractTickets.
            // Only UserEmploymentContractID is renamed, becoming ContractID. This is the same
            // store column that GetView573 and GetView576 also expose as ContractID, so all three
            // entity types carry it under one name. The airport, country and TicketValue columns
            // pass through unchanged, and no conversion or check is applied to them. The nine
            // arguments follow the declaration order of Callator.EmployeeContractTicket: ID,
            // Modified and ModifiedByID first, then the ticket fields, with ContractID last.
            return new System.Collections.Generic.KeyValuePair<string,string>("CallatorContainer.EmployeeContractTickets", @"
    SELECT VALUE -- Constructing EmployeeContractTickets
        [Callator.EmployeeContractTicket](T1.EmployeeContractTicket_ID, T1.EmployeeContractTicket_Modified, T1.EmployeeContractTicket_ModifiedByID, T1.EmployeeContractTicket_FromAirport, T1.EmployeeContractTicket_FromCountry, T1.EmployeeContractTicket_TicketValue, T1.EmployeeContractTicket_ToAirport, T1.EmployeeContractTicket_ToCountry, T1.EmployeeContractTicket_ContractID)
    FROM (
        SELECT 
            T.ID AS EmployeeContractTicket_ID, 
            T.Modified AS EmployeeContractTicket_Modified, 
            T.ModifiedByID AS EmployeeContractTicket_ModifiedByID, 
            T.FromAirport AS EmployeeContractTicket_FromAirport, 
            T.FromCountry AS EmployeeContractTicket_FromCountry, 
            T.TicketValue AS EmployeeContractTicket_TicketValue, 
            T.ToAirport AS EmployeeContractTicket_ToAirport, 
            T.ToCountry AS EmployeeContractTicket_ToCountry, 
            T.UserEmploymentContractID AS EmployeeContractTicket_ContractID, 
            True AS _from0
        FROM CallatorStoreContainer.UserEmploymentContractTickets AS T
    ) AS T1");
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView576()
        {
            // Query view for EmployeeContractCommissionScopes. The FROM clause names the store set
            // UserEmployementContractScopeItems, and that text has to match the set name in the
            // store model letter for letter, or the view cannot be resolved.
            // UserEmploymentContractID becomes ContractID. ScopeItemID and the four sale and
            // referral amount and percentage columns keep their names. The nine arguments go by
            // position into Callator.EmployeeContractCommissionScope, in the order ID, audit
            // columns, ContractID, ScopeItemID, then SalePercentage, SaleAmount, ReferPercentage
            // and ReferAmount.
            return new System.Collections.Generic.KeyValuePair<string,string>("CallatorContainer.EmployeeContractCommissionScopes", @"
    SELECT VALUE -- Constructing EmployeeContractCommissionScopes
        [Callator.EmployeeContractCommissionScope](T1.EmployeeContractCommissionScope_ID, T1.EmployeeContractCommissionScope_Modified, T1.EmployeeContractCommissionScope_ModifiedByID, T1.EmployeeContractCommissionScope_ContractID, T1.EmployeeContractCommissionScope_ScopeItemID, T1.EmployeeContractCommissionScope_SalePercentage, T1.EmployeeContractCommissionScope_SaleAmount, T1.EmployeeContractCommissionScope_ReferPercentage, T1.EmployeeContractCommissionScope_ReferAmount)
    FROM (
        SELECT 
            T.ID AS EmployeeContractCommissionScope_ID, 
            T.Modified AS EmployeeContractCommissionScope_Modified, 
            T.ModifiedByID AS EmployeeContractCommissionScope_ModifiedByID, 
            T.UserEmploymentContractID AS EmployeeContractCommissionScope_ContractID, 
            T.ScopeItemID AS EmployeeContractCommissionScope_ScopeItemID, 
            T.SalePercentage AS EmployeeContractCommissionScope_SalePercentage, 
            T.SaleAmount AS EmployeeContractCommissionScope_SaleAmount, 
            T.ReferPercentage AS EmployeeContractCommissionScope_ReferPercentage, 
            T.ReferAmount AS EmployeeContractCommissionScope_ReferAmount, 
            True AS _from0
        FROM CallatorStoreContainer.UserEmployementContractScopeItems AS T
    ) AS T1");
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView577()
        {
            // Query view for EmployeeContractCommissionScopeScales, read from
            // UserEmploymentContractScopeItemScales. UserEmploymentContractScopeItemID is renamed
            // to ScopeID. The remaining seven columns keep their names. FromAmount and ToAmount
            // are copied exactly as stored. The view does not check that FromAmount is below
            // ToAmount, or that the scales of one scope do not overlap, so any such rule must hold
            // elsewhere. The ten arguments end with FromAmount and ToAmount, after the four sale
            // and referral values, matching the property order of
            // Callator.EmployeeContractCommissionScopeScale.
            return new System.Collections.Generic.KeyValuePair<string,string>("CallatorContainer.EmployeeContractCommissionScopeScales", @"
    SELECT VALUE -- Constructing EmployeeContractCommissionScopeScales
        [Callator.EmployeeContractCommissionScopeScale](T1.EmployeeContractCommissionScopeScale_ID, T1.EmployeeContractCommissionScopeScale_Modified, T1.EmployeeContractCommissionScopeScale_ModifiedByID, T1.EmployeeContractCommissionScopeScale_ScopeID, T1.EmployeeContractCommissionScopeScale_SalePercentage, T1.EmployeeContractCommissionScopeScale_SaleAmount, T1.EmployeeContractCommissionScopeScale_ReferPercentage, T1.EmployeeContractCommissionScopeScale_ReferAmount, T1.EmployeeContractCommissionScopeScale_FromAmount, T1.EmployeeContractCommissionScopeScale_ToAmount)
    FROM (
        SELECT 
            T.ID AS EmployeeContractCommissionScopeScale_ID, 
            T.Modified AS EmployeeContractCommissionScopeScale_Modified, 
            T.ModifiedByID AS EmployeeContractCommissionScopeScale_ModifiedByID, 
            T.UserEmploymentContractScopeItemID AS EmployeeContractCommissionScopeScale_ScopeID, 
            T.SalePercentage AS EmployeeContractCommissionScopeScale_SalePercentage, 
            T.SaleAmount AS EmployeeContractCommissionScopeScale_SaleAmount, 
            T.ReferPercentage AS EmployeeContractCommissionScopeScale_ReferPercentage, 
            T.ReferAmount AS EmployeeContractCommissionScopeScale_ReferAmount, 
            T.FromAmount AS EmployeeContractCommissionScopeScale_FromAmount, 
            T.ToAmount AS EmployeeContractCommissionScopeScale_ToAmount, 
            True AS _from0
        FROM CallatorStoreContainer.UserEmploymentContractScopeItemScales AS T
    ) AS T1");
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView578()
        {
            // Update view for the store set BankBranches, built from the conceptual set of the
            // same name. It is the inverse of GetView580. Here the constructor is the store type
            // Callator.Store.BankBranches, with plural names, while GetView580 builds
            // Callator.BankBranch. Both views list the same eight columns in the same order, so
            // for example the fifth argument is BankID in each. Adding a property to branches
            // needs edits in both views, or the new value is either never loaded or never saved.
            return new System.Collections.Generic.KeyValuePair<string,string>("CallatorStoreContainer.BankBranches", @"
    SELECT VALUE -- Constructing BankBranches
        [Callator.Store.BankBranches](T1.BankBranches_ID, T1.BankBranches_Modified, T1.BankBranches_ModifiedByID, T1.BankBranches_Address, T1.BankBranches_BankID, T1.BankBranches_Description, T1.BankBranches_Name, T1.BankBranches_PhoneNo)
    FROM (
        SELECT 
            T.ID AS BankBranches_ID, 
            T.Modified AS BankBranches_Modified, 
            T.ModifiedByID AS BankBranches_ModifiedByID, 
            T.Address AS BankBranches_Address, 
            T.BankID AS BankBranches_BankID, 
            T.Description AS BankBranches_Description, 
            T.Name AS BankBranches_Name, 
            T.PhoneNo AS BankBranches_PhoneNo, 
            True AS _from0
        FROM CallatorContainer.BankBranches AS T
    ) AS T1");
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView579()
        {
            // Update view for the store set Banks, built from the conceptual Banks, and the
            // inverse of GetView581. It has seven columns. Unlike the branch views, it has no
            // BankID column, so the row carries only ID, the audit pair and the four descriptive
            // fields. The lack of a filter means each conceptual Bank becomes exactly one store
            // row, with the same ID it was read with.
            return new System.Collections.Generic.KeyValuePair<string,string>("CallatorStoreContainer.Banks", @"
    SELECT VALUE -- Constructing Banks
        [Callator.Store.Banks](T1.Banks_ID, T1.Banks_Modified, T1.Banks_ModifiedByID, T1.Banks_Address, T1.Banks_Description, T1.Banks_Name, T1.Banks_PhoneNo)
    FROM (
        SELECT 
            T.ID AS Banks_ID, 
            T.Modified AS Banks_Modified, 
            T.ModifiedByID AS Banks_ModifiedByID, 
            T.Address AS Banks_Address, 
            T.Description AS Banks_Description, 
            T.Name AS Banks_Name, 
            T.PhoneNo AS Banks_PhoneNo, 
            True AS _from0
        FROM CallatorContainer.Banks AS T
    ) AS T1");
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView580()
        {
            // This is the query view that materializes Callator.BankBranch entities from the store
            // table. Every row becomes an entity, since no filter is applied.
            return new System.Collections.Generic.KeyValuePair<string,string>("CallatorContainer.BankBranches", @"
    SELECT VALUE -- Constructing BankBranches
        [Callator.BankBranch](T1.BankBranch_ID, T1.BankBranch_Modified, T1.BankBranch_ModifiedByID, T1.BankBranch_Address, T1.BankBranch_BankID, T1.BankBranch_Description, T1.BankBranch_Name, T1.BankBranch_PhoneNo)
    FROM (
        SELECT 
            T.ID AS BankBranch_ID, 
            T.Modified AS BankBranch_Modified, 
            T.ModifiedByID AS BankBranch_ModifiedByID, 
            T.Address AS BankBranch_Address, 
            T.BankID AS BankBranch_BankID, 
            T.Description AS BankBranch_Description, 
            T.Name AS BankBranch_Name, 
            T.PhoneNo AS BankBranch_PhoneNo, 
            True AS _from0
        FROM CallatorStoreContainer.BankBranches AS T
    ) AS T1");
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView581()
        {
            // This is the query view for Callator.Bank. The columns map one-to-one with no
            // renaming.
            return new System.Collections.Generic.KeyValuePair<string,string>("CallatorContainer.Banks", @"
    SELECT VALUE -- Constructing Banks
        [Callator.Bank](T1.Bank_ID, T1.Bank_Modified, T1.Bank_ModifiedByID, T1.Bank_Address, T1.Bank_Description, T1.Bank_Name, T1.Bank_PhoneNo)
    FROM (
        SELECT 
            T.ID AS Bank_ID, 
            T.Modified AS Bank_Modified, 
            T.ModifiedByID AS Bank_ModifiedByID, 
            T.Address AS Bank_Address, 
            T.Description AS Bank_Description, 
            T.Name AS Bank_Name, 
            T.PhoneNo AS Bank_PhoneNo, 
            True AS _from0
        FROM CallatorStoreContainer.Banks AS T
    ) AS T1");
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView582()
        {
            // Update view for the store set POSWorkstations, built from the conceptual
            // POSWorkstations, and the inverse of GetView583. The five columns are ID, Modified,
            // ModifiedByID, Name and WarehouseID, in the same order on both sides. WarehouseID is
            // written back unchanged, just as GetView583 reads it unchanged.
            return new System.Collections.Generic.KeyValuePair<string,string>("CallatorStoreContainer.POSWorkstations", @"
    SELECT VALUE -- Constructing POSWorkstations
        [Callator.Store.POSWorkstations](T1.POSWorkstations_ID, T1.POSWorkstations_Modified, T1.POSWorkstations_ModifiedByID, T1.POSWorkstations_Name, T1.POSWorkstations_WarehouseID)
    FROM (
        SELECT 
            T.ID AS POSWorkstations_ID, 
            T.Modified AS POSWorkstations_Modified, 
            T.ModifiedByID AS POSWorkstations_ModifiedByID, 
            T.Name AS POSWorkstations_Name, 
            T.WarehouseID AS POSWorkstations_WarehouseID, 
            True AS _from0
        FROM CallatorContainer.POSWorkstations AS T
    ) AS T1");
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView583()
        {
            // This is the query view for Callator.POSWorkstation. WarehouseID is passed through
            // as-is; the view does not check it against a warehouse set.
            return new System.Collections.Generic.KeyValuePair<string,string>("CallatorContainer.POSWorkstations", @"
    SELECT VALUE -- Constructing POSWorkstations
        [Callator.POSWorkstation](T1.POSWorkstation_ID, T1.POSWorkstation_Modified, T1.POSWorkstation_ModifiedByID, T1.POSWorkstation_Name, T1.POSWorkstation_WarehouseID)
    FROM (
        SELECT 
            T.ID AS POSWorkstation_ID, 
            T.Modified AS POSWorkstation_Modified, 
            T.ModifiedByID AS POSWorkstation_ModifiedByID, 
            T.Name AS POSWorkstation_Name, 
            T.WarehouseID AS POSWorkstation_WarehouseID, 
            True AS _from0
        FROM CallatorStoreContainer.POSWorkstations AS T
    ) AS T1");
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView584()
        {
            // Update view for the singular store set EmailDisplay, built from the plural
            // conceptual set EmailDisplays. Both this view and GetView585 pass 28 arguments, but
            // the store type Callator.Store.EmailDisplay orders them differently. Here Modified
            // and ModifiedByID come second and third, HasAttachments sits before Status, and
            // Attachments is last. For example, the second argument is Modified here but
            // EmployeeID in GetView585. Each view must follow the order of its own target type.
            // Copying the argument list from one view to the other would put values into the wrong
            // properties.
            return new System.Collections.Generic.KeyValuePair<string,string>("CallatorStoreContainer.EmailDisplay", @"
    SELECT VALUE -- Constructing EmailDisplay
        [Callator.Store.EmailDisplay](T1.EmailDisplay_ID, T1.EmailDisplay_Modified, T1.EmailDisplay_ModifiedByID, T1.EmailDisplay_EmployeeID, T1.EmailDisplay_FolderID, T1.EmailDisplay_LocationType, T1.EmailDisplay_ServerID, T1.EmailDisplay_Date, T1.EmailDisplay_Importance, T1.EmailDisplay_Subject, T1.EmailDisplay_New, T1.EmailDisplay_Flag, T1.EmailDisplay_HasAttachments, T1.EmailDisplay_Status, T1.EmailDisplay_FromAddress, T1.EmailDisplay_Personal, T1.EmailDisplay_FromName, T1.EmailDisplay_RepliedOn, T1.EmailDisplay_ResponseType, T1.EmailDisplay_ForwardedOn, T1.EmailDisplay_DeletedOn, T1.EmailDisplay_ViewedOn, T1.EmailDisplay_Keywords, T1.EmailDisplay_EmailAccount, T1.EmailDisplay_ToAddresses, T1.EmailDisplay_CCAddresses, T1.EmailDisplay_BCCAddresses, T1.EmailDisplay_Attachments)
    FROM (
        SELECT 
            T.ID AS EmailDisplay_ID, 
            T.Modified AS EmailDisplay_Modified, 
            T.ModifiedByID AS EmailDisplay_ModifiedByID, 
            T.EmployeeID AS EmailDisplay_EmployeeID, 
            T.FolderID AS EmailDisplay_FolderID, 
            T.LocationType AS EmailDisplay_LocationType, 
            T.ServerID AS EmailDisplay_ServerID, 
            T.Date AS EmailDisplay_Date, 
            T.Importance AS EmailDisplay_Importance, 
            T.Subject AS EmailDisplay_Subject, 
            T.New AS EmailDisplay_New, 
            T.Flag AS EmailDisplay_Flag, 
            T.HasAttachments AS EmailDisplay_HasAttachments, 
            T.Status AS EmailDisplay_Status, 
            T.FromAddress AS EmailDisplay_FromAddress, 
            T.Personal AS EmailDisplay_Personal, 
            T.FromName AS EmailDisplay_FromName, 
            T.RepliedOn AS EmailDisplay_RepliedOn, 
            T.ResponseType AS EmailDisplay_ResponseType, 
            T.ForwardedOn AS EmailDisplay_ForwardedOn, 
            T.DeletedOn AS EmailDisplay_DeletedOn, 
            T.ViewedOn AS EmailDisplay_ViewedOn, 
            T.Keywords AS EmailDisplay_Keywords, 
            T.EmailAccount AS EmailDisplay_EmailAccount, 
            T.ToAddresses AS EmailDisplay_ToAddresses, 
            T.CCAddresses AS EmailDisplay_CCAddresses, 
            T.BCCAddresses AS EmailDisplay_BCCAddresses, 
            T.Attachments AS EmailDisplay_Attachments, 
            True AS _from0
        FROM CallatorContainer.EmailDisplays AS T
    ) AS T1");
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView585()
        {
            // The constructor arguments follow the property order of Callator.EmailDisplay, which
            // differs from the store-side order in GetView584: Attachments comes before Status,
            // and Modified and ModifiedByID come last. The arguments are matched by position, not
            // by name. Reordering them to match the other view would put values into the wrong
            // properties.
            return new System.Collections.Generic.KeyValuePair<string,string>("CallatorContainer.EmailDisplays", @"
    SELECT VALUE -- Constructing EmailDisplays
        [Callator.EmailDisplay](T1.EmailDisplay_ID, T1.EmailDisplay_EmployeeID, T1.EmailDisplay_FolderID, T1.EmailDisplay_LocationType, T1.EmailDisplay_ServerID, T1.EmailDisplay_Date, T1.EmailDisplay_Importance, T1.EmailDisplay_Subject, T1.EmailDisplay_New, T1.EmailDisplay_Flag, T1.EmailDisplay_Attachments, T1.EmailDisplay_Status, T1.EmailDisplay_FromAddress, T1.EmailDisplay_Personal, T1.EmailDisplay_FromName, T1.EmailDisplay_RepliedOn, T1.EmailDisplay_ResponseType, T1.EmailDisplay_ForwardedOn, T1.EmailDisplay_DeletedOn, T1.EmailDisplay_ViewedOn, T1.EmailDisplay_Keywords, T1.EmailDisplay_EmailAccount, T1.EmailDisplay_ToAddresses, T1.EmailDisplay_CCAddresses, T1.EmailDisplay_BCCAddresses, T1.EmailDisplay_HasAttachments, T1.EmailDisplay_Modified, T1.EmailDisplay_ModifiedByID)
    FROM (
        SELECT 
            T.ID AS EmailDisplay_ID, 
            T.EmployeeID AS EmailDisplay_EmployeeID, 
            T.FolderID AS EmailDisplay_FolderID, 
            T.LocationType AS EmailDisplay_LocationType, 
            T.ServerID AS EmailDisplay_ServerID, 
            T.Date AS EmailDisplay_Date, 
            T.Importance AS EmailDisplay_Importance, 
            T.Subject AS EmailDisplay_Subject, 
            T.New AS EmailDisplay_New, 
            T.Flag AS EmailDisplay_Flag, 
            T.Attachments AS EmailDisplay_Attachments, 
            T.Status AS EmailDisplay_Status, 
            T.FromAddress AS EmailDisplay_FromAddress, 
            T.Personal AS EmailDisplay_Personal, 
            T.FromName AS EmailDisplay_FromName, 
            T.RepliedOn AS EmailDisplay_RepliedOn, 
            T.ResponseType AS EmailDisplay_ResponseType, 
            T.ForwardedOn AS EmailDisplay_ForwardedOn, 
            T.DeletedOn AS EmailDisplay_DeletedOn, 
            T.ViewedOn AS EmailDisplay_ViewedOn, 
            T.Keywords AS EmailDisplay_Keywords, 
            T.EmailAccount AS EmailDisplay_EmailAccount, 
            T.ToAddresses AS EmailDisplay_ToAddresses, 
            T.CCAddresses AS EmailDisplay_CCAddresses, 
            T.BCCAddresses AS EmailDisplay_BCCAddresses, 
            T.HasAttachments AS EmailDisplay_HasAttachments, 
            T.Modified AS EmailDisplay_Modified, 
            T.ModifiedByID AS EmailDisplay_ModifiedByID, 
            True AS _from0
        FROM CallatorStoreContainer.EmailDisplay AS T
    ) AS T1");
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView586()
        {
            // Update view for the singular store set TaskDisplay, built from the conceptual
            // TaskDisplays set, with 20 arguments for Callator.Store.TaskDisplay. Status, Priority
            // and Role are the only columns wrapped in CAST to Edm.Byte, so each reaches the store
            // constructor as a byte. The other seventeen columns, including isNew with its
            // lowercase name, pass through unchanged. Adding another byte-typed store property
            // would need the same kind of CAST, in that property's position in the argument list.
            return new System.Collections.Generic.KeyValuePair<string,string>("CallatorStoreContainer.TaskDisplay", @"
    SELECT VALUE -- Constructing TaskDisplay
        [Callator.Store.TaskDisplay](T1.TaskDisplay_ID, T1.TaskDisplay_Modified, T1.TaskDisplay_ModifiedByID, T1.TaskDisplay_Subject, T1.TaskDisplay_Category, T1.TaskDisplay_DueDate, T1.TaskDisplay_StartDate, T1.TaskDisplay_CompletedOn, T1.TaskDisplay_EstCompleteDate, T1.TaskDisplay_PercentComplete, T1.TaskDisplay_Status, T1.TaskDisplay_Employees, T1.TaskDisplay_Guests, T1.TaskDisplay_Projects, T1.TaskDisplay_Priority, T1.TaskDisplay_Rank, T1.TaskDisplay_isNew, T1.TaskDisplay_EmployeeID, T1.TaskDisplay_LastViewedOn, T1.TaskDisplay_Role)
    FROM (
        SELECT 
            T.ID AS TaskDisplay_ID, 
            T.Modified AS TaskDisplay_Modified, 
            T.ModifiedByID AS TaskDisplay_ModifiedByID, 
            T.Subject AS TaskDisplay_Subject, 
            T.Category AS TaskDisplay_Category, 
            T.DueDate AS TaskDisplay_DueDate, 
            T.StartDate AS TaskDisplay_StartDate, 
            T.CompletedOn AS TaskDisplay_CompletedOn, 
            T.EstCompleteDate AS TaskDisplay_EstCompleteDate, 
            T.PercentComplete AS TaskDisplay_PercentComplete, 
            CAST(T.Status AS [Edm.Byte]) AS TaskDisplay_Status, 
            T.Employees AS TaskDisplay_Employees, 
            T.Guests AS TaskDisplay_Guests, 
            T.Projects AS TaskDisplay_Projects, 
            CAST(T.Priority AS [Edm.Byte]) AS TaskDisplay_Priority, 
            T.Rank AS TaskDisplay_Rank, 
            T.isNew AS TaskDisplay_isNew, 
            T.EmployeeID AS TaskDisplay_EmployeeID, 
            T.LastViewedOn AS TaskDisplay_LastViewedOn, 
            CAST(T.Role AS [Edm.Byte]) AS TaskDisplay_Role, 
            True AS _from0
        FROM CallatorContainer.TaskDisplays AS T
    ) AS T1");
        }
    }
    #pragma warning restore 1591
}
