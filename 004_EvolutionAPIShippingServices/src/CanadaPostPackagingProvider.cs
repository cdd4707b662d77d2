/*
 * Supplies packaging for the Canada Post service through the shared base class, which calls
 * InitializePacking during construction to register one entry under PackageId.
 */
using System;
using System.Collections.Generic;
using Evolution.API;
using Evolution.API.ShippingServices;
using Evolution.API.ShippingServices.ResourceFiles;
using CanadaPostShippingService_SL = Evolution.API.ShippingServices.ResourceFiles.CanadaPostShippingService;

namespace Evolution.API.ShippingServices
{
    public class CanadaPostPackagingProvider : ServiceProvidedPackagingProvider<CanadaPostShippingService>
    {
        private static readonly Guid PackageId = new Guid("{9CDE4C72-134B-4fd3-9A18-149ECB8F6B13}");

        public CanadaPostPackagingProvider(CanadaPostShippingService service) : base(service) { }

        protected override void InitializePacking()
        {
            Packaging.Add(PackageId, new ServiceProvidedPackaging(PackageId, CanadaPostShippingService_SL.PackagingName, null, string.Empty));
        }

        public override IEnumerable<IPackaging> ApplicablePackaging(ShippingServiceBase.ShippingServiceTypeConfiguration serviceType)
        {
            // Ignores the service type and returns every registered entry, which with the current
            // setup is only the PackageId entry.
            return AllPackaging();
        }

        /// <summary>
        /// Looks up the same PackageId entry, so the default is the only item AllPackaging yields.
        /// </summary>
        public override IPackaging DefaultPackaging { get { return FindPackaging(PackageId); } }
    }
}
