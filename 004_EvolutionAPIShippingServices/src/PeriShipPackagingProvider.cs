#region using

using System;
using System.Collections.Generic;
using Evolution.API.ShippingServices.ResourceFiles;

#endregion

namespace Evolution.API.ShippingServices
{ // ReSharper disable RedundantNameQualifier
    /// <summary>Provides packaging for PeriShip services.</summary>
    public class PeriShipPackagingProvider : ServiceProvidedPackagingProvider<PeriShipShippingService>
    { // ReSharper restore RedundantNameQualifier
        /// <summary>
        /// The identifier of the only packaging this provider offers.
        /// </summary>
        private static readonly Guid PackageId = new Guid("{60D97E23-C907-4437-B2B8-B4525CBD133C}");

        /// <summary>
        /// Initializes a new instance of the <see cref="PeriShipPackagingProvider"/> class.
        /// </summary>
        /// <param name="service">The service.</param>
        public PeriShipPackagingProvider(PeriShipShippingService service)
            : base(service)
        {
        }

        /// <summary>
        /// Sets up the packaging that this provider supports.
        /// </summary>
        protected override void InitializePacking()
        { // ReSharper restore RedundantNameQualifier
            // This provider offers exactly one packaging. It is keyed by PackageId, which
            // DefaultPackaging looks up again, so the key and the id passed inside must stay the
            // same value. The code string is empty.
            Packaging.Add(
                PackageId,
                new ServiceProvidedPackaging(
                    PackageId,
                    Evolution.API.ShippingServices.ResourceFiles.PeriShipShippingService.PackagingName,
                    null,
                    string.Empty));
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
            // Every service type gets the same single packaging, so serviceType is never
            // inspected.
            return AllPackaging();
        }

        /// <summary>
        /// Gets the default packaging identifier.
        /// </summary>
        /// <value>The default identifier.</value>
        public override IPackaging DefaultPackaging
        {
            // Returns the only entry added in InitializePacking, so the default always matches
            // what ApplicablePackaging offers.
            get { return FindPackaging(PackageId); }
        }
    }
}
