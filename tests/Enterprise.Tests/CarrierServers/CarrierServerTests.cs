using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using Caltanex.Text;
using Evolution.API;
using Evolution.API.Accounting;
using Evolution.API.Design;
using Evolution.API.ShippingServices;
using Evolution.API.ShippingServices.Shipments;
using Xunit;
using PurolatorDocuments = Evolution.API.ShippingServices.Purolator.ShippingDocumentsService_v1;
using static Enterprise.Tests.Evolution.Domains;

namespace Enterprise.Tests.CarrierServers
{
	/// <summary>
	/// The carrier plug-ins against their stand-ins (stubs/CarrierServers, which its start.sh starts;
	/// .ci/run runs it first). Each plug-in is loaded by its type name, as Evolution.API loads it,
	/// with its settings rows in the database (the SQL Server stand-in): the defaults it makes, the
	/// credentials and its server-URL setting pointing at the stand-in. Rates go through ARTools,
	/// shipments through ScheduleShipmentManager. ApplicationSettings is static, so each case runs in
	/// an AppDomain of its own configured as a web site on the database stand-in.
	/// </summary>
	public class CarrierServerTests
	{
		static readonly string StandIn = "http://127.0.0.1:" + Env("CARRIER_STANDIN_PORT", "8780");
		static readonly string CanadaPost = "http://127.0.0.1:" + Env("CARRIER_STANDIN_CANADAPOST_PORT", "30000");

		static readonly string Atlanta = new Address("55 Glenlake Pkwy", "", "Atlanta", "GA", "30328", "US").FullAddress;
		static readonly string Denver = new Address("1 Broadway", "", "Denver", "CO", "80203", "US").FullAddress;
		static readonly string Toronto = new Address("100 Queen St W", "", "Toronto", "ON", "M5H 2N2", "CA").FullAddress;
		static readonly string Ottawa = new Address("111 Wellington St", "", "Ottawa", "ON", "K1A 0A9", "CA").FullAddress;
		static readonly string Paris = new Address("5 Avenue Anatole France", "", "Paris", "", "75007", "FR").FullAddress;

		/// <summary>
		/// The plug-in of a ServiceObjectType ("Type, Assembly"), created as ARTools creates it from
		/// the assemblies already loaded.
		/// </summary>
		static IShippingService Plugin(string serviceObjectType)
		{
			string[] split = serviceObjectType.Split(',');
			Assembly.Load(split[1].Trim());
			Type type = AppDomain.CurrentDomain.GetAssemblies().Where(a => a.GetName().Name == split[1].Trim())
				.Select(a => a.GetType(split[0].Trim(), true, true)).First();
			return (IShippingService)Activator.CreateInstance(type);
		}

		/// <summary>
		/// Stores the plug-in's default settings, with the given key/value pairs set or added, as
		/// the rows of a new shipping service; its ID.
		/// </summary>
		static Guid StoreSettings(IShippingService plugin, IDbConnection con, IList<string> pairs)
		{
			Guid id = Guid.NewGuid();
			DataTable settings = plugin.CreateDefaultConfiguration(id);
			for (int i = 0; i + 1 < pairs.Count; i += 2)
				if (ShippingServiceBase.SetConfigurationSetting(settings, pairs[i], pairs[i + 1]).Length == 0)
					settings.Rows.Add(Guid.NewGuid(), DateTime.UtcNow, Guid.Empty, id, pairs[i], pairs[i], pairs[i + 1], 0, false);
			foreach (DataRow row in settings.Rows)
				Database.SaveRecordToDB("ShippingServiceSettings", (Guid)row["ID"], con, Field("ShippingServiceID", id),
					Field("PropertyName", row["PropertyName"]), Field("FriendlyName", row["FriendlyName"]), Field("Value", row["Value"]),
					Field("DataType", row["DataType"]), Field("UserEditable", row["UserEditable"]));
			return id;
		}

		static void Forget(Guid serviceId, IDbConnection con)
		{
			Database.ExecuteCmd("DELETE FROM ShippingServiceSettings WHERE ShippingServiceID = @ID", con, new DBParam("ID", serviceId));
			Database.ExecuteCmd("DELETE FROM ShippingMethods WHERE ShippingServiceID = @ID", con, new DBParam("ID", serviceId));
		}

