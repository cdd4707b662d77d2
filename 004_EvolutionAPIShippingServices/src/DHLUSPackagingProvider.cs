/*
 * Provides the two fixed packaging choices offered for the DHL US shipping service: a package and
 * a letter. The base class's packaging table is filled in InitializePacking, every service type is
 * offered both entries, and the package is the default.
 */
using System;
using System.Collections.Generic;
using Evolution.API.ShippingServices.ResourceFiles;

namespace Evolution.API.ShippingServices
{
    public class DHLUSPackagingProvider : ServiceProvidedPackagingProvider<DHLUSShippingService>
    {
        /// <summary>
        /// Fixed identifiers that key each entry in the Packaging table and let DefaultPackaging
        /// find the package entry again.
        /// </summary>
        private static readonly Guid PackageId = new Guid("{41831CBC-D6AC-4c25-AC1B-EA4F2BEB49DA}");
        private static readonly Guid LetterId = new Guid("{883DF328-D1BB-49e7-AEF8-62F654430740}");

        public DHLUSPackagingProvider(DHLUSShippingService service) : 
            base(service)
        {
        }

        protected override void InitializePacking()
        {
            // Each entry is added under its own id with a resource display name and a one-letter
            // code; a second Add with the same id would throw.
            Packaging.Add(PackageId, new ServiceProvidedPackaging(PackageId, DHLShippingService.PackageType_Package, null, "P"));
            Packaging.Add(LetterId, new ServiceProvidedPackaging(LetterId, DHLShippingService.PackageType_Letter, null, "L"));
        }

        public override IEnumerable<IPackaging> ApplicablePackaging(ShippingServiceBase.ShippingServiceTypeConfiguration serviceType)
        {
            // The service type is ignored, so every service type gets both entries.
            return AllPackaging();
        }

        public override IPackaging DefaultPackaging
        {
            get { return FindPackaging(PackageId); }
        }
    }
}
