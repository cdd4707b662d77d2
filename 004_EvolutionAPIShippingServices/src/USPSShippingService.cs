/*
 * Quotes domestic and international rates from the carrier's web API, checks whether a service
 * type fits a sender and destination address, and builds tracking links. Initialize loads the
 * configuration table that later calls read, so it runs before quoting. A quote call feeds the
 * packages to a request builder kept in a field and posts the built XML to the URL chosen by
 * GetServiceUrl. It then turns each Package node of the reply into entries of a RateEstimateResult
 * through a response parser. Service-type Guids are declared in ServiceTypes and shared with
 * USPSPackagingProvider, which this service creates and exposes.
 */
using System;
using System.Xml;
using Caltanex;
using Caltanex.Text;
using System.Data;
using System.Collections.Generic;
using Evolution.API.ShippingServices.RateRequest;
using Evolution.API.ShippingServices.RateRequest.USPS;
using Evolution.API.ShippingServices.Shipments;

namespace Evolution.API.ShippingServices 
{
	public class USPSShippingService : ShippingServiceBase, IShippingQuoteService, IShipmentTrackingService
	{
		#region Constants

		/// <summary>
		/// Keys of the settings read through GetConfigurationSetting; ValidateConfiguration passes
		/// exactly these three as the keys to keep.
		/// </summary>
		public const string ConfigKey_UserId = "UserId";
		public const string ConfigKey_UseTestServer = "UseTestServer";
		/// <summary>Optional: a server (scheme://host:port) that takes the requests in place of the carrier's.</summary>
		public const string ConfigKey_ServerUrl = "USPS.ServerUrl";

		/// <summary>
		/// Base endpoints; GetServiceUrl picks one by the UseTestServer setting, and OnServer may
		/// replace its scheme, host and port.
		/// </summary>
		public const string ProductionUrl = "http://production.shippingapis.com/ShippingAPI.dll";
		public const string TestUrl = "http://testing.shippingapis.com/ShippingAPITest.dll";

		#endregion

		/// <summary>
		/// Created once in the constructor with this service as its owner, and returned by
		/// PackagingProvider.
		/// </summary>
		readonly USPSPackagingProvider _packageProvider;

		public USPSShippingService() : base(ResourceFiles.USPSShippingService.ServiceName)
		{
			_packageProvider = new USPSPackagingProvider(this);
		}

		/// <summary>
		/// Fixed Guids identifying service types. The domestic ones are compared in
		/// USPSPackagingProvider.ApplicablePackaging. The last five are registered with numeric
		/// codes in ProvideShippingServiceTypes.
		/// </summary>
		public static class ServiceTypes
		{
			public static readonly Guid FirstClass = new Guid("{12A5B0ED-CBAD-47b1-B398-84DB087D5DC9}");
			public static readonly Guid Priority = new Guid("{21DD9AF4-5699-4b76-A2AE-A1FB7658E006}");
			public static readonly Guid PriorityCommercial = new Guid("{5BA64E27-E403-4195-A672-53C840DB037C}");
			public static readonly Guid Express = new Guid("{21F93429-AF72-40ca-A2A5-05D598D8EF84}");
			public static readonly Guid ExpressCommercial = new Guid("{F648DA9F-6F55-4514-8553-966D9A5D7EB5}");
			public static readonly Guid ExpressSundayHoliday = new Guid("{5ACFFE38-27C6-46b4-9776-7E360A2FF5EF}");
			public static readonly Guid ExpressSundayHolidayCommercial = new Guid("{51C8EDD5-9CF7-4d0f-ABBD-AAB01702F4BC}");
			public static readonly Guid ExpressHoldForPickup = new Guid("{C9F3FD2C-2468-4a0b-A4FF-9700867C6652}");
			public static readonly Guid ExpressHoldForPickupCommercial = new Guid("{1FFF63C6-8A6A-403e-A7D2-C0D2C9D38E0F}");
			public static readonly Guid BPM = new Guid("{6CE10794-9B03-4bf8-A034-1C1564534E4C}");
			public static readonly Guid Parcel = new Guid("{36535313-5507-4f06-9F9E-0E37E8173660}");
			public static readonly Guid Media = new Guid("{05ABC362-DEE0-477b-B3C5-55E71FC80F7C}");
			public static readonly Guid Library = new Guid("{0F878EA1-0D7E-42a2-AEDC-333D43CCA0E4}");

