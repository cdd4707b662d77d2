using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Collections.Generic;
using System.Xml;
using Caltanex;
using Evolution.API.ShippingServices.Shipments;

namespace Evolution.API.ShippingServices
{
  /// <summary>
  /// The base class for all calling services should be used to
  /// factor the calculation code into a meaningful location.
  /// </summary>
  public abstract class ShippingServiceBase
  {
    [CLSCompliant(false)]
    protected string _serviceName;
    [CLSCompliant(false)]
    protected Guid _serviceId = Guid.Empty;
    [CLSCompliant(false)]
    protected DataTable _configurationSettings = null;

    protected ShippingServiceBase(string serviceName)
    {
      _serviceName = serviceName;
    }
    public virtual string Name
    {
      get { return _serviceName; }
    }
    public virtual Guid InstanceId
    {
      get { return _serviceId; }
    }
    public virtual bool SupportsCOD
    {
      get { return false; }
    }
    public virtual bool SupportsMultiPackage
    {
      get { return false; }
    }

    /// <summary>
    /// This returns the same instance so calls can be chained.
    /// </summary>
    public virtual ShippingServiceBase SetConfigurationTable(DataTable settings)
    {
      _configurationSettings = settings;
      return this;
    }
    public virtual DataTable CreateDefaultConfiguration()
    {
      return CreateDefaultConfiguration(_serviceId);
    }

    public virtual void ValidateConfiguration()
    {
      ValidateConfiguration(_configurationSettings);
    }

    /// <summary>
    /// Creates and returns a datatable that contains the default configuration settings
    /// for a service given a configuration instance identifier.
    /// </summary>
    /// <param name="serviceId">The system assigned identifier</param>
    /// <returns>The DataTable that represents the settings to be used given to the ShippingService instance.</returns>
    public abstract DataTable CreateDefaultConfiguration(Guid serviceId);
    protected DataTable GetConfigurationSettings(Guid serviceId, IDbConnection con)
    {
      var settings = Database.DataTable(
        "SELECT * FROM ShippingServiceSettings WHERE ShippingServiceID='" + serviceId + "'", con);
      // With no stored rows, defaults are returned without going through ValidateConfiguration.
      // Stored rows are validated, which may add or remove settings.
      if ((settings == null) || (settings.Rows.Count == 0))
        settings = CreateDefaultConfiguration(serviceId);
      else
      {
        ValidateConfiguration(settings);
      }

      return settings;
    }
    public static DataTable CreateEmptyConfigurationTable()
    {
      var settings = new DataTable
      {
        Columns =
        {
          {"ID", typeof (Guid)},
          {"Modified", typeof (DateTime)},
          {"ModifiedByID", typeof (Guid)},
          {"ShippingServiceID", typeof (Guid)},
          {"PropertyName", typeof (string)}, 
          {"FriendlyName", typeof (string)}, 
          {"Value", typeof (string)},
          {"DataType", typeof (int)}, 
          {"UserEditable", typeof (bool)}
        }
      };
      return settings;
    }
    protected void AddNewConfigurationRow(DataTable settings, string propertyName,
                                          string friendlyName, string value,
                                          Design.CustomDataTypes dataType = Design.CustomDataTypes.String, bool required = true)
    {
      AddNewConfigurationRow(_serviceId, settings, propertyName,
                             friendlyName, value, dataType, required);
    }
    /// <summary>
    /// ModifiedByID is left empty and Modified is stamped in UTC. A required setting is one the
    /// user edits (the UserEditable column); the plug-ins leave out the type for plain text.
    /// </summary>
    protected void AddNewConfigurationRow(Guid serviceId, DataTable settings,
      string propertyName, string friendlyName, string value, Design.CustomDataTypes dataType = Design.CustomDataTypes.String,
      bool required = true)
    {
      var row = settings.NewRow();
      row["ID"] = Database.NewGuid();
      row["Modified"] = DateTime.UtcNow;
      row["ModifiedByID"] = Guid.Empty;
      row["ShippingServiceID"] = serviceId;
      row["PropertyName"] = propertyName;
      row["FriendlyName"] = friendlyName;
      row["Value"] = value;
      row["DataType"] = (int)dataType;
      row["UserEditable"] = required;
      // Only some tables carry a "Changed" column, so the flag is set only when it exists.
      if (settings.Columns.Contains("Changed"))
      {
        row["Changed"] = true;
      }
      settings.Rows.Add(row);
    }

