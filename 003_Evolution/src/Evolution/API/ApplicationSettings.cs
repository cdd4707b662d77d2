/*
 * Central static access point for the program's settings and database plumbing. Typed properties
 * read and write values through the indexer of one shared AppSettings instance, keyed by
 * ConfigLocation (Application, Instance or Database). The same values are assembled into SQL
 * Server connection strings, and the application type decides which location supplies the server
 * and credentials. Those strings feed the entity data contexts built by CreateDataContext and the
 * opened connections from Connection. Several static fields hold process-wide state: DatabaseID
 * stays Guid.Empty until Connection first loads it, while the web site, the data context and the
 * encrypted dependency string are cached on first read.
 */
using System;
using System.Linq;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Data.EntityClient;
using System.IO;
using System.Data.SqlClient;
using System.Reflection;
using System.Data;
using System.Windows.Forms;
using Caltanex;
using Caltanex.Text;
using Evolution.API.Design;

namespace Evolution.API
{
    public static class ApplicationSettings
    {
        /// <summary>
        /// Represents settings to the project.
        /// </summary>
        public static AppSettings Settings = new AppSettings();

        /// <summary>
        /// Set to true before the registration attempt, so registration is tried at most once per
        /// process even when it throws.
        /// </summary>
        private static bool ProviderRegistered = false;

        public static void ClearUserSettings()
        {
            // Empties the htUserSettings collection of the shared Settings instance.
            Settings.htUserSettings.Clear();
        }

        private static string _DependancyConnectionString = null;
        public static string DependancyConnectionString
        {
            get
            {
                // Computed on the first read and then cached, so later changes to server settings
                // or DatabaseID are not reflected. For example, a first read before Connection has
                // loaded DatabaseID keeps Application Name set to the Guid.Empty text for the life
                // of the process.
                if (_DependancyConnectionString == null)
                    _DependancyConnectionString = StringEx.EncryptString(ConnectionString);
                return _DependancyConnectionString;
            }
        }

        /// <summary>
        /// Uses the Application-location server and database names together with the given
        /// identifier.
        /// </summary>
        public static IDbConnection ServerConnection(Guid ServerDBID)
        {
            return ServerConnection(ApplicationSettings.ServerName, ApplicationSettings.DatabaseName, ServerDBID);
        }
        public static IDbConnection ServerConnection(string ServerName, string DatabaseName, Guid ServerDBID)
        {
            // Client and Other applications take credentials from the Application location, and
            // every other application type takes them from Instance. Unlike ConnectionString,
            // Application Name carries the supplied ServerDBID and no Workstation ID is added. The
            // connection is returned unopened, so the caller opens and disposes it.
            if (Settings.m_AppType == ApplicationType.EvolutionClient || Settings.m_AppType == ApplicationType.Other)
            {
                return new SqlConnection("data source=" + ServerName + ";initial catalog=" + DatabaseName
                        + ";password=" + ApplicationSettings.Settings[ConfigLocation.Application, "Password", true]
                        + ";user id=" + ApplicationSettings.Settings[ConfigLocation.Application, "UserName", true]
                        + ";Connection Timeout=35; User Instance=False;MultipleActiveResultSets=true;Max Pool Size=700;Application Name=" + ServerDBID + ";");
            }
            else
            {
                return new SqlConnection("data source=" + ServerName + ";initial catalog=" + DatabaseName
                + ";password=" + ApplicationSettings.Settings[ConfigLocation.Instance, "Password", true]
                + ";user id=" + ApplicationSettings.Settings[ConfigLocation.Instance, "UserName", true]
                + ";Connection Timeout=35; User Instance=False;MultipleActiveResultSets=true;Max Pool Size=700;;Application Name=" + ServerDBID + ";");
            }
        }