			public static readonly Guid GlobalExpressGuaranteed = new Guid("{E1FE9BFC-E909-49e0-AC77-DAC7A144755C}");
			public static readonly Guid ExpressMailInternational = new Guid("{87EFBE70-C5E2-4603-AFCA-B49F49F27F02}");
			public static readonly Guid PriorityMailInternational_Package = new Guid("{C383D740-0F81-4c0d-92D5-3EE813B8F8DD}");
			public static readonly Guid PriorityMailInternational_FlatRateBox = new Guid("{1E55D1FC-3576-4fda-A9E3-E232342208EB}");
			public static readonly Guid FirstClassMailInternational = new Guid("{06F461F4-0920-4366-9012-A556A9CA1440}");
		}

		#region IShippingService Implementation

        /// <summary>
        /// Stores the id and loads its settings from the database, returning this instance. The
        /// quote and URL methods read _configurationSettings, so they depend on this having run.
        /// </summary>
        public IShippingService Initialize(Guid serviceId, IDbConnection con)
        {
            _serviceId = serviceId;
            _configurationSettings = GetConfigurationSettings(serviceId, con);

            return this;
        }

		public bool ProvidesDomesticRateRequest { get  { return true;  } }
		public bool ProvidesInternationalRateRequest  { get  { return true;  }  }

        /// <summary>
        /// Domestic only when both countries are US, compared after upper-casing. Any other pair,
        /// US to CA included, is not domestic.
        /// </summary>
        public bool IsDomesticRateRequest(Design.Address senderAddress, Design.Address destinationAddress)
        {
            return 
                string.Equals(senderAddress.Country.ToUpper(), "US") && 
                string.Equals(destinationAddress.Country.ToUpper(), "US");
        }

		/// <summary>
		/// Creates the two settings a new service starts with, both with empty values. The optional
		/// ServerUrl row is not created here.
		/// </summary>
		public override System.Data.DataTable CreateDefaultConfiguration(Guid shippingServiceId)
		{
			DataTable dt = CreateEmptyConfigurationTable();
			AddNewConfigurationRow(shippingServiceId, dt, ConfigKey_UserId, ResourceFiles.USPSShippingService.SettingName_UserId, string.Empty, Design.CustomDataTypes.String, true);
			AddNewConfigurationRow(shippingServiceId, dt, ConfigKey_UseTestServer, ResourceFiles.Common.SettingName_UseTestService, string.Empty, Design.CustomDataTypes.YesNo, true);
 			return dt;
		}

		/// <summary>
		/// Pending row edits are committed first. Then the three keys this service reads are handed
		/// over as the list to keep, so a ServerUrl row added later is among the kept keys.
		/// </summary>
		public override void ValidateConfiguration(DataTable settings)
		{
			settings.AcceptChanges();

			List<string> settingCheck = new List<string>(new string[] {
				ConfigKey_UserId, ConfigKey_UseTestServer, ConfigKey_ServerUrl
			});

			this.RemoveInvalidConfigurationSettings(settings, settingCheck);
		}

		/// <summary>
		/// Reads the shipment's ReferenceNo and hands it, with a template whose {TrackingNumber}
		/// placeholder marks where the number goes, to ShipmentStatusEmailBuilder.
		/// </summary>
		public string GetWebTrackingUrl(Guid shipmentId, System.Data.IDbConnection con)
		{
			return ShipmentStatusEmailBuilder.BuildTrackingUrl(
				"http://trkcnfrm1.smi.usps.com/PTSInternetWeb/InterLabelInquiry.do?origTrackNum={TrackingNumber}",
				Evolution.API.Database.StringValue("SELECT ReferenceNo FROM Shipments WHERE ID='" + shipmentId + "'", con));
		}


