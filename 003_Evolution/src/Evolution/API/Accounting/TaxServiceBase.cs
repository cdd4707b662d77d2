using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using Evolution.API.Design;

using Caltanex;

using System.Net;
using System.Xml;
using System.IO;


namespace Evolution.API.Accounting
{
    /// <summary>
    /// Shared base for tax service providers: holds the service ID, its short name and the current
    /// settings table, and provides the helpers to build, check and read that table.
    /// </summary>
    public abstract class TaxServiceBase
    {
        /// <summary>
        /// Guid.Empty until a derived class sets it; the parameterless CreateDefaultConfiguration
        /// and the two-argument AddNewConfigurationRow both rely on it being set first.
        /// </summary>
        protected Guid _serviceId = Guid.Empty;
        protected string _serviceName;
        [CLSCompliant(false)]
        protected DataTable _configurationSettings = null;

        #region Constructors

        /// <summary>
        /// Create a new TaxServiceBase object and give it a short friendly name.
        /// </summary>
        /// <param name="serviceName"></param>
        protected TaxServiceBase(string serviceName)
        {
            _serviceName = serviceName;
        }
        #endregion

        #region Properties

        public virtual string Name
        {
            get { return _serviceName; }
        }
        public virtual Guid InstanceId
        {
            get { return _serviceId; }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Replaces the settings table by reference with no copy and no validation; it returns this
        /// so calls can be chained.
        /// </summary>
        public virtual TaxServiceBase SetConfigurationTable(DataTable settings)
        {
            this._configurationSettings = settings;
            return this;
        }

        /// <summary>
        /// Creates the returns the configuration settings for the instantiated TaxService. This method requires that the _serviceId will be set to a valid TaxService ID 
        /// and will actually draw the data from the database. Can be used for resetting the data to the factory defaults if the user so wishes.
        /// </summary>
        /// <returns></returns>
        /// <seealso cref="CreateDefaultConfiguration(Guid)"/>
        public virtual DataTable CreateDefaultConfiguration()
        {
            // Passes _serviceId, so the rows get Guid.Empty as TaxServiceID when the derived class
            // has not set the ID.
            return CreateDefaultConfiguration(_serviceId);
        }

        /// <summary>
        /// Validates the current configuration. For instance if a property (key) has been deleted it will be added.
        /// This method and its overloads are used by GetTaxServiceConfiguration function as well.
        /// </summary>
        public virtual void ValidateConfiguration()
        {
            ValidateConfiguration(_configurationSettings);
        }

        #endregion

        #region Protected methods

        protected DataTable GetConfigurationSettings(Guid serviceId)
        {
            // The connection is disposed when the query finishes, so the DataTable returned is
            // detached from the database.
            using(IDbConnection cnn = ApplicationSettings.Connection)
            {
                // The Guid is concatenated into the SQL text; a Guid's string form contains only
                // hex digits and hyphens.
                DataTable settings = Database.DataTable("SELECT * FROM TaxServiceSettings WHERE TaxServiceID='" + serviceId + "'", cnn);
    
                // No rows means the service has never been configured, so the defaults are built
                // for the serviceId argument.
                if (settings == null || settings.Rows.Count == 0)
                    settings = CreateDefaultConfiguration(serviceId);
                else
                {
                    // Validate the current properties settings. For instance new properties should get their own row where these doesn't exists.
                    ValidateConfiguration(settings);
                }
    
                return settings;
            }
        }

        /// <summary>
        /// Create a default configuration command. This method is called when the user to te TaxService constitutes a new service. I.e. the user needs to review, and possibly
        /// overwrite the default settings that are available. This is usually the credentials and URL for access which is service provider (i.e. TaxService) specific.
        /// </summary>
        /// <param name="serviceId"></param>
        /// <returns></returns>
        /// <seealso cref="CreateDefaultConfiguration()"/>
        public abstract DataTable CreateDefaultConfiguration(Guid serviceId);

        public static DataTable CreateEmptyConfigurationTable()
        {
            // Column names and types must match what AddNewConfigurationRow and the lookup helpers
            // read by name; there is no Changed column, so rows added to this table are not
            // flagged.
            DataTable dataTable = new DataTable() { Columns = { {"ID", typeof(Guid)}, {"Modified", typeof(DateTime)}, {"ModifiedByID", typeof(Guid)}, 
                                                           { "TaxServiceID", typeof(Guid)}, {"PropertyName", typeof(string)}, {"FriendlyName", typeof(string)},
                                                           { "Value", typeof(string)}, {"DataType", typeof(int)}, {"UserEditable", typeof(bool)}}};
            return dataTable;
        }

        /// <summary>
        /// Use this method to add a default setting to the configuration setting. This should be called for each configuration item available for this TaxService.
        /// </summary>
        /// <param name="settings"></param>
        /// <param name="propertyName">String identification of the property, i.e. no space preferably and containing no special characters. Used as key to access this
        /// property from the code</param>
        /// <param name="friendlyName">Human read-able string representation of the propertyName</param>
        /// <param name="value">Default value of this property</param>
        /// <param name="dataType">See DataTypes</param>
        /// <param name="userEditable">True if this property may be manually edited, false otherwise</param>
        protected void AddNewConfigurationRow(DataTable settings, string propertyName, string friendlyName, string value, CustomDataTypes dataType, bool userEditable)
        {
            AddNewConfigurationRow(_serviceId, settings, propertyName, friendlyName, value, dataType, userEditable);
        }
        protected void AddNewConfigurationRow(Guid serviceId, DataTable settings, string propertyName, string friendlyName, string value, CustomDataTypes dataType, bool userEditable)
        {
            // The row is filled in completely before Rows.Add, so a column missing from the table
            // throws here and nothing is added.
            var row = settings.NewRow();
            row["ID"] = Database.NewGuid();
            row["Modified"] = DateTime.UtcNow;
            // Guid.Empty stands for "no user" on rows that are generated here.
            row["ModifiedByID"] = Guid.Empty;
            row["TaxServiceID"] = serviceId;
            row["PropertyName"] = propertyName;
            row["FriendlyName"] = friendlyName;
            row["Value"] = value;
            // The enum is stored as int; the entity's DataType is Int16, so enum values must fit
            // in that range.
            row["DataType"] = (int)dataType;
            row["UserEditable"] = userEditable;

            // Only tables loaded with an extra Changed column get the flag; tables from
            // CreateEmptyConfigurationTable skip it.
            if (settings.Columns.Contains("Changed")) row["Changed"] = true; // Indicate that we should save it

            settings.Rows.Add(row);
        }

        /// <summary>
        /// Returns a dictionary that will serve as lookup table for configuration property values.
        /// </summary>
        /// <param name="settings"></param>
        /// <returns></returns>
        protected Dictionary<string, string> GetConfigurationAsLookup(DataTable settings)
        {
            // Keys are compared by case, so "Url" and "URL" are separate entries.
            var lookup = new Dictionary<string, string>();

            using (DataTableReader reader = settings.CreateDataReader())
            {
                int propertyOrdinal = reader.GetOrdinal("PropertyName");
                int valueOrdinal = reader.GetOrdinal("Value");

                // Duplicate PropertyName rows keep the first value read and later ones are
                // skipped, unlike SetConfigurationSetting, which updates every match.
                while (reader.Read())
                {
                    if (!lookup.ContainsKey(reader.GetString(propertyOrdinal)))
                        lookup.Add(reader.GetString(propertyOrdinal), reader.GetString(valueOrdinal));
                }
                reader.Close();
            }

            return lookup;
        }

        /// <summary>
        /// The loop runs backwards so RemoveAt does not shift rows that are still to be visited;
        /// with keys {"A"}, rows A,B,C lose C and then B.
        /// </summary>
        protected void RemoveInvalidConfigurationSettings(DataTable settings, List<string> validConfigKeys)
        {
            // Loop through and remove all the row settings not matching valid config keys.
            for (int rowIndex = settings.Rows.Count - 1; rowIndex >= 0; rowIndex--)
            {
                // The cast throws if PropertyName is DBNull, and Contains compares by case.
                if (!validConfigKeys.Contains((string)settings.Rows[rowIndex]["PropertyName"]))
                {
                    settings.Rows.RemoveAt(rowIndex);
                }
            }
        }

        /// <summary>
        /// Sets the configuration setting. If the lookupKey is not found in the settings table it will not have any effect.
        /// </summary>
        /// <param name="settings"></param>
        /// <param name="lookupKey"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static DataRow[] SetConfigurationSetting(DataTable settings, string lookupKey, string value)
        {
            // Doubling single quotes keeps the key a literal in the DataTable filter syntax; a
            // null key becomes '' and matches no named row.
            DataRow[] rows = settings.Select("PropertyName='" + (lookupKey ?? string.Empty).Replace("'", "''") + "'");

            // Every row with a matching name is updated. When nothing matches, an empty array is
            // returned and the table is left as it was.
            if (rows != null && rows.Length > 0)
            {
                foreach (var row in rows)
                {
                    row["Value"] = value;
                }
            }
            
            return rows;
        } 

        /// <summary>
        /// Get a specific configuration item in the desired format.
        /// </summary>
        /// <param name="settings"></param>
        /// <param name="lookupValue"></param>
        /// <returns></returns>
        public static object GetConfigurationSetting(DataTable settings, string lookupValue)
        {
            DataRow[] rows = settings.Select("PropertyName = '" + (lookupValue ?? string.Empty).Replace("'", "''") + "'");

            // Only the first match is used. A stored DBNull comes back as DBNull, not null, so the
            // typed overloads then convert it and do not use the default.
            return rows != null && rows.Length > 0 ? rows[0]["Value"] : null;
        }
        public static string GetConfigurationSetting(DataTable settings, string lookupValue, string defaultValue)
        {
            object setting = GetConfigurationSetting(settings, lookupValue);
            // The default applies only when no row matches the key, not when the stored value is
            // empty.
            if (setting == null) return defaultValue;
            return ConvertEx.ToStringEx(setting);
        }
        public static bool GetConfigurationSetting(DataTable settings, string lookupValue, bool defaultValue)
        {
            object setting = GetConfigurationSetting(settings, lookupValue);
            if (setting == null) return defaultValue;
            // Conversion is left to ConvertEx; the default is not used when the stored text cannot
            // be parsed.
            return ConvertEx.ToBool(setting);
        }
        public static int GetConfigurationSetting(DataTable settings, string lookupValue, int defaultValue)
        {
            object setting = GetConfigurationSetting(settings, lookupValue);
            if (setting == null) return defaultValue;
            return ConvertEx.ToInt(setting);
        }

        protected virtual XmlDocument PerformHttpRequest(string url, string requestString)
        {
            // An empty URL or body returns null, the same result as a failed request, so callers
            // cannot tell these cases apart.
            if (Validation.Empty(url) || Validation.Empty(requestString)) return null;

            XmlDocument responseXmlDoc = null;
            HttpWebRequest httpWebRequest = null;
            HttpWebResponse httpWebResponse = null;

            try
            {
                httpWebRequest = (HttpWebRequest) WebRequest.Create(url);
                httpWebRequest.Method = "POST";
                httpWebRequest.ContentType = "application/x-www-form-urlencoded";

                //Write the request data to the web request
                byte[] bytes = System.Text.Encoding.UTF8.GetBytes(requestString);
                // ContentLength is the byte count of the UTF-8 encoding, not the string length;
                // "é" is 1 character but 2 bytes.
                httpWebRequest.ContentLength = bytes.Length;
                using (Stream stream = httpWebRequest.GetRequestStream())
                {
                    stream.Write(bytes, 0, bytes.Length);
                    stream.Flush();
                    stream.Close();
                }

                // This inner try lets a failed or non-XML response be handled apart from errors in
                // sending; both end with a debug line and a null result.
                try
                {
                    httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                    using (StreamReader sr = new StreamReader(httpWebResponse.GetResponseStream()))
                    {
                        responseXmlDoc = new XmlDocument();
                        // If Load throws partway, the catch below clears responseXmlDoc, so null
                        // is returned instead of an empty or partial document.
                        responseXmlDoc.Load(sr);
                    }

                }
                catch (Exception e)
                {
                    responseXmlDoc = null;
                    System.Diagnostics.Debug.WriteLine(e.ToString());
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
            finally
            {
                // The response is set to null here but never closed, so its connection is released
                // only when the object is collected.
                httpWebResponse = null;
                httpWebRequest = null;
            }

            return responseXmlDoc;
        }

        #endregion

        #region Abstract methods

        /// <summary>
        /// Validates the configuration, for instance new properties should be added in case the database table is outdated. Overriden versions
        /// of this method should call the validation method from the base class and *afterwards* perform the validation of its own configuration items.
        /// </summary>
        /// <param name="settings"></param>
        public abstract void ValidateConfiguration(DataTable settings);
        #endregion
    }
}