        /// <summary>
        /// I use this one internally
        /// </summary>
        internal static String ConnectionString
        {
            // Rebuilt on every read, with no caching.
            get
            {
                
                string WorkstationID;
                WorkstationID = Guid.Empty.ToString();
                // Workstation ID is the Guid.Empty text unless an employee is signed in, in which
                // case it is that employee's ID.
                if (CurrentUser.Employee != null) WorkstationID = CurrentUser.Employee.ID.ToString();

                string Application;
                // DatabaseID is Guid.Empty until the Connection getter has read or created it, so
                // strings built earlier carry the empty value.
                Application = DatabaseID.ToString();

                // Desining with VS for some reason causes problems, so let's make the desing mode connect to the local DB instead.
                if (Settings.m_AppType == ApplicationType.EvolutionClient || Settings.m_AppType == ApplicationType.Other)
                {
                    // Falls back to the design connection in design mode, or when no ServerName is
                    // stored and FirstRun is not true. When ServerName is empty but FirstRun is
                    // "true", control goes to the else branch and builds a string with an empty
                    // data source.
                    if (Settings.isDesign || Settings == null || (Caltanex.Validation.Empty(Settings[ConfigLocation.Application, "ServerName"]) && !ConvertEx.ToBool(Settings[ConfigLocation.Application, "FirstRun"])))
                    {
                        // Comes from the project's generated Settings.Default rather than from the
                        // AppSettings stores.
                        return Evolution.API.Properties.Settings.Default.DesignConnectionString;
                    }
                    else
                    {
                        // Credentials are read with the extra true flag, just as the UserName and
                        // Password properties read them.
                        return "data source=" + ApplicationSettings.Settings[ConfigLocation.Application, "ServerName"]
                            + ";initial catalog=" + ApplicationSettings.Settings[ConfigLocation.Application, "DatabaseName"]
                            + ";password=" + ApplicationSettings.Settings[ConfigLocation.Application, "Password", true]
                            + ";user id=" + ApplicationSettings.Settings[ConfigLocation.Application, "UserName", true]
                            + ";Connection Timeout=35; User Instance=False;MultipleActiveResultSets=true;Max Pool Size=700;Application Name="
                            + Application + ";Workstation ID=" + WorkstationID + ";";
                    }
                }
                else
                {
                    // Web service and web site types read everything from the Instance location,
                    // and this branch has no design-mode fallback.
                    return "data source=" + ApplicationSettings.Settings[ConfigLocation.Instance, "ServerName"]
                        + ";initial catalog=" + ApplicationSettings.Settings[ConfigLocation.Instance, "DatabaseName"]
                        + ";password=" + ApplicationSettings.Settings[ConfigLocation.Instance, "Password", true]
                        + ";user id=" + ApplicationSettings.Settings[ConfigLocation.Instance, "UserName", true]
                        + ";Connection Timeout=35; User Instance=False;MultipleActiveResultSets=true;Max Pool Size=700;;Application Name="
                        + Application + ";Workstation ID=" + WorkstationID + ";";

                }
            }
        }