		#endregion

		#region Packaging

		public override IPackagingProvider PackagingProvider
		{
			get
			{
				return _packageProvider;
			}
		}

		#endregion
		
		#region Service Types

		/// <summary>
		/// Domestic types are registered with upper-case names as codes and flags true, false;
		/// international types get numeric codes and flags false, true.
		/// ValidateServiceTypeToAddresses switches on these codes, so a code changed here must
		/// change there too. The commercial, Sunday/holiday and hold-for-pickup Guids are not
		/// registered here.
		/// </summary>
		protected override void ProvideShippingServiceTypes(DataTable dt)
		{
			RegisterServiceType(dt, ServiceTypes.FirstClass, Name, ResourceFiles.USPSShippingService.ServiceType_FirstClass, "FIRST CLASS", true, false);
			RegisterServiceType(dt, ServiceTypes.Priority, Name, ResourceFiles.USPSShippingService.ServiceType_Priority, "PRIORITY", true, false);
			RegisterServiceType(dt, ServiceTypes.Express, Name, ResourceFiles.USPSShippingService.ServiceType_Express, "EXPRESS", true, false);
			RegisterServiceType(dt, ServiceTypes.BPM, Name, ResourceFiles.USPSShippingService.ServiceType_BPM, "BPM", true, false);
			RegisterServiceType(dt, ServiceTypes.Parcel, Name, ResourceFiles.USPSShippingService.ServiceType_Parcel, "PARCEL", true, false);
			RegisterServiceType(dt, ServiceTypes.Media, Name, ResourceFiles.USPSShippingService.ServiceType_Media, "MEDIA", true, false);
			RegisterServiceType(dt, ServiceTypes.Library, Name, ResourceFiles.USPSShippingService.ServiceType_Library, "LIBRARY", true, false);

			RegisterServiceType(dt, ServiceTypes.GlobalExpressGuaranteed, Name, ResourceFiles.USPSShippingService.ServiceType_GlobalExpressGuaranteed, "4", false, true);
			RegisterServiceType(dt, ServiceTypes.ExpressMailInternational, Name, ResourceFiles.USPSShippingService.ServiceType_ExpressMailInternational, "1", false, true);
			RegisterServiceType(dt, ServiceTypes.PriorityMailInternational_Package, Name, ResourceFiles.USPSShippingService.ServiceType_PriorityMailInternational_Package, "2", false, true);
			RegisterServiceType(dt, ServiceTypes.PriorityMailInternational_FlatRateBox, Name, ResourceFiles.USPSShippingService.ServiceType_PriorityMailInterantional_Box, "9", false, true);
			RegisterServiceType(dt, ServiceTypes.FirstClassMailInternational, Name, ResourceFiles.USPSShippingService.ServiceType_FirstClassMailInternational, "13", false, true);
		}

