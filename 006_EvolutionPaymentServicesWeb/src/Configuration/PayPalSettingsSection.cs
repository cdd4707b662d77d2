using System;
using System.Configuration;
using System.Linq;
using System.Web;
using System.Web.Configuration;

using Caltanex.Text;

namespace Evolution.PaymentServices.Web.Configuration
{
    /// <summary>
    /// Class used to load up the paypal configuration section.
    /// </summary>
    public class PayPalSettingsSection : ConfigurationSection
    {
        /// <summary>
        /// The constants are the attribute names in the config section and must match the XML
        /// exactly.
        /// </summary>
        private const string _isDebug = "isDebug";
        private const string _businessEmail = "businessEmail";
        /// <summary>
        /// The key "iPNAddress" is case sensitive in configuration.
        /// </summary>
        private const string _ipnAddress = "iPNAddress"; 
        private const string _paymentCompleteUrl = "paymentCompleteUrl";
        private const string _trxResponseEmail = "paymentTrxResponseEmail";
        private const string _defaultCurrencyCode = "defaultCurrencyCode";

        /// <summary>
        /// Returns null when the section is missing or is of another type, because of the "as"
        /// cast.
        /// </summary>
        public static PayPalSettingsSection GetConfigSection(String sectionName)
        {
            PayPalSettingsSection section = WebConfigurationManager.GetWebApplicationSection(sectionName) as PayPalSettingsSection;
            return section;
        }
        /// <summary>
        /// Method is used to determine if the service is calling the sandbox or the system for live data.
        /// </summary>
        [ConfigurationProperty(_isDebug, DefaultValue = false, IsRequired = true)]
        public Boolean IsDebug
        {
            // Required in the XML; the default false applies only when the property is absent
            // during validation.
            get { return Caltanex.ConvertEx.ToBool(this[_isDebug]); }
            set { this[_isDebug] = value; }
        }

        // Email address for merchant --  email listed in paypal account.
        [ConfigurationProperty(_businessEmail, IsRequired = true)]
        public String BusinessEmail
        {
            // Required, so loading fails when the attribute is missing.
            get { return Caltanex.ConvertEx.ToString(this[_businessEmail]); }
            set { this[_businessEmail] = value; }
        }

        /// <summary>
        /// Item needed by the Helper class portion of the processor.
        /// </summary>
        [ConfigurationProperty(_ipnAddress)]
        public String IPNAddress
        {
            // Optional, so it may come back empty.
            get { return Caltanex.ConvertEx.ToString(this[_ipnAddress]); }
            set { this[_ipnAddress] = value; }
        }

        /// <summary>
        /// Secure (https://) URL that links back to paypal processor is complete.  PayPal will
        /// sent back transaction information to this URL location.
        /// </summary>
        [ConfigurationProperty(_paymentCompleteUrl, IsRequired = true)]
        public String PaymentCompleteUrl
        {
            // Required; loading fails without it.
            get { return Caltanex.ConvertEx.ToString(this[_paymentCompleteUrl]); }
            set { this[_paymentCompleteUrl] = value; }
        }

        /// <summary>
        /// Set this to an email address to have the response properties from the PayPal/Website Payments Pro post
        /// back the orginal response.
        /// </summary>
        [ConfigurationProperty(_trxResponseEmail)]
        public String PaymentTrxResponseEmail
        {
            // Optional; when it is empty no response copy address is configured.
            get { return Caltanex.ConvertEx.ToString(this[_trxResponseEmail]); }
            set { this[_trxResponseEmail] = value; }
        }

        /// <summary>
        /// Optional and not a key; reads return empty when it is absent.
        /// </summary>
        [ConfigurationProperty(_defaultCurrencyCode, IsKey = false, IsRequired = false)]
        public String DefaultCurrencyCode
        {
            get { return Caltanex.ConvertEx.ToString(this[_defaultCurrencyCode]); }
            set { this[_defaultCurrencyCode] = value; }
        }

    }
}