        // This is is useful for thing like contained objects on a compound document, to
        // attach new data to the application.
        public static CallatorContainer GetDataContext(this IEntityWithRelationships entity)
        {
            if (entity == null)
                throw new ArgumentNullException("entity");
            // Uses reflection to read the non-public "_wrappedOwner" field of the
            // RelationshipManager. If the field does not exist under that name, InvokeMember
            // throws MissingFieldException.
            object value = entity.RelationshipManager.GetType().InvokeMember("_wrappedOwner",
                     BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.GetField, null,
                     entity.RelationshipManager, null);
            // With no wrapper the method returns null and leaves every connection alone.
            if (value == null)
                return null;
            // If no "Context" property is found, GetProperty returns null and the GetValue call
            // throws NullReferenceException.
            object context = value.GetType().GetProperty("Context",
                     BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.FlattenHierarchy)
                 .GetValue(value, null);
            CallatorContainer ctx;
            if (context != null)
            {
                // Throws InvalidCastException when the context is of a different type.
                ctx = (CallatorContainer)context;
            }
            else
            {
                //extract the context from an associated entity
                RelationshipManager relationshipManager = entity.RelationshipManager;
                // The fallback relies on the entity's first related end, so an entity with no
                // relationships throws here.
                IRelatedEnd relatedEnd = relationshipManager.GetAllRelatedEnds().FirstOrDefault();
                if (relatedEnd == null)
                    throw new Exception("No relationships found");
                ObjectQuery sourceQuery = relatedEnd.CreateSourceQuery() as ObjectQuery;
                // A null source query is reported as a detached entity.
                if (sourceQuery == null)
                    throw new Exception("The Entity is Detached");
                ctx = (CallatorContainer)sourceQuery.Context;
            }

            // A broken connection is closed and reopened, a closed one is opened, and an open one
            // is left as is, so a caller normally receives a context whose connection is open.
            if (ctx.Connection.State == ConnectionState.Broken)
            {
                ctx.Connection.Close();
                ctx.Connection.Open();
            }
            else if (ctx.Connection.State == ConnectionState.Closed)
            {
                ctx.Connection.Open();
            }

            return ctx;
        }

        /// <summary>
        /// The GetObjectID extension to EntityReference.  This makes it somewhat
        /// easier to access entities without creating new entity wrappers.
        /// </summary>
        /// <param name="er"></param>
        /// <returns></returns>
        public static Guid? GetObjectID(this EntityReference er)
        {
            // Returns null when there is no key or the key has no values. Only the first key value
            // is used, and it is unboxed as a Guid, so a key of any other type throws
            // InvalidCastException.
            if (er.EntityKey == null || er.EntityKey.EntityKeyValues.Length == 0)
            {
                return null;
            }
            return (Guid)er.EntityKey.EntityKeyValues[0].Value;
        }

        /// <summary>
        /// Fixes the two way relationship on pairs of entities 
        /// that have entityreferences to each other.  It updates the
        /// entity reference to be null if EditValue is null, 
        /// but if EditValue is not null than sets the EntityReference
        /// to reference the EntityKey with the same ID.
        /// </summary>
        /// <param name="er"></param>
        /// <param name="Name"></param>
        /// <param name="EditValue"></param>
        public static void SetReferenceFromID(this EntityReference er, String Name, Object EditValue)
        {
            // When EditValue counts as null for Validation.Null, the reference is cleared.
            if (Validation.Null(EditValue))
            {
                if (er.EntityKey != null)
                    er.EntityKey = null;
            }
            else
            {
                // Returns early when the reference already points at the same Guid, leaving it
                // untouched. EditValue must be a boxed Guid, otherwise the cast throws.
                if (er.EntityKey != null && er.EntityKey.EntityKeyValues.Length > 0 && (Guid)er.EntityKey.EntityKeyValues[0].Value == (Guid)EditValue)
                    return;

                // Name is passed as the qualified entity set name expected by EntityKey, and "ID"
                // is the key member.
                er.EntityKey = new EntityKey(Name, "ID", (Guid)EditValue);
            }
        }

        /// <summary>
        /// Used to assist in finding an object based on it's ID.
        /// </summary>
        /// <typeparam name="T">The type of object</typeparam>
        /// <param name="Entities">The set to search</param>
        /// <param name="EditValue">The ID to find</param>
        /// <returns>The Object with that ID</returns>
        public static T SetObjectFromID<T>(this ObjectQuery<T> Entities, Object EditValue) where T : CallatorObject
        {
            // A null EditValue yields default(T), which is null for entity classes.
            if (Validation.Null(EditValue))
            {
                return default(T);
            }
            else
            {
                // Runs an Entity SQL predicate with a bound @ID parameter, and FirstOrDefault
                // returns null when no row matches. Despite the method name, nothing is assigned;
                // the found entity is returned.
                return Entities.Where("it.ID == @ID", new ObjectParameter("ID", (Guid)EditValue)).FirstOrDefault();
            }
        }
      