		/// <summary>
		/// In: ServiceObjectType, service type, warehouse address, ship-to address, pounds of the
		/// first and the second order, then setting pairs. Out: cost, valid and message of each order.
		/// </summary>
		static void QuoteTwoOrders()
		{
			string[] input = In;
			IShippingService plugin = Plugin(input[0]);
			Guid serviceId;
			using (IDbConnection con = ApplicationSettings.Connection)
				serviceId = StoreSettings(plugin, con, input.Skip(6).ToList());
			var output = new List<string>();
			try
			{
				var method = new ShippingMethod { ServiceTypeID = new Guid(input[1]), ShippingService = new ShippingService { ID = serviceId, ServiceObjectType = input[0] } };
				var order = new Order { _Updating = true, Contact = new Contact(), CompanyDivision = new CompanyDivision(), Warehouse = new Warehouse { Address = input[2] },
					ShipToAddress = input[3], ShippingMethod = method, SubTotal = 40m };
				foreach (string pounds in new[] { input[4], input[5] })
				{
					ShippingMethodWithCost cost = ARTools.ReturnShippingMethodWithCost(order, new IARObjectDetail[] { new OrderDetail() },
						new UnitWeight().Add(WeightUnits.Pounds, decimal.Parse(pounds)));
					output.Add(cost.Cost.ToString(System.Globalization.CultureInfo.InvariantCulture));
					output.Add(cost.IsValid.ToString());
					output.Add(cost.ErrorMessage ?? "");
				}
			}
			catch (Exception e)
			{
				output.Add(e.ToString());
			}
			finally
			{
				using (IDbConnection con = ApplicationSettings.Connection)
					Forget(serviceId, con);
			}
			Out(output.ToArray());
		}

		/// <summary>A quote for 3 lb and for 12 lb: both come back, and the heavier costs more.</summary>
		static void AssertRateFollowsWeight(string serviceObjectType, Guid serviceType, string from, string to, params string[] settings)
		{
			string[] got = RunInDomain(Evolution.Domains.StandIn, QuoteTwoOrders, new[] { serviceObjectType, serviceType.ToString(), from, to, "3", "12" }.Concat(settings).ToArray());
			Assert.True(got.Length == 6, string.Join(" | ", got));
			Assert.True(got[1] == "True" && got[4] == "True", string.Join(" | ", got));
			decimal light = decimal.Parse(got[0], System.Globalization.CultureInfo.InvariantCulture);
			decimal heavy = decimal.Parse(got[3], System.Globalization.CultureInfo.InvariantCulture);
			Assert.True(light > 0 && heavy > light, string.Join(" | ", got));
		}

		const string Ups = "Evolution.API.ShippingServices.UPSShippingService, Evolution.API.ShippingServices";
		const string Usps = "Evolution.API.ShippingServices.USPSShippingService, Evolution.API.ShippingServices";
		const string FedEx = "Evolution.API.ShippingServices.FedExShippingService, Evolution.API.ShippingServices";
		const string CanadaPostType = "Evolution.API.ShippingServices.CanadaPostShippingService, Evolution.API.ShippingServices";
		const string PeriShip = "Evolution.API.ShippingServices.PeriShipShippingService, Evolution.API.ShippingServices";
		const string Endicia = "Evolution.API.ShippingServices.EndiciaShippingService, Evolution.API.ShippingServices";
		const string Purolator = "Evolution.API.ShippingServices.PurolatorShippingService, Evolution.API.ShippingServices";
		const string DhlUs = "Evolution.API.ShippingServices.DHLUSShippingService, Evolution.API.ShippingServices";

		string[] UpsSettings { get { return new[] { UPSShippingService.ConfigKey_AccountNo, "A1B2C3", UPSShippingService.ConfigKey_XMLAccessKey, "KEY1", UPSShippingService.ConfigKey_UserId, "shipper", UPSShippingService.ConfigKey_Password, "secret", UPSShippingService.ConfigKey_ServerUrl, StandIn }; } }
		string[] FedExSettings { get { return new[] { FedExShippingService.ConfigKey_AccountNumber, "510087000", FedExShippingService.ConfigKey_MeterNumber, "118500000", FedExShippingService.ConfigKey_ServiceKey, "KEY", FedExShippingService.ConfigKey_ServicePassword, "secret", FedExShippingService.ConfigKey_ServerUrl, StandIn }; } }
		string[] PurolatorSettings { get { return new[] { PurolatorShippingService.ConfigKey_AccountNo, "9999999999", PurolatorShippingService.ConfigKey_developerKey, "devkey", PurolatorShippingService.ConfigKey_Password, "secret", PurolatorShippingService.ConfigKey_ServerUrl, StandIn }; } }

