/*
 * Supplies the single packaging option for the Australia Post service: the base class constructor
 * calls InitializePacking, which registers one entry under DefaultId, and both the default and the
 * applicable packaging resolve to that same entry by id.
 */
using System;
using System.Collections.Generic;
using Evolution.API;
using Evolution.API.ShippingServices;
using Evolution.API.ShippingServices.ResourceFiles;
using AustraliaPostShippingService_SL = Evolution.API.ShippingServices.ResourceFiles.AustraliaPostShippingService;

namespace Evolution.API.ShippingServices
{
    public class AustraliaPostPackagingProvider : ServiceProvidedPackagingProvider<AustraliaPostShippingService>
    {
        private static readonly Guid DefaultId = new Guid("{53500332-21FD-4BDD-B17D-3C532BB898E4}");

        public AustraliaPostPackagingProvider(AustraliaPostShippingService service) : base(service) { }

        protected override void InitializePacking()
        {
            Packaging.Add(DefaultId, new ServiceProvidedPackaging(DefaultId, AustraliaPostShippingService_SL.PackageType_Default, null, "DEFAULT"));
        }

        public override IEnumerable<IPackaging> ApplicablePackaging(ShippingServiceBase.ShippingServiceTypeConfiguration serviceType)
        {
            // The service type is ignored, so every service type gets a one-element array holding
            // the default entry.
            return new []{this.FindPackaging(DefaultId)};
        }

        public override IPackaging DefaultPackaging { get { return FindPackaging(DefaultId); } }
    }
}
