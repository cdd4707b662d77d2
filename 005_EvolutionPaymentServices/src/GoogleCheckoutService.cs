using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Net;
using System.Xml;
using System.Diagnostics.CodeAnalysis;
using Caltanex;
using Evolution.API;
using Caltanex.Text;
using Evolution.PaymentServices.ResourceFiles;

namespace Evolution.PaymentServices
{
    /// <summary>
    /// Implements Google Checkout API (v2) client.
    /// Supports both Live and Test modes for Sandbox/Production.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable")]
    public class GoogleCheckoutService : PaymentService, IPaymentProfileService
    {
        #region enum OrderNotificationType
        /// <summary>
        /// Reports the type of financial or risk related notification that has occurred.
        /// </summary>
        public enum OrderNotificationType : int
        {
            /// <summary>
            /// Google notifies the Merchant about the authorization of the Buyer's credit card. This notification is sent when Google Checkout receives the authorization response from the Buyer's.
            /// </summary>
            authorization_amount,

            /// <summary>
            /// Google notifies the Merchant that a Buyer's credit card was charged.
            /// </summary>
            charge_amount,

            /// <summary>
            /// Google notifies the Merchant that a charge to a Buyer's credit card has been fully or partially chargedback.
            /// </summary>
            chargeback_amount,

            /// <summary>
            /// Google notifies the Merchant when a new order has been entered. 
            /// </summary>
            new_order,

            /// <summary>
            /// Google notifies the Merchant that the financial or fulfillment state of an order has changed.
            /// </summary>
            order_state_change,

            /// <summary>
            /// Google notifies the Merchant that the Buyer has been refunded all or part of an existing charge to a credit card.
            /// </summary>
            refund_amount,

            /// <summary>
            /// Google notifies the Merchant that an order includes information that could indicate the order is at risk.
            /// </summary>
            risk_information,
        }
        #endregion

        #region enum OrderFinancialStates
        /// <summary>
        /// Reports the Google financial order state.
        /// </summary>
        public enum OrderFinancialStates : int
        {
            /// <summary>
            /// The buyer's credit card is being reviewed by Google. Never returned in live API responses.
            /// </summary>
            REVIEWING,

            /// <summary>
            /// The order is now ready to be charged. You can perform a charge-order command to explicitly charge the order or wait for Google to charge the order automatically on the settlement day. 
            /// </summary>
            CHARGEABLE,

            /// <summary>
            /// Google is in the process of charging the order.
            /// </summary>
            CHARGING,

            /// <summary>
            /// The order has been charged. 
            /// </summary>
            CHARGED,

            /// <summary>
            /// Google failed to charge the buyer's credit card for the full amount. Policy dictates that the Merchant must notify the Buyer of this decline, preferably via email.
            /// </summary>
            PAYMENT_DECLINED,

            /// <summary>
            /// The order has been cancelled. Google does not return this state.
            /// </summary>
            CANCELLED,

            /// <summary>
            /// The order has been cancelled by Google. Google does not return this state. 
            /// </summary>
            CANCELLED_BY_GOOGLE,

            /// <summary>
            /// The order will be charged. Google does not return this state. 
            /// </summary>
            CHARGE_REQUESTED,

            /// <summary>
            /// A refund is requested for the order. Google does not return this state. 
            /// </summary>
            REFUND_REQUESTED,
        }
        #endregion

        #region class GoogleCheckoutResponse
        /// <summary>
        /// Represents contents of Google Checkout API Checkout Response
        /// </summary>
        public class GoogleCheckoutResponse
        {
            #region Construction
            /// <summary>
            /// Create success response object.
            /// </summary>
            /// <param name="redirectUrl"></param>
            internal GoogleCheckoutResponse(string serialNumber, string redirectUrl, IEnumerable<string> errors)
            {
                // A null redirect becomes empty, and the errors are copied, so later changes to
                // the caller's sequence do not affect Success. A null errors argument throws.
                _redirectUrl = redirectUrl ?? String.Empty;
                _errors      = new List<string>(errors);
                _serialNumber = serialNumber;

                _responseDocument = null;
            }

            internal GoogleCheckoutResponse(string serialNumber, string redirectUrl, IEnumerable<string> errors, XmlDocument rawXmlResponse)
            {
                _responseDocument = rawXmlResponse;

                _redirectUrl      = redirectUrl ?? String.Empty;
                _errors           = new List<string>(errors);
                _serialNumber = serialNumber;
            }
            #endregion
            #region Properties
            /// <summary>
            /// True if there are no errors.
            /// </summary>
            public bool Success
            {
                // Success depends only on the error count; an empty redirect URL with no errors
                // still counts as success.
                get { return _errors.Count == 0; }
            }

            public string RedirectUrl
            {
                get { return _redirectUrl; }
            }

            public string SerialNumber
            {
                get { return _serialNumber; }
            }

            public string[] Errors
            {
                get { return _errors.ToArray(); }
            }
            #endregion
            #region Fields
            private readonly string _redirectUrl;
            private readonly List<string> _errors;
            private readonly string _serialNumber;

            private readonly XmlDocument _responseDocument;
            public XmlDocument ResponseDocument
            {
                get
                {
                    return _responseDocument;
                }
            }
            #endregion
        }
        #endregion

        #region class GoogleTransactionResponse
        /// <summary>
        /// Response object for Google Checkout transactions.
        /// </summary>
        public class GoogleTransactionResponse : PaymentResponse
        {
            /// <summary>
            /// Create blank instance.
            /// </summary>
            public GoogleTransactionResponse()
            {
                properties = new PropertyBag();
            }

            /// <summary>
            /// Create instance and process response information from the gateway's data format.
            /// </summary>
            /// <param name="responseString">Response string received from a web service for this service.</param>
            public GoogleTransactionResponse(string responseString)
            {
                properties = new PropertyBag(responseString);
            }

            /// <summary>
            /// Returns the success of the transaction. Only True if the transaction has been sucessfully completed.
            /// e.g. In Paypal, 'Pending' and 'Denied' transactions are not considered successful.
            /// </summary>
            public override bool IsSuccess
            {
                get { return ConvertEx.ToBool(properties.GetProperty("IsSuccess")); }
            }

            /// <summary>
            /// Obtain reason code for this transaction, if any (normally in failed transactions).
            /// </summary>
            public override string ReasonCode
            {
                get { return properties.GetProperty("ReasonCode"); }
            }

            /// <summary>
            /// Obtain reason text for this transaction, if any.
            /// </summary>
            public override string ReasonText
            {
                get { return properties.GetProperty("ReasonText"); }
            }