		/// <summary>
		/// Returns an empty string when the service type fits the addresses; otherwise it returns
		/// the first problem found. The sender is checked before the destination. A postal code is
		/// required only when the country is US or CA. Example: a FIRST CLASS type from US to CA
		/// passes the address checks, then fails the domestic-only rule. International code 2 from
		/// US to US fails the opposite rule.
		/// </summary>
		public string ValidateServiceTypeToAddresses(Evolution.API.ShippingServices.ShippingServiceBase.ShippingServiceTypeConfiguration serviceTypeConfig,
			Evolution.API.Design.Address sender, Evolution.API.Design.Address destination)
		{
			string validationMessage = string.Empty;

			if ( Validation.Null(sender) )
			{
				return ResourceFiles.Common.Missing_SendersAddress;
			}
			else if (Validation.Empty(sender.Country))
			{
				return ResourceFiles.Common.Missing_SenderCountryCode;
			}
			else if (sender.Country.ToUpper() == "US" || sender.Country.ToUpper() == "CA")
			{
				if (Validation.Empty(sender.PostalCode))
				{
					return ResourceFiles.Common.Missing_SendersPostalCode;
				}
			}

			
			if (Validation.Empty(destination))
			{
				return ResourceFiles.Common.Missing_DestinationAddress;
			}
			else if (Validation.Empty(destination.Country))
			{
				return ResourceFiles.Common.Missing_DestinationCountryCode;
			}
			else if (destination.Country.ToUpper() == "US" || destination.Country.ToUpper() == "CA")
			{
				if (Validation.Empty(destination.PostalCode))
				{
					return ResourceFiles.Common.Missing_DestinationPostalCode;
				}
			}
			
			// A code in neither group gives a message naming that code, even when both addresses
			// are complete.
			switch (serviceTypeConfig.ServiceTypeCode)
			{
				case "FIRST CLASS":
				case "PRIORITY":
				case "EXPRESS":
				case "BPM":
				case "PARCEL":
				case "MEDIA":
				case "LIBRARY":
					{
						// Sender and destination country joined give USUS only when both are US,
						// so this is the domestic test.
						if (!(sender.Country.ToUpper() + destination.Country.ToUpper()).Equals("USUS"))
						{
							validationMessage = string.Format(ResourceFiles.USPSShippingService.Validation_USDomestic_Only, serviceTypeConfig.ServiceTypeName);
						}
						break;
					}
				case "1":
				case "2":	//Priority Mail International
				case "3":
				case "4":
				case "9":	//Priority Mail Flat Rate Box
				case "13":
					{
						if ((sender.Country.ToUpper() + destination.Country.ToUpper()).Equals("USUS"))
						{
							validationMessage = string.Format(ResourceFiles.USPSShippingService.Validation_MustBeIntlDestination, serviceTypeConfig.ServiceTypeName);
						}
						break;
					}
				default:
					{
						validationMessage = string.Format(ResourceFiles.Common.Exception_UnableToDetermineServiceTypeCode, serviceTypeConfig.ServiceTypeCode);
						break;
					}
			}

			return validationMessage;
		}

		#endregion

		#region Quotes

		/// <summary>
		/// Returns null for null or empty input, an empty service URL or an empty response. A
		/// request that fails to build returns a result holding only an error message. Because the
		/// builder is kept in a field, StartRequest with the configured user id is called on every
		/// call, before the packages are added.
		/// </summary>
		public RateEstimateResult GetDomesticRateQuote(List<Package> packages)
		{
			if ( Validation.Empty(packages) || packages.Count == 0)
			{
				return null;
			}
			
			if (_rateRequestBuilder == null) _rateRequestBuilder = new RateRequestBuilder();
			_rateRequestBuilder.StartRequest(GetConfigurationSetting(_configurationSettings, ConfigKey_UserId, string.Empty));

			string serviceUrl = GetServiceUrl();
			if (!Validation.Empty(serviceUrl))
			{
				packages.ForEach(p => _rateRequestBuilder.AddPackage(p));

				RateEstimateResult result = new RateEstimateResult();

				string requestContent;
				try
				{
					requestContent = _rateRequestBuilder.BuildRequest();
				}
				catch (Exception ex)
				{
					result.ErrorMessages.Add(ResourceFiles.USPSShippingService.Exception_ErrorBuildingRequest + ex.Message);
					return result;
				}

				XmlDocument response = PerformHttpRequest(serviceUrl, requestContent);
				if (!Validation.Empty(response))
				{
					// An Error root becomes a message of the form description [code: number]. The
					// Package nodes are still parsed afterwards into the same result.
					if (StringEx.Equals("Error", response.DocumentElement.LocalName))
					{
						string numberCode = response.DocumentElement.SelectSingleNode("Number").InnerText;
						string desc = response.DocumentElement.SelectSingleNode("Description").InnerText;
						result.ErrorMessages.Add(string.Format("{0} [code: {1}]", desc, numberCode));
					}

					// The //Package path searches the whole reply, so Package elements at any
					// depth are parsed.
					foreach (XmlNode n in response.DocumentElement.SelectNodes("//Package"))
					{
						RateResponseParser.ParsePackageNode(n, result);
					}
					return result;
				}
			}
			return null;
		}

