using System;
using System.Collections.Generic;
using System.Data;
using Evolution.PaymentServices;

namespace Enterprise.Tests.PaymentServices
{
	/// <summary>
	/// The gateway's side for the services that post through PaymentService.ExecuteQueryStringRequest:
	/// it keeps the URL and body of each request a service sends (Url and Body: the first) and answers
	/// with Reply (or what Answer gives for the body), which the service parses as it would the
	/// gateway's reply.
	/// </summary>
	class Wire
	{
		public string Reply;
		public Func<string, string> Answer;
		public readonly List<string> Urls = new List<string>(), Bodies = new List<string>();
		public string Url { get { return Urls[0]; } }
		public string Body { get { return Bodies[0]; } }

		public string Post(string url, string body)
		{
			Urls.Add(url);
			Bodies.Add(body);
			return Answer != null ? Answer(body) : Reply;
		}
	}

	static class Gateways
	{
		/// <summary>
		/// The service with its default settings, the values given set over them (key, value, ...),
		/// and a fresh request, as the program sets one up before the Set* calls.
		/// </summary>
		public static T Configured<T>(T service, params string[] settings) where T : PaymentService
		{
			DataTable table = service.CreateDefaultConfiguration();
			for (int i = 0; i < settings.Length; i += 2)
			{
				DataRow row = PaymentService.GetConfigurationRow(table, settings[i]);
				if (row == null) PaymentService.AddNewConfigurationRow(Guid.Empty, table, settings[i], settings[i], settings[i + 1]);
				else row["Value"] = settings[i + 1];
			}
			service.SetConfigurationTable(table);
			service.RefreshQueryProperties(string.Empty);
			return service;
		}

		/// <summary>The fields of a name=value body, as the gateway reads them.</summary>
		public static PropertyBag Form(string body)
		{
			return new PropertyBag(body);
		}
	}

	class WiredProtx : ProtxDirectService
	{
		public readonly Wire Wire = new Wire();
		protected override PaymentResponse ExecuteQueryStringRequest(string submitUrl, string postData) { return ParseServiceResponseString(Wire.Post(submitUrl, postData)); }
	}

	class WiredYesPay : YesPayService
	{
		public readonly Wire Wire = new Wire();
		protected override PaymentResponse ExecuteQueryStringRequest(string submitUrl, string postData) { return ParseServiceResponseString(Wire.Post(submitUrl, postData)); }
	}

	class WiredEWay : eWayPaymentService
	{
		public readonly Wire Wire = new Wire();
		protected override PaymentResponse ExecuteQueryStringRequest(string submitUrl, string postData) { return ParseServiceResponseString(Wire.Post(submitUrl, postData)); }
	}

	class WiredAuthorizeNet : AuthorizeNetAIMService
	{
		public readonly Wire Wire = new Wire();
		protected override PaymentResponse ExecuteQueryStringRequest(string submitUrl, string postData) { return ParseServiceResponseString(Wire.Post(submitUrl, postData)); }
	}

	class WiredPayPal : PayPalProService
	{
		public readonly Wire Wire = new Wire();
		protected override PaymentResponse ExecuteQueryStringRequest(string submitUrl, string postData) { return ParseServiceResponseString(Wire.Post(submitUrl, postData)); }
	}

	class WiredBeanStream : BeanStreamAIMService
	{
		public readonly Wire Wire = new Wire();
		protected override PaymentResponse ExecuteQueryStringRequest(string submitUrl, string postData) { return ParseServiceResponseString(Wire.Post(submitUrl, postData)); }
	}

	class WiredGlobalCollect : GlobalCollectWebCollectService
	{
		public readonly Wire Wire = new Wire();
		protected override PaymentResponse ExecuteQueryStringRequest(string submitUrl, string postData) { return ParseServiceResponseString(Wire.Post(submitUrl, postData)); }
	}
}
