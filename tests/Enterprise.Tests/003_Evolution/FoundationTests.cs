/*
 * Runs the settings and current-user code of Evolution.API inside throwaway AppDomains. Each test
 * hands RunInDomain an appSettings fragment and one of the static bodies below; the body works on
 * ApplicationSettings or CurrentUser inside the new domain and reports strings through Out, and
 * the test asserts on that array. Each domain loads its own statics from its own configuration
 * file, so a value seen by a later domain can only have come through what an earlier one saved.
 * The last test reads an XML data file in the test's own domain.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Caltanex.Text;
using Evolution.API;
using Evolution.API.Design;
using Xunit;
using static Enterprise.Tests.Evolution.Domains;

namespace Enterprise.Tests.Evolution
{
	/// <summary>
	/// Settings and the current user of Evolution.API. ApplicationSettings and CurrentUser are static
	/// and read the host's configuration file once, so each case runs in an AppDomain of its own
	/// whose configuration file the case writes.
	/// </summary>
	public class FoundationTests
	{
		/// <summary>
		/// ApplicationType 0 is the desktop-client setting; the web-site case in
		/// ApplicationTypeIsTakenFromTheConfigFile passes 1 instead.
		/// </summary>
		const string ClientApp = "<add key=\"ApplicationType\" value=\"0\"/>";

		/// <summary>
		/// Runs inside the domain. The entries written with a third indexer argument of true are
		/// the ones the test expects not to find in the saved file as plain text. The only output
		/// is the path of the file written, which the test reads and then deletes.
		/// </summary>
		static void WriteClientSettings()
		{
			ApplicationSettings.Settings[ConfigLocation.Application, "ServerName"] = "db.local";
			ApplicationSettings.Settings[ConfigLocation.Application, "Password", true] = "s3cret";
			ApplicationSettings.Settings[ConfigLocation.Application, "Print Token", true] = "t0ken";
			// Read back through LoadStream and compared as Base64, so every byte, 250 included,
			// has to come back unchanged.
			ApplicationSettings.Settings.SaveStream(ConfigLocation.Application, "Page Layout", new MemoryStream(new byte[] { 1, 2, 3, 250 }));
			ApplicationSettings.Save();
			Out(ApplicationSettings.Settings.m_ConfigLocation);
		}

		static void ReadClientSettings()
		{
			// A second Refresh reloads the same settings.
			ApplicationSettings.Settings.Refresh();
			MemoryStream layout = ApplicationSettings.Settings.LoadStream(ConfigLocation.Application, "Page Layout");
			// The test indexes these five values in this order. read[4] is the decrypted
			// dependency connection string, which must carry the saved server name as its data
			// source.
			Out(ApplicationSettings.Settings[ConfigLocation.Application, "ServerName"],
				ApplicationSettings.Settings[ConfigLocation.Application, "Password", true],
				layout == null ? null : Convert.ToBase64String(layout.ToArray()),
				ApplicationSettings.Settings[ConfigLocation.Application, "Print Token", true],
				ApplicationSettings.DependancyConnectionString.DecryptString());
		}

		[Fact]
		public void ClientSettingsAreSavedToTheApplicationFileAndReadBack()
		{
			// Writing and reading happen in two separate domains, so the second starts with empty
			// statics and must load everything from the file the first one saved.
			string file = RunInDomain(ClientApp, WriteClientSettings)[0];
			try
			{
				string saved = File.ReadAllText(file);
				Assert.Contains("<ServerName>db.local</ServerName>", saved);
				Assert.DoesNotContain("s3cret", saved);

				string[] read = RunInDomain(ClientApp, ReadClientSettings);
				Assert.Equal("db.local", read[0]);
				Assert.Equal("s3cret", read[1]);
				Assert.Equal(Convert.ToBase64String(new byte[] { 1, 2, 3, 250 }), read[2]);
				Assert.Equal("t0ken", read[3]);
				Assert.Contains("data source=db.local;", read[4]);
			}
			finally
			{
				File.Delete(file);
				// The folder is removed only when the deleted file was its last entry, so any
				// other files in it are left alone.
				if (Directory.GetFileSystemEntries(Path.GetDirectoryName(file)).Length == 0) Directory.Delete(Path.GetDirectoryName(file));
			}
		}

		static void UserSettings()
		{
			CurrentUser.Employee = new Employee();
			// User-location settings are written into this document, so it gets an empty
			// configuration root first; the Token node is later looked up under that root.
			CurrentUser.Config = new XmlDocument();
			CurrentUser.Config.LoadXml("<?xml version=\"1.0\" encoding=\"utf-8\"?><configuration></configuration>");
			ApplicationSettings.Settings[ConfigLocation.User, "Grid"] = "wide";
			ApplicationSettings.Settings[ConfigLocation.User, "Token", true] = "t0ken";
			// The cache is dropped so that the values come from the user's document.
			ApplicationSettings.ClearUserSettings();
			Out(ApplicationSettings.Settings[ConfigLocation.User, "Grid"],
				ApplicationSettings.Settings[ConfigLocation.User, "Token", true],
				CurrentUser.Config.SelectSingleNode("configuration/Token").InnerText);
		}

		[Fact]
		public void UserSettingsAreKeptInTheUsersDocument()
		{
			string[] read = RunInDomain(ClientApp, UserSettings);
			Assert.Equal("wide", read[0]);
			Assert.Equal("t0ken", read[1]);
			// The raw text of the flagged Token node is not the plain value, while reading it
			// through the indexer with true gives the plain value back.
			Assert.NotEqual("t0ken", read[2]);
		}

		static void LogoutWithoutConfig()
		{
			CurrentUser.Employee = new Employee();
			CurrentUser.Config = null;
			CurrentUser.Logout();
			Out(CurrentUser.Employee == null ? "logged out" : "still logged in");
		}

		[Fact]
		public void LogoutEndsTheSessionWithoutAUserDocument()
		{
			Assert.Equal("logged out", RunInDomain(ClientApp, LogoutWithoutConfig)[0]);
		}

		static void Connection()
		{
			string path;
			try
			{
				// Setting the path throws ArgumentException for a desktop client, and the body
				// then reports "desktop". A web site reads the path back with a trailing slash
				// added: "/shop" becomes "/shop/".
				ApplicationSettings.ApplicationPath = "/shop";
				path = ApplicationSettings.ApplicationPath;
			}
			catch (ArgumentException)
			{
				path = "desktop";
			}
			ApplicationSettings.SendMailPort = 587;
			Out(ApplicationSettings.ServerConnection("srv", "callator", Guid.Empty).ConnectionString, path, ApplicationSettings.SendMailPort.ToString());
		}

		[Fact]
		public void ApplicationTypeIsTakenFromTheConfigFile()
		{
			// The web domain's credentials are stored encrypted with EncryptString, and the
			// connection string built by ServerConnection carries them decrypted.
			string[] web = RunInDomain("<add key=\"ApplicationType\" value=\"1\"/><add key=\"UserName\" value=\"" + "webuser".EncryptString()
				+ "\"/><add key=\"Password\" value=\"" + "pw".EncryptString() + "\"/>", Connection);
			Assert.Contains("user id=webuser;", web[0]);
			Assert.Contains("password=pw;", web[0]);
			Assert.Equal("/shop/", web[1]);
			// An instance setting written by the program is read back.
			Assert.Equal("587", web[2]);

			// A desktop client takes its credentials from the application file, which falls back to
			// the built-in user, and has no settable application path.
			string[] client = RunInDomain(ClientApp, Connection);
			Assert.Contains("user id=EvolutionUser;", client[0]);
			Assert.Equal("desktop", client[1]);
			Assert.Equal("587", client[2]);
		}

		[Fact]
		public void IndentedDataFileIsReadWhole()
		{
			string file = Path.GetTempFileName();
			File.WriteAllText(file, "<Data>\n  <Schema>\n    <Column Name=\"ID\" DataType=\"System.Int32\" />\n    <Column Name=\"Name\" DataType=\"System.String\" />\n  </Schema>\n"
				+ "  <Records>\n    <Record>\n      <Column Name=\"ID\">1</Column>\n      <Column Name=\"Name\">Lamp</Column>\n    </Record>\n"
				+ "    <Record>\n      <Column Name=\"ID\">2</Column>\n      <Column Name=\"Name\">Bulb</Column>\n    </Record>\n  </Records>\n</Data>\n");
			// Whitespace and newlines between the elements must not stop the reader. Both records
			// come back in file order, with the ID column read as Int32, as its Schema entry
			// declares.
			var read = new List<string>();
			using (var reader = new XMLDataReader(file, true))
				while (reader.Read())
					read.Add(reader.GetInt32(0) + " " + reader.GetString(1));
			Assert.Equal(new[] { "1 Lamp", "2 Bulb" }, read);
		}
	}
}