            /// <summary>
            /// Obtain approval code for this transaction, if any (normally in successful transactions).
            /// </summary>
            public override string ApprovalCode
            {
                get { return properties.GetProperty("ApprovalCode"); }
            }

            /// <summary>
            /// Obtain the Google Order Number.
            /// </summary>
            public string GoogleOrderNumber
            {
                get { return properties.GetProperty("GoogleOrderNo"); }
            }

            /// <summary>
            /// Obtain transaction id (useful if transaction was deferred and released later).
            /// </summary>
            public override string TransactionId
            {
                get { return properties.GetProperty("TransactionId"); }
            }

            /// <summary>
            /// Returns the Transaction Identifier # Property.
            /// </summary>
            public override string TrxIdentifierNo
            {
                get { return properties.GetProperty("TransactionIdentifierNo"); }
                // A null value is stored as empty, so the property is never set to null.
                set { properties.SetProperty("TransactionIdentifierNo", value ?? string.Empty); }
            }


            public override PropertyBag ResponseProperties
            {
                get { return properties; }
            }

            /// <summary>
            /// Produce response property string from current properties.
            /// </summary>
            /// <returns></returns>
            public override string SerializeResponseProperties()
            {
                return SerializePropertyBag(SerializationTypeName, properties);
            }

            /// <summary>
            /// Modify the object instance properties from a response string.
            /// </summary>
            /// <param name="data"></param>
            public override void DeserializeResponseProperties(string data)
            {
                properties = DeserializePropertyBag(data);
            }

            private PropertyBag properties;
        }
        #endregion

        public const string SerializationTypeName = "Evolution.PaymentServices.GoogleCheckoutService,Evolution.PaymentServices";
        public const string CheckoutSchemaNamespace = "http://checkout.google.com/schema/2";
        public const string SUBMIT_URL_Development = "https://sandbox.google.com/checkout";
        public const string SUBMIT_URL_Production = "https://checkout.google.com";

        private PropertyBag queryProperties;

        public GoogleCheckoutService() : base(ResourceFiles.GoogleCheckoutService.ServiceName)
        {
        }

        #region Overrides
        /// <summary>
        /// Does this service accept credit card payment?
        /// </summary>
        public override bool AcceptsCreditCard
        {
            get { return true; }
        }

        /// <summary>
        /// Does this service accept chequing/savings payment?
        /// </summary>
        public override bool AcceptsChecking
        {
            get { return false; }
        }

        /// <summary>
        /// Does this service accept debit card with issue no payment?
        /// </summary>
        public override bool AcceptsCardWithIssueNo
        {
            get { return false; }
        }

        /// <summary>
        /// Specifies whether this service supports deferred payment types.
        /// </summary>
        public override bool SupportsDeferredPayments
        {
            get { return true; }
        }

        /// <summary>
        /// Does this payment service support making a Partial or Full Credit Payments.
        /// </summary>
        public override bool SupportsPaymentCredit
        {
            get { return false; }
        }

        /// <summary>
        /// Does this payment service support voiding authorization or capture payments.
        /// </summary>
        public override bool SupportsPaymentVoid
        {
            get { return false; }
        }
        /// <summary>
        /// Keys for global configurations.
        /// </summary>
        public const string ConfigKey_MerchantID               = "GoogleCheckout.MerchantID";
        public const string ConfigKey_MerchantKey              = "GoogleCheckout.MerchantKey";
        public const string ConfigKey_DefaultCurrency          = "GoogleCheckout.DefaultCurrencyCode";
        public const string ConfigKey_UseTestService           = "GoogleCheckout.TestMode";
        public const string ConfigKey_MerchantCalculationUrl   = "GoogleCheckout.MerchantCalculationUrl";
        public const string ConfigKey_SetGoogleOrderNumberAsPO = "GoogleCheckout.SetGoogleNoAsPO";
        public const string ConfigKey_DefaultShippingCost      = "GoogleCheckout.DefaultShippingCost";
        // Optional: a server (scheme://host:port) that takes the API calls in place of Google's.
        public const string ConfigKey_ServerUrl                = "GoogleCheckout.ServerURL";

        /// <summary>
        /// Should the Google Order number be used as the PO number instead of the eSP order number?
        /// </summary>
        public bool ShouldSetGoogleOrderNoAsOrderPO
        {
            get
            {
                // Defaults to false when the setting is missing, so the shop's own order number
                // stays the PO.
                return GetConfigurationSetting(_settings, ConfigKey_SetGoogleOrderNumberAsPO, false);
            }
        }

        /// <summary>
        /// For IPaymentProfileService
        /// </summary>
        bool IPaymentProfileService.Enabled
        {
            get { return false; }
        }

        /// <summary>
        /// Set up the global settings that this service requires for validation.
        /// </summary>
        /// <returns></returns>
        protected override Dictionary<string, ConfigurationActionItem> ProvideValidationItems()
        {
            return new Dictionary<string, ConfigurationActionItem>(10)
            {
                { ConfigKey_MerchantID, new ConfigurationActionItem(ConfigKey_MerchantID, ConfigurationAction.Confirm, delegate(DataRow row){
                    row["PaymentServiceID"] = _paymentServiceId;
                })},
                { ConfigKey_MerchantKey, new ConfigurationActionItem(ConfigKey_MerchantKey, ConfigurationAction.Confirm, delegate(DataRow row){
                    row["PaymentServiceID"] = _paymentServiceId;
                })},
                { ConfigKey_DefaultCurrency, new ConfigurationActionItem(ConfigKey_DefaultCurrency, ConfigurationAction.Confirm, delegate(DataRow row){
                    row["PaymentServiceID"] = _paymentServiceId;
                })},
                { ConfigKey_SetGoogleOrderNumberAsPO, new ConfigurationActionItem(ConfigKey_SetGoogleOrderNumberAsPO, ConfigurationAction.Confirm, delegate(DataRow row){
                    row["PaymentServiceID"] = _paymentServiceId;
                })},
                { ConfigKey_UseTestService, new ConfigurationActionItem(ConfigKey_UseTestService, ConfigurationAction.Confirm, delegate(DataRow row){
                    row["PaymentServiceID"] = _paymentServiceId;
                })},
                { ConfigKey_MerchantCalculationUrl, new ConfigurationActionItem(ConfigKey_MerchantCalculationUrl, ConfigurationAction.Confirm, delegate(DataRow row){
                    row["PaymentServiceID"] = _paymentServiceId;
                })},
                { ConfigKey_DefaultShippingCost, new ConfigurationActionItem(ConfigKey_DefaultShippingCost, ConfigurationAction.Confirm, delegate(DataRow row){
                    row["PaymentServiceID"] = _paymentServiceId;
                })},

             };
        }

