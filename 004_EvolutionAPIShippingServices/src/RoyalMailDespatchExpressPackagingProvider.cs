/*
 * Registers one service-provided packaging option for the Royal Mail Despatch Express service
 * under a fixed identifier, offers everything registered for every service type, and returns that
 * option as the default.
 */
using System;
using System.Collections.Generic;
using Evolution.API.ShippingServices.ResourceFiles;

namespace Evolution.API.ShippingServices
{
    public class RoyalMailDespatchExpressPackagingProvider : ServiceProvidedPackagingProvider<RoyalMailDespatchExpressService>
    {
        protected override void InitializePacking()
        {
            // Keys the packaging by PackageId so that the DefaultPackaging lookup finds this
            // entry.
            Packaging.Add(PackageId, new ServiceProvidedPackaging(PackageId, ResourceFiles.RoyalMailDespatchExpressService.PackagingName, null, string.Empty));
        }

        public override IEnumerable<IPackaging> ApplicablePackaging(ShippingServiceBase.ShippingServiceTypeConfiguration serviceType)
        {
            // The service type is ignored, so each type gets the same list.
            return AllPackaging();
        }

        public override IPackaging DefaultPackaging
        {
            get { return FindPackaging(PackageId); }
        }
        
        public RoyalMailDespatchExpressPackagingProvider(RoyalMailDespatchExpressService service) : base(service) { }

        /// <summary>
        /// Shared by registration and the default lookup, so both must use this one value.
        /// </summary>
        private static readonly Guid PackageId = new Guid("70B2188C-D0E4-4783-AB4C-7FE805E0B020");
    }
}
