using System.Data;

namespace Evolution.PaymentServices
{
	/// <summary>
	/// Describes what should be done with a configuration setting during validation
	/// </summary>
	public enum ConfigurationAction
	{
		/// <summary>
		/// Values are set explicitly, so reordering members keeps each number.
		/// </summary>
		Confirm = 0,
		Remove = 1,
		Update = 2
	}

	/// <summary>
	/// Applies changes to a configuration setting row
	/// </summary>
	public delegate void ConfigurationSettingDelegate(DataRow row);
}
