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
	/// stand-in in stubs/CarrierServers (a licence server's stand-in refuses every log-in). The
	/// office's update server is the database setting UpdateServerLocation; ApplicationSettings is
	/// static, so the case runs in an AppDomain configured as a web site on the database stand-in.
	/// </summary>
	public class UpdateServiceTests
	{
		static readonly string Server = "http://127.0.0.1:" + Env("CARRIER_STANDIN_PORT", "8780") + "/evolutionupdate.asmx";

		/// <summary>In: the update server's URL, stored as the office's setting. Out: "logged in", or the error.</summary>
		static void LogIn()
		{
			string[] output;
			using (IDbConnection con = ApplicationSettings.Connection)
			{
				Guid server = Guid.NewGuid(), fromVendor = Guid.NewGuid();
				Database.SaveRecordToDB("Settings", server, con, Field("Name", "UpdateServerLocation"), Field("Value", In[0]));
				Database.SaveRecordToDB("Settings", fromVendor, con, Field("Name", "UpdateFromCaltanex"), Field("Value", "False"));
				try
				{
					bool useVendor = false;
					EvolutionUpdate service = Update.GetUpdateService(ref useVendor, UpdateType.WebServer, con);
					output = new[] { "logged in", service.Url };
				}
				catch (Exception e)
				{
					output = new[] { e.GetType().Name, e.Message };
				}
				finally
				{
					Database.ExecuteCmd("DELETE FROM Settings WHERE ID IN (@A, @B)", con, new DBParam("A", server), new DBParam("B", fromVendor));
				}
			}
			Out(output);
		}

		/// <summary>
		/// The updater first reads the licence's user and key from the database's extended
		/// properties, which the SQL Server stand-in does not hold (its PostgreSQL has no
		/// fn_listextendedproperty), so it stops there, before any log-in. The log-in as it would
		/// follow, with an office's user and key through the secured proxy, is refused by the
		/// stand-in: its answer carries no signature, so the proxy rejects it (the updater reports
		/// that the CD key is not activated or the subscription has expired).
		/// </summary>
		[Fact]
		public void UpdaterIsRefusedItsLogIn()
		{
			string[] got = RunInDomain(StandIn, LogIn, Server);
			Assert.NotEqual("logged in", got[0]);
			Assert.Contains("fn_listextendedproperty ('Licience'", got[1]);

			EvolutionUpdate service = Helpers.CreateWebService(new EvolutionUpdate(), "office1", "office key");
			service.Url = Server;
			var refused = Assert.Throws<ResponseProcessingException>(() => service.Login("office1", "office key", UpdateType.WebServer, DateTime.UtcNow));
			Assert.Equal("Security requirements are not satisfied because the security header is not present in the incoming message.", refused.InnerException.Message);
		}
	}
}
