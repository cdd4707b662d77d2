using System;
using System.Web;
using System.Web.UI;
using System.Web.SessionState;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Xml;
using System.Text;
using System.Linq;
using System.Data;
using Evolution.API;
using Caltanex;
using Caltanex.Text;
using API = Evolution.API;
using AuthorizeNetAIMService_Resources = Evolution.PaymentServices.ResourceFiles.AuthorizeNetAIMService;
using Common_Resources = Evolution.PaymentServices.ResourceFiles.Common;

namespace Evolution.PaymentServices
{
    /// <summary>
    /// Implements an object that helps generate payment requests for the PaymentService
    /// Authorize.Net AIM Gateway.
    /// </summary>
    public class AuthorizeNetAIMService : PaymentService, Evolution.API.IPaymentProfileService
    {
        private const string SUBMIT_URL_Dev = "https://test.authorize.net/gateway/transact.dll";
        private const string SUBMIT_URL_Live = "https://secure.authorize.net/gateway/transact.dll";

        private const bool DEFAULT_testMode = false;
        private const bool DEFAULT_delimitData = true;
        private const string DEFAULT_delimitCharacter = ",";
        /// <summary>
        /// This is the default duplicate-check window, in seconds, that is sent as
        /// x_duplicate_window.
        /// </summary>
        private const Int32 DEFAULT_dupTrxCheckingPeriod = 120;  // in seconds
        private const bool DEFAULT_emailCustomerConfirmationEmail = false;
        private const bool DEFAULT_CIMenabled = false;

        private bool _useDeveloperTestServer = false;
        private string _submitUrl = String.Empty;

        // Configuration keys used under the PaymentService Configuration
        public const string ConfigKey_LoginID = "loginId";
        public const string ConfigKey_TransactionKey = "transactionKey";
        public const string ConfigKey_TestMode = "testMode";
        public const string ConfigKey_DelimitData = "delimitData";
        public const string ConfigKey_DelimitCharacter = "delimitCharacter";
        public const string ConfigKey_DuplicateTransactionCheckingPeriod = "dupTrxCheckingPeriod";
        public const string ConfigKey_ServiceSendsConfirmationEmail = "emailCustomerConfirmationEmail";
        public const string ConfigKey_UseDeveloperServer = "authorize.net.useTestServer";
        public const string ConfigKey_CIMEnabled = "authorize.net.CIMenabled";
        /// <summary>Optional: a server (scheme://host:port) that takes the AIM and CIM requests in place of Authorize.Net's.</summary>
        public const string ConfigKey_ServerUrl = "authorize.net.serverUrl";

        #region SIMService initialization methods

        /// <summary>
        /// Constructor that initializes the object into a PaymentService object identified
        /// by the service name taken from the resources.
        /// </summary>
        public AuthorizeNetAIMService() : base(AuthorizeNetAIMService_Resources.ServiceName) { }

        /// <summary>
        /// Override the value from the base class and return <value>TRUE</value>.
        /// </summary>
        public override bool AcceptsCreditCard { get { return true; } }

        /// <summary>
        /// Override the value from the base class and return <value>TRUE</value>.
        /// </summary>
        public override bool AcceptsChecking { get { return true; } }

        /// <summary>
        /// Override the value from the base class and return <value>FALSE</value> as this
        /// service does not support this card type.
        /// </summary>
        public override bool AcceptsCardWithIssueNo { get { return false; } }

        /// <summary>
        /// Override the value from the base class and return <value>TRUE</value>.
        /// </summary>
        public override bool SupportsDeferredPayments { get { return true; } }

        /// <summary>
        /// Override the value from the base class and return <value>TRUE</value>.
        /// </summary>
        public override bool SupportsPaymentCredit { get { return true; } }

        /// <summary>
        /// Override the value from the base class and return <value>TRUE</value>.
        /// </summary>
        public override bool SupportsUnlinkedCredit { get { return true; } }

        /// <summary>
        /// Override the value from the base class and return <value>TRUE</value>.
        /// </summary>
        public override bool SupportsPaymentVoid { get { return true; } }

        /// <summary>
        /// Gets or sets the UseDeveloperTestServer property that can be used to set
        /// the service into test server mode rather than the live server. The default 
        /// value is <value>false</value>, thus indicated use of the live service environment.
        /// </summary>
        public bool UseDeveloperTestServer
        {
            get { return _useDeveloperTestServer; }
            set { _useDeveloperTestServer = value; }
        }

        protected override Dictionary<string, ConfigurationActionItem> ProvideValidationItems()
        {
            // Each configuration key gets the same confirm action, which stamps the row with this
            // service's id.
            return new Dictionary<string, ConfigurationActionItem>
            {
                { ConfigKey_LoginID, new ConfigurationActionItem(ConfigKey_LoginID, ConfigurationAction.Confirm, delegate(DataRow row) { row["PaymentServiceID"] = _paymentServiceId; } ) },
                { ConfigKey_TransactionKey, new ConfigurationActionItem(ConfigKey_TransactionKey, ConfigurationAction.Confirm, delegate(DataRow row) { row["PaymentServiceID"] = _paymentServiceId; } ) },
                { ConfigKey_TestMode, new ConfigurationActionItem(ConfigKey_TestMode, ConfigurationAction.Confirm, delegate(DataRow row) { row["PaymentServiceID"] = _paymentServiceId; } ) },
                { ConfigKey_DelimitData, new ConfigurationActionItem(ConfigKey_DelimitData, ConfigurationAction.Confirm, delegate(DataRow row) { row["PaymentServiceID"] = _paymentServiceId; } ) },
                { ConfigKey_DelimitCharacter, new ConfigurationActionItem(ConfigKey_DelimitCharacter, ConfigurationAction.Confirm, delegate(DataRow row) { row["PaymentServiceID"] = _paymentServiceId; } ) },
                { ConfigKey_DuplicateTransactionCheckingPeriod, new ConfigurationActionItem(ConfigKey_DuplicateTransactionCheckingPeriod, ConfigurationAction.Confirm, delegate(DataRow row) { row["PaymentServiceID"] = _paymentServiceId; } ) },
                { ConfigKey_ServiceSendsConfirmationEmail, new ConfigurationActionItem(ConfigKey_ServiceSendsConfirmationEmail, ConfigurationAction.Confirm, delegate(DataRow row) { row["PaymentServiceID"] = _paymentServiceId; } ) },
                { ConfigKey_CIMEnabled, new ConfigurationActionItem(ConfigKey_CIMEnabled, ConfigurationAction.Confirm, delegate(DataRow r) { r["PaymentServiceID"] = _paymentServiceId; }) },
            };
        }

        /// <summary>
        /// Gets an empty configuration that is used to pass to the FORMS package and use in
        /// configuring the contents of the database. Override or shadow this method in subclasses.
        /// </summary>
        /// <returns>A DataTable that generally contains the contents of the database table
        /// named <value>PaymentServiceSettings</value> and should be properly filled in to
        /// ensure proper configuration of the payment services engine.</returns>
        public override DataTable CreateDefaultConfiguration()
        {
            // Create the call to get a new table with the right column names
            var dt = CreateEmptyConfigurationTable();

            // Fill out the rows for the basic profile columns with empty data so that
            // they will appear in Evolution Admmin UX
            AddNewConfigurationRow(_paymentServiceId, dt, ConfigKey_LoginID, AuthorizeNetAIMService_Resources.SettingName_LoginId, String.Empty, API.Design.CustomDataTypes.String, true);
            // The transaction key starts empty and must be filled in. The bool and int defaults
            // are stored as text, for example "False" and "120".
            AddNewConfigurationRow(_paymentServiceId, dt, ConfigKey_TransactionKey, AuthorizeNetAIMService_Resources.SettingName_TransactionKey, String.Empty, API.Design.CustomDataTypes.String, true);
            AddNewConfigurationRow(_paymentServiceId, dt, ConfigKey_TestMode, AuthorizeNetAIMService_Resources.SettingName_TestModeActive, false.ToString(), API.Design.CustomDataTypes.YesNo, true);
            AddNewConfigurationRow(_paymentServiceId, dt, ConfigKey_DelimitData, AuthorizeNetAIMService_Resources.SettingName_DelimitData, true.ToString(), API.Design.CustomDataTypes.YesNo, true);
            AddNewConfigurationRow(_paymentServiceId, dt, ConfigKey_DelimitCharacter, AuthorizeNetAIMService_Resources.SettingName_DelimitCharacter, DEFAULT_delimitCharacter, API.Design.CustomDataTypes.String, true);
            AddNewConfigurationRow(_paymentServiceId, dt, ConfigKey_DuplicateTransactionCheckingPeriod, AuthorizeNetAIMService_Resources.SettingName_DupTransactionCheckingPeriod, DEFAULT_dupTrxCheckingPeriod.ToString(), API.Design.CustomDataTypes.String, true);
            AddNewConfigurationRow(_paymentServiceId, dt, ConfigKey_ServiceSendsConfirmationEmail, AuthorizeNetAIMService_Resources.SettingName_EmailPaymentConfirmation, false.ToString(), API.Design.CustomDataTypes.YesNo, true);
            AddNewConfigurationRow(_paymentServiceId, dt, ConfigKey_CIMEnabled, AuthorizeNetAIMService_Resources.SettingName_CIMenabled, false.ToString(), API.Design.CustomDataTypes.YesNo, true);

            return dt;
        }

