/*
 * Loads one payment service's setting rows, builds an empty table with a fixed column layout, and
 * looks settings up by Name. The typed GetSetting overloads fall back to a caller-supplied default
 * when no row matches.
 */
using System.Data;
using Evolution.API;
using Evolution.API.Design;
using Caltanex;
using System;

namespace Evolution.Payments
{
	public static class ConfigurationManager
	{
		public static DataTable GetConfigurationSettings(Guid paymentServiceId, IDbConnection con)
		{
			return Database.DataTable("select * from PaymentServiceSettings where PaymentServiceID='" + paymentServiceId + "'", con);
		}

		public static DataTable CreateEmptyConfigurationTable()
		{
			return new DataTable() {
				Columns = {
					{"ID", typeof(Guid)}, 
					{"Modified", typeof(DateTime)}, 
					{"ModifiedByID", typeof(Guid)}, 
					{"PaymentServiceID", typeof(Guid)}, 
					{"Name", typeof(String)}, 
					{"FriendlyName", typeof(String)}, 
					{"Value", typeof(String)}, 
					{"DataType", typeof(int)}, 
					{"UserEditable", typeof(bool)}, 
					{"Changed", typeof(bool)} 
				}
			};
		}

		public static Object GetSetting(DataTable dt, String lookupValue)
		{
			// Quotes are doubled for the DataTable.Select filter, so "o'x" becomes Name = 'o''x'.
			// A null name searches for an empty Name, and only the first match's Value is
			// returned, or null when none match.
			DataRow[] rowSearch = dt.Select("Name = '" + (lookupValue ?? String.Empty).Replace("'", "''") + "'");
			return ((rowSearch != null && rowSearch.Length > 0) ? rowSearch[0]["Value"] : null);
		}

		public static String GetSetting(DataTable dt, String lookupValue, String defaultValue)
		{
			Object val = GetSetting(dt, lookupValue);
			// A DBNull Value is not null, so it goes to the converter rather than returning the
			// default.
			if (val == null) return defaultValue;
			return ConvertEx.ToStringEx(val);
		}

		public static Boolean GetSetting(DataTable dt, String lookupValue, Boolean defaultValue)
		{
			Object val = GetSetting(dt, lookupValue);
			if (val == null) return defaultValue;
			return ConvertEx.ToBool(val);
		}

		public static Int32 GetSetting(DataTable dt, String lookupValue, Int32 defaultValue)
		{
			Object val = GetSetting(dt, lookupValue);
			if (val == null) return defaultValue;
			return ConvertEx.ToInt(val);
		}
	}
}
