/*
 * Defines the fixed set of postal packaging types offered through the Endicia shipping service,
 * and which of them each service type may use. InitializePacking registers twelve packagings in
 * the inherited Packaging collection, each keyed by one of the static Guid fields.
 * ApplicablePackaging then fetches subsets of them through FindPackaging, using those same Guids.
 * Every service-type branch that returns packaging includes Parcel, which DefaultPackaging also
 * returns, while an unrecognised service type gets an empty list.
 */
using System;
using System.Collections.Generic;

namespace Evolution.API.ShippingServices
{
    public class EndiciaPackagingProvider : ServiceProvidedPackagingProvider<EndiciaShippingService>
    {
        /// <summary>
        /// Each Guid serves twice: as the key passed to Packaging.Add and as the id stored inside
        /// the ServiceProvidedPackaging, so FindPackaging calls below must use these exact fields.
        /// </summary>
        public static readonly Guid CardId = new Guid("{E0829F17-8D29-4f2e-A7AB-083D77984558}");
        public static readonly Guid LetterId = new Guid("{13926E3A-9D8E-43d7-8692-86615F509E32}");
        public static readonly Guid FlatId = new Guid("{84309DF8-3519-49b4-BD70-BC3685A2239F}");
        public static readonly Guid ParcelId = new Guid("{5B0C0EE1-1B27-4f58-BB01-1D5F8C6B3C55}");
        public static readonly Guid FlatRateBoxId = new Guid("{1754C55C-7688-493d-BD25-05CD96F2A16B}");
        public static readonly Guid LargeFlatRateBox = new Guid("{1B2F7B9B-ECAD-47a1-9109-384D8E0C23BB}");
        public static readonly Guid FlatRateEnvelopeId = new Guid("{C3A3E485-EF49-415a-B25C-D20B71ECBF7E}");
        public static readonly Guid IrregularParcelId = new Guid("{D7A2F050-7970-4eb5-8DD6-475D7A8AB4F6}");
        public static readonly Guid LargeParcelId = new Guid("{E4A9655C-DD0A-42aa-BC2A-24BC3D4F5A03}");
        public static readonly Guid OversizedParcelId = new Guid("{BB71DB26-8779-4158-8342-CBB3C11A099D}");
        /// <summary>
        /// These two ids are written without braces; the Guid string constructor accepts both forms
        /// and parses them to the same kind of value.
        /// </summary>
        public static readonly Guid SmallFlatRateBoxId = new Guid("99569A55-1E53-4293-A8EF-4FD94D299D60");
        public static readonly Guid FlatRatePaddedEnvelopeID = new Guid("9BD1E855-4CA1-4701-9091-3EC1EA822FA8");
        public EndiciaPackagingProvider(EndiciaShippingService service) : base(service)
        {
        }

        /// <summary>
        /// Registers all twelve packagings. The arguments are the id, a display text from the
        /// Endicia resource file, optional dimensions and a fixed name string. Any id that
        /// ApplicablePackaging or DefaultPackaging passes to FindPackaging has to be added here.
        /// </summary>
        protected override void InitializePacking()
        {
            // Packagings without a fixed size pass null dimensions; only the three flat-rate boxes
            // below carry measurements.
            Packaging.Add(CardId, new ServiceProvidedPackaging(CardId,
                ResourceFiles.EndiciaShippingService.PackageType_Card, null, "Card"));
            Packaging.Add(LetterId, new ServiceProvidedPackaging(LetterId,
                ResourceFiles.EndiciaShippingService.PackageType_Letter, null, "Letter"));
            Packaging.Add(FlatId, new ServiceProvidedPackaging(FlatId,
                ResourceFiles.EndiciaShippingService.PackageType_Flat, null, "Flat"));
            Packaging.Add(ParcelId, new ServiceProvidedPackaging(ParcelId,
                ResourceFiles.EndiciaShippingService.PackageType_Parcel, null, "Parcel"));
            // The flat-rate box is given as 11 x 8.5 x 5.5 inches.
            Packaging.Add(FlatRateBoxId, new ServiceProvidedPackaging(FlatRateBoxId,
                ResourceFiles.EndiciaShippingService.PackageType_FlatRateBox, new PackageDimensions(SizeUnits.Inches, 11M, 8.5M, 5.5M),
                "FlatRateBox"));
            Packaging.Add(FlatRateEnvelopeId, new ServiceProvidedPackaging(FlatRateEnvelopeId,
                ResourceFiles.EndiciaShippingService.PackageType_FlatRateEnvelope, null,
                "FlatRateEnvelope"));
            Packaging.Add(FlatRatePaddedEnvelopeID, new ServiceProvidedPackaging(FlatRatePaddedEnvelopeID,
                                                                  ResourceFiles.EndiciaShippingService.PackageType_FlatRatePaddedEnvelope, null,
                                                                  "FlateRatePaddedEnvelope"));
            // The large flat-rate box is 12 x 12 x 5.5 inches, the same last measurement as the
            // standard box above.
            Packaging.Add(LargeFlatRateBox, new ServiceProvidedPackaging(LargeFlatRateBox,
                ResourceFiles.EndiciaShippingService.PackageType_LargeFlatRateBox, new PackageDimensions(SizeUnits.Inches, 12M, 12M, 5.5M),
                "LargeFlatRateBox"));
            Packaging.Add(IrregularParcelId, new ServiceProvidedPackaging(IrregularParcelId,
                ResourceFiles.EndiciaShippingService.PackageType_IrregularParcel, null,
                "IrregularParcel"));
            Packaging.Add(LargeParcelId, new ServiceProvidedPackaging(LargeParcelId,
                ResourceFiles.EndiciaShippingService.PackageType_LargeParcel, null, "LargeParcel"));
            Packaging.Add(OversizedParcelId, new ServiceProvidedPackaging(OversizedParcelId,
                ResourceFiles.EndiciaShippingService.PackageType_OversizedParcel, null,
                "OversizedParcel"));
            // The small flat-rate box is 8.625 x 5.375 x 1.625 inches, expressed as decimal
            // literals so the fractions stay exact.
            Packaging.Add(SmallFlatRateBoxId, new ServiceProvidedPackaging(SmallFlatRateBoxId,
                ResourceFiles.EndiciaShippingService.PackageType_SmallFlatRateBox,
                new PackageDimensions(SizeUnits.Inches, 8.625M, 5.375M, 1.625M),
                "SmallFlatRateBox"));
        }