        /// <summary>
        /// Rebuilds the query parameter collection and should be called whenever you need
        /// to reset the object to be able to submit a new payment request. Returns the current
        /// instance of the object with new values in the _queryPropertyBag (see PropertyBag)
        /// and _customArgs collections.  It is assumed that the collection of configuration settings,
        /// as provided by the service at instantiation time (usually after a query against the data-
        /// base) is good and does not need to be modified for the life of this object.
        /// </summary>
        /// <returns>The current service object instance.</returns>
        public override PaymentService RefreshQueryProperties(string customArgs)
        {
            // The request bag is rebuilt from the settings alone, so every customer, card and type
            // field from the previous request is dropped. Call this before building each new
            // request.
            this._queryPropertyBag = BuildInitialRequestParameters();

            // Save provided custom arguments in the event service requires them
            this._customArgs = customArgs ?? String.Empty;

            // Send the object back to the caller (can be refactored as void event).
            return this;
        }

        #endregion // SIMService initialization methods

        #region Service specific behavioral methods

        /// <summary>
        /// Construct the default PropertyBag object containing settings for all requests made to Authorize.Net AIM.
        /// </summary>
        /// <returns>A PropertyBag object</returns>
        private PropertyBag BuildInitialRequestParameters()
        {
            var qp = new PropertyBag();

            // Get our loginId, transactionKey and mode values
            qp.SetProperty("x_login", GetConfigurationSetting(_settings, ConfigKey_LoginID, String.Empty));
            qp.SetProperty("x_tran_key", GetConfigurationSetting(_settings, ConfigKey_TransactionKey, String.Empty));
            // The protocol version is fixed. The reply layout read by
            // AuthorizeNetTransactionResponse depends on the version requested.
            qp.SetProperty("x_version", "3.1");

            // Figure out what environment to use
            _submitUrl = OnServer(GetConfigurationSetting(_settings, ConfigKey_ServerUrl, String.Empty), (_useDeveloperTestServer || GetConfigurationSetting(_settings, ConfigKey_UseDeveloperServer, false)) ? SUBMIT_URL_Dev : SUBMIT_URL_Live);

            // Add x_test_request flag if, and only if, we are supposed to
            if (GetConfigurationSetting(_settings, ConfigKey_TestMode, false)) {
                qp.SetProperty("x_test_request", "true");
            }

            // Indicate that the properties are valid and ready to use
            qp.SetProperty("x_delim_data", GetConfigurationSetting(_settings, ConfigKey_DelimitData, true.ToString()));
            qp.SetProperty("x_delim_char", GetConfigurationSetting(_settings, ConfigKey_DelimitCharacter, DEFAULT_delimitCharacter));
            // Relay responses are turned off so that the delimited reply comes back in the HTTP
            // body, which ParseServiceResponseString splits.
            qp.SetProperty("x_relay_response", "false");

            return qp;
        }

        /// <summary>
        /// Set the customer information for a credit card or electronic check transaction.
        /// </summary>
        /// <param name="firstName">The first (or given) name of the customer.</param>
        /// <param name="lastName">The last (or family) name of the customer</param>
        /// <param name="street">The first line of the street address.</param>
        /// <param name="street2">The second line of the street address (or null)</param>
        /// <param name="city">The city name for the customer.</param>
        /// <param name="state">The state/prov/region for the customer (or null).</param>
        /// <param name="country">The country value for the customer (2-digit ISO3166 code, or full country name)</param>
        /// <param name="postal">The postal value for the customer (or null).</param>
        /// <param name="email">The email value for the customer (or null).</param>
        /// <param name="phoneNumber">The phone number of the customer (or null).</param>
        /// <returns>A service object (generally, the object is the same as you called this method on.</returns>
        public override PaymentService SetCustomerInformation(
            string firstName, string lastName, string street, string street2,
            string city, string state, string country, string postal, string email, string phoneNumber)
        {
            // When the first name is empty, the last name is sent as the company name and no
            // person name fields are set.
            if (Validation.Empty(firstName)) {
                _queryPropertyBag.SetProperty("x_company", lastName);
            } else {
                _queryPropertyBag.SetProperty("x_first_name", firstName);
                _queryPropertyBag.SetProperty("x_last_name", lastName);
            }

            // A second street line is appended to the first after a space, because only one
            // address field is sent.
            _queryPropertyBag.SetProperty("x_address", (Validation.Empty(street2) ? street : String.Format("{0} {1}", street, street2)));
            _queryPropertyBag.SetProperty("x_city", city);
            _queryPropertyBag.SetProperty("x_state", state);
            _queryPropertyBag.SetProperty("x_country", country);
            _queryPropertyBag.SetProperty("x_zip", postal);

            // Only set the email property in the event that our developer has chosen to enable
            // the service's capability to send confirmation notices to the customers.

            if(!Validation.Empty(email) && GetConfigurationSetting(_settings, ConfigKey_ServiceSendsConfirmationEmail, false))
                _queryPropertyBag.SetProperty("x_email", email);

            return this;
        }

        /// <summary>
        /// Sets the shipping information to be used by a merchant. Notice that Authorize.Net allows specification of 30+
        /// fields for a shipping address, while most customer systems may restrict this to significantly fewer, and especially
        /// may not collect either the email of the customer or their phone number. PaymentService should permit this method
        /// to truncate incoming values if needed.
        /// </summary>
        /// <param name="firstName">The first or given name of the shipping person.</param>
        /// <param name="lastName">The last or family name of the shipping person.</param>
        /// <param name="street">The address of the shipping address. Authorize.Net allows specification of both lines, while
        /// other systems may not. Our pre-processing should be able to handle this. </param>
        /// <param name="street2">Street Subaddress information.</param>
        /// <param name="city">City of the shipping address.</param>
        /// <param name="state">State of the shipping address, if needed.</param>
        /// <param name="country">Country of the shipping address. Could end up being ISO or full name of the nation.</param>
        /// <param name="postal">Postal information for the shipping address.</param>
        /// <param name="phone">Phone number for the person to call to get more information about the shipment.</param>
        /// <returns>A reference to this PaymentService object.</returns>
        public override PaymentService SetShippingInformation(
            string firstName, string lastName, string street, string street2,
            string city, string state, string country, string postal, string phone)
        {
            if (Validation.Empty(firstName)) {
                // Shipping values are cut to the gateway's field lengths: 50 for names and
                // company, 60 for address and country, 40 for city and state, and 20 for postal
                // code. A combined street of 70 characters keeps only the first 60.
                _queryPropertyBag.SetProperty("x_ship_to_company", ((string)lastName).Truncate(50, false));
            } else {
                _queryPropertyBag.SetProperty("x_ship_to_first_name", ((string)firstName).Truncate(50, false));
                _queryPropertyBag.SetProperty("x_ship_to_last_name", ((string)lastName).Truncate(50, false));
            }

            _queryPropertyBag.SetProperty("x_ship_to_address", (Validation.Empty(street2) ? ((string)street).Truncate(60, false) : ((string)String.Format("{0} {1}", street, street2)).Truncate(60, false)));
            _queryPropertyBag.SetProperty("x_ship_to_city", ((string)city).Truncate(40, false));
            _queryPropertyBag.SetProperty("x_ship_to_state", ((string)state).Truncate(40, false));
            _queryPropertyBag.SetProperty("x_ship_to_zip", ((string)postal).Truncate(20, false));
            _queryPropertyBag.SetProperty("x_ship_to_country", ((string)country).Truncate(60, false));

            return this;
        }

