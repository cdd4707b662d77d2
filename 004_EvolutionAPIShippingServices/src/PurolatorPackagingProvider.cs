/*
 * Supplies the four packaging choices offered with the carrier's services and decides which of
 * them apply to a given service type. InitializePacking fills the base class's Packaging map under
 * the four GUIDs below, and ApplicablePackaging and DefaultPackaging hand entries back from it
 * through FindPackaging. The three arrays hold the domestic, cross-border and international
 * service-type ids from PurolatorShippingService.ServiceTypes; a service type found in any of them
 * gets all four options, anything else gets only the custom one.
 */
#region using

using System;
using System.Collections.Generic;
using Evolution.API.ShippingServices.ResourceFiles;

#endregion

namespace Evolution.API.ShippingServices
{
    /// <summary>Provides packaging for Purolator services.</summary>
    public class PurolatorPackagingProvider : ServiceProvidedPackagingProvider<PurolatorShippingService>
    {
        /// <summary>
        /// Keys of the four packaging entries. ApplicablePackaging and DefaultPackaging look
        /// entries up by these ids, so they must match the ids used in InitializePacking.
        /// </summary>
        private static readonly Guid EnvelopeId = new Guid("DFA71714-B7CF-4f61-9527-2042E9811A10");
        private static readonly Guid PackId = new Guid("BA97001E-00ED-404c-B30E-88A7B121D7AF");
        private static readonly Guid BoxId = new Guid("AF563C7E-3751-43c2-9640-CB7113B8788B");
        private static readonly Guid CustomId = new Guid("06116F44-3BD7-4edb-8D8A-C31285C3975E");

        /// <summary>
        /// Service types within Canada that accept all packaging.
        /// </summary>
        private static readonly Guid[] DomesticServiceTypes =
            {
                PurolatorShippingService.ServiceTypes.purolatorExpress,
                PurolatorShippingService.ServiceTypes.purolatorExpress_9AM,
                PurolatorShippingService.ServiceTypes.purolatorExpress_1030AM,
                PurolatorShippingService.ServiceTypes.purolatorExpress_Evening,
                PurolatorShippingService.ServiceTypes.purolatorExpressEnvelope,
                PurolatorShippingService.ServiceTypes.purolatorExpressEnvelope_9AM,
                PurolatorShippingService.ServiceTypes.purolatorExpressEnvelope_1030AM,
                PurolatorShippingService.ServiceTypes.purolatorExpressEnvelope_Evening,
                PurolatorShippingService.ServiceTypes.purolatorExpressPack,
                PurolatorShippingService.ServiceTypes.purolatorExpressPack_9AM,
                PurolatorShippingService.ServiceTypes.purolatorExpressPack_1030AM,
                PurolatorShippingService.ServiceTypes.purolatorExpressPack_Evening,
                PurolatorShippingService.ServiceTypes.purolatorExpressBox,
                PurolatorShippingService.ServiceTypes.purolatorExpressBox_9AM,
                PurolatorShippingService.ServiceTypes.purolatorExpressBox_1030AM,
                PurolatorShippingService.ServiceTypes.purolatorExpressBox_Evening,
                PurolatorShippingService.ServiceTypes.purolatorGround,
                PurolatorShippingService.ServiceTypes.purolatorGround_9AM,
                PurolatorShippingService.ServiceTypes.purolatorGround_1030AM,
                PurolatorShippingService.ServiceTypes.purolatorGround_Evening
            };

        /// <summary>
        /// Service types to the United States that accept all packaging.
        /// </summary>
        private static readonly Guid[] UnitedStatesServiceTypes =
            {
                PurolatorShippingService.ServiceTypes.purolatorExpressUS,
                PurolatorShippingService.ServiceTypes.purolatorExpressUS_9AM,
                PurolatorShippingService.ServiceTypes.purolatorExpressUS_1030AM,
                PurolatorShippingService.ServiceTypes.purolatorExpressUS_12,
                PurolatorShippingService.ServiceTypes.purolatorExpressUSEnvelope,
                PurolatorShippingService.ServiceTypes.purolatorExpressUSEnvelope_9AM,
                PurolatorShippingService.ServiceTypes.purolatorExpressUSEnvelope_1030AM,
                PurolatorShippingService.ServiceTypes.purolatorExpressUSEnvelope_12,
                PurolatorShippingService.ServiceTypes.purolatorExpressUSPack,
                PurolatorShippingService.ServiceTypes.purolatorExpressUSPack_9AM,
                PurolatorShippingService.ServiceTypes.purolatorExpressUSPack_1030AM,
                PurolatorShippingService.ServiceTypes.purolatorExpressUSPack_12,
                PurolatorShippingService.ServiceTypes.purolatorExpressUSBox,
                PurolatorShippingService.ServiceTypes.purolatorExpressUSBox_9AM,
                PurolatorShippingService.ServiceTypes.purolatorExpressUSBox_1030AM,
                PurolatorShippingService.ServiceTypes.purolatorExpressUSBox_12,
                PurolatorShippingService.ServiceTypes.purolatorGroundUS
            };

