/*
 * Maps each of the carrier's package types to a fixed Guid and decides which of them a given
 * service type may use. InitializePacking fills the inherited Packaging table, each entry keyed by
 * its own Guid and carrying a resource display name and a code string. ApplicablePackaging and
 * DefaultPackaging read entries back through FindPackaging with the same Guids. The service-type
 * Guids they compare against come from USPSShippingService.ServiceTypes.
 */
using System;
using System.Collections.Generic;

namespace Evolution.API.ShippingServices 
{
	/// <summary>
	/// Bound to USPSShippingService through the generic base; the service creates one instance in
	/// its constructor and passes itself in.
	/// </summary>
	public class USPSPackagingProvider : ServiceProvidedPackagingProvider<USPSShippingService>
	{
		#region Property Values

		/// <summary>
		/// Keys for the Priority and Express entries. Variable is also the fallback and the default
		/// packaging.
		/// </summary>
		private static readonly System.Guid VariableId = new System.Guid("{19CFE915-851F-48ed-9C42-6D4C0BE94211}");
		private static readonly System.Guid FlatRateBoxId = new System.Guid("{191781D3-4EBC-400f-B34B-AE25DF27A189}");
		private static readonly System.Guid FlatRateEnvelopeId = new System.Guid("{33FA5E67-9E2C-4e52-946B-9C2E2C79D23F}");
		private static readonly System.Guid LargeFlatRateBoxId = new System.Guid("{5FDA9AE0-90F6-4774-B155-6B9025880636}");
		private static readonly System.Guid RectangularId = new System.Guid("{D274C4DC-3F51-4bff-8A4C-1EFB82EF445A}");
		private static readonly System.Guid NonRectangularId = new System.Guid("{211F4474-0258-4476-AE3C-8339FE7FD437}");

		/// <summary>
		/// Keys that appear only in the First Class list.
		/// </summary>
		private static readonly System.Guid FirstClass_Letter = new System.Guid("{FEEFF633-59E1-45ae-9053-32360775D546}");
		private static readonly System.Guid FirstClass_Flat = new System.Guid("{8066E719-BB51-4a23-A854-B18E8A3CEE96}");
		private static readonly System.Guid FirstClass_Parcel = new System.Guid("{FBA05E3B-BAA1-40b9-99A5-939D403080FB}");
		
		/// <summary>
		/// Keys returned for any service type flagged as international whose Id is not in one of
		/// the domestic groups.
		/// </summary>
		private static readonly System.Guid Intl_Package = new System.Guid("{723FAA67-473B-46b7-9CB4-C843C0191677}");
		private static readonly System.Guid Intl_Postcard = new System.Guid("{97467EDB-DD42-401a-BC38-CDE15DDAEE82}");
		private static readonly System.Guid Intl_MatterForBlind = new System.Guid("{93EC7268-408D-434f-BAAD-A4EA6AF86FED}");
		private static readonly System.Guid Intl_Envelope = new System.Guid("{BDD3DF7A-7F7D-4dfa-844D-653187114A2E}");
		
		#endregion

		public USPSPackagingProvider(USPSShippingService service) : base(service) { }

		#region IPackagingProvider Implementation

		/// <summary>
		/// Registers thirteen entries. The third constructor argument is null for every one. The
		/// fourth is the code string, which is upper case for the domestic entries and mixed case
		/// for the international ones.
		/// </summary>
		protected override void InitializePacking()
		{
			Packaging.Add(VariableId, new ServiceProvidedPackaging(VariableId, ResourceFiles.USPSShippingService.PackageType_Variable, null, "VARIABLE"));

			Packaging.Add(FlatRateBoxId, new ServiceProvidedPackaging(FlatRateBoxId, ResourceFiles.USPSShippingService.PackageType_FlatRateBox, null, "FLAT RATE BOX"));
			Packaging.Add(FlatRateEnvelopeId, new ServiceProvidedPackaging(FlatRateEnvelopeId, ResourceFiles.USPSShippingService.PackageType_FlatRateEnvelope, null, "FLAT RATE ENVELOPE"));
			Packaging.Add(LargeFlatRateBoxId, new ServiceProvidedPackaging(LargeFlatRateBoxId,ResourceFiles.USPSShippingService.PackageType_LargeFlatRateBox, null, "LG FLAT RATE BOX"));
			Packaging.Add(RectangularId, new ServiceProvidedPackaging(RectangularId, ResourceFiles.USPSShippingService.PackageType_Rectangular, null, "RECTANGULAR"));
			Packaging.Add(NonRectangularId, new ServiceProvidedPackaging(NonRectangularId, ResourceFiles.USPSShippingService.PackageType_NonRectangular, null, "NONRECTANGULAR"));
			 
			Packaging.Add(FirstClass_Letter, new ServiceProvidedPackaging(FirstClass_Letter, ResourceFiles.USPSShippingService.PackageType_Letter, null, "LETTER"));
			Packaging.Add(FirstClass_Flat, new ServiceProvidedPackaging(FirstClass_Flat, ResourceFiles.USPSShippingService.PackageType_Flat, null, "FLAT"));
			Packaging.Add(FirstClass_Parcel, new ServiceProvidedPackaging(FirstClass_Parcel, ResourceFiles.USPSShippingService.PackageType_Parcel, null, "PARCEL"));
			
			Packaging.Add(Intl_Package, new ServiceProvidedPackaging(Intl_Package, ResourceFiles.USPSShippingService.PackageType_PackageInternational, null, "Package"));
			Packaging.Add(Intl_Envelope, new ServiceProvidedPackaging(Intl_Envelope, ResourceFiles.USPSShippingService.PackageType_EnvelopeInternational, null, "Envelope"));
			Packaging.Add(Intl_Postcard, new ServiceProvidedPackaging(Intl_Postcard, ResourceFiles.USPSShippingService.PackageType_PostcardInternational, null, "Postcards or aerogrammes"));
			Packaging.Add(Intl_MatterForBlind, new ServiceProvidedPackaging(Intl_MatterForBlind, ResourceFiles.USPSShippingService.PackageType_MatterForBlind, null, "Matter for the blind"));
		}