        /// <summary>
        /// Set the information for a credit / debit card transaction.
        /// </summary>
        /// <param name="amount">The amount of the payment to charge to the credit card.</param>
        /// <param name="cardType">The type of card presented for billing (i.e. Visa, MasterCard, Amex, etc.)</param>
        /// <param name="cardHolder">The name of the cardholder, exactly as printed on the face of the card.</param>
        /// <param name="cardNumber">The card number, just as printed on the face of the card.</param>
        /// <param name="expDate">The expiration date, as provided by the card holder.</param>
        /// <param name="verificationCode">Optional, the verification code on the back of the card.</param>
        /// <returns>A reference to this PaymentService object.</returns>
        public override PaymentService SetCreditCardPayment(decimal amount, API.Design.CardTypes cardType, string cardHolder, string cardNumber, string expDate, string verificationCode)
        {
            // The amount is formatted with the base class format string, so every request type
            // sends amounts in the same form.
            _queryPropertyBag.SetProperty("x_amount", amount.ToString(DecimalAmountFormatString));
            _queryPropertyBag.SetProperty("x_method", "CC");
            _queryPropertyBag.SetProperty("x_card_num", cardNumber);
            _queryPropertyBag.SetProperty("x_exp_date", expDate);

            // The card code is sent only when one is given. An empty value leaves the field out
            // rather than sending it blank.
            if(!String.IsNullOrEmpty(verificationCode))
                _queryPropertyBag.SetProperty("x_card_code", verificationCode);

            return this;
        }

        /// <summary>
        /// Sets the chequing (also known as electronic cheque or draft) information on the object. Chequing is also a way to make a donation from a particular bank account
        /// without a card. This is how the real world works in banking. This method should be overridden or shadowed by all subclasses if they don't support electronic
        /// banking either by electronic funds transfer or echeque.
        /// </summary>
        /// <param name="amount">The amount to withdraw from the checking account.</param>
        /// <param name="accountType">The kind of account we are using (i.e. Chequing, Savings, etc.).</param>
        /// <param name="bankName">The name of the bank (optional).</param>
        /// <param name="bankRoutingNo">The routing number which is really a lookup value for the customer's bank.</param>
        /// <param name="bankAccountNo">The land-of-clue's bank account number.</param>
        /// <param name="accountHolderName">The account holder name, who has given the customer access to use this account.</param>
        /// <returns>A reference to this PaymentService object.</returns>
        public override PaymentService SetChequingPayment(decimal amount, API.Design.BankAccountType accountType, string bankName, string bankRoutingNo, string bankAccountNo, string accountHolderName)
        {
            _queryPropertyBag.SetProperty("x_amount", amount.ToString(DecimalAmountFormatString));
            _queryPropertyBag.SetProperty("x_method", "ECHECK");
            _queryPropertyBag.SetProperty("x_recurring_billing", "NO");
            _queryPropertyBag.SetProperty("x_bank_name", bankName);
            _queryPropertyBag.SetProperty("x_bank_aba_code", bankRoutingNo);
            _queryPropertyBag.SetProperty("x_bank_acct_num", bankAccountNo);
            _queryPropertyBag.SetProperty("x_bank_acct_name", accountHolderName);

            // Personal chequing and savings go as WEB drafts, and business chequing goes as CCD.
            // Business savings throws. Any other account type sets neither field.
            switch (accountType)
            {
                case API.Design.BankAccountType.PersonalChecking:
                case API.Design.BankAccountType.PersonalSavings:
                    _queryPropertyBag.SetProperty("x_bank_acct_type", (accountType == API.Design.BankAccountType.PersonalSavings ? "SAVINGS" : "CHECKING"));
                    _queryPropertyBag.SetProperty("x_echeck_type", "WEB");
                    break;
                case API.Design.BankAccountType.BusinessSavings:
                    throw new NotSupportedException(AuthorizeNetAIMService_Resources.Exception_BusinessSavingNotSupported);
                case API.Design.BankAccountType.BusinessChecking:
                    _queryPropertyBag.SetProperty("x_bank_acct_type", "BUSINESSCHECKING");
                    _queryPropertyBag.SetProperty("x_echeck_type", "CCD");
                    break;
            }

            return this;
        }

        /// <summary>
        /// Sets the credit card payment with issue number. This method is not supported by this payment service and therefore the code simply
        /// exits and returns a reference to this object. 
        /// </summary>
        public override PaymentService SetCardWithIssueNoPayment(decimal amount, string cardHolder, string cardNumber, string expDate, string verificationCode, string startDate, string issueNumber)
        {
            // We don't support this card type
            return this;
        }

        /// <summary>
        /// Sets a unique trx identifier number on the object.
        /// </summary>
        /// <param name="value">The integer value corresponding to the external system's unique numeric identifier for the trx.</param>
        /// <returns>A reference to this PaymentService object.</returns>
        public override PaymentService SetTrxIdentifierNumber(Int32 value)
        {
            return SetTrxIdentifierNumber(value.ToString());
        }

        /// <summary>
        /// Sets a unique trx identifier string on the object.
        /// </summary>
        /// <param name="value">A string value that can be used for referencing a transaction by an external system.</param>
        /// <returns>A reference to this PaymentService object.</returns>
        public override PaymentService SetTrxIdentifierNumber(string value)
        {
            // The invoice number is cut to 20 characters and then trimmed, so it may end up
            // shorter than 20.
            _queryPropertyBag.SetProperty("x_invoice_num", ((string)value).Truncate(20).Trim());
            return this;
        }

        /// <summary>
        /// Sets a string value of minimal of 255 chars that permits associating custom information with a transaction request
        /// prior to submittal.
        /// </summary>
        /// <param name="value">A string value that can be used for substituting field information in the payment processor rules.</param>
        /// <returns>A reference to this PaymentService object.</returns>
        public override PaymentService SetCustomData(string value)
        {
            // An empty value leaves any existing description unchanged instead of clearing it.
            if (!Validation.Empty(value))
            {
                // The description is limited to 255 characters.
                _queryPropertyBag.SetProperty("x_description", ((string)value).Truncate(255));
            }

            return this;
        }

        /// <summary>
        /// Appends additional text to the serviced transaction's custom data field. This is used generally when the custom fields are bumped up
        /// to a hard-coded set, as is the case with Authorize.Net. For example, more than 8 regular fields or 512 extra characters.
        /// </summary>
        /// <param name="value">A string value that can be used for substituting field information in the payment processor rules.</param>
        /// <returns>A reference to this PaymentService object.</returns>
        public override PaymentService AppendCustomData(string value)
        {
            // Appended text goes on a new line after the existing description. The whole result is
            // cut to 255 characters by SetCustomData, so text appended past that limit is lost.
            string custom = _queryPropertyBag["x_description"];

            if (Validation.Empty(custom))
                return SetCustomData(value);
            else
                return SetCustomData(String.Format("{0}{1}{2}", custom, Environment.NewLine, value));
        }

        /// <summary>
        /// Constructs final query-string message as the HTTP POST variable collection.
        /// </summary>
        /// <returns>Returns the query string in a unique type (ease of access), right now
        /// it is a PropertyBag and we will convert it to a query string right before submitting
        /// it to the web for fulfillment. AuthorizeNET is pretty finicky about how the request
        /// must be constructed and some of these constructs may: a) not be in the namevalue-
        /// collection, or b) not have been converted to querystring form prior to returning it
        /// to the caller.</returns>
        protected override string ProvideQueryStringPostData()
        {
            return _queryPropertyBag.ToQueryString();
        }

