/*
 * Builds FedEx Ship Service v5 shipment requests for a fixed set of certification scenarios,
 * submits them, and can void a shipment by tracking number. The constructor reads the account,
 * meter, key, password and currency from a configuration table. Callers then set the sender, and
 * optionally domestic and international recipients, before running any scenario. Each scenario
 * starts from a credentialed request and fills in the shipment, sender, recipient, payor, packages
 * and label format through shared private helpers. It then hands the request to one submitting
 * method, which picks the test or production endpoint from configuration and turns the reply or
 * any exception into a ShipmentResult instead of throwing.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;

using Evolution.API.ShippingServices;

namespace Evolution.API.ShippingServices.Shipments.FedEx
{
	using Evolution.API.ShippingServices.FedEx.ShipService_v5;

	/// <summary>
	/// Instances carry state between calls: credentials fixed at construction, plus a sender and
	/// optional destinations that the Initialize methods replace. Every scenario method reads that
	/// state when it runs, so the Initialize calls must come first.
	/// </summary>
	public class FedEx_v5CertificationScenarioController
	{
		#region Inner Types

		/// <summary>
		/// Plain holder for one party's contact details and address. Scenarios read Name,
		/// CompanyName, Phone and Address from it when a caller-supplied destination replaces the
		/// built-in one. InitializeSender rewrites Phone in place on the instance it receives.
		/// </summary>
		public class Participant
		{
			public string Name { get; set; }
			public string CompanyName { get; set; }
			public Design.Address Address { get; set; }
			public string Phone { get; set; }
			public string Email { get; set; }
		}

		#endregion

		#region Private Fields

		/// <summary>
		/// Set once by the constructor and passed to the print-setting lookups that decide between
		/// PDF and PNG labels.
		/// </summary>
		private readonly Guid _serviceId = Guid.Empty;

		/// <summary>
		/// Kept after construction because the submit and void paths read the test-server flag from
		/// it on every call, not only at startup.
		/// </summary>
		private System.Data.DataTable _config = null;
		/// <summary>
		/// Needed by every scenario. The sender's name, phone and address fill the shipper block,
		/// and its country also fills the payor and, for exports, the duties payor and the country
		/// of manufacture. It is null until InitializeSender stores a participant.
		/// </summary>
		private Participant _sender = null;
		/// <summary>
		/// Optional overrides for the recipient. When null, scenarios that consult them fall back
		/// to built-in test addresses; several scenarios never consult them at all.
		/// </summary>
		private Participant _domesticDestination = null;
		private Participant _intlDestination = null;

		/// <summary>
		/// Read once in the constructor, with an empty string as the fallback. The account number
		/// is reused as the client account, the shipping-charge payor and the duties payor.
		/// </summary>
		private readonly string FedExAccountNumber = string.Empty;
		private readonly string FedExMeterNumber = string.Empty;
		private readonly string FedExServiceKey = string.Empty;
		private readonly string FedExServicePassword = string.Empty;
		/// <summary>
		/// Currency for customs values and commodity unit prices in the international scenarios. It
		/// is sent without any check, so an empty setting goes out empty.
		/// </summary>
		private readonly string FedExDefaultCurrency = string.Empty;

		#endregion

		#region Constructor(s)

		public FedEx_v5CertificationScenarioController(System.Data.DataTable config, Guid serviceId)
		{
			// Fails fast when the table is null or has no rows, so every later setting lookup has
			// a table to read.
			if (Caltanex.Validation.Null(config) || config.Rows.Count == 0)
				throw new ArgumentException("The configuration table has not been configured correctly: null or empty.");

			_config = config;
			_serviceId = serviceId;

			// Each credential is looked up by key with an empty-string fallback. A missing key
			// therefore yields an empty credential, which nothing in this class detects.
			FedExAccountNumber = ShippingServiceBase.GetConfigurationSetting(_config, "FedEx.AccountNumber", string.Empty);
			FedExMeterNumber = ShippingServiceBase.GetConfigurationSetting(_config, "FedEx.MeterNumber", string.Empty);
			FedExServiceKey = ShippingServiceBase.GetConfigurationSetting(_config, "FedEx.ServiceKey", string.Empty);
			FedExServicePassword = ShippingServiceBase.GetConfigurationSetting(_config, "FedEx.ServicePassword", string.Empty);
			FedExDefaultCurrency = ShippingServiceBase.GetConfigurationSetting(_config, "FedEx.DefaultCurrencyCode", string.Empty);
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Stores the participant as the shared sender and, for Canadian or US addresses,
		/// normalises its phone. The same instance is kept, so the caller's object changes too. A
		/// null sender is stored and the method returns, but every scenario later needs a non-null
		/// sender. For a non-null sender, Phone and Address.Country must be non-null because both
		/// are dereferenced.
		/// </summary>
		public void InitializeSender(Participant sender)
		{
			_sender = sender;
			
			if (_sender == null) return;
		
			//Pull off the 1 in front of a 1-800 number.
			if (_sender.Phone.Length > 0 &&
				(object.Equals(_sender.Address.Country.ToUpper(), "CA") ||
				 object.Equals(_sender.Address.Country.ToUpper(), "US")))
			{
				// The country test uppercases first, so lowercase "us" and "ca" match as well. The
				// helper's result replaces Phone, and the prefix and length checks below both work
				// on that result.
				_sender.Phone = Caltanex.Text.StringEx.Numbers(_sender.Phone, false);

				// Drops a single leading 1. For example, 18005550100 becomes 8005550100. Only the
				// first character is removed, so 118005550100 still starts with 1 afterwards.
				if (_sender.Phone.StartsWith("1"))
				{
					_sender.Phone = _sender.Phone.Substring(1);
				}
				
				//In case the number is +1 555 555 5555 ext. 5555, only get the first 10 digits.
				if (_sender.Phone.Length > 10)
				{
					// Keeps the first 10 characters when more remain, which discards an extension:
					// 55555501005555 becomes 5555550100. Values of 10 characters or fewer are left
					// unchanged.
					string phone = _sender.Phone;
					phone = phone.Substring(0, 10);
					_sender.Phone = phone;
				}
			}
		}

		/// <summary>
		/// Stores both optional destinations as given, nulls included. Each later call replaces
		/// both, so passing null for one clears it. Scenarios that honour them test each for null
		/// and otherwise use a built-in address.
		/// </summary>
		public void InitializeDestinations(Participant domestic, Participant intl)
		{
			_domesticDestination = domestic;
			_intlDestination = intl;
		}

		/// <summary>
		/// Single source of the ship timestamp for every scenario, using local time at the moment
		/// of the call. The Saturday marker and the weekend shifts in the ground scenarios are both
		/// based on this value.
		/// </summary>
		private DateTime GetShipDate()
		{
			return System.DateTime.Now;
		}

		/// <summary>
		/// Builds the envelope common to all scenarios: the key and password, the account and meter
		/// from configuration, a fixed transaction label and a default version object.
		/// RequestedShipment is left null, so a caller must assign it before calling any helper
		/// that writes into request.RequestedShipment.
		/// </summary>
		private ProcessShipmentRequest CreateShipmentRequest()
		{
			ProcessShipmentRequest request = new ProcessShipmentRequest();

			request.WebAuthenticationDetail = new WebAuthenticationDetail();

			request.WebAuthenticationDetail.UserCredential = new WebAuthenticationCredential();

			request.WebAuthenticationDetail.UserCredential.Key = FedExServiceKey;
			request.WebAuthenticationDetail.UserCredential.Password = FedExServicePassword;

			request.ClientDetail = new ClientDetail();

			request.ClientDetail.AccountNumber = FedExAccountNumber;
			request.ClientDetail.MeterNumber = FedExMeterNumber;

			request.TransactionDetail = new TransactionDetail();
			request.TransactionDetail.CustomerTransactionId = "Ship Request";

			request.Version = new VersionId();

			return request;
		}

		/// <summary>
		/// Copies the shared sender into a new shipper party. It sends one street line when Street2
		/// is empty and two otherwise, so an empty second line is never included. It dereferences
		/// _sender and its Address, so it requires a prior InitializeSender call with a non-null
		/// participant.
		/// </summary>
		private void SetSenderInformation(ProcessShipmentRequest request)
		{
			request.RequestedShipment.Shipper = new Party();

			request.RequestedShipment.Shipper.Contact = new Contact();
			request.RequestedShipment.Shipper.Contact.PersonName = _sender.Name;
			request.RequestedShipment.Shipper.Contact.CompanyName = _sender.CompanyName;
			request.RequestedShipment.Shipper.Contact.PhoneNumber = _sender.Phone;

			request.RequestedShipment.Shipper.Address = new Address();

			if (Caltanex.Validation.Empty(_sender.Address.Street2))
				request.RequestedShipment.Shipper.Address.StreetLines = new string[] { _sender.Address.Street };

			else
				request.RequestedShipment.Shipper.Address.StreetLines = new string[] { _sender.Address.Street, _sender.Address.Street2 };

			request.RequestedShipment.Shipper.Address.City = _sender.Address.City;
			request.RequestedShipment.Shipper.Address.StateOrProvinceCode = _sender.Address.State;
			request.RequestedShipment.Shipper.Address.PostalCode = _sender.Address.PostalCode;
			request.RequestedShipment.Shipper.Address.CountryCode = _sender.Address.Country;
		}

		/// <summary>
		/// Three-field form used for built-in test recipients. It forwards to the four-field form,
		/// placing its name argument in the companyName slot and an empty string in the name slot.
		/// </summary>
		private void SetRecipientInformation(ProcessShipmentRequest request, string name, string phone, Design.Address address)
		{
			SetRecipientInformation(request, name, string.Empty, phone, address);
		}

		/// <summary>
		/// Replaces any existing recipient with a new party built from the arguments, using the
		/// same one-or-two street-line rule as the sender. Because it creates a fresh Address
		/// object, callers that need the residential flag must set it afterwards.
		/// </summary>
		private void SetRecipientInformation(ProcessShipmentRequest request, string companyName, string name, string phone, Design.Address address)
		{
			request.RequestedShipment.Recipient = new Party();

			request.RequestedShipment.Recipient.Contact = new Contact();
			request.RequestedShipment.Recipient.Contact.PersonName = name;
			request.RequestedShipment.Recipient.Contact.CompanyName = companyName;
			request.RequestedShipment.Recipient.Contact.PhoneNumber = phone;

			request.RequestedShipment.Recipient.Address = new Address();

			if (Caltanex.Validation.Empty(address.Street2))
				request.RequestedShipment.Recipient.Address.StreetLines = new string[] { address.Street };

			else
				request.RequestedShipment.Recipient.Address.StreetLines = new string[] { address.Street, address.Street2 };

			request.RequestedShipment.Recipient.Address.City = address.City;
			request.RequestedShipment.Recipient.Address.StateOrProvinceCode = address.State;
			request.RequestedShipment.Recipient.Address.PostalCode = address.PostalCode;
			request.RequestedShipment.Recipient.Address.CountryCode = address.Country;
		}

		/// <summary>
		/// Chooses between a PDF half-page label and a 4x6 PNG label from the print settings stored
		/// for this service. It tries the portrait PNG document, then the landscape PNG, then the
		/// PDF document. It moves to the next lookup only while the current result is null or has
		/// no printer name.
		/// </summary>
		private void SetLabelSpecification(ProcessShipmentRequest request)
		{
			// The default can be overridden by configuration in the ShipmentPrintManager class. Create an instance to do the evaluation.
			ShipmentPrintManager spm = new ShipmentPrintManager(true);
			PrintSettingsCollection.PrintDocumentSetting pngPrint4x6 = spm.FindPrintDocumentSetting(_serviceId, PngShippingLabelPrintDocument.DocumentIdentifier);
			if (pngPrint4x6 == null || Caltanex.Validation.Empty(pngPrint4x6.PrinterName)) pngPrint4x6 = spm.FindPrintDocumentSetting(_serviceId, PngShippingLabelLandscapePrintDocument.DocumentIdentifier);
			if (pngPrint4x6 == null || Caltanex.Validation.Empty(pngPrint4x6.PrinterName)) pngPrint4x6 = spm.FindPrintDocumentSetting(_serviceId, PDFShippingLabelPrintDocument.DocumentIdentifier);
            
			// The DocumentId check matters because the variable may still hold a PNG setting here.
			// For example, a portrait PNG setting with a printer stops the chain and leads to PNG.
			// PDF is chosen only when the chain reached the PDF document and that setting names a
			// printer; finding no settings at all also gives PNG.
			if (pngPrint4x6 != null && pngPrint4x6.DocumentId == PDFShippingLabelPrintDocument.DocumentIdentifier && !Caltanex.Validation.Empty(pngPrint4x6.PrinterName))
			{
				request.RequestedShipment.LabelSpecification = new LabelSpecification();
				request.RequestedShipment.LabelSpecification.ImageType = LabelSpecificationImageType.PDF;
				// Each Specified flag is set to true next to its value. Under XML serialization of
				// these proxy classes, a value-type member whose Specified companion is false is
				// left out of the request.
				request.RequestedShipment.LabelSpecification.ImageTypeSpecified = true;
				request.RequestedShipment.LabelSpecification.LabelFormatType = LabelFormatType.COMMON2D;
				request.RequestedShipment.LabelSpecification.LabelStockType = LabelStockType.PAPER_85X11_TOP_HALF_LABEL;
				request.RequestedShipment.LabelSpecification.LabelStockTypeSpecified = true;
				request.RequestedShipment.LabelSpecification.LabelPrintingOrientation = LabelPrintingOrientationType.BOTTOM_EDGE_OF_TEXT_FIRST;
				request.RequestedShipment.LabelSpecification.LabelPrintingOrientationSpecified = true;
			}

			else
			{
                // Fallback branch: PNG images on 4x6 paper stock, with the same 2D format type and
                // printing orientation as the PDF branch.
                request.RequestedShipment.LabelSpecification = new LabelSpecification();
                request.RequestedShipment.LabelSpecification.ImageType = LabelSpecificationImageType.PNG;
                request.RequestedShipment.LabelSpecification.ImageTypeSpecified = true;
                request.RequestedShipment.LabelSpecification.LabelFormatType = LabelFormatType.COMMON2D;
                request.RequestedShipment.LabelSpecification.LabelStockType = LabelStockType.PAPER_4X6;
                request.RequestedShipment.LabelSpecification.LabelStockTypeSpecified = true;
                request.RequestedShipment.LabelSpecification.LabelPrintingOrientation = LabelPrintingOrientationType.BOTTOM_EDGE_OF_TEXT_FIRST;
                request.RequestedShipment.LabelSpecification.LabelPrintingOrientationSpecified = true;
			}
		}

		/// <summary>
		/// Sends a fully built request to the ship service and converts the outcome into a
		/// ShipmentResult; it never throws to the caller. The destination argument is only copied
		/// into the result, so callers pass the same address they gave the recipient. Replies whose
		/// highest severity is ERROR or FAILURE are failures, and every other severity counts as
		/// success.
		/// </summary>
		private ShipmentResult ProcessShipment(ProcessShipmentRequest request, Design.Address destinationAddress)
		{
			//Start the web service.
			ShipService ship = new ShipService();

			// Selects the test gateway when the flag reads true and the production gateway
			// otherwise. True is passed as the fallback value, so the test gateway is used unless
			// configuration turns it off.
			if (ShippingServiceBase.GetConfigurationSetting(_config, "FedEx.UseTestServer", true))
			{
				ship.Url = "https://gatewaybeta.fedex.com:443/web-services";
			}
			else
			{
                ship.Url = "https://gateway.fedex.com:443/web-services";
			}

			// Created before the call, so the success path and both catch blocks add to the same
			// object that is returned.
			ShipmentResult result = new ShipmentResult();

			try
			{
				ProcessShipmentReply reply = ship.processShipment(request);

				if (reply.HighestSeverity != NotificationSeverityType.ERROR &&
					reply.HighestSeverity != NotificationSeverityType.FAILURE)
				{
					//Retrieve results of shipment scheduling.
					result.SenderAddress = this._sender.Address;
					result.DestinationAddress = destinationAddress;
					// Reads only the first completed package. In the multi-piece scenario each
					// submission carries one package, so this is that piece's tracking number,
					// which then serves as the master id for the second piece.
					result.ReferenceNo = reply.CompletedShipmentDetail.CompletedPackageDetails[0].TrackingId.TrackingNumber;
					// Reports the timestamp that was requested, including any weekend shift a
					// scenario applied, rather than a date taken from the reply.
					result.ShipDate = request.RequestedShipment.ShipTimestamp;

					// Rating is optional in the reply. When it is absent the charge is reported as
					// 0 instead of failing; when present, only the first rate detail's total net
					// charge is used.
					if (reply.CompletedShipmentDetail.ShipmentRating != null)
					{
						result.TotalCharge = reply.CompletedShipmentDetail.ShipmentRating.ShipmentRateDetails[0].TotalNetCharge.Amount;
					}
					else
					{
						result.TotalCharge = 0;
					}

					// Attaches the v5 label provider to every successful result, whether or not a
					// label image came back.
					result.SetLabelProvider(new FedExLabelProvider_v5());
					
					// Marks the result as printable only when the first package has a label whose
					// first part holds an image with at least one byte.
					if (!Caltanex.Validation.Null(reply.CompletedShipmentDetail.CompletedPackageDetails[0].Label) && reply.CompletedShipmentDetail.CompletedPackageDetails[0].Label.Parts[0].Image.Length > 0)
					{
						result.HasPrintables = true;
					}
					else
					{
						result.HasPrintables = false;
					}

					//Serialize the results.
					Evolution.API.ShippingServices.FedEx.ServiceResultSerializer_v5 serializer = new Evolution.API.ShippingServices.FedEx.ServiceResultSerializer_v5();
					// The serializer receives the label specification chosen by
					// SetLabelSpecification together with the reply. If it returns null, an error
					// is recorded, but the tracking number and charge already set on the result
					// stay in place.
					XmlDocument xResult = serializer.SerializeShipmentSchedulingResult(reply, request.RequestedShipment.LabelSpecification);

					if (Caltanex.Validation.Null(xResult))
					{
						result.ErrorMessages.Add("There was an error serializing the results returned from the service.");
					}
					else
					{
						// Prepends an XML declaration to the document's outer XML to form the
						// stored raw response text.
						result.RawResponse = "<?xml version=\"1.0\" ?>" + xResult.OuterXml;
					}
				}
				else
				{
					//If there's an error print it out.
					foreach (Notification error in reply.Notifications)
					{
						// Adds one message per notification, carrying its severity, text, source
						// and code, so one failed reply can produce several messages.
						result.ErrorMessages.Add(string.Format("There was an error scheduling the shipment.{0}Severity: {1}\tMessage: {2}\tSource: {3}\tErrorCode: {4}", Environment.NewLine, error.Severity, error.Message, error.Source, error.Code));
					}
				}
			}
			catch (System.Web.Services.Protocols.SoapException se)
			{
				// SOAP faults and all other exceptions are recorded with their full ToString text
				// and not rethrown. Callers must therefore inspect the result's error list to
				// detect failure.
				result.ErrorMessages.Add("Error scheduling shipment." + Environment.NewLine + se.ToString());
			}
			catch (Exception ex)
			{
				result.ErrorMessages.Add("Error scheduling shipment." + Environment.NewLine + ex.ToString());
			}

			return result;
		}

		/// <summary>
		/// Adds SATURDAY_PICKUP to the shipment-level special services when the ship timestamp
		/// falls on a Saturday, and does nothing on other days. It must run after ShipTimestamp is
		/// set. Existing types are kept and the marker is never duplicated: [X] becomes [X,
		/// SATURDAY_PICKUP], and a list that already contains it is left alone.
		/// </summary>
		private void AddSaturdayServiceMarker(ProcessShipmentRequest request)
		{
			if (request.RequestedShipment.ShipTimestamp.DayOfWeek == DayOfWeek.Saturday)
			{
				// Creates the special-services container only when it is missing, so services
				// requested before this call are not lost.
				if (request.RequestedShipment.SpecialServicesRequested == null)
					request.RequestedShipment.SpecialServicesRequested = new ShipmentSpecialServicesRequested();

				if (request.RequestedShipment.SpecialServicesRequested.SpecialServiceTypes != null && request.RequestedShipment.SpecialServicesRequested.SpecialServiceTypes.Length > 0)
				{
					// Arrays cannot grow, so the existing types are copied into a list and
					// extended. The list is written back as a new array only when the marker was
					// actually added.
					List<ShipmentSpecialServiceType> serviceTypes = new List<ShipmentSpecialServiceType>();
					serviceTypes.AddRange(request.RequestedShipment.SpecialServicesRequested.SpecialServiceTypes);

					if (!serviceTypes.Contains(ShipmentSpecialServiceType.SATURDAY_PICKUP))
					{
						serviceTypes.Add(ShipmentSpecialServiceType.SATURDAY_PICKUP);
						request.RequestedShipment.SpecialServicesRequested.SpecialServiceTypes = serviceTypes.ToArray();
					}
				}
				else
				{
					request.RequestedShipment.SpecialServicesRequested.SpecialServiceTypes = new ShipmentSpecialServiceType[] { ShipmentSpecialServiceType.SATURDAY_PICKUP };
				}
			}
		}

		/// <summary>
		/// Makes the sender pay shipping charges, using the configured account number and the
		/// sender's country. It dereferences _sender, so InitializeSender must have stored a
		/// participant.
		/// </summary>
		private void SetSenderAsPayor(ProcessShipmentRequest request)
		{
			request.RequestedShipment.ShippingChargesPayment = new Payment();
			request.RequestedShipment.ShippingChargesPayment.PaymentType = PaymentType.SENDER;
			request.RequestedShipment.ShippingChargesPayment.Payor = new Payor();
			request.RequestedShipment.ShippingChargesPayment.Payor.AccountNumber = FedExAccountNumber;
			request.RequestedShipment.ShippingChargesPayment.Payor.CountryCode = _sender.Address.Country;
		}

		#endregion

		#region Test Cases

		#region v5 Test Cases

		/// <summary>
		/// Priority Overnight US Domestic Only
		/// </summary>
		public ShipmentResult PriorityOvernight_USDomesticOnly()
		{
			// Priority overnight to a built-in US address; any caller-supplied destination is
			// ignored. The single 10 lb package is flagged as dangerous goods, with accessibility
			// set to inaccessible.
			ProcessShipmentRequest request = CreateShipmentRequest();

			request.RequestedShipment = new RequestedShipment();
			// The Saturday check below reads ShipTimestamp, so the timestamp must be assigned
			// before AddSaturdayServiceMarker runs.
			request.RequestedShipment.ShipTimestamp = GetShipDate();
			request.RequestedShipment.DropoffType = DropoffType.REGULAR_PICKUP;
			AddSaturdayServiceMarker(request);
			request.RequestedShipment.ServiceType = ServiceType.PRIORITY_OVERNIGHT;
			request.RequestedShipment.PackagingType = PackagingType.YOUR_PACKAGING;

			request.RequestedShipment.TotalWeight = new Weight();
			request.RequestedShipment.TotalWeight.Units = WeightUnits.LB;
			request.RequestedShipment.TotalWeight.Value = 10;

			//Set up the sender.
			SetSenderInformation(request);

			//Set up the recipient.
			Design.Address destination = new Evolution.API.Design.Address("123 Software Lane", string.Empty, "Atlanta", "GA", "30303", "US");
			// Uses the three-field recipient form with fixed test values. This scenario never
			// consults the destination set through InitializeDestinations.
			SetRecipientInformation(request, "Bob Smith", "(555) 010-0100", destination);

			//Optional PaymentType [REQUIRED if TotalWeight is not specified, in most cases...];
			//defaults to RECIPIENT		
			SetSenderAsPayor(request);

			//Create the packages to ship.
			RequestedPackage requestedPackage1 = new RequestedPackage();
			requestedPackage1.SequenceNumber = "1";

			requestedPackage1.Weight = new Weight();
			requestedPackage1.Weight.Units = WeightUnits.LB;
			requestedPackage1.Weight.Value = 10;

			//Optional SpecialServicesRequested
			requestedPackage1.SpecialServicesRequested = new PackageSpecialServicesRequested();
			// The package-level DANGEROUS_GOODS type is paired with the detail object below.
			// AccessibilitySpecified has to be true, or the accessibility value is dropped during
			// serialization.
			requestedPackage1.SpecialServicesRequested.SpecialServiceTypes = new PackageSpecialServiceType[] { PackageSpecialServiceType.DANGEROUS_GOODS };

			requestedPackage1.SpecialServicesRequested.DangerousGoodsDetail = new DangerousGoodsDetail();
			requestedPackage1.SpecialServicesRequested.DangerousGoodsDetail.Accessibility = DangerousGoodsAccessibilityType.INACCESSIBLE;
			requestedPackage1.SpecialServicesRequested.DangerousGoodsDetail.AccessibilitySpecified = true;

			request.RequestedShipment.RateRequestTypes = new RateRequestType[1];

			// The package array and PackageCount are kept in step: one package and a count of "1".
			// The total weight above matches this package's 10 lb.
			request.RequestedShipment.RequestedPackages = new RequestedPackage[] { requestedPackage1 };
			request.RequestedShipment.PackageCount = "1";

			//Now set up labels to be printed.
			SetLabelSpecification(request);

			// Passes the same address object that was given to the recipient, so the result
			// reports the address actually sent.
			return ProcessShipment(request, destination);
		}

		/// <summary>
		/// FIRST_OVERNIGHT only (domestic)
		/// </summary>
		public ShipmentResult PriorityOvernight_SimpleShipment()
		{
			// Requests FIRST_OVERNIGHT, as its summary states. It ships one 8 lb package of 15 x
			// 10 x 7 inches with no special services, to a built-in address unless a domestic
			// destination was set.
			ProcessShipmentRequest request = CreateShipmentRequest();

			request.RequestedShipment = new RequestedShipment();
			request.RequestedShipment.ShipTimestamp = GetShipDate();
			request.RequestedShipment.DropoffType = DropoffType.REGULAR_PICKUP;
			AddSaturdayServiceMarker(request);
			request.RequestedShipment.ServiceType = ServiceType.FIRST_OVERNIGHT;
			request.RequestedShipment.PackagingType = PackagingType.YOUR_PACKAGING;

			request.RequestedShipment.TotalWeight = new Weight();
			request.RequestedShipment.TotalWeight.Value = 8;
			request.RequestedShipment.TotalWeight.Units = WeightUnits.LB;

			//Set up the sender.
			SetSenderInformation(request);

			//Set up the recipient.
			Design.Address destination;

			// With no domestic destination, a built-in address is used. Otherwise the caller's
			// participant supplies the address that is both sent and reported.
			if (_domesticDestination == null)
			{
				destination = new Evolution.API.Design.Address("16 Court Street", string.Empty, "New York", "NY", "10211", "US");
				SetRecipientInformation(request, "Bob Smith", "(555) 010-0200", destination);
			}
			else
			{
				destination = _domesticDestination.Address;
				// This call uses the three-field overload, so the participant's CompanyName
				// travels as the name argument. Its Name is not sent.
				SetRecipientInformation(request, _domesticDestination.CompanyName, _domesticDestination.Phone, _domesticDestination.Address);
			}

			//Optional PaymentType [REQUIRED if TotalWeight is not specified, in most cases...];
			//defaults to RECIPIENT
			SetSenderAsPayor(request);

			//Create the packages to ship.
			RequestedPackage requestedPackage1 = new RequestedPackage();
			requestedPackage1.SequenceNumber = "1";

			requestedPackage1.Weight = new Weight();
			requestedPackage1.Weight.Units = WeightUnits.LB;
			requestedPackage1.Weight.Value = 8;

			//Optional Dimensions
			requestedPackage1.Dimensions = new Dimensions();
			requestedPackage1.Dimensions.Units = LinearUnits.IN;
			// Dimensions are string fields in this proxy, interpreted in the inch units set just
			// above.
			requestedPackage1.Dimensions.Height = "15";
			requestedPackage1.Dimensions.Width = "10";
			requestedPackage1.Dimensions.Length = "7";

			request.RequestedShipment.RateRequestTypes = new RateRequestType[1];

			request.RequestedShipment.RequestedPackages = new RequestedPackage[] { requestedPackage1 };
			request.RequestedShipment.PackageCount = "1";

			//Now set up labels to be printed.
			SetLabelSpecification(request);

			return ProcessShipment(request, destination);
		}

		/// <summary>
		/// STANDARD OVERNIGHT only (domestic)
		/// </summary>
		public ShipmentResult StandardOvernight_USDomesticOnly()
		{
			// Standard overnight to a built-in US address; this scenario does not use the domestic
			// destination. The single package requests the dry-ice special service.
			ProcessShipmentRequest request = CreateShipmentRequest();

			request.RequestedShipment = new RequestedShipment();
			request.RequestedShipment.ShipTimestamp = GetShipDate();
			request.RequestedShipment.DropoffType = DropoffType.REGULAR_PICKUP;
			AddSaturdayServiceMarker(request);
			request.RequestedShipment.ServiceType = ServiceType.STANDARD_OVERNIGHT;
			request.RequestedShipment.PackagingType = PackagingType.YOUR_PACKAGING;

			request.RequestedShipment.TotalWeight = new Weight();
			// The weight is specified as 2.5 kg and converted to pounds, so Units must stay LB.
			// The same conversion is used again for the package weight, keeping the shipment total
			// and the package equal.
			request.RequestedShipment.TotalWeight.Value = ShippingServices.UnitWeight.ConvertKilogramsToPounds(2.5M);
			request.RequestedShipment.TotalWeight.Units = WeightUnits.LB;

			//Set up the sender.
			SetSenderInformation(request);

			//Set up the recipient.
			Design.Address destination = new Evolution.API.Design.Address("50 Freemont Street", string.Empty, "San Francisco", "CA", "94108", "US");
			SetRecipientInformation(request, "Bob Smith", "(555) 010-0100", destination);

			//Optional PaymentType [REQUIRED if TotalWeight is not specified, in most cases...];
			//defaults to RECIPIENT
			SetSenderAsPayor(request);

			//Create the packages to ship.
			RequestedPackage requestedPackage1 = new RequestedPackage();
			requestedPackage1.SequenceNumber = "1";

			requestedPackage1.Weight = new Weight();
			requestedPackage1.Weight.Units = WeightUnits.LB;
			requestedPackage1.Weight.Value = ShippingServices.UnitWeight.ConvertKilogramsToPounds(2.5M);

			//Optional SpecialServicesRequested
			requestedPackage1.SpecialServicesRequested = new PackageSpecialServicesRequested();
			requestedPackage1.SpecialServicesRequested.SpecialServiceTypes = new PackageSpecialServiceType[] { PackageSpecialServiceType.DRY_ICE };

			requestedPackage1.SpecialServicesRequested.DryIceWeight = new Weight();
			requestedPackage1.SpecialServicesRequested.DryIceWeight.Units = WeightUnits.KG;
			// The dry-ice weight is stated in kilograms, independent of the pound units used for
			// the package itself.
			requestedPackage1.SpecialServicesRequested.DryIceWeight.Value = 2;

			request.RequestedShipment.RateRequestTypes = new RateRequestType[1];

			request.RequestedShipment.RequestedPackages = new RequestedPackage[] { requestedPackage1 };
			request.RequestedShipment.PackageCount = "1";

			//Now set up labels to be printed.
			SetLabelSpecification(request);

			return ProcessShipment(request, destination);
		}

		/// <summary>
		/// FIRST_OVERNIGHT only (domestic)
		/// </summary>
		public ShipmentResult FirstOvernight_USDomesticOnly()
		{
			// First overnight with the same 8 lb package and 15 x 10 x 7 inch dimensions as the
			// earlier simple shipment. Here the override branch passes the participant's company
			// name and person name separately through the four-field recipient form.
			ProcessShipmentRequest request = CreateShipmentRequest();

			request.RequestedShipment = new RequestedShipment();
			request.RequestedShipment.ShipTimestamp = GetShipDate();
			request.RequestedShipment.DropoffType = DropoffType.REGULAR_PICKUP;
			AddSaturdayServiceMarker(request);
			request.RequestedShipment.ServiceType = ServiceType.FIRST_OVERNIGHT;
			request.RequestedShipment.PackagingType = PackagingType.YOUR_PACKAGING;

			request.RequestedShipment.TotalWeight = new Weight();
			request.RequestedShipment.TotalWeight.Value = 8;
			request.RequestedShipment.TotalWeight.Units = WeightUnits.LB;

			//Set up the sender.
			SetSenderInformation(request);

			//Set up the recipient.
			Design.Address destination;
			
			if (_domesticDestination == null)
			{
				destination = new Evolution.API.Design.Address("16 Court Street", string.Empty, "New York", "NY", "10211", "US");
				SetRecipientInformation(request, "Bob Smith", "(555) 010-0200", destination);
			}
			else
			{
				destination = _domesticDestination.Address;
				SetRecipientInformation(request, _domesticDestination.CompanyName, _domesticDestination.Name, _domesticDestination.Phone, _domesticDestination.Address);
			}
			//Optional PaymentType [REQUIRED if TotalWeight is not specified, in most cases...];
			//defaults to RECIPIENT
			SetSenderAsPayor(request);

			//Create the packages to ship.
			RequestedPackage requestedPackage1 = new RequestedPackage();
			requestedPackage1.SequenceNumber = "1";

			requestedPackage1.Weight = new Weight();
			requestedPackage1.Weight.Units = WeightUnits.LB;
			requestedPackage1.Weight.Value = 8;

			//Optional Dimensions
			requestedPackage1.Dimensions = new Dimensions();
			requestedPackage1.Dimensions.Units = LinearUnits.IN;
			requestedPackage1.Dimensions.Height = "15";
			requestedPackage1.Dimensions.Width = "10";
			requestedPackage1.Dimensions.Length = "7";

			request.RequestedShipment.RateRequestTypes = new RateRequestType[1];

			request.RequestedShipment.RequestedPackages = new RequestedPackage[] { requestedPackage1 };
			request.RequestedShipment.PackageCount = "1";

			//Now set up labels to be printed.
			SetLabelSpecification(request);

			return ProcessShipment(request, destination);
		}

		/// <summary>
		/// FEDEX_EXPRESS_SAVER only (domestic)
		/// </summary>
		public ShipmentResult ExpressSaver_USDomesticOnly()
		{
			// Express saver with one 150 lb package of 15 x 10 x 10 inches. The built-in address
			// is created up front and replaced when a domestic destination was set.
			ProcessShipmentRequest request = CreateShipmentRequest();

			request.RequestedShipment = new RequestedShipment();
			request.RequestedShipment.ShipTimestamp = GetShipDate();
			request.RequestedShipment.DropoffType = DropoffType.REGULAR_PICKUP;
			AddSaturdayServiceMarker(request);
			request.RequestedShipment.ServiceType = ServiceType.FEDEX_EXPRESS_SAVER;
			request.RequestedShipment.PackagingType = PackagingType.YOUR_PACKAGING;

			request.RequestedShipment.TotalWeight = new Weight();
			request.RequestedShipment.TotalWeight.Value = 150;
			request.RequestedShipment.TotalWeight.Units = WeightUnits.LB;

			//Set up the sender.
			SetSenderInformation(request);

			//Set up the recipient.
			Design.Address destination = new Evolution.API.Design.Address("38 Charles Lane", string.Empty, "Baltimore", "MD", "21201", "US");

			// The reported destination is reassigned only in the override branch; otherwise the
			// built-in address above is both sent and reported.
			if (_domesticDestination == null)
			{
				SetRecipientInformation(request, "Bob Smith", "(555) 010-0300 ", destination);
			}
			else
			{
				destination = _domesticDestination.Address;
				SetRecipientInformation(request, _domesticDestination.CompanyName, _domesticDestination.Name, _domesticDestination.Phone, _domesticDestination.Address);
			}

			//Optional PaymentType [REQUIRED if TotalWeight is not specified, in most cases...];
			//defaults to RECIPIENT
			SetSenderAsPayor(request);

			//Create the packages to ship.
			RequestedPackage requestedPackage1 = new RequestedPackage();
			requestedPackage1.SequenceNumber = "1";

			requestedPackage1.Weight = new Weight();
			requestedPackage1.Weight.Units = WeightUnits.LB;
			requestedPackage1.Weight.Value = 150;

			//Optional Dimensions
			requestedPackage1.Dimensions = new Dimensions();
			requestedPackage1.Dimensions.Units = LinearUnits.IN;
			requestedPackage1.Dimensions.Height = "15";
			requestedPackage1.Dimensions.Width = "10";
			requestedPackage1.Dimensions.Length = "10";
			
			request.RequestedShipment.RateRequestTypes = new RateRequestType[1];

			request.RequestedShipment.RequestedPackages = new RequestedPackage[] { requestedPackage1 };
			request.RequestedShipment.PackageCount = "1";

			//Now set up labels to be printed.
			SetLabelSpecification(request);

			return ProcessShipment(request, destination);
		}

		/// <summary>
		/// FEDEX_2_DAY only (domestic)
		/// </summary>
		public ShipmentResult Economy2Day_USDomestic()
		{
			// Two-day service using the carrier's Pak packaging instead of customer packaging,
			// with one 15 lb package. It goes to a built-in Alaska address unless a domestic
			// destination was set.
			ProcessShipmentRequest request = CreateShipmentRequest();

			request.RequestedShipment = new RequestedShipment();
			request.RequestedShipment.ShipTimestamp = GetShipDate();
			request.RequestedShipment.DropoffType = DropoffType.REGULAR_PICKUP;
			this.AddSaturdayServiceMarker(request);
			request.RequestedShipment.ServiceType = ServiceType.FEDEX_2_DAY;
			request.RequestedShipment.PackagingType = PackagingType.FEDEX_PAK;

			request.RequestedShipment.TotalWeight = new Weight();
			request.RequestedShipment.TotalWeight.Value = 15;
			request.RequestedShipment.TotalWeight.Units = WeightUnits.LB;

			//Set up the sender.
			SetSenderInformation(request);

			//Set up the recipient.
			Design.Address destination;

			if (_domesticDestination == null)
			{
				destination = new Evolution.API.Design.Address("6050 Rockwell Avenue", string.Empty, "Anchorage", "AK", "99501", "US");
				SetRecipientInformation(request, "Bob Smith", "(555) 010-0300", destination);
			}

			else
			{
				destination = this._domesticDestination.Address;
				SetRecipientInformation(request, _domesticDestination.CompanyName, _domesticDestination.Name, _domesticDestination.Phone, _domesticDestination.Address);
			}


			//Optional PaymentType [REQUIRED if TotalWeight is not specified, in most cases...];
			//defaults to RECIPIENT
			SetSenderAsPayor(request);

			//Create the packages to ship.
			RequestedPackage requestedPackage1 = new RequestedPackage();
			requestedPackage1.SequenceNumber = "1";

			requestedPackage1.Weight = new Weight();
			requestedPackage1.Weight.Units = WeightUnits.LB;
			requestedPackage1.Weight.Value = 15;

			request.RequestedShipment.RateRequestTypes = new RateRequestType[1];

			request.RequestedShipment.RequestedPackages = new RequestedPackage[] { requestedPackage1 };
			request.RequestedShipment.PackageCount = "1";

			//Now set up labels to be printed.
			SetLabelSpecification(request);

			return ProcessShipment(request, destination);
		}

		/// <summary>
		/// INTERNATIONAL_ECONOMY only (int'l export)
		/// </summary>
		public ShipmentResult IntlEconomy_USExportOnly()
		{
			// International economy export, with one 10 lb package, to a built-in GB address
			// unless an international destination was set. It repeats the domestic steps and then
			// adds the customs block that export services carry.
			ProcessShipmentRequest request = CreateShipmentRequest();

			request.RequestedShipment = new RequestedShipment();
			request.RequestedShipment.ShipTimestamp = GetShipDate();
			request.RequestedShipment.DropoffType = DropoffType.REGULAR_PICKUP;
			this.AddSaturdayServiceMarker(request);
			request.RequestedShipment.ServiceType = ServiceType.INTERNATIONAL_ECONOMY;
			request.RequestedShipment.PackagingType = PackagingType.YOUR_PACKAGING;

			request.RequestedShipment.TotalWeight = new Weight();
			request.RequestedShipment.TotalWeight.Value = 10;
			request.RequestedShipment.TotalWeight.Units = WeightUnits.LB;

			//Set up the sender.
			SetSenderInformation(request);

			//Set up the recipient.
			Design.Address destination = new Evolution.API.Design.Address("26 Duke Street", string.Empty, "Cheshire", string.Empty, "SK116UR", "GB");

			if (_intlDestination == null)
			{
				SetRecipientInformation(request, "Bob Smith", "(555) 010-0300 ", destination);
			}
			else
			{
				destination = _intlDestination.Address;
				SetRecipientInformation(request, _intlDestination.CompanyName, _intlDestination.Name, _intlDestination.Phone, _intlDestination.Address);
			}

			//Optional PaymentType [REQUIRED if TotalWeight is not specified, in most cases...];
			//defaults to RECIPIENT
			SetSenderAsPayor(request);

			//Create the packages to ship.
			RequestedPackage requestedPackage1 = new RequestedPackage();
			requestedPackage1.SequenceNumber = "1";

			requestedPackage1.Weight = new Weight();
			requestedPackage1.Weight.Units = WeightUnits.LB;
			requestedPackage1.Weight.Value = 10;

			request.RequestedShipment.RateRequestTypes = new RateRequestType[1];

			request.RequestedShipment.RequestedPackages = new RequestedPackage[] { requestedPackage1 };
			request.RequestedShipment.PackageCount = "1";

			// The international detail holds the duties payment, customs value, content type,
			// admissibility package type and one commodity line. The same block is repeated in
			// each export scenario.
			request.RequestedShipment.InternationalDetail = new InternationalDetail();

			//Info needed for international customs clearing when shipping overseas ==> START
			//Optional DutiesPayment
			request.RequestedShipment.InternationalDetail.DutiesPayment = new Payment();
			// Duties are billed to the sender. The payor account is read from the client detail,
			// which CreateShipmentRequest filled with the same configured account number used for
			// shipping charges.
			request.RequestedShipment.InternationalDetail.DutiesPayment.PaymentType = PaymentType.SENDER;//defaults to RECIPIENT
			request.RequestedShipment.InternationalDetail.DutiesPayment.Payor = new Payor();
			request.RequestedShipment.InternationalDetail.DutiesPayment.Payor.AccountNumber = request.ClientDetail.AccountNumber;
			request.RequestedShipment.InternationalDetail.DutiesPayment.Payor.CountryCode = this._sender.Address.Country;

			request.RequestedShipment.InternationalDetail.CustomsValue = new Money();
			// The customs value and the commodity unit price are both 10, in the configured
			// default currency.
			request.RequestedShipment.InternationalDetail.CustomsValue.Amount = 10;
			request.RequestedShipment.InternationalDetail.CustomsValue.Currency = this.FedExDefaultCurrency;

			request.RequestedShipment.InternationalDetail.DocumentContent = InternationalDocumentContentType.NON_DOCUMENTS;
			request.RequestedShipment.InternationalDetail.AdmissibilityPackageType = AdmissibilityPackageType.BOX;

			request.RequestedShipment.InternationalDetail.Commodities = new Commodity[] { new Commodity() };

			request.RequestedShipment.InternationalDetail.Commodities[0].NumberOfPieces = "1";
			request.RequestedShipment.InternationalDetail.Commodities[0].Description = "Stuffed Teddy Bear";
			// The country of manufacture is taken from the sender's country, so the goods are
			// declared as made in the country they ship from.
			request.RequestedShipment.InternationalDetail.Commodities[0].CountryOfManufacture = this._sender.Address.Country;
			request.RequestedShipment.InternationalDetail.Commodities[0].Quantity = "1";
			request.RequestedShipment.InternationalDetail.Commodities[0].QuantityUnits = "EA";
			request.RequestedShipment.InternationalDetail.Commodities[0].Weight = new Weight();
			request.RequestedShipment.InternationalDetail.Commodities[0].Weight.Units = WeightUnits.LB;
			// The commodity weight of 8 lb is set independently of the 10 lb package weight;
			// nothing here keeps the two in step.
			request.RequestedShipment.InternationalDetail.Commodities[0].Weight.Value = 8;
			request.RequestedShipment.InternationalDetail.Commodities[0].UnitPrice = new Money();
			request.RequestedShipment.InternationalDetail.Commodities[0].UnitPrice.Amount = 10;
			request.RequestedShipment.InternationalDetail.Commodities[0].UnitPrice.Currency = this.FedExDefaultCurrency;
			//Info needed for international customs clearing when shipping overseas ==> END

			//Now set up labels to be printed.
			SetLabelSpecification(request);

			return ProcessShipment(request, destination);
		}

		/// <summary>
		/// INTERNATIONAL_PRIORITY only (int'l export)
		/// </summary>
		public ShipmentResult IntlPriority_USExportOnly()
		{
			// Same export structure as the economy case, but with INTERNATIONAL_PRIORITY and a 25
			// lb package. The built-in destination is a Hong Kong address with no state or postal
			// code.
			ProcessShipmentRequest request = CreateShipmentRequest();

			request.RequestedShipment = new RequestedShipment();
			request.RequestedShipment.ShipTimestamp = GetShipDate();
			request.RequestedShipment.DropoffType = DropoffType.REGULAR_PICKUP;
			this.AddSaturdayServiceMarker(request);
			request.RequestedShipment.ServiceType = ServiceType.INTERNATIONAL_PRIORITY;
			request.RequestedShipment.PackagingType = PackagingType.YOUR_PACKAGING;

			request.RequestedShipment.TotalWeight = new Weight();
			request.RequestedShipment.TotalWeight.Value = 25;
			request.RequestedShipment.TotalWeight.Units = WeightUnits.LB;

			//Set up the sender.
			SetSenderInformation(request);

			//Set up the recipient.
			Design.Address destination = new Evolution.API.Design.Address("57 Hung To Road", string.Empty, "Kowloon", string.Empty, string.Empty, "HK");

			if (_intlDestination == null)
			{
				SetRecipientInformation(request, "Bob Smith", "(555) 010-0300 ", destination);
			}
			else
			{
				destination = this._intlDestination.Address;
				SetRecipientInformation(request, _intlDestination.CompanyName, _intlDestination.Name, _intlDestination.Phone, _intlDestination.Address);
			}

			//Optional PaymentType [REQUIRED if TotalWeight is not specified, in most cases...];
			//defaults to RECIPIENT
			SetSenderAsPayor(request);

			//Create the packages to ship.
			RequestedPackage requestedPackage1 = new RequestedPackage();
			requestedPackage1.SequenceNumber = "1";

			requestedPackage1.Weight = new Weight();
			requestedPackage1.Weight.Units = WeightUnits.LB;
			requestedPackage1.Weight.Value = 25;

			request.RequestedShipment.RateRequestTypes = new RateRequestType[1];

			request.RequestedShipment.RequestedPackages = new RequestedPackage[] { requestedPackage1 };
			request.RequestedShipment.PackageCount = "1";

			request.RequestedShipment.InternationalDetail = new InternationalDetail();

			//Info needed for international customs clearing when shipping overseas ==> START
			//Optional DutiesPayment
			request.RequestedShipment.InternationalDetail.DutiesPayment = new Payment();
			request.RequestedShipment.InternationalDetail.DutiesPayment.PaymentType = PaymentType.SENDER;//defaults to RECIPIENT
			request.RequestedShipment.InternationalDetail.DutiesPayment.Payor = new Payor();
			request.RequestedShipment.InternationalDetail.DutiesPayment.Payor.AccountNumber = request.ClientDetail.AccountNumber;
			request.RequestedShipment.InternationalDetail.DutiesPayment.Payor.CountryCode = this._sender.Address.Country;

			request.RequestedShipment.InternationalDetail.CustomsValue = new Money();
			request.RequestedShipment.InternationalDetail.CustomsValue.Amount = 10;
			request.RequestedShipment.InternationalDetail.CustomsValue.Currency = this.FedExDefaultCurrency;

			request.RequestedShipment.InternationalDetail.DocumentContent = InternationalDocumentContentType.NON_DOCUMENTS;
			request.RequestedShipment.InternationalDetail.AdmissibilityPackageType = AdmissibilityPackageType.BOX;

			request.RequestedShipment.InternationalDetail.Commodities = new Commodity[] { new Commodity() };

			request.RequestedShipment.InternationalDetail.Commodities[0].NumberOfPieces = "1";
			request.RequestedShipment.InternationalDetail.Commodities[0].Description = "Stuffed Teddy Bear";
			request.RequestedShipment.InternationalDetail.Commodities[0].CountryOfManufacture = this._sender.Address.Country;
			request.RequestedShipment.InternationalDetail.Commodities[0].Quantity = "1";
			request.RequestedShipment.InternationalDetail.Commodities[0].QuantityUnits = "EA";
			request.RequestedShipment.InternationalDetail.Commodities[0].Weight = new Weight();
			request.RequestedShipment.InternationalDetail.Commodities[0].Weight.Units = WeightUnits.LB;
			request.RequestedShipment.InternationalDetail.Commodities[0].Weight.Value = 25;
			request.RequestedShipment.InternationalDetail.Commodities[0].UnitPrice = new Money();
			request.RequestedShipment.InternationalDetail.Commodities[0].UnitPrice.Amount = 10;
			request.RequestedShipment.InternationalDetail.Commodities[0].UnitPrice.Currency = this.FedExDefaultCurrency;
			//Info needed for international customs clearing when shipping overseas ==> END

			//Now set up labels to be printed.
			SetLabelSpecification(request);

			return ProcessShipment(request, destination);
		}

		/// <summary>
		/// INTERNATIONAL_PRIORITY with MPS (multiple package shipping)
		/// </summary>
		public ShipmentResult[] IntlPriority_MPS()
		{
			//this is the part where multiple packages must be handled, as compared to above.
			ProcessShipmentRequest request = this.CreateShipmentRequest();

			// Ships two 25 lb packages as one multi-piece shipment by submitting the same request
			// twice, with one package per submission. The 50 lb total weight and the PackageCount
			// of 2 describe the whole shipment, while RequestedPackages holds only the current
			// piece.
			request.RequestedShipment = new RequestedShipment();
			request.RequestedShipment.ShipTimestamp = this.GetShipDate();
			request.RequestedShipment.DropoffType = DropoffType.REGULAR_PICKUP;
			this.AddSaturdayServiceMarker(request);
			request.RequestedShipment.ServiceType = ServiceType.INTERNATIONAL_PRIORITY;
			request.RequestedShipment.PackagingType = PackagingType.YOUR_PACKAGING;

			request.RequestedShipment.TotalWeight = new Weight();
			request.RequestedShipment.TotalWeight.Value = 50;
			request.RequestedShipment.TotalWeight.Units = WeightUnits.LB;

			//Set up the sender.
			SetSenderInformation(request);

			//Set up the recipient.
			Design.Address destination = new Evolution.API.Design.Address("57 Hung To Road", string.Empty, "Kowloon", string.Empty, string.Empty, "HK");

			if (_intlDestination == null)
			{
				SetRecipientInformation(request, "Bob Smith", "(555) 010-0300 ", destination);
			}
			else
			{
				destination = this._intlDestination.Address;
				SetRecipientInformation(request, _intlDestination.CompanyName, _intlDestination.Name, _intlDestination.Phone, _intlDestination.Address);
			}

			//Optional PaymentType [REQUIRED if TotalWeight is not specified, in most cases...];
			//defaults to RECIPIENT
			SetSenderAsPayor(request);

			//Create the packages to ship.
			RequestedPackage requestedPackage1 = new RequestedPackage();
			requestedPackage1.SequenceNumber = "1";

			requestedPackage1.Weight = new Weight();
			requestedPackage1.Weight.Units = WeightUnits.LB;
			requestedPackage1.Weight.Value = 25;

			request.RequestedShipment.RateRequestTypes = new RateRequestType[1];

			request.RequestedShipment.RequestedPackages = new RequestedPackage[] { requestedPackage1 };
			// The count is 2 while the array holds one package, because each of the two
			// submissions carries a single piece of a two-piece shipment.
			request.RequestedShipment.PackageCount = "2";

			request.RequestedShipment.InternationalDetail = new InternationalDetail();

			//Info needed for international customs clearing when shipping overseas ==> START
			//Optional DutiesPayment
			request.RequestedShipment.InternationalDetail.DutiesPayment = new Payment();
			request.RequestedShipment.InternationalDetail.DutiesPayment.PaymentType = PaymentType.SENDER;//defaults to RECIPIENT
			request.RequestedShipment.InternationalDetail.DutiesPayment.Payor = new Payor();
			request.RequestedShipment.InternationalDetail.DutiesPayment.Payor.AccountNumber = request.ClientDetail.AccountNumber;
			request.RequestedShipment.InternationalDetail.DutiesPayment.Payor.CountryCode = this._sender.Address.Country;

			request.RequestedShipment.InternationalDetail.CustomsValue = new Money();
			request.RequestedShipment.InternationalDetail.CustomsValue.Amount = 10;
			request.RequestedShipment.InternationalDetail.CustomsValue.Currency = this.FedExDefaultCurrency;

			request.RequestedShipment.InternationalDetail.DocumentContent = InternationalDocumentContentType.NON_DOCUMENTS;
			request.RequestedShipment.InternationalDetail.AdmissibilityPackageType = AdmissibilityPackageType.BOX;

			request.RequestedShipment.InternationalDetail.Commodities = new Commodity[] { new Commodity() };

			request.RequestedShipment.InternationalDetail.Commodities[0].NumberOfPieces = "1";
			request.RequestedShipment.InternationalDetail.Commodities[0].Description = "Stuffed Teddy Bear";
			request.RequestedShipment.InternationalDetail.Commodities[0].CountryOfManufacture = this._sender.Address.Country;
			request.RequestedShipment.InternationalDetail.Commodities[0].Quantity = "1";
			request.RequestedShipment.InternationalDetail.Commodities[0].QuantityUnits = "EA";
			request.RequestedShipment.InternationalDetail.Commodities[0].Weight = new Weight();
			request.RequestedShipment.InternationalDetail.Commodities[0].Weight.Units = WeightUnits.LB;
			request.RequestedShipment.InternationalDetail.Commodities[0].Weight.Value = 25;
			request.RequestedShipment.InternationalDetail.Commodities[0].UnitPrice = new Money();
			request.RequestedShipment.InternationalDetail.Commodities[0].UnitPrice.Amount = 10;
			request.RequestedShipment.InternationalDetail.Commodities[0].UnitPrice.Currency = this.FedExDefaultCurrency;
			//Info needed for international customs clearing when shipping overseas ==> END

			//Now set up labels to be printed.
			SetLabelSpecification(request);

			// First submission: sequence 1, with no master tracking id. Its tracking number
			// becomes the master id for the second piece.
			ShipmentResult result = this.ProcessShipment(request, destination);

			// If the first piece failed, the second is never sent, and the array holds only the
			// failed result.
			if (result.HasErrors)
				return new ShipmentResult[] { result };

			// The request object is reused and changed in place. Adding the master tracking id and
			// switching the sequence number to 2 turns the same customs, payor and label settings
			// into the second piece.
			request.RequestedShipment.MasterTrackingId = new TrackingId();
			request.RequestedShipment.MasterTrackingId.TrackingNumber = result.ReferenceNo;

			request.RequestedShipment.RequestedPackages[0].SequenceNumber = "2";
			// The second result is returned whether or not it has errors, so callers must check
			// each element of the array.
			ShipmentResult result2 = this.ProcessShipment(request, destination);

			return new ShipmentResult[] { result, result2 };
		}

		/// <summary>
		/// INTERNATIONAL_FIRST only (int'l export)
		/// </summary>
		public ShipmentResult IntlFirst_USExportOnly()
		{
			// International first to a built-in GB address unless an international destination was
			// set. The total weight is 95 lb, while the single package and the commodity are 25 lb
			// each; these values are set independently.
			ProcessShipmentRequest request = CreateShipmentRequest();

			request.RequestedShipment = new RequestedShipment();
			request.RequestedShipment.ShipTimestamp = GetShipDate();
			request.RequestedShipment.DropoffType = DropoffType.REGULAR_PICKUP;
			this.AddSaturdayServiceMarker(request);
			request.RequestedShipment.ServiceType = ServiceType.INTERNATIONAL_FIRST;
			request.RequestedShipment.PackagingType = PackagingType.YOUR_PACKAGING;

			request.RequestedShipment.TotalWeight = new Weight();
			request.RequestedShipment.TotalWeight.Value = 95;
			request.RequestedShipment.TotalWeight.Units = WeightUnits.LB;

			//Set up the sender.
			SetSenderInformation(request);

			//Set up the recipient.
			Design.Address destination = new Evolution.API.Design.Address("421A Finchley Road", string.Empty, "London", string.Empty, "NW36HJ", "GB");

			if (_intlDestination == null)
			{
				SetRecipientInformation(request, "Bob Smith", "0800 000 000", destination);
			}
			else
			{
				destination = this._intlDestination.Address;
				SetRecipientInformation(request, _intlDestination.CompanyName, _intlDestination.Name, _intlDestination.Phone, _intlDestination.Address);
			}

			//Optional PaymentType [REQUIRED if TotalWeight is not specified, in most cases...];
			//defaults to RECIPIENT
			SetSenderAsPayor(request);

			//Create the packages to ship.
			RequestedPackage requestedPackage1 = new RequestedPackage();
			requestedPackage1.SequenceNumber = "1";

			requestedPackage1.Weight = new Weight();
			requestedPackage1.Weight.Units = WeightUnits.LB;
			requestedPackage1.Weight.Value = 25;

			request.RequestedShipment.RateRequestTypes = new RateRequestType[1];

			request.RequestedShipment.RequestedPackages = new RequestedPackage[] { requestedPackage1 };
			request.RequestedShipment.PackageCount = "1";

			request.RequestedShipment.InternationalDetail = new InternationalDetail();

			//Info needed for international customs clearing when shipping overseas ==> START
			//Optional DutiesPayment
			request.RequestedShipment.InternationalDetail.DutiesPayment = new Payment();
			request.RequestedShipment.InternationalDetail.DutiesPayment.PaymentType = PaymentType.SENDER;//defaults to RECIPIENT
			request.RequestedShipment.InternationalDetail.DutiesPayment.Payor = new Payor();
			request.RequestedShipment.InternationalDetail.DutiesPayment.Payor.AccountNumber = request.ClientDetail.AccountNumber;
			request.RequestedShipment.InternationalDetail.DutiesPayment.Payor.CountryCode = this._sender.Address.Country;

			request.RequestedShipment.InternationalDetail.CustomsValue = new Money();
			request.RequestedShipment.InternationalDetail.CustomsValue.Amount = 10;
			request.RequestedShipment.InternationalDetail.CustomsValue.Currency = this.FedExDefaultCurrency;

			request.RequestedShipment.InternationalDetail.DocumentContent = InternationalDocumentContentType.NON_DOCUMENTS;
			request.RequestedShipment.InternationalDetail.AdmissibilityPackageType = AdmissibilityPackageType.BOX;

			request.RequestedShipment.InternationalDetail.Commodities = new Commodity[] { new Commodity() };

			request.RequestedShipment.InternationalDetail.Commodities[0].NumberOfPieces = "1";
			request.RequestedShipment.InternationalDetail.Commodities[0].Description = "Stuffed Teddy Bear";
			request.RequestedShipment.InternationalDetail.Commodities[0].CountryOfManufacture = this._sender.Address.Country;
			request.RequestedShipment.InternationalDetail.Commodities[0].Quantity = "1";
			request.RequestedShipment.InternationalDetail.Commodities[0].QuantityUnits = "EA";
			request.RequestedShipment.InternationalDetail.Commodities[0].Weight = new Weight();
			request.RequestedShipment.InternationalDetail.Commodities[0].Weight.Units = WeightUnits.LB;
			request.RequestedShipment.InternationalDetail.Commodities[0].Weight.Value = 25;
			request.RequestedShipment.InternationalDetail.Commodities[0].UnitPrice = new Money();
			request.RequestedShipment.InternationalDetail.Commodities[0].UnitPrice.Amount = 10;
			request.RequestedShipment.InternationalDetail.Commodities[0].UnitPrice.Currency = this.FedExDefaultCurrency;
			//Info needed for international customs clearing when shipping overseas ==> END

			//Now set up labels to be printed.
			SetLabelSpecification(request);

			return ProcessShipment(request, destination);
		}

		/// <summary>
		/// FEDEX_GROUND with Auto POD and Signature Released Service Attributes
		/// </summary>
		public ShipmentResult USDomesticGround_AutoPOD_PrePaid()
		{
			// Ground shipment to a built-in address with two street lines, plus two customer
			// references and an indirect signature option. It does not use the domestic
			// destination.
			ProcessShipmentRequest request = CreateShipmentRequest();

			request.RequestedShipment = new RequestedShipment();
			request.RequestedShipment.ShipTimestamp = GetShipDate();

			//Neither Sat or Sun is a valid shipping date.
			if (request.RequestedShipment.ShipTimestamp.DayOfWeek == DayOfWeek.Saturday)
			{
				// Ground scenarios skip the Saturday marker and instead move weekend dates to the
				// following Monday, keeping the time of day. A Saturday gets 2 days added and a
				// Sunday gets 1; weekdays are unchanged.
				request.RequestedShipment.ShipTimestamp = request.RequestedShipment.ShipTimestamp.AddDays(2);
			}

			else if (request.RequestedShipment.ShipTimestamp.DayOfWeek == DayOfWeek.Sunday)
			{
				request.RequestedShipment.ShipTimestamp = request.RequestedShipment.ShipTimestamp.AddDays(1);
			}

			request.RequestedShipment.DropoffType = DropoffType.REGULAR_PICKUP;
			request.RequestedShipment.ServiceType = ServiceType.FEDEX_GROUND;
			request.RequestedShipment.PackagingType = PackagingType.YOUR_PACKAGING;

			request.RequestedShipment.TotalWeight = new Weight();
			request.RequestedShipment.TotalWeight.Value = 20;
			request.RequestedShipment.TotalWeight.Units = WeightUnits.LB;

			//Set up the sender.
			SetSenderInformation(request);

			//Set up the recipient.
			Design.Address destination = new Evolution.API.Design.Address("321 Ground Rd", "23 Fl. Room 301", "New York", "NY", "10042", "US");
			SetRecipientInformation(request, "Bob Smith", "(555) 010-0300 ", destination);

			//Optional PaymentType [REQUIRED if TotalWeight is not specified, in most cases...];
			//defaults to RECIPIENT
			SetSenderAsPayor(request);

			//Create the packages to ship.
			RequestedPackage requestedPackage1 = new RequestedPackage();
			requestedPackage1.SequenceNumber = "1";

			requestedPackage1.Weight = new Weight();
			requestedPackage1.Weight.Units = WeightUnits.LB;
			requestedPackage1.Weight.Value = 20;

			request.RequestedShipment.RateRequestTypes = new RateRequestType[1];

			request.RequestedShipment.RequestedPackages = new RequestedPackage[] { requestedPackage1 };
			request.RequestedShipment.PackageCount = "1";

			// Two references are attached to the package: a customer reference and an invoice
			// number, each identified by its reference type.
			request.RequestedShipment.RequestedPackages[0].CustomerReferences = new CustomerReference[] { new CustomerReference(), new CustomerReference() };

			request.RequestedShipment.RequestedPackages[0].CustomerReferences[0].CustomerReferenceType = CustomerReferenceType.CUSTOMER_REFERENCE;
			request.RequestedShipment.RequestedPackages[0].CustomerReferences[0].Value = "TestCustomer001";

			request.RequestedShipment.RequestedPackages[0].CustomerReferences[1].CustomerReferenceType = CustomerReferenceType.INVOICE_NUMBER;
			request.RequestedShipment.RequestedPackages[0].CustomerReferences[1].Value = "INV000001";

			//Optional SpecialServicesRequested; this will content for COD and SIGNATURE OPTIONS and HOLD_AT_LOCATION and .....
			request.RequestedShipment.RequestedPackages[0].SpecialServicesRequested = new PackageSpecialServicesRequested();

			// The SIGNATURE_OPTION entry in the type list is paired with the detail object that
			// names the INDIRECT signature option.
			request.RequestedShipment.RequestedPackages[0].SpecialServicesRequested.SpecialServiceTypes = new PackageSpecialServiceType[] { PackageSpecialServiceType.SIGNATURE_OPTION };
			request.RequestedShipment.RequestedPackages[0].SpecialServicesRequested.SignatureOptionDetail = new SignatureOptionDetail();
			request.RequestedShipment.RequestedPackages[0].SpecialServicesRequested.SignatureOptionDetail.OptionType = SignatureOptionType.INDIRECT;

			//Now set up labels to be printed.
			SetLabelSpecification(request);

			return ProcessShipment(request, destination);
		}

		/// <summary>
		/// FEDEX_GROUND with Automation Invoice Label requirements.
		/// </summary>
		public ShipmentResult USDomesticGround_PrePaid()
		{
			// Ground shipment with a customer reference and an invoice number but no signature
			// option. It goes to a built-in two-line address unless a domestic destination was
			// set.
			ProcessShipmentRequest request = CreateShipmentRequest();

			request.RequestedShipment = new RequestedShipment();
			request.RequestedShipment.ShipTimestamp = GetShipDate();

			//Neither Sat or Sun is a valid shipping date.
			if (request.RequestedShipment.ShipTimestamp.DayOfWeek == DayOfWeek.Saturday)
			{
				request.RequestedShipment.ShipTimestamp = request.RequestedShipment.ShipTimestamp.AddDays(2);
			}

			else if (request.RequestedShipment.ShipTimestamp.DayOfWeek == DayOfWeek.Sunday)
			{
				request.RequestedShipment.ShipTimestamp = request.RequestedShipment.ShipTimestamp.AddDays(1);
			}

			request.RequestedShipment.DropoffType = DropoffType.REGULAR_PICKUP;
			request.RequestedShipment.ServiceType = ServiceType.FEDEX_GROUND;
			request.RequestedShipment.PackagingType = PackagingType.YOUR_PACKAGING;

			request.RequestedShipment.TotalWeight = new Weight();
			request.RequestedShipment.TotalWeight.Value = 20;
			request.RequestedShipment.TotalWeight.Units = WeightUnits.LB;

			//Set up the sender.
			SetSenderInformation(request);

			//Set up the recipient.
			Design.Address destination;

			if (_domesticDestination == null)
			{
				destination = new Evolution.API.Design.Address("20 FedEx Parkway", "2 Fl. Suite 2001", "Kansas City", "MO", "64112", "US");
				SetRecipientInformation(request, "Bob Smith", "(555) 010-0300 ", destination);
			}
			else
			{
				destination = this._domesticDestination.Address;
				SetRecipientInformation(request, _domesticDestination.CompanyName, _domesticDestination.Name, _domesticDestination.Phone, _domesticDestination.Address);
			}

			//Optional PaymentType [REQUIRED if TotalWeight is not specified, in most cases...];
			//defaults to RECIPIENT
			SetSenderAsPayor(request);

			//Create the packages to ship.
			RequestedPackage requestedPackage1 = new RequestedPackage();
			requestedPackage1.SequenceNumber = "1";

			requestedPackage1.Weight = new Weight();
			requestedPackage1.Weight.Units = WeightUnits.LB;
			requestedPackage1.Weight.Value = 20;

			request.RequestedShipment.RateRequestTypes = new RateRequestType[1];

			request.RequestedShipment.RequestedPackages = new RequestedPackage[] { requestedPackage1 };
			request.RequestedShipment.PackageCount = "1";

			// The references are set through the request's array after the package is placed into
			// it. requestedPackage1 and RequestedPackages[0] are the same object.
			request.RequestedShipment.RequestedPackages[0].CustomerReferences = new CustomerReference[] { new CustomerReference(), new CustomerReference() };

			request.RequestedShipment.RequestedPackages[0].CustomerReferences[0].CustomerReferenceType = CustomerReferenceType.CUSTOMER_REFERENCE;
			request.RequestedShipment.RequestedPackages[0].CustomerReferences[0].Value = "TestCustomer001";

			request.RequestedShipment.RequestedPackages[0].CustomerReferences[1].CustomerReferenceType = CustomerReferenceType.INVOICE_NUMBER;
			request.RequestedShipment.RequestedPackages[0].CustomerReferences[1].Value = "INV000002";

			//Now set up labels to be printed.
			SetLabelSpecification(request);

			return ProcessShipment(request, destination);
		}

		/// <summary>
		/// GROUND_HOME_DELIVERY with AutoPOD & Signature Released service attributes.
		/// </summary>
		public ShipmentResult USDomesticGround_HomeDelivery_PrePaid_AutoPOD()
		{
			// Ground home delivery to a built-in residential address, with references and an
			// indirect signature option. It does not use the domestic destination.
			ProcessShipmentRequest request = CreateShipmentRequest();

			request.RequestedShipment = new RequestedShipment();
			request.RequestedShipment.ShipTimestamp = GetShipDate();

			//Neither Sat or Sun is a valid shipping date.
			if (request.RequestedShipment.ShipTimestamp.DayOfWeek == DayOfWeek.Saturday)
			{
				request.RequestedShipment.ShipTimestamp = request.RequestedShipment.ShipTimestamp.AddDays(2);
			}

			else if (request.RequestedShipment.ShipTimestamp.DayOfWeek == DayOfWeek.Sunday)
			{
				request.RequestedShipment.ShipTimestamp = request.RequestedShipment.ShipTimestamp.AddDays(1);
			}

			request.RequestedShipment.DropoffType = DropoffType.REGULAR_PICKUP;
			request.RequestedShipment.ServiceType = ServiceType.GROUND_HOME_DELIVERY;
			request.RequestedShipment.PackagingType = PackagingType.YOUR_PACKAGING;

			request.RequestedShipment.TotalWeight = new Weight();
			request.RequestedShipment.TotalWeight.Value = 20;
			request.RequestedShipment.TotalWeight.Units = WeightUnits.LB;

			//Set up the sender.
			SetSenderInformation(request);

			//Set up the recipient.
			Design.Address destination = new Evolution.API.Design.Address("321 Jay St.", string.Empty, "Brooklyn", "NY", "11201", "US");
			SetRecipientInformation(request, "Bob Smith", "(555) 010-0300 ", destination);
			// Marks the recipient as residential. This must come after SetRecipientInformation,
			// which creates a new Address and would otherwise discard the flag.
			// ResidentialSpecified must be true for the flag to be serialized.
			request.RequestedShipment.Recipient.Address.Residential = true;
			request.RequestedShipment.Recipient.Address.ResidentialSpecified = true;

			//Optional PaymentType [REQUIRED if TotalWeight is not specified, in most cases...];
			//defaults to RECIPIENT
			SetSenderAsPayor(request);

			//Create the packages to ship.
			RequestedPackage requestedPackage1 = new RequestedPackage();
			requestedPackage1.SequenceNumber = "1";

			requestedPackage1.Weight = new Weight();
			requestedPackage1.Weight.Units = WeightUnits.LB;
			requestedPackage1.Weight.Value = 20;

			//Optional Dimensions
			requestedPackage1.Dimensions = new Dimensions();
			requestedPackage1.Dimensions.Units = LinearUnits.IN;
			requestedPackage1.Dimensions.Height = "5";
			requestedPackage1.Dimensions.Width = "5";
			// The package dimensions are 5 x 5 x 108 inches, a long and narrow package, stated in
			// inches.
			requestedPackage1.Dimensions.Length = "108";

			requestedPackage1.CustomerReferences = new CustomerReference[] { new CustomerReference(), new CustomerReference() };

			requestedPackage1.CustomerReferences[0].CustomerReferenceType = CustomerReferenceType.CUSTOMER_REFERENCE;
			requestedPackage1.CustomerReferences[0].Value = "TestCustomer001";

			requestedPackage1.CustomerReferences[1].CustomerReferenceType = CustomerReferenceType.INVOICE_NUMBER;
			requestedPackage1.CustomerReferences[1].Value = "INV000003";

			//Optional SpecialServicesRequested; this will content for COD and SIGNATURE OPTIONS and HOLD_AT_LOCATION and .....
			requestedPackage1.SpecialServicesRequested = new PackageSpecialServicesRequested();

			requestedPackage1.SpecialServicesRequested.SpecialServiceTypes = new PackageSpecialServiceType[] { PackageSpecialServiceType.SIGNATURE_OPTION };
			requestedPackage1.SpecialServicesRequested.SignatureOptionDetail = new SignatureOptionDetail();
			requestedPackage1.SpecialServicesRequested.SignatureOptionDetail.OptionType = SignatureOptionType.INDIRECT;

			request.RequestedShipment.RateRequestTypes = new RateRequestType[1];

			request.RequestedShipment.RequestedPackages = new RequestedPackage[] { requestedPackage1 };
			request.RequestedShipment.PackageCount = "1";

			//Now set up labels to be printed.
			SetLabelSpecification(request);

			return ProcessShipment(request, destination);
		}

		/// <summary>
		/// GROUND_HOME_DELIVERY with the sender set as the payer.
		/// </summary>
		public ShipmentResult USDomesticGround_HomeDelivery_PrePaid()
		{
			// Ground home delivery without a signature option and with an overridable destination.
			// The sender payor is filled in inline, with the same effect as SetSenderAsPayor.
			ProcessShipmentRequest request = CreateShipmentRequest();

			request.RequestedShipment = new RequestedShipment();
			request.RequestedShipment.ShipTimestamp = GetShipDate();

			//Neither Sat or Sun is a valid shipping date.
			if (request.RequestedShipment.ShipTimestamp.DayOfWeek == DayOfWeek.Saturday)
			{
				request.RequestedShipment.ShipTimestamp = request.RequestedShipment.ShipTimestamp.AddDays(2);
			}

			else if (request.RequestedShipment.ShipTimestamp.DayOfWeek == DayOfWeek.Sunday)
			{
				request.RequestedShipment.ShipTimestamp = request.RequestedShipment.ShipTimestamp.AddDays(1);
			}

			request.RequestedShipment.DropoffType = DropoffType.REGULAR_PICKUP;
			request.RequestedShipment.ServiceType = ServiceType.GROUND_HOME_DELIVERY;
			request.RequestedShipment.PackagingType = PackagingType.YOUR_PACKAGING;

			request.RequestedShipment.TotalWeight = new Weight();
			request.RequestedShipment.TotalWeight.Value = 20;
			request.RequestedShipment.TotalWeight.Units = WeightUnits.LB;

			//Set up the sender.
			SetSenderInformation(request);

			//Set up the recipient.
			Design.Address destination;

			if (_domesticDestination == null)
			{
				destination = new Evolution.API.Design.Address("987 Main St.", string.Empty, "Boston", "MA", "02115", "US");
				SetRecipientInformation(request, "Bob Smith", "(555) 010-0300 ", destination);
			}
			else
			{
				destination = this._domesticDestination.Address;
				SetRecipientInformation(request, _domesticDestination.CompanyName, _domesticDestination.Name, _domesticDestination.Phone, _domesticDestination.Address);
			}

			// The residential flag applies to whichever address was chosen, including a
			// caller-supplied destination.
			request.RequestedShipment.Recipient.Address.Residential = true;
			request.RequestedShipment.Recipient.Address.ResidentialSpecified = true;

			//Optional PaymentType [REQUIRED if TotalWeight is not specified, in most cases...];
			request.RequestedShipment.ShippingChargesPayment = new Payment();
			// Same values as SetSenderAsPayor: payment type SENDER, the configured account number
			// and the sender's country.
			request.RequestedShipment.ShippingChargesPayment.PaymentType = PaymentType.SENDER;//defaults to RECIPIENT
			request.RequestedShipment.ShippingChargesPayment.Payor = new Payor();
			request.RequestedShipment.ShippingChargesPayment.Payor.AccountNumber = FedExAccountNumber;
			request.RequestedShipment.ShippingChargesPayment.Payor.CountryCode = _sender.Address.Country;

			//Create the packages to ship.
			RequestedPackage requestedPackage1 = new RequestedPackage();
			requestedPackage1.SequenceNumber = "1";

			requestedPackage1.Weight = new Weight();
			requestedPackage1.Weight.Units = WeightUnits.LB;
			requestedPackage1.Weight.Value = 20;

			//Optional Dimensions
			requestedPackage1.Dimensions = new Dimensions();
			requestedPackage1.Dimensions.Units = LinearUnits.IN;
			requestedPackage1.Dimensions.Height = "5";
			requestedPackage1.Dimensions.Width = "5";
			requestedPackage1.Dimensions.Length = "108";

			requestedPackage1.CustomerReferences = new CustomerReference[] { new CustomerReference(), new CustomerReference() };

			requestedPackage1.CustomerReferences[0].CustomerReferenceType = CustomerReferenceType.CUSTOMER_REFERENCE;
			requestedPackage1.CustomerReferences[0].Value = "TestCustomer001";

			requestedPackage1.CustomerReferences[1].CustomerReferenceType = CustomerReferenceType.INVOICE_NUMBER;
			requestedPackage1.CustomerReferences[1].Value = "INV000004";

			request.RequestedShipment.RateRequestTypes = new RateRequestType[1];

			request.RequestedShipment.RequestedPackages = new RequestedPackage[] { requestedPackage1 };
			request.RequestedShipment.PackageCount = "1";

			//Now set up labels to be printed.
			SetLabelSpecification(request);

			return ProcessShipment(request, destination);
		}

		#endregion

		#region Other Cases

		/// <summary>
		/// Voids a shipment.
		/// </summary>
		public VoidShipmentResult VoidShipment(string referenceNo)
		{
			// An empty reference number is rejected locally with a single error message, and the
			// service is not called.
			if(Caltanex.Validation.Empty(referenceNo))
			{
				VoidShipmentResult vsr = new VoidShipmentResult();
				vsr.ErrorMessages.Add("The reference number of the shipment cannot be empty.");

				return vsr;
			}

			// The delete request carries the same credentials, account and meter as the shipment
			// requests, under its own transaction label.
			DeleteShipmentRequest deleteRequest = new Evolution.API.ShippingServices.FedEx.ShipService_v5.DeleteShipmentRequest();

			deleteRequest.WebAuthenticationDetail = new WebAuthenticationDetail();

			deleteRequest.WebAuthenticationDetail.UserCredential = new WebAuthenticationCredential();

			deleteRequest.WebAuthenticationDetail.UserCredential.Key = FedExServiceKey;
			deleteRequest.WebAuthenticationDetail.UserCredential.Password = FedExServicePassword;

			deleteRequest.ClientDetail = new ClientDetail();

			deleteRequest.ClientDetail.AccountNumber = FedExAccountNumber;
			deleteRequest.ClientDetail.MeterNumber = FedExMeterNumber;

			deleteRequest.TransactionDetail = new TransactionDetail();
			deleteRequest.TransactionDetail.CustomerTransactionId = "Delete Shipment";

			deleteRequest.Version = new VersionId();

			deleteRequest.TrackingNumber = referenceNo;
			// Asks for deletion of all packages under the given tracking number.
			deleteRequest.DeletionControl = Evolution.API.ShippingServices.FedEx.ShipService_v5.DeletionControlType.DELETE_ALL_PACKAGES;

			VoidShipmentResult result = new VoidShipmentResult();

			try
			{
				// The service proxy is disposed when the block ends, including on the early return
				// after a successful reply.
				using (ShipService ship = new ShipService())
				{
					if (ShippingServiceBase.GetConfigurationSetting(_config, "FedEx.UseTestServer", true))
					{
						ship.Url = "https://gatewaybeta.fedex.com:443/web-services";
					}
					else
					{
						ship.Url = "https://gateway.fedex.com:443/web-services";
					}

					ShipmentReply reply = ship.deleteShipment(deleteRequest);

					// A reply below ERROR severity returns the result with no messages. Only ERROR
					// or FAILURE replies add one message per notification.
					if (reply.HighestSeverity != NotificationSeverityType.ERROR && reply.HighestSeverity != NotificationSeverityType.FAILURE)
						return result;

					foreach (Notification error in reply.Notifications)
					{
						result.ErrorMessages.Add(string.Format("There was an error voiding the shipment.{0}Severity: {1}\tMessage: {2}\tSource: {3}\tErrorCode: {4}", Environment.NewLine, error.Severity, error.Message, error.Source, error.Code));
					}
				}
			}
			catch (System.Web.Services.Protocols.SoapException se)
			{
				// Exceptions are recorded in the result rather than rethrown, using the same
				// message prefix as the shipment path, so callers check ErrorMessages to tell
				// success from failure.
				result.ErrorMessages.Add("Error scheduling shipment." + Environment.NewLine + se.ToString());
			}
			catch (Exception ex)
			{
				result.ErrorMessages.Add("Error scheduling shipment." + Environment.NewLine + ex.ToString());
			}

			return result;
		}

		#endregion

		#endregion
	}
}
