/*
 * Sends credit-card sales to the gateway as posted query-string bodies and turns its quoted,
 * comma-separated text replies into payment responses. SkipJackService collects request fields in
 * the inherited _queryPropertyBag. RefreshQueryProperties replaces that bag and must run first;
 * the Set methods then add fields, and ExecutePayment picks the test or live address from the
 * UseTestServer setting and posts the bag. ProcessPayment runs that sequence from a stored payment
 * profile. A void first queries the original transaction's status, which
 * SkipJackTransactionStatusResponse parses, then posts a status change, which
 * SkipJackTransactionStatusChangedResponse parses.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Net;

using Caltanex;
using Caltanex.Text;

using Evolution.API;
using Evolution.API.Design;

using Evolution.PaymentServices.ResourceFiles;
using System.IO;
using System.Text.RegularExpressions;

namespace Evolution.PaymentServices
{
    /// <summary>
    /// Keeps per-request state in the inherited _queryPropertyBag and reads its settings from
    /// _settings, so an instance holds one pending payment from RefreshQueryProperties until the
    /// execute call. The capability flags below tell callers which operations do real work.
    /// </summary>
    public class SkipJackService : PaymentService
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="SkipJackService"/> class.
        /// </summary>
        public SkipJackService() : base(ResourceFiles.SkipJackService.ServiceName) { }

        #endregion

        #region Declarations

        /// <summary>
        /// Authorization addresses for sales; GetSubmitUrl picks one of the pair from the
        /// UseTestServer setting.
        /// </summary>
        public const string Submit_Url_Test = "https://developer.skipjackic.com/scripts/evolvcc.dll?AuthorizeAPI";
        public const string Submit_Url_Live = "https://www.skipjackic.com/scripts/evolvcc.dll?AuthorizeAPI";

        /// <summary>
        /// Status-query addresses used by GetTransactionStatus, chosen by the same UseTestServer
        /// flag.
        /// </summary>
        public const string TrxStatus_Test_Url = "https://developer.skipjackic.com/scripts/evolvcc.dll?SJAPI_TransactionStatusRequest";
        public const string TrxStatus_Live_Url = "https://www.skipjackic.com/scripts/evolvcc.dll?SJAPI_TransactionStatusRequest ";

        /// <summary>
        /// Status-change addresses used by ExecuteVoidTransaction to post a deletion request for an
        /// unsettled transaction.
        /// </summary>
        public const string ChangeTrxStatus_Test_Url = "https://developer.skipjackic.com/scripts/evolvcc.dll?SJAPI_TransactionChangeStatusRequest";
        public const string ChangeTrxStatus_Live_Url = "https://www.skipjackic.com/scripts/evolvcc.dll?SJAPI_TransactionChangeStatusRequest";

        #endregion

        #region Implementation of BasePaymentService

        /// <summary>
        /// Gets a value indicating whether this service accepts credit card payments.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance accepts credit card; otherwise, <c>false</c>.
        /// </value>
        public override bool AcceptsCreditCard
        {
            // Credit cards are the one payment kind this class builds request fields for, through
            // SetCreditCardPayment.
            get { return true; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance accepts checking.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance accepts checking; otherwise, <c>false</c>.
        /// </value>
        public override bool AcceptsChecking
        {
            // SetChequingPayment returns without adding anything to the request, matching this
            // false value.
            get { return false; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance accepts card with issue no.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance accepts card with issue no; otherwise, <c>false</c>.
        /// </value>
        public override bool AcceptsCardWithIssueNo
        {
            // SetCardWithIssueNoPayment likewise adds nothing to the request.
            get { return false; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance supports deferred payments.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance supports deferred payments; otherwise, <c>false</c>.
        /// </value>
        public override bool SupportsDeferredPayments
        {
            // ExecuteDeferredPayment returns a not-supported response, so ProcessPayment with
            // authorizeOnly set never reaches the gateway.
            get { return false; }
        }

        /// <summary>
        /// Gets a value indicating whether [supports payment credit].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [supports payment credit]; otherwise, <c>false</c>.
        /// </value>
        public override bool SupportsPaymentCredit
        {
            // ExecuteCredit returns a not-supported response without sending anything.
            get { return false; }
        }

        /// <summary>
        /// Gets a value indicating whether [supports payment void].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [supports payment void]; otherwise, <c>false</c>.
        /// </value>
        public override bool SupportsPaymentVoid
        {
            get { return false; }
        }

        /// <summary>
        /// Gets the validation items. The key is the Config Key
        /// </summary>
        /// <value>The validation items.</value>
        protected override System.Collections.Generic.Dictionary<string, ConfigurationActionItem> ProvideValidationItems()
        {
            // Maps each config key to a Confirm action whose delegate repairs the settings table.
            // When the row is missing (null), the delegate creates one with the same name, default
            // and type as CreateDefaultConfiguration and appends it to _settings. In either case
            // it writes this service's ID into the row's PaymentServiceID, so an existing row is
            // also set to this service.
            return new System.Collections.Generic.Dictionary<string, ConfigurationActionItem>()
            {
                {
                    "SerialNumber", new ConfigurationActionItem("SerialNumber", ConfigurationAction.Confirm,
                        new ConfigurationSettingDelegate(delegate(DataRow row)
                        {
                            if (row == null)
                            {
                                row = _settings.NewRow();
                                SetRowValues(row, "SerialNumber", ResourceFiles.SkipJackService.SettingName_SerialNumber, string.Empty, (int)CustomDataTypes.String, true);
                                _settings.Rows.Add(row);
                            }
                            row["PaymentServiceID"] = _paymentServiceId;
                        }))
                },
                {
                    "DeveloperSerialNumber", new ConfigurationActionItem("DeveloperSerialNumber", ConfigurationAction.Confirm,
                        new ConfigurationSettingDelegate(delegate(DataRow row)
                        {
                            if (row == null)
                            {
                                row = _settings.NewRow();
                                SetRowValues(row, "DeveloperSerialNumber", ResourceFiles.SkipJackService.SettingName_DeveloperSerialNumber, string.Empty, (int)CustomDataTypes.String, true);
                                _settings.Rows.Add(row);
                            }
                            row["PaymentServiceID"] = _paymentServiceId;
                        }))
                },
                {
                    "UseTestServer", new ConfigurationActionItem("UseTestServer", ConfigurationAction.Confirm,
                        new ConfigurationSettingDelegate(delegate(DataRow row)
                        {
                            if (row == null)
                            {
                                row = _settings.NewRow();
                                // UseTestServer defaults to false, so a newly created row sends
                                // requests to the live addresses.
                                SetRowValues(row, "UseTestServer", ResourceFiles.SkipJackService.SettingName_UseTestService, Boolean.FalseString, (int)CustomDataTypes.YesNo, true);
                                _settings.Rows.Add(row);
                            }
                            row["PaymentServiceID"] = _paymentServiceId;
                        }))
                },
                {
                    ConfigKey_EnablePaymentProfiles, new ConfigurationActionItem(ConfigKey_EnablePaymentProfiles, ConfigurationAction.Confirm, new ConfigurationSettingDelegate(delegate(DataRow row)
                    {
                        // Payment-profile support also defaults to false, and its key and label
                        // come from the shared constants and common resources rather than this
                        // service's own.
                        if (row == null)
                        {
                            row = _settings.NewRow();
                            SetRowValues(row, ConfigKey_EnablePaymentProfiles, ResourceFiles.Common.SettingName_EnablePaymentProfiles, Boolean.FalseString, (int)CustomDataTypes.YesNo, true);
                            _settings.Rows.Add(row);
                        }
                        row["PaymentServiceID"] = _paymentServiceId;
                    }))
                }
            };
        }

        /// <summary>
        /// Refreshes the query string
        /// </summary>
        /// <returns></returns>
        public override PaymentService RefreshQueryProperties(string customArgs)
        {
            // Replacing the bag drops every field of the previous request. This call must come
            // before the Set methods, because calling it afterwards discards what they added.
            _queryPropertyBag = new PropertyBag();

            // The merchant serial number is the first field, read with string.Empty passed as the
            // default.
            _queryPropertyBag.SetProperty("serialnumber", GetConfigurationSetting<string>(_settings, "SerialNumber", string.Empty));

            // Store Custom args
            _customArgs = (customArgs ?? string.Empty);

            return this;
        }

        /// <summary>
        /// Creates the default configuration for this service
        /// </summary>
        /// <returns></returns>
        public override DataTable CreateDefaultConfiguration()
        {
            // Builds the same four rows, with the same defaults and types, that
            // ProvideValidationItems recreates when they are missing. Keep the two lists in step
            // when adding a setting.
            DataTable table = CreateEmptyConfigurationTable();

            AddNewConfigurationRow(_paymentServiceId, table, "SerialNumber", ResourceFiles.SkipJackService.SettingName_SerialNumber, string.Empty, CustomDataTypes.String, true);
            AddNewConfigurationRow(_paymentServiceId, table, "DeveloperSerialNumber", ResourceFiles.SkipJackService.SettingName_DeveloperSerialNumber, string.Empty, CustomDataTypes.String, true);
            AddNewConfigurationRow(_paymentServiceId, table, "UseTestServer", ResourceFiles.SkipJackService.SettingName_UseTestService, Boolean.FalseString, CustomDataTypes.YesNo, true);
            AddNewConfigurationRow(_paymentServiceId, table, ConfigKey_EnablePaymentProfiles, ResourceFiles.Common.SettingName_EnablePaymentProfiles, Boolean.FalseString, CustomDataTypes.YesNo, true);

            return table;
        }

        /// <summary>
        /// Sets the customer information.
        /// </summary>
        /// <param name="firstName">First name of the customer.</param>
        /// <param name="lastName">Last name of the customer.</param>
        /// <param name="street">The street.</param>
        /// <param name="street2">The street2.</param>
        /// <param name="city">The city.</param>
        /// <param name="state">The state.</param>
        /// <param name="country">The country.</param>
        /// <param name="postal">The postal.</param>
        /// <param name="email">The email.</param>
        /// <param name="phoneNumber">The phone number.</param>
        public override PaymentService SetCustomerInformation(string firstName, string lastName, string street, string street2, string city, string state, string country, string postal, string email, string phoneNumber)
        {
            // Fills the billing fields under the gateway's field names. Street, city, state and
            // postal are always set, even if blank; street2 and country are set only when
            // non-empty.
            _queryPropertyBag.SetProperty("streetaddress", street);
            
            if (!Validation.Empty(street2))
                _queryPropertyBag.SetProperty("streetaddress2", street2);

            _queryPropertyBag.SetProperty("city", city);
            _queryPropertyBag.SetProperty("state", state);
            _queryPropertyBag.SetProperty("zipcode", postal);

            if (!Validation.Empty(country))
                _queryPropertyBag.SetProperty("country", country);

            // An empty email is replaced by the literal None, so the email field is always
            // present.
            _queryPropertyBag.SetProperty("email", (Validation.Empty(email) ? "None" : email));

            _queryPropertyBag.SetProperty("shiptophone", "0000000000");

            return this;
        }

        /// <summary>
        /// Sets the credit card payment information.
        /// </summary>
        /// <param name="amount">The amount of the payment to be processed.</param>
        /// <param name="cardType">Type of the card.</param>
        /// <param name="cardHolder">The card holder as it appears on the card.</param>
        /// <param name="cardNumber">The card number.</param>
        /// <param name="expDate">The expiry date.</param>
        /// <param name="verificationCode">The verification code.</param>
        public override PaymentService SetCreditCardPayment(decimal amount, CardTypes cardType, string cardHolder, string cardNumber, string expDate, string verificationCode)
        {
            _queryPropertyBag.SetProperty("sjname", cardHolder);
            // The card number and, on the next line, the expiry both go through
            // ConvertEx.ToNumbersOnly before use.
            _queryPropertyBag.SetProperty("AccountNumber", ConvertEx.ToNumbersOnly(cardNumber, false));

            string expireDate = ConvertEx.ToNumbersOnly(expDate, false);

            // The expiry is reduced to digits. With two digits, the first is the month and the
            // second the year, so "1/5" becomes month "1" and year "5". With more digits, the
            // first two are the month, so "12/2025" becomes month "12" and year "2025", unless a
            // slash follows a single month digit, so "1/2025" becomes month "1" and year "2025".
            // Fewer than two digits throws.
            if (expireDate.Length == 2)
            {
                _queryPropertyBag.SetProperty("Month", expireDate.Substring(0, 1));
                _queryPropertyBag.SetProperty("Year", expireDate.Substring(1));
            }
            else if (expireDate.Length > 2)
            {
                // The slash test reads the raw expDate, not the digit string. ProcessPayment pads
                // the month to two digits, so "03/29" gives digits 0329, with the slash at index
                // 2, month 03 and year 29.
                int monthLength = (expDate.IndexOf('/') == 1) ? 1 : 2;
                _queryPropertyBag.SetProperty("Month", expireDate.Substring(0, monthLength));
                _queryPropertyBag.SetProperty("Year", expireDate.Substring(monthLength));
            }
            else
            {
                // Reaching here means fewer than two digits were found, including an empty expiry.
                // The exception leaves this method, and ProcessPayment does not catch it.
                throw new ArgumentException(ResourceFiles.SkipJackService.Exception_MissingOrInvalidCreditCardExpiry, "expDate");
            }

            // CVV2 is sent only when a code is given; ProcessPayment passes its ccv argument
            // through unchanged.
            if (!Validation.Empty(verificationCode))
                _queryPropertyBag.SetProperty("CVV2", verificationCode);

            // The amount text uses the inherited DecimalAmountFormatString; ProcessPayment has
            // already rounded the amount to two places.
            _queryPropertyBag.SetProperty("TransactionAmount", amount.ToString(DecimalAmountFormatString));

            return this;
        }

        /// <summary>
        /// Sets the checking payment.
        /// </summary>
        /// <param name="amount">The amount.</param>
        /// <param name="accountType">Type of the account.</param>
        /// <param name="bankName">Name of the bank.</param>
        /// <param name="bankRoutingNo">The bank routing no.</param>
        /// <param name="bankAccountNo">The bank account no.</param>
        /// <param name="accountHolderName">Name of the account holder.</param>
        public override PaymentService SetChequingPayment(decimal amount, BankAccountType accountType, string bankName, string bankRoutingNo, string bankAccountNo, string accountHolderName)
        {
            // Leaves the request unchanged; AcceptsChecking is false.
            return this;
        }

        /// <summary>
        /// Sets the card with issue no payment.
        /// </summary>
        /// <param name="amount">The amount.</param>
        /// <param name="cardHolder">The card holder.</param>
        /// <param name="cardNumber">The card number.</param>
        /// <param name="expDate">The exp date.</param>
        /// <param name="verificationCode">The verification code.</param>
        /// <param name="startDate">The issue no.</param>
        /// <param name="issueNumber">The issue number.</param>
        /// <returns></returns>
        public override PaymentService SetCardWithIssueNoPayment(decimal amount, string cardHolder, string cardNumber, string expDate, string verificationCode, string startDate, string issueNumber)
        {
            // Adds nothing to the request, consistent with AcceptsCardWithIssueNo being false.
            return this;
        }

        /// <summary>
        /// Sets the trx identifier number.
        /// </summary>
        /// <param name="value">The value.</param>
        public override PaymentService SetTrxIdentifierNumber(int value)
        {
            // An integer identifier becomes its decimal text and takes the string overload, so
            // both overloads set the same two fields.
            return SetTrxIdentifierNumber(value.ToString());
        }

        /// <summary>
        /// Sets the trx identifier number.
        /// </summary>
        /// <param name="value">The value.</param>
        public override PaymentService SetTrxIdentifierNumber(string value)
        {
            // SkipJackPaymentResponse reads szOrderNumber from the reply into TrxIdentifierNo. The
            // status and void calls then send that value back as szOrderNumber to find the
            // transaction.
            _queryPropertyBag.SetProperty("OrderNumber", value);

            // Stop showing the Order Summary screen prior to submitting credit card information
            _queryPropertyBag.SetProperty("OrderString", "1~None~0.00~0~N~||");

            return this;
        }

        /// <summary>
        /// setting custom data
        /// </summary>
        /// <param name="value">The value.</param>
        public override PaymentService SetCustomData(string value)
        {
            // Replaces any earlier comment; use AppendCustomData to add to it.
            _queryPropertyBag.SetProperty("Comment", value);

            return this;
        }

        /// <summary>
        /// Appends the value to the custom data.
        /// </summary>
        /// <param name="value">The value.</param>
        public override PaymentService AppendCustomData(string value)
        {
            // Joins with one space, so a comment of "gift" plus the value "rush" becomes "gift
            // rush". An empty comment takes the value alone, with no leading space.
            string comment = _queryPropertyBag["Comment"];
            if (!Validation.Empty(comment))
                _queryPropertyBag.SetProperty("Comment", string.Format("{0} {1}", comment, value));
            else
                _queryPropertyBag.SetProperty("Comment", value);

            return this;
        }

        /// <summary>
        /// Returns the test or live authorization address. As a side effect, when the test server
        /// is on and DeveloperSerialNumber is non-empty, it adds that serial to the request bag.
        /// The bag must already exist, so RefreshQueryProperties has to have run.
        /// </summary>
        private string GetSubmitUrl()
        {
            bool useTest = GetConfigurationSetting<bool>(_settings, "UseTestServer", false);

            if (useTest)
            {
                string developerSerialNo = GetConfigurationSetting<string>(_settings, "DeveloperSerialNumber", string.Empty);

                if (!Validation.Empty(developerSerialNo))
                    _queryPropertyBag.SetProperty("DeveloperSerialNumber", developerSerialNo);

                return Submit_Url_Test;
            }
            else
            {
                return Submit_Url_Live;
            }
        }

        /// <summary>
        /// Executes the payment.
        /// </summary>
        public override PaymentResponse ExecutePayment()
        {
            // Any exception from the post or from parsing the reply becomes a failure response
            // carrying the exception's message, so callers get a PaymentResponse instead of an
            // exception.
            try
            {
                using (WebClient client = new WebClient())
                {
                    // Arguments are evaluated left to right, so GetSubmitUrl runs, and may add the
                    // developer serial, before ProvideQueryStringPostData serializes the bag.
                    // Building the body first would leave that field out of test posts.
                    string response = client.UploadString(OnServer(GetConfigurationSetting<string>(_settings, "ServerURL", string.Empty), GetSubmitUrl()), ProvideQueryStringPostData());

                    return ParseServiceResponseString(response);
                }
            }
            catch (Exception ex)
            {
                return new BaseFailurePaymentResponse(ex.Message);
            }
        }

        /// <summary>
        /// Executes a deferred payment.
        /// </summary>
        public override PaymentResponse ExecuteDeferredPayment()
        {
            // Returns a not-supported response without contacting the gateway.
            return new NotSupportedPaymentResponse(ResourceFiles.SkipJackService.Exception_PreAuthorizedPaymentsNotSupported);
        }

        /// <summary>
        /// Executes the release transaction.
        /// </summary>
        /// <param name="originalTrxResponse">The original TRX response.</param>
        public override PaymentResponse ExecuteReleaseTransaction(PaymentResponse originalTrxResponse)
        {
            // Capture, pre-authorization void and credit each return a not-supported response with
            // its own resource message, and none of them sends anything.
            return new NotSupportedPaymentResponse(ResourceFiles.SkipJackService.Exception_CapturePreAuthNotSupported);
        }

        /// <summary>
        /// Executes the void pre authorization.
        /// </summary>
        /// <param name="originalTrxResponse">The original TRX response.</param>
        public override PaymentResponse ExecuteVoidPreAuthorization(PaymentResponse originalTrxResponse)
        {
            return new NotSupportedPaymentResponse(ResourceFiles.SkipJackService.Exception_VoidPreAuthNotSupported);
        }

        /// <summary>
        /// Executes the credit.
        /// </summary>
        /// <param name="originalTrxResponse">The original TRX response.</param>
        public override PaymentResponse ExecuteCredit(PaymentResponse originalTrxResponse)
        {
            return new NotSupportedPaymentResponse(ResourceFiles.SkipJackService.Exception_CreditTrxNotSupported);
        }

        /// <summary>
        /// Executes the void transaction.
        /// </summary>
        /// <param name="originalTrxResponse">The original TRX response.</param>
        public override PaymentResponse ExecuteVoidTransaction(PaymentResponse originalTrxResponse)
        {
            // Voiding needs the gateway's transaction ID and current status, which only the status
            // query provides, so the query runs first. Each way it can fail becomes its own
            // failure response before any change is posted.
            SkipJackTransactionStatusResponse trxStatus = GetTransactionStatus(originalTrxResponse);

            // Null means the status request itself threw; GetTransactionStatus writes the
            // exception to debug output and returns null.
            if (trxStatus == null)
            {
                return new BaseFailurePaymentResponse(ResourceFiles.SkipJackService.Exception_UnableToDetermineOriginalTrxStatus);
            }
            else if (!trxStatus.IsSuccess)
            {
                // A non-empty response message lands here: either the text after an error header
                // or the parse-failure text. The message and the code are formatted into the
                // resource string.
                return new BaseFailurePaymentResponse(String.Format(ResourceFiles.SkipJackService.Exception_TrxCheckStatusError, trxStatus.ResponseMessage, trxStatus.ResponseCode));
            }
            else if (trxStatus.FirstEntry == null)
            {
                // The header parsed with code 0 but no entry lines followed, so there is no
                // transaction ID to void.
                return new BaseFailurePaymentResponse(ResourceFiles.SkipJackService.Exception_UnableToDetermineOriginalTrxStatus);
            }
            else if (trxStatus.FirstEntry.CurrentStatusCode == 3)
            {
                // if the Original TRX has been settled, then the trx can't be voided
                return new BaseFailurePaymentResponse(ResourceFiles.SkipJackService.Exception_OriginalTrxSettled);
            }
            else
            {
                // Builds a separate bag instead of reusing _queryPropertyBag, so any pending
                // payment request stays untouched. Unlike GetSubmitUrl, this sends the developer
                // serial whenever the test server is on, even when that serial is empty.
                bool useTest = GetConfigurationSetting<bool>(_settings, "UseTestServer", false);

                PropertyBag postData = new PropertyBag();
                postData.SetProperty("szSerialNumber", GetConfigurationSetting<string>(_settings, "SerialNumber", string.Empty));
                if (useTest)
                    postData.SetProperty("szDeveloperSerialNumber", GetConfigurationSetting<string>(_settings, "DeveloperSerialNumber", string.Empty));

                // The order number comes from the caller's response and the transaction ID from
                // the first status entry. DELETE is the desired status posted to the change-status
                // address.
                postData
                    .SetProperty("szOrderNumber", originalTrxResponse.TrxIdentifierNo)
                    .SetProperty("szTransactionId", trxStatus.FirstEntry.TrxID)
                    .SetProperty("szDesiredStatus", "DELETE");


                try
                {
                    using (WebClient client = new WebClient())
                    {
                        string submitAddress = OnServer(GetConfigurationSetting<string>(_settings, "ServerURL", string.Empty), useTest ? ChangeTrxStatus_Test_Url : ChangeTrxStatus_Live_Url);

                        // The body is built with ToQueryString(true), the same way
                        // ProvideQueryStringPostData builds payment bodies.
                        string response = client.UploadString(submitAddress, postData.ToQueryString(true));

                        // If the reply's header does not match the expected pattern, the parser
                        // throws, and the catch below turns that into a failure response with the
                        // exception message.
                        return new SkipJackTransactionStatusChangedResponse(response);
                    }
                }
                catch (Exception ex)
                {
                    return new BaseFailurePaymentResponse(ex.Message);
                }
            }
        }

        /// <summary>
        /// Posts the merchant serial, the developer serial when on the test server, and the
        /// original order number to the status address, then wraps the reply. A failed request is
        /// written to debug output and yields null, which ExecuteVoidTransaction reports as an
        /// unknown status. Parse errors do not reach this catch, because the response constructor
        /// handles its own.
        /// </summary>
        public SkipJackTransactionStatusResponse GetTransactionStatus(PaymentResponse originalTrxResponse)
        {
            bool useTest = GetConfigurationSetting<bool>(_settings, "UseTestServer", false);

            PropertyBag postData = new PropertyBag();
            postData.SetProperty("szSerialNumber", GetConfigurationSetting<string>(_settings, "SerialNumber", string.Empty));

            if (useTest)
                postData.SetProperty("szDeveloperSerialNumber", GetConfigurationSetting<string>(_settings, "DeveloperSerialNumber", string.Empty));

            postData.SetProperty("szOrderNumber", originalTrxResponse.TrxIdentifierNo);

            try
            {
                using (WebClient client = new WebClient())
                {
                    string submitAddress = OnServer(GetConfigurationSetting<string>(_settings, "ServerURL", string.Empty), useTest ? TrxStatus_Test_Url : TrxStatus_Live_Url);

                    string response = client.UploadString(submitAddress, postData.ToQueryString(true));

                    return new SkipJackTransactionStatusResponse(response);
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
                return null;
            }

        }

        /// <summary>
        /// Provides the query string post data.
        /// </summary>
        /// <returns></returns>
        protected override string ProvideQueryStringPostData()
        {
            // Every field set by RefreshQueryProperties and the Set methods goes into one
            // query-string body.
            return _queryPropertyBag.ToQueryString(true);
        }

        /// <summary>
        /// Parses the service response string.
        /// </summary>
        /// <param name="responseString">The response string.</param>
        protected override PaymentResponse ParseServiceResponseString(string responseString)
        {
            // Blank replies never reach the parser, which expects a line of names followed by a
            // line of values.
            if (Validation.Empty(responseString))
                return new BaseFailurePaymentResponse(Common.Exception_NoResponseFromService);
            else
                return new SkipJackPaymentResponse(responseString);
        }

        #endregion

        #region payment processing

        /// <summary>
        /// Loads the profile by ID from the order's data context, builds a fresh request from it
        /// and runs it. An unknown profile ID returns a failure response before any request state
        /// changes.
        /// </summary>
        public override IPaymentResponse ProcessPayment(Order order, Guid profileID, string ccv, Guid paymentTypeID, bool authorizeOnly)
        {
            var paymentProfile = order.DataContext.ContactPaymentProfiles.FirstOrDefault(pp => pp.ID == profileID);

            if (paymentProfile == null)
            {
                return new BaseFailurePaymentResponse("Specified payment profile not found.");
            }

            // Deserializes the stored profile and parses its billing address text into parts; the
            // customer's phone is passed as empty.
            var newCCProfile = DeserializeDefaultPaymentProfileInformation(paymentProfile);
            var billingAddress = new Address(newCCProfile.BillingAddress);

            // Order matters: the refresh creates the bag that the following Set calls write into.
            this.RefreshQueryProperties(string.Empty);
            this.SetTrxIdentifierNumber(order.Identifier);
            this.SetCustomerInformation(newCCProfile.FirstName,
                                        newCCProfile.LastOrCompanyName,
                                        billingAddress.Street,
                                        billingAddress.Street2,
                                        billingAddress.City,
                                        billingAddress.State,
                                        billingAddress.Country,
                                        billingAddress.PostalCode,
                                        newCCProfile.EmailAddress,
                                        string.Empty);
            // Rounds half away from zero to cents, so 10.125 becomes 10.13 instead of the
            // banker's-rounding 10.12. The expiry is built as a two-digit month, a slash and the
            // year, which SetCreditCardPayment splits at the slash.
            this.SetCreditCardPayment(Math.Round(order.DisplayGrandTotal, 2, MidpointRounding.AwayFromZero),
                                      CardTypes.Visa,
                                      newCCProfile.FullNameForwards,
                                      newCCProfile.CardNumber,
                                      string.Format("{0}/{1}",
                                                    newCCProfile.ExpiryMonth.ToString("00"),
                                                    newCCProfile.ExpiryYear.ToString()),
                                      ccv);

            // authorizeOnly leads to ExecuteDeferredPayment, which returns not-supported, so only
            // full sales are posted to the gateway.
            if (authorizeOnly)
                return (IPaymentResponse)this.ExecuteDeferredPayment();
            else
                return (IPaymentResponse)this.ExecutePayment();
        }

        /// <summary>
        /// Same sequence as the order overload, but the profile comes from the payment's data
        /// context and the amount is the payment's DisplayAmount. The order number is taken from
        /// Hash of the payment ID.
        /// </summary>
        public override IPaymentResponse ProcessPayment(Payment payment, Guid profileID, string ccv, Guid paymentTypeID, bool authorizeOnly)
        {
            var paymentProfile = payment.DataContext.ContactPaymentProfiles.FirstOrDefault(pp => pp.ID == profileID);

            if (paymentProfile == null)
            {
                return new BaseFailurePaymentResponse("Specified payment profile not found.");
            }

            var newCCProfile = DeserializeDefaultPaymentProfileInformation(paymentProfile);
            var billingAddress = new Address(newCCProfile.BillingAddress);

            this.RefreshQueryProperties(string.Empty);
            this.SetTrxIdentifierNumber(payment.ID.Hash());
            this.SetCustomerInformation(newCCProfile.FirstName,
                                        newCCProfile.LastOrCompanyName,
                                        billingAddress.Street,
                                        billingAddress.Street2,
                                        billingAddress.City,
                                        billingAddress.State,
                                        billingAddress.Country,
                                        billingAddress.PostalCode,
                                        newCCProfile.EmailAddress,
                                        string.Empty);
            this.SetCreditCardPayment(Math.Round(payment.DisplayAmount, 2, MidpointRounding.AwayFromZero),
                                      CardTypes.Visa,
                                      newCCProfile.FullNameForwards,
                                      newCCProfile.CardNumber,
                                      string.Format("{0}/{1}",
                                                    newCCProfile.ExpiryMonth.ToString("00"),
                                                    newCCProfile.ExpiryYear.ToString()),
                                      ccv);
            if (authorizeOnly)
                return (IPaymentResponse)this.ExecuteDeferredPayment();
            else
                return (IPaymentResponse)this.ExecutePayment();
        }

        #endregion

        #region Classes

        /// <summary>
        /// Parses a sale reply made of two lines: quoted field names, then quoted values in the
        /// same positions. Values are looked up by name in one bag, which also holds
        /// TrxIdentifierNo and is what gets serialized.
        /// </summary>
        public class SkipJackPaymentResponse : PaymentResponse, IPaymentResponse
        {
            private readonly PropertyBag _responseValues;
            private readonly string responseMessage;

            /// <summary>
            /// This form starts with an empty bag and message, which DeserializeResponseProperties
            /// can fill later.
            /// </summary>
            public SkipJackPaymentResponse()
            {
                _responseValues = new PropertyBag();
                responseMessage = string.Empty;
            }

            public SkipJackPaymentResponse(string responseString)
            {
                _responseValues = new PropertyBag();
                if (!string.IsNullOrEmpty(responseString))
                {

                    // Splits on Environment.NewLine, so names must be on the first line and values
                    // on the second. With fewer lines the index below throws, and ExecutePayment's
                    // catch turns that into a failure response.
                    string[] transactionSections = responseString.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);

                    // The pattern matches a quote, optionally followed by a comma and another
                    // quote. Because the pattern has a capture group, Regex.Split also returns the
                    // matched separators, so the arrays hold separators and empty strings
                    // alongside the names and values.
                    Regex regexSplitResponseItems = new Regex("(\",?\"?)", RegexOptions.Compiled);

                    string[] responseItemKeys = regexSplitResponseItems.Split(transactionSections[0]);
                    string[] responseItemValues = regexSplitResponseItems.Split(transactionSections[1]);

                    // Names and values line up by index because both lines split the same way. For
                    // the names "a","b" the split gives empty, quote, a, quote-comma-quote, b,
                    // quote, empty, so a and b sit at indexes 2 and 4 and pair with the values at
                    // 2 and 4. The filter below skips the blanks and separators.
                    for (int i = 0; i < responseItemKeys.Length; i++)
                    {
                        string varName = responseItemKeys[i];
                        if (varName.Length > 0 && varName != "\"" && varName != "\",\"")
                        {
                            _responseValues.SetProperty(varName, responseItemValues[i]);
                        }
                    }


                    // ReasonText collects the decline, AVS and CVV2 messages as three labeled
                    // lines, whether or not the sale was approved.
                    StringBuilder strMessage = new StringBuilder();
                    strMessage.Append("Authorization Declined Message: ");
                    strMessage.AppendLine(_responseValues["szAuthorizationDeclinedMessage"]);
                    strMessage.Append("AVS Response Message: ");
                    strMessage.AppendLine(_responseValues["szAVSResponseMessage"]);
                    strMessage.Append("CVV2 Response Message: ");
                    strMessage.AppendLine(_responseValues["szCVV2ResponseMessage"]);

                    responseMessage = strMessage.ToString();
                    // This goes through the TrxIdentifierNo setter, so the order number is also
                    // stored under the TrxIdentifierNo key, and a null value is stored as empty.
                    this.TrxIdentifierNo = _responseValues["szOrderNumber"];
                }
                else
                {
                    responseMessage = string.Empty;
                }
            }

            #region overridden methods

            /// <summary>
            /// Gets a value indicating whether this instance is success.
            /// </summary>
            /// <value>
            /// 	<c>true</c> if this instance is success; otherwise, <c>false</c>.
            /// </value>
            public override bool IsSuccess
            {
                // Approved only when szIsApproved is exactly "1"; any other text counts as not
                // approved.
                get { return (_responseValues["szIsApproved"] == "1"); }
            }

            /// <summary>
            /// Gets the reason code.
            /// </summary>
            /// <value>The reason code.</value>
            public override string ReasonCode
            {
                // Returns the return code from the reply as sent, without translation.
                get { return _responseValues["szReturnCode"]; }
            }

            /// <summary>
            /// Gets the reason text.
            /// </summary>
            /// <value>The reason text.</value>
            public override string ReasonText
            {
                get { return responseMessage; }
            }

            /// <summary>
            /// Gets the approval code.
            /// </summary>
            /// <value>The approval code.</value>
            public override string ApprovalCode
            {
                // The approval code is read from the AUTHCODE field, and the transaction ID from
                // szTransactionFileName, both as sent.
                get { return _responseValues["AUTHCODE"]; }
            }

            /// <summary>
            /// Gets the transaction id.
            /// </summary>
            /// <value>The transaction id.</value>
            public override string TransactionId
            {
                get { return _responseValues["szTransactionFileName"]; }
            }

            /// <summary>
            /// Gets or sets the trx identifier no.
            /// </summary>
            /// <value>The trx identifier no.</value>
            public override string TrxIdentifierNo
            {
                get
                {
                    // Reads the key the setter writes, not szOrderNumber, so a deserialized bag
                    // keeps the identifier as long as it contains TrxIdentifierNo.
                    return _responseValues.GetProperty("TrxIdentifierNo");
                }
                set
                {
                    _responseValues.SetProperty("TrxIdentifierNo", (value ?? string.Empty));
                }
            }

            /// <summary>
            /// Gets the data.
            /// </summary>
            /// <value>The data.</value>
            public override PropertyBag ResponseProperties
            {
                get { return _responseValues; }
            }

            /// <summary>
            /// Serializes the response properties.
            /// </summary>
            /// <returns></returns>
            public override string SerializeResponseProperties()
            {
                // Stores the bag with a fixed type-name string; the status-change response uses
                // the same string.
                return SerializePropertyBag("Evolution.PaymentServices.SkipJackService, Evolution.PaymentServices", _responseValues);
            }

            /// <summary>
            /// Deserializes the response properties.
            /// </summary>
            /// <param name="data">The data.</param>
            public override void DeserializeResponseProperties(string data)
            {
                PropertyBag tmpBag = DeserializePropertyBag(data);

                // Clears the bag before copying, so keys absent from data do not survive from an
                // earlier parse.
                _responseValues.Properties.Clear();
                foreach (var property in tmpBag)
                    _responseValues.SetProperty(property.Key, property.Value);
            }

            #endregion
        }

        #endregion
    }

    #region internal classes

    /// <summary>
    /// Parses the reply to the status-change request from ExecuteVoidTransaction: a header with the
    /// serial number and error code, then either error text or one line describing the change.
    /// Parsing happens in the constructor, and a line that does not match its pattern throws from
    /// there.
    /// </summary>
    public class SkipJackTransactionStatusChangedResponse : PaymentResponse
    {
        #region Constructors

        public SkipJackTransactionStatusChangedResponse(string response)
        {
            ParseResponse(response);
        }

        #endregion

        #region Declarations

        /// <summary>
        /// Initialized at declaration, so the bag exists before the constructor body calls
        /// ParseResponse.
        /// </summary>
        private PropertyBag _responseValues = new PropertyBag();

        private void ParseResponse(string response)
        {
            using (StringReader sr = new StringReader(response))
            {
                string responseCodes = sr.ReadLine();

                // Header pattern: a quoted serial, a quoted code of one digit with an optional
                // minus, and a quoted number. Only the first two groups are kept.
                Match m = Regex.Match(responseCodes, "^\"([^\"]*)\",\"(\\-?\\d{1})\",\"(\\d+)\"");

                _responseValues.SetProperty("szSerialNumber", m.Groups[1].Captures[0].Value);
                _responseValues.SetProperty("szErrorCode", m.Groups[2].Captures[0].Value);

                // IsSuccess reads the szErrorCode just stored, so this check must follow the two
                // SetProperty calls. A non-zero code keeps the rest of the reply as an error
                // message.
                if (!IsSuccess)
                {
                    _responseValues.ErrorMessages.Add(sr.ReadToEnd());
                }
                else
                {
                    // Only the first line after the header is parsed.
                    string entry = sr.ReadLine();

                    // Seven quoted fields: a number, an amount made of digits and dots, then five
                    // text fields, stored below in that order.
                    m = Regex.Match(entry, "^\"(\\d+)\",\"([\\d\\.]+)\",\"([^\"]*)\",\"([^\"]*)\",\"([^\"]*)\",\"([^\"]*)\",\"([^\"]*)\"");

                    _responseValues.SetProperty("trxSerialNumber", m.Groups[1].Captures[0].Value);
                    _responseValues.SetProperty("trxTransactionAmount", m.Groups[2].Captures[0].Value);
                    _responseValues.SetProperty("trxDesiredStatus", m.Groups[3].Captures[0].Value);
                    _responseValues.SetProperty("trxStatusResponse", m.Groups[4].Captures[0].Value);
                    _responseValues.SetProperty("trxStatusResponseMessage", m.Groups[5].Captures[0].Value);
                    _responseValues.SetProperty("trxOrderNumber", m.Groups[6].Captures[0].Value);
                    _responseValues.SetProperty("trxAuditID", m.Groups[7].Captures[0].Value);
                }

                sr.Close();
            }
        }

        #endregion

        #region Implementation of IPaymentResponse

        /// <summary>
        /// Success means the header reported error code 0.
        /// </summary>
        public override bool IsSuccess { get { return (_responseValues["szErrorCode"] == "0"); } }

        public override string ReasonCode { get { return _responseValues["szErrorCode"]; } }
        public override string ReasonText { get { return _responseValues["trxStatusResponseMessage"]; } }
        /// <summary>
        /// The audit ID serves as both the approval code and the transaction ID.
        /// </summary>
        public override string ApprovalCode { get { return _responseValues["trxAuditID"]; } }
        public override string TransactionId { get { return _responseValues["trxAuditID"]; } }
        /// <summary>
        /// The setter ignores assignments; the value is read from trxOrderNumber in the bag.
        /// </summary>
        public override string TrxIdentifierNo { get { return _responseValues["trxOrderNumber"]; } set { } }
        public override PropertyBag ResponseProperties { get { return _responseValues; } }
        public override string SerializeResponseProperties()
        {
            return SerializePropertyBag("Evolution.PaymentServices.SkipJackService, Evolution.PaymentServices", _responseValues);
        }

        public override void DeserializeResponseProperties(string data)
        {
            PropertyBag tmpBag = DeserializePropertyBag(data);

            _responseValues.Properties.Clear();
            foreach (var property in tmpBag)
                _responseValues.SetProperty(property.Key, property.Value);
        }

        #endregion
    }

    /// <summary>
    /// Parses the reply to a status query: a header with the serial and response code, then either
    /// error text or one line per matching transaction. The constructor catches its own exceptions,
    /// so any parse failure leaves code -1 and a fixed message, which makes IsSuccess false.
    /// </summary>
    public class SkipJackTransactionStatusResponse
    {
        private readonly string _header;
        private readonly string _serialNumber;
        private readonly string _responseCode;
        private readonly string _responseMessage;
        private readonly string _rawResponse;
        private List<SkipJackTransactionStatusEntry> entries;

        public SkipJackTransactionStatusResponse(string rawResponse)
        {
            _rawResponse = rawResponse;
            entries = new List<SkipJackTransactionStatusEntry>();

            try
            {
                using (StringReader sr = new StringReader(rawResponse))
                {
                    _header = sr.ReadLine();

                    Match m = Regex.Match(_header, "^\"([^\"]*)\",\"(\\-?\\d{1})\",\"(\\d+)\"");
                    _serialNumber = m.Groups[1].Captures[0].Value;
                    _responseCode = m.Groups[2].Captures[0].Value;

                    // A non-zero code keeps the remaining text as the message and reads no
                    // entries.
                    if (_responseCode != "0")
                    {
                        _responseMessage = sr.ReadToEnd();
                    }
                    else
                    {
                        _responseMessage = string.Empty;

                        string entry;

                        // Reads entry lines until the first one Validation.Empty rejects, so a
                        // blank line ends the list even if more lines follow.
                        while (!Validation.Empty(entry = sr.ReadLine()))
                        {
                            entries.Add(ParseEntry(entry));
                        }
                    }

                    sr.Close();
                }
            }
            catch (Exception ex)
            {
                // Readonly fields can still be assigned here because this is the constructor. Any
                // entries added before the failure stay in the list.
                Debug.WriteLine(ex);
                _responseCode = "-1";
                _responseMessage = "Unable to parse response string.";
            }
        }

        /// <summary>
        /// Nine quoted fields: a number, an amount with up to six digits on each side of the point,
        /// a two-digit status, two text fields, a date in the exact pattern MM/dd/yyyy hh:mm:ss,
        /// and three more text fields. A line that does not match throws, and the constructor's
        /// catch handles it.
        /// </summary>
        private SkipJackTransactionStatusEntry ParseEntry(string value)
        {
            Match m = Regex.Match(value, "^\"(\\d+)\",\"(\\d{1,6}\\.\\d{0,6})\",\"(\\d{2})\",\"([^\"]*)\",\"([^\"]*)\",\"([^\"]*)\",\"([^\"]*)\",\"([^\"]*)\",\"([^\"]*)\"", RegexOptions.Compiled);

            return new SkipJackTransactionStatusEntry(m.Groups[1].Captures[0].Value,
                                                      ConvertEx.ToDecimal(m.Groups[2].Captures[0].Value),
                                                      m.Groups[3].Captures[0].Value,
                                                      m.Groups[4].Captures[0].Value,
                                                      m.Groups[5].Captures[0].Value,
                                                      ConvertEx.ToDateExact(m.Groups[6].Captures[0].Value, "MM/dd/yyyy hh:mm:ss"),
                                                      m.Groups[7].Captures[0].Value,
                                                      m.Groups[8].Captures[0].Value,
                                                      m.Groups[9].Captures[0].Value);
        }

        public string RawResponse { get { return _rawResponse; } }
        public string RawHeader { get { return _header; } }
        public string SerialNumber { get { return _serialNumber; } }
        public string ResponseCode { get { return _responseCode; } }
        /// <summary>
        /// Success is read from the message, not from ResponseCode: code 0 leaves the message
        /// empty, and a parse failure fills it.
        /// </summary>
        public bool IsSuccess { get { return Validation.Empty(this.ResponseMessage); } }
        public string ResponseMessage { get { return _responseMessage; } }

        /// <summary>
        /// Returns null when no entry lines were parsed; ExecuteVoidTransaction checks for this
        /// before reading the status code and transaction ID.
        /// </summary>
        public SkipJackTransactionStatusEntry FirstEntry
        {
            get
            {
                if (entries.Count > 0)
                {
                    return entries[0];
                }
                else
                {
                    return null;
                }
            }
        }
    }

    #endregion
}