		[Fact]
		public void UpsRateFollowsWeight()
		{
			AssertRateFollowsWeight(Ups, UPSShippingService.ServiceTypes.Ground, Atlanta, Denver, UpsSettings);
		}

		[Fact]
		public void UspsDomesticRateFollowsWeight()
		{
			AssertRateFollowsWeight(Usps, USPSShippingService.ServiceTypes.Priority, Atlanta, Denver, USPSShippingService.ConfigKey_UserId, "USER1", USPSShippingService.ConfigKey_ServerUrl, StandIn);
		}

		[Fact]
		public void UspsInternationalRateFollowsWeight()
		{
			AssertRateFollowsWeight(Usps, USPSShippingService.ServiceTypes.PriorityMailInternational_Package, Atlanta, Paris, USPSShippingService.ConfigKey_UserId, "USER1", USPSShippingService.ConfigKey_ServerUrl, StandIn);
		}

		[Fact]
		public void FedExRateFollowsWeight()
		{
			AssertRateFollowsWeight(FedEx, FedExShippingService.ServiceTypes.FedEx_Ground, Atlanta, Denver, FedExSettings);
		}

		[Fact]
		public void CanadaPostRateFollowsWeight()
		{
			AssertRateFollowsWeight(CanadaPostType, CanadaPostShippingService.ServiceTypes.Expedited, Toronto, Ottawa, "MerchantId", "CPC_DEMO_XML", "ProductionUrl", CanadaPost);
		}

		[Fact]
		public void PeriShipRateFollowsWeight()
		{
			AssertRateFollowsWeight(PeriShip, PeriShipShippingService.ServiceTypes.ExpressSaver, Atlanta, Denver, PeriShipShippingService.ConfigKey_ShipperID, "SHIP1",
				PeriShipShippingService.ConfigKey_Password, "p+ss&word", PeriShipShippingService.ConfigKey_ShipperZip, "30328", PeriShipShippingService.ConfigKey_ServerUrl, StandIn);
		}

		[Fact]
		public void EndiciaRateFollowsWeight()
		{
			AssertRateFollowsWeight(Endicia, EndiciaShippingService.ServiceTypes.Priority, Atlanta, Denver, EndiciaShippingService.ConfigKey_AccountId, "700" + Guid.NewGuid().ToString("N").Substring(0, 6),
				EndiciaShippingService.ConfigKey_Passphrase, "first phrase", EndiciaShippingService.ConfigKey_ServerUrl, StandIn);
		}

		[Fact]
		public void PurolatorRateFollowsWeight()
		{
			AssertRateFollowsWeight(Purolator, PurolatorShippingService.ServiceTypes.purolatorExpress, Toronto, Ottawa, PurolatorSettings);
		}

		/// <summary>The labels' sizes: "WIDTHxHEIGHT" each, "-" for a label without an image.</summary>
		static string Sizes(IEnumerable<Image> images)
		{
			return string.Join(",", images.Select(i => i == null ? "-" : i.Width + "x" + i.Height));
		}

		/// <summary>
		/// Purolator's labels come from its documents service, each at the URL of a completed
		/// document, as its label document fetches them.
		/// </summary>
		static IEnumerable<Image> PurolatorLabels(PurolatorShippingService service, string pin)
		{
			var request = new PurolatorDocuments.GetDocumentsRequestContainer
			{
				DocumentCriterium = new[] { new PurolatorDocuments.DocumentCriteria { PIN = new PurolatorDocuments.PIN { Value = pin } } }
			};
			PurolatorDocuments.GetDocumentsResponseContainer documents = service.CreateShippingDocumentsService().GetDocuments(request);
			using (var web = new WebClient())
				foreach (PurolatorDocuments.Document document in documents.Documents)
					foreach (PurolatorDocuments.DocumentDetail detail in document.DocumentDetails.Where(d => d.DocumentStatus == PurolatorDocuments.DocumentStatus.Completed))
						yield return Image.FromStream(new MemoryStream(web.DownloadData(detail.URL)));
		}