    /// <summary>
    /// When several rows share a property name, the first row read wins and later ones are ignored.
    /// </summary>
    protected Dictionary<string, string> GetConfigurationAsLookup(DataTable settings)
    {
      var values = new Dictionary<string, string>();
      using (var reader = settings.CreateDataReader())
      {
        int keyOrd = reader.GetOrdinal("PropertyName");
        int valOrd = reader.GetOrdinal("Value");
        while (reader.Read())
        {
          if (!values.ContainsKey(reader.GetString(keyOrd)))
            values.Add(reader.GetString(keyOrd), reader.GetString(valOrd));
        }
        reader.Close();
      }
      return values;
    }

    protected void RemoveInvalidConfigurationSettings(DataTable settings,
                                                      List<string> validConfigKeys)
    {
      // The loop walks backwards so removing a row does not shift rows that have not been visited
      // yet.
      for (int i = settings.Rows.Count - 1; i >= 0; i--)
      {
        if (!validConfigKeys.Contains((string)settings.Rows[i]["PropertyName"]))
        {
          // RemoveAt takes the row out of the table instead of marking it Deleted, so a later
          // adapter update sees no delete for it.
          settings.Rows.RemoveAt(i);
        }
      }
    }

    /// <summary>
    /// Sets the configuration setting using the lookup key.
    /// </summary>
    /// <param name="lookupKey">name of the configuration.</param>
    /// <param name="value">The new value of the configuration.</param>
    public static DataRow[] SetConfigurationSetting(DataTable settings, string lookupKey, string value)
    {
      // Every row with the key gets the new value. The matching rows are returned, and the array
      // is empty when the key is not found.
      DataRow[] configRows = settings.Select("PropertyName='" + lookupKey + "'");
      if (configRows != null && configRows.Length > 0)
      {
        foreach (DataRow configRow in configRows)
        {
          configRow["Value"] = value;
        }
      }
      return configRows;
    }

    /// <summary>
    /// Gets the configuration setting based on the lookup value provided.
    /// </summary>
    /// <param name="lookupValue">Key to search the configuration settings for.</param>
    /// <returns></returns>
    public static object GetConfigurationSetting(DataTable settings, string lookupValue)
    {
      DataRow[] configRows = settings.Select("PropertyName = '" + lookupValue + "'");
      // Only the first match is read. A stored DBNull comes back as DBNull, not null, so the typed
      // overloads below pass it to the converter instead of using the default.
      return (configRows != null && configRows.Length > 0) ? configRows[0]["Value"] : null;
    }

    public static string GetConfigurationSetting(DataTable settings, string lookupValue, string defaultValue)
    {
      object val = GetConfigurationSetting(settings, lookupValue);
      if (val == null) return defaultValue;
      return val.ToStringEx();
    }

    public static bool GetConfigurationSetting(DataTable settings, string lookupValue, bool defaultValue)
    {
      object val = GetConfigurationSetting(settings, lookupValue);
      if (val == null) return defaultValue;
      return val.ToBool();
    }

    public static int GetConfigurationSetting(DataTable settings, string lookupValue, int defaultValue)
    {
      object val = GetConfigurationSetting(settings, lookupValue);
      if (val == null) return defaultValue;
      return val.ToInt();
    }


    /// <summary>
    /// This returns null for a blank URL or request, or when sending fails. Errors are written to
    /// debug output only and never thrown.
    /// </summary>
    protected virtual XmlDocument PerformHttpRequest(string url, string requestString)
    {
      if (url.Empty() || requestString.Empty()) return null;

      XmlDocument retDoc = null;
      HttpWebRequest req = null;
      HttpWebResponse resp = null;

      try
      {
        req = (HttpWebRequest)WebRequest.Create(url);
        req.Method = "POST";
        req.ContentType = "application/x-www-form-urlencoded";
        byte[] data = Encoding.UTF8.GetBytes(requestString);
        // The content length must be set before the request stream is opened.
        req.ContentLength = data.Length;
        using (Stream stream = req.GetRequestStream())
        {
          stream.Write(data, 0, data.Length);
          stream.Flush();
          stream.Close();
        }

        try
        {
          resp = (HttpWebResponse)req.GetResponse();
          using (Stream outStream = resp.GetResponseStream())
          {
            var customResp = new StreamReader(outStream);
            // retDoc is assigned before Load. If parsing fails, the caller gets an empty document
            // rather than null.
            retDoc = new XmlDocument();
            // With no resolver, the response cannot make the loader fetch external resources.
            retDoc.XmlResolver = null;
            retDoc.Load(customResp);
          }
        }
        catch (Exception x)
        {
          Debug.WriteLine(x.ToString());
        }
      }
      catch (Exception e)
      {
        Debug.WriteLine(e.ToString());
      }
      finally
      {
        resp = null;
        req = null;
      }
      return retDoc;
    }