        /// <summary>
        /// Prepares and submits a basic payment request to the payment service provider. Once parameter collections
        /// and values have been appropriately filled in, we ask for the payment now with immediate fulfillment.
        /// </summary>
        /// <returns>The service response object appropriate for this service and transaction. Notice that this is
        /// an IPaymentResponse object just like all the other payment responses and can be used for data retrieval.</returns>
        public override PaymentResponse ExecutePayment()
        {
            _queryPropertyBag.SetProperty("x_type", "AUTH_CAPTURE");
            // The duplicate window is the configured number of seconds, 120 by default. The
            // gateway uses it to refuse an identical request sent again within that time.
            _queryPropertyBag.SetProperty("x_duplicate_window", GetConfigurationSetting(_settings, ConfigKey_DuplicateTransactionCheckingPeriod, DEFAULT_dupTrxCheckingPeriod.ToString()));
            _queryPropertyBag.SetProperty("x_email_customer", GetConfigurationSetting(_settings, ConfigKey_ServiceSendsConfirmationEmail, false.ToString()));

            return ExecuteQueryStringRequest(_submitUrl);
        }

        /// <summary>
        /// Prepares and submits a basic payment request to the payment service provider. Once parameter collections
        /// and values have been appropriately filled in, we ask for the payment now with immediate fulfillment.
        /// </summary>
        /// <returns>The service response object appropriate for this service and transaction. Notice that this is
        /// an IPaymentResponse object just like all the other payment responses and can be used for data retrieval.</returns>
        public override PaymentResponse ExecuteDeferredPayment()
        {
            // AUTH_ONLY reserves the funds without capturing them. Capture happens later through
            // ExecuteReleaseTransaction with the returned transaction id.
            _queryPropertyBag.SetProperty("x_type", "AUTH_ONLY");
            _queryPropertyBag.SetProperty("x_duplicate_window", GetConfigurationSetting(_settings, ConfigKey_DuplicateTransactionCheckingPeriod, DEFAULT_dupTrxCheckingPeriod.ToString()));
            _queryPropertyBag.SetProperty("x_email_customer", GetConfigurationSetting(_settings, ConfigKey_ServiceSendsConfirmationEmail, false.ToString()));

            return ExecuteQueryStringRequest(_submitUrl);
        }

        /// <summary>
        /// Executes the release of a previously deferred transaction by re-submitting it using the original Trx AuthID.
        /// </summary>
        /// <param name="trxId">The transaction ID of the original attempted transaction.</param>
        /// <returns>The service response object appropriate for this service and transaction. Notice that this is
        /// an IPaymentResponse object just like all the other payment responses and can be used for data retrieval.</returns>
        public PaymentResponse ExecuteReleaseTransaction(string trxId)
        {
            // The release request starts from a fresh parameter set, so no customer, card or
            // invoice fields from the current request are sent. Only the amount is copied from the
            // current bag, which means it must have been set beforehand, for example by
            // SetCreditCardPayment.
            var qp = BuildInitialRequestParameters();

            qp.SetProperty("x_type", "PRIOR_AUTH_CAPTURE");
            qp.SetProperty("x_trans_id", trxId);
            qp.SetProperty("x_amount", _queryPropertyBag["x_amount"]);

            return ExecuteQueryStringRequest(_submitUrl, qp.ToQueryString());
        }

        /// <summary>
        /// Executes the release of a previously deferred transaction by re-submitting it using the original Trx AuthID.
        /// </summary>
        /// <param name="originalTrxResponse">The transaction response generated by the original attempted transaction.</param>
        /// <returns>The service response object appropriate for this service and transaction. Notice that this is
        /// an IPaymentResponse object just like all the other payment responses and can be used for data retrieval.</returns>
        public override PaymentResponse ExecuteReleaseTransaction(PaymentResponse originalTrxResponse)
        {
            // The amount captured comes from the current request bag, not from the original
            // response. It is empty unless an amount was set on this object first.
            var qp = BuildInitialRequestParameters();

            qp.SetProperty("x_type", "PRIOR_AUTH_CAPTURE");
            qp.SetProperty("x_trans_id", originalTrxResponse.TransactionId);
            qp.SetProperty("x_amount", _queryPropertyBag["x_amount"]);

            return ExecuteQueryStringRequest(_submitUrl, qp.ToQueryString());
        }

        /// <summary>
        /// Voids the transaction. Meaning "backs out" the transaction after it has happened by submitting ONLY 
        /// this transaction's response ID as a query to the Payment Service Provider.
        /// </summary>
        /// <param name="originalTrxResponse">The transaction response generated by the original attempted transaction.</param>
        /// <returns>The service response object appropriate for this service and transaction. Notice that this is
        /// an IPaymentResponse object just like all the other payment responses and can be used for data retrieval.</returns>
        public override PaymentResponse ExecuteVoidTransaction(PaymentResponse originalTrxResponse)
        {
            // Unlike capture and credit, a void replaces the object's own request bag. Every field
            // set earlier on this instance is discarded, and only the transaction id is sent.
            _queryPropertyBag = BuildInitialRequestParameters();

            _queryPropertyBag.SetProperty("x_type", "VOID");
            _queryPropertyBag.SetProperty("x_trans_id", originalTrxResponse.TransactionId);

            return ExecuteQueryStringRequest(_submitUrl);
        }

        /// <summary>
        /// Voids the Pre-Authorization. Meaning "backs out" the transaction pre-auth after it has happened by submitting ONLY 
        /// this transaction's response ID as a query to the Payment Service Provider. Alias for 
        /// <Code>ExecuteVoidTransaction()</Code>
        /// </summary>
        /// <param name="originalTrxResponse">The transaction response generated by the original attempted transaction.</param>
        /// <returns>The service response object appropriate for this service and transaction. Notice that this is
        /// an IPaymentResponse object just like all the other payment responses and can be used for data retrieval.</returns>
        public override PaymentResponse ExecuteVoidPreAuthorization(PaymentResponse originalTrxResponse)
        {
            return this.ExecuteVoidTransaction(originalTrxResponse);
        }

        /// <summary>
        /// Executes the credit of a transaction execution a credit on the detail amounts and uses the original payment 
        /// information.
        /// </summary>
        /// <param name="originalTrxResponse">The transaction response generated by the original attempted transaction.</param>
        /// <returns>The service response object appropriate for this service and transaction. Notice that this is
        /// an IPaymentResponse object just like all the other payment responses and can be used for data retrieval.</returns>
        public override PaymentResponse ExecuteCredit(PaymentResponse originalTrxResponse)
        {
            // The credit is built on a fresh bag. Only the amount and the card number are carried
            // over from the current request, so SetCreditCardPayment must be called before
            // ExecuteCredit.
            var qp = BuildInitialRequestParameters();

            qp.SetProperty("x_type", "CREDIT");
            qp.SetProperty("x_trans_id", originalTrxResponse.TransactionId);
            qp.SetProperty("x_amount", _queryPropertyBag["x_amount"]);
            qp.SetProperty("x_card_num", _queryPropertyBag["x_card_num"]);

            // No request is sent without a card number. The check happens after copying, so an
            // unset card number on the current bag ends here.
            if (Validation.Empty(qp["x_card_num"]))
            {
                return new BaseFailurePaymentResponse(AuthorizeNetAIMService_Resources.ExecuteCredit_CreditCardNumberRequired);
            }

            return ExecuteQueryStringRequest(_submitUrl, qp.ToQueryString());
        }

