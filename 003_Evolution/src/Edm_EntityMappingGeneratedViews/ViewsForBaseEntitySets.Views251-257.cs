/*
 * Builds Entity SQL mapping views for seven entity sets of the CallatorContainer model: order
 * details, order detail serial numbers, orders, shipping methods, invoice deductions, invoice
 * details and invoice detail serial numbers. Each private method returns a pair. The key is the
 * container-qualified entity set name, and the value is query text that reads one table of
 * CallatorStoreContainer, renames its columns in an inner SELECT aliased T1, and builds the entity
 * with a positional type constructor over those aliases. The methods share no state and can be
 * called in any order; the long views are assembled with a StringBuilder, and the short ones are a
 * single literal. Some views add association ends with WITH RELATIONSHIP and CREATEREF, naming
 * target sets in the same CallatorContainer.X form used for the keys, so a set name must be
 * spelled the same in both places.
 */
namespace Edm_EntityMappingGeneratedViews
{
    using System;
    using System.Collections.Generic;
    using System.Text;

    public sealed partial class ViewsForBaseEntitySetsF074580C89DC6B674643A476BD0CB503757907451FC2CEF3A35C95C073B50C3A : System.Data.Mapping.EntityViewContainer
    {
        /// <summary>
        /// Returns the view for OrderDetailSet over MemberOrderDetails. Most columns keep their
        /// store name behind an OrderDetail_ prefix, but a few are renamed on the way. No
        /// relationship clause is attached, so references such as the order, product or warehouse
        /// reach the entity only as scalar ID properties.
        /// </summary>
        private KeyValuePair<string, string> GetView251()
        {
            // The argument is only a starting capacity. The builder grows if the appended text is
            // longer, so editing the query never requires changing this number for the result to
            // be correct.
            StringBuilder builder = new System.Text.StringBuilder(2951);
            // The leading line break and the indentation only lay out the text; Entity SQL ignores
            // whitespace between tokens.
            builder.Append("\r\n");
            // The text after -- is an Entity SQL line comment, so the trailing \r\n is required.
            // Without it, the constructor appended next would fall inside the comment and the
            // query would no longer parse as intended.
            builder.Append("    SELECT VALUE -- Constructing OrderDetailSet\r\n");
            // The arguments of the type constructor are positional. Their order must follow the
            // property order of Callator.OrderDetail, and each alias must be produced by the
            // inner SELECT below. Adding, removing or reordering a property means changing both
            // lists together.
            builder.Append("        [Callator.OrderDetail](T1.OrderDetail_ID, T1.OrderDetail");
            // Fragments are cut in the middle of identifiers and rejoin only by concatenation. For
            // example, "T1.Ord" at the end of one Append followed by "erDetail_Discount" gives
            // T1.OrderDetail_Discount. An edit must keep both sides of a cut aligned, or an alias
            // changes and no longer matches the inner SELECT.
            builder.Append("_Modified, T1.OrderDetail_ModifiedByID, T1.OrderDetail_Units, T1.Ord");
            builder.Append("erDetail_Discount, T1.OrderDetail_Cost, T1.OrderDetail_Date, T1.Orde");
            builder.Append("rDetail_ShipmentID, T1.OrderDetail_QuoteID, T1.OrderDetail_FulFilledB");
            builder.Append("yID, T1.OrderDetail_InventoryRemoved, T1.OrderDetail_Note, T1.OrderDe");
            builder.Append("tail_isLabour, T1.OrderDetail_DropShip, T1.OrderDetail_ResponsibleID,");
            builder.Append(" T1.OrderDetail_ProjectID, T1.OrderDetail_ServiceProductID, T1.OrderDe");
            builder.Append("tail_Tax1, T1.OrderDetail_Tax2, T1.OrderDetail_Printed, T1.OrderDetail");
            builder.Append("_CustomerModelNo, T1.OrderDetail_PriceModified, T1.OrderDetail_PrintLin");
            builder.Append("e, T1.OrderDetail_ImporterSourcePurchaseRef, T1.OrderDetail_ParentDeta");
            builder.Append("ilID, T1.OrderDetail_WarehouseID, T1.OrderDetail_ProductID, T1.OrderDetail");
            builder.Append("_UnitOfMeasureID, T1.OrderDetail_ImporterSourceCommission, T1.OrderDetail_POSTabl");
            builder.Append("eSeatID, T1.OrderDetail_PackageID, T1.OrderDetail_OrderID, T1.OrderDetail_Inventory");
            // The closing parenthesis ends the constructor's argument list, and the line break
            // separates the SELECT VALUE clause from the FROM clause that follows.
            builder.Append("LocationID)\r\n");
            // The inner query is named T1 at its end, and every constructor argument above reads a
            // column of T1. The outer SELECT therefore sees only the aliased names, never the raw
            // store columns.
            builder.Append("    FROM (\r\n");
            builder.Append("        SELECT \r\n");
            // Each column of the store table T gets an OrderDetail_ prefixed alias. The alias, not
            // the store name, is what the outer constructor binds to.
            builder.Append("            T.ID AS OrderDetail_ID, \r\n");
            builder.Append("            T.Modified AS OrderDetail_Modified, \r\n");
            builder.Append("            T.ModifiedByID AS OrderDetail_ModifiedByID, \r\n");
            builder.Append("            T.Units AS OrderDetail_Units, \r\n");
            builder.Append("            T.Discount AS OrderDetail_Discount, \r\n");
            builder.Append("            T.Cost AS OrderDetail_Cost, \r\n");
            builder.Append("            T.Date AS OrderDetail_Date, \r\n");
            builder.Append("            T.ShipmentID AS OrderDetail_ShipmentID, \r\n");
            builder.Append("            T.QuoteID AS OrderDetail_QuoteID, \r\n");
            builder.Append("            T.FulFilledByID AS OrderDetail_FulFilledByID, \r\n");
            builder.Append("            T.InventoryRemoved AS OrderDetail_InventoryRemoved, \r\n");
            builder.Append("            T.Note AS OrderDetail_Note, \r\n");
            builder.Append("            T.isLabour AS OrderDetail_isLabour, \r\n");
            builder.Append("            T.DropShip AS OrderDetail_DropShip, \r\n");
            builder.Append("            T.ResponsibleID AS OrderDetail_ResponsibleID, \r\n");
            builder.Append("            T.ProjectID AS OrderDetail_ProjectID, \r\n");
            builder.Append("            T.ServiceProductID AS OrderDetail_ServiceProductID, \r\n");
            builder.Append("            T.Tax1 AS OrderDetail_Tax1, \r\n");
            builder.Append("            T.Tax2 AS OrderDetail_Tax2, \r\n");
            builder.Append("            T.Printed AS OrderDetail_Printed, \r\n");
            builder.Append("            T.CustomerModelNo AS OrderDetail_CustomerModelNo, \r\n");
            builder.Append("            T.PriceModified AS OrderDetail_PriceModified, \r\n");
            builder.Append("            T.PrintLine AS OrderDetail_PrintLine, \r\n");
            builder.Append("            T.ImporterSourcePurchaseRef AS OrderDetail_ImporterSourcePurchaseRef, \r\n");
            // Renamed column: the store holds ParentMemberOrderDetailID, while the constructor
            // expects the alias OrderDetail_ParentDetailID.
            builder.Append("            T.ParentMemberOrderDetailID AS OrderDetail_ParentDetailID, \r\n");
            builder.Append("            T.WarehouseID AS OrderDetail_WarehouseID, \r\n");
            builder.Append("            T.ProductID AS OrderDetail_ProductID, \r\n");
            // ProductUOMID feeds the property alias OrderDetail_UnitOfMeasureID; the store and
            // model names differ here.
            builder.Append("            T.ProductUOMID AS OrderDetail_UnitOfMeasureID, \r\n");
            builder.Append("            T.ImporterSourceCommission AS OrderDetail_ImporterSourceCommission, \r\n");
            builder.Append("            T.POSTableSeatID AS OrderDetail_POSTableSeatID, \r\n");
            builder.Append("            T.PackageID AS OrderDetail_PackageID, \r\n");
            // MemberOrderID feeds OrderDetail_OrderID, so the order key reaches the entity as a
            // plain scalar.
            builder.Append("            T.MemberOrderID AS OrderDetail_OrderID, \r\n");
            builder.Append("            T.InventoryLocationID AS OrderDetail_InventoryLocationID, \r\n");
            // This is the last select item and so has no trailing comma. A column added after it
            // needs a comma added here first.
            builder.Append("            True AS _from0\r\n");
            // MemberOrderDetails in CallatorStoreContainer is the only source table. The alias T
            // qualifies every column reference in this inner SELECT.
            builder.Append("        FROM CallatorStoreContainer.MemberOrderDetails AS T\r\n");
            builder.Append("    ) AS T1");
            // The key is container-qualified as CallatorContainer.OrderDetailSet. The FROM
            // clause uses the store container name, CallatorStoreContainer.
            return new KeyValuePair<string, string>("CallatorContainer.OrderDetailSet", builder.ToString());
        }
        /// <summary>
        /// Returns the view for OrderDetailSerialNoSet. Besides four scalar properties, it attaches
        /// the association FK_MemberOrderDetailSerialNos_MemberOrderDetails. CREATEREF builds a
        /// reference into CallatorContainer.OrderDetailSet, the key GetView251 returns, from the
        /// value of column MemberOrderDetailID. The two trailing names give the from and to roles,
        /// MemberOrderDetailSerialNos and MemberOrderDetails.
        /// </summary>
        private KeyValuePair<string, string> GetView252()
        {
            // The foreign key column is aliased
            // [FK_MemberOrderDetailSerialNos_MemberOrderDetails.MemberOrderDetails.ID]. The
            // brackets are needed because the name contains dots, and the same bracketed form must
            // appear inside ROW(). The key is not a constructor argument, so the entity receives
            // the link only through the relationship, not as a scalar property. Each \r\n in the
            // literal ends a line, including the one that closes the -- comment.
            return new KeyValuePair<string, string>("CallatorContainer.OrderDetailSerialNoSet", "\r\n    SELECT VALUE -- Constructing OrderDetailSerialNoSet\r\n        [Callator.OrderDetailSerialNo](T1.OrderDetailSerialNo_ID, T1.OrderDetailSerialNo_Modified, T1.OrderDetailSerialNo_ModifiedByID, T1.OrderDetailSerialNo_SerialNo) WITH \r\n        RELATIONSHIP(CREATEREF(CallatorContainer.OrderDetailSet, ROW(T1.[FK_MemberOrderDetailSerialNos_MemberOrderDetails.MemberOrderDetails.ID]),[Callator.OrderDetail]),[Callator.FK_MemberOrderDetailSerialNos_MemberOrderDetails],MemberOrderDetailSerialNos,MemberOrderDetails) \r\n    FROM (\r\n        SELECT \r\n            T.ID AS OrderDetailSerialNo_ID, \r\n            T.Modified AS OrderDetailSerialNo_Modified, \r\n            T.ModifiedByID AS OrderDetailSerialNo_ModifiedByID, \r\n            T.SerialNo AS OrderDetailSerialNo_SerialNo, \r\n            True AS _from0, \r\n            T.MemberOrderDetailID AS [FK_MemberOrderDetailSerialNos_MemberOrderDetails.MemberOrderDetails.ID]\r\n        FROM CallatorStoreContainer.MemberOrderDetailSerialNos AS T\r\n    ) AS T1");
        }
        /// <summary>
        /// Returns the view for OrderSet over MemberOrders, the largest view here. Many store
        /// columns feed properties of a different name. For example, OrderNo becomes Order_Number,
        /// OrderDate becomes Order_Date and ShippingCharges becomes Order_ShippingCost. To find a
        /// property's store column, read its alias line rather than guessing from the property
        /// name.
        /// </summary>
        private KeyValuePair<string, string> GetView253()
        {
            StringBuilder builder = new System.Text.StringBuilder(6421);
            builder.Append("\r\n");
            // As in the other views, the \r\n ending this line closes the -- comment before the
            // constructor begins.
            builder.Append("    SELECT VALUE -- Constructing OrderSet\r\n");
            // The names in this list must follow the property order of Callator.Order
            // one-for-one. A single shifted name binds values to the wrong properties, or fails
            // validation when the types differ.
            builder.Append("        [Callator.Order](T1.Order_ID, T1.Order_Modified, T1.Order_ModifiedByID, ");
            // Each Append continues the previous fragment exactly: "T1.Order_Ta" followed by "x1,
            // ..." yields T1.Order_Tax1. A cut point must never be moved on one side only.
            builder.Append("T1.Order_FullFillmentDirections, T1.Order_Message, T1.Order_GrandTotal, T1.Order_Ta");
            builder.Append("x1, T1.Order_Tax2, T1.Order_Note, T1.Order_Number, T1.Order_SubTotal, T1.Order_Date");
            builder.Append(", T1.Order_PO, T1.Order_FulFilledByID, T1.Order_CreditCardExpiry, T1.Order_CreditCard");
            builder.Append("No, T1.Order_BillToAddress, T1.Order_ShipToAddress, T1.Order_Status, T1.Order_NameOn");
            builder.Append("Card, T1.Order_ShippingCost, T1.Order_DueDate, T1.Order_FreightTermID, T1.Order_Sales");
            builder.Append("RepID, T1.Order_BDCRepID, T1.Order_AuthorizationCode, T1.Order_CardVerificationNo, T1");
            builder.Append(".Order_Description, T1.Order_RepairProductID, T1.Order_Priority, T1.Order_ProductDeta");
            builder.Append("ils, T1.Order_ProductSerialNo, T1.Order_RepairNotes, T1.Order_DateOfEntry, T1.Order_P");
            builder.Append("arentID, T1.Order_AssignedToID, T1.Order_ReceivedOn, T1.Order_Prefix, T1.Order_DropSh");
            builder.Append("ip, T1.Order_PaymentCleared, T1.Order_PaymentTypeID, T1.Order_PaymentTrxResponse, T1");
            builder.Append(".Order_WebOrder, T1.Order_WorkCompletedOn, T1.Order_PaymentAmountCleared, T1.Order_Sh");
            builder.Append("ippingAddressAttentionTo, T1.Order_ShippingAddressIdentifier, T1.Order_Currency, T1.O");
            builder.Append("rder_ExchangeRate, T1.Order_ShippingAddressIsResidential, T1.Order_Type, T1.Order_Ent");
            builder.Append("eredOn, T1.Order_WorkstationID, T1.Order_ThirdPartyAccountNo, T1.Order_ThirdPartyBilli");
            builder.Append("ngAddress, T1.Order_ThirdPartyBillingEnabled, T1.Order_ImporterSourceCode, T1.Order_Im");
            builder.Append("porterMerchantOrderRef, T1.Order_ImporterStoreMerchantNo, T1.Order_CompanyDivisionWeb");
            builder.Append("SiteID, T1.Order_Rounding, T1.Order_ContactID, T1.Order_CompanyDivisionID, T1.Order_Wa");
            builder.Append("rehouseID, T1.Order_SalesTax1ID, T1.Order_SalesTax2ID, T1.Order_ShippingMethodID, T1.O");
            builder.Append("rder_EnteredByID, T1.Order_ContactPersonID, T1.Order_PaymentTermID, T1.Order_ReferredB");
            builder.Append("yID, T1.Order_ThirdPartyBillingServiceType, T1.Order_RequireSignature, T1.Order_Channel");
            builder.Append("ID, T1.Order_Discount, T1.Order_ShippingAddressPhoneNumber, T1.Order_POSTableID, T1.Or");
            builder.Append("der_ShippingAddressCounty)\r\n");
            // Opens the derived table. Everything up to ") AS T1" in the final Append is the
            // subquery whose columns the constructor reads.
            builder.Append("    FROM (\r\n");
            builder.Append("        SELECT \r\n");
            // The first three aliases, ID, Modified and ModifiedByID, follow the same pattern in
            // every view of this class.
            builder.Append("            T.ID AS Order_ID, \r\n");
            builder.Append("            T.Modified AS Order_Modified, \r\n");
            builder.Append("            T.ModifiedByID AS Order_ModifiedByID, \r\n");
            // Four columns are converted with CAST to enum types of the model: this one, Status,
            // Priority and Type. The compile-time + joins "Order_Ful" and "lFillmentDirections"
            // into the single alias Order_FullFillmentDirections.
            builder.Append("            CAST(T.FullFillmentDirections AS [Callator.FulfillmentDirections]) AS Order_Ful" +
                    "lFillmentDirections, \r\n");
            builder.Append("            T.Message AS Order_Message, \r\n");
            builder.Append("            T.GrandTotal AS Order_GrandTotal, \r\n");
            builder.Append("            T.Tax1 AS Order_Tax1, \r\n");
            builder.Append("            T.Tax2 AS Order_Tax2, \r\n");
            builder.Append("            T.Note AS Order_Note, \r\n");
            builder.Append("            T.OrderNo AS Order_Number, \r\n");
            builder.Append("            T.SubTotal AS Order_SubTotal, \r\n");
            builder.Append("            T.OrderDate AS Order_Date, \r\n");
            builder.Append("            T.PO AS Order_PO, \r\n");
            builder.Append("            T.FulFilledByID AS Order_FulFilledByID, \r\n");
            builder.Append("            T.CreditCardExpiry AS Order_CreditCardExpiry, \r\n");
            builder.Append("            T.CreditCardNo AS Order_CreditCardNo, \r\n");
            builder.Append("            T.BillToAddress AS Order_BillToAddress, \r\n");
            builder.Append("            T.ShipToAddress AS Order_ShipToAddress, \r\n");
            // The CAST to Callator.SalesOrderStatuses is what lets the stored Status value match
            // the enum-typed Order_Status property.
            builder.Append("            CAST(T.Status AS [Callator.SalesOrderStatuses]) AS Order_Status, \r\n");
            builder.Append("            T.NameOnCard AS Order_NameOnCard, \r\n");
            builder.Append("            T.ShippingCharges AS Order_ShippingCost, \r\n");
            builder.Append("            T.DueDate AS Order_DueDate, \r\n");
            builder.Append("            T.FreightTermID AS Order_FreightTermID, \r\n");
            builder.Append("            T.SalesRepID AS Order_SalesRepID, \r\n");
            builder.Append("            T.BDCRepID AS Order_BDCRepID, \r\n");
            builder.Append("            T.AuthorizationCode AS Order_AuthorizationCode, \r\n");
            builder.Append("            T.CardVerificationNo AS Order_CardVerificationNo, \r\n");
            builder.Append("            T.Description AS Order_Description, \r\n");
            // MemberProductID feeds Order_RepairProductID; the store and model names differ here.
            builder.Append("            T.MemberProductID AS Order_RepairProductID, \r\n");
            // Priority is the third enum conversion, to Callator.Priorities.
            builder.Append("            CAST(T.Priority AS [Callator.Priorities]) AS Order_Priority, \r\n");
            builder.Append("            T.ProductDetails AS Order_ProductDetails, \r\n");
            builder.Append("            T.ProductSerialNo AS Order_ProductSerialNo, \r\n");
            builder.Append("            T.RepairNotes AS Order_RepairNotes, \r\n");
            builder.Append("            T.DateOfEntry AS Order_DateOfEntry, \r\n");
            builder.Append("            T.ParentID AS Order_ParentID, \r\n");
            builder.Append("            T.AssignedToID AS Order_AssignedToID, \r\n");
            builder.Append("            T.ReceivedOn AS Order_ReceivedOn, \r\n");
            // OrderNoPrefix feeds Order_Prefix, and OrderNo above feeds Order_Number; the two are
            // separate columns.
            builder.Append("            T.OrderNoPrefix AS Order_Prefix, \r\n");
            builder.Append("            T.DropShip AS Order_DropShip, \r\n");
            builder.Append("            T.PaymentCleared AS Order_PaymentCleared, \r\n");
            builder.Append("            T.PaymentTypeID AS Order_PaymentTypeID, \r\n");
            builder.Append("            T.PaymentTrxResponse AS Order_PaymentTrxResponse, \r\n");
            builder.Append("            T.WebOrder AS Order_WebOrder, \r\n");
            builder.Append("            T.WorkCompletedOn AS Order_WorkCompletedOn, \r\n");
            builder.Append("            T.PaymentAmountCleared AS Order_PaymentAmountCleared, \r\n");
            builder.Append("            T.ShippingAddressAttentionTo AS Order_ShippingAddressAttentionTo, \r\n");
            builder.Append("            T.ShippingAddressIdentifier AS Order_ShippingAddressIdentifier, \r\n");
            builder.Append("            T.Currency AS Order_Currency, \r\n");
            builder.Append("            T.ExchangeRate AS Order_ExchangeRate, \r\n");
            builder.Append("            T.ShippingAddressIsResidential AS Order_ShippingAddressIsResidential, \r\n");
            // Type is the last enum conversion, to Callator.SalesOrderTypes.
            builder.Append("            CAST(T.Type AS [Callator.SalesOrderTypes]) AS Order_Type, \r\n");
            builder.Append("            T.EnteredOn AS Order_EnteredOn, \r\n");
            builder.Append("            T.WorkstationID AS Order_WorkstationID, \r\n");
            // The three UPS-prefixed columns feed the ThirdParty properties. UPSAccountNo,
            // UPSBillingAddress and UPSThirdPartyBillingEnabled become Order_ThirdPartyAccountNo,
            // Order_ThirdPartyBillingAddress and Order_ThirdPartyBillingEnabled.
            builder.Append("            T.UPSAccountNo AS Order_ThirdPartyAccountNo, \r\n");
            builder.Append("            T.UPSBillingAddress AS Order_ThirdPartyBillingAddress, \r\n");
            builder.Append("            T.UPSThirdPartyBillingEnabled AS Order_ThirdPartyBillingEnabled, \r\n");
            builder.Append("            T.ImporterSourceCode AS Order_ImporterSourceCode, \r\n");
            builder.Append("            T.ImporterMerchantOrderRef AS Order_ImporterMerchantOrderRef, \r\n");
            builder.Append("            T.ImporterStoreMerchantNo AS Order_ImporterStoreMerchantNo, \r\n");
            builder.Append("            T.CompanyDivisionWebSiteID AS Order_CompanyDivisionWebSiteID, \r\n");
            builder.Append("            T.Rounding AS Order_Rounding, \r\n");
            // MemberID feeds Order_ContactID, and further down MemberPersonID feeds
            // Order_ContactPersonID.
            builder.Append("            T.MemberID AS Order_ContactID, \r\n");
            builder.Append("            T.CompanyDivisionID AS Order_CompanyDivisionID, \r\n");
            builder.Append("            T.WarehouseID AS Order_WarehouseID, \r\n");
            // Tax1ID and Tax2ID feed Order_SalesTax1ID and Order_SalesTax2ID. Tax1 and Tax2 above
            // are separate columns with their own properties.
            builder.Append("            T.Tax1ID AS Order_SalesTax1ID, \r\n");
            builder.Append("            T.Tax2ID AS Order_SalesTax2ID, \r\n");
            builder.Append("            T.ShippingMethodID AS Order_ShippingMethodID, \r\n");
            // The store column EnteredBy has no ID suffix, but it feeds Order_EnteredByID.
            builder.Append("            T.EnteredBy AS Order_EnteredByID, \r\n");
            builder.Append("            T.MemberPersonID AS Order_ContactPersonID, \r\n");
            // PaymentTermsID, plural in the store, feeds the singular Order_PaymentTermID.
            builder.Append("            T.PaymentTermsID AS Order_PaymentTermID, \r\n");
            builder.Append("            T.ReferredByID AS Order_ReferredByID, \r\n");
            builder.Append("            T.ThirdPartyBillingServiceType AS Order_ThirdPartyBillingServiceType, \r\n");
            builder.Append("            T.RequireSignature AS Order_RequireSignature, \r\n");
            builder.Append("            T.ChannelID AS Order_ChannelID, \r\n");
            builder.Append("            T.Discount AS Order_Discount, \r\n");
            builder.Append("            T.ShippingAddressPhoneNumber AS Order_ShippingAddressPhoneNumber, \r\n");
            builder.Append("            T.POSTableID AS Order_POSTableID, \r\n");
            builder.Append("            T.ShippingAddressCounty AS Order_ShippingAddressCounty, \r\n");
            // This is the last select item and has no trailing comma. A column added after it
            // needs a comma here.
            builder.Append("            True AS _from0\r\n");
            // The + joins "AS" and " T\r\n" at compile time into the single clause FROM
            // CallatorStoreContainer.MemberOrders AS T.
            builder.Append("        FROM CallatorStoreContainer.MemberOrders AS" +
                    " T\r\n");
            builder.Append("    ) AS T1");
            // No WITH RELATIONSHIP clause is built for Order, so all of its foreign keys reach the
            // entity only as scalar ID properties.
            return new KeyValuePair<string, string>("CallatorContainer.OrderSet", builder.ToString());
        }
        /// <summary>
        /// Returns the view for ShippingMethodSet from the ShippingMethods table as one literal.
        /// Every column keeps its store name behind a ShippingMethod_ prefix, and no relationship
        /// is attached.
        /// </summary>
        private KeyValuePair<string, string> GetView254()
        {
            // CODPaymentMethod is the only enum-typed column, cast to
            // Callator.CODPaymentMethods. The other columns pass through under prefixed aliases.
            return new KeyValuePair<string, string>("CallatorContainer.ShippingMethodSet", "\r\n    SELECT VALUE -- Constructing ShippingMethodSet\r\n        [Callator.ShippingMethod](T1.ShippingMethod_ID, T1.ShippingMethod_Modified, T1.ShippingMethod_ModifiedByID, T1.ShippingMethod_CompanyDivisionID, T1.ShippingMethod_Description, T1.ShippingMethod_Name, T1.ShippingMethod_MaxChargableOrderAmount, T1.ShippingMethod_ServiceTypeID, T1.ShippingMethod_ShippingServiceMarkupPercentage, T1.ShippingMethod_WebsiteEnabled, T1.ShippingMethod_WillCall, T1.ShippingMethod_ShippingServiceID, T1.ShippingMethod_CODPaymentTermID, T1.ShippingMethod_CODPaymentMethod, T1.ShippingMethod_UseBillingTableOnlyForRate, T1.ShippingMethod_SaturdayDelivery)\r\n    FROM (\r\n        SELECT \r\n            T.ID AS ShippingMethod_ID, \r\n            T.Modified AS ShippingMethod_Modified, \r\n            T.ModifiedByID AS ShippingMethod_ModifiedByID, \r\n            T.CompanyDivisionID AS ShippingMethod_CompanyDivisionID, \r\n            T.Description AS ShippingMethod_Description, \r\n            T.Name AS ShippingMethod_Name, \r\n            T.MaxChargableOrderAmount AS ShippingMethod_MaxChargableOrderAmount, \r\n            T.ServiceTypeID AS ShippingMethod_ServiceTypeID, \r\n            T.ShippingServiceMarkupPercentage AS ShippingMethod_ShippingServiceMarkupPercentage, \r\n            T.WebsiteEnabled AS ShippingMethod_WebsiteEnabled, \r\n            T.WillCall AS ShippingMethod_WillCall, \r\n            T.ShippingServiceID AS ShippingMethod_ShippingServiceID, \r\n            T.CODPaymentTermID AS ShippingMethod_CODPaymentTermID, \r\n            CAST(T.CODPaymentMethod AS [Callator.CODPaymentMethods]) AS ShippingMethod_CODPaymentMethod, \r\n            T.UseBillingTableOnlyForRate AS ShippingMethod_UseBillingTableOnlyForRate, \r\n            T.SaturdayDelivery AS ShippingMethod_SaturdayDelivery, \r\n            True AS _from0\r\n        FROM CallatorStoreContainer.ShippingMethods AS T\r\n    ) AS T1");
        }
        /// <summary>
        /// Returns the view for InvoiceDeductionSet, which attaches two associations.
        /// FK_InvoiceDeductions_Invoices holds a reference into CallatorContainer.InvoiceSet built
        /// from InvoiceID. CompanyDivisionAccountInvoiceDeduction holds a reference into
        /// CallatorContainer.CompanyDivisionAccountSet built from GLAccountID.
        /// </summary>
        private KeyValuePair<string, string> GetView255()
        {
            // Neither foreign key is among the six constructor arguments, so both links reach the
            // entity only through the RELATIONSHIP clauses. Each clause names its target
            // reference, its association, and then its from and to roles. The first key alias
            // needs brackets because it contains dots. The second,
            // CompanyDivisionAccountInvoiceDeduction_CompanyDivisionAccount_ID, has no dots and is
            // used bare.
            return new KeyValuePair<string, string>("CallatorContainer.InvoiceDeductionSet", "\r\n    SELECT VALUE -- Constructing InvoiceDeductionSet\r\n        [Callator.InvoiceDeduction](T1.InvoiceDeduction_ID, T1.InvoiceDeduction_Modified, T1.InvoiceDeduction_ModifiedByID, T1.InvoiceDeduction_Amount, T1.InvoiceDeduction_Type, T1.InvoiceDeduction_Description) WITH \r\n        RELATIONSHIP(CREATEREF(CallatorContainer.InvoiceSet, ROW(T1.[FK_InvoiceDeductions_Invoices.Invoices.ID]),[Callator.Invoice]),[Callator.FK_InvoiceDeductions_Invoices],InvoiceDeductions,Invoices) \r\n        RELATIONSHIP(CREATEREF(CallatorContainer.CompanyDivisionAccountSet, ROW(T1.CompanyDivisionAccountInvoiceDeduction_CompanyDivisionAccount_ID),[Callator.CompanyDivisionAccount]),[Callator.CompanyDivisionAccountInvoiceDeduction],InvoiceDeduction,CompanyDivisionAccount) \r\n    FROM (\r\n        SELECT \r\n            T.ID AS InvoiceDeduction_ID, \r\n            T.Modified AS InvoiceDeduction_Modified, \r\n            T.ModifiedByID AS InvoiceDeduction_ModifiedByID, \r\n            T.Amount AS InvoiceDeduction_Amount, \r\n            T.Type AS InvoiceDeduction_Type, \r\n            T.Description AS InvoiceDeduction_Description, \r\n            True AS _from0, \r\n            T.InvoiceID AS [FK_InvoiceDeductions_Invoices.Invoices.ID], \r\n            T.GLAccountID AS CompanyDivisionAccountInvoiceDeduction_CompanyDivisionAccount_ID\r\n        FROM CallatorStoreContainer.InvoiceDeductions AS T\r\n    ) AS T1");
        }
        /// <summary>
        /// Returns the view for InvoiceDetailSet over InvoiceDetails. Its columns largely mirror
        /// the order detail view under an InvoiceDetail_ prefix. No relationship clause is
        /// attached, so InvoiceID, OrderID and the other keys reach the entity as scalar ID
        /// properties.
        /// </summary>
        private KeyValuePair<string, string> GetView256()
        {
            // Only a starting capacity for the builder, so it has no effect on the returned text.
            StringBuilder builder = new System.Text.StringBuilder(3185);
            builder.Append("\r\n");
            builder.Append("    SELECT VALUE -- Constructing InvoiceDetailSet\r\n");
            // The names are positional and must follow the property order of
            // Callator.InvoiceDetail. OrderDetailID here is a scalar property fed from
            // MemberOrderDetailID, not an association.
            builder.Append("        [Callator.InvoiceDetail](T1.InvoiceDetail_ID, T1.InvoiceDetail_Modifie" +
                    "d, T1.InvoiceDetail_ModifiedByID, T1.InvoiceDetail_ShipDate, T1.InvoiceDetail_S" +
                    "hippingReferenceNo, T1.InvoiceDetail_Date, T1.InvoiceDetail_Units, T1.InvoiceDe" +
                    "tail_Cost, T1.InvoiceDetail_Discount, T1.InvoiceDetail_ShipmentID, T1.InvoiceDe" +
                    "tail_OrderID, T1.InvoiceDetail_AppointmentID, T1.InvoiceDetail_CustomerModelNo," +
                    " T1.InvoiceDetail_InventoryRemoved, T1.InvoiceDetail_Note, T1.InvoiceDetail_Mem" +
                    "berBillingCycleID, T1.InvoiceDetail_ProjectID, T1.InvoiceDetail_DropShip, T1.In" +
                    "voiceDetail_ServiceProductID, T1.InvoiceDetail_Tax1, T1.InvoiceDetail_Tax2, T1." +
                    "InvoiceDetail_Printed, T1.InvoiceDetail_PriceModified, T1.InvoiceDetail_PrintLi" +
                    "ne, T1.InvoiceDetail_ImporterSourcePurchaseRef, T1.InvoiceDetail_ParentDetailID" +
                    ", T1.InvoiceDetail_InvoiceID, T1.InvoiceDetail_ProductID, T1.InvoiceDetail_Unit" +
                    "OfMeasureID, T1.InvoiceDetail_WarehouseID, T1.InvoiceDetail_OrderDetailID, T1.I" +
                    "nvoiceDetail_POSTableSeatID, T1.InvoiceDetail_PackageID, T1.InvoiceDetail_Inven" +
                    "toryLocationID)\r\n");
            // Opens the derived table that the constructor above reads through the alias T1.
            builder.Append("    FROM (\r\n");
            builder.Append("        SELECT \r\n");
            builder.Append("            T.ID AS InvoiceDetail_ID, \r\n");
            builder.Append("            T.Modified AS InvoiceDetail_Modified, \r\n");
            builder.Append("            T.ModifiedByID AS InvoiceDetail_ModifiedByID, \r\n");
            builder.Append("            T.ShipDate AS InvoiceDetail_ShipDate, \r\n");
            builder.Append("            T.ShippingReferenceNo AS InvoiceDetail_ShippingReferenceNo, \r\n");
            builder.Append("            T.Date AS InvoiceDetail_Date, \r\n");
            builder.Append("            T.Units AS InvoiceDetail_Units, \r\n");
            builder.Append("            T.Cost AS InvoiceDetail_Cost, \r\n");
            builder.Append("            T.Discount AS InvoiceDetail_Discount, \r\n");
            builder.Append("            T.ShipmentID AS InvoiceDetail_ShipmentID, \r\n");
            // OrderID keeps its store name here, unlike the order detail view, where MemberOrderID
            // had to be renamed to reach OrderDetail_OrderID.
            builder.Append("            T.OrderID AS InvoiceDetail_OrderID, \r\n");
            builder.Append("            T.AppointmentID AS InvoiceDetail_AppointmentID, \r\n");
            builder.Append("            T.CustomerModelNo AS InvoiceDetail_CustomerModelNo, \r\n");
            builder.Append("            T.InventoryRemoved AS InvoiceDetail_InventoryRemoved, \r\n");
            builder.Append("            T.Note AS InvoiceDetail_Note, \r\n");
            builder.Append("            T.MemberBillingCycleID AS InvoiceDetail_MemberBillingCycleID, \r\n");
            builder.Append("            T.ProjectID AS InvoiceDetail_ProjectID, \r\n");
            builder.Append("            T.DropShip AS InvoiceDetail_DropShip, \r\n");
            builder.Append("            T.ServiceProductID AS InvoiceDetail_ServiceProductID, \r\n");
            builder.Append("            T.Tax1 AS InvoiceDetail_Tax1, \r\n");
            builder.Append("            T.Tax2 AS InvoiceDetail_Tax2, \r\n");
            builder.Append("            T.Printed AS InvoiceDetail_Printed, \r\n");
            builder.Append("            T.PriceModified AS InvoiceDetail_PriceModified, \r\n");
            builder.Append("            T.PrintLine AS InvoiceDetail_PrintLine, \r\n");
            builder.Append("            T.ImporterSourcePurchaseRef AS InvoiceDetail_ImporterSourcePurchaseRef, \r\n");
            // ParentInvoiceDetailID feeds InvoiceDetail_ParentDetailID, matching the
            // ParentDetailID property name used by the order detail view.
            builder.Append("            T.ParentInvoiceDetailID AS InvoiceDetail_ParentDetailID, \r\n");
            builder.Append("            T.InvoiceID AS InvoiceDetail_InvoiceID, \r\n");
            builder.Append("            T.ProductID AS InvoiceDetail_ProductID, \r\n");
            // ProductUOMID feeds InvoiceDetail_UnitOfMeasureID, as in the order detail view.
            builder.Append("            T.ProductUOMID AS InvoiceDetail_UnitOfMeasureID, \r\n");
            builder.Append("            T.WarehouseID AS InvoiceDetail_WarehouseID, \r\n");
            builder.Append("            T.MemberOrderDetailID AS InvoiceDetail_OrderDetailID, \r\n");
            builder.Append("            T.POSTableSeatID AS InvoiceDetail_POSTableSeatID, \r\n");
            builder.Append("            T.PackageID AS InvoiceDetail_PackageID, \r\n");
            builder.Append("            T.InventoryLocationID AS InvoiceDetail_InventoryLocationID, \r\n");
            // This is the last select item and has no trailing comma. A column added after it
            // needs one here.
            builder.Append("            True AS _from0\r\n");
            // InvoiceDetails in CallatorStoreContainer is the only source table, aliased T.
            builder.Append("        FROM CallatorStoreContainer.InvoiceDetails AS T\r\n");
            builder.Append("    ) AS T1");
            // The key CallatorContainer.InvoiceDetailSet names the entity set this query defines.
            return new KeyValuePair<string, string>("CallatorContainer.InvoiceDetailSet", builder.ToString());
        }
        /// <summary>
        /// Returns the view for InvoiceDetailSerialNoSet. Unlike the order detail serial number
        /// view, it passes the parent key InvoiceDetailID into the constructor as a scalar and
        /// attaches no relationship. No reference to an invoice detail is built here.
        /// </summary>
        private KeyValuePair<string, string> GetView257()
        {
            // The alias InvoiceDetailSerialNo_InvoiceDetalID appears in both the constructor and
            // the inner SELECT with the same spelling. The constructor binds by that exact name,
            // so the two must be changed together.
            return new KeyValuePair<string, string>("CallatorContainer.InvoiceDetailSerialNoSet", "\r\n    SELECT VALUE -- Constructing InvoiceDetailSerialNoSet\r\n        [Callator.InvoiceDetailSerialNo](T1.InvoiceDetailSerialNo_ID, T1.InvoiceDetailSerialNo_Modified, T1.InvoiceDetailSerialNo_ModifiedByID, T1.InvoiceDetailSerialNo_SerialNo, T1.InvoiceDetailSerialNo_InvoiceDetalID)\r\n    FROM (\r\n        SELECT \r\n            T.ID AS InvoiceDetailSerialNo_ID, \r\n            T.Modified AS InvoiceDetailSerialNo_Modified, \r\n            T.ModifiedByID AS InvoiceDetailSerialNo_ModifiedByID, \r\n            T.SerialNo AS InvoiceDetailSerialNo_SerialNo, \r\n            T.InvoiceDetailID AS InvoiceDetailSerialNo_InvoiceDetalID, \r\n            True AS _from0\r\n        FROM CallatorStoreContainer.InvoiceDetailSerialNos AS T\r\n    ) AS T1");
        }
    }
}