    #region Shipping Service Types
    /// <summary>
    /// The interface of a shipping service can return a list of service
    /// types it supports to use when determining the cost of shipping.  This
    /// table is loaded and used when calculating the shipping cost.
    /// </summary>
    public virtual DataTable GetShippingServiceTypes()
    {
      // RegisterServiceType adds values by position, so this column order must match its parameter
      // order.
      var dt = new DataTable();
      dt.Columns.Add("ID", typeof(Guid));
      dt.Columns.Add("ShippingService", typeof(string));
      dt.Columns.Add("ServiceTypeName", typeof(string));
      dt.Columns.Add("ServiceTypeCode", typeof(string));
      dt.Columns.Add("DomesticServiceType", typeof(bool));
      dt.Columns.Add("InternationalServiceType", typeof(bool));
      ProvideShippingServiceTypes(dt);
      // Accepting changes leaves the registered rows Unchanged, so they are not seen as new edits.
      dt.AcceptChanges();
      return dt;
    }

    protected static void RegisterServiceType(DataTable serviceTypes,
                                           Guid serviceTypeId,
                                           string serviceName,
                                           string serviceTypeName,
                                           string serviceTypeCode,
                                           bool domesticServiceType = true,
                                           bool internationalServiceType = false)
    {
      serviceTypes.Rows.Add(
        serviceTypeId,
        serviceName,
        serviceTypeName,
        serviceTypeCode,
        domesticServiceType,
        internationalServiceType);
    }

    /// <summary>
    /// Used to print available service type information.
    /// </summary>
    public class ShippingServiceTypeConfiguration
    {
      private DataRow row;

      public ShippingServiceTypeConfiguration(DataRow row)
      {
        Debug.Assert(row != null, "The data row cannot be null.");
        this.row = row;
      }

      public Guid Id { get { return (Guid)row["Id"]; } }
      public string ShippingServiceName { get { return (string)row["ShippingService"]; } }
      public string ServiceTypeName { get { return (string)row["ServiceTypeName"]; } }
      public string ServiceTypeCode { get { return (string)row["ServiceTypeCode"]; } }
      public bool IsDomesticServiceType { get { return (bool)row["DomesticServiceType"]; } }
      public bool IsInternationalServiceType { get { return (bool)row["InternationalServiceType"]; } }
      public override string ToString()
      {
        return row == null ? "unknown service type" : ServiceTypeName;
      }
    }

    /// <summary>
    /// Loads the shipping service configuration using a service type identifier.
    /// </summary>
    public virtual ShippingServiceTypeConfiguration LoadShippingServiceTypeConfiguration(Guid serviceTypeId)
    {
      return LoadShippingServiceTypeConfiguration(this, serviceTypeId);
    }

    /// <summary>
    /// Loads the shipping service configuration using a service type identifier.
    /// </summary>
    /// <param name="service"></param>
    /// <param name="serviceTypeId"></param>
    /// <returns></returns>
    public static ShippingServiceTypeConfiguration LoadShippingServiceTypeConfiguration(ShippingServiceBase service,
      Guid serviceTypeId)
    {
      if (service != null)
      {
        // The type table is rebuilt on every call. A null service or an unknown identifier yields
        // null, and the first matching row is used.
        var rows = service.GetShippingServiceTypes()
                       .Select("ID='" + serviceTypeId + "'");

        if (rows != null && rows.Length > 0)
        {
          return new ShippingServiceTypeConfiguration(rows[0]);
        }
      }

      return null;
    }
    /// <summary>
    /// The child class should provide a list of supported shipping service types
    /// to the case if the caller.
    /// </summary>
    protected abstract void ProvideShippingServiceTypes(DataTable dt);
    #endregion Shipping Service Types

    /// <summary>
    /// Will validate the configuration is proper based on the criteria
    /// for the child class service code execution.  It will also modify
    /// the configuration settings adding or deleting settings based on the
    /// configuration to avoid null exceptions when missing configurations
    /// exist for upgraded applications.  A main reason this method is abstract
    /// is that we will want to remove and no longer use configurations as table driven
    /// effectively 'locking' in settings that the user cannot see.  Right now be setting 
    /// a service type to empty the service will not be used and cannot be looked at making it
    /// ok to remove the service from the configuration table.
    /// </summary>
    public abstract void ValidateConfiguration(DataTable settings);
    public abstract IPackagingProvider PackagingProvider { get; }
  }
}