        /// <summary>
        /// Executes the setup and paperwork for performing an unlinked credit, which those of us with gray hair call, Refund.
        /// </summary>
        /// <returns>The service response object appropriate for this service and transaction. Notice that this is
        /// an IPaymentResponse object just like all the other payment responses and can be used for data retrieval.</returns>
        public override PaymentResponse ExecuteUnlinkedCredit()
        {
            // An unlinked credit has no original transaction id, so the card number and expiry
            // date must both be present on the current bag.
            var qp = BuildInitialRequestParameters();

            qp.SetProperty("x_type", "CREDIT");
            qp.SetProperty("x_amount", _queryPropertyBag["x_amount"]);
            qp.SetProperty("x_card_num", _queryPropertyBag["x_card_num"]);

            if (Validation.Empty(qp["x_card_num"]))
            {
                return new BaseFailurePaymentResponse(AuthorizeNetAIMService_Resources.ExecuteUnlinkedCredit_CreditCardNumberRequired);
            }
            else if (Validation.Empty(_queryPropertyBag["x_exp_date"]))
                return new BaseFailurePaymentResponse(AuthorizeNetAIMService_Resources.ExecuteUnlinkedCredit_ExpiryDateRequired);

            qp.SetProperty("x_exp_date", _queryPropertyBag["x_exp_date"]);

            return ExecuteQueryStringRequest(_submitUrl, qp.ToQueryString());
        }

        /// <summary>
        /// A protected method used by the ExecuteQuery... family of methods in the base class to interpret
        /// native responses from an external service provider and stuff them into the internal IPaymentResponse instance.
        /// </summary>
        /// <param name="responseString">A string that contains the results of executing a QueryString request with the payment service.</param>
        /// <returns>A implemenation of the IPaymentResponse object, generally an instance variable to the base.</returns>
        protected override PaymentResponse ParseServiceResponseString(string responseString)
        {
            // Check to see if we have a valid response string to work with and if so,
            // parse it into individual results and return that object to the caller,
            // if we can't parse the message then something else must be wrong!
            if (!Validation.Empty(responseString) && responseString.Length > 0)
            {
                string[] results;

                // Read the result array and parse the resultcode
                string delimiter = GetConfigurationSetting(_settings, ConfigKey_DelimitCharacter, DEFAULT_delimitCharacter);
                // The reply is split on the same configured delimiter that
                // BuildInitialRequestParameters sends as x_delim_char, so changing that setting
                // changes both the request and this parsing. StringSplitOptions.None keeps empty
                // fields, so "1,,,Approved" still puts "Approved" at index 3 and field positions
                // do not shift.
                results = responseString.Split(new string[] { delimiter }, StringSplitOptions.None);

                return new AuthorizeNetTransactionResponse(results);
            }

            return new BaseFailurePaymentResponse(Common_Resources.Exception_NoResponseFromService);
        }

        #endregion // Service specific behavioral methods

        /// <summary>
        /// Authorize.Net service response class implements an internal construct for processing the response from this service. 
        /// The class is of type PaymentResponse, so it requires it and implements the IPaymentResponse interface and is immediately available to outside callers. 
        /// </summary>
        public class AuthorizeNetTransactionResponse : PaymentResponse, IPaymentResponse
        {
            /// <summary>
            /// A private member variable for holding the native results before re-props them into the String Collection object so we
            /// can un-serialize the response object and get our "native" results back.
            /// </summary>
            string[] _results;

            /// <summary>
            /// The private internal name-value collection that holds the native elements in the AuthorizeNet response. Basically, we just
            /// store them in a key = index, value design and publish them back to the caller. People that know how wo write for this service
            /// can then use the results of this method to parse out the right information.
            /// </summary>
            PropertyBag _responseProperties = null;

            /// <summary>
            /// Constructor that initializes an empty PaymentResponse object with a 39 element result array.
            /// </summary>
            public AuthorizeNetTransactionResponse()
            {
                // Thirty-nine empty slots are allocated so that the indexed properties read as
                // empty strings on an empty response.
                _results = new string[39];
                _responseProperties = new PropertyBag();
            }

            /// <summary>
            /// Constructor that initializes the PaymentResponse object based on a generic array of strings. We need to make sure this mapping
            /// is exact.
            /// </summary>
            /// <param name="results">An array of string results (which is why PaymentResponse.Empty is a 39 element array).</param>
            internal AuthorizeNetTransactionResponse(string[] results)
            {
                _results = results;
                _responseProperties = new PropertyBag();

                // Initialize the collection of messages read from response
                if(results != null && results.Length > 0) {
                    var rl = new List<string>(results);
                    var rEnum = rl.GetEnumerator();
                    Int32 index = 0;

                    while (rEnum.MoveNext())
                    {
                        _responseProperties.SetProperty(index.ToString(), rEnum.Current);
                        index++;
                    }
                }
            }

            public string this[int index]
            {
                get
                {
                    // An index past the end of the array returns an empty string instead of
                    // throwing, so the summary and the named properties can read positions such as
                    // 38, 39, 50 and 51 even when the reply is shorter. Negative indexes are not
                    // guarded.
                    if (index > _results.Length - 1)
                        return String.Empty;

                    // Null and empty slots both come back as an empty string, so callers never
                    // receive null from this indexer.
                    if (Validation.Empty(_results[index]))
                    {
                        return String.Empty;
                    }

                    return _results[index];
                }
            }

            #region Overridden Properties

            /// <summary>
            /// Gets a boolean value that indicates whether the operation completed sucessfully. On AuthorizeNet, 1 = success.
            /// </summary>
            public override bool IsSuccess
            {
                // Success is only a response code of exactly "1". Any other value, including an
                // empty one, counts as failure.
                get { return this[0].Equals("1"); }
            }

            /// <summary>
            /// Gets the internal transaction reason code as parsed out at instantiation from the string message.\
            /// </summary>
            public override string ReasonCode
            {
                get { return this[2]; }
            }

            /// <summary>
            /// Gets the internal transaction reason text.
            /// </summary>
            public override string ReasonText
            {
                get { return this[3]; }
            }

            /// <summary>
            /// Gets the internal transaction approval code. Meaning the authorization code for the transaction.
            /// </summary>
            public override string ApprovalCode
            {
                get { return this[4]; }
            }

            /// <summary>
            /// Gets a string value that is the internal transction's AVS (Address Verification Service) Code.
            /// </summary>
            public string AVSResultCode
            {
                get { return this[5]; }
            }

            /// <summary>
            /// Gets string value that is the internal transaction's unique Id.
            /// </summary>
            public override string TransactionId
            {
                get { return this[6]; }
            }

            /// <summary>
            /// Gets the int value that is the external system's unique identifer for the transaction.
            /// </summary>
            public override string TrxIdentifierNo
            {
                // The external identifier lives only in the property bag under its own key and
                // never in the positional array.
                get { return _responseProperties.GetProperty("TrxIdentifierNo"); }
                set { _responseProperties.SetProperty("TrxIdentifierNo", value ?? String.Empty); }
            }

            /// <summary>
            /// Gets a string value of the internal transactions returned MD5 Hash value.
            /// </summary>
            public string ResponseMD5Hash
            {
                get { return this[37]; }
            }

            /// <summary>
            /// Gets the NameValueCollection representing the unique properties of the transaction and if parsed correctly, the full response
            /// from the payment gateway.
            /// </summary>
            public override PropertyBag ResponseProperties
            {
                get { return _responseProperties; }
            }

            /// <summary>
            /// Overridden by shadowing class to serialize response properties. Always calls an instance method of the base class
            /// to produce the new result in a serializable char array.
            /// </summary>
            /// <returns>A string value representing the entire result of all nested data members.</returns>
            public override string SerializeResponseProperties()
            {
                return SerializePropertyBag("Evolution.PaymentServices.AuthorizeNetAIMService,Evolution.PaymentServices", _responseProperties);
            }

