/*
 * Describes packaging choices for the UPS shipping service. ServiceProvidedPackaging is a
 * read-only record holding an id, a display name, optional dimensions and a container code.
 * UPSPackagingProvider fills the base class's Packaging collection with eleven such records, keyed
 * by the same Guid that each record reports as its Id. It offers every record for any service type
 * and names the customer-supplied entry as the default.
 */
using System;
using System.Collections.Generic;
using Evolution.API.ShippingServices.Shipments.UPS;

namespace Evolution.API.ShippingServices
{
	/// <summary>
	/// Service-provided packaging.
	/// </summary>
	public class ServiceProvidedPackaging : IPackaging, Evolution.API.ICallatorPlugin
	{
		/// <summary>
		/// All four fields are readonly and set only in the constructor. The constructor is
		/// internal, so code outside this assembly can read these records but cannot create them.
		/// </summary>
		private readonly Guid _id;
		private readonly string _name;
		/// <summary>
		/// Null for packaging without fixed dimensions, such as the letter, tube, PAK, pallet and
		/// customer-supplied entries below.
		/// </summary>
		private readonly PackageDimensions _dimensions;
		private readonly string _containerCode;

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="id">Guid.</param>
		/// <param name="name">Name, e.g. My Shipping Box</param>
		/// <param name="dimensions">Package dimensions.</param>
		/// <param name="containerCode">Container code, if any.</param>
		internal ServiceProvidedPackaging(Guid id, string name, PackageDimensions dimensions, string containerCode)
		{
			_id = id;
			_name = name;
			_dimensions = dimensions;
			_containerCode = containerCode;
		}

		/// <summary>
		/// Packaging id, e.g. 00000000-0000-0000-0000-000000000000
		/// </summary>
		public Guid Id
		{
			get { return _id; }
		}

		/// <summary>
		/// Name of the packaging, e.g. My Shipping Box
		/// </summary>
		public string Name
		{
			get { return _name; }
		}

		/// <summary>
		/// Package dimensions, if any.
		/// </summary>
		public PackageDimensions Dimensions
		{
			get { return _dimensions; }
		}

		/// <summary>
		/// Container code, if any.
		/// </summary>
		public string ContainerCode
		{
			get { return _containerCode; }
		}
	}

	public class UPSPackagingProvider : ServiceProvidedPackagingProvider<UPSShippingService>
	{
		/// <summary>
		/// Each fixed Guid is both the dictionary key and the Id of one packaging entry. Changing a
		/// value changes the id that callers and DefaultPackaging look up.
		/// </summary>
		private static readonly Guid LetterId = new Guid("{849A183D-D855-4408-A71F-80FC45BA8460}");
		private static readonly Guid CustomerSuppliedPackagingId = new Guid("{C9471D0F-CD3D-4bee-92E2-1560F6B4FFF5}");
		private static readonly Guid TubeId = new Guid("{DA86346B-B09C-4d42-BC3C-9548FEAFEAF9}");
		private static readonly Guid PAKId = new Guid("{8A7743BD-F8AF-4975-9F1F-65C16454C234}");
		private static readonly Guid UPSExpressBoxId = new Guid("{A51115CD-5245-466a-9AEC-531155EA581A}");
		private static readonly Guid UPS25KgBoxId = new Guid("{3B68DEE2-FFC2-475e-B31A-52ECB33EFF9E}");
		private static readonly Guid UPS10KgBoxId = new Guid("{A6CFD413-EC17-4817-839D-096B9EE56CC4}");
		private static readonly Guid PalletId = new Guid("{B9D7F295-3880-4058-9A8F-D5CDF0C58085}");

		/// <summary>
		/// The second group holds the small, medium and large express boxes, which get
		/// letter-suffixed container codes.
		/// </summary>
		private static readonly Guid SmallExpressBoxId = new Guid("{39D463F7-5217-4ad8-9332-3FAFFA1A630D}");
		private static readonly Guid MediumExpressBoxId = new Guid("{BEFC62BD-A4E7-497b-B822-CB3B111850FC}");
		private static readonly Guid LargeExpressBoxId = new Guid("{05AA27D3-AA3E-4c88-ACF5-7043B14AA102}");

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="service">Service that is using this packaging provider.</param>
		public UPSPackagingProvider(UPSShippingService service) : base(service) { }

