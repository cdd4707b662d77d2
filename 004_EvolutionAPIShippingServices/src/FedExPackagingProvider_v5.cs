/*
 * Declares the carrier's own packaging options and decides which of them each service type may
 * use. InitializePacking fills the base class's Packaging collection, keyed by fixed Guids.
 * ApplicablePackaging and DefaultPackaging fetch entries back through FindPackaging using those
 * same Guids, so they depend on initialization having registered every id. Each entry pairs a
 * display name from the resource file with a carrier packaging code string, and only the two
 * weight-rated boxes have fixed dimensions.
 */
using System;
using System.Collections.Generic;

using Evolution.API.ShippingServices.ResourceFiles;

namespace Evolution.API.ShippingServices {
  public class FedExPackagingProvider_v5 : ServiceProvidedPackagingProvider<FedExShippingService> {
    /// <summary>
    /// These ids are the keys both for registration and for every lookup below, so each value must
    /// stay identical in both places.
    /// </summary>
    private static readonly Guid BoxId = new Guid( "597E3BF6-D911-4D21-9B49-10EEB9BC8753" );
    private static readonly Guid EnvelopeId = new Guid( "2387A5C5-2698-4FE0-9B45-BD9ADD20F5E9" );
    private static readonly Guid PakId = new Guid( "07440472-3AE3-48A9-B6BC-051156DE655F" );
    private static readonly Guid TubeId = new Guid( "DBCD3762-7F07-490D-A66D-F17677C609C2" );
    private static readonly Guid CustomId = new Guid( "460F4DC2-7CCD-48BB-8828-C85FFA20AF74" );
    private static readonly Guid Box10KgId = new Guid( "00EF81E0-F55F-405F-A65E-F5FB70CC8BCD" );
    private static readonly Guid Box25KgId = new Guid( "29DB5EFC-C920-4F47-9367-FCD1A148973C" );

    public FedExPackagingProvider_v5( FedExShippingService service )
      : base( service ) {
    }

    protected override void InitializePacking() {
      // A null dimensions argument means the packaging has no fixed size; the last argument is the
      // carrier's packaging code string.
      Packaging.Add( BoxId, new ServiceProvidedPackaging( BoxId, ResourceFiles.FedExShippingService.PackageType_Box, null, "FEDEX_BOX" ) );
      Packaging.Add( EnvelopeId, new ServiceProvidedPackaging( EnvelopeId, ResourceFiles.FedExShippingService.PackageType_Envelope, null, "FEDEX_ENVELOPE" ) );
      Packaging.Add( PakId, new ServiceProvidedPackaging( PakId, ResourceFiles.FedExShippingService.PackageType_Pak, null, "FEDEX_PAK" ) );
      Packaging.Add( TubeId, new ServiceProvidedPackaging( TubeId, ResourceFiles.FedExShippingService.PackageType_Tube, null, "FEDEX_TUBE" ) );
      Packaging.Add( CustomId, new ServiceProvidedPackaging( CustomId, ResourceFiles.FedExShippingService.PackageType_YourPackaging, null, "YOUR_PACKAGING" ) );
      // Sizes are in inches; for example, the 10 kg box is 13.625 by 13 by 10.
      Packaging.Add( Box10KgId, new ServiceProvidedPackaging( Box10KgId, ResourceFiles.FedExShippingService.PackageType_10kgBox, new PackageDimensions( SizeUnits.Inches, 13.625m, 13, 10 ), "FEDEX_10KG_BOX" ) );
      Packaging.Add( Box25KgId, new ServiceProvidedPackaging( Box25KgId, ResourceFiles.FedExShippingService.PackageType_25kgBox, new PackageDimensions( SizeUnits.Inches, 19.5m, 16.75m, 12.75m ), "FEDEX_25KG_BOX" ) );
    }

    public override IEnumerable<IPackaging> ApplicablePackaging( ShippingServiceBase.ShippingServiceTypeConfiguration serviceType ) {
      // The service type id is checked against three groups. Overnight, two-day and express saver
      // types get the five general options. Ground types get only customer packaging, and
      // international types get all seven.
      if ( serviceType.Id == FedExShippingService.ServiceTypes.Priority_Overnight ||
        serviceType.Id == FedExShippingService.ServiceTypes.Standard_Overnight ||
        serviceType.Id == FedExShippingService.ServiceTypes.FedEx_2_Day ||
        serviceType.Id == FedExShippingService.ServiceTypes.FedEx_Express_Saver ||
        serviceType.Id == FedExShippingService.ServiceTypes.First_Overnight ) {
        return new IPackaging[] { FindPackaging( BoxId ), FindPackaging( EnvelopeId ), FindPackaging( PakId ), FindPackaging( TubeId ), FindPackaging( CustomId ) };
      }
      if ( serviceType.Id == FedExShippingService.ServiceTypes.FedEx_Ground ||
        serviceType.Id == FedExShippingService.ServiceTypes.Ground_Home_Delivery ) {
        return new IPackaging[] { FindPackaging( CustomId ) };
      }
      if ( serviceType.Id == FedExShippingService.ServiceTypes.Intl_First ||
        serviceType.Id == FedExShippingService.ServiceTypes.Intl_Priority ||
        serviceType.Id == FedExShippingService.ServiceTypes.Intl_Economy ||
        serviceType.Id == FedExShippingService.ServiceTypes.Europe_First_International_Priority ||
        serviceType.Id == FedExShippingService.ServiceTypes.Intl_Priority_Freight ||
        serviceType.Id == FedExShippingService.ServiceTypes.Intl_Economy_Freight ) {
        // Only the international group offers the 10 kg and 25 kg boxes.
        return new IPackaging[] { FindPackaging( BoxId ), FindPackaging( EnvelopeId ), FindPackaging( PakId ), FindPackaging( TubeId ), FindPackaging( CustomId ), FindPackaging( Box10KgId ), FindPackaging( Box25KgId ) };
      }
      // Any service type not listed above, including one added to ServiceTypes later, ends here
      // and offers only customer packaging.
      return new IPackaging[] { FindPackaging( CustomId ) };
    }

    public override IPackaging DefaultPackaging {
      // Customer packaging is the one option that every branch of ApplicablePackaging returns, so
      // the default is valid for any service type.
      get { return FindPackaging( CustomId ); }
    }
  }
}