		/// <summary>
		/// Checks run in order and the first match wins, so the explicit domestic Guid groups take
		/// precedence over the international flag. Example: PriorityCommercial gets the six
		/// Priority entries, Express gets only Variable and Flat Rate Envelope, and Media gets
		/// Variable alone. An international type with an unlisted Id gets the four international
		/// entries, and anything else falls through to Variable. Each call builds a new array.
		/// </summary>
		public override IEnumerable<IPackaging> ApplicablePackaging(ShippingServiceBase.ShippingServiceTypeConfiguration serviceType)
		{
			if (serviceType.Id == USPSShippingService.ServiceTypes.FirstClass)
			{
				return new IPackaging[]
				{
					base.FindPackaging(FirstClass_Letter),
					base.FindPackaging(FirstClass_Flat),
					base.FindPackaging(FirstClass_Parcel)
				};
			}
			else if (serviceType.Id == USPSShippingService.ServiceTypes.Priority
				|| serviceType.Id == USPSShippingService.ServiceTypes.PriorityCommercial)
			{
				return new IPackaging[]
				{
					base.FindPackaging(VariableId),
					base.FindPackaging(FlatRateBoxId),
					base.FindPackaging(FlatRateEnvelopeId),
					base.FindPackaging(LargeFlatRateBoxId),
					base.FindPackaging(RectangularId),
					base.FindPackaging(NonRectangularId)
				};
			}
			else if (serviceType.Id == USPSShippingService.ServiceTypes.Express
				|| serviceType.Id == USPSShippingService.ServiceTypes.ExpressCommercial
				|| serviceType.Id == USPSShippingService.ServiceTypes.ExpressSundayHoliday
				|| serviceType.Id == USPSShippingService.ServiceTypes.ExpressSundayHolidayCommercial
				|| serviceType.Id == USPSShippingService.ServiceTypes.ExpressHoldForPickup
				|| serviceType.Id == USPSShippingService.ServiceTypes.ExpressHoldForPickupCommercial)
			{
				return new IPackaging[]
				{
					base.FindPackaging(VariableId),
					base.FindPackaging(FlatRateEnvelopeId)
				};
			}
			else if (serviceType.Id == USPSShippingService.ServiceTypes.Parcel
				|| serviceType.Id == USPSShippingService.ServiceTypes.BPM
				|| serviceType.Id == USPSShippingService.ServiceTypes.Media
				|| serviceType.Id == USPSShippingService.ServiceTypes.Library)
			{
				return new IPackaging[]
				{
					base.FindPackaging(VariableId)
				};
			}
			else if (serviceType.IsInternationalServiceType)
			{
				return new IPackaging[]
				{
					base.FindPackaging(Intl_Package),
					base.FindPackaging(Intl_Envelope),
					base.FindPackaging(Intl_Postcard),
					base.FindPackaging(Intl_MatterForBlind)
				};
			}
			
			// Fallback for every service type not matched above, so the array always has exactly
			// one element here.
			return new IPackaging[] { base.FindPackaging(VariableId) };
		}

        /// <summary>
        /// Always the Variable entry, whatever service type is in use.
        /// </summary>
        public override IPackaging DefaultPackaging
        {
            get { return FindPackaging(VariableId); }
        }


        #endregion
	}

}
