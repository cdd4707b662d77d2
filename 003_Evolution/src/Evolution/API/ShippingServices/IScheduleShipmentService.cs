using System;
using System.Collections.Generic;
using Evolution.API.ShippingServices.Shipments;

namespace Evolution.API.ShippingServices
{
    /// <summary>
    /// A carrier that can schedule and void shipments. Domestic and international scheduling are
    /// advertised separately.
    /// </summary>
    public interface IScheduleShipmentService : IShippingService
    {
        /// <summary>
        /// Does this service provide the ability to schedule a shipment electronically? 
        /// </summary>
        Boolean ProvidesDomesticShipmentScheduling { get; }
        /// <summary>
        /// Does this service provide the ability to schedule an international shipment electronically? 
        /// </summary>
        Boolean ProvidesInternationalShipmentScheduling { get; }

        /// <summary>
        /// Whether or not this service type is setup for Cash On Delivery Service.
        /// </summary>
        bool SupportsCOD { get; }

        /// <summary>
        /// Whether or not this service allows a shipment to be voided.
        /// </summary>
        bool AllowsVoidOfScheduledShipment { get; }

        /// <summary>
        /// If false, indicates to the client a label image will handled separately from shipment scheduling (through the Label File service). 
        /// </summary>
        bool LabelProvidedByShipmentScheduling { get; }

        /// <summary>
        /// This method ensures compatibility of the service type (retrieved from user interface), given the selected sender and destination. 
        /// </summary>
        string ValidateServiceTypeToAddresses(ShippingServiceBase.ShippingServiceTypeConfiguration serviceTypeConfig, Evolution.API.Design.Address sender, Evolution.API.Design.Address destination);
        /// <summary>
        /// Checks the total weight against the limits of the chosen service type.
        /// </summary>
        bool IsValidShipmentWeight(UnitWeight totalWeight, ShippingServiceBase.ShippingServiceTypeConfiguration serviceTypeConfig);
        /// <summary>
        /// Failures are reported through the errorMessages list passed in, in addition to the
        /// boolean return value.
        /// </summary>
        bool ValidateShipmentInformation(ShipmentInformation shipment, IList<string> errorMessages);
        /// <summary>
        /// This differs from the Provides flags: it reports whether this instance is set to
        /// schedule shipments.
        /// </summary>
        bool ServiceIsSetToScheduleShipment { get; }

        /// <summary>
        /// This method identifies if a particular service type requires us to append AR line item  information to a shipping request. 
        /// </summary>
        bool SelectedServiceRequiresLineItemsForScheduling(ShippingServiceBase.ShippingServiceTypeConfiguration serviceTypeConfig);

        /// <summary>
        /// When LabelProvidedByShipmentScheduling is false, the label is obtained separately from
        /// this call.
        /// </summary>
        ShipmentResult ScheduleShipment(ShipmentInformation shipment);

        /// <summary>
        /// Allows already-shipment schedule shipments (with valid tracking numbers) to be voided. 
        /// </summary>
        VoidShipmentResult VoidShipment(ShipmentResult shipmentResult);

        /// <summary>
        /// The packaging provider for the shipping service. 
        /// </summary>
        IPackagingProvider PackagingProvider { get; }

        /// <summary>
        /// Boolean to represent whether or not service allows multiple packages per shipment. 
        /// </summary>
        Boolean SupportsMultiPackage { get; }
    }
}
