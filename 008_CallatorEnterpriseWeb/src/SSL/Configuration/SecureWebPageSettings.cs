using System.Configuration;

namespace Callator.Enterprise.Web.SSL.Configuration
{
	#region SecureWebPage Settings
	/// <summary>
	/// Represents a configuration section within a configuration file.
	/// </summary>
	public class SecureWebPageSettings : ConfigurationSection
	{
		#region Constructors

		public SecureWebPageSettings() { }

		#endregion

		/// <summary>
		/// Gets or sets the bypass querystring parameter name.
		/// </summary>
		[ConfigurationProperty("bypassQueryParamName")]
		public string BypassQueryParamName
		{
			get { return (string)this["bypassQueryParamName"]; }
			set { this["bypassQueryParamName"] = value; }
		}

		/// <summary>
		/// Gets or sets the path to use when redirecting browsers to an encrypted URL.
		/// </summary>
		[ConfigurationProperty("encryptedUri")]
		public string EncryptedUri
		{
			get { return (string)this["encryptedUri"]; }
			set
			{
				// An empty string is stored as null, so readers need to check only for null.
				if (value != null && value.Length > 0)
					this["encryptedUri"] = value;
				else
					this["encryptedUri"] = null;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether the secured site URL should point to the same folder as the unsecured site URL.
		/// </summary>
		[ConfigurationProperty("maintainPath", DefaultValue = true)]
		public bool MaintainPath
		{
			get { return (bool)this["maintainPath"]; }
			set { this["maintainPath"] = value; }
		}

		/// <summary>
		/// Gets or sets the operating mode of the SecureWebPageModule.
		/// </summary>
		[ConfigurationProperty("mode", DefaultValue = SecureWebPageMode.On)]
		public SecureWebPageMode Mode
		{
			get { return (SecureWebPageMode)this["mode"]; }
			set { this["mode"] = value; }
		}

		/// <summary>
		/// Gets the configured directory entries.
		/// </summary>
		[ConfigurationProperty("directories")]
		public SecureWebPageDirectorySettingCollection Directories
		{
			get { return (SecureWebPageDirectorySettingCollection)this["directories"]; }
		}

		/// <summary>
		/// Gets the configured file entries.
		/// </summary>
		[ConfigurationProperty("files")]
		public SecureWebPageFileSettingCollection Files
		{
			get { return (SecureWebPageFileSettingCollection)this["files"]; }
		}

		/// <summary>
		/// Gets or sets the path to use when redirecting browsers to an unencrypted URL.
		/// </summary>
		[ConfigurationProperty("unencryptedUri")]
		public string UnencryptedUri
		{
			get { return (string)this["unencryptedUri"]; }
			set
			{
				// Same rule as EncryptedUri: empty becomes null.
				if (value != null && value.Length > 0)
					this["unencryptedUri"] = value;
				else
					this["unencryptedUri"] = null;
			}
		}

		/// <summary>
		/// Gets or sets the method by which the user will be able to bypass the security page warning.
		/// </summary>
		[ConfigurationProperty("warningBypassMode", DefaultValue = SecurityWarningBypassMode.BypassWithQueryParam)]
		public SecurityWarningBypassMode WarningBypassMode
		{
			get { return (SecurityWarningBypassMode)this["warningBypassMode"]; }
			set { this["warningBypassMode"] = value; }
		}

		/// <summary>
		/// Defaults to BuiltIn when the attribute is absent.
		/// </summary>
		[ConfigurationProperty("ignoreHandlers", DefaultValue = SecureWebPageIgnoreHandlers.BuiltIn)]
		public SecureWebPageIgnoreHandlers IgnoreHandlers
		{
			get { return (SecureWebPageIgnoreHandlers)this["ignoreHandlers"]; }
			set { this["ignoreHandlers"] = value; }
		}
	}
	#endregion
}
