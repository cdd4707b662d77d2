using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

using Caltanex;

using Evolution.API;
using Evolution.API.Design;
using Evolution.API.ShippingServices.Shipments;
using Evolution.API.ShippingServices;

namespace Evolution.API.ShippingServices
{
	/// <summary>
	/// Handles scheduling a shipment for a specified shipping method.
	/// </summary>
	public class ScheduleShipmentManager
	{
		/// <summary>
		/// Creates a new ScheduleShipmentManager.
		/// </summary>
		public ScheduleShipmentManager(Guid shippingMethodId, IShippingService service)
		{
			_shippingMethodId = shippingMethodId;
			_service = service;

			// The fields are assigned before this check, but the exception means a manager with a
			// null service is never handed to a caller.
			if (Validation.Null(service))
            {
                throw new ShippingServiceException("Unknown", "The shipping service is null.");
            }
		}

        public IShippingService ShippingService
        {
            get { return _service; }
        }

        public ShipmentInformation CreateShipmentInformation(IDbConnection conn)
        {
            ShipmentInformation result = new ShipmentInformation();

            Guid shippingServiceTypeCode = Guid.Empty;

            // ISNULL turns a missing service type into Guid.Empty so that GetGuid does not fail;
            // an empty id then finds no service type row and leads to the exception below.
            IDataReader rdr = Database.DataReader(@"SELECT ISNULL(ServiceTypeID,'00000000-0000-0000-0000-000000000000') AS ServiceTypeID, SaturdayDelivery FROM ShippingMethods WHERE ID = @ShippingMethodID",
                conn, new DBParam("ShippingMethodID", _shippingMethodId));
            try
            {
                if (rdr.Read())
                {
                    shippingServiceTypeCode = rdr.GetGuid(0);
                    result.SaturdayDelivery = ConvertEx.ToBool(rdr["SaturdayDelivery"]);
                }
                rdr.Close();
            }
            finally
            {
                if (rdr != null)
                    rdr.Dispose();
            }

            // The Guid is placed straight into a DataTable filter expression. When no method row
            // was read it stays Guid.Empty and matches no configured type.
            DataRow[] serviceTypeRows = _service.GetShippingServiceTypes().Select("ID='" + shippingServiceTypeCode + "'");
            if (serviceTypeRows != null && serviceTypeRows.Length > 0)
            {
                result.ServiceTypeConfiguration = new ShippingServiceBase.ShippingServiceTypeConfiguration(serviceTypeRows[0]);
            }

            // Thrown both when no service type row matched and when the matched row has no service
            // type code.
            if (Validation.Null(result.ServiceTypeConfiguration) || Validation.Empty(result.ServiceTypeConfiguration.ServiceTypeCode))
            {
                throw new ShippingServiceException(_service.Name, "Configuration of the selected shipping service failed.");
            }

            return result;
        }

        /// <summary>
        /// Returns a flag indicating whether or not the selected service, for the given shipment
        /// configuration, requires that line items be present for successful scheduling of a shipment.
        /// </summary>
        public bool LineItemsAreRequiredForScheduling(ShipmentInformation shipmentInformation)
        {
            // The service is cast to IScheduleShipmentService here and in the scheduling methods
            // below; a service that does not implement it raises InvalidCastException.
            return ((IScheduleShipmentService)_service).SelectedServiceRequiresLineItemsForScheduling(shipmentInformation.ServiceTypeConfiguration);
        }

		/// <summary>
		/// Gets the reference to the errors.
		/// </summary>
		public List<string> Errors
		{
			get
			{
				if (_errors == null)
				{
					_errors = new List<string>();
				}

				return _errors;
			}
		}

		/// <summary>
		/// Returns a flag indicating whether or not there are any errors.
		/// </summary>
		public bool HasErrors
		{
			get
			{
				return (Errors.Count > 0);
			}
		}
		
        /// <summary>
        /// Formats the error messages into a single string with the provided appender.
        /// </summary>
		public string ErrorMessagesToString(string appender)
		{
			if (HasErrors)
			{
				return string.Join(appender, Errors.ToArray());
			}
			else
			{
				return string.Empty;
			}
		}

