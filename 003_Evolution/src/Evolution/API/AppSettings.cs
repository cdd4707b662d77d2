/*
 * Loads, caches and writes settings kept in four stores, chosen by ConfigLocation: the host's
 * appSettings (Instance), a Settings database table (Database), an XML configuration file
 * (Application) and the current user's XML document (User). Refresh runs from the constructor. It
 * works out the ApplicationType from either the host's appSettings or the executable's .Config
 * file, then fills the instance and application caches and points xDoc and xnRoot at the file to
 * use. The indexers read the matching dictionary first and fall back to the store. Setters update
 * the dictionary and, for most locations, the store too. Edits to the application file stay in
 * xDoc until Save writes it out.
 */
using System;
using System.Collections.Generic;
using Caltanex;
using Caltanex.Text;
using System.Xml;
using System.IO;
using System.Data;
using Evolution.API.IO;
using Evolution.API.Design;
using System.Windows.Forms;
using System.Configuration;

namespace Evolution.API {
	[Serializable]
	public class AppSettings {

		// *******************************************************************************
		// GLOBAL MEMBERS
		// ****************************************************************
		#region GLOBAL MEMBERS

		// *****************************************************************
		#region INTERNAL CODE MEMBERS

		// *****************************************************************
		#region VARIABLES

		internal ApplicationType m_AppType;
		/// <summary>
		/// Cache for User settings. It is filled only by the setter or the getter's fallback reads,
		/// and Refresh never clears it.
		/// </summary>
		internal Dictionary<String, String> htUserSettings = new Dictionary<string, string>();
		/// <summary>
		/// Cache for Application settings, rebuilt by each Refresh from the configuration file.
		/// </summary>
		Dictionary<String, String> htAppSettings = new Dictionary<string, string>();
		/// <summary>
		/// Cache for Instance settings, rebuilt by each Refresh from the host's appSettings.
		/// </summary>
		Dictionary<String, String> htInstanceSettings = new Dictionary<string, string>();
		/// <summary>
		/// Cache for Database settings. Only the setter adds to it and Refresh does not clear it,
		/// so a value written here hides later changes made to the table by others.
		/// </summary>
		Dictionary<String, String> htDatabaseSettings = new Dictionary<string, string>();
		/// <summary>
		/// The configuration document that Application-location setters edit and that Save writes
		/// to m_ConfigLocation.
		/// </summary>
		public XmlDocument xDoc = new XmlDocument();
		/// <summary>
		/// Node under which Application keys are looked up: /configuration for client apps, or the
		/// first child of applicationSettings otherwise.
		/// </summary>
		XmlNode xnRoot = null;
		/// <summary>
		/// Target path for Save; Refresh picks it according to the application type.
		/// </summary>
		public String m_ConfigLocation = null;
		/// <summary>
		/// Set when Refresh fails for any reason, including a missing configuration file.
		/// </summary>
		internal Boolean isDesign = false;

		#endregion
		// ***************************************************************** END VARIABLES

		// *****************************************************************
		#region CONSTRUCTOR

		internal AppSettings() {
			// Loading settings here means the caches and xnRoot are ready before any indexer is
			// used.
			Refresh();
		}

		#endregion
		// ***************************************************************** END CONSTRUCTOR

		// *****************************************************************
		#region SETTING MANAGEMENT

