using System;
using System.Data;
using System.IO;
using Caltanex.Text;
using Evolution.API;
using Evolution.Web.Services;
using Evolution.Web.Services.wsUpdate;
using Microsoft.Web.Services3;
using Xunit;
using static Enterprise.Tests.Evolution.Domains;

namespace Enterprise.Tests.CarrierServers
{
	/// <summary>
	/// The updater's log-in to the update service, which is the product's licence check, against the
	/// stand-in in stubs/CarrierServers (a licence server's stand-in refuses every log-in).
	/// </summary>
	public class UpdateServiceTests
	{
		static readonly string Server = "http://127.0.0.1:" + Env("CARRIER_STANDIN_PORT", "8780") + "/evolutionupdate.asmx";

		/// <summary>
		/// The log-in with an office's user and key through the secured proxy is refused by the
		/// stand-in: its answer carries no signature, so the proxy rejects it (the updater reports
		/// that the CD key is not activated or the subscription has expired; the updater's own run is
		/// WebServicesTests.UpdaterIsRefusedAtTheUpdateServiceLogIn).
		/// </summary>
		[Fact]
		public void UpdaterIsRefusedItsLogIn()
		{
			EvolutionUpdate service = Helpers.CreateWebService(new EvolutionUpdate(), "office1", "office key");
			service.Url = Server;
			var refused = Assert.Throws<ResponseProcessingException>(() => service.Login("office1", "office key", UpdateType.WebServer, DateTime.UtcNow));
			Assert.Equal("Security requirements are not satisfied because the security header is not present in the incoming message.", refused.InnerException.Message);
		}
	}
}