            /// <summary>
            /// Overridden by shadowing class to deserialize response propertied from a blob and assign them to this object instance.
            /// </summary>
            /// <param name="data">The serialized string data needed to deserialize into this object instance.</param>
            public override void DeserializeResponseProperties(string data)
            {
                _responseProperties = DeserializePropertyBag(data);

                // This is where the stuff goes. We re-instantiate the _results member variable.
                if (_responseProperties.Count > 0)
                {
                    // The array is rebuilt with one slot per bag entry in enumeration order. The
                    // slot matching the TrxIdentifierNo key is left null, so the indexer returns
                    // an empty string there.
                    _results = new string[_responseProperties.Count];
                    Int32 index = 0;

                    foreach (var kvp in _responseProperties.Properties)
                    {
                        try
                        {
                            // Don't set the TrxIdentifierNo because it is set as a public property.
                            if(!kvp.Key.Equals("TrxIdentifierNo"))
                                _results[index] = kvp.Value;
                        }
                        catch (ArgumentOutOfRangeException argEx)
                        {
                            System.Diagnostics.Debug.WriteLine(argEx.ToString());
                        }
                        catch (Exception ex)
                        {
                            System.Diagnostics.Debug.WriteLine(ex.ToString());
                        }

                        index++;
                    }
                }
                else
                {
                    // An empty bag gives back the 39-slot empty array, the same as the
                    // parameterless constructor.
                    _results = new string[39];
                }
            }

            /// <summary>
            /// Formats the response properties in a more consumable textual format.
            /// </summary>
            public override string ResponseSummary()
            {
                var sb = new StringBuilder();

                // Pull out other fields
                sb.AppendLine("Description: " + ReasonText + " [code: " + ReasonCode + "]");
                sb.AppendLine("Authorization Code: " + ApprovalCode);
                sb.AppendLine("Transaction Id: " + TransactionId);

                sb.AppendLine("");
                sb.AppendLine("/*** Response Properties ***/");

                sb.AppendLine(String.Format("Response Code: {0}", this[0]));
                sb.AppendLine(String.Format("Response SubCode: {0}", this[1]));
                sb.AppendLine(String.Format("Response Reason Code: {0}", this[2]));
                sb.AppendLine(String.Format("Response Reason Text: {0}", this[3]));
                sb.AppendLine(String.Format("Authorization Code: {0}", this[4]));

                // The AVS Result field has a bit of translation to do
                string AVSResult = this[5];
                // AVS codes are compared without regard to case. An unknown code is shown as it
                // was received, with no text added.
                switch (AVSResult.ToUpperInvariant())
                {
                    case "A": AVSResult += ", Address (Street) matches, ZIP does not."; break;
                    case "B": AVSResult += ", Address information not provided for AVS check."; break;
                    case "E": AVSResult += ", AVS error."; break;
                    case "G": AVSResult += ", Non-US Card Issuing Bank."; break;
                    case "N": AVSResult += ", No Match on Address (Street) or ZIP."; break;
                    case "P": AVSResult += ", AVS not applicable for this transaction."; break;
                    case "R": AVSResult += ", Retry- System unavailable or timed out."; break;
                    case "S": AVSResult += ", Service not supported by issuer."; break;
                    case "U": AVSResult += ", Address information is unavailable."; break;
                    case "W": AVSResult += ", None digit ZIP matches, Address (Street) does not."; break;
                    case "X": AVSResult += ", Address (Street) and nine digit ZIP match."; break;
                    case "Y": AVSResult += ", Address (Street) and five digit ZIP match."; break;
                    case "Z": AVSResult += ", Five digit ZIP matches, Address (Street) does not."; break;
                }

                sb.AppendLine(String.Format("AVS Response: {0}", AVSResult));
                sb.AppendLine(String.Format("Transaction ID: {0}", this[6]));
                sb.AppendLine(String.Format("Invoice Number: {0}", this[7]));
                sb.AppendLine(String.Format("Description: {0}", this[8]));
                sb.AppendLine(String.Format("Amount: {0}", this[9]));
                sb.AppendLine(String.Format("Method: {0}", this[10]));
                sb.AppendLine(String.Format("Transaction Type: {0}", this[11]));
                sb.AppendLine(String.Format("Customer ID: {0}", this[12]));
                sb.AppendLine(String.Format("First Name: {0}", this[13]));
                sb.AppendLine(String.Format("Last Name: {0}", this[14]));
                sb.AppendLine(String.Format("Company: {0}", this[15]));
                sb.AppendLine(String.Format("Address: {0}", this[16]));
                sb.AppendLine(String.Format("City: {0}", this[17]));
                sb.AppendLine(String.Format("State: {0}", this[18]));
                sb.AppendLine(String.Format("ZIP Code: {0}", this[19]));
                sb.AppendLine(String.Format("Country: {0}", this[20]));
                sb.AppendLine(String.Format("Phone: {0}", this[21]));
                sb.AppendLine(String.Format("Fax: {0}", this[22]));
                sb.AppendLine(String.Format("Email: {0}", this[23]));
                sb.AppendLine(String.Format("ShipTo First Name: {0}", this[24]));
                sb.AppendLine(String.Format("ShipTo Last Name: {0}", this[25]));
                sb.AppendLine(String.Format("ShipTo Company: {0}", this[26]));
                sb.AppendLine(String.Format("ShipTo Address: {0}", this[27]));
                sb.AppendLine(String.Format("ShipTo City: {0}", this[28]));
                sb.AppendLine(String.Format("ShipTo State: {0}", this[29]));
                sb.AppendLine(String.Format("ShipTo ZIP Code: {0}", this[30]));
                sb.AppendLine(String.Format("ShipTo Country: {0}", this[31]));
                sb.AppendLine(String.Format("MD5 Hash: {0}", this[37]));

                // Card Code Response has a bit of translation to do
                string CardCodeResponse = this[38];
                // An unrecognised card code response is shown unchanged.
                switch (CardCodeResponse.ToUpperInvariant())
                {
                    case "M": CardCodeResponse += ", Match"; break;
                    case "N": CardCodeResponse += ", No Match"; break;
                    case "P": CardCodeResponse += ", Not Processed"; break;
                    case "S": CardCodeResponse += ", Should have been present"; break;
                    case "U": CardCodeResponse += ", Issuer unable to process request"; break;
                    default: break;
                }

                sb.AppendLine(String.Format("Card Code Response: {0}", CardCodeResponse));

                // Also another set of values
                string CavvResponse = this[39];
                switch (CavvResponse.ToUpperInvariant())
                {
                    case "0": CavvResponse += ", CAVV not validated because erroneous data was submitted."; break;
                    case "1": CavvResponse += ", CAVV failed validation."; break;
                    case "2": CavvResponse += ", CAVV passed validation."; break;
                    case "3": CavvResponse += ", CAVV validation could not be performed; issuer attempt incomplete."; break;
                    case "4": CavvResponse += ", CAVV validation could not be performed; issuer system error."; break;
                    case "5": CavvResponse += ", Reserved for future use."; break;
                    case "6": CavvResponse += ", Reserved for future use."; break;
                    case "7": CavvResponse += ", CAVV attempt – failed validation – issuer available (U.S.-issued card/non-U.S acquirer)"; break;
                    case "8": CavvResponse += ", CAVV attempt – passed validation – issuer available (U.S.-issued card/non-U.S. acquirer)"; break;
                    case "9": CavvResponse += ", CAVV attempt – failed validation – issuer unavailable (U.S.-issued card/non-U.S. acquirer)"; break;
                    case "A": CavvResponse += ", CAVV attempt – passed validation – issuer unavailable (U.S.-issued card/non-U.S. acquirer)"; break;
                    case "B": CavvResponse += ", CAVV passed validation, information only, no liability shift"; break;
                }

                // An empty CAVV field is shown as "not validated" instead of a blank line.
                if (Validation.Empty(CavvResponse))
                {
                    CavvResponse = "CAVV not validated.";
                }

                sb.AppendLine(String.Format("Cardholder Authentication Verification: {0}", CavvResponse));

                sb.AppendLine(String.Format("Account Number: {0}", this[50]));
                sb.AppendLine(String.Format("Card Type: {0}", this[51]));

                return sb.ToString();
            }

            public static AuthorizeNetTransactionResponse Empty
            {
                get
                {
                    // Every slot is null, so every indexed property of the returned response reads
                    // as an empty string and IsSuccess is false.
                    string[] results = new string[39];
                    return new AuthorizeNetTransactionResponse(results);
                }
            }

            #endregion // Overridden Properties
        }

        #region IPaymentProfileService Members

        /// <summary>
        /// Saved-card support is reported only when the CIM setting is on. It defaults to off.
        /// </summary>
        bool API.IPaymentProfileService.Enabled
        {
            get { return GetConfigurationSetting(_settings, ConfigKey_CIMEnabled, false); }
        }

