namespace Evolution.API.ShippingServices
{
    /// <summary>
    /// One package of a rate request or a shipment. The identifier names it within its request
    /// or shipment; the addresses and Weight start empty (the carriers' reply parsers fill a
    /// package they make for a reply), Dimensions starts null until the caller sets it, and a
    /// package without C.O.D. keeps CODInformation null.
    /// </summary>
    public class Package
    {
        private readonly string _identifier;

        public Package(string identifier)
        {
            _identifier = identifier;
            Machinable = true;
            SenderAddress = new Evolution.API.Design.Address();
            DestinationAddress = new Evolution.API.Design.Address();
            Weight = new UnitWeight();
        }

        public string Identifier { get { return _identifier; } }

        public Evolution.API.Design.Address SenderAddress { get; set; }
        public Evolution.API.Design.Address DestinationAddress { get; set; }
        public bool IsResidentialDestination { get; set; }

        public UnitWeight Weight { get; set; }
        public PackageDimensions Dimensions { get; set; }

        /// <summary>
        /// The packaging chosen for this package; its container code is the carrier's packaging code.
        /// </summary>
        public IPackaging PackageType { get; set; }
        /// <summary>
        /// The carrier code of PackageType, or null when no packaging is chosen.
        /// </summary>
        public string PackageTypeCode { get { return PackageType == null ? null : PackageType.ContainerCode; } }
        public bool Machinable { get; set; }

        /// <summary>
        /// The carrier's code of the service type (ShippingServiceTypeConfiguration.ServiceTypeCode).
        /// </summary>
        public string ServiceType { get; set; }
        public CODInformation CODInformation { get; set; }
        public bool RequiresDeliverySignature { get; set; }
        public bool SaturdayDelivery { get; set; }

        public string ContentsDescription { get; set; }
        public decimal CustomsPackageValue { get; set; }
        public bool Dutiable { get; set; }
        public bool ShipperPaysDuty { get; set; }
    }
}
