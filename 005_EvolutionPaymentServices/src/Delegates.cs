/*
 * Pairs a configuration key and a ConfigurationAction value with a callback that edits a settings
 * DataRow, and ExecuteAction hands the row to that callback.
 */
using System.Data;

namespace Evolution.PaymentServices
{
	public class ConfigurationActionItem
	{
		private ConfigurationAction _action;
		private string _configKey;
		private ConfigurationSettingDelegate _onConfigurationSettingAction;

		public ConfigurationActionItem(string configKey, ConfigurationAction action, ConfigurationSettingDelegate onConfigurationSettingAction)
		{
			_configKey = configKey;
			_action = action;
			_onConfigurationSettingAction = onConfigurationSettingAction;
		}

		public string ConfigKey { get { return _configKey; } }
		public ConfigurationAction Action { get { return _action; } }

		/// <summary>
		/// With no callback the row is left untouched and only a debug message is written, so the
		/// caller gets no error.
		/// </summary>
		public void ExecuteAction(DataRow row)
		{
			if (_onConfigurationSettingAction != null)
			{
				_onConfigurationSettingAction(row);
			}
			else
			{
				System.Diagnostics.Debug.WriteLine("The action to execute for the configuration setting is missing.");
			}
		}
	}
}