		protected override void InitializePacking()
		{
			// Each entry passes its Guid twice, as the key and as the record's Id, so a lookup by
			// id returns a record whose Id matches that key.
			Packaging.Add(LetterId, new ServiceProvidedPackaging(LetterId, ResourceFiles.UPSShippingService.PackageType_Letter, null, "01"));
			Packaging.Add(CustomerSuppliedPackagingId, new ServiceProvidedPackaging(CustomerSuppliedPackagingId, ResourceFiles.UPSShippingService.PackageType_CustomerSupplied, null, "02"));
			Packaging.Add(TubeId, new ServiceProvidedPackaging(TubeId, ResourceFiles.UPSShippingService.PackageType_Tube, null, "03"));
			Packaging.Add(PAKId, new ServiceProvidedPackaging(PAKId, ResourceFiles.UPSShippingService.PackageType_PAK, null, "04"));
			// Sizes are in inches and passed in the order 18, 13, 3. The large express box below
			// has the same dimensions but a different id and code ("2c" instead of "21").
			Packaging.Add(UPSExpressBoxId, new ServiceProvidedPackaging(UPSExpressBoxId, ResourceFiles.UPSShippingService.PackageType_ExpressBox, new PackageDimensions(SizeUnits.Inches, 18m, 13m, 3m), "21"));
			Packaging.Add(UPS25KgBoxId, new ServiceProvidedPackaging(UPS25KgBoxId, ResourceFiles.UPSShippingService.PackageType_25kgBox, new PackageDimensions(SizeUnits.Inches, 19.375m, 17.375m, 14m), "24"));
			Packaging.Add(UPS10KgBoxId, new ServiceProvidedPackaging(UPS10KgBoxId, ResourceFiles.UPSShippingService.PackageType_10kgBox, new PackageDimensions(SizeUnits.Inches, 16.5m, 13.25m, 10.75m), "25"));
			Packaging.Add(PalletId, new ServiceProvidedPackaging(PalletId, ResourceFiles.UPSShippingService.PackageType_Pallet, null, "30"));

			// Container codes are plain strings, so "2a", "2b" and "2c" are stored exactly as
			// written here.
			Packaging.Add(SmallExpressBoxId, new ServiceProvidedPackaging(SmallExpressBoxId, ResourceFiles.UPSShippingService.PackageType_SmallExpressBox, new PackageDimensions(SizeUnits.Inches, 13m, 11m, 2m), "2a"));
			Packaging.Add(MediumExpressBoxId, new ServiceProvidedPackaging(MediumExpressBoxId, ResourceFiles.UPSShippingService.PackageType_MediumExpressBox, new PackageDimensions(SizeUnits.Inches, 15m, 11m, 3m), "2b"));
			Packaging.Add(LargeExpressBoxId, new ServiceProvidedPackaging(LargeExpressBoxId, ResourceFiles.UPSShippingService.PackageType_LargeExpressBox, new PackageDimensions(SizeUnits.Inches, 18m, 13m, 3m), "2c"));
		}

		/// <summary>
		/// serviceType is ignored. Every registered entry is returned for any service type, as the
		/// Packaging collection's Values rather than a copy.
		/// </summary>
		public override IEnumerable<IPackaging> ApplicablePackaging(ShippingServices.ShippingServiceBase.ShippingServiceTypeConfiguration serviceType)
		{
			return Packaging.Values;
		}

		/// <summary>
		/// Default packaging for this service.
		/// </summary>
		public override IPackaging DefaultPackaging
		{
			// Resolves through the base FindPackaging using the customer-supplied id, whose entry
			// carries container code "02". This only finds an entry once InitializePacking has
			// added that id.
			get { return FindPackaging(CustomerSuppliedPackagingId); }
		}
	}
}