		/// <summary>
		/// In: ServiceObjectType, service type, warehouse address, ship-to address, pounds, postage to
		/// buy first (Endicia) or "", then setting pairs. The shipping method is stored with the
		/// settings; the manager makes the shipment information from it, checks and processes the
		/// shipment, then voids it twice. Out: valid and its errors, the reference number, charge,
		/// errors and label sizes, the first void's errors, the second void's errors.
		/// </summary>
		static void ShipThenVoidTwice()
		{
			string[] input = In;
			IShippingService plugin = Plugin(input[0]);
			var output = new List<string>();
			using (IDbConnection con = ApplicationSettings.Connection)
			{
				Guid serviceId = StoreSettings(plugin, con, input.Skip(6).ToList());
				Guid methodId = Database.SaveRecordToDB("ShippingMethods", Guid.NewGuid(), con, Field("CompanyDivisionID", Guid.NewGuid()),
					Field("Name", "stand-in"), Field("ServiceTypeID", new Guid(input[1])), Field("ShippingServiceID", serviceId));
				try
				{
					IShippingService service = plugin.Initialize(serviceId, con);
					if (input[5] != "")
						output.Add(((EndiciaShippingService)service).PurchasePostage(decimal.Parse(input[5])).Status.ToString());
					var manager = new ScheduleShipmentManager(methodId, service);
					ShipmentInformation shipment = manager.CreateShipmentInformation(con);
					shipment.OrderNo = "A100";
					shipment.ShipmentDate = DateTime.Today;
					shipment.SenderName = "Ann Sender";
					shipment.SenderCompanyName = "Sender Ltd";
					shipment.SenderPhone = "404-555-0100";
					shipment.SenderAddress = new Address(input[2]);
					shipment.ReceiverName = "Bob Receiver";
					shipment.ReceiverPhone = "303-555-0199";
					shipment.ReceiverAddress = new Address(input[3]);
					shipment.CreateAndAddPackage().Weight = new UnitWeight().Add(WeightUnits.Pounds, decimal.Parse(input[4]));

					output.Add(manager.ValidateShipmentInformation(shipment) + ":" + manager.ErrorMessagesToString(" | "));
					ShipmentResult result = manager.ProcessShipment(shipment);
					output.Add(result.ReferenceNo ?? "");
					output.Add(result.TotalCharge.ToString(System.Globalization.CultureInfo.InvariantCulture));
					output.Add(string.Join(" | ", result.ErrorMessages));
					output.Add(service is PurolatorShippingService
						? Sizes(PurolatorLabels((PurolatorShippingService)service, result.ReferenceNo))
						: Sizes((result.GetLabelImages() ?? new ShippingLabel[0]).Select(l => l.Image)));
					output.Add(string.Join(" | ", manager.VoidShipment(result).ErrorMessages));
					output.Add(string.Join(" | ", manager.VoidShipment(result).ErrorMessages));
				}
				catch (Exception e)
				{
					output.Add(e.ToString());
				}
				finally
				{
					Forget(serviceId, con);
				}
			}
			Out(output.ToArray());
		}

		/// <summary>
		/// A shipment gets a tracking number and a label image of the stand-in's size; its void goes
		/// through, and a second void of the same number is refused.
		/// </summary>
		static string[] AssertShipsAndVoidsOnce(string serviceObjectType, Guid serviceType, string from, string to, string postage, params string[] settings)
		{
			string[] got = RunInDomain(Evolution.Domains.StandIn, ShipThenVoidTwice, new[] { serviceObjectType, serviceType.ToString(), from, to, "4", postage }.Concat(settings).ToArray());
			string all = string.Join(" || ", got);
			int at = postage == "" ? 0 : 1;
			Assert.True(got.Length == at + 7, all);
			Assert.True(got[at] == "True:", all);
			Assert.False(string.IsNullOrEmpty(got[at + 1]), all);
			Assert.True(got[at + 3] == "", all);
			Assert.True(got[at + 4].StartsWith("400x600"), all);
			Assert.True(got[at + 5] == "", all);
			Assert.True(got[at + 6] != "", all);
			return got;
		}

		[Fact]
		public void UpsShipmentGetsALabelAndVoidsOnce()
		{
			AssertShipsAndVoidsOnce(Ups, UPSShippingService.ServiceTypes.Ground, Atlanta, Denver, "", UpsSettings);
		}

		[Fact]
		public void FedExShipmentGetsALabelAndVoidsOnce()
		{
			AssertShipsAndVoidsOnce(FedEx, FedExShippingService.ServiceTypes.FedEx_Ground, Atlanta, Denver, "", FedExSettings);
		}

		[Fact]
		public void PurolatorShipmentGetsALabelAndVoidsOnce()
		{
			AssertShipsAndVoidsOnce(Purolator, PurolatorShippingService.ServiceTypes.purolatorExpress, Toronto, Ottawa, "", PurolatorSettings);
		}