        /// <summary>
        /// International service types that accept all packaging.
        /// </summary>
        private static readonly Guid[] InternationalServiceTypes =
            {
                PurolatorShippingService.ServiceTypes.purolatorExpressInternational,
                PurolatorShippingService.ServiceTypes.purolatorExpressInternational_9AM,
                PurolatorShippingService.ServiceTypes.purolatorExpressInternational_1030AM,
                PurolatorShippingService.ServiceTypes.purolatorExpressInternational_12,
                PurolatorShippingService.ServiceTypes.purolatorExpressInternationalEnvelope,
                PurolatorShippingService.ServiceTypes.purolatorExpressInternationalEnvelope_9AM,
                PurolatorShippingService.ServiceTypes.purolatorExpressInternationalEnvelope_1030AM,
                PurolatorShippingService.ServiceTypes.purolatorExpressInternationalEnvelope_12,
                PurolatorShippingService.ServiceTypes.purolatorExpressInternationalPack,
                PurolatorShippingService.ServiceTypes.purolatorExpressInternationalPack_9AM,
                PurolatorShippingService.ServiceTypes.purolatorExpressInternationalPack_1030AM,
                PurolatorShippingService.ServiceTypes.purolatorExpressInternationalPack_12,
                PurolatorShippingService.ServiceTypes.purolatorExpressInternationalBox,
                PurolatorShippingService.ServiceTypes.purolatorExpressInternationalBox_9AM,
                PurolatorShippingService.ServiceTypes.purolatorExpressInternationalBox_1030AM,
                PurolatorShippingService.ServiceTypes.purolatorExpressInternationalBox_12,
                PurolatorShippingService.ServiceTypes.purolatorGroundDistribution
            };

        /// <summary>
        /// Initializes a new instance of the <see cref="PurolatorPackagingProvider"/> class.
        /// </summary>
        /// <param name="service">The service.</param>
        public PurolatorPackagingProvider(PurolatorShippingService service)
            : base(service)
        {
        }

        /// <summary>
        /// Sets up the packaging that this provider supports.
        /// </summary>
        protected override void InitializePacking()
        {
            // Each entry is stored under its own id with a resource display name, null as the
            // third argument and a fixed string as the fourth, which ServiceProvidedPackaging
            // receives as given.
            Packaging.Add(
                EnvelopeId,
                new ServiceProvidedPackaging(
                    EnvelopeId,
                    Evolution.API.ShippingServices.ResourceFiles.PurolatorShippingService.PackageType_Envelope,
                    null,
                    "PurolatorExpress_Envelope"));
            // Pack and box follow the same pattern, each with its own id, resource name and fixed
            // string.
            Packaging.Add(
                PackId,
                new ServiceProvidedPackaging(
                    PackId,
                    Evolution.API.ShippingServices.ResourceFiles.PurolatorShippingService.PackageType_Pack,
                    null,
                    "PurolatorExpress_Pack"));
            Packaging.Add(
                BoxId,
                new ServiceProvidedPackaging(
                    BoxId,
                    Evolution.API.ShippingServices.ResourceFiles.PurolatorShippingService.PackageType_Box,
                    null,
                    "PurolatorExpress_Box"));
            // The custom entry is the fallback: it is the default packaging and the only option
            // for service types outside the three arrays.
            Packaging.Add(
                CustomId,
                new ServiceProvidedPackaging(
                    CustomId,
                    Evolution.API.ShippingServices.ResourceFiles.PurolatorShippingService.PackageType_Custom,
                    null,
                    "PurolatorExpress_Custom"));
        }

        /// <summary>
        /// Indicates what packaging is applicable for the service type specified
        /// </summary>
        /// <param name="serviceType">ServiceType to check packaging against.</param>
        /// <returns>
        /// The packaging that can be used with the service type specified.
        /// </returns>
        public override IEnumerable<IPackaging> ApplicablePackaging(
            ShippingServiceBase.ShippingServiceTypeConfiguration serviceType)
        {
            // Array.IndexOf compares GUIDs by value, and a match in any one of the three arrays
            // qualifies. The arrays hold 20, 17 and 17 ids.
            if (Array.IndexOf(DomesticServiceTypes, serviceType.Id) >= 0
                || Array.IndexOf(UnitedStatesServiceTypes, serviceType.Id) >= 0
                || Array.IndexOf(InternationalServiceTypes, serviceType.Id) >= 0)
            {
                // The order here is the order callers receive: box, envelope, pack, then custom. A
                // new array is built on every call, so callers may keep or change it.
                return new[]
                    {
                        FindPackaging(BoxId),
                        FindPackaging(EnvelopeId),
                        FindPackaging(PackId),
                        FindPackaging(CustomId)
                    };
            }

            // Unknown service types, including ids from other services, still get the custom
            // packaging rather than nothing.
            return new[] { FindPackaging(CustomId) };
        }

        /// <summary>
        /// Gets the default packaging identifier.
        /// </summary>
        /// <value>The default identifier.</value>
        public override IPackaging DefaultPackaging
        {
            // The custom entry is the default for every service type, including those that also
            // allow box, envelope and pack.
            get { return FindPackaging(CustomId); }
        }
    }
}
