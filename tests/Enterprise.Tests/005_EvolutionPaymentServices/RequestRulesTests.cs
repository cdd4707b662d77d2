/*
 * Checks that the shared ExecuteQueryStringRequest delivers a UTF-8 body byte for byte to a real
 * local HTTP listener, and that ProtxDirectService.ValidateCardNumber accepts Luhn-valid numbers
 * and rejects ones changed in the check digit.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Evolution.PaymentServices;
using Xunit;

namespace Enterprise.Tests.PaymentServices
{
	/// <summary>
	/// The rules every request rests on: how PaymentService posts a body, and the card checks a
	/// service makes before anything is sent.
	/// </summary>
	public class RequestRulesTests
	{
		/// <summary>The Fake service posting through the shared ExecuteQueryStringRequest.</summary>
		class PostingFake : FakePaymentService
		{
			/// <summary>
			/// Exposes the protected ExecuteQueryStringRequest so the test can call it directly.
			/// </summary>
			public PaymentResponse Post(string url, string body) { return ExecuteQueryStringRequest(url, body); }
		}

		[Fact]
		public void PostedBodyArrivesWholeWhenItHoldsCharactersOfSeveralBytes()
		{
			// Binding to port 0 yields a free loopback port, which is released before HttpListener
			// takes it.
			var probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			string prefix = "http://127.0.0.1:" + port + "/";
			using (var listener = new HttpListener())
			{
				listener.Prefixes.Add(prefix);
				listener.Start();
				Task gateway = Task.Run(() =>
				{
					HttpListenerContext context = listener.GetContext();
					string received = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
					// The echo comes back as ReasonText, so any lost or altered byte shows in the
					// comparison below.
					byte[] reply = Encoding.UTF8.GetBytes("Success=True&ReasonText=" + Uri.EscapeDataString(received));
					context.Response.ContentLength64 = reply.Length;
					context.Response.OutputStream.Write(reply, 0, reply.Length);
					context.Response.Close();
				});

				// ë, Ñ, ú and ñ each take two bytes in UTF-8, so the body is four bytes longer
				// than its character count; a length counted in characters would cut off its end.
				PaymentResponse response = new PostingFake().Post(prefix, "<ewaygateway><ewayCustomerFirstName>Zoë Ñúñez</ewayCustomerFirstName></ewaygateway>");

				Assert.True(gateway.Wait(10000));
				Assert.Equal("<ewaygateway><ewayCustomerFirstName>Zoë Ñúñez</ewayCustomerFirstName></ewaygateway>", response.ReasonText);
			}
		}

		[Theory]
		[InlineData("JCB", "3530111333300000", true)]
		[InlineData("JCB", "3566002020360505", true)]
		[InlineData("DC", "30569309025904", true)]
		[InlineData("SOLO", "6334580500000000", true)]
		[InlineData("JCB", "3530111333300001", false)]
		[InlineData("DC", "30569309025905", false)]
		public void ProtxChecksCardNumbersByTheLuhnRule(string cardType, string cardNumber, bool valid)
		{
			Assert.Equal(valid, ProtxDirectService.ValidateCardNumber(cardType, cardNumber));
		}
	}
}
