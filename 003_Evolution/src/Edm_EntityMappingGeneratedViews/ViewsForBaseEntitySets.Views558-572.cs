namespace Edm_EntityMappingGeneratedViews
{
    using System;
    using System.Data.Mapping;
    
    public sealed partial class ViewsForBaseEntitySetsF074580C89DC6B674643A476BD0CB503757907451FC2CEF3A35C95C073B50C3A : EntityViewContainer {
        
          private System.Collections.Generic.KeyValuePair<string, string> GetView558() {
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.DistributionListDetails", @"
    SELECT VALUE -- Constructing DistributionListDetails
        [Callator.Store.DistributionListDetails](T1.DistributionListDetails_ID, T1.DistributionListDetails_Modified, T1.DistributionListDetails_ModifiedByID, T1.DistributionListDetails_DistributionListID, T1.DistributionListDetails_EmailAddress, T1.DistributionListDetails_Name, T1.DistributionListDetails_Type, T1.DistributionListDetails_ItemID)
    FROM (
        SELECT 
            T.ID AS DistributionListDetails_ID, 
            T.Modified AS DistributionListDetails_Modified, 
            T.ModifiedByID AS DistributionListDetails_ModifiedByID, 
            T.DistributionListID AS DistributionListDetails_DistributionListID, 
            T.EmailAddress AS DistributionListDetails_EmailAddress, 
            T.Name AS DistributionListDetails_Name, 
            CAST(T.Type AS [Edm.Byte]) AS DistributionListDetails_Type, 
            T.ItemID AS DistributionListDetails_ItemID, 
            True AS _from0
        FROM CallatorContainer.DistributionListDetails AS T
    ) AS T1");
        }
        
          private System.Collections.Generic.KeyValuePair<string, string> GetView559() {
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.DistributionLists", @"
    SELECT VALUE -- Constructing DistributionLists
        [Callator.Store.DistributionLists](T1.DistributionLists_ID, T1.DistributionLists_Modified, T1.DistributionLists_ModifiedByID, T1.DistributionLists_UserID, T1.DistributionLists_Name)
    FROM (
        SELECT 
            T.ID AS DistributionLists_ID, 
            T.Modified AS DistributionLists_Modified, 
            T.ModifiedByID AS DistributionLists_ModifiedByID, 
            T.EmployeeID AS DistributionLists_UserID, 
            T.Name AS DistributionLists_Name, 
            True AS _from0
        FROM CallatorContainer.DistributionLists AS T
    ) AS T1");
        }
        
          private System.Collections.Generic.KeyValuePair<string, string> GetView560() {
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.DistributionListDetails", @"
    SELECT VALUE -- Constructing DistributionListDetails
        [Callator.DistributionListDetail](T1.DistributionListDetail_ID, T1.DistributionListDetail_Modified, T1.DistributionListDetail_ModifiedByID, T1.DistributionListDetail_DistributionListID, T1.DistributionListDetail_EmailAddress, T1.DistributionListDetail_Name, T1.DistributionListDetail_Type, T1.DistributionListDetail_ItemID)
    FROM (
        SELECT 
            T.ID AS DistributionListDetail_ID, 
            T.Modified AS DistributionListDetail_Modified, 
            T.ModifiedByID AS DistributionListDetail_ModifiedByID, 
            T.DistributionListID AS DistributionListDetail_DistributionListID, 
            T.EmailAddress AS DistributionListDetail_EmailAddress, 
            T.Name AS DistributionListDetail_Name, 
            CAST(T.Type AS [Callator.DistributionListTypes]) AS DistributionListDetail_Type, 
            T.ItemID AS DistributionListDetail_ItemID, 
            True AS _from0
        FROM CallatorStoreContainer.DistributionListDetails AS T
    ) AS T1");
        }
        
          private System.Collections.Generic.KeyValuePair<string, string> GetView561() {
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.DistributionLists", @"
    SELECT VALUE -- Constructing DistributionLists
        [Callator.DistributionList](T1.DistributionList_ID, T1.DistributionList_Modified, T1.DistributionList_ModifiedByID, T1.DistributionList_EmployeeID, T1.DistributionList_Name)
    FROM (
        SELECT 
            T.ID AS DistributionList_ID, 
            T.Modified AS DistributionList_Modified, 
            T.ModifiedByID AS DistributionList_ModifiedByID, 
            T.UserID AS DistributionList_EmployeeID, 
            T.Name AS DistributionList_Name, 
            True AS _from0
        FROM CallatorStoreContainer.DistributionLists AS T
    ) AS T1");
        }
        
          private System.Collections.Generic.KeyValuePair<string, string> GetView562() {
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.ContactStatuses", @"
    SELECT VALUE -- Constructing ContactStatuses
        [Callator.Store.ContactStatuses](T1.ContactStatuses_ID, T1.ContactStatuses_Modified, T1.ContactStatuses_ModifiedByID, T1.ContactStatuses_ShouldActivate, T1.ContactStatuses_ShortName, T1.ContactStatuses_ShouldInactivate, T1.ContactStatuses_MemberType, T1.ContactStatuses_Name, T1.ContactStatuses_Description, T1.ContactStatuses_CategoryID, T1.ContactStatuses_PromptChangeReason, T1.ContactStatuses_isDefault, T1.ContactStatuses_Type, T1.ContactStatuses_Step)
    FROM (
        SELECT 
            T.ID AS ContactStatuses_ID, 
            T.Modified AS ContactStatuses_Modified, 
            T.ModifiedByID AS ContactStatuses_ModifiedByID, 
            T.ShouldActivate AS ContactStatuses_ShouldActivate, 
            T.ShortName AS ContactStatuses_ShortName, 
            T.ShouldInactivate AS ContactStatuses_ShouldInactivate, 
            T.MemberType AS ContactStatuses_MemberType, 
            T.Name AS ContactStatuses_Name, 
            T.Description AS ContactStatuses_Description, 
            T.CategoryID AS ContactStatuses_CategoryID, 
            T.PromptChangeReason AS ContactStatuses_PromptChangeReason, 
            T.isDefault AS ContactStatuses_isDefault, 
            T.Type AS ContactStatuses_Type, 
            T.Step AS ContactStatuses_Step, 
            True AS _from0
        FROM CallatorContainer.ContactStatuses AS T
    ) AS T1");
        }
        
          private System.Collections.Generic.KeyValuePair<string, string> GetView563() {
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.ContactStatuses", @"
    SELECT VALUE -- Constructing ContactStatuses
        [Callator.ContactStatus](T1.ContactStatus_ID, T1.ContactStatus_Modified, T1.ContactStatus_ModifiedByID, T1.ContactStatus_ShouldActivate, T1.ContactStatus_ShortName, T1.ContactStatus_ShouldInactivate, T1.ContactStatus_MemberType, T1.ContactStatus_Name, T1.ContactStatus_Description, T1.ContactStatus_CategoryID, T1.ContactStatus_PromptChangeReason, T1.ContactStatus_isDefault, T1.ContactStatus_Type, T1.ContactStatus_Step)
    FROM (
        SELECT 
            T.ID AS ContactStatus_ID, 
            T.Modified AS ContactStatus_Modified, 
            T.ModifiedByID AS ContactStatus_ModifiedByID, 
            T.ShouldActivate AS ContactStatus_ShouldActivate, 
            T.ShortName AS ContactStatus_ShortName, 
            T.ShouldInactivate AS ContactStatus_ShouldInactivate, 
            T.MemberType AS ContactStatus_MemberType, 
            T.Name AS ContactStatus_Name, 
            T.Description AS ContactStatus_Description, 
            T.CategoryID AS ContactStatus_CategoryID, 
            T.PromptChangeReason AS ContactStatus_PromptChangeReason, 
            T.isDefault AS ContactStatus_isDefault, 
            T.Type AS ContactStatus_Type, 
            T.Step AS ContactStatus_Step, 
            True AS _from0
        FROM CallatorStoreContainer.ContactStatuses AS T
    ) AS T1");
        }
        
          private System.Collections.Generic.KeyValuePair<string, string> GetView564() {
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.OpertunityStatuses", @"
    SELECT VALUE -- Constructing OpertunityStatuses
        [Callator.Store.OpertunityStatuses](T1.OpertunityStatuses_ID, T1.OpertunityStatuses_Modified, T1.OpertunityStatuses_ModifiedByID, T1.OpertunityStatuses_CategoryID, T1.OpertunityStatuses_CloseRatio, T1.OpertunityStatuses_Description, T1.OpertunityStatuses_Name, T1.OpertunityStatuses_Step)
    FROM (
        SELECT 
            T.ID AS OpertunityStatuses_ID, 
            T.Modified AS OpertunityStatuses_Modified, 
            T.ModifiedByID AS OpertunityStatuses_ModifiedByID, 
            T.CategoryID AS OpertunityStatuses_CategoryID, 
            T.CloseRatio AS OpertunityStatuses_CloseRatio, 
            T.Description AS OpertunityStatuses_Description, 
            T.Name AS OpertunityStatuses_Name, 
            T.Step AS OpertunityStatuses_Step, 
            True AS _from0
        FROM CallatorContainer.OpertunityStatuses AS T
    ) AS T1");
        }
        
          private System.Collections.Generic.KeyValuePair<string, string> GetView565() {
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.OpertunityStatuses", @"
    SELECT VALUE -- Constructing OpertunityStatuses
        [Callator.OpportunityStage](T1.OpportunityStage_ID, T1.OpportunityStage_Modified, T1.OpportunityStage_ModifiedByID, T1.OpportunityStage_CategoryID, T1.OpportunityStage_CloseRatio, T1.OpportunityStage_Description, T1.OpportunityStage_Name, T1.OpportunityStage_Step)
    FROM (
        SELECT 
            T.ID AS OpportunityStage_ID, 
            T.Modified AS OpportunityStage_Modified, 
            T.ModifiedByID AS OpportunityStage_ModifiedByID, 
            T.CategoryID AS OpportunityStage_CategoryID, 
            T.CloseRatio AS OpportunityStage_CloseRatio, 
            T.Description AS OpportunityStage_Description, 
            T.Name AS OpportunityStage_Name, 
            T.Step AS OpportunityStage_Step, 
            True AS _from0
        FROM CallatorStoreContainer.OpertunityStatuses AS T
    ) AS T1");
        }
        
          private System.Collections.Generic.KeyValuePair<string, string> GetView566() {
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.UserEmploymentContractInsurance", @"
    SELECT VALUE -- Constructing UserEmploymentContractInsurance
        [Callator.Store.UserEmploymentContractInsurance](T1.UserEmploymentContractInsurance_ID, T1.UserEmploymentContractInsurance_Modified, T1.UserEmploymentContractInsurance_ModifiedByID, T1.UserEmploymentContractInsurance_CategoryID, T1.UserEmploymentContractInsurance_ExpirationDate, T1.UserEmploymentContractInsurance_InsuranceCompanyID, T1.UserEmploymentContractInsurance_PolicyNo, T1.UserEmploymentContractInsurance_SubscriberNo, T1.UserEmploymentContractInsurance_UserEmploymentContractID, T1.UserEmploymentContractInsurance_Value)
    FROM (
        SELECT 
            T.ID AS UserEmploymentContractInsurance_ID, 
            T.Modified AS UserEmploymentContractInsurance_Modified, 
            T.ModifiedByID AS UserEmploymentContractInsurance_ModifiedByID, 
            T.CategoryID AS UserEmploymentContractInsurance_CategoryID, 
            T.ExpirationDate AS UserEmploymentContractInsurance_ExpirationDate, 
            T.InsuranceCompanyID AS UserEmploymentContractInsurance_InsuranceCompanyID, 
            T.PolicyNo AS UserEmploymentContractInsurance_PolicyNo, 
            T.SubscriberNo AS UserEmploymentContractInsurance_SubscriberNo, 
            T.ContractID AS UserEmploymentContractInsurance_UserEmploymentContractID, 
            T.[Value] AS UserEmploymentContractInsurance_Value, 
            True AS _from0
        FROM CallatorContainer.EmployeeContractInsurances AS T
    ) AS T1");
        }
        
          private System.Collections.Generic.KeyValuePair<string, string> GetView567() {
            System.Text.StringBuilder builder = new System.Text.StringBuilder(2206);
            builder.Append("\r\n    SELECT VALUE -- Constructing UserEmploymentContractPayrollDeductions\r\n    ");
            builder.Append("    [Callator.Store.UserEmploymentContractPayrollDeductions](T1.UserEmployment");
            builder.Append("ContractPayrollDeductions_ID, T1.UserEmploymentContractPayrollDeductions_Modifie");
            builder.Append("d, T1.UserEmploymentContractPayrollDeductions_ModifiedByID, T1.UserEmploymentCon");
            builder.Append("tractPayrollDeductions_Amount, T1.UserEmploymentContractPayrollDeductions_Compan");
            builder.Append("yDivisionPayrollDeductionID, T1.UserEmploymentContractPayrollDeductions_DateFrom");
            builder.Append(", T1.UserEmploymentContractPayrollDeductions_DateTo, T1.UserEmploymentContractPa");
            builder.Append("yrollDeductions_Percentage, T1.UserEmploymentContractPayrollDeductions_UserEmplo");
            builder.Append("ymentContractID, T1.UserEmploymentContractPayrollDeductions_Floor, T1.UserEmploy");
            builder.Append("mentContractPayrollDeductions_FloorPercent, T1.UserEmploymentContractPayrollDedu");
            builder.Append("ctions_BankID, T1.UserEmploymentContractPayrollDeductions_BankBranchID, T1.UserE");
            builder.Append("mploymentContractPayrollDeductions_AccountNo)\r\n    FROM (\r\n        SELECT \r\n    ");
            builder.Append("        T.ID AS UserEmploymentContractPayrollDeductions_ID, \r\n            T.Modi");
            builder.Append("fied AS UserEmploymentContractPayrollDeductions_Modified, \r\n            T.Modifi");
            builder.Append("edByID AS UserEmploymentContractPayrollDeductions_ModifiedByID, \r\n            T.");
            builder.Append("Amount AS UserEmploymentContractPayrollDeductions_Amount, \r\n            T.Payrol");
            builder.Append("lDeductionID AS UserEmploymentContractPayrollDeductions_CompanyDivisionPayrollDe");
            builder.Append("ductionID, \r\n            T.DateFrom AS UserEmploymentContractPayrollDeductions_D");
            builder.Append("ateFrom, \r\n            T.DateTo AS UserEmploymentContractPayrollDeductions_DateT");
            builder.Append("o, \r\n            T.Percentage AS UserEmploymentContractPayrollDeductions_Percent");
            builder.Append("age, \r\n            T.ContractID AS UserEmploymentContractPayrollDeductions_UserE");
            builder.Append("mploymentContractID, \r\n            T.Floor AS UserEmploymentContractPayrollDeduc");
            builder.Append("tions_Floor, \r\n            T.FloorPercent AS UserEmploymentContractPayrollDeduct");
            builder.Append("ions_FloorPercent, \r\n            T.BankID AS UserEmploymentContractPayrollDeduct");
            builder.Append("ions_BankID, \r\n            T.BankBranchID AS UserEmploymentContractPayrollDeduct");
            builder.Append("ions_BankBranchID, \r\n            T.AccountNo AS UserEmploymentContractPayrollDed");
            builder.Append("uctions_AccountNo, \r\n            True AS _from0\r\n        FROM CallatorContaine");
            builder.Append("r.EmployeeContractDeductions AS T\r\n    ) AS T1");
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.UserEmploymentContractPayrollDeductions", builder.ToString());
        }
        
          private System.Collections.Generic.KeyValuePair<string, string> GetView568() {
            System.Text.StringBuilder builder = new System.Text.StringBuilder(3683);
            builder.Append("\r\n    SELECT VALUE -- Constructing UserEmploymentContracts\r\n        [Callator.");
            builder.Append("Store.UserEmploymentContracts](T1.UserEmploymentContracts_ID, T1.UserEmploymentC");
            builder.Append("ontracts_Modified, T1.UserEmploymentContracts_ModifiedByID, T1.UserEmploymentCon");
            builder.Append("tracts_BankAccountNo, T1.UserEmploymentContracts_BankBranchID, T1.UserEmployment");
            builder.Append("Contracts_BankID, T1.UserEmploymentContracts_BankTransfer, T1.UserEmploymentCont");
            builder.Append("racts_CategoryID, T1.UserEmploymentContracts_ChildrenReceiveAllowance, T1.UserEm");
            builder.Append("ploymentContracts_CompanyDivisionDepartmentID, T1.UserEmploymentContracts_Compan");
            builder.Append("yDivisionID, T1.UserEmploymentContracts_ContractEnd, T1.UserEmploymentContracts_");
            builder.Append("ContractNumber, T1.UserEmploymentContracts_ContractStart, T1.UserEmploymentContr");
            builder.Append("acts_DateContractSigned, T1.UserEmploymentContracts_HousingAllowance, T1.UserEmp");
            builder.Append("loymentContracts_MaxOvertimeAllowable, T1.UserEmploymentContracts_NegotiatedPay,");
            builder.Append(" T1.UserEmploymentContracts_RoleID, T1.UserEmploymentContracts_StatusCategoryID,");
            builder.Append(" T1.UserEmploymentContracts_TransportationAllowance, T1.UserEmploymentContracts_");
            builder.Append("UserID, T1.UserEmploymentContracts_VacationDays, T1.UserEmploymentContracts_Vaca");
            builder.Append("tionPay, T1.UserEmploymentContracts_VacationPercent, T1.UserEmploymentContracts_");
            builder.Append("PayType, T1.UserEmploymentContracts_ScopeType, T1.UserEmploymentContracts_Commis");
            builder.Append("sionType, T1.UserEmploymentContracts_OvertimeNegotiatedPay, T1.UserEmploymentCon");
            builder.Append("tracts_RegularHours)\r\n    FROM (\r\n        SELECT \r\n            T.ID AS UserEmplo");
            builder.Append("ymentContracts_ID, \r\n            T.Modified AS UserEmploymentContracts_Modified,");
            builder.Append(" \r\n            T.ModifiedByID AS UserEmploymentContracts_ModifiedByID, \r\n       ");
            builder.Append("     T.BankAccountNo AS UserEmploymentContracts_BankAccountNo, \r\n            T.B");
            builder.Append("ankBranchID AS UserEmploymentContracts_BankBranchID, \r\n            T.BankID AS U");
            builder.Append("serEmploymentContracts_BankID, \r\n            T.BankTransfer AS UserEmploymentCon");
            builder.Append("tracts_BankTransfer, \r\n            T.CategoryID AS UserEmploymentContracts_Categ");
            builder.Append("oryID, \r\n            T.ChildrenReceiveAllowance AS UserEmploymentContracts_Child");
            builder.Append("renReceiveAllowance, \r\n            T.CompanyDivisionDepartmentID AS UserEmployme");
            builder.Append("ntContracts_CompanyDivisionDepartmentID, \r\n            T.CompanyDivisionID AS Us");
            builder.Append("erEmploymentContracts_CompanyDivisionID, \r\n            T.ContractEnd AS UserEmpl");
            builder.Append("oymentContracts_ContractEnd, \r\n            T.ContractNumber AS UserEmploymentCon");
            builder.Append("tracts_ContractNumber, \r\n            T.ContractStart AS UserEmploymentContracts_");
            builder.Append("ContractStart, \r\n            T.DateContractSigned AS UserEmploymentContracts_Dat");
            builder.Append("eContractSigned, \r\n            T.HousingAllowance AS UserEmploymentContracts_Hou");
            builder.Append("singAllowance, \r\n            T.MaxOvertimeAllowable AS UserEmploymentContracts_M");
            builder.Append("axOvertimeAllowable, \r\n            T.NegotiatedPay AS UserEmploymentContracts_Ne");
            builder.Append("gotiatedPay, \r\n            T.RoleID AS UserEmploymentContracts_RoleID, \r\n       ");
            builder.Append("     T.StatusID AS UserEmploymentContracts_StatusCategoryID, \r\n            T.Tra");
            builder.Append("nsportationAllowance AS UserEmploymentContracts_TransportationAllowance, \r\n     ");
            builder.Append("       T.EmployeeID AS UserEmploymentContracts_UserID, \r\n            T.VacationD");
            builder.Append("ays AS UserEmploymentContracts_VacationDays, \r\n            T.VacationPay AS User");
            builder.Append("EmploymentContracts_VacationPay, \r\n            T.VacationPercent AS UserEmployme");
            builder.Append("ntContracts_VacationPercent, \r\n            T.PayType AS UserEmploymentContracts_");
            builder.Append("PayType, \r\n            T.ScopeType AS UserEmploymentContracts_ScopeType, \r\n     ");
            builder.Append("       T.CommissionType AS UserEmploymentContracts_CommissionType, \r\n           ");
            builder.Append(" T.OvertimeNegotiatedPay AS UserEmploymentContracts_OvertimeNegotiatedPay, \r\n   ");
            builder.Append("         T.RegularHours AS UserEmploymentContracts_RegularHours, \r\n            T");
            builder.Append("rue AS _from0\r\n        FROM CallatorContainer.EmployeeContracts AS T\r\n    ) AS");
            builder.Append(" T1");
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.UserEmploymentContracts", builder.ToString());
        }
        
          private System.Collections.Generic.KeyValuePair<string, string> GetView569() {
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.UserEmploymentContractTickets", @"
    SELECT VALUE -- Constructing UserEmploymentContractTickets
        [Callator.Store.UserEmploymentContractTickets](T1.UserEmploymentContractTickets_ID, T1.UserEmploymentContractTickets_Modified, T1.UserEmploymentContractTickets_ModifiedByID, T1.UserEmploymentContractTickets_FromAirport, T1.UserEmploymentContractTickets_FromCountry, T1.UserEmploymentContractTickets_TicketValue, T1.UserEmploymentContractTickets_ToAirport, T1.UserEmploymentContractTickets_ToCountry, T1.UserEmploymentContractTickets_UserEmploymentContractID)
    FROM (
        SELECT 
            T.ID AS UserEmploymentContractTickets_ID, 
            T.Modified AS UserEmploymentContractTickets_Modified, 
            T.ModifiedByID AS UserEmploymentContractTickets_ModifiedByID, 
            T.FromAirport AS UserEmploymentContractTickets_FromAirport, 
            T.FromCountry AS UserEmploymentContractTickets_FromCountry, 
            T.TicketValue AS UserEmploymentContractTickets_TicketValue, 
            T.ToAirport AS UserEmploymentContractTickets_ToAirport, 
            T.ToCountry AS UserEmploymentContractTickets_ToCountry, 
            T.ContractID AS UserEmploymentContractTickets_UserEmploymentContractID, 
            True AS _from0
        FROM CallatorContainer.EmployeeContractTickets AS T
    ) AS T1");
        }
        
          private System.Collections.Generic.KeyValuePair<string, string> GetView570() {
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.UserEmployementContractScopeItems", @"
    SELECT VALUE -- Constructing UserEmployementContractScopeItems
        [Callator.Store.UserEmployementContractScopeItems](T1.UserEmployementContractScopeItems_ID, T1.UserEmployementContractScopeItems_Modified, T1.UserEmployementContractScopeItems_ModifiedByID, T1.UserEmployementContractScopeItems_UserEmploymentContractID, T1.UserEmployementContractScopeItems_ScopeItemID, T1.UserEmployementContractScopeItems_SalePercentage, T1.UserEmployementContractScopeItems_SaleAmount, T1.UserEmployementContractScopeItems_ReferPercentage, T1.UserEmployementContractScopeItems_ReferAmount)
    FROM (
        SELECT 
            T.ID AS UserEmployementContractScopeItems_ID, 
            T.Modified AS UserEmployementContractScopeItems_Modified, 
            T.ModifiedByID AS UserEmployementContractScopeItems_ModifiedByID, 
            T.ContractID AS UserEmployementContractScopeItems_UserEmploymentContractID, 
            T.ScopeItemID AS UserEmployementContractScopeItems_ScopeItemID, 
            T.SalePercentage AS UserEmployementContractScopeItems_SalePercentage, 
            T.SaleAmount AS UserEmployementContractScopeItems_SaleAmount, 
            T.ReferPercentage AS UserEmployementContractScopeItems_ReferPercentage, 
            T.ReferAmount AS UserEmployementContractScopeItems_ReferAmount, 
            True AS _from0
        FROM CallatorContainer.EmployeeContractCommissionScopes AS T
    ) AS T1");
        }
        
          private System.Collections.Generic.KeyValuePair<string, string> GetView571() {
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.UserEmploymentContractScopeItemScales", @"
    SELECT VALUE -- Constructing UserEmploymentContractScopeItemScales
        [Callator.Store.UserEmploymentContractScopeItemScales](T1.UserEmploymentContractScopeItemScales_ID, T1.UserEmploymentContractScopeItemScales_Modified, T1.UserEmploymentContractScopeItemScales_ModifiedByID, T1.UserEmploymentContractScopeItemScales_UserEmploymentContractScopeItemID, T1.UserEmploymentContractScopeItemScales_SalePercentage, T1.UserEmploymentContractScopeItemScales_SaleAmount, T1.UserEmploymentContractScopeItemScales_ReferPercentage, T1.UserEmploymentContractScopeItemScales_ReferAmount, T1.UserEmploymentContractScopeItemScales_FromAmount, T1.UserEmploymentContractScopeItemScales_ToAmount)
    FROM (
        SELECT 
            T.ID AS UserEmploymentContractScopeItemScales_ID, 
            T.Modified AS UserEmploymentContractScopeItemScales_Modified, 
            T.ModifiedByID AS UserEmploymentContractScopeItemScales_ModifiedByID, 
            T.ScopeID AS UserEmploymentContractScopeItemScales_UserEmploymentContractScopeItemID, 
            T.SalePercentage AS UserEmploymentContractScopeItemScales_SalePercentage, 
            T.SaleAmount AS UserEmploymentContractScopeItemScales_SaleAmount, 
            T.ReferPercentage AS UserEmploymentContractScopeItemScales_ReferPercentage, 
            T.ReferAmount AS UserEmploymentContractScopeItemScales_ReferAmount, 
            T.FromAmount AS UserEmploymentContractScopeItemScales_FromAmount, 
            T.ToAmount AS UserEmploymentContractScopeItemScales_ToAmount, 
            True AS _from0
        FROM CallatorContainer.EmployeeContractCommissionScopeScales AS T
    ) AS T1");
        }
        
          private System.Collections.Generic.KeyValuePair<string, string> GetView572() {
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.EmployeeContractInsurances", @"
    SELECT VALUE -- Constructing EmployeeContractInsurances
        [Callator.EmployeeContractInsurance](T1.EmployeeContractInsurance_ID, T1.EmployeeContractInsurance_Modified, T1.EmployeeContractInsurance_ModifiedByID, T1.EmployeeContractInsurance_CategoryID, T1.EmployeeContractInsurance_ExpirationDate, T1.EmployeeContractInsurance_InsuranceCompanyID, T1.EmployeeContractInsurance_PolicyNo, T1.EmployeeContractInsurance_SubscriberNo, T1.EmployeeContractInsurance_ContractID, T1.EmployeeContractInsurance_Value)
    FROM (
        SELECT 
            T.ID AS EmployeeContractInsurance_ID, 
            T.Modified AS EmployeeContractInsurance_Modified, 
            T.ModifiedByID AS EmployeeContractInsurance_ModifiedByID, 
            T.CategoryID AS EmployeeContractInsurance_CategoryID, 
            T.ExpirationDate AS EmployeeContractInsurance_ExpirationDate, 
            T.InsuranceCompanyID AS EmployeeContractInsurance_InsuranceCompanyID, 
            T.PolicyNo AS EmployeeContractInsurance_PolicyNo, 
            T.SubscriberNo AS EmployeeContractInsurance_SubscriberNo, 
            T.UserEmploymentContractID AS EmployeeContractInsurance_ContractID, 
            T.[Value] AS EmployeeContractInsurance_Value, 
            True AS _from0
        FROM CallatorStoreContainer.UserEmploymentContractInsurance AS T
    ) AS T1");
        }
    }
}