        /// <summary>
        /// Sets the sender fields of the shipment information structure.
        /// </summary>
        public ScheduleShipmentManager SetSenderInformation(ShipmentInformation shipmentInformation, Guid warehouseId, Guid orderId, IDbConnection conn)
        {
            // Every join is an outer join, so the order row is returned even when the warehouse,
            // divisions or referrer are missing, and those columns come back null.
            IDataReader rdr = Database.DataReader(@"SELECT Warehouses.Address AS WarehouseAddress, CompanyDivisions.Name AS WarehouseDivisionName, 
CompanyDivisions.TollFree AS WarehouseDivisionTollFree, CompanyDivisions.Phone1 AS WarehouseDivisionPhone, 
CompanyDivisions.Email AS WarehouseDivisionEmail, MO.ReferredByID,
MR.Name AS ReferrerName, MR.Phone1 AS ReferrerPhone, MR.Address AS ReferrerAddress,
MR.Email AS ReferrerEmail, MR.Individual AS ReferrerIsIndividual,
MR.BrandShippingLabelsForDropShip,
MC.Name OrderDivisionName, MC.TollFree OrderDivisionTollFree, 
MC.Phone1 OrderDivisionPhone1, MC.Email OrderDivisionEmail
FROM MemberOrders MO
LEFT OUTER JOIN Warehouses ON Warehouses.ID = @WarehouseID
LEFT OUTER JOIN CompanyDivisions ON Warehouses.OwnerID = CompanyDivisions.ID
LEFT OUTER JOIN Members MR ON MO.ReferredByID = MR.ID
LEFT OUTER JOIN CompanyDivisions MC ON MO.CompanyDivisionID = MC.ID
WHERE MO.ID = @OrderID",
                                                                conn, new DBParam("OrderID", orderId), new DBParam("WarehouseID", warehouseId));

            try
            {
                if (rdr.Read())
                {
                    // The sender information is the warehouse information.
                    shipmentInformation.SenderAddress = new Address(ConvertEx.ToStringEx(rdr["WarehouseAddress"]));
                    // The phone number falls back in this order: order division toll-free, order
                    // division phone, warehouse division toll-free, warehouse division phone.
                    shipmentInformation.SenderPhone = Validation.Empty(rdr["OrderDivisionTollFree"]) ? ConvertEx.ToStringEx(rdr["OrderDivisionPhone1"]) :
                        ConvertEx.ToStringEx(rdr["OrderDivisionTollFree"]);
                    if (Validation.Empty(shipmentInformation.SenderPhone))
                    {
                        shipmentInformation.SenderPhone = Validation.Empty(rdr["WarehouseDivisionTollFree"]) ? ConvertEx.ToStringEx(rdr["WarehouseDivisionPhone"]) :
                            ConvertEx.ToStringEx(rdr["WarehouseDivisionTollFree"]);
                    }
                    // Email and company name prefer the order's division and fall back to the
                    // warehouse's division.
                    shipmentInformation.SenderEmail = Validation.Empty(rdr["OrderDivisionEmail"]) ? ConvertEx.ToStringEx(rdr["WarehouseDivisionEmail"]) :
                        ConvertEx.ToStringEx(rdr["OrderDivisionEmail"]);
                    shipmentInformation.SenderCompanyName = Validation.Empty(rdr["OrderDivisionName"]) ? ConvertEx.ToStringEx(rdr["WarehouseDivisionName"]) :
                        ConvertEx.ToStringEx(rdr["OrderDivisionName"]);

                    // Drop-ship branding needs the referrer flag, a referrer id, a name and an
                    // address. Without all of them the label carries the division details.
                    if (ConvertEx.ToBool(rdr["BrandShippingLabelsForDropShip"])
                        && !Validation.Null(rdr["ReferredByID"]) && !Validation.Empty(rdr["ReferrerName"]) && !Validation.Empty(rdr["ReferrerAddress"]))
                    {
                        // Set the sender information to the referrer information when the order was placed on behalf of the referrer and the
                        // referrer should brand the shipping labels.  That is, this is a dropship where the shipment is being mailed to the 
                        // customer and we want the corporate information on the label to be the referrer's information rather than the veritical's information.
                        shipmentInformation.ReferrerID = (Guid)rdr["ReferredByID"];
                        shipmentInformation.ReferrerName = ConvertEx.ToStringEx(rdr["ReferrerName"]);
                        if (ConvertEx.ToBool(rdr["ReferrerIsIndividual"]))
                        {
                            string referrerName = ConvertEx.ToStringEx(rdr["ReferrerName"]);
                            // Individuals are shown as "First Last" parsed from the stored name;
                            // other referrers fill the company name instead.
                            shipmentInformation.SendAsName = Caltanex.Text.Parse.Name(referrerName, Caltanex.Text.NameParts.First) + " " + Caltanex.Text.Parse.Name(referrerName, Caltanex.Text.NameParts.Last);
                        }
                        else
                        {
                            shipmentInformation.SendAsCompanyName = ConvertEx.ToStringEx(rdr["ReferrerName"]);
                        }
                        shipmentInformation.SendAsPhone = ConvertEx.ToStringEx(rdr["ReferrerPhone"]);
                        shipmentInformation.SendAsEmail = ConvertEx.ToStringEx(rdr["ReferrerEmail"]);
                        shipmentInformation.SendAsAddress = new Address(ConvertEx.ToStringEx(rdr["ReferrerAddress"]));
                    }
                    else
                    {
                        // Set these values to the warehouse information when there is no referrer.
                        shipmentInformation.SendAsName = shipmentInformation.SenderName;
                        // The address is copied from FullAddress into a new object so that later
                        // changes to SendAsAddress do not alter SenderAddress.
                        shipmentInformation.SendAsCompanyName = shipmentInformation.SenderCompanyName;
                        shipmentInformation.SendAsPhone = shipmentInformation.SenderPhone;
                        shipmentInformation.SendAsEmail = shipmentInformation.SenderEmail;
                        // This throws when SenderAddress is null, which depends on what the
                        // Address constructor does with an empty warehouse address.
                        shipmentInformation.SendAsAddress = new Address(shipmentInformation.SenderAddress.FullAddress);
                    }
                }
                rdr.Close();
            }
            finally
            {
                if (rdr != null)
                    rdr.Dispose();
            }

            return this;
        }

