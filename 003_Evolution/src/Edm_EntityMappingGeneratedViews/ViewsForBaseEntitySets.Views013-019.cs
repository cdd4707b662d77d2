/*
 * Supplies Entity Framework mapping views for seven store-side entity sets. Each is a pair of the
 * store extent name and an Entity SQL query that rebuilds that store row type from the sets and
 * associations of CallatorContainer. The methods share no fields and need no call order, so each
 * result depends only on its own literal text. Five queries read one entity set and rename or cast
 * its columns, one left-joins an association to fill a foreign key, and one inner-joins two
 * associations with the entity set. The longer texts go through a presized StringBuilder, and the
 * shorter ones are returned directly as verbatim literals.
 */
namespace Edm_EntityMappingGeneratedViews
{
    using System;
    using System.Data.Mapping;
    using System.Collections.Generic;

    /// <summary>
    /// Represents a Container View Generation structure.
    /// Implements <see cref="System.Data.Mapping.EntityViewContainer" />
    /// </summary>
    /// <seealso cref="System.Data.Mapping.EntityViewContainer" />
    public sealed partial class ViewsForBaseEntitySetsF074580C89DC6B674643A476BD0CB503757907451FC2CEF3A35C95C073B50C3A : global::System.Data.Mapping.EntityViewContainer
    {
        /// <summary>
        /// Builds the view for the MemberOrderDetails store set from the OrderDetailSet entity set
        /// alone, so each order detail entity yields exactly one store row and no join can drop or
        /// repeat rows.
        /// </summary>
        private KeyValuePair<string, string> GetView13()
        {
            // The number is only the initial buffer capacity; if the appended text is longer, the
            // builder grows, so editing the query never needs this value changed for correctness.
            System.Text.StringBuilder sb = new System.Text.StringBuilder(3435);
            // Arguments to the [Callator.Store.MemberOrderDetails] constructor are positional, so
            // their order must match the store type's property order, or values land in the wrong
            // columns. Most columns keep their names, but OrderID feeds MemberOrderID,
            // UnitOfMeasureID feeds ProductUOMID and ParentDetailID feeds
            // ParentMemberOrderDetailID. The constant _from0 marks rows from the single source and
            // is not passed to the constructor.
            sb.Append(@"
    SELECT VALUE -- Constructing MemberOrderDetails
        [Callator.Store.MemberOrderDetails](T1.MemberOrderDetails_ID, T1.MemberOrderDetails_Modified, T1.MemberOrderDetails_ModifiedByID, T1.MemberOrderDetails_Units, T1.MemberOrderDetails_ProductID, T1.MemberOrderDetails_Discount, T1.MemberOrderDetails_Cost, T1.MemberOrderDetails_Date, T1.MemberOrderDetails_MemberOrderID, T1.MemberOrderDetails_ShipmentID, T1.MemberOrderDetails_QuoteID, T1.MemberOrderDetails_FulFilledByID, T1.MemberOrderDetails_InventoryRemoved, T1.MemberOrderDetails_Note, T1.MemberOrderDetails_PackageID, T1.MemberOrderDetails_isLabour, T1.MemberOrderDetails_DropShip, T1.MemberOrderDetails_ResponsibleID, T1.MemberOrderDetails_ProjectID, T1.MemberOrderDetails_ServiceProductID, T1.MemberOrderDetails_Tax1, T1.MemberOrderDetails_Tax2, T1.MemberOrderDetails_Printed, T1.MemberOrderDetails_CustomerModelNo, T1.MemberOrderDetails_PriceModified, T1.MemberOrderDetails_PrintLine, T1.MemberOrderDetails_ProductUOMID, T1.MemberOrderDetails_ImporterSourcePurchaseRef, T1.MemberOrderDetails_ParentMemberOrderDetailID, T1.MemberOrderDetails_WarehouseID, T1.MemberOrderDetails_ImporterSourceCommission, T1.MemberOrderDetails_POSTableSeatID, T1.MemberOrderDetails_InventoryLocationID)
    FROM (
        SELECT 
            T.ID AS MemberOrderDetails_ID, 
            T.Modified AS MemberOrderDetails_Modified, 
            T.ModifiedByID AS MemberOrderDetails_ModifiedByID, 
            T.Units AS MemberOrderDetails_Units, 
            T.ProductID AS MemberOrderDetails_ProductID, 
            T.Discount AS MemberOrderDetails_Discount, 
            T.Cost AS MemberOrderDetails_Cost, 
            T.Date AS MemberOrderDetails_Date, 
            T.OrderID AS MemberOrderDetails_MemberOrderID, 
            T.ShipmentID AS MemberOrderDetails_ShipmentID, 
            T.QuoteID AS MemberOrderDetails_QuoteID, 
            T.FulFilledByID AS MemberOrderDetails_FulFilledByID, 
            T.InventoryRemoved AS MemberOrderDetails_InventoryRemoved, 
            T.Note AS MemberOrderDetails_Note, 
            T.PackageID AS MemberOrderDetails_PackageID, 
            T.isLabour AS MemberOrderDetails_isLabour, 
            T.DropShip AS MemberOrderDetails_DropShip, 
            T.ResponsibleID AS MemberOrderDetails_ResponsibleID, 
            T.ProjectID AS MemberOrderDetails_ProjectID, 
            T.ServiceProductID AS MemberOrderDetails_ServiceProductID, 
            T.Tax1 AS MemberOrderDetails_Tax1, 
            T.Tax2 AS MemberOrderDetails_Tax2, 
            T.Printed AS MemberOrderDetails_Printed, 
            T.CustomerModelNo AS MemberOrderDetails_CustomerModelNo, 
            T.PriceModified AS MemberOrderDetails_PriceModified, 
            T.PrintLine AS MemberOrderDetails_PrintLine, 
            T.UnitOfMeasureID AS MemberOrderDetails_ProductUOMID, 
            T.ImporterSourcePurchaseRef AS MemberOrderDetails_ImporterSourcePurchaseRef, 
            T.ParentDetailID AS MemberOrderDetails_ParentMemberOrderDetailID, 
            T.WarehouseID AS MemberOrderDetails_WarehouseID, 
            T.ImporterSourceCommission AS MemberOrderDetails_ImporterSourceCommission, 
            T.POSTableSeatID AS MemberOrderDetails_POSTableSeatID, 
            T.InventoryLocationID AS MemberOrderDetails_InventoryLocationID, 
            True AS _from0
        FROM CallatorContainer.OrderDetailSet AS T
    ) AS T1");
            // The key names the store extent this view fills and must match that extent in
            // CallatorStoreContainer exactly, since the pair is looked up by this name.
            return new KeyValuePair<string, string>(@"CallatorStoreContainer.MemberOrderDetails",sb.ToString());
        }
        /// <summary>
        /// Returns the MemberOrderDetailSerialNos view, which, unlike the InvoiceDetailSerialNos
        /// view, takes its parent detail ID from an association set rather than from a property of
        /// the serial number entity.
        /// </summary>
        private KeyValuePair<string, string> GetView14()
        {
            // T1 holds every serial number entity and T2 holds rows of the
            // FK_MemberOrderDetailSerialNos_MemberOrderDetails association, matched on the serial
            // number ID. Because the join is LEFT OUTER, a serial number with no association row
            // still produces a store row, with MemberOrderDetailID null. The expression (T2._from1
            // AND T2._from1 IS NOT NULL) turns the null that an unmatched join leaves in _from1
            // into false. For example, serial 7 linked to detail 3 gives MemberOrderDetailID 3 and
            // _from1 true, while an unlinked serial 8 gives null and false.
            return new KeyValuePair<string, string>(@"CallatorStoreContainer.MemberOrderDetailSerialNos",@"
    SELECT VALUE -- Constructing MemberOrderDetailSerialNos
        [Callator.Store.MemberOrderDetailSerialNos](T3.MemberOrderDetailSerialNos_ID, T3.MemberOrderDetailSerialNos_Modified, T3.MemberOrderDetailSerialNos_ModifiedByID, T3.MemberOrderDetailSerialNos_MemberOrderDetailID, T3.MemberOrderDetailSerialNos_SerialNo)
    FROM (
        SELECT T1.MemberOrderDetailSerialNos_ID, T1.MemberOrderDetailSerialNos_Modified, T1.MemberOrderDetailSerialNos_ModifiedByID, T2.MemberOrderDetailSerialNos_MemberOrderDetailID, T1.MemberOrderDetailSerialNos_SerialNo, T1._from0, (T2._from1 AND T2._from1 IS NOT NULL) AS _from1
        FROM  (
            SELECT 
                T.ID AS MemberOrderDetailSerialNos_ID, 
                T.Modified AS MemberOrderDetailSerialNos_Modified, 
                T.ModifiedByID AS MemberOrderDetailSerialNos_ModifiedByID, 
                T.SerialNo AS MemberOrderDetailSerialNos_SerialNo, 
                True AS _from0
            FROM CallatorContainer.OrderDetailSerialNoSet AS T) AS T1
            LEFT OUTER JOIN (
            SELECT 
                Key(T.MemberOrderDetailSerialNos).ID AS MemberOrderDetailSerialNos_ID, 
                Key(T.MemberOrderDetails).ID AS MemberOrderDetailSerialNos_MemberOrderDetailID, 
                True AS _from1
            FROM CallatorContainer.FK_MemberOrderDetailSerialNos_MemberOrderDetails AS T) AS T2
            ON T1.MemberOrderDetailSerialNos_ID = T2.MemberOrderDetailSerialNos_ID
    ) AS T3");
        }
        /// <summary>
        /// Builds the MemberOrders view, the widest here, reading OrderSet alone so each order
        /// entity becomes exactly one store row.
        /// </summary>
        private KeyValuePair<string, string> GetView15()
        {
            // Initial capacity for the long query text; the builder grows past it if needed, so
            // this value is not a limit on the query length.
            System.Text.StringBuilder sb = new System.Text.StringBuilder(7438);
            // Several conceptual names differ from the store names and are renamed here. ContactID
            // becomes MemberID, Number becomes OrderNo, Date becomes OrderDate, EnteredByID
            // becomes EnteredBy, ShippingCost becomes ShippingCharges, SalesTax1ID and SalesTax2ID
            // become Tax1ID and Tax2ID, and RepairProductID becomes MemberProductID. The
            // ThirdParty columns become the UPS ones. FullFillmentDirections, Status and Priority
            // are cast to Edm.Byte and Type to Edm.Int32 so each value fits the store column type.
            // The constructor's argument order must follow the store type's property order.
            sb.Append(@"
    SELECT VALUE -- Constructing MemberOrders
        [Callator.Store.MemberOrders](T1.MemberOrders_ID, T1.MemberOrders_Modified, T1.MemberOrders_ModifiedByID, T1.MemberOrders_CompanyDivisionID, T1.MemberOrders_MemberID, T1.MemberOrders_ShippingMethodID, T1.MemberOrders_FullFillmentDirections, T1.MemberOrders_Message, T1.MemberOrders_GrandTotal, T1.MemberOrders_Tax1, T1.MemberOrders_Tax2, T1.MemberOrders_Note, T1.MemberOrders_OrderNo, T1.MemberOrders_SubTotal, T1.MemberOrders_OrderDate, T1.MemberOrders_EnteredBy, T1.MemberOrders_PO, T1.MemberOrders_FulFilledByID, T1.MemberOrders_WarehouseID, T1.MemberOrders_CreditCardExpiry, T1.MemberOrders_CreditCardNo, T1.MemberOrders_BillToAddress, T1.MemberOrders_ShipToAddress, T1.MemberOrders_Status, T1.MemberOrders_NameOnCard, T1.MemberOrders_ShippingCharges, T1.MemberOrders_DueDate, T1.MemberOrders_FreightTermID, T1.MemberOrders_Tax1ID, T1.MemberOrders_Tax2ID, T1.MemberOrders_PaymentTermsID, T1.MemberOrders_SalesRepID, T1.MemberOrders_BDCRepID, T1.MemberOrders_AuthorizationCode, T1.MemberOrders_CardVerificationNo, T1.MemberOrders_ReferredByID, T1.MemberOrders_Description, T1.MemberOrders_MemberProductID, T1.MemberOrders_Priority, T1.MemberOrders_ProductDetails, T1.MemberOrders_ProductSerialNo, T1.MemberOrders_RepairNotes, T1.MemberOrders_DateOfEntry, T1.MemberOrders_ParentID, T1.MemberOrders_AssignedToID, T1.MemberOrders_ReceivedOn, T1.MemberOrders_OrderNoPrefix, T1.MemberOrders_DropShip, T1.MemberOrders_PaymentCleared, T1.MemberOrders_PaymentTypeID, T1.MemberOrders_PaymentTrxResponse, T1.MemberOrders_WebOrder, T1.MemberOrders_WorkCompletedOn, T1.MemberOrders_MemberPersonID, T1.MemberOrders_PaymentAmountCleared, T1.MemberOrders_ShippingAddressAttentionTo, T1.MemberOrders_ShippingAddressIdentifier, T1.MemberOrders_Currency, T1.MemberOrders_ExchangeRate, T1.MemberOrders_ShippingAddressIsResidential, T1.MemberOrders_Type, T1.MemberOrders_EnteredOn, T1.MemberOrders_WorkstationID, T1.MemberOrders_UPSAccountNo, T1.MemberOrders_UPSBillingAddress, T1.MemberOrders_UPSThirdPartyBillingEnabled, T1.MemberOrders_ImporterSourceCode, T1.MemberOrders_ImporterMerchantOrderRef, T1.MemberOrders_ImporterStoreMerchantNo, T1.MemberOrders_CompanyDivisionWebSiteID, T1.MemberOrders_Rounding, T1.MemberOrders_ThirdPartyBillingServiceType, T1.MemberOrders_RequireSignature, T1.MemberOrders_ChannelID, T1.MemberOrders_Discount, T1.MemberOrders_ShippingAddressPhoneNumber, T1.MemberOrders_POSTableID, T1.MemberOrders_ShippingAddressCounty)
    FROM (
        SELECT 
            T.ID AS MemberOrders_ID, 
            T.Modified AS MemberOrders_Modified, 
            T.ModifiedByID AS MemberOrders_ModifiedByID, 
            T.CompanyDivisionID AS MemberOrders_CompanyDivisionID, 
            T.ContactID AS MemberOrders_MemberID, 
            T.ShippingMethodID AS MemberOrders_ShippingMethodID, 
            CAST(T.FullFillmentDirections AS [Edm.Byte]) AS MemberOrders_FullFillmentDirections, 
            T.Message AS MemberOrders_Message, 
            T.GrandTotal AS MemberOrders_GrandTotal, 
            T.Tax1 AS MemberOrders_Tax1, 
            T.Tax2 AS MemberOrders_Tax2, 
            T.Note AS MemberOrders_Note, 
            T.Number AS MemberOrders_OrderNo, 
            T.SubTotal AS MemberOrders_SubTotal, 
            T.Date AS MemberOrders_OrderDate, 
            T.EnteredByID AS MemberOrders_EnteredBy, 
            T.PO AS MemberOrders_PO, 
            T.FulFilledByID AS MemberOrders_FulFilledByID, 
            T.WarehouseID AS MemberOrders_WarehouseID, 
            T.CreditCardExpiry AS MemberOrders_CreditCardExpiry, 
            T.CreditCardNo AS MemberOrders_CreditCardNo, 
            T.BillToAddress AS MemberOrders_BillToAddress, 
            T.ShipToAddress AS MemberOrders_ShipToAddress, 
            CAST(T.Status AS [Edm.Byte]) AS MemberOrders_Status, 
            T.NameOnCard AS MemberOrders_NameOnCard, 
            T.ShippingCost AS MemberOrders_ShippingCharges, 
            T.DueDate AS MemberOrders_DueDate, 
            T.FreightTermID AS MemberOrders_FreightTermID, 
            T.SalesTax1ID AS MemberOrders_Tax1ID, 
            T.SalesTax2ID AS MemberOrders_Tax2ID, 
            T.PaymentTermID AS MemberOrders_PaymentTermsID, 
            T.SalesRepID AS MemberOrders_SalesRepID, 
            T.BDCRepID AS MemberOrders_BDCRepID, 
            T.AuthorizationCode AS MemberOrders_AuthorizationCode, 
            T.CardVerificationNo AS MemberOrders_CardVerificationNo, 
            T.ReferredByID AS MemberOrders_ReferredByID, 
            T.Description AS MemberOrders_Description, 
            T.RepairProductID AS MemberOrders_MemberProductID, 
            CAST(T.Priority AS [Edm.Byte]) AS MemberOrders_Priority, 
            T.ProductDetails AS MemberOrders_ProductDetails, 
            T.ProductSerialNo AS MemberOrders_ProductSerialNo, 
            T.RepairNotes AS MemberOrders_RepairNotes, 
            T.DateOfEntry AS MemberOrders_DateOfEntry, 
            T.ParentID AS MemberOrders_ParentID, 
            T.AssignedToID AS MemberOrders_AssignedToID, 
            T.ReceivedOn AS MemberOrders_ReceivedOn, 
            T.Prefix AS MemberOrders_OrderNoPrefix, 
            T.DropShip AS MemberOrders_DropShip, 
            T.PaymentCleared AS MemberOrders_PaymentCleared, 
            T.PaymentTypeID AS MemberOrders_PaymentTypeID, 
            T.PaymentTrxResponse AS MemberOrders_PaymentTrxResponse, 
            T.WebOrder AS MemberOrders_WebOrder, 
            T.WorkCompletedOn AS MemberOrders_WorkCompletedOn, 
            T.ContactPersonID AS MemberOrders_MemberPersonID, 
            T.PaymentAmountCleared AS MemberOrders_PaymentAmountCleared, 
            T.ShippingAddressAttentionTo AS MemberOrders_ShippingAddressAttentionTo, 
            T.ShippingAddressIdentifier AS MemberOrders_ShippingAddressIdentifier, 
            T.Currency AS MemberOrders_Currency, 
            T.ExchangeRate AS MemberOrders_ExchangeRate, 
            T.ShippingAddressIsResidential AS MemberOrders_ShippingAddressIsResidential, 
            CAST(T.Type AS [Edm.Int32]) AS MemberOrders_Type, 
            T.EnteredOn AS MemberOrders_EnteredOn, 
            T.WorkstationID AS MemberOrders_WorkstationID, 
            T.ThirdPartyAccountNo AS MemberOrders_UPSAccountNo, 
            T.ThirdPartyBillingAddress AS MemberOrders_UPSBillingAddress, 
            T.ThirdPartyBillingEnabled AS MemberOrders_UPSThirdPartyBillingEnabled, 
            T.ImporterSourceCode AS MemberOrders_ImporterSourceCode, 
            T.ImporterMerchantOrderRef AS MemberOrders_ImporterMerchantOrderRef, 
            T.ImporterStoreMerchantNo AS MemberOrders_ImporterStoreMerchantNo, 
            T.CompanyDivisionWebSiteID AS MemberOrders_CompanyDivisionWebSiteID, 
            T.Rounding AS MemberOrders_Rounding, 
            T.ThirdPartyBillingServiceType AS MemberOrders_ThirdPartyBillingServiceType, 
            T.RequireSignature AS MemberOrders_RequireSignature, 
            T.ChannelID AS MemberOrders_ChannelID, 
            T.Discount AS MemberOrders_Discount, 
            T.ShippingAddressPhoneNumber AS MemberOrders_ShippingAddressPhoneNumber, 
            T.POSTableID AS MemberOrders_POSTableID, 
            T.ShippingAddressCounty AS MemberOrders_ShippingAddressCounty, 
            True AS _from0
        FROM CallatorContainer.OrderSet AS T
    ) AS T1");
            // Pairs the built text with the MemberOrders store extent name; ToString is called
            // once, after the single Append has completed the text.
            return new KeyValuePair<string, string>(@"CallatorStoreContainer.MemberOrders",sb.ToString());
        }
        /// <summary>
        /// Returns the ShippingMethods view, read from ShippingMethodSet alone, so each shipping
        /// method entity maps to one store row.
        /// </summary>
        private KeyValuePair<string, string> GetView16()
        {
            // Every column keeps its name, and only CODPaymentMethod is cast, to Edm.Byte, to
            // match its store column type. The query is short enough to pass as a literal
            // directly, with no StringBuilder.
            return new KeyValuePair<string, string>(@"CallatorStoreContainer.ShippingMethods",@"
    SELECT VALUE -- Constructing ShippingMethods
        [Callator.Store.ShippingMethods](T1.ShippingMethods_ID, T1.ShippingMethods_Modified, T1.ShippingMethods_ModifiedByID, T1.ShippingMethods_CompanyDivisionID, T1.ShippingMethods_Description, T1.ShippingMethods_Name, T1.ShippingMethods_MaxChargableOrderAmount, T1.ShippingMethods_ServiceTypeID, T1.ShippingMethods_ShippingServiceID, T1.ShippingMethods_ShippingServiceMarkupPercentage, T1.ShippingMethods_WebsiteEnabled, T1.ShippingMethods_WillCall, T1.ShippingMethods_CODPaymentTermID, T1.ShippingMethods_CODPaymentMethod, T1.ShippingMethods_UseBillingTableOnlyForRate, T1.ShippingMethods_SaturdayDelivery)
    FROM (
        SELECT 
            T.ID AS ShippingMethods_ID, 
            T.Modified AS ShippingMethods_Modified, 
            T.ModifiedByID AS ShippingMethods_ModifiedByID, 
            T.CompanyDivisionID AS ShippingMethods_CompanyDivisionID, 
            T.Description AS ShippingMethods_Description, 
            T.Name AS ShippingMethods_Name, 
            T.MaxChargableOrderAmount AS ShippingMethods_MaxChargableOrderAmount, 
            T.ServiceTypeID AS ShippingMethods_ServiceTypeID, 
            T.ShippingServiceID AS ShippingMethods_ShippingServiceID, 
            T.ShippingServiceMarkupPercentage AS ShippingMethods_ShippingServiceMarkupPercentage, 
            T.WebsiteEnabled AS ShippingMethods_WebsiteEnabled, 
            T.WillCall AS ShippingMethods_WillCall, 
            T.CODPaymentTermID AS ShippingMethods_CODPaymentTermID, 
            CAST(T.CODPaymentMethod AS [Edm.Byte]) AS ShippingMethods_CODPaymentMethod, 
            T.UseBillingTableOnlyForRate AS ShippingMethods_UseBillingTableOnlyForRate, 
            T.SaturdayDelivery AS ShippingMethods_SaturdayDelivery, 
            True AS _from0
        FROM CallatorContainer.ShippingMethodSet AS T
    ) AS T1");
        }
        /// <summary>
        /// Returns the InvoiceDeductions view, the one query here that assembles a store row from
        /// three sources: two association sets and the deduction entity set.
        /// </summary>
        private KeyValuePair<string, string> GetView17()
        {
            // T1 supplies the GL account ID from the CompanyDivisionAccountInvoiceDeduction
            // association, T2 supplies the invoice ID from FK_InvoiceDeductions_Invoices, and T3
            // supplies the deduction's own fields. All are joined on the deduction ID. Because
            // both joins are INNER, a deduction appears only when it has a row in both
            // associations. For example, deduction 5 linked to invoice 9 but to no account yields
            // no store row. Its ID is taken from T1, and the three _from flags record which source
            // supplied each row.
            return new KeyValuePair<string, string>(@"CallatorStoreContainer.InvoiceDeductions",@"
    SELECT VALUE -- Constructing InvoiceDeductions
        [Callator.Store.InvoiceDeductions](T4.InvoiceDeductions_ID, T4.InvoiceDeductions_Modified, T4.InvoiceDeductions_ModifiedByID, T4.InvoiceDeductions_Amount, T4.InvoiceDeductions_Type, T4.InvoiceDeductions_Description, T4.InvoiceDeductions_InvoiceID, T4.InvoiceDeductions_GLAccountID)
    FROM (
        SELECT T1.InvoiceDeductions_ID, T3.InvoiceDeductions_Modified, T3.InvoiceDeductions_ModifiedByID, T3.InvoiceDeductions_Amount, T3.InvoiceDeductions_Type, T3.InvoiceDeductions_Description, T2.InvoiceDeductions_InvoiceID, T1.InvoiceDeductions_GLAccountID, T3._from0, T2._from1, T1._from2
        FROM  (
            SELECT 
                Key(T.InvoiceDeduction).ID AS InvoiceDeductions_ID, 
                Key(T.CompanyDivisionAccount).ID AS InvoiceDeductions_GLAccountID, 
                True AS _from2
            FROM CallatorContainer.CompanyDivisionAccountInvoiceDeduction AS T) AS T1
            INNER JOIN (
            SELECT 
                Key(T.InvoiceDeductions).ID AS InvoiceDeductions_ID, 
                Key(T.Invoices).ID AS InvoiceDeductions_InvoiceID, 
                True AS _from1
            FROM CallatorContainer.FK_InvoiceDeductions_Invoices AS T) AS T2
            ON T1.InvoiceDeductions_ID = T2.InvoiceDeductions_ID
            INNER JOIN (
            SELECT 
                T.ID AS InvoiceDeductions_ID, 
                T.Modified AS InvoiceDeductions_Modified, 
                T.ModifiedByID AS InvoiceDeductions_ModifiedByID, 
                T.Amount AS InvoiceDeductions_Amount, 
                T.Type AS InvoiceDeductions_Type, 
                T.Description AS InvoiceDeductions_Description, 
                True AS _from0
            FROM CallatorContainer.InvoiceDeductionSet AS T) AS T3
            ON T1.InvoiceDeductions_ID = T3.InvoiceDeductions_ID
    ) AS T4");
        }
        /// <summary>
        /// Builds the InvoiceDetails view from InvoiceDetailSet alone, so each invoice detail
        /// entity gives exactly one store row.
        /// </summary>
        private KeyValuePair<string, string> GetView18()
        {
            // Initial buffer capacity only; a longer query after an edit still builds correctly
            // because the builder grows as needed.
            System.Text.StringBuilder sb = new System.Text.StringBuilder(3265);
            // Renames OrderDetailID to MemberOrderDetailID, UnitOfMeasureID to ProductUOMID and
            // ParentDetailID to ParentInvoiceDetailID, and keeps every other column name. No casts
            // are applied. The constructor's positional arguments must keep the store type's
            // property order, and the constant _from0 is left out of them.
            sb.Append(@"
    SELECT VALUE -- Constructing InvoiceDetails
        [Callator.Store.InvoiceDetails](T1.InvoiceDetails_ID, T1.InvoiceDetails_Modified, T1.InvoiceDetails_ModifiedByID, T1.InvoiceDetails_InvoiceID, T1.InvoiceDetails_ProductID, T1.InvoiceDetails_WarehouseID, T1.InvoiceDetails_ShipDate, T1.InvoiceDetails_ShippingReferenceNo, T1.InvoiceDetails_Date, T1.InvoiceDetails_Units, T1.InvoiceDetails_Cost, T1.InvoiceDetails_Discount, T1.InvoiceDetails_ShipmentID, T1.InvoiceDetails_OrderID, T1.InvoiceDetails_AppointmentID, T1.InvoiceDetails_CustomerModelNo, T1.InvoiceDetails_InventoryRemoved, T1.InvoiceDetails_Note, T1.InvoiceDetails_PackageID, T1.InvoiceDetails_MemberBillingCycleID, T1.InvoiceDetails_ProjectID, T1.InvoiceDetails_DropShip, T1.InvoiceDetails_MemberOrderDetailID, T1.InvoiceDetails_ServiceProductID, T1.InvoiceDetails_Tax1, T1.InvoiceDetails_Tax2, T1.InvoiceDetails_Printed, T1.InvoiceDetails_PriceModified, T1.InvoiceDetails_PrintLine, T1.InvoiceDetails_ProductUOMID, T1.InvoiceDetails_ImporterSourcePurchaseRef, T1.InvoiceDetails_ParentInvoiceDetailID, T1.InvoiceDetails_POSTableSeatID, T1.InvoiceDetails_InventoryLocationID)
    FROM (
        SELECT 
            T.ID AS InvoiceDetails_ID, 
            T.Modified AS InvoiceDetails_Modified, 
            T.ModifiedByID AS InvoiceDetails_ModifiedByID, 
            T.InvoiceID AS InvoiceDetails_InvoiceID, 
            T.ProductID AS InvoiceDetails_ProductID, 
            T.WarehouseID AS InvoiceDetails_WarehouseID, 
            T.ShipDate AS InvoiceDetails_ShipDate, 
            T.ShippingReferenceNo AS InvoiceDetails_ShippingReferenceNo, 
            T.Date AS InvoiceDetails_Date, 
            T.Units AS InvoiceDetails_Units, 
            T.Cost AS InvoiceDetails_Cost, 
            T.Discount AS InvoiceDetails_Discount, 
            T.ShipmentID AS InvoiceDetails_ShipmentID, 
            T.OrderID AS InvoiceDetails_OrderID, 
            T.AppointmentID AS InvoiceDetails_AppointmentID, 
            T.CustomerModelNo AS InvoiceDetails_CustomerModelNo, 
            T.InventoryRemoved AS InvoiceDetails_InventoryRemoved, 
            T.Note AS InvoiceDetails_Note, 
            T.PackageID AS InvoiceDetails_PackageID, 
            T.MemberBillingCycleID AS InvoiceDetails_MemberBillingCycleID, 
            T.ProjectID AS InvoiceDetails_ProjectID, 
            T.DropShip AS InvoiceDetails_DropShip, 
            T.OrderDetailID AS InvoiceDetails_MemberOrderDetailID, 
            T.ServiceProductID AS InvoiceDetails_ServiceProductID, 
            T.Tax1 AS InvoiceDetails_Tax1, 
            T.Tax2 AS InvoiceDetails_Tax2, 
            T.Printed AS InvoiceDetails_Printed, 
            T.PriceModified AS InvoiceDetails_PriceModified, 
            T.PrintLine AS InvoiceDetails_PrintLine, 
            T.UnitOfMeasureID AS InvoiceDetails_ProductUOMID, 
            T.ImporterSourcePurchaseRef AS InvoiceDetails_ImporterSourcePurchaseRef, 
            T.ParentDetailID AS InvoiceDetails_ParentInvoiceDetailID, 
            T.POSTableSeatID AS InvoiceDetails_POSTableSeatID, 
            T.InventoryLocationID AS InvoiceDetails_InventoryLocationID, 
            True AS _from0
        FROM CallatorContainer.InvoiceDetailSet AS T
    ) AS T1");
            // Keys the view by the InvoiceDetails store extent name, which must match the extent
            // in CallatorStoreContainer for the view to be found.
            return new KeyValuePair<string, string>(@"CallatorStoreContainer.InvoiceDetails",sb.ToString());
        }
        /// <summary>
        /// Returns the InvoiceDetailSerialNos view, read from InvoiceDetailSerialNoSet alone, so
        /// each serial number entity gives one store row.
        /// </summary>
        private KeyValuePair<string, string> GetView19()
        {
            // The parent detail ID comes straight from the entity's InvoiceDetalID property,
            // spelled as the conceptual model has it, and needs no association join. The store
            // column still receives it as InvoiceDetailID, so renaming either side means editing
            // this alias.
            return new KeyValuePair<string, string>(@"CallatorStoreContainer.InvoiceDetailSerialNos",@"
    SELECT VALUE -- Constructing InvoiceDetailSerialNos
        [Callator.Store.InvoiceDetailSerialNos](T1.InvoiceDetailSerialNos_ID, T1.InvoiceDetailSerialNos_Modified, T1.InvoiceDetailSerialNos_ModifiedByID, T1.InvoiceDetailSerialNos_InvoiceDetailID, T1.InvoiceDetailSerialNos_SerialNo)
    FROM (
        SELECT 
            T.ID AS InvoiceDetailSerialNos_ID, 
            T.Modified AS InvoiceDetailSerialNos_Modified, 
            T.ModifiedByID AS InvoiceDetailSerialNos_ModifiedByID, 
            T.InvoiceDetalID AS InvoiceDetailSerialNos_InvoiceDetailID, 
            T.SerialNo AS InvoiceDetailSerialNos_SerialNo, 
            True AS _from0
        FROM CallatorContainer.InvoiceDetailSerialNoSet AS T
    ) AS T1");
        }
    }
}
