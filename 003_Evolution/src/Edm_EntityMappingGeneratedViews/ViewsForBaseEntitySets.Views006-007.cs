/*
 * Builds Entity SQL query text for two store entity sets and pairs each text with the name of the
 * set it fills, inside a class that derives from the Entity Framework EntityViewContainer type.
 * GetView6 produces CompanyDivisions store rows by joining the conceptual CompanyDivisionSet with
 * the FK_CompanyDivisions_Companies association. GetView7 maps CompanyDivisionSalesTaxSet straight
 * onto CompanyDivisionTaxes without any join. Both methods are private, take no input and share no
 * state, so the order of calls does not matter, and each call builds a fresh string. The query
 * text and each key must stay in step with the conceptual and store models they name.
 */
namespace Edm_EntityMappingGeneratedViews
{
    using System;
    using System.Data.Mapping;
    
    public sealed partial class ViewsForBaseEntitySetsF074580C89DC6B674643A476BD0CB503757907451FC2CEF3A35C95C073B50C3A : EntityViewContainer
    {
        /// <summary>
        /// Returns a pair whose key names the store set and whose value is a query built in three
        /// parts. An inner SELECT over the association yields each division's ID and its company
        /// ID. A second inner SELECT over CompanyDivisionSet renames each entity property with a
        /// CompanyDivisions_ prefix. The outer SELECT VALUE then feeds the joined row into the
        /// store type's constructor. CompanyID is read only from the association side T1, because
        /// the CompanyDivisionSet projection has no company column. The ID is also taken from T1,
        /// which the join condition makes equal to T2's, and every other argument comes from T2.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView6()
        {
            // The number is only the starting capacity of the buffer. StringBuilder grows on its
            // own if the appended text is longer, so the returned string is the same whatever the
            // value; only the number of reallocations changes.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(17186);
            // The argument list passed to the [Callator.Store.CompanyDivisions] constructor is
            // positional. Its order must match the property order of that store type, so a column
            // added or moved in the store model must be added or moved here at the same position.
            // The INNER JOIN keeps only division IDs that appear in both the association set and
            // CompanyDivisionSet. Any division with no row in FK_CompanyDivisions_Companies yields
            // no store row. The _from0 and _from1 columns are constant True markers for which side
            // each row came from. They are carried into T3 but are not passed to the constructor.
            builder.Append("\r\n    SELECT VALUE -- Constructing CompanyDivisions\r\n        [Callator.Stor" +
                    "e.CompanyDivisions](T3.CompanyDivisions_ID, T3.CompanyDivisions_Modified, T3.Com" +
                    "panyDivisions_ModifiedByID, T3.CompanyDivisions_CompanyID, T3.CompanyDivisions_N" +
                    "ame, T3.CompanyDivisions_Address, T3.CompanyDivisions_Phone1, T3.CompanyDivision" +
                    "s_Phone1Ext, T3.CompanyDivisions_Phone2, T3.CompanyDivisions_Phone2Ext, T3.Compa" +
                    "nyDivisions_TollFree, T3.CompanyDivisions_Fax1, T3.CompanyDivisions_Fax2, T3.Com" +
                    "panyDivisions_SecondaryAddress, T3.CompanyDivisions_SecondaryPhone1, T3.CompanyD" +
                    "ivisions_SecondaryPhone1Ext, T3.CompanyDivisions_SecondaryPhone2, T3.CompanyDivi" +
                    "sions_SecondaryPhone2Ext, T3.CompanyDivisions_SecondaryTollFree, T3.CompanyDivis" +
                    "ions_SecondaryFax1, T3.CompanyDivisions_SecondaryFax2, T3.CompanyDivisions_TimeZ" +
                    "one, T3.CompanyDivisions_Email, T3.CompanyDivisions_WebSite, T3.CompanyDivisions" +
                    "_BillingName, T3.CompanyDivisions_Tax1Name, T3.CompanyDivisions_Tax1Amount, T3.C" +
                    "ompanyDivisions_Tax2Name, T3.CompanyDivisions_Tax2Amount, T3.CompanyDivisions_No" +
                    "tes, T3.CompanyDivisions_DefaultAccountID, T3.CompanyDivisions_AutoClear, T3.Com" +
                    "panyDivisions_MinPerShipment, T3.CompanyDivisions_InvoiceOnOrderComplete, T3.Com" +
                    "panyDivisions_RequireSerialNosIncoming, T3.CompanyDivisions_Logo, T3.CompanyDivi" +
                    "sions_MailingWebsite, T3.CompanyDivisions_AllowDirectInvoicing, T3.CompanyDivisi" +
                    "ons_SalesRepCategoryID, T3.CompanyDivisions_ContactUsFormEmail, T3.CompanyDivisi" +
                    "ons_OrderAssignment, T3.CompanyDivisions_FiscalYearStart, T3.CompanyDivisions_Us" +
                    "eOutsideSalesData, T3.CompanyDivisions_UseInventoryOnInvoices, T3.CompanyDivisio" +
                    "ns_AllowMemberBillDetails, T3.CompanyDivisions_TrustAccountID, T3.CompanyDivision" +
                    "s_WebsiteTitle, T3.CompanyDivisions_InventoryLiabilityAccountID, T3.CompanyDivis" +
                    "ions_APAccountID, T3.CompanyDivisions_ARAccountID, T3.CompanyDivisions_Inventory" +
                    "Clearing, T3.CompanyDivisions_AutoAccountNo, T3.CompanyDivisions_DiscountAccount" +
                    "ID, T3.CompanyDivisions_RebateAccountID, T3.CompanyDivisions_InventoryOnOrder, T" +
                    "3.CompanyDivisions_DamagedGoodsAccountID, T3.CompanyDivisions_COGSAccountID, T3." +
                    "CompanyDivisions_IncomeAccountID, T3.CompanyDivisions_InventoryAccountID, T3.Com" +
                    "panyDivisions_FiscalYearLabel, T3.CompanyDivisions_ShippingAccountID, T3.Company" +
                    "Divisions_AllowTaxEdit, T3.CompanyDivisions_CSS, T3.CompanyDivisions_EmailCSS, T" +
                    "3.CompanyDivisions_TaxShipping, T3.CompanyDivisions_AllowUpdatedShippingCost, T3" +
                    ".CompanyDivisions_WebLeadCategoryID, T3.CompanyDivisions_WebLeadStatusID, T3.Com" +
                    "panyDivisions_OpenBoxDiscountValuation, T3.CompanyDivisions_InvoiceOnOrderShippe" +
                    "d, T3.CompanyDivisions_DefaultWebwarehouse, T3.CompanyDivisions_SuccessfulInvoic" +
                    "eEmailTemplateID, T3.CompanyDivisions_SuccessfulOrderEmailTemplateID, T3.Company" +
                    "Divisions_PayrollAccountID, T3.CompanyDivisions_BillOnReceiveShipment, T3.Compan" +
                    "yDivisions_DefaultCostingMethod, T3.CompanyDivisions_DefaultCreditLimit, T3.Comp" +
                    "anyDivisions_DefaultReferralID, T3.CompanyDivisions_DefaultShipmentStatusEmail, " +
                    "T3.CompanyDivisions_DefaultShipmentStatusEmailID, T3.CompanyDivisions_MinQuantit" +
                    "yOveragePercent, T3.CompanyDivisions_SendShipmentStatusEmail, T3.CompanyDivision" +
                    "s_UseAutoMinQuantity, T3.CompanyDivisions_AuthorizeOrderPaymentsByDefault, T3.Co" +
                    "mpanyDivisions_DiscountPriceListID, T3.CompanyDivisions_OrderInProductionOnShipp" +
                    "ingPrint, T3.CompanyDivisions_PriceListID, T3.CompanyDivisions_SendOrderStatusEm" +
                    "ail, T3.CompanyDivisions_DefaultCurrency, T3.CompanyDivisions_ExchangePLAccountI" +
                    "D, T3.CompanyDivisions_AccountingStyle, T3.CompanyDivisions_VacationAccountID, " +
                    "T3.CompanyDivisions_VacationPercent, T3.CompanyDivisions_RequireOrderType, T3.Co" +
                    "mpanyDivisions_MileageAccountID, T3.CompanyDivisions_CallLogEmailTemplateID, T3." +
                    "CompanyDivisions_DisplayDecimalPlaces, T3.CompanyDivisions_RoundingPLAccountID, " +
                    "T3.CompanyDivisions_ExpenseTaxWithLine, T3.CompanyDivisions_DefaultSupplierPayme" +
                    "ntTypeID, T3.CompanyDivisions_ValidatePhoneNumbers, T3.CompanyDivisions_Inventor" +
                    "yTransferAccountID, T3.CompanyDivisions_DropShipServiceProductID, T3.CompanyDivis" +
                    "ions_PrintPackingSlipDefault, T3.CompanyDivisions_DefaultOrderFulfillmentDirecti" +
                    "ons, T3.CompanyDivisions_SendInvoiceEmailTemplate, T3.CompanyDivisions_SendInvoi" +
                    "ceEmailAddress, T3.CompanyDivisions_RequireSignatureDefault, T3.CompanyDivisions" +
                    "_InvoiceOnFullShipmentOnly)\r\n    FROM (\r\n        SELECT T1.CompanyDivisions_ID, T" +
                    "2.CompanyDivisions_Modified, T2.CompanyDivisions_ModifiedByID, T1.CompanyDivision" +
                    "s_CompanyID, T2.CompanyDivisions_Name, T2.CompanyDivisions_Address, T2.CompanyDi" +
                    "visions_Phone1, T2.CompanyDivisions_Phone1Ext, T2.CompanyDivisions_Phone2, T2.Co" +
                    "mpanyDivisions_Phone2Ext, T2.CompanyDivisions_TollFree, T2.CompanyDivisions_Fax1" +
                    ", T2.CompanyDivisions_Fax2, T2.CompanyDivisions_SecondaryAddress, T2.CompanyDivi" +
                    "sions_SecondaryPhone1, T2.CompanyDivisions_SecondaryPhone1Ext, T2.CompanyDivisio" +
                    "ns_SecondaryPhone2, T2.CompanyDivisions_SecondaryPhone2Ext, T2.CompanyDivisions_" +
                    "SecondaryTollFree, T2.CompanyDivisions_SecondaryFax1, T2.CompanyDivisions_Second" +
                    "aryFax2, T2.CompanyDivisions_TimeZone, T2.CompanyDivisions_Email, T2.CompanyDivi" +
                    "sions_WebSite, T2.CompanyDivisions_BillingName, T2.CompanyDivisions_Tax1Name, T2" +
                    ".CompanyDivisions_Tax1Amount, T2.CompanyDivisions_Tax2Name, T2.CompanyDivisions_" +
                    "Tax2Amount, T2.CompanyDivisions_Notes, T2.CompanyDivisions_DefaultAccountID, T2." +
                    "CompanyDivisions_AutoClear, T2.CompanyDivisions_MinPerShipment, T2.CompanyDivisi" +
                    "ons_InvoiceOnOrderComplete, T2.CompanyDivisions_RequireSerialNosIncoming, T2.Com" +
                    "panyDivisions_Logo, T2.CompanyDivisions_MailingWebsite, T2.CompanyDivisions_Allo" +
                    "wDirectInvoicing, T2.CompanyDivisions_SalesRepCategoryID, T2.CompanyDivisions_Co" +
                    "ntactUsFormEmail, T2.CompanyDivisions_OrderAssignment, T2.CompanyDivisions_Fisca" +
                    "lYearStart, T2.CompanyDivisions_UseOutsideSalesData, T2.CompanyDivisions_UseInve" +
                    "ntoryOnInvoices, T2.CompanyDivisions_AllowMemberBillDetails, T2.CompanyDivisions" +
                    "_TrustAccountID, T2.CompanyDivisions_WebsiteTitle, T2.CompanyDivisions_Inventory" +
                    "LiabilityAccountID, T2.CompanyDivisions_APAccountID, T2.CompanyDivisions_ARAccou" +
                    "ntID, T2.CompanyDivisions_InventoryClearing, T2.CompanyDivisions_AutoAccountNo, " +
                    "T2.CompanyDivisions_DiscountAccountID, T2.CompanyDivisions_RebateAccountID, T2.C" +
                    "ompanyDivisions_InventoryOnOrder, T2.CompanyDivisions_DamagedGoodsAccountID, T2." +
                    "CompanyDivisions_COGSAccountID, T2.CompanyDivisions_IncomeAccountID, T2.CompanyD" +
                    "ivisions_InventoryAccountID, T2.CompanyDivisions_FiscalYearLabel, T2.CompanyDivi" +
                    "sions_ShippingAccountID, T2.CompanyDivisions_AllowTaxEdit, T2.CompanyDivisions_C" +
                    "SS, T2.CompanyDivisions_EmailCSS, T2.CompanyDivisions_TaxShipping, T2.CompanyDiv" +
                    "isions_AllowUpdatedShippingCost, T2.CompanyDivisions_WebLeadCategoryID, T2.Compa" +
                    "nyDivisions_WebLeadStatusID, T2.CompanyDivisions_OpenBoxDiscountValuation, T2.Co" +
                    "mpanyDivisions_InvoiceOnOrderShipped, T2.CompanyDivisions_DefaultWebwarehouse, T" +
                    "2.CompanyDivisions_SuccessfulInvoiceEmailTemplateID, T2.CompanyDivisions_Success" +
                    "fulOrderEmailTemplateID, T2.CompanyDivisions_PayrollAccountID, T2.CompanyDivisio" +
                    "ns_BillOnReceiveShipment, T2.CompanyDivisions_DefaultCostingMethod, T2.CompanyDi" +
                    "visions_DefaultCreditLimit, T2.CompanyDivisions_DefaultReferralID, T2.CompanyDiv" +
                    "isions_DefaultShipmentStatusEmail, T2.CompanyDivisions_DefaultShipmentStatusEmai" +
                    "lID, T2.CompanyDivisions_MinQuantityOveragePercent, T2.CompanyDivisions_SendShip" +
                    "mentStatusEmail, T2.CompanyDivisions_UseAutoMinQuantity, T2.CompanyDivisions_Aut" +
                    "horizeOrderPaymentsByDefault, T2.CompanyDivisions_DiscountPriceListID, T2.Compan" +
                    "yDivisions_OrderInProductionOnShippingPrint, T2.CompanyDivisions_PriceListID, T2" +
                    ".CompanyDivisions_SendOrderStatusEmail, T2.CompanyDivisions_DefaultCurrency, T2." +
                    "CompanyDivisions_ExchangePLAccountID, T2.CompanyDivisions_AccountingStyle, T2.Co" +
                    "mpanyDivisions_VacationAccountID, T2.CompanyDivisions_VacationPercent, T2.Compan" +
                    "yDivisions_RequireOrderType, T2.CompanyDivisions_MileageAccountID, T2.CompanyDiv" +
                    "isions_CallLogEmailTemplateID, T2.CompanyDivisions_DisplayDecimalPlaces, T2.Comp" +
                    "anyDivisions_RoundingPLAccountID, T2.CompanyDivisions_ExpenseTaxWithLine, T2.Com" +
                    "panyDivisions_DefaultSupplierPaymentTypeID, T2.CompanyDivisions_ValidatePhoneNum" +
                    "bers, T2.CompanyDivisions_InventoryTransferAccountID, T2.CompanyDivisions_DropSh" +
                    "ipServiceProductID, T2.CompanyDivisions_PrintPackingSlipDefault, T2.CompanyDivis" +
                    "ions_DefaultOrderFulfillmentDirections, T2.CompanyDivisions_SendInvoiceEmailTemp" +
                    "late, T2.CompanyDivisions_SendInvoiceEmailAddress, T2.CompanyDivisions_RequireSi" +
                    "gnatureDefault, T2.CompanyDivisions_InvoiceOnFullShipmentOnly, T2._from0, T1._fr" +
                    "om1\r\n        FROM  (\r\n            SELECT \r\n                Key(T.CompanyDivision" +
                    "s).ID AS CompanyDivisions_ID, \r\n                Key(T.Companies).ID AS CompanyDi" +
                    "visions_CompanyID, \r\n                True AS _from1\r\n            FROM Callator" +
                    "Container.FK_CompanyDivisions_Companies AS T) AS T1\r\n            INNER JOIN (\r\n " +
                    "           SELECT \r\n                T.ID AS CompanyDivisions_ID, \r\n             " +
                    "   T.Modified AS CompanyDivisions_Modified, \r\n                T.ModifiedByID AS " +
                    "CompanyDivisions_ModifiedByID, \r\n                T.Name AS CompanyDivisions_Name" +
                    ", \r\n                T.Address AS CompanyDivisions_Address, \r\n                T.P" +
                    "hone1 AS CompanyDivisions_Phone1, \r\n                T.Phone1Ext AS CompanyDivisi" +
                    "ons_Phone1Ext, \r\n                T.Phone2 AS CompanyDivisions_Phone2, \r\n        " +
                    "        T.Phone2Ext AS CompanyDivisions_Phone2Ext, \r\n                T.TollFree " +
                    "AS CompanyDivisions_TollFree, \r\n                T.Fax1 AS CompanyDivisions_Fax1," +
                    " \r\n                T.Fax2 AS CompanyDivisions_Fax2, \r\n                T.Secondar" +
                    "yAddress AS CompanyDivisions_SecondaryAddress, \r\n                T.SecondaryPhon" +
                    "e1 AS CompanyDivisions_SecondaryPhone1, \r\n                T.SecondaryPhone1Ext A" +
                    "S CompanyDivisions_SecondaryPhone1Ext, \r\n                T.SecondaryPhone2 AS Co" +
                    "mpanyDivisions_SecondaryPhone2, \r\n                T.SecondaryPhone2Ext AS Compan" +
                    "yDivisions_SecondaryPhone2Ext, \r\n                T.SecondaryTollFree AS CompanyD" +
                    "ivisions_SecondaryTollFree, \r\n                T.SecondaryFax1 AS CompanyDivision" +
                    "s_SecondaryFax1, \r\n                T.SecondaryFax2 AS CompanyDivisions_Secondary" +
                    "Fax2, \r\n                T.TimeZone AS CompanyDivisions_TimeZone, \r\n             " +
                    "   T.Email AS CompanyDivisions_Email, \r\n                T.WebSite AS CompanyDivi" +
                    "sions_WebSite, \r\n                T.BillingName AS CompanyDivisions_BillingName, " +
                    "\r\n                T.Tax1Name AS CompanyDivisions_Tax1Name, \r\n                T.T" +
                    "ax1Amount AS CompanyDivisions_Tax1Amount, \r\n                T.Tax2Name AS Compan" +
                    "yDivisions_Tax2Name, \r\n                T.Tax2Amount AS CompanyDivisions_Tax2Amou" +
                    "nt, \r\n                T.Notes AS CompanyDivisions_Notes, \r\n                T.Def" +
                    "aultAccountID AS CompanyDivisions_DefaultAccountID, \r\n                T.AutoClea" +
                    "r AS CompanyDivisions_AutoClear, \r\n                T.MinPerShipment AS CompanyDi" +
                    "visions_MinPerShipment, \r\n                T.InvoiceOnOrderComplete AS CompanyDiv" +
                    "isions_InvoiceOnOrderComplete, \r\n                T.RequireSerialNosIncoming AS C" +
                    "ompanyDivisions_RequireSerialNosIncoming, \r\n                T.Logo AS CompanyDiv" +
                    "isions_Logo, \r\n                T.MailingWebsite AS CompanyDivisions_MailingWebsi" +
                    "te, \r\n                T.AllowDirectInvoicing AS CompanyDivisions_AllowDirectInvo" +
                    "icing, \r\n                T.SalesRepCategoryID AS CompanyDivisions_SalesRepCatego" +
                    "ryID, \r\n                T.ContactUsFormEmail AS CompanyDivisions_ContactUsFormEm" +
                    "ail, \r\n                T.OrderAssignment AS CompanyDivisions_OrderAssignment, \r\n" +
                    "                T.FiscalYearStart AS CompanyDivisions_FiscalYearStart, \r\n       " +
                    "         T.UseOutsideSalesData AS CompanyDivisions_UseOutsideSalesData, \r\n      " +
                    "          T.UseInventoryOnInvoices AS CompanyDivisions_UseInventoryOnInvoices, \r" +
                    "\n                T.AllowMemberBillDetails AS CompanyDivisions_AllowMemberBillDet" +
                    "ails, \r\n                T.TrustAccountID AS CompanyDivisions_TrustAccountID, \r\n " +
                    "               T.WebsiteTitle AS CompanyDivisions_WebsiteTitle, \r\n              " +
                    "  T.InventoryLiabilityAccountID AS CompanyDivisions_InventoryLiabilityAccountID," +
                    " \r\n                T.APAccountID AS CompanyDivisions_APAccountID, \r\n            " +
                    "    T.ARAccountID AS CompanyDivisions_ARAccountID, \r\n                T.Inventory" +
                    "Clearing AS CompanyDivisions_InventoryClearing, \r\n                T.AutoAccountN" +
                    "o AS CompanyDivisions_AutoAccountNo, \r\n                T.DiscountAccountID AS Co" +
                    "mpanyDivisions_DiscountAccountID, \r\n                T.RebateAccountID AS Company" +
                    "Divisions_RebateAccountID, \r\n                T.InventoryOnOrder AS CompanyDivisi" +
                    "ons_InventoryOnOrder, \r\n                T.DamagedGoodsAccountID AS CompanyDivisi" +
                    "ons_DamagedGoodsAccountID, \r\n                T.COGSAccountID AS CompanyDivisions" +
                    "_COGSAccountID, \r\n                T.IncomeAccountID AS CompanyDivisions_IncomeAc" +
                    "countID, \r\n                T.InventoryAccountID AS CompanyDivisions_InventoryAcc" +
                    "ountID, \r\n                T.FiscalYearLabel AS CompanyDivisions_FiscalYearLabel," +
                    " \r\n                T.ShippingAccountID AS CompanyDivisions_ShippingAccountID, \r\n" +
                    "                T.AllowTaxEdit AS CompanyDivisions_AllowTaxEdit, \r\n             " +
                    "   T.CSS AS CompanyDivisions_CSS, \r\n                T.EmailCSS AS CompanyDivisio" +
                    "ns_EmailCSS, \r\n                T.TaxShipping AS CompanyDivisions_TaxShipping, \r\n" +
                    "                T.AllowUpdatedShippingCost AS CompanyDivisions_AllowUpdatedShipp" +
                    "ingCost, \r\n                T.WebLeadCategoryID AS CompanyDivisions_WebLeadCatego" +
                    "ryID, \r\n                T.WebLeadStatusID AS CompanyDivisions_WebLeadStatusID, \r" +
                    "\n                T.OpenBoxDiscountValuation AS CompanyDivisions_OpenBoxDiscountV" +
                    "aluation, \r\n                T.InvoiceOnOrderShipped AS CompanyDivisions_InvoiceO" +
                    "nOrderShipped, \r\n                T.DefaultWebwarehouseID AS CompanyDivisions_Def" +
                    "aultWebwarehouse, \r\n                T.SuccessfulInvoiceEmailTemplateID AS Compan" +
                    "yDivisions_SuccessfulInvoiceEmailTemplateID, \r\n                T.SuccessfulOrder" +
                    "EmailTemplateID AS CompanyDivisions_SuccessfulOrderEmailTemplateID, \r\n          " +
                    "      T.PayrollAccountID AS CompanyDivisions_PayrollAccountID, \r\n               " +
                    " T.BillOnReceiveShipment AS CompanyDivisions_BillOnReceiveShipment, \r\n          " +
                    "      T.DefaultCostingMethod AS CompanyDivisions_DefaultCostingMethod, \r\n       " +
                    "         T.DefaultCreditLimit AS CompanyDivisions_DefaultCreditLimit, \r\n        " +
                    "        T.DefaultReferralID AS CompanyDivisions_DefaultReferralID, \r\n           " +
                    "     T.DefaultShipmentStatusEmail AS CompanyDivisions_DefaultShipmentStatusEmail" +
                    ", \r\n                T.DefaultShipmentStatusEmailID AS CompanyDivisions_DefaultSh" +
                    "ipmentStatusEmailID, \r\n                T.MinQuantityOveragePercent AS CompanyDiv" +
                    "isions_MinQuantityOveragePercent, \r\n                T.SendShipmentStatusEmail AS" +
                    " CompanyDivisions_SendShipmentStatusEmail, \r\n                T.UseAutoMinQuantit" +
                    "y AS CompanyDivisions_UseAutoMinQuantity, \r\n                T.AuthorizeOrderPaym" +
                    "entsByDefault AS CompanyDivisions_AuthorizeOrderPaymentsByDefault, \r\n           " +
                    "     T.DiscountPriceListID AS CompanyDivisions_DiscountPriceListID, \r\n          " +
                    "      T.OrderInProductionOnShippingPrint AS CompanyDivisions_OrderInProductionOn" +
                    "ShippingPrint, \r\n                T.PriceListID AS CompanyDivisions_PriceListID, " +
                    "\r\n                T.SendOrderStatusEmail AS CompanyDivisions_SendOrderStatusEmai" +
                    "l, \r\n                T.DefaultCurrency AS CompanyDivisions_DefaultCurrency, \r\n  " +
                    "              T.ExchangePLAccountID AS CompanyDivisions_ExchangePLAccountID, \r\n " +
                    "               T.AccountingStyle AS CompanyDivisions_AccountingStyle, \r\n        " +
                    "        T.VacationAccountID AS CompanyDivisions_VacationAccountID, \r\n           " +
                    "     T.VacationPercent AS CompanyDivisions_VacationPercent, \r\n                T.");
            // The first Append ends with "T." and this one begins with RequireOrderType, so the
            // two literals form one property reference only when they are appended in this order
            // with nothing between them. Two renames sit in the projection: DefaultWebwarehouseID
            // is exposed as CompanyDivisions_DefaultWebwarehouse, and
            // DefaultOrderFulfillmentDirections passes through a CAST to Edm.Byte before it
            // reaches the constructor, so that store column receives a Byte value. The ON clause
            // matches the CompanyDivisions_ID alias from each side, so renaming that alias means
            // changing it in both subqueries and in the join condition.
            builder.Append("RequireOrderType AS CompanyDivisions_RequireOrderType, \r\n                T.Milea" +
                    "geAccountID AS CompanyDivisions_MileageAccountID, \r\n                T.CallLogEma" +
                    "ilTemplateID AS CompanyDivisions_CallLogEmailTemplateID, \r\n                T.Dis" +
                    "playDecimalPlaces AS CompanyDivisions_DisplayDecimalPlaces, \r\n                T." +
                    "RoundingPLAccountID AS CompanyDivisions_RoundingPLAccountID, \r\n                T" +
                    ".ExpenseTaxWithLine AS CompanyDivisions_ExpenseTaxWithLine, \r\n                T." +
                    "DefaultSupplierPaymentTypeID AS CompanyDivisions_DefaultSupplierPaymentTypeID, \r" +
                    "\n                T.ValidatePhoneNumbers AS CompanyDivisions_ValidatePhoneNumbers" +
                    ", \r\n                T.InventoryTransferAccountID AS CompanyDivisions_InventoryTr" +
                    "ansferAccountID, \r\n                T.DropShipServiceProductID AS CompanyDivision" +
                    "s_DropShipServiceProductID, \r\n                T.PrintPackingSlipDefault AS Compa" +
                    "nyDivisions_PrintPackingSlipDefault, \r\n                CAST(T.DefaultOrderFulfil" +
                    "lmentDirections AS [Edm.Byte]) AS CompanyDivisions_DefaultOrderFulfillmentDirect" +
                    "ions, \r\n                T.SendInvoiceEmailTemplate AS CompanyDivisions_SendInvoi" +
                    "ceEmailTemplate, \r\n                T.SendInvoiceEmailAddress AS CompanyDivisions" +
                    "_SendInvoiceEmailAddress, \r\n                T.RequireSignatureDefault AS Company" +
                    "Divisions_RequireSignatureDefault, \r\n                T.InvoiceOnFullShipmentOnly" +
                    " AS CompanyDivisions_InvoiceOnFullShipmentOnly, \r\n                True AS _from0" +
                    "\r\n            FROM CallatorContainer.CompanyDivisionSet AS T) AS T2\r\n         " +
                    "   ON T1.CompanyDivisions_ID = T2.CompanyDivisions_ID\r\n    ) AS T3");
            // The key is the store container name, a dot, and then the store set name. The value
            // is the complete query from both Append calls. ToString runs only after the last
            // Append, so the key is never paired with a partial query.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.CompanyDivisions", builder.ToString());
        }
        /// <summary>
        /// Returns a pair whose value maps CompanyDivisionSalesTaxSet onto the CompanyDivisionTaxes
        /// store type with a single SELECT and no join, so each entity in the set yields exactly
        /// one store row. Unlike GetView6, the division link comes from the entity's own
        /// CompanyDivisionID property, not from an association, so no filtering by a related set
        /// happens here. The _from0 marker is projected into T1 but, as in GetView6, is left out of
        /// the constructor call. Each call appends into a new StringBuilder and returns a new
        /// string.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView7()
        {
            // As in GetView6, 2254 only sets the initial buffer capacity, so a longer query text
            // still builds correctly and yields the same string.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(2254);
            // The constructor arguments are positional, so their order must follow the store
            // type's property order; the order of the inner SELECT list does not matter, because
            // columns are picked by alias. For example, the eighth argument is
            // T1.CompanyDivisionTaxes_AccountID, and the inner SELECT fills that alias from
            // T.DeductibleAccountID. The store AccountID column therefore holds the entity's
            // DeductibleAccountID even though the names differ. If two arguments of the same type,
            // such as the eighth and the fifteenth (ExpenseAccountID), were swapped, the query
            // would still be accepted, but each value would land in the other column.
            builder.Append("\r\n    SELECT VALUE -- Constructing CompanyDivisionTaxes\r\n        [Callator.Sto" +
                    "re.CompanyDivisionTaxes](T1.CompanyDivisionTaxes_ID, T1.CompanyDivisionTaxes_Mod" +
                    "ified, T1.CompanyDivisionTaxes_ModifiedByID, T1.CompanyDivisionTaxes_CountrySpec" +
                    "ific, T1.CompanyDivisionTaxes_Description, T1.CompanyDivisionTaxes_CompanyDivisi" +
                    "onID, T1.CompanyDivisionTaxes_Name, T1.CompanyDivisionTaxes_AccountID, T1.Compan" +
                    "yDivisionTaxes_StateSpecific, T1.CompanyDivisionTaxes_Amount, T1.CompanyDivision" +
                    "Taxes_TaxNumber, T1.CompanyDivisionTaxes_State, T1.CompanyDivisionTaxes_Expense," +
                    " T1.CompanyDivisionTaxes_DoNotChargeTaxID, T1.CompanyDivisionTaxes_ExpenseAccoun" +
                    "tID, T1.CompanyDivisionTaxes_Country, T1.CompanyDivisionTaxes_IncludeOnShipping," +
                    " T1.CompanyDivisionTaxes_RoundTo5s, T1.CompanyDivisionTaxes_TaxIdentifier, T1.Co" +
                    "mpanyDivisionTaxes_TaxServiceID)\r\n    FROM (\r\n        SELECT \r\n            T.ID " +
                    "AS CompanyDivisionTaxes_ID, \r\n            T.Modified AS CompanyDivisionTaxes_Mod" +
                    "ified, \r\n            T.ModifiedByID AS CompanyDivisionTaxes_ModifiedByID, \r\n    " +
                    "        T.CountrySpecific AS CompanyDivisionTaxes_CountrySpecific, \r\n           " +
                    " T.Description AS CompanyDivisionTaxes_Description, \r\n            T.CompanyDivis" +
                    "ionID AS CompanyDivisionTaxes_CompanyDivisionID, \r\n            T.Name AS Company" +
                    "DivisionTaxes_Name, \r\n            T.DeductibleAccountID AS CompanyDivisionTaxes_" +
                    "AccountID, \r\n            T.StateSpecific AS CompanyDivisionTaxes_StateSpecific, " +
                    "\r\n            T.Amount AS CompanyDivisionTaxes_Amount, \r\n            T.TaxNumber" +
                    " AS CompanyDivisionTaxes_TaxNumber, \r\n            T.State AS CompanyDivisionTaxe" +
                    "s_State, \r\n            T.Expense AS CompanyDivisionTaxes_Expense, \r\n            " +
                    "T.DoNotChargeTaxID AS CompanyDivisionTaxes_DoNotChargeTaxID, \r\n            T.Exp" +
                    "enseAccountID AS CompanyDivisionTaxes_ExpenseAccountID, \r\n            T.Country " +
                    "AS CompanyDivisionTaxes_Country, \r\n            T.IncludeOnShipping AS CompanyDiv" +
                    "isionTaxes_IncludeOnShipping, \r\n            T.RoundTo5s AS CompanyDivisionTaxes_" +
                    "RoundTo5s, \r\n            T.TaxIdentifier AS CompanyDivisionTaxes_TaxIdentifier, " +
                    "\r\n            T.TaxServiceID AS CompanyDivisionTaxes_TaxServiceID, \r\n           " +
                    " True AS _from0\r\n        FROM CallatorContainer.CompanyDivisionSalesTaxSet AS " +
                    "T\r\n    ) AS T1");
            // The key must equal the store set name CompanyDivisionTaxes under
            // CallatorStoreContainer for this view to be used for that set.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.CompanyDivisionTaxes", builder.ToString());
        }
    }
}