        #endregion

        #region IPaymentProfileService Members

        public override void RegisterNewProfile(Guid memberID, NewCreditCardProfile cardInformation)
        {
            var _nsmgr = default(XmlNamespaceManager);
            var nsHelper = new AuthorizeNetCIMHelper(
                GetConfigurationSetting(_settings, ConfigKey_LoginID, String.Empty),
                GetConfigurationSetting(_settings, ConfigKey_TransactionKey, String.Empty),
                GetConfigurationSetting(_settings, ConfigKey_UseDeveloperServer, false),
                GetConfigurationSetting(_settings, ConfigKey_TestMode, false),
                GetConfigurationSetting(_settings, ConfigKey_ServerUrl, String.Empty));

            using (var conn = ApplicationSettings.Connection)
            {
                // Find the authorize.net profile for this member. The authorize.net profile
                // is the container that our payment methods will use.
                string custProfileId = Database.StringValue("SELECT TOP 1 Custom1 FROM MemberPaymentProfiles WHERE MemberID = @MemberID AND PaymentServiceID = @PaymentServiceID", conn, new DBParam("MemberID", memberID), new DBParam("PaymentServiceID", _paymentServiceId));
                XmlDocument xdoc;
                var newCustProfile = false;

                // Create a new profile if one isn't already there
                if (Validation.Empty(custProfileId))
                {
                    xdoc = nsHelper.CreateCustomerProfile(memberID,
                        Validation.Empty(cardInformation.FirstName) ? cardInformation.LastOrCompanyName : ((String)cardInformation.FirstName).FullName(cardInformation.LastOrCompanyName),
                        cardInformation.EmailAddress
                        );

                    IEnumerable<String> msgs;
                    // A failure from the gateway throws here, before any local row is written, so
                    // no MemberPaymentProfiles record exists for a profile the gateway refused.
                    if (!AuthorizeNetCIMHelper.ResponseIsSuccess(xdoc, out msgs))
                    {
                        throw new Exception("Error creating customer profile:" + Environment.NewLine + String.Join(Environment.NewLine, msgs.ToArray()));
                    }

                    _nsmgr = AuthorizeNetCIMHelper.GetNamespaceManager(xdoc);
                    // The "d" prefix is the namespace prefix registered by GetNamespaceManager for
                    // the gateway's XML reply. XPath queries against that document must use it.
                    custProfileId = xdoc.DocumentElement.SelectSingleNode(String.Format("{0}:customerProfileId", "d"), _nsmgr).InnerText;
                    newCustProfile = true;
                }

                // Fix the year if it's something like "10" instead of "2010"
                if (cardInformation.ExpiryYear < 1000) cardInformation.ExpiryYear = cardInformation.ExpiryYear + 2000;

                // Now create a payment profile for this card
                var expDate = new DateTime(cardInformation.ExpiryYear, cardInformation.ExpiryMonth, DateTime.DaysInMonth(cardInformation.ExpiryYear, cardInformation.ExpiryMonth));
                xdoc = nsHelper.CreatePaymentProfile(
                    custProfileId,
                    cardInformation.EmailAddress,
                    cardInformation.IsIndividual,
                    Validation.Empty(cardInformation.FirstName) ? String.Empty : ((String)cardInformation.FirstName).FullName(cardInformation.LastOrCompanyName),
                    Validation.Empty(cardInformation.FirstName) ? cardInformation.LastOrCompanyName : String.Empty,
                    cardInformation.BillingAddress,
                    cardInformation.CardNumber, expDate, cardInformation.CCV,
                    AuthorizeNetCIMHelper.NewProfileValidationMode.None
                    );

                IEnumerable<String> msgs3;
                if (!AuthorizeNetCIMHelper.ResponseIsSuccess(xdoc, out msgs3))
                {
                    // Remove the customer profile created on this call, since no local record will point to it
                    if (newCustProfile)
                    {
                        try
                        {
                            nsHelper.DeleteCustomerProfile(custProfileId);
                        }
                        catch
                        {
                            // The original error below is the one reported to the caller
                        }
                    }
                    throw new Exception("Error creating payment profile:" + Environment.NewLine + String.Join(Environment.NewLine, msgs3.ToArray()));
                }

                // The namespace manager is rebuilt for the payment profile reply, because the
                // customer profile reply may never have been parsed on this call.
                _nsmgr = AuthorizeNetCIMHelper.GetNamespaceManager(xdoc);

                // Save the profile ID
                string extLabel = String.Format("{0} {1} | {3} | {4} - {2}",
                    cardInformation.FirstName, cardInformation.LastOrCompanyName,
                    ((String)cardInformation.CardNumber).FormatCardNumber().Trim(),
                    cardInformation.BillingAddress.Replace(Environment.NewLine, " "), cardInformation.MapType).Trim();
                var parms = new PropertyBag();
                // Only the last four digits are kept, in a query-string bag in Storage1.
                // ProcessPayment later reads them back to show against the order or payment. A
                // card number shorter than four characters makes Substring throw.
                parms.SetProperty("Last4ofCardNo", ((String)cardInformation.CardNumber).Substring(cardInformation.CardNumber.Length - 4));

                Dictionary<string, object> settings = new Dictionary<string, object>
                {
                    { "PaymentServiceID", _paymentServiceId },
                    { "MemberID", memberID },
                    { "Description", ((String)extLabel).Truncate(100) },
                    { "MapType", cardInformation.MapType },
                    { "Custom1", custProfileId },
                    { "Custom2", xdoc.DocumentElement.SelectSingleNode(String.Format("{0}:customerPaymentProfileId", "d"), _nsmgr).InnerText },
                    { "Storage1", parms.ToQueryString(true) },
                    { "ExpiresOn", expDate }
                };

                // The contact person is optional. The column is only written when a value was
                // supplied.
                if (cardInformation.ContactPersonID != null)
                {
                    settings.Add("MemberPersonID", cardInformation.ContactPersonID.Value);
                }

                Database.SaveRecordToDB("MemberPaymentProfiles", Database.NewGuid(), conn, settings);
            }
        }

        public override void DeleteProfile(Guid profileID)
        {
            using (var conn = ApplicationSettings.Connection)
            {
                // Find the authorize.net profile for this member. The authorize.net profile
                // is the container that our payment methods will use.
                var custProfileId = String.Empty;
                var paymentProfileId = String.Empty;
                var custDescription = String.Empty;
                var memberID = Guid.Empty;

                using (var rdr = Database.DataReader("SELECT TOP 1 MemberID, Custom1, Custom2, [Description] FROM MemberPaymentProfiles WHERE ID = @ID", conn, new DBParam("ID", profileID)))
                {
                    if (rdr.Read())
                    {
                        custProfileId = rdr["Custom1"].ToStringEx();
                        paymentProfileId = rdr["Custom2"].ToStringEx();
                        custDescription = rdr["Description"].ToStringEx();
                        memberID = (Guid)rdr["MemberID"];
                    }
                }

                // Guid.Empty marks that no row matched the profile id, because the fields above
                // are only filled when the reader returns a row.
                if (memberID == Guid.Empty)
                {
                    throw new Exception("The specified payment profile was not found!");
                }

                // Remove this profile from the physical CIM system
                var nsHelper = new AuthorizeNetCIMHelper(
                    GetConfigurationSetting(_settings, ConfigKey_LoginID, String.Empty),
                    GetConfigurationSetting(_settings, ConfigKey_TransactionKey, String.Empty),
                    GetConfigurationSetting(_settings, ConfigKey_UseDeveloperServer, false),
                    GetConfigurationSetting(_settings, ConfigKey_TestMode, false),
                    GetConfigurationSetting(_settings, ConfigKey_ServerUrl, String.Empty)
                    );
                // The gateway copy is removed first. If that fails, the exception leaves the local
                // record and history untouched.
                XmlDocument xdoc = nsHelper.DeletePaymentProfile(custProfileId, paymentProfileId);
                IEnumerable<string> msgs;

                if (!AuthorizeNetCIMHelper.ResponseIsSuccess(xdoc, out msgs))
                {
                    throw new Exception("Error removing payment profile:" + Environment.NewLine + String.Join(Environment.NewLine, msgs.ToArray()));
                }

                // History is written only after the gateway confirmed the deletion, and it uses
                // the description read before the row is deleted.
                Database.SaveRecordToDB("History", Database.NewGuid(), conn,
                    new KeyValuePair<string, object>("ItemID", memberID),
                    new KeyValuePair<string, object>("Description", String.Format("Delete of payment profile: {0}", custDescription))
                    );

                // Delete the record from our database
                Database.ExecuteCmd("DELETE FROM MemberPaymentProfiles WHERE ID = @ID", conn, new DBParam("ID", profileID));

                // See if this member has any other payment profiles stored with this service. If not then delete this customer profile
                // to clean up - it's not actually costing us anything though
                try
                {
                    xdoc = nsHelper.GetCustomerProfile(custProfileId);
                    var nsmgr = AuthorizeNetCIMHelper.GetNamespaceManager(xdoc);
                    var nodes = xdoc.DocumentElement.SelectNodes(String.Format("{0}:profile/{0}:paymentProfiles", "d"), nsmgr);
                    // The customer profile container is deleted only when the gateway reports no
                    // remaining payment profiles under it.
                    if (nodes == null || nodes.Count == 0)
                    {
                        xdoc = nsHelper.DeleteCustomerProfile(custProfileId);
                    }
                }
                catch
                {
                    // There's lots of error conditions that could make this fail but it
                    // doesn't actually matter if this call just fails for some reason
                }
            }
        }