        /// <summary>
        /// This function creates a new DataContext.  The first time it is called it tries to register
        /// the connection recovery data provider; if it can not than it assumes that it is already there.
        /// </summary>
        /// <returns></returns>
        public static CallatorContainer CreateDataContext()
        {
            if (!ApplicationSettings.ProviderRegistered)
            {
                ApplicationSettings.ProviderRegistered = true;
                try
                {
                    CallatorWrapper.DbProviderFactoryBase.RegisterProvider("EF Connection Recovery Data Provider", "EFCRProvider", typeof(CallatorWrapper.EFCRProviderFactory));
                }
                catch
                {
                    // Any registration failure is swallowed, and pending window messages are
                    // processed instead.
                    System.Windows.Forms.Application.DoEvents();
                }
            }


            try
            {
                return new CallatorWrapper.ExtendedCallatorContainer(string.Format("metadata=" +
                    @"res://{0}/Callator.csdl|" +
                    @"res://{0}/Callator.ssdl|" +
                    @"res://{0}/Callator.msl" +
                    ";provider=System.Data.SqlClient;provider connection string=\"" + ConnectionString + "\"",typeof(CallatorContainer).Assembly.FullName));
            }
            catch
            {
                return new CallatorContainer(string.Format("metadata=" +
                    @"res://*/;provider=System.Data.SqlClient;provider connection string=""" + ConnectionString + "\"",
                    typeof(CallatorContainer).Assembly.FullName));
            }
        }

        /// <summary>
        /// Returns an opened SqlConnection; the caller owns it and must close it.
        /// </summary>
        public static IDbConnection Connection
        {
            get
            {
                // Counts retries after transient errors, allowing at most two.
                int attempts = 0;
                
                while (true)
                {
                    SqlConnection conn = new SqlConnection(ApplicationSettings.ConnectionString);
                    try
                    {
                        conn.Open();

                        // On the first successful open the database identifier is loaded, or
                        // created and stored, in the Settings table. The connection is then closed
                        // and the loop repeats, so the connection actually returned is built with
                        // the real DatabaseID in its Application Name. The first call therefore
                        // opens two connections.
                        if (DatabaseID == Guid.Empty)
                        {
                            String id = Database.StringValue("SELECT Value FROM Settings WHERE Name = 'DatabaseID'", conn);
                            if (Validation.Empty(id))
                            {
                                DatabaseID = Guid.NewGuid();
                                // The new identifier row is written with Guid.Empty as
                                // ModifiedByID.
                                Database.ExecuteCmd("INSERT INTO Settings (ModifiedByID, Name, Value) VALUES ('" + Guid.Empty + "', 'DatabaseID', '" + DatabaseID.ToString() + "')", conn);
                            }
                            else
                            {
                                DatabaseID = new Guid(id);
                            }
                            conn.Close();
                            continue;
                        }
                        return conn;
                    }
                    catch (SqlException exp)
                    {
                        // The listed error numbers are retried up to twice. For example, a third
                        // consecutive failure with one of them finds attempts equal to 2 and falls
                        // through to the rethrow logic.
                        if ((exp.Number == -2 || exp.Number == 64 || exp.Number == 10054 || exp.Number == 10060 || exp.Number == 121) && attempts < 2)
                        {
                            conn.Close();
                            conn.Open();
                            attempts++;
                            continue;
                        }

                        // Error -2 propagates as a SqlException; every other failure is wrapped in
                        // a DataException that keeps the original as its inner exception.
                        if (exp.Number == -2)
                        {
                            throw exp;
                        }

                        throw new DataException(exp.Message, exp);
                    }
                }
                
            }
        }

        public static Boolean PromptDatabase
        {
            get
            {
                // Stored as the text of a bool and read back through ConvertEx.ToBool.
                return ConvertEx.ToBool(ApplicationSettings.Settings[ConfigLocation.Application, "PromptDatabase"]);
            }
            set
            {
                ApplicationSettings.Settings[ConfigLocation.Application, "PromptDatabase"] = value.ToString();
            }
        }