        /// <summary>
        /// Sets the receiver fields of the shipment information structure.
        /// </summary>
        public ScheduleShipmentManager SetDestinationInformation(ShipmentInformation shipmentInformation, Guid orderId, IDbConnection conn)
        {
            IDataReader rdr = Database.DataReader(@"SELECT MemberOrders.ShipToAddress, Members.Name, ISNULL(Members.IdentifierNo, '') AS IdentifierNo, Members.Phone1, Members.Individual, ISNULL(Personnel.Name,'') as PersonnelName, ShippingAddressIdentifier, ShippingAddressAttentionTo, MemberOrders.ShippingAddressIsResidential AS ShippingAddressIsResidential, ShippingAddressPhoneNumber FROM MemberOrders INNER JOIN Members on Members.ID = MemberOrders.MemberID LEFT OUTER JOIN MemberPersons Personnel ON Personnel.ID = MemberOrders.MemberPersonID WHERE MemberOrders.ID= @OrderID",
                conn, new DBParam("OrderID", orderId));
            try
            {
                if (rdr.Read())
                {
                    // The order's own ship-to identifier takes priority; the member name is used
                    // only when that identifier is empty (see below).
                    shipmentInformation.ReceiverName = ConvertEx.ToStringEx(rdr["ShippingAddressIdentifier"]);
                    shipmentInformation.AttentionToName = ConvertEx.ToStringEx(rdr["ShippingAddressAttentionTo"]);
                    shipmentInformation.ReceiverPhone = Validation.Empty(rdr["ShippingAddressPhoneNumber"]) ? ConvertEx.ToStringEx(rdr["Phone1"]) :
                        ConvertEx.ToStringEx(rdr["ShippingAddressPhoneNumber"]);
                    shipmentInformation.ReceiverAddress = new Address(ConvertEx.ToStringEx(rdr["ShipToAddress"]));
                    // Older orders may have a null column, which falls back to the member below.
                    if (Validation.Null(rdr["ShippingAddressIsResidential"]))
                    {
                        // For backwards compatibility, determine the value from the member.
                        shipmentInformation.IsResidentialDestination = ConvertEx.ToBool(rdr["Individual"]);
                    }
                    else
                    {
                        shipmentInformation.IsResidentialDestination = ConvertEx.ToBool(rdr["ShippingAddressIsResidential"]);
                    }
                    if (Validation.Empty(shipmentInformation.ReceiverName))
                    {
                        string memberName = ConvertEx.ToStringEx(rdr["Name"]);
                        if (ConvertEx.ToBool(rdr["Individual"]))
                        {
                            // Individuals have a "First Last"
                            shipmentInformation.ReceiverName = Caltanex.Text.Parse.Name(memberName, Caltanex.Text.NameParts.First) + " " + Caltanex.Text.Parse.Name(memberName, Caltanex.Text.NameParts.Last);
                        }
                        else
                        {
                            shipmentInformation.ReceiverName = memberName;
                        }
                    }
                    shipmentInformation.ReceiverMembersAccountNo = ConvertEx.ToStringEx(rdr["IdentifierNo"]);
                }
                rdr.Close();
            }
            finally
            {
                if (rdr != null)
                    rdr.Dispose();
            }

            // The second query resolves third-party billing. The order-level account and billing
            // address override the customer's, and a blank billing address falls back to the
            // member's main address.
            rdr = Database.DataReader(@"SELECT     Referrer.UPSThirdPartyBillingEnabled AS ReferrerEnableUPSThirdPartyBilling, Referrer.ID AS ReferrerID, Referrer.UPSAccountNo AS ReferrerUPSAccount, 
                      (CASE WHEN ISNULL(Referrer.UPSBillingAddress, '') <> '' THEN Referrer.UPSBillingAddress ELSE Referrer.Address END) AS ReferrerUPSBillingAddress, 
                      MemberOrders.UPSThirdPartyBillingEnabled AS CustomerEnableUPSThirdPartyBilling, Customer.ID AS CustomerID,
                      CASE WHEN MemberOrders.UPSAccountNo IS NULL OR MemberOrders.UPSAccountNo = '' THEN Customer.UPSAccountNo ELSE MemberOrders.UPSAccountNo END AS CustomerUPSAccount, (CASE WHEN NOT MemberOrders.UPSBillingAddress IS NULL AND MemberOrders.UPSBillingAddress <> '' THEN MemberOrders.UPSBillingAddress WHEN ISNULL(Customer.UPSBillingAddress, '') <> '' THEN Customer.UPSBillingAddress ELSE Customer.Address END) AS CustomerUPSBillingAddress
FROM         MemberOrders LEFT OUTER JOIN
                      Members AS Referrer ON MemberOrders.ReferredByID = Referrer.ID LEFT OUTER JOIN
                      Members AS Customer ON MemberOrders.MemberID = Customer.ID
WHERE MemberOrders.ID = @OrderID",
conn, new DBParam("OrderID", orderId));
            try
            {
                if (rdr.Read())
                {
                    // The customer's billing is chosen before the referrer's, and each needs the
                    // enable flag, an account number and a billing address. When neither qualifies
                    // the third-party fields are left unchanged.
                    if (ConvertEx.ToBool(rdr["CustomerEnableUPSThirdPartyBilling"])
                        && (!Validation.Empty(rdr["CustomerUPSAccount"]) && !Validation.Empty(rdr["CustomerUPSBillingAddress"])))
                    {
                        // The vertical's customer account IS enabled and the account and billing address ARE provided, use the information.
                        if (!Validation.Null(rdr["CustomerID"]))
                            shipmentInformation.ThirdPartyUPSMemberID = (Guid)rdr["CustomerID"];
                        shipmentInformation.ThirdPartyUPSAccountNo = ConvertEx.ToStringEx(rdr["CustomerUPSAccount"]);
                        shipmentInformation.ThirdPartyUPSBillingAddress = new Address(ConvertEx.ToStringEx(rdr["CustomerUPSBillingAddress"]));
                    }
                    else if (ConvertEx.ToBool(rdr["ReferrerEnableUPSThirdPartyBilling"])
                        && (!Validation.Empty(rdr["ReferrerUPSAccount"]) && !Validation.Empty(rdr["ReferrerUPSBillingAddress"])))
                    {
                        // The vertical's customer account is NOT enabled for third party billing, however, the referrer IS enabled and the account and billing address ARE provided, use the information.
                        if (!Validation.Null(rdr["ReferrerID"]))
                            shipmentInformation.ThirdPartyUPSMemberID = (Guid)rdr["ReferrerID"];
                        shipmentInformation.ThirdPartyUPSAccountNo = ConvertEx.ToStringEx(rdr["ReferrerUPSAccount"]);
                        shipmentInformation.ThirdPartyUPSBillingAddress = new Address(ConvertEx.ToStringEx(rdr["ReferrerUPSBillingAddress"]));
                    }
                }
                rdr.Close();
            }
            finally
            {
                if (rdr != null)
                    rdr.Dispose();
            }

            return this;
        }


