/*
 * Builds and sends PayPal name-value-pair requests: card sales and authorizations, captures,
 * refunds, voids, transaction searches, balance queries, notification checks and Express Checkout.
 * The Set* methods stage card, customer and shipping data in the inherited _queryPropertyBag. Each
 * Execute* method then starts a fresh credential bag through CreateNewRequest, copies the staged
 * fields under PayPal's field names and posts the bag with ExecuteQueryStringRequest to SubmitUrl.
 * Capture, refund and void requests read the earlier transaction's ID and amount from its
 * PaymentResponse, not from the staged bag. ProcessPayment joins these steps for a stored card
 * profile: it refreshes the bag, stages every field, then runs a sale or an authorization. Every
 * request reads its settings from _settings.
 */
using System;
using System.Collections.Generic;
using Evolution.API;
using System.Linq;
using System.Text;
using System.Data;
using Evolution.PaymentServices.ResourceFiles;
using System.Web.UI;
using System.Xml.Serialization;
using Evolution.API.Design;
using Caltanex;
using Caltanex.Text;
using System.Web;

namespace Evolution.PaymentServices
{
   /// <summary>
   /// Server component for interacting with the PayPal Pro service.
   /// </summary>
   public class PayPalProService
      : PaymentService
   {   /// <summary>
       /// https://cms.paypal.com/cms_content/US/en_US/files/developer/nvp_soap_codes-and-messages.pdf
       /// </summary>

      // ====================================================
      //   CONSTANTS (Connection Settings and Config Keys)
      // ====================================================

      #region Constants (private)

      // production: https://api-3t.paypal.com/nvp
      // test: https://api-3t.sandbox.paypal.com/nvp

      internal const string SUBMIT_URL_PayPalPro_Test = @"https://api-3t.sandbox.paypal.com/nvp";
      /// <summary>
      /// SubmitUrl picks one of these two endpoints from the test-mode setting. A configured server
      /// URL is passed to OnServer together with the chosen endpoint.
      /// </summary>
      internal const string SUBMIT_URL_PayPalPro_Production = @"https://api-3t.paypal.com/nvp";

      /// <summary>
      /// Keys under which GetConfigurationSetting reads each setting from _settings. The same keys
      /// name the rows that CreateDefaultConfiguration writes and that ProvideValidationItems
      /// confirms.
      /// </summary>
      internal const string ConfigKey_Username = "PaypalPro.Username";
      internal const string ConfigKey_Password = "PaypalPro.Password";
      internal const string ConfigKey_APISignature = "PaypalPro.APISignature";
      internal const string ConfigKey_AccountEmail = "PaypalPro.AccountEmail";
      /// <summary>
      /// This setting is read with different defaults. SubmitUrl treats a missing value as test
      /// mode, while VerifyNotification and both SetExpressCheckout overloads treat it as
      /// production.
      /// </summary>
      internal const string ConfigKey_UseTestService = "PaypalPro.TestMode";
      internal const string ConfigKey_DefaultCurrency = "PaypalPro.DefaultCurrency";
      internal const string ConfigKey_NotifyUrl = "PaypalPro.NotifyUrl";
      internal const string ConfigKey_SoftDescriptor = "PaypalPro.SoftDescriptor";
      /// <summary>Optional: a server (scheme://host:port) that takes the API calls and the notifications to verify in place of PayPal's.</summary>
      internal const string ConfigKey_ServerUrl = "PaypalPro.ServerURL";

      /// <summary>
      /// The Express Checkout methods send this as VERSION, setting it again over the version that
      /// CreateNewRequest puts on every other call.
      /// </summary>
      private const string ExpressCheckoutVersion = "82.0";
      #endregion

      // =======================
      //   CTOR (Constructors)
      // =======================

      #region CTOR (Constructors
      public PayPalProService()
         : base(ResourceFiles.PayPalProService.ServiceName)
      {
      }
      #endregion

      // ==========================
      //   PROPERTIES (Public)
      // ==========================

      #region Properties (public)
      /// <summary>
      /// Payment service accepts credit cards
      /// </summary>
      public override bool AcceptsCreditCard
      {
         get
         {
            // ExecutePayment and ExecuteDeferredPayment send the staged card fields, so card
            // payments are the path this service builds.
            return true;
         }
      }

      /// <summary>
      /// Payment service does not support paymnets using a bank account
      /// </summary>
      public override bool AcceptsChecking
      {
         get
         {
            // SetChequingPayment makes no change to the request, in line with this answer.
            return false;
         }
      }

      /// <summary>
      /// Payment service does not support issue number required methods (e.g. debit cards)
      /// </summary>
      public override bool AcceptsCardWithIssueNo
      {
         get
         {
            // SetCardWithIssueNoPayment makes no change to the request, in line with this answer.
            return false;
         }
      }

      /// <summary>
      /// Payment service supports deferred payment (i.e. pre auth)
      /// </summary>
      public override bool SupportsDeferredPayments
      {
         get
         {
            // ExecuteDeferredPayment sends an Authorization, which ExecuteReleaseTransaction
            // captures or ExecuteVoidPreAuthorization cancels.
            return true;
         }
      }

      /// <summary>
      /// Payment service supports payment crediting if an original transaction response is provided
      /// </summary>
      public override bool SupportsPaymentCredit
      {
         get
         {
            // ExecuteCredit refunds against the earlier response's TRANSACTIONID, so it needs that
            // response.
            return true;
         }
      }

      /// <summary>
      /// Payment service supports payment void if an original transaction response is provided
      /// </summary>
      public override bool SupportsPaymentVoid
      {
         get
         {
            // ExecuteVoidTransaction and ExecuteVoidPreAuthorization both take the original
            // response; each fails without it.
            return true;
         }
      }

      /// <summary>
      /// Payment service does not support issue of payment credits without a related transaction
      /// </summary>
      public override bool SupportsUnlinkedCredit
      {
         get
         {
            // ExecuteUnlinkedCredit answers with a failure response for the same reason.
            return false;
         }
      }

      /// <summary>
      /// When the test-mode setting is missing, its default of true sends API calls to the sandbox;
      /// only an explicit false selects production. The server URL setting, empty by default, is
      /// passed to OnServer together with that endpoint.
      /// </summary>
      public string SubmitUrl
      {
         get
         {
            return OnServer(GetConfigurationSetting(_settings, ConfigKey_ServerUrl, string.Empty), GetConfigurationSetting(_settings, ConfigKey_UseTestService, true) ? SUBMIT_URL_PayPalPro_Test : SUBMIT_URL_PayPalPro_Production);
         }
      }
      #endregion

      // ==========================
      //   METHODS (Public)
      // ==========================

      #region Methods (public)

      #region Configuration

      /// <summary>
      /// Get a set of configuration keys and CSS class utilised in a UI context
      /// </summary>
      /// <returns>Hashtable of configuration keys by Server-side CSS Class</returns>
      protected override Dictionary<string, ConfigurationActionItem> ProvideValidationItems()
      {
         // Maps each configuration key to a Confirm action. Every delegate only writes this
         // service's _paymentServiceId into the row's PaymentServiceID column. The nine keys match
         // the nine rows that CreateDefaultConfiguration adds.
         return new Dictionary<string, ConfigurationActionItem>
            {
                    { ConfigKey_Username, new ConfigurationActionItem(
                        ConfigKey_Username,
                        ConfigurationAction.Confirm,
                        delegate(DataRow row)
                        {
                           row["PaymentServiceID"] = _paymentServiceId;
                        })
                    },
                    { ConfigKey_Password, new ConfigurationActionItem(
                        ConfigKey_Password,
                        ConfigurationAction.Confirm,
                        delegate(DataRow row)
                        {
                           row["PaymentServiceID"] = _paymentServiceId;
                        })
                    },
                    { ConfigKey_APISignature, new ConfigurationActionItem(
                        ConfigKey_APISignature,
                        ConfigurationAction.Confirm,
                        delegate(DataRow row)
                        {
                           row["PaymentServiceID"] = _paymentServiceId;
                        })
                    },
                    { ConfigKey_AccountEmail, new ConfigurationActionItem(
                        ConfigKey_AccountEmail,
                        ConfigurationAction.Confirm,
                        delegate(DataRow row)
                        {
                           row["PaymentServiceID"] = _paymentServiceId;
                        })
                    },
                    { ConfigKey_DefaultCurrency, new ConfigurationActionItem(
                        ConfigKey_DefaultCurrency,
                        ConfigurationAction.Confirm,
                        delegate(DataRow row)
                        {
                           row["PaymentServiceID"] = _paymentServiceId;
                        })
                    },
                    { ConfigKey_UseTestService, new ConfigurationActionItem(
                        ConfigKey_UseTestService,
                        ConfigurationAction.Confirm,
                        delegate(DataRow row)
                        {
                           row["PaymentServiceID"] = _paymentServiceId;
                        })
                    },
                    { ConfigKey_NotifyUrl, new ConfigurationActionItem(
                        ConfigKey_NotifyUrl,
                        ConfigurationAction.Confirm,
                        delegate(DataRow row)
                        {
                           row["PaymentServiceID"] = _paymentServiceId;
                        })
                    },
                    { ConfigKey_SoftDescriptor, new ConfigurationActionItem(
                        ConfigKey_SoftDescriptor,
                        ConfigurationAction.Confirm,
                        delegate(DataRow row)
                        {
                           row["PaymentServiceID"] = _paymentServiceId;
                        })
                    },
                    { ConfigKey_EnablePaymentProfiles, new ConfigurationActionItem(
                        ConfigKey_EnablePaymentProfiles,
                        ConfigurationAction.Confirm,
                        delegate(DataRow row)
                        {
                           row["PaymentServiceID"] = _paymentServiceId;
                        })
                    }
                };
      }

      /// <summary>
      /// Create a DataTable consisting of all configuration settings against Service columns; used to 
      /// save a default configuration (this configuration should not yet exist, or should not be active
      /// in production).
      /// </summary>
      /// <returns>A DataTable</returns>
      public override DataTable CreateDefaultConfiguration()
      {
         // Rows are added in this order. All defaults are empty except the currency ("USD"), test
         // mode (True) and payment profiles (False). The first eight rows pass Guid.Empty as their
         // service ID, and the last passes _paymentServiceId.
         DataTable dtConfig = CreateEmptyConfigurationTable();

         AddNewConfigurationRow(Guid.Empty, dtConfig,
             ConfigKey_Username, ResourceFiles.PayPalProService.SettingName_Username, string.Empty, CustomDataTypes.String, true);

         AddNewConfigurationRow(Guid.Empty, dtConfig,
             ConfigKey_Password, ResourceFiles.PayPalProService.SettingName_Password, string.Empty, CustomDataTypes.String, true);

         AddNewConfigurationRow(Guid.Empty, dtConfig,
             ConfigKey_APISignature, ResourceFiles.PayPalProService.SettingName_APISignature, string.Empty, CustomDataTypes.String, true);

         AddNewConfigurationRow(Guid.Empty, dtConfig,
             ConfigKey_AccountEmail, ResourceFiles.PayPalProService.SettingName_AccountEmail, string.Empty, CustomDataTypes.String, true);

         AddNewConfigurationRow(Guid.Empty, dtConfig,
             ConfigKey_DefaultCurrency, ResourceFiles.PayPalProService.SettingName_DefaultCurrency, "USD", CustomDataTypes.String, true);

         AddNewConfigurationRow(Guid.Empty, dtConfig,
             ConfigKey_NotifyUrl, ResourceFiles.PayPalProService.SettingName_NotifyUrl, string.Empty, CustomDataTypes.String, true);

         AddNewConfigurationRow(Guid.Empty, dtConfig,
             ConfigKey_SoftDescriptor, ResourceFiles.PayPalProService.SettingName_SoftDescriptor, string.Empty, CustomDataTypes.String, true);

         AddNewConfigurationRow(Guid.Empty, dtConfig,
             ConfigKey_UseTestService, ResourceFiles.PayPalProService.SettingName_UseTestService, Boolean.TrueString, CustomDataTypes.YesNo, true);

         AddNewConfigurationRow(_paymentServiceId, dtConfig,
             ConfigKey_EnablePaymentProfiles, ResourceFiles.Common.SettingName_EnablePaymentProfiles, Boolean.FalseString, CustomDataTypes.YesNo, true);

         return dtConfig;
      }
      #endregion

      #region Service Parameterisation

      /// <summary>
      /// Append additional parameters to the send querystring request
      /// </summary>
      /// <param name="firstName">person's first name</param>
      /// <param name="lastName">person's last name</param>
      /// <param name="street">street address</param>
      /// <param name="street2">unit detail</param>
      /// <param name="city">city, town, or locality</param>
      /// <param name="state">state or region</param>
      /// <param name="country">full name of the country</param>
      /// <param name="postal">zip code or postal code</param>
      /// <param name="email">email address</param>
      /// <param name="phoneNumber">phone number - higher precedence to the address phone number</param>
      /// <returns>PaymentService instance</returns>
      public override PaymentService SetCustomerInformation(
          string firstName, string lastName, string street, string street2, string city, string state, string country, string postal, string email, string phoneNumber)
      {
         // These values are only staged here. ExecutePayment and ExecuteDeferredPayment later send
         // them as FIRSTNAME to ZIP, and they send Country as COUNTRYCODE exactly as it is stored.
         _queryPropertyBag
             .SetProperty("FirstName", firstName)
             .SetProperty("LastName", lastName)
             .SetProperty("Street", street)
             .SetProperty("Street2", street2)
             .SetProperty("City", city)
             .SetProperty("State", state)
             .SetProperty("Country", country)
             .SetProperty("Postal", postal)
             .SetProperty("Email", email);

         return this;
      }

      /// <summary>
      /// Set the customer shipping information as a populated BillingInformation object
      /// </summary>
      /// <param name="firstName">person's first name</param>
      /// <param name="lastName">person's last name</param>
      /// <param name="street">street address</param>
      /// <param name="street2">unit detail</param>
      /// <param name="city">city, town, or locality</param>
      /// <param name="state">state or region</param>
      /// <param name="country">full name of the country</param>
      /// <param name="postal">zip code or postal code</param>
      /// <param name="phone">phone number - higher precedence to the address phone number</param>
      /// <returns>PaymentService instance</returns>
      public override PaymentService SetShippingInformation(
          string firstName, string lastName, string street, string street2, string city, string state, string country, string postal, string phone)
      {
         // 32 char max on name
         _queryPropertyBag.SetProperty("Shipping.Name",
             StringEx.Truncate(string.Format("{0} {1}", firstName, lastName).Trim(), 32, false));

         // The name stored above is first and last name joined by a space and trimmed, so an empty
         // first name leaves just the last. For example ("", "X Y") gives "X Y", cut to 32
         // characters. The other parts are stored unchanged, and the Execute methods send each one
         // only when it is not empty.
         _queryPropertyBag
             .SetProperty("Shipping.Street", street)
             .SetProperty("Shipping.Street2", street2)
             .SetProperty("Shipping.City", city)
             .SetProperty("Shipping.State", state)
             .SetProperty("Shipping.Postal", postal)
             .SetProperty("Shipping.Country", country)
             .SetProperty("Shipping.Phone", phone);

         return this;
      }

      /// <summary>
      /// Set customer payment information as a populated PaymentInformation object
      /// </summary>
      /// <param name="amount">payment amount</param>
      /// <param name="cardType">card type</param>
      /// <param name="cardHolder">card holder name</param>
      /// <param name="cardNumber">credit card number</param>
      /// <param name="expDate">expiry date</param>
      /// <param name="verificationCode">card verification code</param>
      /// <returns>PaymentService instance</returns>
      public override PaymentService SetCreditCardPayment(decimal amount, CardTypes cardType, string cardHolder, string cardNumber, string expDate, string verificationCode)
      {
         // normalise the cc_exp_date from anything
         if (!Validation.Empty(expDate))
         {
            // A date with a slash or dash is rebuilt as MMyyyy, and a two-digit year gets 2000
            // added. "3/27" gives month 3 and year 2027, so "032027"; "12-2026" gives "122026". If
            // building the date throws, for example for month 13, the exception is caught and
            // expDate stays as given. Without a separator only the digits are kept, and a null
            // result becomes empty.
            if (expDate.IndexOf('/') >= 0 || expDate.IndexOf('-') >= 0)
            {
               try
               {
                  string[] expDateParts = expDate.Split(new char[] { '/', '-' });
                  int year = ConvertEx.ToInt(expDateParts[1]);
                  if (year < 100)
                     year += 2000;

                  DateTime dtExpiryDate = new DateTime(year, ConvertEx.ToInt(expDateParts[0]), 1);
                  expDate = dtExpiryDate.ToString("MMyyyy");
               }
               catch { }
            }
            else
               expDate = ConvertEx.ToNumbersOnly(expDate) ?? string.Empty;
         }

         // The amount is formatted with DecimalAmountFormatString and any comma is turned into a
         // dot, so a culture that writes 12,50 still sends 12.50. CardType is stored as the enum
         // name, and the card number keeps only its digits.
         _queryPropertyBag
             .SetProperty("Amount", amount.ToString(PayPalProService.DecimalAmountFormatString).Replace(",", "."))
             .SetProperty("CardType", cardType.ToString())
             .SetProperty("CardholderName", cardHolder)
             .SetProperty("CardNumber", ConvertEx.ToNumbersOnly(cardNumber))
             .SetProperty("ExpiryDate", expDate)
             .SetProperty("CVV", verificationCode);

         return this;
      }

      /// <summary>
      /// Set customer payment information as a populated PaymentInformation object for chequing transactions
      /// </summary>
      /// <param name="amount">amount to be tendered</param>
      /// <param name="accountType">account type (chequing or saving)</param>
      /// <param name="bankName">bank name</param>
      /// <param name="bankRoutingNo">bank routing number</param>
      /// <param name="bankAccountNo">bank account number</param>
      /// <param name="accountHolderName">account holder name</param>
      /// <returns>this</returns>
      public override PaymentService SetChequingPayment(decimal amount, BankAccountType accountType, string bankName, string bankRoutingNo, string bankAccountNo, string accountHolderName)
      {
         // Leaves the staged request unchanged and returns this for chaining; AcceptsChecking
         // reports false for this service.
         return this;
      }

      /// <summary>
      /// Set customer payment information as a populated PaymentInformation object for chequing transactions
      /// </summary>
      /// <param name="amount">amount to be tendered</param>
      /// <param name="cardHolder">card holder name</param>
      /// <param name="cardNumber">credit card number</param>
      /// <param name="expDate">expiry date</param>
      /// <param name="verificationCode">card verification code</param>
      /// <param name="startDate">start date for debit card payments</param>
      /// <param name="issueNumber">issue number for debit card payments</param>
      /// <returns>PaymentService instance</returns>
      public override PaymentService SetCardWithIssueNoPayment(decimal amount, string cardHolder, string cardNumber, string expDate, string verificationCode, string startDate, string issueNumber)
      {
         // Leaves the staged request unchanged and returns this for chaining;
         // AcceptsCardWithIssueNo reports false for this service.
         return this;
      }

      /// <summary>
      /// Set a custom ID to identify the transaction on the system
      /// </summary>
      /// <param name="value">unique numeric identifier for the transaction</param>
      /// <returns>PaymentService instance</returns>
      public override PaymentService SetTrxIdentifierNumber(int value)
      {
         // Passes the number as text to the string overload, so integer identifiers get the same
         // random suffix.
         return SetTrxIdentifierNumber(value.ToString());
      }

      /// <summary>
      /// Set a custom ID to identify the transaction on the system
      /// </summary>
      /// <param name="value">unique numeric identifier for the transaction</param>
      /// <returns>PaymentService instance</returns>
      public override PaymentService SetTrxIdentifierNumber(string value)
      {
         // Appends the first three hex digits of a new GUID, so "1045" becomes "1045" followed by
         // three characters from 0-9 and a-f. Two calls with the same value therefore give
         // different identifiers. ParseServiceResponseString later copies this suffixed value into
         // the response's TrxIdentifierNo.
         value += Guid.NewGuid().ToString("N").Substring(0, 3);

         _queryPropertyBag.SetProperty("TransactionID", value);
         return this;
      }

      /// <summary>
      /// Set custom data for the transaction on the system (upto 256 chars)
      /// </summary>
      /// <param name="value">unique numeric identifier for the transaction</param>
      /// <returns>PaymentService instance</returns>
      public override PaymentService SetCustomData(string value)
      {
         // Replaces any earlier custom data. ExecutePayment and ExecuteDeferredPayment send it as
         // CUSTOM.
         _queryPropertyBag.SetProperty("CustomData", value);
         return this;
      }

      /// <summary>
      /// Append custom data for the transaction on the system (upto 256 chars)
      /// </summary>
      /// <param name="value">unique numeric identifier for the transaction</param>
      /// <returns>PaymentService instance</returns>
      public override PaymentService AppendCustomData(string value)
      {
         // Reads the current CustomData and stores it back with value appended, using
         // Environment.NewLine as the separator, so text set by SetCustomData is kept.
         _queryPropertyBag.SetProperty("CustomData", _queryPropertyBag.GetProperty("CustomData").Append(value, Environment.NewLine));
         return this;
      }
      #endregion

      #region Query Execution (Immediate Payment)

      /// <summary>
      /// Begin a new request for the PayPalPro service
      /// </summary>
      /// <returns>PropertyBag</returns>
      private PropertyBag CreateNewRequest()
      {
         // Every request starts from this bag: the username, password, signature and account email
         // from settings, each empty when unset, plus VERSION 56.0. Callers then add METHOD and
         // their own fields.
         return new PropertyBag()
             .SetProperty("USER", GetConfigurationSetting(_settings, ConfigKey_Username, string.Empty))
             .SetProperty("PWD", GetConfigurationSetting(_settings, ConfigKey_Password, string.Empty))
             .SetProperty("SIGNATURE", GetConfigurationSetting(_settings, ConfigKey_APISignature, string.Empty))
             .SetProperty("SUBJECT", GetConfigurationSetting(_settings, ConfigKey_AccountEmail, string.Empty))
             .SetProperty("VERSION", "56.0");
      }

      /// <summary>
      /// Make a single payment request through Generic Payment Service
      /// </summary>
      /// <returns>PaymentResponse</returns>
      public override PaymentResponse ExecutePayment()
      {
         // Sale charges the card in one step. ExecuteDeferredPayment builds the same request with
         // Authorization instead.
         PropertyBag pbReq = CreateNewRequest()
             .SetProperty("METHOD", "DoDirectPayment")
             .SetProperty("PAYMENTACTION", "Sale");

         // A staged browser address is used first. Otherwise the code takes the address of the
         // current web request, and falls back to the host's own address when there is no HTTP
         // context or the request address is empty.
         if (!Validation.Empty(_queryPropertyBag.GetProperty("BrowserIPAddress")))
         {
            pbReq.SetProperty("IPADDRESS", _queryPropertyBag.GetProperty("BrowserIPAddress"));
         }
         else
         {
            // guess
            string ip = string.Empty;
            if (HttpContext.Current != null)
               ip = StringEx.GetRequestIPAddress(true);

            if (Validation.Empty(ip))
               ip = StringEx.GetHostIPAddress(true);

            pbReq.SetProperty("IPADDRESS", ip);
         }

         // The card fields come from SetCreditCardPayment. The currency is not staged per payment;
         // it is read from settings and defaults to USD.
         pbReq
             .SetProperty("CREDITCARDTYPE", _queryPropertyBag.GetProperty("CardType"))
             .SetProperty("ACCT", _queryPropertyBag.GetProperty("CardNumber"))
             .SetProperty("EXPDATE", _queryPropertyBag.GetProperty("ExpiryDate"))
             .SetProperty("CVV2", _queryPropertyBag.GetProperty("CVV"))

             .SetProperty("AMT", _queryPropertyBag.GetProperty("Amount"))
             .SetProperty("CURRENCYCODE", GetConfigurationSetting(_settings, ConfigKey_DefaultCurrency, "USD"));

         pbReq
             .SetProperty("FIRSTNAME", _queryPropertyBag.GetProperty("FirstName"))
             .SetProperty("LASTNAME", _queryPropertyBag.GetProperty("LastName"));

         // These billing fields are sent even when empty. STREET2 and the SHIPTO fields below are
         // added only when they hold a value.
         pbReq
             .SetProperty("STREET", _queryPropertyBag.GetProperty("Street"))
             .SetProperty("CITY", _queryPropertyBag.GetProperty("City"))
             .SetProperty("STATE", _queryPropertyBag.GetProperty("State"))
             .SetProperty("COUNTRYCODE", _queryPropertyBag.GetProperty("Country"))
             .SetProperty("ZIP", _queryPropertyBag.GetProperty("Postal"));

         if (!Validation.Empty(_queryPropertyBag.GetProperty("Street2")))
            pbReq.SetProperty("STREET2", _queryPropertyBag.GetProperty("Street2"));

         if (!Validation.Empty(_queryPropertyBag.GetProperty("Shipping.Name")))
            pbReq.SetProperty("SHIPTONAME", _queryPropertyBag.GetProperty("Shipping.Name"));
         if (!Validation.Empty(_queryPropertyBag.GetProperty("Shipping.Street")))
            pbReq.SetProperty("SHIPTOSTREET", _queryPropertyBag.GetProperty("Shipping.Street"));
         if (!Validation.Empty((_queryPropertyBag.GetProperty("Shipping.Street2"))))
            pbReq.SetProperty("SHIPTOSTREET2", _queryPropertyBag.GetProperty("Shipping.Street2"));
         if (!Validation.Empty((_queryPropertyBag.GetProperty("Shipping.City"))))
            pbReq.SetProperty("SHIPTOCITY", _queryPropertyBag.GetProperty("Shipping.City"));
         if (!Validation.Empty((_queryPropertyBag.GetProperty("Shipping.State"))))
            pbReq.SetProperty("SHIPTOSTATE", _queryPropertyBag.GetProperty("Shipping.State"));
         if (!Validation.Empty((_queryPropertyBag.GetProperty("Shipping.Postal"))))
            pbReq.SetProperty("SHIPTOZIP", _queryPropertyBag.GetProperty("Shipping.Postal"));
         if (!Validation.Empty((_queryPropertyBag.GetProperty("Shipping.Country"))))
            pbReq.SetProperty("SHIPTOCOUNTRY", _queryPropertyBag.GetProperty("Shipping.Country"));
         if (!Validation.Empty((_queryPropertyBag.GetProperty("Shipping.Phone"))))
            pbReq.SetProperty("SHIPTOPHONENUM", _queryPropertyBag.GetProperty("Shipping.Phone"));

         // INVNUM carries the suffixed identifier from SetTrxIdentifierNumber. CUSTOM carries the
         // text from SetCustomData or AppendCustomData.
         pbReq.SetProperty("INVNUM", _queryPropertyBag.GetProperty("TransactionID"));
         pbReq.SetProperty("CUSTOM", _queryPropertyBag.GetProperty("CustomData"));

         // NOTIFYURL is added only when a notification URL is configured.
         if (!Validation.Empty(GetConfigurationSetting(_settings, ConfigKey_NotifyUrl, string.Empty)))
            pbReq.SetProperty("NOTIFYURL", GetConfigurationSetting(_settings, ConfigKey_NotifyUrl, string.Empty));

         // Execute the request and return the result
         return ExecuteQueryStringRequest(SubmitUrl, pbReq.ToQueryString(false));
      }

      #region Deferred Payments

      /// <summary>
      /// Make a deferred payment request through Generic Payment Service
      /// </summary>
      /// <returns>PaymentResponse</returns>
      public override PaymentResponse ExecuteDeferredPayment()
      {
         // Builds the same fields as ExecutePayment; only PAYMENTACTION differs. A field added to
         // one and not the other makes sales and authorizations send different data.
         PropertyBag pbReq = CreateNewRequest()
             .SetProperty("METHOD", "DoDirectPayment")
             .SetProperty("PAYMENTACTION", "Authorization");

         if (!Validation.Empty(_queryPropertyBag.GetProperty("BrowserIPAddress")))
         {
            pbReq.SetProperty("IPADDRESS", _queryPropertyBag.GetProperty("BrowserIPAddress"));
         }
         else
         {
            // guess
            string ip = string.Empty;
            if (HttpContext.Current != null)
               ip = StringEx.GetRequestIPAddress(true);

            if (Validation.Empty(ip))
               ip = StringEx.GetHostIPAddress(true);

            pbReq.SetProperty("IPADDRESS", ip);
         }

         pbReq
             .SetProperty("CREDITCARDTYPE", _queryPropertyBag.GetProperty("CardType"))
             .SetProperty("ACCT", _queryPropertyBag.GetProperty("CardNumber"))
             .SetProperty("EXPDATE", _queryPropertyBag.GetProperty("ExpiryDate"))
             .SetProperty("CVV2", _queryPropertyBag.GetProperty("CVV"))

             .SetProperty("AMT", _queryPropertyBag.GetProperty("Amount"))
             .SetProperty("CURRENCYCODE", GetConfigurationSetting(_settings, ConfigKey_DefaultCurrency, "USD"));

         pbReq
             .SetProperty("FIRSTNAME", _queryPropertyBag.GetProperty("FirstName"))
             .SetProperty("LASTNAME", _queryPropertyBag.GetProperty("LastName"));

         pbReq
             .SetProperty("STREET", _queryPropertyBag.GetProperty("Street"))
             .SetProperty("CITY", _queryPropertyBag.GetProperty("City"))
             .SetProperty("STATE", _queryPropertyBag.GetProperty("State"))
             .SetProperty("COUNTRYCODE", _queryPropertyBag.GetProperty("Country"))
             .SetProperty("ZIP", _queryPropertyBag.GetProperty("Postal"));

         if (!Validation.Empty(_queryPropertyBag.GetProperty("Street2")))
            pbReq.SetProperty("STREET2", _queryPropertyBag.GetProperty("Street2"));

         if (!Validation.Empty(_queryPropertyBag.GetProperty("Shipping.Name")))
            pbReq.SetProperty("SHIPTONAME", _queryPropertyBag.GetProperty("Shipping.Name"));
         if (!Validation.Empty(_queryPropertyBag.GetProperty("Shipping.Street")))
            pbReq.SetProperty("SHIPTOSTREET", _queryPropertyBag.GetProperty("Shipping.Street"));
         if (!Validation.Empty((_queryPropertyBag.GetProperty("Shipping.Street2"))))
            pbReq.SetProperty("SHIPTOSTREET2", _queryPropertyBag.GetProperty("Shipping.Street2"));
         if (!Validation.Empty((_queryPropertyBag.GetProperty("Shipping.City"))))
            pbReq.SetProperty("SHIPTOCITY", _queryPropertyBag.GetProperty("Shipping.City"));
         if (!Validation.Empty((_queryPropertyBag.GetProperty("Shipping.State"))))
            pbReq.SetProperty("SHIPTOSTATE", _queryPropertyBag.GetProperty("Shipping.State"));
         if (!Validation.Empty((_queryPropertyBag.GetProperty("Shipping.Postal"))))
            pbReq.SetProperty("SHIPTOZIP", _queryPropertyBag.GetProperty("Shipping.Postal"));
         if (!Validation.Empty((_queryPropertyBag.GetProperty("Shipping.Country"))))
            pbReq.SetProperty("SHIPTOCOUNTRY", _queryPropertyBag.GetProperty("Shipping.Country"));
         if (!Validation.Empty((_queryPropertyBag.GetProperty("Shipping.Phone"))))
            pbReq.SetProperty("SHIPTOPHONENUM", _queryPropertyBag.GetProperty("Shipping.Phone"));

         pbReq.SetProperty("INVNUM", _queryPropertyBag.GetProperty("TransactionID"));
         pbReq.SetProperty("CUSTOM", _queryPropertyBag.GetProperty("CustomData"));

         if (!Validation.Empty(GetConfigurationSetting(_settings, ConfigKey_NotifyUrl, string.Empty)))
            pbReq.SetProperty("NOTIFYURL", GetConfigurationSetting(_settings, ConfigKey_NotifyUrl, string.Empty));

         // Execute the request and return the result
         return ExecuteQueryStringRequest(SubmitUrl, pbReq.ToQueryString(false));
      }

      #endregion

      #region Payment Operations

      /// <summary>
      /// Make a request to release a deferred transaction 
      /// </summary>
      /// <param name="originalTrxResponse">original transaction that will be released</param>
      /// <returns>PaymentResponse</returns>
      public override PaymentResponse ExecuteReleaseTransaction(PaymentResponse originalTrxResponse)
      {
         // A missing original transaction returns a failure response rather than throwing, as in
         // every operation below.
         if (Validation.Null(originalTrxResponse))
            return new BaseFailurePaymentResponse(ResourceFiles.PayPalProService.Exception_OriginalTrxInformationMissing);

         // DoCapture takes the authorization ID, which is the TRANSACTIONID returned by the
         // earlier authorization.
         PropertyBag pbReq = CreateNewRequest()
             .SetProperty("METHOD", "DoCapture");

         pbReq.SetProperty("AUTHORIZATIONID", originalTrxResponse.ResponseProperties["TRANSACTIONID"]);

         // Validate that amount can be released
         decimal origAmt = ConvertEx.ToDecimal(originalTrxResponse.ResponseProperties["AMT"]);
         // A staged Amount above zero captures part of the authorization and may not exceed it;
         // otherwise the whole authorized amount is captured. With 100.00 authorized, Amount 40
         // captures 40.00, no positive Amount captures 100.00, and Amount 120 fails.
         decimal amt = ConvertEx.ToDecimal(_queryPropertyBag.GetProperty("Amount"));
         if (amt > 0)
         {
            if (amt > origAmt)
               return new BaseFailurePaymentResponse(ResourceFiles.PayPalProService.Exception_CannotReleaseGreaterThanAuthorized);
         }
         else
            amt = origAmt; // complete

         // This is reached when neither a staged amount nor the original AMT is above zero, so no
         // capture is sent.
         if (amt == 0)
            return new BaseFailurePaymentResponse(ResourceFiles.PayPalProService.Exception_AmountNotSetForRelease);

         pbReq.SetProperty("AMT", amt.ToString(PayPalProService.DecimalAmountFormatString));
         // The currency comes from the original response, not from the configured default.
         pbReq.SetProperty("CURRENCYCODE", originalTrxResponse.ResponseProperties["CURRENCYCODE"]);
         // COMPLETETYPE Complete marks this capture as the last one against the authorization.
         pbReq.SetProperty("COMPLETETYPE", "Complete");

         // The soft descriptor is sent only when it is configured.
         string softDescriptor = GetConfigurationSetting(_settings, PayPalProService.ConfigKey_SoftDescriptor, string.Empty);
         if (!Validation.Empty(softDescriptor))
            pbReq.SetProperty("SOFTDESCRIPTOR", softDescriptor);

         return ExecuteQueryStringRequest(SubmitUrl, pbReq.ToQueryString(false));
      }

      /// <summary>
      /// Make a request to void the transaction
      /// </summary>
      /// <param name="originalTrxResponse">original transaction that will be voided</param>
      /// <returns>PaymentResponse</returns>
      public override PaymentResponse ExecuteVoidTransaction(PaymentResponse originalTrxResponse)
      {
         if (Validation.Null(originalTrxResponse))
            return new BaseFailurePaymentResponse(ResourceFiles.PayPalProService.Exception_OriginalTrxInformationMissing);

         // Voiding a finished transaction is sent as a full refund of it.
         // ExecuteVoidPreAuthorization handles authorizations with DoVoid instead.
         PropertyBag pbReq = CreateNewRequest()
             .SetProperty("METHOD", "RefundTransaction");

         pbReq.SetProperty("TRANSACTIONID", originalTrxResponse.ResponseProperties["TRANSACTIONID"]);
         pbReq.SetProperty("REFUNDTYPE", "Full");

         return ExecuteQueryStringRequest(SubmitUrl, pbReq.ToQueryString());
      }

      /// <summary>
      /// Make a request to void a PreAuthorization
      /// </summary>
      /// <param name="originalTrxResponse">original transaction that will be voided</param>
      /// <returns>PaymentResponse</returns>
      public override PaymentResponse ExecuteVoidPreAuthorization(PaymentResponse originalTrxResponse)
      {
         if (Validation.Null(originalTrxResponse))
            return new BaseFailurePaymentResponse(ResourceFiles.PayPalProService.Exception_OriginalTrxInformationMissing);

         // DoVoid cancels an uncaptured authorization, identified by the original response's
         // TRANSACTIONID.
         PropertyBag pbReq = CreateNewRequest()
             .SetProperty("METHOD", "DoVoid");

         pbReq.SetProperty("AUTHORIZATIONID", originalTrxResponse.ResponseProperties["TRANSACTIONID"]);

         return ExecuteQueryStringRequest(SubmitUrl, pbReq.ToQueryString());
      }

      /// <summary>
      /// Make a request to credit an original transaction
      /// </summary>
      /// <param name="originalTrxResponse">original transaction that will be credited</param>
      /// <returns>PaymentResponse</returns>
      public override PaymentResponse ExecuteCredit(PaymentResponse originalTrxResponse)
      {
         if (Validation.Null(originalTrxResponse))
            return new BaseFailurePaymentResponse(ResourceFiles.PayPalProService.Exception_OriginalTrxInformationMissing);

         // Unlike a release, a credit requires a staged Amount.
         if (Validation.Empty(_queryPropertyBag.GetProperty("Amount")))
            return new BaseFailurePaymentResponse(ResourceFiles.PayPalProService.Exception_AmountNotSetForCredit);

         PropertyBag pbReq = CreateNewRequest()
             .SetProperty("METHOD", "RefundTransaction");

         pbReq.SetProperty("TRANSACTIONID", originalTrxResponse.ResponseProperties["TRANSACTIONID"]);

         decimal origAmt = ConvertEx.ToDecimal(originalTrxResponse.ResponseProperties.GetProperty("AMT"));
         decimal amt = ConvertEx.ToDecimal(_queryPropertyBag.GetProperty("Amount"));

         // A partial refund is sent only when the original amount is known and the staged amount
         // is lower; otherwise the whole transaction is refunded without AMT. With 100.00
         // original, 30 refunds 30.00 as Partial, while 100 or 150 refunds in full. With no
         // original AMT, any amount refunds in full.
         if (origAmt > 0 && amt < origAmt)
         {
            pbReq.SetProperty("REFUNDTYPE", "Partial");
            pbReq.SetProperty("AMT", amt.ToString(PayPalProService.DecimalAmountFormatString));
         }
         else
            pbReq.SetProperty("REFUNDTYPE", "Full");

         return ExecuteQueryStringRequest(SubmitUrl, pbReq.ToQueryString());
      }

      /// <summary>
      /// Make an unlinked credit request (not supported)
      /// </summary>
      /// <returns>PaymentResponse (only failure)</returns>
      public override PaymentResponse ExecuteUnlinkedCredit()
      {
         // Always returns a failure response, matching SupportsUnlinkedCredit.
         return new BaseFailurePaymentResponse(ResourceFiles.PayPalProService.Exception_UnlinkedCreditsNotSupported);
      }
      #endregion

      #region Visa POST Processing

      /// <summary>
      /// Create a service-specific query strings construct with payment response fields as query 
      /// string post data.
      /// </summary>
      /// <returns>a concatenated version of query string properties</returns>
      protected override string ProvideQueryStringPostData()
      {
         // Returns the staged fields themselves, under their staging names, as one query string.
         return _queryPropertyBag.ToQueryString(false);
      }
      #endregion
      #endregion

      #region Response Processing

      /// <summary>
      /// Translate the query-string response body into a property-based object
      /// </summary>
      /// <param name="responseString">query-string encoded response body</param>
      /// <returns>generic assertion of transaction response</returns>
      protected override PaymentResponse ParseServiceResponseString(string responseString)
      {
         // PayPalProResponse parses the body. The staged TransactionID, with its random suffix, is
         // then copied onto the response so callers can match it to the INVNUM that was sent.
         PaymentResponse response = new PayPalProResponse(responseString);

         // Set the transaction identifier
         response.TrxIdentifierNo = _queryPropertyBag.GetProperty("TransactionID");

         return response;
      }
      #endregion

      #region API Methods

      /// <summary>
      /// Invoke the TransactionSearch method using the PayPalPro API 
      /// </summary>
      /// <returns></returns>
      public PayPalProTransactionHistoryResponse TransactionHistory(PayPalProTransactionHistoryQueryContext queryContext)
      {
         // The query context writes its own search fields into the request bag before it is sent.
         // The generic response is then wrapped in a PayPalProTransactionHistoryResponse.
         PropertyBag pbReq = CreateNewRequest()
             .SetProperty("METHOD", "TransactionSearch");

         queryContext.PoplulatePropertyBag(pbReq);

         return new PayPalProTransactionHistoryResponse(ExecuteQueryStringRequest(SubmitUrl, pbReq.ToQueryString(false)));
      }

      /// <summary>
      /// Invoke the GetTransactionDetails method using the PayPalPro API 
      /// </summary>
      /// <returns>PaymentResponse</returns>
      public PaymentResponse GetTransactionDetails(string transactionId)
      {
         // Looks up one transaction by the ID PayPal returned, for example the TRANSACTIONID of an
         // earlier response.
         PropertyBag pbReq = CreateNewRequest()
             .SetProperty("METHOD", "GetTransactionDetails")
             .SetProperty("TRANSACTIONID", transactionId);

         return ExecuteQueryStringRequest(SubmitUrl, pbReq.ToQueryString());
      }

      /// <summary>
      /// Invoke the GetBalance method using the PayPalPro API 
      /// </summary>
      /// <returns></returns>
      public PaymentResponse GetBalance()
      {
         // RETURNALLCURRENCIES set to 1 asks for a balance in each currency the account holds.
         PropertyBag pbReq = CreateNewRequest()
             .SetProperty("METHOD", "GetBalance")
             .SetProperty("RETURNALLCURRENCIES", "1");

         return ExecuteQueryStringRequest(SubmitUrl, pbReq.ToQueryString());
      }

      /// <summary>
      /// Posts a payment notification back to PayPal as it came, after cmd=_notify-validate, and
      /// tells whether PayPal answered VERIFIED, that is, whether PayPal sent it.
      /// </summary>
      /// <param name="notification">the fields posted, in the order they came</param>
      /// <returns>true only when PayPal verified the notification</returns>
      public bool VerifyNotification(System.Collections.Specialized.NameValueCollection notification)
      {
         // Rebuilds the notification body: cmd=_notify-validate first, then each key and value
         // URL-encoded, in AllKeys order. A key with several values is sent once, with the values
         // joined by commas as the NameValueCollection indexer returns them.
         StringBuilder postData = new StringBuilder("cmd=_notify-validate");
         foreach (string key in notification.AllKeys)
         {
            postData.Append("&" + HttpUtility.UrlEncode(key) + "=" + HttpUtility.UrlEncode(notification[key]));
         }

         // As for the checkout page, only a true test-mode setting selects the sandbox.
         string uri = @"https://www.paypal.com/cgi-bin/webscr";
         // Production is used unless test mode is explicitly true.
         if (GetConfigurationSetting(_settings, ConfigKey_UseTestService, false))
         {
            uri = @"https://www.sandbox.paypal.com/cgi-bin/webscr";
         }

         RefreshQueryProperties(string.Empty);
         // The body must be exactly VERIFIED. Any other text, including INVALID, an error or a
         // different letter case, gives false.
         return ExecuteQueryStringRequest(OnServer(GetConfigurationSetting(_settings, ConfigKey_ServerUrl, string.Empty), uri), postData.ToString()).ResponseString == "VERIFIED";
      }

      #endregion

      #region Weirdness

      public string SetExpressCheckout(decimal amount, bool clear, string successfulURL, string failedURL)
      {
         // Only this overload checks for missing settings before building the request.
         if (_settings == null)
            throw new ArgumentNullException("Please ensure that you have initialized the service before calling this method.");

         PropertyBag pbReq = CreateNewRequest()
             .SetProperty("METHOD", "SetExpressCheckout")
             .SetProperty("RETURNURL", successfulURL)
             .SetProperty("CANCELURL", failedURL)
             .SetProperty("VERSION", ExpressCheckoutVersion);

         // The amount is sent with two decimals and a dot. clear picks Sale, and false picks
         // Authorization for later capture.
         pbReq.SetProperty("PAYMENTREQUEST_0_AMT", amount.ToString("f2").Replace(",", "."));
         pbReq.SetProperty("PAYMENTREQUEST_0_PAYMENTACTION", clear ? "Sale" : "Authorization");

         PaymentResponse response = ExecuteQueryStringRequest(SubmitUrl, pbReq.ToQueryString());

         // On success the TOKEN is kept in session for the customer's return, and the customer is
         // sent to PayPal with it. Redirect with true ends the response, so the return below is
         // reached only when the call failed. This path needs HttpContext.Current and a session.
         if (response.IsSuccess)
         {
            string uri = @"https://www.paypal.com/cgi-bin/webscr?cmd=_express-checkout&token=";
            if (GetConfigurationSetting(_settings, ConfigKey_UseTestService, false))
            {
               uri = @"https://www.sandbox.paypal.com/cgi-bin/webscr?cmd=_express-checkout&token=";
            }

            // Redirect:
            HttpContext.Current.Session["PayPalToken"] = response.ResponseProperties["TOKEN"];
            HttpContext.Current.Response.Redirect(uri + response.ResponseProperties["TOKEN"], true);
         }

         // The failure text is the reason code and text, a CRLF, then the raw response body.
         return response.ReasonCode + ": " + response.ReasonText + "\r\n" + response.ResponseString;
      }

      public string SetExpressCheckout(Order order, string paymentDescription, bool clear, string successfulURL, string failedURL)
      {
         PropertyBag pbReq = CreateNewRequest()
             .SetProperty("METHOD", "SetExpressCheckout")
             .SetProperty("RETURNURL", successfulURL)
             .SetProperty("CANCELURL", failedURL)
             .SetProperty("VERSION", ExpressCheckoutVersion);

         // Shipping fields are cut to PayPal's lengths: name 32, street 100, city and state 40,
         // postal code 20, phone 20 (digits only). STREET2 is added whenever the parsed street,
         // not street 2, is non-empty.
         if (!Validation.Empty(order.ShippingAddressIdentifier))
         {
            pbReq.SetProperty("PAYMENTREQUEST_0_SHIPTONAME",
                StringEx.Truncate(order.ShippingAddressIdentifier, 32, false));
         }
         pbReq.SetProperty("PAYMENTREQUEST_0_SHIPTOSTREET",
             StringEx.Truncate(Parse.Address(order.ShipToAddress, AddressParts.Street), 100, false));
         if (!Validation.Empty(Parse.Address(order.ShipToAddress, AddressParts.Street)))
         {
            pbReq.SetProperty("PAYMENTREQUEST_0_SHIPTOSTREET2",
                StringEx.Truncate(Parse.Address(order.ShipToAddress, AddressParts.Street2), 100, false));
         }
         pbReq.SetProperty("PAYMENTREQUEST_0_SHIPTOCITY",
             StringEx.Truncate(Parse.Address(order.ShipToAddress, AddressParts.City), 40, false));
         pbReq.SetProperty("PAYMENTREQUEST_0_SHIPTOSTATE",
             StringEx.Truncate(Parse.Address(order.ShipToAddress, AddressParts.StateProvince), 40, false));
         pbReq.SetProperty("PAYMENTREQUEST_0_SHIPTOZIP",
             StringEx.Truncate(Parse.Address(order.ShipToAddress, AddressParts.PostalZipCode), 20, false));
         // CountryCode turns the country name into its code, which is then cut to two characters,
         // so an unlisted name such as "Narnia" goes out as "Na".
         pbReq.SetProperty("PAYMENTREQUEST_0_SHIPTOCOUNTRYCODE",
             StringEx.Truncate(CountryCode(Parse.Address(order.ShipToAddress, AddressParts.CountryName)), 2, false));
         if (!Validation.Empty(order.ShippingAddressPhoneNumber))
         {
            pbReq.SetProperty("PAYMENTREQUEST_0_SHIPTOPHONENUM",
                StringEx.Truncate(ConvertEx.ToNumbersOnly(order.ShippingAddressPhoneNumber), 20, false));
         }

         // The grand total goes to AMT and the subtotal to ITEMAMT, both with two decimals and a
         // dot.
         pbReq.SetProperty("PAYMENTREQUEST_0_AMT", order.DisplayGrandTotal.ToString("f2").Replace(",", "."));
         pbReq.SetProperty("PAYMENTREQUEST_0_ITEMAMT", order.DisplaySubTotal.ToString("f2").Replace(",", "."));

         // CURRENCYCODE is sent only for a non-USD order currency, compared ignoring case; "usd"
         // or an empty currency leaves it out.
         if (!Validation.Empty(order.Currency) && string.Compare("USD", order.Currency, true) != 0)
         {
            pbReq.SetProperty("PAYMENTREQUEST_0_CURRENCYCODE", order.Currency);
         }

         if (order.ShippingCost > 0)
         {
            pbReq.SetProperty("PAYMENTREQUEST_0_SHIPPINGAMT", order.ShippingCost.ToString("f2").Replace(",", "."));
         }

         // Tax1 and Tax2 are summed, so 1.50 and 0.75 give TAXAMT 2.25. Shipping and tax go out
         // only when above zero.
         decimal tax = order.Tax1 + order.Tax2;
         if (tax > 0)
         {
            pbReq.SetProperty("PAYMENTREQUEST_0_TAXAMT", tax.ToString("f2").Replace(",", "."));
         }

         // A blank description becomes "Payment for Order: " plus the identifier, with no
         // truncation. A supplied description is cut to 127 characters.
         pbReq.SetProperty("PAYMENTREQUEST_0_DESC",
             Validation.Empty(paymentDescription) ? "Payment for Order: " + order.Identifier :
             StringEx.Truncate(paymentDescription, 127, false));

         pbReq.SetProperty("PAYMENTREQUEST_0_INVNUM", order.Identifier);

         pbReq.SetProperty("PAYMENTREQUEST_0_PAYMENTACTION", clear ? "Sale" : "Authorization");

         PaymentResponse response = ExecuteQueryStringRequest(SubmitUrl, pbReq.ToQueryString());

         if (response.IsSuccess)
         {
            // Before the redirect the full response is written to the order's history: a
            // local-time header, then every response key in alphabetical order with its value,
            // saved through its own data context.
            using (CallatorContainer tp = ApplicationSettings.CreateDataContext())
            {
               // generate some history
               StringBuilder sb = new StringBuilder();
               sb.AppendLine("Redirecting customer to Paypal to confirm payment request - " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
               sb.AppendLine(string.Empty);
               sb.AppendLine("Key = Value");

               IOrderedEnumerable<string> allkeys = from k in response.ResponseProperties.Properties.Keys orderby k select k;
               foreach (string k in allkeys)
               {
                  sb.AppendLine(string.Format("{0} = {1}", k, response.ResponseProperties.GetProperty(k)));
               }

               History.CreateHistory(tp, order.ID, sb.ToString());
               tp.SaveChanges();
            }

            string uri = @"https://www.paypal.com/cgi-bin/webscr?cmd=_express-checkout&token=";
            if (GetConfigurationSetting(_settings, ConfigKey_UseTestService, false))
            {
               uri = @"https://www.sandbox.paypal.com/cgi-bin/webscr?cmd=_express-checkout&token=";
            }

            // Redirect:
            HttpContext.Current.Session["PayPalToken"] = response.ResponseProperties["TOKEN"];
            HttpContext.Current.Response.Redirect(uri + response.ResponseProperties["TOKEN"], true);
         }

         return response.ReasonCode + ": " + response.ReasonText + "\r\n" + response.ResponseString;
      }

      /// <summary>
      /// Takes the token from SetExpressCheckout, which that method keeps in session as
      /// PayPalToken, and returns PayPal's details for it unchanged.
      /// </summary>
      public PaymentResponse GetExpressCheckoutDetails(string token)
      {
         PropertyBag pbReq = CreateNewRequest()
             .SetProperty("METHOD", "GetExpressCheckoutDetails")
             .SetProperty("VERSION", ExpressCheckoutVersion)
             .SetProperty("TOKEN", token);

         PaymentResponse response = ExecuteQueryStringRequest(SubmitUrl, pbReq.ToQueryString());
         return response;
      }

      /// <summary>
      /// Finishes Express Checkout with the token and the payer ID that PayPal returns. The order
      /// fields are sent again with the same limits and rules as SetExpressCheckout. There is no
      /// session, redirect or history step, but the configured notification URL and soft descriptor
      /// are added.
      /// </summary>
      public virtual PaymentResponse DoExpressCheckoutPayment(Order order, string token, string payerID, bool clear)
      {
         PropertyBag pbReq = CreateNewRequest()
             .SetProperty("VERSION", ExpressCheckoutVersion)
             .SetProperty("METHOD", "DoExpressCheckoutPayment")
             .SetProperty("TOKEN", token)
             .SetProperty("PAYERID", payerID);

         if (!Validation.Empty(order.ShippingAddressIdentifier))
         {
            pbReq.SetProperty("PAYMENTREQUEST_0_SHIPTONAME",
                StringEx.Truncate(order.ShippingAddressIdentifier, 32, false));
         }
         pbReq.SetProperty("PAYMENTREQUEST_0_SHIPTOSTREET",
             StringEx.Truncate(Parse.Address(order.ShipToAddress, AddressParts.Street), 100, false));
         if (!Validation.Empty(Parse.Address(order.ShipToAddress, AddressParts.Street)))
         {
            pbReq.SetProperty("PAYMENTREQUEST_0_SHIPTOSTREET2",
                StringEx.Truncate(Parse.Address(order.ShipToAddress, AddressParts.Street2), 100, false));
         }
         pbReq.SetProperty("PAYMENTREQUEST_0_SHIPTOCITY",
             StringEx.Truncate(Parse.Address(order.ShipToAddress, AddressParts.City), 40, false));
         pbReq.SetProperty("PAYMENTREQUEST_0_SHIPTOSTATE",
             StringEx.Truncate(Parse.Address(order.ShipToAddress, AddressParts.StateProvince), 40, false));
         pbReq.SetProperty("PAYMENTREQUEST_0_SHIPTOZIP",
             StringEx.Truncate(Parse.Address(order.ShipToAddress, AddressParts.PostalZipCode), 20, false));
         pbReq.SetProperty("PAYMENTREQUEST_0_SHIPTOCOUNTRYCODE",
             StringEx.Truncate(CountryCode(Parse.Address(order.ShipToAddress, AddressParts.CountryName)), 2, false));
         if (!Validation.Empty(order.ShippingAddressPhoneNumber))
         {
            pbReq.SetProperty("PAYMENTREQUEST_0_SHIPTOPHONENUM",
                StringEx.Truncate(ConvertEx.ToNumbersOnly(order.ShippingAddressPhoneNumber), 20, false));
         }

         pbReq.SetProperty("PAYMENTREQUEST_0_AMT", order.DisplayGrandTotal.ToString("f2").Replace(",", "."));
         pbReq.SetProperty("PAYMENTREQUEST_0_ITEMAMT", order.DisplaySubTotal.ToString("f2").Replace(",", "."));

         if (!Validation.Empty(order.Currency) && string.Compare("USD", order.Currency, true) != 0)
         {
            pbReq.SetProperty("PAYMENTREQUEST_0_CURRENCYCODE", order.Currency);
         }

         if (order.ShippingCost > 0)
         {
            pbReq.SetProperty("PAYMENTREQUEST_0_SHIPPINGAMT", order.ShippingCost.ToString("f2").Replace(",", "."));
         }

         decimal tax = order.Tax1 + order.Tax2;
         if (tax > 0)
         {
            pbReq.SetProperty("PAYMENTREQUEST_0_TAXAMT", tax.ToString("f2").Replace(",", "."));
         }

         // The description is always generated here and cut to 127 characters.
         pbReq.SetProperty("PAYMENTREQUEST_0_DESC",
             StringEx.Truncate("Payment for Order: " + order.Identifier, 127, false));

         pbReq.SetProperty("PAYMENTREQUEST_0_INVNUM", order.Identifier);

         pbReq.SetProperty("PAYMENTREQUEST_0_PAYMENTACTION", clear ? "Sale" : "Authorization");

         // The notification URL and soft descriptor are each sent only when configured.
         string notifyUrl = GetConfigurationSetting(_settings, ConfigKey_NotifyUrl, string.Empty);
         if (!Validation.Empty(notifyUrl))
         {
            pbReq.SetProperty("PAYMENTREQUEST_0_NOTIFYURL", notifyUrl);
         }

         string softDescriptor = GetConfigurationSetting(_settings, ConfigKey_SoftDescriptor, string.Empty);
         if (!Validation.Empty(softDescriptor))
         {
            pbReq.SetProperty("PAYMENTREQUEST_0_SOFTDESCRIPTOR", softDescriptor);
         }

         return ExecuteQueryStringRequest(SubmitUrl, pbReq.ToQueryString());
      }

      /// <summary>
      /// The two-letter code of an address's country, which the address holds as its code or as its
      /// full name: "United States" gives "US" (CountriesLookup). A code or a name not listed is
      /// given back as it is.
      /// </summary>
      private static string CountryCode(string country)
      {
         // Only text longer than two characters is looked up by name, taking the first match. "CA"
         // or an empty string is returned unchanged, as is a name the lookup does not find.
         CountriesLookup.CountryInformation found = country.Length > 2 ? new CountriesLookup().FindByName(country).FirstOrDefault() : null;
         return found == null ? country : found.Abbreviation;
      }
      #endregion

      #endregion

      // ===============
      //   POST PROCESSING
      // ===============

      /// <summary>
      /// Service-specific transaction processing for pre-stored payment profiles
      /// </summary>
      /// <param name="order">Order</param>
      /// <param name="profileID">Unique identifier linked to a prepopulated payment profile</param>
      /// <param name="ccv">credit card security code</param>
      /// <param name="paymentTypeID">authorised payment type used</param>
      /// <returns>IPaymentResponse instance</returns>
      public override IPaymentResponse ProcessPayment(Order order, Guid profileID, string ccv, Guid paymentTypeID, bool authorizeOnly)
      {
         // The profile is looked up in the order's data context. If it is not found, the call
         // fails without contacting PayPal.
         ContactPaymentProfile contactProfile = order.DataContext.ContactPaymentProfiles.FirstOrDefault(pp => pp.ID == profileID);
         if (contactProfile == null)
            return new BaseFailurePaymentResponse("Specified payment profile not found.");

         // The stored card profile supplies the names, billing address, card number and expiry
         // used below.
         NewCreditCardProfile profile = DeserializeDefaultPaymentProfileInformation(contactProfile);

         Evolution.API.Design.Address address = new Evolution.API.Design.Address(profile.BillingAddress);

         // PayPal Pro specific logic
         int paypalCardType = (int)profile.MapType + 1;
         // MapType plus one is used directly as the CardTypes value, so a MapType of 0 becomes 1.
         // Any result above 4 is refused before anything is staged.
         if (paypalCardType > 4) // Visa, MasterCard, Amex, Discover
         {
            //Not Supported
            return new BaseFailurePaymentResponse("Invalid payment profile type; only Visa, MasterCard, American Express, and Discover card types are accepted");
         }

         // RefreshQueryProperties runs ahead of the Set* calls that fill _queryPropertyBag. The
         // order identifier then gets its random suffix from SetTrxIdentifierNumber.
         RefreshQueryProperties(string.Empty);
         SetTrxIdentifierNumber(order.Identifier);

         // The billing phone is passed as empty.
         SetCustomerInformation(profile.FirstName, profile.LastOrCompanyName, address.Street, address.Street2, address.City, address.State, address.Country, address.PostalCode, profile.EmailAddress, string.Empty);

         string shippingName = order.ShippingAddressIdentifier;
         // The shipping name is the order's address identifier, or else the contact: first and
         // last name for an individual, the full name otherwise.
         if (Validation.Empty(shippingName))
         {
            if (order.Contact.Individual)
               shippingName = StringEx.Join(Parse.Name(order.Contact.Name, NameParts.FirstName), Parse.Name(order.Contact.Name, NameParts.LastName), " ");
            else
               shippingName = order.Contact.Name;
         }

         // The name goes in as the last name with an empty first name; the trim in
         // SetShippingInformation removes the leading space.
         SetShippingInformation(string.Empty, shippingName, Parse.Address(order.ShipToAddress, AddressParts.Street), Parse.Address(order.ShipToAddress, AddressParts.Street2), Parse.Address(order.ShipToAddress, AddressParts.City),
             Parse.Address(order.ShipToAddress, AddressParts.StateProvince), Parse.Address(order.ShipToAddress, AddressParts.CountryName), Parse.Address(order.ShipToAddress, AddressParts.PostalZipCode), order.ShippingAddressPhoneNumber);

         // The expiry is passed as month/year, so 3 and 2027 become "3/2027", which
         // SetCreditCardPayment rewrites as "032027". The grand total is rounded to two decimals
         // first.
         SetCreditCardPayment(Math.Round(order.DisplayGrandTotal, 2), (CardTypes)paypalCardType, profile.FullNameForwards, profile.CardNumber, string.Format("{0}/{1}", profile.ExpiryMonth.ToString(), profile.ExpiryYear.ToString()), ccv);

         // authorizeOnly sends an Authorization through ExecuteDeferredPayment; otherwise a Sale
         // goes through ExecutePayment.
         if (authorizeOnly)
            return ExecuteDeferredPayment();
         else
            return ExecutePayment();
      }

      /// <summary>
      /// Service-specific transaction processing for pre-stored payment profiles
      /// </summary>
      /// <param name="payment">Payment</param>
      /// <param name="profileID">Unique identifier linked to a prepopulated payment profile</param>
      /// <param name="ccv">credit card security code</param>
      /// <param name="paymentTypeID">authorised payment type used</param>
      /// <returns>IPaymentResponse instance</returns>
      public override IPaymentResponse ProcessPayment(Payment payment, Guid profileID, string ccv, Guid paymentTypeID, bool authorizeOnly)
      {
         // The profile is looked up in the payment's data context, and a missing one fails as in
         // the Order overload.
         ContactPaymentProfile contactProfile = payment.DataContext.ContactPaymentProfiles.FirstOrDefault(pp => pp.ID == profileID);
         if (contactProfile == null)
            return new BaseFailurePaymentResponse("Specified payment profile not found.");

         NewCreditCardProfile profile = DeserializeDefaultPaymentProfileInformation(contactProfile);

         Evolution.API.Design.Address address = new Evolution.API.Design.Address(profile.BillingAddress);

         // PayPal Pro specific logic
         int paypalCardType = (int)profile.MapType + 1;
         // Same card type rule as the Order overload: MapType plus one, refused above 4.
         if (paypalCardType > 4) // Visa, MasterCard, Amex, Discover
         {
            //Not Supported
            return new BaseFailurePaymentResponse("Invalid payment profile type; only Visa, MasterCard, American Express, and Discover card types are accepted");
         }

         RefreshQueryProperties(string.Empty);
         // The payment ID is hashed by StringEx.Hash to form the identifier, which then gets the
         // random suffix.
         SetTrxIdentifierNumber(StringEx.Hash(payment.ID));

         SetCustomerInformation(profile.FirstName, profile.LastOrCompanyName, address.Street, address.Street2, address.City, address.State, address.Country, address.PostalCode, profile.EmailAddress, string.Empty);

         //use the detail to find any possible invoice with an address
         Guid itemID = payment.PaymentDetails.Select(pd => pd.ItemID).FirstOrDefault();

         // Only the first payment detail's ItemID is used, and it is Guid.Empty when there are no
         // details. The ID is looked up as an invoice first, then as an order.
         var source = from i in payment.DataContext.InvoiceSet where i.ID == itemID select new { i.ShipToAddress, i.ShippingAddressIdentifier, i.ShippingAddressAttentionTo };

         // descend to an Order or to the contact:
         var sourceAddr = source.FirstOrDefault();
         if (sourceAddr == null)
         {
            var source2 = from o in payment.DataContext.OrderSet where o.ID == itemID select new { o.ShipToAddress, o.ShippingAddressIdentifier, o.ShippingAddressAttentionTo };
            sourceAddr = source2.FirstOrDefault();
         }

         // If neither is found, the contact's address and name are used. Otherwise the shipping
         // address is used, and the name is the attention-to value, then the address identifier,
         // then the contact name.
         string address1 = payment.Contact.Address;
         string name = payment.Contact.Name;
         if (sourceAddr != null)
         {
            address1 = sourceAddr.ShipToAddress;
            if (!Validation.Empty(sourceAddr.ShippingAddressAttentionTo))
            {
               name = sourceAddr.ShippingAddressAttentionTo;
            }
            else if (!Validation.Empty(sourceAddr.ShippingAddressIdentifier))
            {
               name = sourceAddr.ShippingAddressIdentifier;
            }
         }

         // The shipping phone is the contact's Phone1, and the name goes in as the last name, as
         // in the Order overload.
         SetShippingInformation(string.Empty, name, Parse.Address(address1, AddressParts.Street), Parse.Address(address1, AddressParts.Street2), Parse.Address(address1, AddressParts.City),
             Parse.Address(address1, AddressParts.StateProvince), Parse.Address(address1, AddressParts.CountryName), Parse.Address(address1, AddressParts.PostalZipCode), payment.Contact.Phone1);

         // The payment's DisplayAmount is rounded to two decimals, and the expiry is passed as
         // month/year for SetCreditCardPayment to rewrite.
         SetCreditCardPayment(Math.Round(payment.DisplayAmount, 2), (CardTypes)paypalCardType, profile.FullNameForwards, profile.CardNumber, string.Format("{0}/{1}", profile.ExpiryMonth.ToString(), profile.ExpiryYear.ToString()), ccv);

         if (authorizeOnly)
            return ExecuteDeferredPayment();
         else
            return ExecutePayment();
      }
   }
}