		[Fact]
		public void DhlUsShipmentGetsALabelAndVoidsOnce()
		{
			AssertShipsAndVoidsOnce(DhlUs, DHLUSShippingService.ServiceTypes.Ground, Atlanta, Denver, "", DHLUSShippingService.ConfigKey_AccountNumber, "960000000",
				DHLUSShippingService.ConfigKey_DomesticShippingKey, "KEY", DHLUSShippingService.ConfigKey_TestServiceUrl, StandIn + "/dhlus");
		}

		/// <summary>
		/// Endicia: postage bought for the account pays for the label, and the refund of the label
		/// (its void) goes through once.
		/// </summary>
		[Fact]
		public void EndiciaLabelIsPaidFromBoughtPostageAndRefundedOnce()
		{
			AssertShipsAndVoidsOnce(Endicia, EndiciaShippingService.ServiceTypes.Priority, Atlanta, Denver, "50", EndiciaShippingService.ConfigKey_AccountId, "700" + Guid.NewGuid().ToString("N").Substring(0, 6),
				EndiciaShippingService.ConfigKey_Passphrase, "first phrase", EndiciaShippingService.ConfigKey_ServerUrl, StandIn);
		}

		/// <summary>
		/// An account without postage gets no label: the carrier's message comes back and there is
		/// no tracking number to void.
		/// </summary>
		[Fact]
		public void EndiciaLabelWithoutPostageIsRefused()
		{
			string[] got = RunInDomain(Evolution.Domains.StandIn, ShipThenVoidTwice, Endicia, EndiciaShippingService.ServiceTypes.Priority.ToString(), Atlanta, Denver, "4", "",
				EndiciaShippingService.ConfigKey_AccountId, "702" + Guid.NewGuid().ToString("N").Substring(0, 6), EndiciaShippingService.ConfigKey_Passphrase, "first phrase",
				EndiciaShippingService.ConfigKey_ServerUrl, StandIn);
			string all = string.Join(" || ", got);
			Assert.True(got.Length == 7, all);
			Assert.True(got[1] == "" && got[4] == "", all);
			Assert.True(got[3].StartsWith("Insufficient postage"), all);
			Assert.True(got[5] != "", all);
		}

		/// <summary>
		/// In: account ID. Out: the account status with the first pass phrase, the change's error
		/// text, the status with the stored (old) pass phrase, and with the new one stored.
		/// </summary>
		static void ChangePassphrase()
		{
			IShippingService plugin = Plugin(Endicia);
			var output = new List<string>();
			using (IDbConnection con = ApplicationSettings.Connection)
			{
				Guid serviceId = StoreSettings(plugin, con, new[] { EndiciaShippingService.ConfigKey_AccountId, In[0],
					EndiciaShippingService.ConfigKey_Passphrase, "first phrase", EndiciaShippingService.ConfigKey_ServerUrl, StandIn });
				try
				{
					var endicia = (EndiciaShippingService)plugin.Initialize(serviceId, con);
					output.Add(endicia.GetAccountStatus().Status.ToString());
					output.Add(endicia.ChangePassphrase("second phrase"));
					output.Add(endicia.GetAccountStatus().Status.ToString());
					// the new pass phrase saved, as the change-pass-phrase form saves it
					Database.ExecuteCmd("UPDATE ShippingServiceSettings SET Value = @Value WHERE ShippingServiceID = @ID AND PropertyName = @Name", con,
						new DBParam("Value", "second phrase"), new DBParam("ID", serviceId), new DBParam("Name", EndiciaShippingService.ConfigKey_Passphrase));
					output.Add(((EndiciaShippingService)plugin.Initialize(serviceId, con)).GetAccountStatus().Status.ToString());
				}
				catch (Exception e)
				{
					output.Add(e.ToString());
				}
				finally
				{
					Forget(serviceId, con);
				}
			}
			Out(output.ToArray());
		}

		[Fact]
		public void EndiciaPassphraseChangeTakesTheOldOneAway()
		{
			string[] got = RunInDomain(Evolution.Domains.StandIn, ChangePassphrase, "700" + Guid.NewGuid().ToString("N").Substring(0, 6));
			Assert.True(got.Length == 4, string.Join(" || ", got));
			Assert.Equal("0", got[0]);
			Assert.Equal("", got[1]);
			Assert.NotEqual("0", got[2]);
			Assert.Equal("0", got[3]);
		}
	}
}