        public static String ServerName
        {
            get
            {
                // Changing this affects connection strings built afterwards, but not an already
                // cached DependancyConnectionString.
                return ApplicationSettings.Settings[ConfigLocation.Application, "ServerName"];
            }
            set
            {
                ApplicationSettings.Settings[ConfigLocation.Application, "ServerName"] = value;
            }
        }
        public static String DatabaseName
        {
            get
            {
                return ApplicationSettings.Settings[ConfigLocation.Application, "DatabaseName"];
            }
            set
            {
                ApplicationSettings.Settings[ConfigLocation.Application, "DatabaseName"] = value;
            }
        }
        internal static String UserName
        {
            get
            {
                // Credentials use the extra true flag on the indexer, on both read and write.
                return ApplicationSettings.Settings[ConfigLocation.Application, "UserName", true];
            }
            set
            {
                ApplicationSettings.Settings[ConfigLocation.Application, "UserName", true] = value;
            }
        }
        internal static String Password
        {
            get
            {
                return ApplicationSettings.Settings[ConfigLocation.Application, "Password", true];
            }
            set
            {
                ApplicationSettings.Settings[ConfigLocation.Application, "Password", true] = value;
            }
        }
        public static Boolean RemoteUser
        {
            get
            {
                // Stored under the key "Remote" in the Application location.
                return ConvertEx.ToBool(ApplicationSettings.Settings[ConfigLocation.Application, "Remote"]);
            }
            set
            {
                ApplicationSettings.Settings[ConfigLocation.Application, "Remote"] = value.ToString();
            }
        }
        public static bool SendMailSSL
        {
            // Kept in the Instance location, unlike the user-facing flags above.
            get { return ConvertEx.ToBool(ApplicationSettings.Settings[ConfigLocation.Instance, "SendMailSSL"]); }
            set { ApplicationSettings.Settings[ConfigLocation.Instance, "SendMailSSL"] = value.ToString(); }
        }

        /// <summary>
        /// This generates a GUID if ClientID is not set and then returns it, if it was not set before
        /// it will be set after this function is run, so write it down!
        /// </summary>
        public static Guid ClientID
        {
            get
            {
                // A fresh Guid is generated on every read as the default argument, whether or not
                // a stored value exists. If the stored text is not a Guid, the Guid constructor
                // throws FormatException.
                return new Guid(ApplicationSettings.Settings[ConfigLocation.Instance, "ClientID", Guid.NewGuid().ToString(),true]);
            }
            set { ApplicationSettings.Settings[ConfigLocation.Instance, "ClientID", true] = value.ToString(); }
        }

        public static int SendMailPort
        {
            get { 
                // Defaults to "25" when no value is stored, and the text is converted with
                // ConvertEx.ToInt.
                return ConvertEx.ToInt(ApplicationSettings.Settings[ConfigLocation.Instance, "SendMailPort","25"]); 
            }
            set { 
                ApplicationSettings.Settings[ConfigLocation.Instance, "SendMailPort"] = value.ToString(); 
            }
        }