        /// <summary>
        /// Refreshes the local query properties with a blank set of name/value pairs.
        /// </summary>
        /// <returns></returns>
        public override PaymentService RefreshQueryProperties(string customArgs)
        {
            // Creates a fresh bag for each transaction. The Set methods fail with a null bag until
            // this has been called.
            queryProperties = new PropertyBag(15);
            _customArgs = customArgs ?? String.Empty;

            return this;
        }


        /// <summary>
        /// Provide a configuration table that contains the default configuration settings that this service supports.
        /// </summary>
        /// <returns></returns>
        public override DataTable CreateDefaultConfiguration()
        {
            DataTable configTable = CreateEmptyConfigurationTable();

            AddNewConfigurationRow(Guid.Empty, configTable, GoogleCheckoutService.ConfigKey_MerchantID, ResourceFiles.GoogleCheckoutService.SettingName_MerchantID, string.Empty);
            AddNewConfigurationRow(Guid.Empty, configTable, GoogleCheckoutService.ConfigKey_MerchantKey, ResourceFiles.GoogleCheckoutService.SettingName_MerchantKey, string.Empty);
            AddNewConfigurationRow(Guid.Empty, configTable, GoogleCheckoutService.ConfigKey_DefaultCurrency, ResourceFiles.GoogleCheckoutService.SettingName_DefaultCurrency, string.Empty);
            // New configurations start in test mode, so live charges need TestMode changed
            // explicitly.
            AddNewConfigurationRow(Guid.Empty, configTable, GoogleCheckoutService.ConfigKey_UseTestService, ResourceFiles.GoogleCheckoutService.SettingName_UseTestService, bool.TrueString, Evolution.API.Design.CustomDataTypes.YesNo);
            AddNewConfigurationRow(Guid.Empty, configTable, GoogleCheckoutService.ConfigKey_MerchantCalculationUrl, ResourceFiles.GoogleCheckoutService.SettingName_MerchantCalculationUrl, string.Empty);
            AddNewConfigurationRow(Guid.Empty, configTable, GoogleCheckoutService.ConfigKey_SetGoogleOrderNumberAsPO, ResourceFiles.GoogleCheckoutService.SettingName_SetGoogleOrderNumberAsPO, bool.FalseString, Evolution.API.Design.CustomDataTypes.YesNo);
            AddNewConfigurationRow(Guid.Empty, configTable, GoogleCheckoutService.ConfigKey_DefaultShippingCost, ResourceFiles.GoogleCheckoutService.SettingName_DefaultShippingCost, "0.00", Evolution.API.Design.CustomDataTypes.Currency);
            
            return configTable;
        }
        #endregion



        /// <summary>
        /// Store the information about the customer making the payment.
        /// </summary>
        /// <param name="firstName"></param>
        /// <param name="lastName"></param>
        /// <param name="phoneNumber"></param>
        /// <param name="email"></param>
        /// <returns>A reference to the current payment service instance to allow for fluent interface architecture.</returns>
        public override PaymentService SetCustomerInformation(string firstName, string lastName, string street, string street2, string city, string state, string country, string postal, string email, string phoneNumber)
        {
            queryProperties.SetProperty("Customer.FirstName", firstName)
                           .SetProperty("Customer.LastName", lastName)
                           .SetProperty("BillingAddress.Street1", street)
                           .SetProperty("BillingAddress.Street2", street2)
                           .SetProperty("BillingAddress.City", city)
                           .SetProperty("BillingAddress.State", state)
                           .SetProperty("BillingAddress.Postal", postal)
                           .SetProperty("BillingAddress.Country", country)
                           .SetProperty("Customer.Email", email);

            return this;
        }

        /// <summary>
        /// Store the information about the payment to be made by Credit Card.
        /// </summary>
        /// <param name="amount"></param>
        /// <param name="cardType"></param>
        /// <param name="cardHolder"></param>
        /// <param name="cardNumber"></param>
        /// <param name="expDate"></param>
        /// <param name="verificationCode"></param>
        /// <returns>A reference to the current payment service instance to allow for fluent interface architecture.</returns>

        public override PaymentService SetCreditCardPayment(decimal amount, Evolution.API.Design.CardTypes cardType, string cardHolder, string cardNumber, string expDate, string verificationCode)
        {
            queryProperties.SetProperty("Amount", amount.ToString(DecimalAmountFormatString))
                           .SetProperty("CreditCard.CardType", cardType.ToString())
                           .SetProperty("CreditCard.CardholderName", cardHolder)
                           .SetProperty("CreditCard.CardNumber", cardNumber)
                           .SetProperty("CreditCard.Expiry", expDate)
                           .SetProperty("CreditCard.CCV", verificationCode);

            return this;
        }

        /// <summary>
        /// Chequing payments are not supported by this service; the information is ignored.
        /// </summary>
        /// <returns>A reference to the current payment service instance to allow for fluent interface architecture.</returns>
        public override PaymentService SetChequingPayment(decimal amount, Evolution.API.Design.BankAccountType accountType, string bankName, string bankRoutingNo, string bankAccountNo, string accountHolderName)
        {
            return this;
        }

        /// <summary>
        /// Debit card with issue number payments are not supported by this service; the information is ignored.
        /// </summary>
        /// <param name="amount"></param>
        /// <param name="cardHolder"></param>
        /// <param name="cardNumber"></param>
        /// <param name="expDate"></param>
        /// <param name="verificationCode"></param>
        /// <param name="startDate"></param>
        /// <param name="issueNumber"></param>
        /// <returns>A reference to the current payment service instance to allow for fluent interface architecture.</returns>
        public override PaymentService SetCardWithIssueNoPayment(decimal amount, string cardHolder, string cardNumber, string expDate, string verificationCode, string startDate, string issueNumber)
        {
            return this;
        }


        #region Transaction Tracking Assertions

        /// <summary>
        /// Set any available transaction tracking meta-data. Leave any field empty/null to ignore.
        /// This should be an integers or a long/guid string depending upon the service. The correct data type can be determined by the service that will consume this payment object.
        /// This number needs to be supplied by the individuals performing the actual payment transaction. This number cannot be provided by the delegate class (i.e. Payment) that is using the interface.
        /// </summary>
        /// <param name="value">The value to set (can also be a Guid.)</param>
        public override PaymentService SetTrxIdentifierNumber(int value)
        {
            return SetTrxIdentifierNumber(value.ToString());
        }

