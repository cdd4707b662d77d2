using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.EntityClient;
using System.Data.Metadata.Edm;
using System.Data.SqlClient;
using System.IO;
using Caltanex.Text;
using Evolution.API;

namespace Enterprise.Tests.Evolution
{
	/// <summary>
	/// A SqlClient connection that opens without a server and runs no command: the detached tests
	/// build their containers over it, since an entity's DataContext opens its container's
	/// connection; any query would fail on it.
	/// </summary>
	internal class NoServerConnection : DbConnection
	{
		ConnectionState state = ConnectionState.Closed;
		public override string ConnectionString { get; set; }
		public override string Database { get { return "Callator"; } }
		public override string DataSource { get { return "none"; } }
		public override string ServerVersion { get { return "10.00.0000"; } }
		public override ConnectionState State { get { return state; } }
		protected override DbProviderFactory DbProviderFactory { get { return SqlClientFactory.Instance; } }
		public override void Open() { state = ConnectionState.Open; }
		public override void Close() { state = ConnectionState.Closed; }
		public override void ChangeDatabase(string databaseName) { throw new NotSupportedException(); }
		protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) { throw new NotSupportedException(); }
		protected override DbCommand CreateDbCommand() { throw new NotSupportedException("no database"); }
	}

	internal static class Detached
	{
		static readonly Lazy<MetadataWorkspace> Workspace = new Lazy<MetadataWorkspace>(() => new MetadataWorkspace(
			new[] { "res://Evolution.API/Callator.csdl", "res://Evolution.API/Callator.ssdl", "res://Evolution.API/Callator.msl" },
			new[] { typeof(CallatorContainer).Assembly }));

		/// <summary>
		/// A container from the embedded metadata over a NoServerConnection. Lazy loading is off,
		/// since reading a reference of a new entity would otherwise ask the database.
		/// </summary>
		public static CallatorContainer NewContext()
		{
			var ctx = new CallatorContainer(new EntityConnection(Workspace.Value, new NoServerConnection { ConnectionString = "Data Source=none" }));
			ctx.ContextOptions.LazyLoadingEnabled = false;
			return ctx;
		}

		/// <summary>
		/// The Database settings cache of ApplicationSettings, which is read before the database is asked.
		/// </summary>
		public static Dictionary<string, string> DatabaseSettings
		{
			get { return (Dictionary<string, string>)typeof(AppSettings).GetField("htDatabaseSettings", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(ApplicationSettings.Settings); }
		}
	}

	/// <summary>
	/// ApplicationSettings and CurrentUser are static and read the host's configuration file once,
	/// so a case that needs settings runs in an AppDomain of its own whose configuration file it
	/// writes. StandIn is the appSettings of a web site whose database is the SQL Server stand-in
	/// (stubs/SqlServer, started by stubs/SqlServer/start.sh).
	/// </summary>
	internal static class Domains
	{
		/// <summary>
		/// Runs Body in a new AppDomain configured by the given appSettings entries, with Input handed
		/// in as data "in"; returns what Body put in data "out".
		/// </summary>
		public static string[] RunInDomain(string appSettings, CrossAppDomainDelegate Body, params string[] Input)
		{
			string config = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".config");
			File.WriteAllText(config, "<?xml version=\"1.0\" encoding=\"utf-8\"?><configuration><appSettings>" + appSettings + "</appSettings></configuration>");
			AppDomain domain = AppDomain.CreateDomain("settings", null,
				new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = config });
			try
			{
				domain.SetData("in", Input);
				domain.DoCallBack(Body);
				return (string[])domain.GetData("out");
			}
			finally
			{
				AppDomain.Unload(domain);
				File.Delete(config);
			}
		}

		public static string[] In { get { return (string[])AppDomain.CurrentDomain.GetData("in"); } }

		public static void Out(params string[] values)
		{
			AppDomain.CurrentDomain.SetData("out", values);
		}

		public static string Env(string name, string value)
		{
			string set = Environment.GetEnvironmentVariable(name);
			return string.IsNullOrEmpty(set) ? value : set;
		}

		public static readonly string StandIn = "<add key=\"ApplicationType\" value=\"1\"/>"
			+ "<add key=\"ServerName\" value=\"127.0.0.1," + Env("SQLSERVER_STANDIN_PORT", "1433") + "\"/>"
			+ "<add key=\"DatabaseName\" value=\"" + Env("SQLSERVER_STANDIN_DATABASE", "Callator") + "\"/>"
			+ "<add key=\"UserName\" value=\"" + StringEx.EncryptString(Env("SQLSERVER_STANDIN_USER", "sa")) + "\"/>"
			+ "<add key=\"Password\" value=\"" + StringEx.EncryptString(Env("SQLSERVER_STANDIN_PASSWORD", "StandIn-1433")) + "\"/>";

		public static KeyValuePair<string, object> Field(string Name, object Value)
		{
			return new KeyValuePair<string, object>(Name, Value);
		}
	}
}