        /// <summary>
		/// Ensures that the information to ship is valid.
		/// </summary>
		public bool ValidateShipmentInformation(ShipmentInformation shipmentInformation)
		{
            // Validate the data.

            // As you compare the weight, each service will convert the weight if it requires it.

            if (shipmentInformation.ShipmentWeight.GetTotalWeight(WeightUnits.Kilograms) == 0)
            {
                // The weight is compared in kilograms only to detect zero; the unit does not
                // matter for that test.
                Errors.Add("The shipment has no weight.");
            }

            // The weight check still runs after a zero-weight error, so both messages can be
            // reported together.
            if (!((IScheduleShipmentService)_service).IsValidShipmentWeight(shipmentInformation.ShipmentWeight, shipmentInformation.ServiceTypeConfiguration))
            {
                Errors.Add("The shipment's total weight is over the allowable for the selected shipping method.");
            }

            if (Validation.Null(shipmentInformation.SenderAddress))
			{
				Errors.Add("The sender's address (warehouse) is missing. Please update the warehouse's primary address and try to schedule the shipment again.");
                // The early return skips the service's own validation, which needs a sender
                // country.
                return false; // Nothing else can be done until the sender's address is fixed.
			}
            else if (Validation.Empty(shipmentInformation.SenderAddress.Country))
            {
                Errors.Add("The country for the sender's address (warehouse) is missing. Please update the warehouse's primary address and try to schedule the shipment again.");
                return false; // Nothing else can be done until the sender's address is fixed.
            }

            if (Validation.Null(shipmentInformation.ReceiverAddress))
            {
                Errors.Add("The destination address is missing. Please update the shipping address for the order and try to schedule the shipment again.");
                return false; // Nothing else can be done until the destination address is fixed.
            }
            else if (Validation.Empty(shipmentInformation.ReceiverAddress.Country))
            {
                // A missing destination country defaults to the sender's country, which is why the
                // sender address must be validated first.
                shipmentInformation.ReceiverAddress.Country = shipmentInformation.SenderAddress.Country;
            }

            string errorMessage = ((IScheduleShipmentService)_service).ValidateServiceTypeToAddresses(shipmentInformation.ServiceTypeConfiguration, shipmentInformation.SenderAddress, shipmentInformation.ReceiverAddress);
            if (!Validation.Empty(errorMessage))
            {
                Errors.Add(errorMessage);
            }

			// The service's own validation runs only after every generic check has passed. Errors
			// stay in Errors across calls because the list is never cleared.
			if (HasErrors)
				return false; // The shipment information should not be sent.

            // Allow the selected service the option of validating it's own stuff.
            ((IScheduleShipmentService)_service).ValidateShipmentInformation(shipmentInformation, Errors);

			return (!HasErrors); // Return whether or not the shipment information is to be sent.
		}

		/// <summary>
		/// Processes the shipment information at the provider.
		/// </summary>
		public ShipmentResult ProcessShipment(ShipmentInformation shipmentInformation)
		{
			ShipmentResult result = ((IScheduleShipmentService)_service).ScheduleShipment(shipmentInformation);

            // A label provider is attached only to a successful result that has printables, and
            // only when the service also supports printables.
            if (!result.HasErrors && _service is IShippingPrintablesService && result.HasPrintables)
            {
                // Provide the service access to the printables provider so that it may call back and
                // gain access to the shipment's printables to do some processing, when necessary.
                result.SetLabelProvider(((IShippingPrintablesService)_service).ProvideLabelProvider());
            }

            return result;
		}

        /// <summary>
        /// Attempts to void the specified shipment.
        /// </summary>
        public VoidShipmentResult VoidShipment(ShipmentResult shipmentResult)
        {
            return ((IScheduleShipmentService)_service).VoidShipment(shipmentResult);
        }

		private readonly Guid _shippingMethodId = Guid.Empty;

		private List<string> _errors = null;
        private readonly IShippingService _service = null;
    }
}
