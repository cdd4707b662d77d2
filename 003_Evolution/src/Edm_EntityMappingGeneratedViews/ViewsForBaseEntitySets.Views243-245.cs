/*
 * Supplies Entity SQL query views that tell the mapping layer how to build three conceptual entity
 * sets from rows of store tables. Each method pairs the full name of an entity set in
 * CallatorContainer with a query text that reads one table in CallatorStoreContainer. The query
 * renames that table's columns in an inner SELECT, then passes them in order to an entity type
 * constructor in the outer SELECT VALUE. The methods read no fields and share no state, so call
 * order does not matter, and each call returns a new pair built from constant strings. The class
 * derives from System.Data.Mapping.EntityViewContainer, the Entity Framework base type for mapping
 * views supplied in code.
 */
namespace Edm_EntityMappingGeneratedViews
{
    using System;
    using System.Collections.Generic;
    
    /// <summary>
    /// Represents full view set class using plain C# code.
    /// </summary>
    public sealed partial class ViewsForBaseEntitySetsF074580C89DC6B674643A476BD0CB503757907451FC2CEF3A35C95C073B50C3A : System.Data.Mapping.EntityViewContainer
    {
        /// <summary>
        /// Returns the view for CompanyDivisionAccountSet, a flat one-table mapping. Twelve columns
        /// of CompanyDivisionAccounts become the twelve constructor arguments of
        /// Callator.CompanyDivisionAccount. There is no WITH RELATIONSHIP clause, so
        /// ParentAccountID and CompanyDivisionID come through only as scalar values, not as
        /// references to other entities. The key of the returned pair names the conceptual set,
        /// while the FROM clause names the store set. Keep both names, and the bracketed type name,
        /// spelled exactly as in the model.
        /// </summary>
        private KeyValuePair<string, string>GetView243()
        {
            // Arguments to [Callator.CompanyDivisionAccount](...) bind by position, not by alias.
            // The order of the twelve T1 columns must therefore follow the property order of that
            // type. Adding or removing a column means editing the inner alias list and the outer
            // argument list together. The inner SELECT also emits True AS _from0, which the outer
            // SELECT never reads. The text is a verbatim string, so a double quote inside the
            // query would have to be written twice.
            return new KeyValuePair<string, string>("CallatorContainer.CompanyDivisionAccountSet", @"
    SELECT VALUE -- Constructing CompanyDivisionAccountSet
        [Callator.CompanyDivisionAccount](T1.CompanyDivisionAccount_ID, T1.CompanyDivisionAccount_Modified, T1.CompanyDivisionAccount_ModifiedByID, T1.CompanyDivisionAccount_ParentAccountID, T1.CompanyDivisionAccount_OpeningDate, T1.CompanyDivisionAccount_Type, T1.CompanyDivisionAccount_AccountNo, T1.CompanyDivisionAccount_OpeningBalance, T1.CompanyDivisionAccount_Description, T1.CompanyDivisionAccount_Name, T1.CompanyDivisionAccount_Currency, T1.CompanyDivisionAccount_CompanyDivisionID)
    FROM (
        SELECT 
            T.ID AS CompanyDivisionAccount_ID, 
            T.Modified AS CompanyDivisionAccount_Modified, 
            T.ModifiedByID AS CompanyDivisionAccount_ModifiedByID, 
            T.ParentAccountID AS CompanyDivisionAccount_ParentAccountID, 
            T.OpeningDate AS CompanyDivisionAccount_OpeningDate, 
            T.Type AS CompanyDivisionAccount_Type, 
            T.AccountNo AS CompanyDivisionAccount_AccountNo, 
            T.OpeningBalance AS CompanyDivisionAccount_OpeningBalance, 
            T.Description AS CompanyDivisionAccount_Description, 
            T.Name AS CompanyDivisionAccount_Name, 
            T.Currency AS CompanyDivisionAccount_Currency, 
            T.CompanyDivisionID AS CompanyDivisionAccount_CompanyDivisionID, 
            True AS _from0
        FROM CallatorStoreContainer.CompanyDivisionAccounts AS T
    ) AS T1");
        }
        /// <summary>
        /// Returns the view for CompanyDivisionSet, the widest of the three, mapping over a hundred
        /// columns of CompanyDivisions onto Callator.CompanyDivision. Unlike the other two views,
        /// it also fills a relationship to the owning company. For that reason CompanyID is read
        /// from the table but is not one of the constructor arguments. Because the argument list is
        /// long and bound by position, inserting a column anywhere but in step with the type's
        /// property order shifts every later value into the wrong property.
        /// </summary>
        private KeyValuePair<string, string>GetView244()
        {
            // The WITH RELATIONSHIP clause uses CREATEREF to build a reference into
            // CallatorContainer.CompanySet, keyed by ROW of the column aliased from T.CompanyID.
            // For a row whose CompanyID is 7, the division's end of FK_CompanyDivisions_Companies
            // points from CompanyDivisions to the Companies entity with key 7. That alias is
            // bracketed because it contains dots. Two columns are not plain copies.
            // T.DefaultWebwarehouse arrives as DefaultWebwarehouseID.
            // DefaultOrderFulfillmentDirections is CAST to [Callator.FulfillmentDirections] before
            // it reaches the constructor, so the store column must stay castable to that model
            // type.
            return new KeyValuePair<string, string>("CallatorContainer.CompanyDivisionSet", @"
    SELECT VALUE -- Constructing CompanyDivisionSet
        [Callator.CompanyDivision](T1.CompanyDivision_ID, T1.CompanyDivision_Modified, T1.CompanyDivision_ModifiedByID, T1.CompanyDivision_Name, T1.CompanyDivision_Address, T1.CompanyDivision_Phone1, T1.CompanyDivision_Phone1Ext, T1.CompanyDivision_Phone2, T1.CompanyDivision_Phone2Ext, T1.CompanyDivision_TollFree, T1.CompanyDivision_Fax1, T1.CompanyDivision_Fax2, T1.CompanyDivision_SecondaryAddress, T1.CompanyDivision_SecondaryPhone1, T1.CompanyDivision_SecondaryPhone1Ext, T1.CompanyDivision_SecondaryPhone2, T1.CompanyDivision_SecondaryPhone2Ext, T1.CompanyDivision_SecondaryTollFree, T1.CompanyDivision_SecondaryFax1, T1.CompanyDivision_SecondaryFax2, T1.CompanyDivision_TimeZone, T1.CompanyDivision_Email, T1.CompanyDivision_WebSite, T1.CompanyDivision_BillingName, T1.CompanyDivision_Tax1Name, T1.CompanyDivision_Tax1Amount, T1.CompanyDivision_Tax2Name, T1.CompanyDivision_Tax2Amount, T1.CompanyDivision_Notes, T1.CompanyDivision_DefaultAccountID, T1.CompanyDivision_AutoClear, T1.CompanyDivision_MinPerShipment, T1.CompanyDivision_InvoiceOnOrderComplete, T1.CompanyDivision_RequireSerialNosIncoming, T1.CompanyDivision_Logo, T1.CompanyDivision_MailingWebsite, T1.CompanyDivision_AllowDirectInvoicing, T1.CompanyDivision_SalesRepCategoryID, T1.CompanyDivision_ContactUsFormEmail, T1.CompanyDivision_OrderAssignment, T1.CompanyDivision_FiscalYearStart, T1.CompanyDivision_UseOutsideSalesData, T1.CompanyDivision_UseInventoryOnInvoices, T1.CompanyDivision_AllowMemberBillDetails, T1.CompanyDivision_TrustAccountID, T1.CompanyDivision_WebsiteTitle, T1.CompanyDivision_InventoryLiabilityAccountID, T1.CompanyDivision_APAccountID, T1.CompanyDivision_ARAccountID, T1.CompanyDivision_InventoryClearing, T1.CompanyDivision_AutoAccountNo, T1.CompanyDivision_DiscountAccountID, T1.CompanyDivision_RebateAccountID, T1.CompanyDivision_InventoryOnOrder, T1.CompanyDivision_DamagedGoodsAccountID, T1.CompanyDivision_COGSAccountID, T1.CompanyDivision_IncomeAccountID, T1.CompanyDivision_InventoryAccountID, T1.CompanyDivision_FiscalYearLabel, T1.CompanyDivision_ShippingAccountID, T1.CompanyDivision_AllowTaxEdit, T1.CompanyDivision_CSS, T1.CompanyDivision_EmailCSS, T1.CompanyDivision_TaxShipping, T1.CompanyDivision_AllowUpdatedShippingCost, T1.CompanyDivision_WebLeadCategoryID, T1.CompanyDivision_WebLeadStatusID, T1.CompanyDivision_OpenBoxDiscountValuation, T1.CompanyDivision_InvoiceOnOrderShipped, T1.CompanyDivision_DefaultWebwarehouseID, T1.CompanyDivision_SuccessfulInvoiceEmailTemplateID, T1.CompanyDivision_SuccessfulOrderEmailTemplateID, T1.CompanyDivision_PayrollAccountID, T1.CompanyDivision_BillOnReceiveShipment, T1.CompanyDivision_DefaultCostingMethod, T1.CompanyDivision_DefaultCreditLimit, T1.CompanyDivision_DefaultReferralID, T1.CompanyDivision_DefaultShipmentStatusEmail, T1.CompanyDivision_DefaultShipmentStatusEmailID, T1.CompanyDivision_MinQuantityOveragePercent, T1.CompanyDivision_SendShipmentStatusEmail, T1.CompanyDivision_UseAutoMinQuantity, T1.CompanyDivision_AuthorizeOrderPaymentsByDefault, T1.CompanyDivision_DiscountPriceListID, T1.CompanyDivision_OrderInProductionOnShippingPrint, T1.CompanyDivision_PriceListID, T1.CompanyDivision_SendOrderStatusEmail, T1.CompanyDivision_DefaultCurrency, T1.CompanyDivision_ExchangePLAccountID, T1.CompanyDivision_AccountingStyle, T1.CompanyDivision_VacationAccountID, T1.CompanyDivision_VacationPercent, T1.CompanyDivision_RequireOrderType, T1.CompanyDivision_MileageAccountID, T1.CompanyDivision_CallLogEmailTemplateID, T1.CompanyDivision_DisplayDecimalPlaces, T1.CompanyDivision_RoundingPLAccountID, T1.CompanyDivision_ExpenseTaxWithLine, T1.CompanyDivision_DefaultSupplierPaymentTypeID, T1.CompanyDivision_ValidatePhoneNumbers, T1.CompanyDivision_InventoryTransferAccountID, T1.CompanyDivision_DropShipServiceProductID, T1.CompanyDivision_PrintPackingSlipDefault, T1.CompanyDivision_DefaultOrderFulfillmentDirections, T1.CompanyDivision_SendInvoiceEmailTemplate, T1.CompanyDivision_SendInvoiceEmailAddress, T1.CompanyDivision_RequireSignatureDefault, T1.CompanyDivision_InvoiceOnFullShipmentOnly) WITH 
        RELATIONSHIP(CREATEREF(CallatorContainer.CompanySet, ROW(T1.[FK_CompanyDivisions_Companies.Companies.ID]),[Callator.Company]),[Callator.FK_CompanyDivisions_Companies],CompanyDivisions,Companies) 
    FROM (
        SELECT 
            T.ID AS CompanyDivision_ID, 
            T.Modified AS CompanyDivision_Modified, 
            T.ModifiedByID AS CompanyDivision_ModifiedByID, 
            T.Name AS CompanyDivision_Name, 
            T.Address AS CompanyDivision_Address, 
            T.Phone1 AS CompanyDivision_Phone1, 
            T.Phone1Ext AS CompanyDivision_Phone1Ext, 
            T.Phone2 AS CompanyDivision_Phone2, 
            T.Phone2Ext AS CompanyDivision_Phone2Ext, 
            T.TollFree AS CompanyDivision_TollFree, 
            T.Fax1 AS CompanyDivision_Fax1, 
            T.Fax2 AS CompanyDivision_Fax2, 
            T.SecondaryAddress AS CompanyDivision_SecondaryAddress, 
            T.SecondaryPhone1 AS CompanyDivision_SecondaryPhone1, 
            T.SecondaryPhone1Ext AS CompanyDivision_SecondaryPhone1Ext, 
            T.SecondaryPhone2 AS CompanyDivision_SecondaryPhone2, 
            T.SecondaryPhone2Ext AS CompanyDivision_SecondaryPhone2Ext, 
            T.SecondaryTollFree AS CompanyDivision_SecondaryTollFree, 
            T.SecondaryFax1 AS CompanyDivision_SecondaryFax1, 
            T.SecondaryFax2 AS CompanyDivision_SecondaryFax2, 
            T.TimeZone AS CompanyDivision_TimeZone, 
            T.Email AS CompanyDivision_Email, 
            T.WebSite AS CompanyDivision_WebSite, 
            T.BillingName AS CompanyDivision_BillingName, 
            T.Tax1Name AS CompanyDivision_Tax1Name, 
            T.Tax1Amount AS CompanyDivision_Tax1Amount, 
            T.Tax2Name AS CompanyDivision_Tax2Name, 
            T.Tax2Amount AS CompanyDivision_Tax2Amount, 
            T.Notes AS CompanyDivision_Notes, 
            T.DefaultAccountID AS CompanyDivision_DefaultAccountID, 
            T.AutoClear AS CompanyDivision_AutoClear, 
            T.MinPerShipment AS CompanyDivision_MinPerShipment, 
            T.InvoiceOnOrderComplete AS CompanyDivision_InvoiceOnOrderComplete, 
            T.RequireSerialNosIncoming AS CompanyDivision_RequireSerialNosIncoming, 
            T.Logo AS CompanyDivision_Logo, 
            T.MailingWebsite AS CompanyDivision_MailingWebsite, 
            T.AllowDirectInvoicing AS CompanyDivision_AllowDirectInvoicing, 
            T.SalesRepCategoryID AS CompanyDivision_SalesRepCategoryID, 
            T.ContactUsFormEmail AS CompanyDivision_ContactUsFormEmail, 
            T.OrderAssignment AS CompanyDivision_OrderAssignment, 
            T.FiscalYearStart AS CompanyDivision_FiscalYearStart, 
            T.UseOutsideSalesData AS CompanyDivision_UseOutsideSalesData, 
            T.UseInventoryOnInvoices AS CompanyDivision_UseInventoryOnInvoices, 
            T.AllowMemberBillDetails AS CompanyDivision_AllowMemberBillDetails, 
            T.TrustAccountID AS CompanyDivision_TrustAccountID, 
            T.WebsiteTitle AS CompanyDivision_WebsiteTitle, 
            T.InventoryLiabilityAccountID AS CompanyDivision_InventoryLiabilityAccountID, 
            T.APAccountID AS CompanyDivision_APAccountID, 
            T.ARAccountID AS CompanyDivision_ARAccountID, 
            T.InventoryClearing AS CompanyDivision_InventoryClearing, 
            T.AutoAccountNo AS CompanyDivision_AutoAccountNo, 
            T.DiscountAccountID AS CompanyDivision_DiscountAccountID, 
            T.RebateAccountID AS CompanyDivision_RebateAccountID, 
            T.InventoryOnOrder AS CompanyDivision_InventoryOnOrder, 
            T.DamagedGoodsAccountID AS CompanyDivision_DamagedGoodsAccountID, 
            T.COGSAccountID AS CompanyDivision_COGSAccountID, 
            T.IncomeAccountID AS CompanyDivision_IncomeAccountID, 
            T.InventoryAccountID AS CompanyDivision_InventoryAccountID, 
            T.FiscalYearLabel AS CompanyDivision_FiscalYearLabel, 
            T.ShippingAccountID AS CompanyDivision_ShippingAccountID, 
            T.AllowTaxEdit AS CompanyDivision_AllowTaxEdit, 
            T.CSS AS CompanyDivision_CSS, 
            T.EmailCSS AS CompanyDivision_EmailCSS, 
            T.TaxShipping AS CompanyDivision_TaxShipping, 
            T.AllowUpdatedShippingCost AS CompanyDivision_AllowUpdatedShippingCost, 
            T.WebLeadCategoryID AS CompanyDivision_WebLeadCategoryID, 
            T.WebLeadStatusID AS CompanyDivision_WebLeadStatusID, 
            T.OpenBoxDiscountValuation AS CompanyDivision_OpenBoxDiscountValuation, 
            T.InvoiceOnOrderShipped AS CompanyDivision_InvoiceOnOrderShipped, 
            T.DefaultWebwarehouse AS CompanyDivision_DefaultWebwarehouseID, 
            T.SuccessfulInvoiceEmailTemplateID AS CompanyDivision_SuccessfulInvoiceEmailTemplateID, 
            T.SuccessfulOrderEmailTemplateID AS CompanyDivision_SuccessfulOrderEmailTemplateID, 
            T.PayrollAccountID AS CompanyDivision_PayrollAccountID, 
            T.BillOnReceiveShipment AS CompanyDivision_BillOnReceiveShipment, 
            T.DefaultCostingMethod AS CompanyDivision_DefaultCostingMethod, 
            T.DefaultCreditLimit AS CompanyDivision_DefaultCreditLimit, 
            T.DefaultReferralID AS CompanyDivision_DefaultReferralID, 
            T.DefaultShipmentStatusEmail AS CompanyDivision_DefaultShipmentStatusEmail, 
            T.DefaultShipmentStatusEmailID AS CompanyDivision_DefaultShipmentStatusEmailID, 
            T.MinQuantityOveragePercent AS CompanyDivision_MinQuantityOveragePercent, 
            T.SendShipmentStatusEmail AS CompanyDivision_SendShipmentStatusEmail, 
            T.UseAutoMinQuantity AS CompanyDivision_UseAutoMinQuantity, 
            T.AuthorizeOrderPaymentsByDefault AS CompanyDivision_AuthorizeOrderPaymentsByDefault, 
            T.DiscountPriceListID AS CompanyDivision_DiscountPriceListID, 
            T.OrderInProductionOnShippingPrint AS CompanyDivision_OrderInProductionOnShippingPrint, 
            T.PriceListID AS CompanyDivision_PriceListID, 
            T.SendOrderStatusEmail AS CompanyDivision_SendOrderStatusEmail, 
            T.DefaultCurrency AS CompanyDivision_DefaultCurrency, 
            T.ExchangePLAccountID AS CompanyDivision_ExchangePLAccountID, 
            T.AccountingStyle AS CompanyDivision_AccountingStyle, 
            T.VacationAccountID AS CompanyDivision_VacationAccountID, 
            T.VacationPercent AS CompanyDivision_VacationPercent, 
            T.RequireOrderType AS CompanyDivision_RequireOrderType, 
            T.MileageAccountID AS CompanyDivision_MileageAccountID, 
            T.CallLogEmailTemplateID AS CompanyDivision_CallLogEmailTemplateID, 
            T.DisplayDecimalPlaces AS CompanyDivision_DisplayDecimalPlaces, 
            T.RoundingPLAccountID AS CompanyDivision_RoundingPLAccountID, 
            T.ExpenseTaxWithLine AS CompanyDivision_ExpenseTaxWithLine, 
            T.DefaultSupplierPaymentTypeID AS CompanyDivision_DefaultSupplierPaymentTypeID, 
            T.ValidatePhoneNumbers AS CompanyDivision_ValidatePhoneNumbers, 
            T.InventoryTransferAccountID AS CompanyDivision_InventoryTransferAccountID, 
            T.DropShipServiceProductID AS CompanyDivision_DropShipServiceProductID, 
            T.PrintPackingSlipDefault AS CompanyDivision_PrintPackingSlipDefault, 
            CAST(T.DefaultOrderFulfillmentDirections AS [Callator.FulfillmentDirections]) AS CompanyDivision_DefaultOrderFulfillmentDirections, 
            T.SendInvoiceEmailTemplate AS CompanyDivision_SendInvoiceEmailTemplate, 
            T.SendInvoiceEmailAddress AS CompanyDivision_SendInvoiceEmailAddress, 
            T.RequireSignatureDefault AS CompanyDivision_RequireSignatureDefault, 
            T.InvoiceOnFullShipmentOnly AS CompanyDivision_InvoiceOnFullShipmentOnly, 
            True AS _from0, 
            T.CompanyID AS [FK_CompanyDivisions_Companies.Companies.ID]
        FROM CallatorStoreContainer.CompanyDivisions AS T
    ) AS T1");
        }
        /// <summary>
        /// Returns the view for CompanyDivisionSalesTaxSet, read from a table with a different
        /// name, CompanyDivisionTaxes, and passing twenty columns to
        /// Callator.CompanyDivisionSalesTax. As in the account view, CompanyDivisionID travels as a
        /// plain scalar argument rather than through a relationship clause. As a result, the entity
        /// holds the division key as a value but gets no reference built by this query.
        /// </summary>
        private KeyValuePair<string, string>GetView245()
        {
            // One column is renamed on the way: the store column AccountID arrives as the
            // DeductibleAccountID property. A search for AccountID in the model, or for
            // DeductibleAccountID in the table, will not find the match. Positional binding
            // applies here too, so CompanyDivisionSalesTax_CompanyDivisionID stays the twentieth
            // and last argument unless the type's property order changes with it. As in the other
            // views, _from0 is selected but never used by the outer query.
            return new KeyValuePair<string, string>("CallatorContainer.CompanyDivisionSalesTaxSet", @"
    SELECT VALUE -- Constructing CompanyDivisionSalesTaxSet
        [Callator.CompanyDivisionSalesTax](T1.CompanyDivisionSalesTax_ID, T1.CompanyDivisionSalesTax_Modified, T1.CompanyDivisionSalesTax_ModifiedByID, T1.CompanyDivisionSalesTax_CountrySpecific, T1.CompanyDivisionSalesTax_Description, T1.CompanyDivisionSalesTax_Name, T1.CompanyDivisionSalesTax_DeductibleAccountID, T1.CompanyDivisionSalesTax_StateSpecific, T1.CompanyDivisionSalesTax_Amount, T1.CompanyDivisionSalesTax_TaxNumber, T1.CompanyDivisionSalesTax_State, T1.CompanyDivisionSalesTax_Expense, T1.CompanyDivisionSalesTax_DoNotChargeTaxID, T1.CompanyDivisionSalesTax_ExpenseAccountID, T1.CompanyDivisionSalesTax_Country, T1.CompanyDivisionSalesTax_IncludeOnShipping, T1.CompanyDivisionSalesTax_RoundTo5s, T1.CompanyDivisionSalesTax_TaxIdentifier, T1.CompanyDivisionSalesTax_TaxServiceID, T1.CompanyDivisionSalesTax_CompanyDivisionID)
    FROM (
        SELECT 
            T.ID AS CompanyDivisionSalesTax_ID, 
            T.Modified AS CompanyDivisionSalesTax_Modified, 
            T.ModifiedByID AS CompanyDivisionSalesTax_ModifiedByID, 
            T.CountrySpecific AS CompanyDivisionSalesTax_CountrySpecific, 
            T.Description AS CompanyDivisionSalesTax_Description, 
            T.Name AS CompanyDivisionSalesTax_Name, 
            T.AccountID AS CompanyDivisionSalesTax_DeductibleAccountID, 
            T.StateSpecific AS CompanyDivisionSalesTax_StateSpecific, 
            T.Amount AS CompanyDivisionSalesTax_Amount, 
            T.TaxNumber AS CompanyDivisionSalesTax_TaxNumber, 
            T.State AS CompanyDivisionSalesTax_State, 
            T.Expense AS CompanyDivisionSalesTax_Expense, 
            T.DoNotChargeTaxID AS CompanyDivisionSalesTax_DoNotChargeTaxID, 
            T.ExpenseAccountID AS CompanyDivisionSalesTax_ExpenseAccountID, 
            T.Country AS CompanyDivisionSalesTax_Country, 
            T.IncludeOnShipping AS CompanyDivisionSalesTax_IncludeOnShipping, 
            T.RoundTo5s AS CompanyDivisionSalesTax_RoundTo5s, 
            T.TaxIdentifier AS CompanyDivisionSalesTax_TaxIdentifier, 
            T.TaxServiceID AS CompanyDivisionSalesTax_TaxServiceID, 
            T.CompanyDivisionID AS CompanyDivisionSalesTax_CompanyDivisionID, 
            True AS _from0
        FROM CallatorStoreContainer.CompanyDivisionTaxes AS T
    ) AS T1");
        }
    }
}