		/// <summary>
		/// Created on first use by GetDomesticRateQuote and reused by later calls.
		/// </summary>
		private RateRequestBuilder _rateRequestBuilder = null;

		/// <summary>
		/// Created on first use by GetInternationalRateQuote and reused by later calls.
		/// </summary>
		private InternationalRateRequestBuilder _intlRateRequestBuilder = null;
		/// <summary>
		/// Follows the same steps and null rules as GetDomesticRateQuote, using the international
		/// builder and parser. It then narrows the results to one mail service.
		/// </summary>
		public RateEstimateResult GetInternationalRateQuote(List<Package> packages)
		{
			if ( Validation.Empty(packages) || packages.Count == 0)
			{
				return null;
			}

			if (_intlRateRequestBuilder == null) _intlRateRequestBuilder = new InternationalRateRequestBuilder();
			_intlRateRequestBuilder.StartRequest(GetConfigurationSetting(_configurationSettings, ConfigKey_UserId, string.Empty));

			string serviceUrl = GetServiceUrl();
			if (!Validation.Empty(serviceUrl))
			{
				packages.ForEach(p => _intlRateRequestBuilder.AddPackage(p));

				RateEstimateResult result = new RateEstimateResult();

				string requestContent;
				try
				{
					requestContent = _intlRateRequestBuilder.BuildRequest();
				}
				catch (Exception ex)
				{
					result.ErrorMessages.Add(ResourceFiles.USPSShippingService.Exception_ErrorBuildingRequest + ex.Message);
					return result;
				}

				XmlDocument response = PerformHttpRequest(serviceUrl, requestContent);
				if (!Validation.Empty(response))
				{
					Predicate<PostageResult> removeExtraProducts = null;
					// Only the first package's ServiceType is captured, and it decides the filter
					// for every package in the result.
					var t = new { intlServiceID = packages[0].ServiceType };

					if (StringEx.Equals("Error", response.DocumentElement.LocalName))
					{
						string numberCode = response.DocumentElement.SelectSingleNode("Number").InnerText;
						string desc = response.DocumentElement.SelectSingleNode("Description").InnerText;
						result.ErrorMessages.Add(string.Format("{0} [code: {1}]", desc, numberCode));
					}

					foreach (XmlNode n in response.DocumentElement.SelectNodes("//Package"))
					{
						InternationalRateResponseParser.ParsePackageNode(n, result);
					}

					// When that value is ALL, every returned product is kept. Otherwise each
					// package's list drops any PostageResult whose MailServiceName differs. The
					// predicate is built on first use and reused for the remaining lists. Example:
					// a ServiceType naming one service leaves each list with only the entries of
					// exactly that name, possibly none.
					if (!t.intlServiceID.Equals("ALL"))
					{
						foreach(var pkgResultPair in result.Results)
						{
							pkgResultPair.Value.RemoveAll(removeExtraProducts ?? (removeExtraProducts = pr => t.intlServiceID != pr.MailServiceName));
						}
					}

					return result;
				}
			}
			return null;
		}

		#endregion

		/// <summary>
		/// Returns the appropriate URL depending on configuration.
		/// </summary>
		private string GetServiceUrl()
		{
			// The test flag is false when the setting gives no value, so production is the
			// default.
			if (GetConfigurationSetting(_configurationSettings, ConfigKey_UseTestServer, false))
			{
				return OnServer(TestUrl);
			}
			return OnServer(ProductionUrl);
		}

		/// <summary>The URL, or its path on the server of the ServerUrl setting when one is set.</summary>
		private string OnServer(string url)
		{
			string server = GetConfigurationSetting(_configurationSettings, ConfigKey_ServerUrl, string.Empty);
			// An empty setting returns the URL unchanged. Otherwise only the path and query of the
			// chosen URL are kept and joined to that server: the scheme, host and port come from
			// the setting, and the path, for example /ShippingAPI.dll, from the carrier URL.
			return Validation.Empty(server) ? url : new Uri(new Uri(server), new Uri(url).PathAndQuery).ToString();
		}

		public override string ToString()
		{
			return this.Name;
		}


	}
}
