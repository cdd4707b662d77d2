using System;
using System.Collections.Generic;

namespace Evolution.API.ShippingServices
{
    public class DHLEUPackagingProvider : ServiceProvidedPackagingProvider<DHLEUShippingService>
    {
        public DHLEUPackagingProvider(DHLEUShippingService shippingService)
            : base(shippingService)
        {
        }

        public static readonly Guid DHLExpressEnvelope = new Guid("{B645DCD0-8D4B-45C8-B423-227AE7EE5C12}");

        public static readonly Guid OtherDHLPackaging = new Guid("{DC08DBFB-2CD6-45C9-B7C5-3F6DDF058D09}");

        public static readonly Guid CustomPackaging = new Guid("{81A56DD5-DBD4-4723-A533-7A7603964692}");

        public static readonly Guid Document = new Guid("{6EC10E16-669B-4305-8B9A-58FE96413D21}");

        public static readonly Guid Domestic = new Guid("{542753B3-C5EC-43E3-A9DB-698EB53CA8C8}");

        public static readonly Guid ExpressDocument = new Guid("{EE0E423E-D90D-4423-95B3-0250FA4E3AAB}");

        public static readonly Guid Freight = new Guid("{7CFFB1CF-7645-4E04-9B4D-C82BAE230696}");

        public static readonly Guid JumboDocument = new Guid("{19BC8489-21F8-4B7D-92A0-B063C1B41847}");

        public static readonly Guid JumboParcel = new Guid("{383BE6C8-1EE2-4B0A-8867-D8B8BA204870}");

        public static readonly Guid JumboJuniorDocument = new Guid("{EFDF3476-56D6-4687-AB52-AD4654A402C2}");

        public static readonly Guid JumboJuniorParcel = new Guid("{810EF3C2-235A-4C89-9BAD-2DE28B1F036A}");

        public static readonly Guid Parcel = new Guid("{79D6C09E-DB8F-43C6-BBAC-2645C700E5DD}");

        public static readonly Guid DHLFlyer = new Guid("{1DB8F996-D9E6-4690-873F-2DC494FD8837}");

        protected override void InitializePacking()
        {
            Packaging.Add(DHLExpressEnvelope, new ServiceProvidedPackaging(DHLExpressEnvelope, ResourceFiles.DHLEUShippingService.PackageType_DHLExpressEnvelope, null, "EE"));
            Packaging.Add(OtherDHLPackaging, new ServiceProvidedPackaging(OtherDHLPackaging, ResourceFiles.DHLEUShippingService.PackageType_OtherDHLPackaging, null, "OD"));
            Packaging.Add(CustomPackaging, new ServiceProvidedPackaging(CustomPackaging, ResourceFiles.DHLEUShippingService.PackageType_CustomPackaging, null, "CP"));
            Packaging.Add(Document, new ServiceProvidedPackaging(Document, ResourceFiles.DHLEUShippingService.PackageType_Document, null, "DC"));
            Packaging.Add(Domestic, new ServiceProvidedPackaging(Domestic, ResourceFiles.DHLEUShippingService.PackageType_Domestic, null, "DM"));
            Packaging.Add(ExpressDocument, new ServiceProvidedPackaging(ExpressDocument, ResourceFiles.DHLEUShippingService.PackageType_ExpressDocument, null, "ED"));
            Packaging.Add(Freight, new ServiceProvidedPackaging(Freight, ResourceFiles.DHLEUShippingService.PackageType_Freight, null, "FR"));
            Packaging.Add(JumboDocument, new ServiceProvidedPackaging(JumboDocument, ResourceFiles.DHLEUShippingService.PackageType_JumboDocument, null, "BD"));
            Packaging.Add(JumboParcel, new ServiceProvidedPackaging(JumboParcel, ResourceFiles.DHLEUShippingService.PackageType_JumboParcel, null, "BP"));
            Packaging.Add(JumboJuniorDocument, new ServiceProvidedPackaging(JumboJuniorDocument, ResourceFiles.DHLEUShippingService.PackageType_JumboJuniorDocument, null, "JD"));
            Packaging.Add(JumboJuniorParcel, new ServiceProvidedPackaging(JumboJuniorParcel, ResourceFiles.DHLEUShippingService.PackageType_JumboJuniorParcel, null, "JP"));
            Packaging.Add(Parcel, new ServiceProvidedPackaging(Parcel, ResourceFiles.DHLEUShippingService.PackageType_Parcel, null, "PA"));
            Packaging.Add(DHLFlyer, new ServiceProvidedPackaging(DHLFlyer, ResourceFiles.DHLEUShippingService.PackageType_DHLFlyer, null, "DF"));
        }

        public override IEnumerable<IPackaging> ApplicablePackaging(ShippingServiceBase.ShippingServiceTypeConfiguration serviceType)
        {
            return AllPackaging();
        }

        public override IPackaging DefaultPackaging
        {
            get { return FindPackaging(Parcel); }
        }
    }
}