        /// <summary>
        /// Compares the configuration's Id against each EndiciaShippingService.ServiceTypes value
        /// in turn and returns a new array of looked-up packagings for the first branch that
        /// matches. The order of entries in each array is the order the caller receives.
        /// </summary>
        public override IEnumerable<IPackaging> ApplicablePackaging(ShippingServiceBase.ShippingServiceTypeConfiguration serviceType)
        {
            if (serviceType.Id == EndiciaShippingService.ServiceTypes.Express)
            {
                return new IPackaging[]
                {
                    FindPackaging(LetterId), FindPackaging(FlatId),
                    FindPackaging(ParcelId), FindPackaging(FlatRateEnvelopeId),FindPackaging(FlatRatePaddedEnvelopeID)
                };
            }
            // Domestic First offers the four basic shapes only, none of the flat-rate options.
            if (serviceType.Id == EndiciaShippingService.ServiceTypes.First)
            {
                return new IPackaging[] { FindPackaging(CardId), FindPackaging(LetterId), FindPackaging(FlatId), FindPackaging(ParcelId) };
            }
            // These three service types share one branch and allow Parcel alone.
            if (serviceType.Id == EndiciaShippingService.ServiceTypes.LibraryMail ||
                serviceType.Id == EndiciaShippingService.ServiceTypes.MediaMail ||
                serviceType.Id == EndiciaShippingService.ServiceTypes.ParcelPost)
            {
                return new IPackaging[] { FindPackaging(ParcelId) };
            }
            // Priority is the only service type whose list contains all twelve registered
            // packagings, including Irregular, Large and Oversized parcels.
            if (serviceType.Id == EndiciaShippingService.ServiceTypes.Priority)
            {
                return new IPackaging[]
                {
                    FindPackaging(CardId), FindPackaging(LetterId), FindPackaging(FlatId),
                    FindPackaging(ParcelId), FindPackaging(FlatRateBoxId),
                    FindPackaging(SmallFlatRateBoxId), FindPackaging(LargeFlatRateBox), FindPackaging(FlatRateEnvelopeId), FindPackaging(FlatRatePaddedEnvelopeID),
                    FindPackaging(IrregularParcelId), FindPackaging(LargeParcelId),
                    FindPackaging(OversizedParcelId)
                };
            }
            // The international branches omit Card, and none of them lists Irregular, Large or
            // Oversized parcels.
            if (serviceType.Id == EndiciaShippingService.ServiceTypes.ExpressMailIntl)
            {
                return new IPackaging[]
                {
                    FindPackaging(FlatId), FindPackaging(ParcelId),
                    FindPackaging(FlatRateEnvelopeId),
                    FindPackaging(FlatRatePaddedEnvelopeID)
                };
            }
            if (serviceType.Id == EndiciaShippingService.ServiceTypes.FirstClassMailIntl)
            {
                return new IPackaging[] { FindPackaging(LetterId), FindPackaging(ParcelId), FindPackaging(FlatRateEnvelopeId), FindPackaging(FlatRatePaddedEnvelopeID), };
            }
            // International Priority lists seven packagings: Flat, Parcel, all three flat-rate
            // boxes and both flat-rate envelopes.
            if (serviceType.Id == EndiciaShippingService.ServiceTypes.PriorityMailIntl)
            {
                return new IPackaging[]
                {
                    FindPackaging(FlatId), FindPackaging(ParcelId),
                    FindPackaging(FlatRateBoxId), FindPackaging(FlatRateEnvelopeId),
                    FindPackaging(FlatRatePaddedEnvelopeID), FindPackaging(SmallFlatRateBoxId),
                    FindPackaging(LargeFlatRateBox)
                };
            }

            // An unmatched service type yields an empty array rather than null, so callers can
            // enumerate the result without a null check.
            return new ServiceProvidedPackaging[0];
        }

        /// <summary>
        /// Parcel is the default. Every non-empty list returned by ApplicablePackaging contains it,
        /// so the default is valid for each service type handled there.
        /// </summary>
        public override IPackaging DefaultPackaging { get { return FindPackaging(ParcelId); } }
    }
}