        private static CompanyDivisionWebSite _website = null;
        /// <summary>
        /// Loaded once and cached in _website. When no WebSiteID is stored, the getter returns null
        /// and caches nothing, so the next read checks the setting again.
        /// </summary>
        public static CompanyDivisionWebSite WebSite
        {
            get
            {
                if (_website == null)
                {
                    String sId = ApplicationSettings.Settings[ConfigLocation.Instance, "WebSiteID"];
                    if (Validation.Empty(sId))
                        return null;
                    Guid WebSiteID = new Guid(sId);

                    if (_DataContext == null)
                        _DataContext = CreateDataContext();
                    // NoTracking keeps the loaded site from being tracked by the shared context.
                    _DataContext.CompanyDivisionWebSiteSet.MergeOption = MergeOption.NoTracking;
                    // First throws InvalidOperationException when no site matches the stored ID.
                    _website = _DataContext.CompanyDivisionWebSiteSet.Where(ws => ws.ID == WebSiteID).First();

                }
                else
                {
                    if (_DataContext == null)
                    {
                        _DataContext = CreateDataContext();
                        _DataContext.Attach(_website);
                    }
                }
                return _website;
            }
        }
        public static Guid WebSiteID
        {
            get
            {
                // Unlike WebSite, this never touches a data context, and it returns Guid.Empty
                // when the setting is empty.
                String sId = ApplicationSettings.Settings[ConfigLocation.Instance, "WebSiteID"];
                if (Validation.Empty(sId))
                    return Guid.Empty;
                return new Guid(sId);
            }
        }

      
        
        /// <summary>
        /// The URL to the registration web service.. where all the site registrations
        /// reside.
        /// </summary>
        public static string RegistrationServerURL
        {
            get
            {
                // Returns a fixed address without consulting any setting.
                return "http://register.vendor-platform.example/register.asmx";
            }
        }

        /// <summary>
        /// The URL to the update server which allows auto-delivery
        /// of application patches for all VAR's on the the Evolution Platform.
        /// The database setting CaltanexUpdateServerURL, when set, names another server (a stand-in).
        /// </summary>
        public static string CaltanexUpdateServerURL
        {
            get
            {
                // Reads from the Database location and falls back to the built-in address when no
                // value is stored.
                return Settings[ConfigLocation.Database, "CaltanexUpdateServerURL", "http://updates.vendor-platform.example/evolutionupdate.asmx"];
            }
        }

        /// <summary>
        /// Writes the application settings to database or registry:
        /// </summary>
        /// <remarks>Settings marked to be machine-wide or user-neutral are stored in the registry, 
        /// whereas user-specific settings are stored in the database.</remarks>
        public static void Save()
        {
            // Delegates entirely to the shared AppSettings instance.
            Settings.Save();
        }

        static private string m_ApplicationPath = null;
        public static string ApplicationPath
        {
            get
            {
                // Web types return the stored path, which is null until it has been set; every
                // other type uses the executable's directory.
                if (Settings.m_AppType == ApplicationType.EvolutionWebService || Settings.m_AppType == ApplicationType.EvolutionWebSite)
                {
                    return ApplicationSettings.m_ApplicationPath;
                }
                else
                {
                    return Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
                }
            }
            set
            {
                // The setter is only valid for web service and web site types.
                if (Settings.m_AppType != ApplicationType.EvolutionWebService && Settings.m_AppType != ApplicationType.EvolutionWebSite)
                    throw new ArgumentException("You cannot set the application path if the Application is not a web site.");
                // Ensures a trailing slash: "C:/site" becomes "C:/site/", while null is stored
                // unchanged.
                if (value != null && !value.EndsWith("/"))
                {
                    ApplicationSettings.m_ApplicationPath = value + "/";
                }
                else
                {
                    ApplicationSettings.m_ApplicationPath = value;
                }
            }
        }

        public static bool LocalizeWebContent
        {
            // Read from the Instance "Localize" key through ConvertEx.ToBool.
            get { return ConvertEx.ToBool(Settings[ConfigLocation.Instance, "Localize"]); }
        }

        /// <summary>
        /// A fixed subfolder under the machine-wide common application data folder.
        /// </summary>
        public static string ApplicationDataPath { get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Sample Software"); } }


        /// <summary>
        /// Stays Guid.Empty until the Connection getter assigns it. ConnectionString and the cached
        /// dependency string read it.
        /// </summary>
        private static Guid DatabaseID = Guid.Empty;

        /// <summary>
        /// Shared data context that only the WebSite getter creates and uses.
        /// </summary>
        private static CallatorContainer _DataContext = null;
    }
}
