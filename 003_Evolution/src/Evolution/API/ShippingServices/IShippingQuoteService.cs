using System;
using System.Collections.Generic;

namespace Evolution.API.ShippingServices
{
    /// <summary>
    /// Rate quotes, with domestic and international requests advertised by separate flags.
    /// </summary>
    public interface IShippingQuoteService : IShippingService
    {
        /// <summary>
        /// Does this service provide the ability to obtain a domestic rate request electronically? 
        /// </summary>
        Boolean ProvidesDomesticRateRequest { get; }
        /// <summary>
        /// Does this service provide the ability to obtain an international rate request electronically? 
        /// </summary>
        Boolean ProvidesInternationalRateRequest { get; }

        /// <summary>
        /// Calculates if sender/destination are considered domestic - Mostly used for two way validation on enabling/disabling rate quote cache. 
        /// </summary>
        [Obsolete("Use ValidateServiceTypeToAddresses() instead.")]
        bool IsDomesticRateRequest(Evolution.API.Design.Address senderAddress, Evolution.API.Design.Address destinationAddress);

        /// <summary>
        /// Whether or not this service type is setup for Cash On Delivery Service.
        /// </summary>
        bool SupportsCOD { get; }

        /// <summary>
        /// This method ensures compatibility of the service type (retrieved from user interface), given the selected sender and destination. 
        /// </summary>
        string ValidateServiceTypeToAddresses(ShippingServiceBase.ShippingServiceTypeConfiguration serviceTypeConfig, Evolution.API.Design.Address sender, Evolution.API.Design.Address destination);
        
        /// <summary>
        /// Domestic and international quotes take the same package list, so the caller chooses
        /// which of the two to call.
        /// </summary>
        RateRequest.RateEstimateResult GetDomesticRateQuote(List<Package> packages);
        /// <summary>
        /// Use ProvidesInternationalRateRequest to check whether this call is offered.
        /// </summary>
        RateRequest.RateEstimateResult GetInternationalRateQuote(List<Package> packages);
    }
}