        public override IPaymentResponse ProcessPayment(Order order, Guid profileID, string ccv, Guid paymentTypeID, bool authorizeOnly)
        {
            // Get our parameters
            var custProfileId = String.Empty;
            var paymentProfileId = String.Empty;
            var profileParameters = String.Empty;

            using (var conn = ApplicationSettings.Connection)
            {
                using (var rdr = Database.DataReader("SELECT Custom1, Custom2, Storage1 FROM MemberPaymentProfiles WHERE ID = @ProfileID",
                    conn, new DBParam("ProfileID", profileID)))
                {
                    if (rdr.Read())
                    {
                        custProfileId = rdr["Custom1"].ToStringEx();
                        paymentProfileId = rdr["Custom2"].ToStringEx();
                        profileParameters = rdr["Storage1"].ToStringEx();
                    }
                    rdr.Close();
                }
            }

            // A missing row and a row with empty ids both end here as a failure response rather
            // than an exception.
            if (Validation.Empty(custProfileId)) return new BaseFailurePaymentResponse("The Id of the customer profile for the payment profile is missing.");
            if (Validation.Empty(paymentProfileId)) return new BaseFailurePaymentResponse("The Id of the payment profile is missing.");

            // Make sure the amount is rounded oh so nicely
            var amount = Math.Round(order.DisplayGrandTotal, 2, MidpointRounding.AwayFromZero);

            var nsHelper = new AuthorizeNetCIMHelper(
                GetConfigurationSetting(_settings, ConfigKey_LoginID, String.Empty),
                GetConfigurationSetting(_settings, ConfigKey_TransactionKey, String.Empty),
                GetConfigurationSetting(_settings, ConfigKey_UseDeveloperServer, false),
                GetConfigurationSetting(_settings, ConfigKey_TestMode, false),
                GetConfigurationSetting(_settings, ConfigKey_ServerUrl, String.Empty)
                );
            // The card code is sent with each charge because the stored profile does not supply
            // it. authorizeOnly selects authorisation without capture.
            var xdoc = nsHelper.ExecutePayment(custProfileId, paymentProfileId, amount, order.Identifier, ccv, authorizeOnly);

            IEnumerable<String> msgs;
            // A gateway-level error becomes a failure response carrying the gateway messages, one
            // per line. Only a successful XML reply is parsed as a card transaction below.
            if (!AuthorizeNetCIMHelper.ResponseIsSuccess(xdoc, out msgs))
            {
                return new BaseFailurePaymentResponse(String.Join(Environment.NewLine, msgs.ToArray()));
            }

            var nsmgr = AuthorizeNetCIMHelper.GetNamespaceManager(xdoc);
            var directResponse = xdoc.DocumentElement.SelectSingleNode(String.Format("{0}:directResponse", "d"), nsmgr).InnerText;

            // The CIM reply's direct response is always split on a comma, whatever delimiter is
            // configured for AIM requests. StringSplitOptions.None keeps empty fields so that
            // every value stays at its fixed position.
            var paymentResponse = new AuthorizeNetTransactionResponse(directResponse.Split(new char[] { ',' }, StringSplitOptions.None));

            // Update the credit card string with the last four for this payment
            if (paymentResponse.IsSuccess && !Validation.Empty(profileParameters))
            {
                var properties = new PropertyBag(profileParameters);
                // On an order, the last four digits are stored encrypted. The payment overload
                // stores them as plain text in CCLast4.
                order.CreditCardNo = ((String)properties.GetProperty("Last4ofCardNo")).EncryptString("~");
            }

            return paymentResponse;
        }

        public override IPaymentResponse ProcessPayment(Payment payment, Guid profileID, string ccv, Guid paymentTypeId, bool authorizeOnly)
        {
            // Get our parameters
            var custProfileId = String.Empty;
            var paymentProfileId = String.Empty;
            var profileParameters = String.Empty;

            using (var conn = ApplicationSettings.Connection)
            {
                using (var rdr = Database.DataReader("SELECT Custom1, Custom2, Storage1 FROM MemberPaymentProfiles WHERE ID = @ProfileID",
                    conn, new DBParam("ProfileID", profileID)))
                {
                    if (rdr.Read())
                    {
                        custProfileId = rdr["Custom1"].ToStringEx();
                        paymentProfileId = rdr["Custom2"].ToStringEx();
                        profileParameters = rdr["Storage1"].ToStringEx();
                    }
                    rdr.Close();
                }
            }

            if (Validation.Empty(custProfileId)) return new BaseFailurePaymentResponse("The Id of the customer profile for the payment profile is missing.");
            if (Validation.Empty(paymentProfileId)) return new BaseFailurePaymentResponse("The Id of the payment profile is missing.");

            // Make sure the amount is rounded oh so nicely
            var amount = Math.Round(payment.DisplayAmount, 2, MidpointRounding.AwayFromZero);

            var nsHelper = new AuthorizeNetCIMHelper(
                GetConfigurationSetting(_settings, ConfigKey_LoginID, String.Empty),
                GetConfigurationSetting(_settings, ConfigKey_TransactionKey, String.Empty),
                GetConfigurationSetting(_settings, ConfigKey_UseDeveloperServer, false),
                GetConfigurationSetting(_settings, ConfigKey_TestMode, false),
                GetConfigurationSetting(_settings, ConfigKey_ServerUrl, String.Empty)
                );
            var xdoc = nsHelper.ExecutePayment(custProfileId, paymentProfileId, amount, payment.Identifier, ccv, authorizeOnly);

            IEnumerable<String> msgs;
            if (!AuthorizeNetCIMHelper.ResponseIsSuccess(xdoc, out msgs))
            {
                return new BaseFailurePaymentResponse(String.Join(Environment.NewLine, msgs.ToArray()));
            }

            var nsmgr = AuthorizeNetCIMHelper.GetNamespaceManager(xdoc);
            var directResponse = xdoc.DocumentElement.SelectSingleNode(String.Format("{0}:directResponse", "d"), nsmgr).InnerText;

            var paymentResponse = new AuthorizeNetTransactionResponse(directResponse.Split(new char[] { ',' }, StringSplitOptions.None));

            // Update the credit card string with the last four for this payment
            if (paymentResponse.IsSuccess && !Validation.Empty(profileParameters))
            {
                var properties = new PropertyBag(profileParameters);
                // The last four digits are stored on the payment as read from the profile's stored
                // parameters.
                payment.CCLast4 = ((String)properties.GetProperty("Last4ofCardNo"));
            }

            return paymentResponse;
        }

        #endregion
    }
}