		public void Refresh() {
			try {
				// The user and database caches are left alone, so values set through the indexers
				// survive a refresh.
				htAppSettings.Clear();
				htInstanceSettings.Clear();

				// With no host appSettings entries, the type is read from the executable's .Config
				// file; otherwise it comes from the InstanceName and ApplicationType keys.
				if (ConfigurationManager.AppSettings.Count == 0) {
					m_ConfigLocation = Application.ExecutablePath + ".Config";
					if (File.Exists(m_ConfigLocation)) {	// if the file exists
						// then load the configuration file
						this.xDoc = new XmlDocument();
						this.xDoc.Load(m_ConfigLocation);
						// Missing applicationSettings section or missing ApplicationType value
						// both fall back to EvolutionClient below.
						xnRoot = xDoc.SelectSingleNode("/configuration/applicationSettings");

						// setup our general application settings	
						if (xnRoot == null) {
							// if this is a new app, default it to a client app
							m_AppType = ApplicationType.EvolutionClient;
						} else {
							// this is the application settings key
							xnRoot = xnRoot.ChildNodes[0];

							// The stored value is converted to an int and cast to ApplicationType.
							if (xnRoot == null || xnRoot.SelectSingleNode("setting[@name='ApplicationType']/value") == null) {
								// if this is a new app, default it to a client app
								m_AppType = ApplicationType.EvolutionClient;
							} else {
								// if it has more than the name space, then just load what the user said
								m_AppType = (ApplicationType)ConvertEx.ToInt(xnRoot.SelectSingleNode("setting[@name='ApplicationType']/value").InnerText);
							}
						}
					} else {
						// This exception is caught at the end of Refresh, which then only sets
						// isDesign instead of letting it propagate.
						throw new ApplicationException("The configuration file could not be found. As a result, this Evolution instance cannot start.");
					}
				} else {
					// The dictionaries were emptied above, so calling Refresh a second time on the
					// same instance adds the settings afresh instead of failing on a duplicate key.
					htInstanceSettings.Add("InstanceName", ConfigurationManager.AppSettings["InstanceName"]);
					String applicationType = ConfigurationManager.AppSettings["ApplicationType"];
					m_AppType = (ApplicationType)ConvertEx.ToInt(applicationType);
				}

				// Each type fills its cache from a different source; a type with no case here
				// leaves the caches empty.
				switch (m_AppType) {

					// *****************************************************************
					#region EVOLUTION EMBEDDED APPLICATIONS

					case ApplicationType.EvolutionWebSite:
					case ApplicationType.EvolutionWebService:

						// Connection details for hosted types come straight from appSettings into
						// the instance cache.
						htInstanceSettings.Add("ServerName", ConfigurationManager.AppSettings["ServerName"]);
						htInstanceSettings.Add("DatabaseName", ConfigurationManager.AppSettings["DatabaseName"]);

						String userName = ConfigurationManager.AppSettings["UserName"];
						// Missing credentials get defaults passed through EncryptString, matching
						// stored values that are read back with Encrypted set.
						if (userName == null)
							htInstanceSettings.Add("UserName", "EvolutionUser".EncryptString());
						else
							htInstanceSettings.Add("UserName", userName);

						String password = ConfigurationManager.AppSettings["Password"];
						if (password == null)
							htInstanceSettings.Add("Password", "YOUR_DEFAULT_PASSWORD".EncryptString());
						else
							htInstanceSettings.Add("Password", password);

						break;

					#endregion
					// ----------------------------------------------------------------

					// *****************************************************************
					#region EVOLUTION CLIENT

					case ApplicationType.EvolutionClient:
						String executablePath = Path.GetDirectoryName(Application.ExecutablePath);
						// The executable's folder becomes a folder name, e.g. C:\Apps\Evo turns
						// into "C  Apps Evo" before ReturnValidFileName cleans it.
						String commonAppData = Validation.ReturnValidFileName(executablePath.Replace(":", " ").Replace("\\", " "));
						// Client settings live in a per-executable folder under the machine-wide
						// common application data directory.
						m_ConfigLocation = Path.Combine(new[] { 
							Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
							"Callator 360 Inc",
							"Callator Enterprise",
							commonAppData,
							"Callator Application.config"
						});

						// One-time move: an Evolution.UserConfig file beside the executable is
						// copied to the new location. Then the code tries to delete the original
						// and ignores any failure to do so.
						if (!File.Exists(m_ConfigLocation)) {
							if (File.Exists(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Evolution.UserConfig"))) {
								if (!Directory.Exists(Path.GetDirectoryName(m_ConfigLocation)))
									Directory.CreateDirectory(Path.GetDirectoryName(m_ConfigLocation));
								File.Copy(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Evolution.UserConfig"), m_ConfigLocation);
								try {
									File.Delete(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Evolution.UserConfig"));
								} catch { }
							}
						}

						// Starting from an empty configuration element lets setters add keys and
						// Save create the file later.
						if (!File.Exists(m_ConfigLocation)) {
							// there is no configuration file yet, so start with an empty one
							this.xDoc = new XmlDocument();
							this.xDoc.LoadXml("<?xml version=\"1.0\" encoding=\"utf-8\"?><configuration></configuration>");
						} else {
							// if the file exists
							// then load the configuration file
							this.xDoc.Load(m_ConfigLocation);
						}

						// load the root
						this.xnRoot = xDoc.SelectSingleNode("/configuration");

						// load all of the existing settings
						if (xnRoot.SelectSingleNode("ServerName") != null)
							htAppSettings.Add("ServerName", xnRoot.SelectSingleNode("ServerName").InnerText);
						if (xnRoot.SelectSingleNode("DatabaseName") != null)
							htAppSettings.Add("DatabaseName", xnRoot.SelectSingleNode("DatabaseName").InnerText);
						// Remote has no default, so a lookup for it falls through to the XML and
						// then to the caller's default.
						if (xnRoot.SelectSingleNode("Remote") != null) htAppSettings.Add("Remote", xnRoot.SelectSingleNode("Remote").InnerText);
						// Credentials always get a cache entry, either from the file or an
						// encrypted default.
						if (xnRoot.SelectSingleNode("UserName") != null) {
							htAppSettings.Add("UserName", xnRoot.SelectSingleNode("UserName").InnerText);
						} else {
							htAppSettings.Add("UserName", "EvolutionUser".EncryptString());
						}
						if (xnRoot.SelectSingleNode("Password") != null) {
							htAppSettings.Add("Password", xnRoot.SelectSingleNode("Password").InnerText);
						} else {
							htAppSettings.Add("Password", "YOUR_DEFAULT_PASSWORD".EncryptString());
						}

						break;

					#endregion
					// ----------------------------------------------------------------

					// *****************************************************************
					#region OTHER

					case ApplicationType.Other:
						// Other keeps the executable's .Config as its save target and reads
						// setting/value pairs under the xnRoot found earlier.
						m_ConfigLocation = Application.ExecutablePath + ".Config";

						if (xnRoot.SelectSingleNode("setting[@name='ServerName']/value") != null)
							htAppSettings.Add("ServerName", xnRoot.SelectSingleNode("setting[@name='ServerName']/value").InnerText);
						if (xnRoot.SelectSingleNode("setting[@name='DatabaseName']/value") != null)
							htAppSettings.Add("DatabaseName", xnRoot.SelectSingleNode("setting[@name='DatabaseName']/value").InnerText);
						if (xnRoot.SelectSingleNode("setting[@name='UserName']/value") != null) {
							htAppSettings.Add("UserName", xnRoot.SelectSingleNode("setting[@name='UserName']/value").InnerText);
						} else {
							htAppSettings.Add("UserName", "EvolutionUser".EncryptString());
						}
						if (xnRoot.SelectSingleNode("setting[@name='Password']/value") != null) {
							htAppSettings.Add("Password", xnRoot.SelectSingleNode("setting[@name='Password']/value").InnerText);
						} else {
							htAppSettings.Add("Password", "YOUR_DEFAULT_PASSWORD".EncryptString());
						}

						break;

					#endregion
					// ----------------------------------------------------------------

				}
			} catch {
				// Any failure in Refresh lands here, leaving the caches holding whatever was added
				// before it.
				this.isDesign = true;
			}
		}

		#endregion
		// ***************************************************************** END SETTING MANAGEMENT

		// *****************************************************************
		#region CONFIGURATION LOCATION

		public String this[ConfigLocation Location, String Key] {
			get {
				// Reads unencrypted with no default, so a missing key yields null.
				return this[Location, Key, (String)null, false];
			}
			set {
				// Spaces are stripped from the key so it can serve as an XML element name; every
				// getter and setter strips them the same way.
				this[Location, Key.Replace(" ", ""), false] = value;
			}
		}

		public String this[ConfigLocation Location, String Key, bool Encrypted] {
			get {
				return this[Location, Key.Replace(" ", ""), (String)null, Encrypted];
			}
			set {
				Key = Key.Replace(" ", "");
				String xValue;
				if (Encrypted) {
					// The encrypted form is what both the cache and the store hold; the getter
					// decrypts whichever source it reads from.
					xValue = value.EncryptString();
				} else {
					xValue = value;
				}

				XmlNode xnKey;

				switch (Location) {
					case ConfigLocation.Instance:
						// Only the cache, which the getter reads first, takes the value: the host's
						// appSettings collection is read-only and nothing is written to its file.
						UpdateKey(htInstanceSettings, Key, xValue);
						break;
					case ConfigLocation.Database:
						UpdateKey(htDatabaseSettings, Key, xValue);
						IDbConnection conn = ApplicationSettings.Connection;
						try {
							// Acts as an upsert: a row count of zero means insert, otherwise
							// update the existing row by name.
							if (Database.IntValue("SELECT COUNT(*) FROM Settings WHERE Name = @Key", conn, new DBParam("Key", Key)) == 0) {	// need to insert
								if (Validation.Null(xValue)) {
									// A value that Validation.Null treats as empty is written as
									// SQL null, and ModifiedByID is always Guid.Empty.
									Database.ExecuteCmd("INSERT INTO Settings (Name, Value, ModifiedByID) VALUES (@Key, null, '" + Guid.Empty + "')", conn, new DBParam("Key", Key));
								} else {
									Database.ExecuteCmd("INSERT INTO Settings (Name, Value, ModifiedByID) VALUES (@Key, @Value, '" + Guid.Empty + "')", conn, new DBParam("Key", Key), new DBParam("Value", xValue));
								}
							} else if (Validation.Null(xValue)) {
								Database.ExecuteCmd("UPDATE Settings SET Value = null, ModifiedByID = '" + Guid.Empty + "' WHERE Name = @Key", conn, new DBParam("Key", Key));
							} else {
								Database.ExecuteCmd("UPDATE Settings SET Value = @Value, ModifiedByID = '" + Guid.Empty + "' WHERE Name = @Key", conn, new DBParam("Value", xValue), new DBParam("Key", Key));
							}
						} finally {
							// Each call takes its own connection from
							// ApplicationSettings.Connection and disposes it here.
							if (conn != null)
								conn.Dispose();
						}
						break;
					case ConfigLocation.Application:
						UpdateKey(htAppSettings, Key, xValue);
						if (m_AppType == ApplicationType.EvolutionClient) {	// client applications
							// Client files keep each key as an element directly under
							// /configuration, created on first write; nothing reaches disk until
							// Save.
							xnKey = xnRoot.SelectSingleNode(Key);
							if (xnKey == null) {
								xnKey = xDoc.CreateElement(Key);
								xnRoot.AppendChild(xnKey);
							}
							xnKey.InnerText = xValue;
						} else if (m_AppType == ApplicationType.Other) {	// all other applications
							// For other apps only an existing setting/value node is changed. An
							// unknown key reaches the cache but never the file.
							xnKey = xnRoot.SelectSingleNode("setting[@name='" + Key + "']/value");
							if (xnKey == null) break;
							xnKey.InnerText = xValue;
						}
						break;
					case ConfigLocation.User:
						// Without a current employee the value is dropped, and not even the cache
						// is updated.
						if (CurrentUser.Employee == null) return;
						UpdateKey(htUserSettings, Key, xValue);

						// A configuration root is created on demand so the first user setting has
						// a parent.
						XmlNode xnConfig = CurrentUser.Config.SelectSingleNode("configuration");
						if (xnConfig == null) {
							xnConfig = CurrentUser.Config.CreateElement("configuration");
							CurrentUser.Config.AppendChild(xnConfig);
						}

						xnKey = xnConfig.SelectSingleNode(Key);
						if (xnKey == null) {
							xnKey = CurrentUser.Config.CreateElement(Key);
							try {
								xnConfig.AppendChild(xnKey);
							} catch(Exception ex) { System.Diagnostics.Debug.Assert(true, ex.Message, ex.StackTrace); }
						}

						xnKey.InnerText = xValue;
						break;
				}
			}
		}

		public String this[ConfigLocation Location, String Key, String DefaultValue] {
			get {
				return this[Location, Key, DefaultValue, false];
			}
		}

		public String this[ConfigLocation Location, String Key, String DefaultValue, bool Encrypted] {
			get {
				// An empty key returns null, not DefaultValue.
				if (Validation.Empty(Key)) return null;
				Key = Key.Replace(" ", "");
				String xValue = null;
				XmlNode xnKey;
				switch (Location) {
					case ConfigLocation.Instance:
						if (htInstanceSettings.ContainsKey(Key)) {
							xValue = htInstanceSettings[Key];
						} else {
							// Keys not cached at refresh fall back to the live host appSettings.
							xValue = ConfigurationManager.AppSettings[Key];
						}
						break;
					case ConfigLocation.Database:
						if (htDatabaseSettings.ContainsKey(Key)) {
							xValue = htDatabaseSettings[Key];
						} else {
							IDbConnection conn = ApplicationSettings.Connection;
							try {
								// A cache miss is not stored, so each such read queries the table
								// again.
								object objValue = Database.Value("SELECT Value FROM Settings WHERE Name = @Key", conn, new DBParam("Key", Key));
								if (!objValue.Null()) xValue = objValue.ToStringEx();
							} finally {
								if (conn != null)
									conn.Dispose();
							}
						}
						break;
					case ConfigLocation.Application:
						if (htAppSettings.ContainsKey(Key)) {
							xValue = htAppSettings[Key];
						} else {
							if (m_AppType == ApplicationType.EvolutionClient) {	// client applications
								xnKey = xnRoot.SelectSingleNode(Key);
								if (xnKey != null)
									xValue = xnKey.InnerText;
							} else {															// all other applications
								// Without a root node, Application reads for non-client apps
								// return null instead of the default.
								if (xnRoot == null) return null;
								xnKey = xnRoot.SelectSingleNode("setting[@name='" + Key + "']/value");
								if (xnKey != null)
									xValue = xnKey.InnerText;
							}
						}
						break;
					case ConfigLocation.User:
						if (htUserSettings.ContainsKey(Key)) {
							xValue = htUserSettings[Key];
						} else {
							// User keys are read as configuration/Key in the user's document.
							xnKey = CurrentUser.Config.SelectSingleNode("configuration/" + Key);
							if (xnKey != null)
								xValue = xnKey.InnerText;
						}
						break;
				}

				// DefaultValue is returned only when the lookup found nothing; a found value is
				// decrypted when Encrypted is set.
				if (xValue.Null()) return DefaultValue;
				if (Encrypted) {
					return xValue.DecryptString();
				}

				return xValue;
			}
		}

		/// <summary>
		/// Adds or overwrites, so repeated writes of a key never throw on a duplicate.
		/// </summary>
		void UpdateKey(Dictionary<String, String> UpdateDictionary, String Key, String Value) {
			if (UpdateDictionary.ContainsKey(Key)) {
				UpdateDictionary[Key] = Value;
			} else {
				UpdateDictionary.Add(Key, Value);
			}
		}

		/// <summary>
		/// Reads the stored string unencrypted; an empty result gives null instead of an empty
		/// stream.
		/// </summary>
		public MemoryStream LoadStream(ConfigLocation Location, String Key) {
			String xData = this[Location, Key];
			if (Validation.Empty(xData)) return null;
			return Compression.DecompressToStream(xData);
		}

		/// <summary>
		/// The stream is compressed to a string and stored through the unencrypted setter, the form
		/// LoadStream expects.
		/// </summary>
		public void SaveStream(ConfigLocation Location, String Key, MemoryStream Data) {
			String xData = Compression.CompressToString(Data);
			this[Location, Key] = xData;
		}

		/// <summary>
		/// Only xDoc is written; Database and User writes are handled elsewhere.
		/// </summary>
		public void Save() {
			if (xDoc != null) {
				// validate file integrity first
				String xTempFile = Path.GetTempFileName();

				// Up to four tries: attempts one to three continue after a failure, and the fourth
				// failure asserts and stops.
				int attempt = 0;
				while (true) {
					try {
						xDoc.Save(xTempFile);

						XmlDocument xDocCheck = new XmlDocument();
						xDocCheck.Load(xTempFile);
						// The saved copy is reloaded before it replaces the real file, so an
						// unreadable save never overwrites m_ConfigLocation.
						if (xDocCheck.ChildNodes.Count == 0) throw new XmlException("The file was corrupt on save.");

						if (!Directory.Exists(Path.GetDirectoryName(m_ConfigLocation))) Directory.CreateDirectory(Path.GetDirectoryName(m_ConfigLocation));
						// Overwrites the existing configuration, creating its folder first if
						// needed.
						File.Copy(xTempFile, m_ConfigLocation, true);
					} catch (Exception ex) {
						++attempt;
						if (attempt <= 3) {
							continue;
						}
						System.Diagnostics.Debug.Assert(false, ex.Message, ex.StackTrace);
					} finally {
						try {
							// The temp file is removed after every try; the next try writes it
							// again.
							File.Delete(xTempFile);
						} catch { }
					}
					break;
				}
			}
		}

		#endregion
		// ***************************************************************** END CONFIGURATION LOCATION

		#endregion
		// ***************************************************************** END INTERNAL CODE MEMBERS

		#endregion
		// ***************************************************************** END GLOBAL MEMBERS


	}
}