        /// <summary>
        /// Set any available transaction tracking meta-data. Leave any field empty/null to ignore.
        /// This should be an integers or a long/guid string depending upon the service. The correct data type can be determined by the service that will consume this payment object.
        /// This number needs to be supplied by the individuals performing the actual payment transaction. This number cannot be provided by the delegate class (i.e. Payment) that is using the interface.
        /// </summary>
        /// <param name="value">The value to set (can also be a Guid.)</param>
        public override PaymentService SetTrxIdentifierNumber(string value)
        {
            queryProperties.SetProperty("TrxIdentifier", value);
            return this;
        }
        #endregion

        public override PaymentService SetCustomData(string value)
        {
            queryProperties.SetProperty("CustomData", value);
            return this;
        }

        public override PaymentService AppendCustomData(string value)
        {
            // If no CustomData exists yet, the indexer result concatenates as empty, so this
            // behaves like SetCustomData.
            queryProperties.SetProperty("CustomData", queryProperties["CustomData"]+value);
            return this;
        }

        /// <summary>
        /// Immediate payments are not supported by this service; a failure response is returned.
        /// </summary>
        public override PaymentResponse ExecutePayment()
        {
            return new BaseFailurePaymentResponse(ResourceFiles.GoogleCheckoutService.Exception_ExecutePaymentNotSupported);
        }


        /// <summary>
        /// Deferred payments are not executed directly by this service; a failure response is returned.
        /// </summary>
        /// <returns></returns>
        public override PaymentResponse ExecuteDeferredPayment()
        {
            return new BaseFailurePaymentResponse(ResourceFiles.GoogleCheckoutService.Exception_ExecuteDeferredPaymentNotSupported);
        }

