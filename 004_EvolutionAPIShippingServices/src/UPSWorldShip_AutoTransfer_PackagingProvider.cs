using System;
using System.Collections.Generic;

namespace Evolution.API.ShippingServices
{
    /// <summary>
    /// Supplies the fixed set of packaging types the shipping station accepts, each keyed by a
    /// constant Guid and carrying the short code written into requests.
    /// </summary>
    public class UPSWorldShip_AutoTransfer_PackagingProvider : ServiceProvidedPackagingProvider<UPSWorldShip_AutoTransfer_ShippingService>
    {
        /// <summary>
        /// These Guids identify packaging records, so changing one detaches anything already saved
        /// against the old value.
        /// </summary>
        private readonly static Guid CustomerSuppliedPackagingId = new Guid("{2454B9B6-FFA0-4AF5-955D-C04B86EDE11E}");
        private readonly static Guid ExpressEnvelopeId = new Guid("{27856D32-A3D7-4D7A-B564-8FDE61D2CEB8}");
        private readonly static Guid ExpressTubeId = new Guid("{EF06489F-CB55-4284-89C9-2FC79E50435C}");
        private readonly static Guid ExpressPakId = new Guid("{E3FEB2E1-B208-48DB-961B-AE6A9C547396}");
        private readonly static Guid UPSExpressBoxId = new Guid("{825453BC-91E5-4F28-9F7B-DE3A81FA909A}");
        private readonly static Guid UPS25KgBoxId = new Guid("{C3606690-EF95-4133-A686-6CECBC5FB7F0}");
        private readonly static Guid UPS10KgBoxId = new Guid("{03DEEDF1-3049-4463-81C6-14D8A8CBCCF3}");

        public UPSWorldShip_AutoTransfer_PackagingProvider(UPSWorldShip_AutoTransfer_ShippingService service)
            : base(service)
        {
        }

        /// <summary>
        /// Each Add throws on a duplicate key, so every Guid here must stay distinct and this must
        /// run only once per provider.
        /// </summary>
        protected override void InitializePacking()
        {
            Packaging.Add(CustomerSuppliedPackagingId, new ServiceProvidedPackaging(
                CustomerSuppliedPackagingId, 
                ResourceFiles.UPSWorldShip_AutoTransfer_ShippingService.PackageType_CustomerSupplied, 
                null,
                "CP"));
            Packaging.Add(ExpressEnvelopeId, new ServiceProvidedPackaging(
                ExpressEnvelopeId,
                ResourceFiles.UPSWorldShip_AutoTransfer_ShippingService.PackageType_ExpressEnvelope, 
                null,
                "EE"));
            // Only some entries carry fixed dimensions; the null entries leave the size to be
            // given per shipment.
            Packaging.Add(ExpressTubeId, new ServiceProvidedPackaging(
                ExpressTubeId, 
                ResourceFiles.UPSWorldShip_AutoTransfer_ShippingService.PackageType_ExpressTube, 
                new PackageDimensions(SizeUnits.Centimeters, 96.52m, 15.24m, 15.24m),
                "TB"));
            Packaging.Add(ExpressPakId, new ServiceProvidedPackaging(
                ExpressPakId,
                ResourceFiles.UPSWorldShip_AutoTransfer_ShippingService.PackageType_ExpressPak,
                null,
                "PK"));
            Packaging.Add(UPSExpressBoxId, new ServiceProvidedPackaging(
                UPSExpressBoxId,
                ResourceFiles.UPSWorldShip_AutoTransfer_ShippingService.PackageType_ExpressBox,
                new PackageDimensions(SizeUnits.Centimeters, 45.72m, 33.02m, 7.62m),
                "EB")); 
            // Dimensions are stated in centimeters whatever the box label says, so a 19.375 inch
            // side is given here as 49.2125 cm.
            Packaging.Add(UPS25KgBoxId, new ServiceProvidedPackaging(
                UPS25KgBoxId,
                ResourceFiles.UPSWorldShip_AutoTransfer_ShippingService.PackageType_25kgBox,
                new PackageDimensions(SizeUnits.Centimeters, 49.2125m, 44.1325m, 35.56m),
                "25"));
            Packaging.Add(UPS10KgBoxId, new ServiceProvidedPackaging(
                UPS10KgBoxId,
                ResourceFiles.UPSWorldShip_AutoTransfer_ShippingService.PackageType_10KgBox,
                new PackageDimensions(SizeUnits.Centimeters, 41.91m, 33.655m, 27.305m),
                "10"));
        }

        /// <summary>
        /// Every packaging type is offered for every service type, so a pairing the station rejects
        /// only shows up in its result file.
        /// </summary>
        public override IEnumerable<IPackaging> ApplicablePackaging(ShippingServiceBase.ShippingServiceTypeConfiguration serviceType)
        {
            // Not going to do any filtering here.
            return Packaging.Values;
        }


        /// <summary>
        /// Customer supplied packaging is the default, so a shipment with no packaging chosen is
        /// sent with code CP.
        /// </summary>
        public override IPackaging DefaultPackaging { get { return FindPackaging(CustomerSuppliedPackagingId); } }
    }
}