        /// <summary>
        /// Asserts that all methods called up until this point were performed for a transaction that has no immediate effects (e.g. a deferred authorization only service such as Google Checkout).
        /// Execute the payment release with the information specified in the original transaction response.
        /// </summary>
        /// <param name="originalTrxResponse"></param>
        /// <returns>The transaction response to the current trx.</returns>
        public override PaymentResponse ExecuteReleaseTransaction(PaymentResponse originalTrxResponse)
        {
            //Obtain Google Order No. from the orig trx response.
            string googleOrderNo = originalTrxResponse.ResponseProperties.GetProperty("GoogleOrderNo");    
            if (Validation.Empty(googleOrderNo)) return new BaseFailurePaymentResponse(ResourceFiles.GoogleCheckoutService.Exception_CouldNotDetermineGoogleOrderNumberFromOrigTrx);

            //Determine the current order financial state to see if we're able to capture the funds for the order now.
            OrderFinancialStates currentState = (OrderFinancialStates) Enum.Parse(typeof(OrderFinancialStates), GetCurrentOrderFinancialState(googleOrderNo));

            //Are we in a financial state where we can capture the funds now?
            switch (currentState)
            {
                // Only REVIEWING, CHARGEABLE and CHARGED fall through to send charge-order. Any
                // other state returns a failure naming the localized state, and no request is
                // sent.
                case OrderFinancialStates.REVIEWING:
                case OrderFinancialStates.CHARGEABLE:
                case OrderFinancialStates.CHARGED:
                    break;
                default:
                    return new BaseFailurePaymentResponse(string.Format(ResourceFiles.GoogleCheckoutService.Exception_InvalidOrderStateForCapture, GetLocalizedFinacialState(currentState)));

            }

            //Build our request xml
            var requestXml = new StringBuilder();

            requestXml.Append("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
            // A positive Amount in the query property bag makes this a partial capture in the
            // configured currency, defaulting to USD. A missing bag or an amount of zero or less
            // sends a charge-order with no amount, which charges the full order.
            if (!Validation.Null(this.queryProperties) && ConvertEx.ToDecimal(queryProperties["Amount"]) > 0)
            {
                //Partial Capture.
                requestXml.AppendFormat("<charge-order xmlns=\"http://checkout.google.com/schema/2\" google-order-number=\"{0}\"><amount currency=\"{1}\">{2}</amount></charge-order>", googleOrderNo, GetConfigurationSetting(_settings, ConfigKey_DefaultCurrency, "USD"), queryProperties["Amount"]);
            }
            else
            {
                //Full Capture.
                requestXml.AppendFormat("<charge-order xmlns=\"http://checkout.google.com/schema/2\" google-order-number=\"{0}\"></charge-order>", googleOrderNo);
            }

            //Send the request to the Order Processing API.
            var responseXml = DoWebRequest(GetOrderProcessingAPIUrl(), requestXml.ToString());

            //Create namespace manager
            XmlNamespaceManager xmlnsManager = CreateNamespaceManager(responseXml);

            //Check response for Errors.
            XmlNodeList errorNodes = responseXml.DocumentElement.SelectNodes("gc:error-message", xmlnsManager);
            if (errorNodes != null && errorNodes.Count > 0)
            {
                var errorList = new StringBuilder();
                foreach (XmlNode errorNode in errorNodes)
                {
                    string errMsgVal = errorNode.GetNodeInnerText(string.Empty);
                    // Empty error messages are skipped, and non-empty ones are joined with CRLF
                    // separators.
                    if (!Validation.Empty(errMsgVal)) errorList.Append(errMsgVal, "\r\n", false);
                }

                return new BaseFailurePaymentResponse(errorList.ToString());
            }
            else
            {
                string serialNo = string.Empty;
                // The serial number of the charge reply becomes the TransactionId. ApprovalCode
                // records the requested state, because the charge itself completes asynchronously.
                if (responseXml.DocumentElement.Attributes["serial-number"] != null) serialNo = responseXml.DocumentElement.Attributes["serial-number"].Value;

                //Successful
                return new GoogleTransactionResponse(string.Format("GoogleOrderNo={0}&IsSuccess=true&TransactionId={1}&ApprovalCode={2}",
                    googleOrderNo, serialNo, "CHARGE_REQUESTED"));
            }
        }

        /// <summary>
        /// Execute the payment void with the information specified in the original transaction response.
        /// </summary>
        /// <param name="originalTrxResponse"></param>
        /// <returns>The transaction response to the current trx.</returns>
        public override PaymentResponse ExecuteVoidTransaction(PaymentResponse originalTrxResponse)
        {
            //Obtain Google Order No. from the orig trx response.
            string googleOrderNo = originalTrxResponse.ResponseProperties.GetProperty("GoogleOrderNo");
            if (Validation.Empty(googleOrderNo)) return new BaseFailurePaymentResponse(ResourceFiles.GoogleCheckoutService.Exception_CouldNotDetermineGoogleOrderNumberFromOrigTrx);

            //Determine the current order financial state.
            OrderFinancialStates currentState = (OrderFinancialStates)Enum.Parse(typeof(OrderFinancialStates), GetCurrentOrderFinancialState(googleOrderNo));

            //An order cannot be cancelled if it was cancelled by the google state or buyer.
            if (currentState == OrderFinancialStates.CANCELLED || currentState == OrderFinancialStates.CANCELLED_BY_GOOGLE) return new BaseFailurePaymentResponse(ResourceFiles.GoogleCheckoutService.Exception_GoogleOrderHasAlreadyBeenCancelled);

            return new BaseFailurePaymentResponse(ResourceFiles.GoogleCheckoutService.Exception_VoidGoogleOrderNotSupported);
        }

        /// <summary>
        /// Asserts that all methods called up until this point were performed for a transaction that has no immediate effects (e.g. a deferred authorization only service such as Google Checkout).
        /// Executes voiding the authorization for the specified transaction (equal to ExecuteVoidPayment() in this case).
        /// </summary>
        /// <returns></returns>
        public override PaymentResponse ExecuteVoidPreAuthorization(PaymentResponse originalTrxResponse)
        {
            return this.ExecuteVoidTransaction(originalTrxResponse);
        }

        /// <summary>
        /// Execute the payment credit with the information specified in the original transaction response.
        /// A credit usually refers to the refunding back of all or part of a completed payment to the original user.
        /// Partial Credit transactions can be performed multiple times upto and never exceeding, the total charged amount of the original transaction.
        /// </summary>
        /// <param name="originalTrxResponse"></param>
        /// <returns>The transaction response to the current trx.</returns>
        public override PaymentResponse ExecuteCredit(PaymentResponse originalTrxResponse)
        {
            //Obtain Google Order No. from the orig trx response.
            string googleOrderNo = originalTrxResponse.ResponseProperties.GetProperty("GoogleOrderNo");
            if (Validation.Empty(googleOrderNo)) return new BaseFailurePaymentResponse(ResourceFiles.GoogleCheckoutService.Exception_CouldNotDetermineGoogleOrderNumberFromOrigTrx);

            //Determine the current order financial state to see if we're able to issue a refund for the order now.
            //Only an order in the CHARGED state can have refunds.
            OrderFinancialStates currentState = (OrderFinancialStates)Enum.Parse(typeof(OrderFinancialStates), GetCurrentOrderFinancialState(googleOrderNo));

            //Are we in a financial state where we can refund the funds now?
            if (currentState != OrderFinancialStates.CHARGED)
            {
                return new BaseFailurePaymentResponse(string.Format(ResourceFiles.GoogleCheckoutService.Exception_InvalidOrderStateForRefund, GetLocalizedFinacialState(currentState)));
            }

            //Build our request xml
            var requestXml = new StringBuilder();

            requestXml.Append("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
            requestXml.AppendFormat("<refund-order xmlns=\"http://checkout.google.com/schema/2\" google-order-number=\"{0}\"><amount currency=\"{1}\">{2}</amount><reason>{3}</reason></refund-order>",
                googleOrderNo, GetConfigurationSetting(_settings, ConfigKey_DefaultCurrency, "USD"), queryProperties["Amount"], "Refund From Evolution");

            //Send the request to the Order Processing API.
            var responseXml = DoWebRequest(GetOrderProcessingAPIUrl(), requestXml.ToString());

            //Create namespace manager
            XmlNamespaceManager xmlnsManager = CreateNamespaceManager(responseXml);

            //Check response for Errors.
            XmlNodeList errorNodes = responseXml.DocumentElement.SelectNodes("gc:error-message", xmlnsManager);
            if (errorNodes != null && errorNodes.Count > 0)
            {
                var errorList = new StringBuilder();
                foreach (XmlNode errorNode in errorNodes)
                {
                    string errMsgVal = errorNode.GetNodeInnerText(string.Empty);
                    if (!Validation.Empty(errMsgVal)) errorList.Append(errMsgVal, "\r\n", false);
                }

                return new BaseFailurePaymentResponse(errorList.ToString());
            }
            else
            {
                string serialNo = string.Empty;
                if (responseXml.DocumentElement.Attributes["serial-number"] != null) serialNo = responseXml.DocumentElement.Attributes["serial-number"].Value;

                //Successful
                return new GoogleTransactionResponse(string.Format("GoogleOrderNo={0}&IsSuccess=true&TransactionId={1}&ApprovalCode={2}",
                    googleOrderNo, serialNo, "REFUND_REQUESTED"));
            }
        }

        protected override string ProvideQueryStringPostData() { return ""; }
        protected override PaymentResponse ParseServiceResponseString(string responseString)
        {
            return new GoogleTransactionResponse(responseString);
        }



        /// <summary>
        /// Test url - use to determine service status.
        /// </summary>
        /// <returns></returns>
        public string ServiceTest()
        {
            string result = String.Empty;

            using (WebClient wc = new WebClient())
            {
                //Specify Authorization header.
                wc.Headers.Add(HttpRequestHeader.Authorization, String.Format("Basic {0}", GetAuthorization(GetConfigurationSetting(_settings, GoogleCheckoutService.ConfigKey_MerchantID, string.Empty), GetConfigurationSetting(_settings, GoogleCheckoutService.ConfigKey_MerchantKey, string.Empty))));

                try
                {
                    result = wc.UploadString(GetServiceUrl() + "/api/checkout/v2/request/Merchant/" + GetConfigurationSetting(_settings, GoogleCheckoutService.ConfigKey_MerchantID, string.Empty), @"<hello xmlns=""http://checkout.google.com/schema/2""/>");
                }
                catch (WebException wEx)
                {
                    try
                    {
                        // A WebException without a response, for example a DNS failure, throws
                        // here, and the result becomes the exception text.
                        using (System.IO.StreamReader sr = new System.IO.StreamReader(wEx.Response.GetResponseStream()))
                        {
                            result = sr.ReadToEnd();
                        }
                    }
                    catch (Exception ex)
                    {
                        result = ex.ToString();
                    }
                }
            }

            return result;
        }

        #region url info
        //The https URLs that the Service Handler uses to communicate with Google Checkout are as follows:
        //Live    - https://checkout.google.com
        //Sandbox - https://sandbox.google.com/checkout

        /// <summary>
        /// Base url for Google Checkout Service.
        /// </summary>
        private string GetServiceUrl()
        {
            // Test mode is the default when the setting is absent, so requests go to the sandbox
            // unless TestMode is explicitly set to false.
            if (GetConfigurationSetting(_settings, ConfigKey_UseTestService, true))
            {
                //Sandbox mode.
                return OnServer(GetConfigurationSetting(_settings, ConfigKey_ServerUrl, string.Empty), GoogleCheckoutService.SUBMIT_URL_Development);
            }
            else
                return OnServer(GetConfigurationSetting(_settings, ConfigKey_ServerUrl, string.Empty), GoogleCheckoutService.SUBMIT_URL_Production);
        }

        /// <summary>
        /// Get service url for submitting checkout requests.
        /// </summary>
        /// <returns></returns>
        protected virtual string GetCheckoutUrl()
        {
            return String.Format("{0}/api/checkout/v2/merchantCheckout/Merchant/{1}", GetServiceUrl(), GetConfigurationSetting(_settings, GoogleCheckoutService.ConfigKey_MerchantID, string.Empty));
        }

        /// <summary>
        /// Get service url for submitting notification history request.
        /// </summary>
        /// <returns></returns>
        private string GetReportsUrl()
        {
            return String.Format("{0}/api/checkout/v2/reports/Merchant/{1}", GetServiceUrl(), GetConfigurationSetting(_settings, GoogleCheckoutService.ConfigKey_MerchantID, string.Empty));
        }

        /// <summary>
        /// Get service url for submitting order processing API requests.
        /// </summary>
        /// <returns></returns>
        private string GetOrderProcessingAPIUrl()
        {
            return String.Format("{0}/api/checkout/v2/request/Merchant/{1}", GetServiceUrl(), GetConfigurationSetting(_settings, GoogleCheckoutService.ConfigKey_MerchantID, string.Empty));
        }

        /// <summary>
        /// Gets Authorization string encoded as BASE64 from username and password.
        /// </summary>
        /// <param name="User"></param>
        /// <param name="Password"></param>
        /// <returns></returns>
        private static string GetAuthorization(string User, string Password)
        {
            UTF8Encoding encoder = new UTF8Encoding(false, true);
            // Builds HTTP Basic credentials from "MerchantID:MerchantKey". The encoder is set to
            // throw on invalid characters rather than substitute them.
            return Convert.ToBase64String(encoder.GetBytes(string.Format("{0}:{1}", User, Password)));
        }

        /// <summary>
        /// Create an XmlNamespaceManager for Google Checkout Schema.
        /// </summary>
        /// <param name="document"></param>
        /// <returns></returns>
        private static XmlNamespaceManager CreateNamespaceManager(XmlDocument document)
        {
            XmlNamespaceManager xmlnsManager = new XmlNamespaceManager(document.NameTable);
            xmlnsManager.AddNamespace("gc", GoogleCheckoutService.CheckoutSchemaNamespace);

            return xmlnsManager;
        }
        #endregion

        /// <summary>
        /// Build Google Checkout (merchant-checkout-flow) response.
        /// http://code.google.com/apis/checkout/developer/Google_Checkout_Redirect_UI_Guide.html
        /// </summary>
        /// <param name="order"></param>
        /// <param name="tempOrder"></param>
        /// <returns></returns>
        public GoogleCheckoutResponse ExecuteCheckout(Order order, bool tempOrder)
        {
            if (order == null) return new GoogleCheckoutResponse(string.Empty, string.Empty, new string[] { ResourceFiles.GoogleCheckoutService.Exception_OrderNullForCheckout });
            if (order.Details.Count == 0) return new GoogleCheckoutResponse(string.Empty, string.Empty, new string[] { ResourceFiles.GoogleCheckoutService.Exception_NoOrderItemsForCheckout });
            // A shipping method is required only for non-temporary orders that contain at least
            // one stocked, physical, non-drop-ship item.
            if (!tempOrder && order.Details.Where(od => !od.Product.CanSellWithoutInventory && od.Product.isProduct && !od.DropShip).Count() > 0 && !order.ShippingMethodID.HasValue)
                return new GoogleCheckoutResponse(string.Empty, string.Empty, new string[] { ResourceFiles.GoogleCheckoutService.Exception_NoShippingMethodForOrder });
            if (!order.PaymentTypeID.HasValue) return new GoogleCheckoutResponse(string.Empty, string.Empty, new string[] { ResourceFiles.GoogleCheckoutService.Exception_NoPaymentTypeSetForCheckout });

            //Either specify the default currency for this payment service or use the currency for the current company division.
            string currency = GetConfigurationSetting(_settings, ConfigKey_DefaultCurrency, string.Empty);
            // With no default currency configured, the currency comes from the country part of the
            // company division's address. Only us, ca, au and uk/gb are mapped, matched
            // case-insensitively, and any other value fails the checkout.
            if (Validation.Empty(currency))
            {
                //Determine the currency via the current attached company division's address.
                string countryName = Parse.Address(order.CompanyDivision.Address, AddressParts.Country);
                switch (countryName.ToLowerInvariant())
                {
                    case "us": currency = "USD"; break;
                    case "ca": currency = "CAD"; break;
                    case "au": currency = "AUD"; break;
                    case "uk":
                    case "gb": currency = "GBP"; break;

                    default:
                        return new GoogleCheckoutResponse(string.Empty, string.Empty, new string[] { ResourceFiles.GoogleCheckoutService.Exception_CurrencyCodeNotSetForService });
                }
            }

            //Obtain gateway url for receiving shipping information from Google API and Calculating Shipping Cost/Taxes
            string merchantCalculationUrl = GetConfigurationSetting(_settings, ConfigKey_MerchantCalculationUrl, string.Empty);
            if (Validation.Empty(merchantCalculationUrl))
            {
                return new GoogleCheckoutResponse(string.Empty, string.Empty, new string[] { ResourceFiles.GoogleCheckoutService.Exception_MissingMerchantCalculationUrl });
            }

            //If shipping needed, set the default shipping cost (need at least one item in the cart) - round away from 0.00
            decimal defaultShippingCost = Math.Abs(Math.Round(ConvertEx.ToDecimal(GetConfigurationSetting(_settings, ConfigKey_DefaultShippingCost, "0")), 2, MidpointRounding.AwayFromZero));

            //Build google checkout request information.
            XmlDocument xmlRequestContent = new GoogleCheckoutOrderRequestBuilder().BuildRequest(order, defaultShippingCost, currency, merchantCalculationUrl, tempOrder);

            //Send the request XML
            XmlDocument xmlResponse = DoWebRequest(GetCheckoutUrl(), "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" + xmlRequestContent.OuterXml);

            //Parse response respecting the google namespace
            XmlNamespaceManager xmlnsManager = CreateNamespaceManager(xmlResponse);

            string serialNumber = string.Empty;
            // A response root without a serial-number attribute throws NullReferenceException. It
            // is swallowed here, leaving the serial number empty.
            try { serialNumber = xmlResponse.DocumentElement.Attributes["serial-number"].Value; }
            catch { }

            XmlNodeList errorNodes = xmlResponse.DocumentElement.SelectNodes("gc:error-message", xmlnsManager);
            if (errorNodes != null && errorNodes.Count > 0)
            {
                var errorList = new List<string>();
                foreach (XmlNode errorNode in errorNodes)
                {
                    // Unlike the capture and refund paths, every error node is added, including
                    // empty ones. Any error node at all makes Success false.
                    errorList.Add(errorNode.NodeValue());
                }

                return new GoogleCheckoutResponse(serialNumber, string.Empty, errorList.ToArray(), xmlResponse);
            }
            else
            {
                // When there are no errors, the redirect-url node is read from the root element.
                // The checkout namespace must be mapped to the gc prefix to match it.
                return new GoogleCheckoutResponse(serialNumber, xmlResponse.DocumentElement.SelectSingleNode("gc:redirect-url", xmlnsManager).GetNodeInnerText(string.Empty), new string[0], xmlResponse);
            }
        }

        /// <summary>
        /// Performs GetOrderNotificationHistory request to the google payments service and returns a parsed xml response document.
        /// http://code.google.com/apis/checkout/developer/Google_Checkout_Notification_API.html
        /// </summary>
        /// <param name="startDate">Start of the period to report.</param>
        /// <param name="endDate">End of the period to report.</param>
        /// <returns>Parsed XmlDocument.</returns>
        public XmlDocument GetOrderNotificationHistory(DateTime startDate, DateTime endDate)
        {
            var requestDoc = new XmlDocument();

            XmlNamespaceManager xmlnsManager = new XmlNamespaceManager(requestDoc.NameTable);
            xmlnsManager.AddNamespace(string.Empty, GoogleCheckoutService.CheckoutSchemaNamespace);

            requestDoc.AppendChild(requestDoc.CreateElement("notification-history-request", GoogleCheckoutService.CheckoutSchemaNamespace));

            //Start/End Time.
            XmlNode startTimeNode = requestDoc.CreateElement("start-time", GoogleCheckoutService.CheckoutSchemaNamespace);
            // The "Z" is a literal, so the DateTime is formatted as-is. Callers must pass UTC
            // values or the reported window will be shifted.
            startTimeNode.InnerText = startDate.ToString("yyyy-MM-ddTHH:mm:ssZ");
            requestDoc.DocumentElement.AppendChild(startTimeNode);

            XmlNode endTimeNode = requestDoc.CreateElement("end-time", GoogleCheckoutService.CheckoutSchemaNamespace);
            endTimeNode.InnerText = endDate.ToString("yyyy-MM-ddTHH:mm:ssZ");
            requestDoc.DocumentElement.AppendChild(endTimeNode);

            return DoWebRequest(GetReportsUrl(), "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" + requestDoc.OuterXml);
        }

        /// <summary>
        /// Performs GetOrderNotificationHistory request to the google payments service and returns a parsed xml response document.
        /// http://code.google.com/apis/checkout/developer/Google_Checkout_Notification_API.html
        /// </summary>
        /// <param name="googleOrderNumber">The Google order number to report on.</param>
        /// <returns>Parsed XmlDocument.</returns>
        public XmlDocument GetOrderNotificationHistory(string googleOrderNumber)
        {
            return GetOrderNotificationHistory(googleOrderNumber, null);
        }

        /// <summary>
        /// Performs GetOrderNotificationHistory request to the google payments service and returns a parsed xml response document.
        /// http://code.google.com/apis/checkout/developer/Google_Checkout_Notification_API.html
        /// </summary>
        /// <param name="googleOrderNumber">The Google order number to report on.</param>
        /// <param name="notificationTypes">Optional notification types to filter results.</param>
        /// <returns>Parsed XmlDocument.</returns>
        public XmlDocument GetOrderNotificationHistory(string googleOrderNumber, params OrderNotificationType[] notificationTypes)
        {
            var requestDoc = new XmlDocument();

            XmlNamespaceManager xmlnsManager = new XmlNamespaceManager(requestDoc.NameTable);
            xmlnsManager.AddNamespace(string.Empty, GoogleCheckoutService.CheckoutSchemaNamespace);

            requestDoc.AppendChild(requestDoc.CreateElement("notification-history-request", GoogleCheckoutService.CheckoutSchemaNamespace));

            //Necessary field - Order Number
            XmlNode queryNode = requestDoc.CreateElement("order-numbers", GoogleCheckoutService.CheckoutSchemaNamespace);
            requestDoc.DocumentElement.AppendChild(queryNode);

            XmlNode orderNumberNode = requestDoc.CreateElement("google-order-number", GoogleCheckoutService.CheckoutSchemaNamespace);
            orderNumberNode.InnerText = googleOrderNumber;
            queryNode.AppendChild(orderNumberNode);


            //Notification Types.
            if (notificationTypes != null && notificationTypes.Length > 0)
            {
                XmlNode notificationTypesNode = requestDoc.CreateElement("notification-types", GoogleCheckoutService.CheckoutSchemaNamespace);
                requestDoc.DocumentElement.AppendChild(notificationTypesNode);

                for (int i = 0; i < notificationTypes.Length; i++)
                {
                    XmlNode notificationType = requestDoc.CreateElement("notification-type", GoogleCheckoutService.CheckoutSchemaNamespace);
                    // Enum names use underscores, but the API values use hyphens, so charge_amount
                    // is sent as "charge-amount".
                    notificationType.InnerText = notificationTypes[i].ToString().Replace("_", "-");
                    notificationTypesNode.AppendChild(notificationType);
                }
            }

            return DoWebRequest(GetReportsUrl(), "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" + requestDoc.OuterXml);
        }

        /// <summary>
        /// Determine order financial state by requesting order history.
        /// </summary>
        /// <param name="googleOrderNumber"></param>
        /// <returns></returns>
        public string GetCurrentOrderFinancialState(string googleOrderNumber)
        {
            var orderNotificationHistory = GetOrderNotificationHistory(googleOrderNumber);

            XmlNamespaceManager xmlnsManager = new XmlNamespaceManager(orderNotificationHistory.NameTable);
            xmlnsManager.AddNamespace("gc", GoogleCheckoutService.CheckoutSchemaNamespace);

            var mostRecentDate = DateTime.MinValue;
            string mostRecentMatch = string.Empty;

            var notificationList = orderNotificationHistory.SelectNodes("//gc:order-state-change-notification", xmlnsManager);
            // Picks the order-state-change notification with the latest timestamp, not the last
            // one in document order. An earlier entry with an equal timestamp wins because the
            // comparison is strictly greater. If no notification exists the result is an empty
            // string, and callers that pass it to Enum.Parse will throw.
            foreach (XmlNode notification in notificationList)
            {
                string financialState = notification.SelectSingleNode("gc:new-financial-order-state", xmlnsManager).GetNodeInnerText(string.Empty);
                DateTime timestamp = notification.SelectSingleNode("gc:timestamp", xmlnsManager).GetNodeInnerText(string.Empty).ToDate();

                // The first notification seeds the running maximum whatever its timestamp, so even
                // a timestamp that converts to DateTime.MinValue is still recorded.
                if (Validation.Empty(mostRecentMatch))
                {
                    mostRecentMatch = financialState;
                    mostRecentDate = timestamp;
                }
                else
                {
                    if (timestamp > mostRecentDate)
                    {
                        mostRecentMatch = financialState;
                        mostRecentDate = timestamp;
                    }
                }
            }

            return mostRecentMatch;
        }

        /// <summary>
        /// Update Google wtih the order number (i.e. our Order.OrderNumber) so that google can help us track orders.
        /// </summary>
        /// <param name="orderNumber"></param>
        /// <param name="googleOrderNumber"></param>
        /// <returns></returns>
        public bool UpdateGoogleWithOrderNumber(string orderNumber, string googleOrderNumber)
        {
            string addMOrderRequest = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" +
            "<add-merchant-order-number xmlns=\"http://checkout.google.com/schema/2\" " +
            "google-order-number=\"" + googleOrderNumber + "\">" +
            "<merchant-order-number>" + System.Web.HttpUtility.HtmlEncode(orderNumber) + "</merchant-order-number>" +
            "</add-merchant-order-number>";

            var response = DoWebRequest(GetOrderProcessingAPIUrl(), addMOrderRequest);

            //Create namespace manager
            XmlNamespaceManager xmlnsManager = CreateNamespaceManager(response);

            //Check response for Errors.
            XmlNodeList errorNodes = response.DocumentElement.SelectNodes("gc:error-message", xmlnsManager);
            if (errorNodes != null && errorNodes.Count > 0)
            {
                return false;
            }
            else
                return true;
        }

        private XmlDocument DoWebRequest(string url, string request)
        {
            XmlDocument responseXmlDocument = null;

            using (WebClient wc = new WebClient())
            {
                //Ensure this webclient is UTF8 encoded.
                wc.Encoding = new UTF8Encoding(false);

                //Specify Authorization header.
                wc.Headers.Add(HttpRequestHeader.Authorization, String.Format("Basic {0}", GetAuthorization(GetConfigurationSetting(_settings, GoogleCheckoutService.ConfigKey_MerchantID, string.Empty), GetConfigurationSetting(_settings, GoogleCheckoutService.ConfigKey_MerchantKey, string.Empty))));

                // Any non-WebException thrown here, such as an XmlException from an unparseable
                // success body, is not caught and reaches the caller.
                try
                {
                    responseXmlDocument = new XmlDocument();
                    // Clearing the resolver stops the parser fetching external DTDs or entities
                    // named in the response.
                    responseXmlDocument.XmlResolver = null;
                    responseXmlDocument.Load(new System.IO.StringReader(wc.UploadString(url, request)));
                }
                catch (WebException wEx)
                {
                    try
                    {
                        responseXmlDocument = new XmlDocument();
                        responseXmlDocument.XmlResolver = null;
                        responseXmlDocument.Load(wEx.Response.GetResponseStream());
                    }
                    catch (Exception ex)
                    {
                        string simulatedXml = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" +
                        "<error xmlns=\"http://checkout.google.com/schema/2\" serial-number=\"" + Guid.Empty + "\">" +
                        "<error-message>" + ex.ToString() + "</error-message>" +
                        "</error>";

                        responseXmlDocument.Load(new System.IO.StringReader(simulatedXml));
                    }
                }
            }

            return responseXmlDocument;
        }

        /// <summary>
        /// Get the localized description of an order financial state.
        /// </summary>
        /// <param name="state"></param>
        /// <returns></returns>
        private string GetLocalizedFinacialState(OrderFinancialStates state)
        {
            switch (state)
            {
                case OrderFinancialStates.REVIEWING: return ResourceFiles.GoogleCheckoutService.EnumDescription_OrderFinancialState_Reviewing;
                case OrderFinancialStates.CHARGEABLE: return ResourceFiles.GoogleCheckoutService.EnumDescription_OrderFinancialState_Chargeable;
                case OrderFinancialStates.CHARGING: return ResourceFiles.GoogleCheckoutService.EnumDescription_OrderFinancialState_Charging;
                case OrderFinancialStates.CHARGED: return ResourceFiles.GoogleCheckoutService.EnumDescription_OrderFinancialState_Charged;
                case OrderFinancialStates.PAYMENT_DECLINED: return ResourceFiles.GoogleCheckoutService.EnumDescription_OrderFinancialState_PaymentDeclined;
                case OrderFinancialStates.CANCELLED: return ResourceFiles.GoogleCheckoutService.EnumDescription_OrderFinancialState_Cancelled;
                case OrderFinancialStates.CANCELLED_BY_GOOGLE: return ResourceFiles.GoogleCheckoutService.EnumDescription_OrderFinancialState_CancelledByGoogle;
                case OrderFinancialStates.CHARGE_REQUESTED: return ResourceFiles.GoogleCheckoutService.EnumDescription_OrderFinancialState_ChargeRequested;
                case OrderFinancialStates.REFUND_REQUESTED: return ResourceFiles.GoogleCheckoutService.EnumDescription_OrderFinancialState_RefundRequested;
                // Reached only for a value outside the declared enum members, such as a cast
                // integer.
                default: throw new ArgumentException(ResourceFiles.GoogleCheckoutService.Exception_UnknownOrderFinancialState);
            }
        }


        #region IPaymentProfileService Members
        /// <summary>
        /// Not Supported.
        /// </summary>
        /// <param name="order"></param>
        /// <param name="profileID"></param>
        /// <param name="ccv"></param>
        /// <returns></returns>
        public override IPaymentResponse ProcessPayment(Order order, Guid profileID, string ccv, Guid paymentTypeID, bool authorizeOnly)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Not Supported.
        /// </summary>
        /// <param name="payment"></param>
        /// <param name="profileID"></param>
        /// <param name="ccv"></param>
        /// <returns></returns>
        public override IPaymentResponse ProcessPayment(Payment payment, Guid profileID, string ccv, Guid paymentTypeID, bool authorizeOnly)
        {
            throw new NotSupportedException();
        }
        #endregion

    }
}
