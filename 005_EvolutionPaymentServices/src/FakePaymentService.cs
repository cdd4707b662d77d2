using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Caltanex;
using Evolution.API.Design;
namespace Evolution.PaymentServices {
    /// <summary>Implements a fake payment service intended for testing that can be used to mimic the behaviour of an online payment transaction.</summary>
    public class FakePaymentService : PaymentService {
        #region FakePaymentResponse nested class

        public class FakePaymentResponse : PaymentResponse, API.IPaymentResponse {
            public FakePaymentResponse() : this(new PropertyBag()) {}
            public FakePaymentResponse(string responseString) : this(new PropertyBag(responseString)) {}
            string _responseString = string.Empty;
            /// <summary>
            /// A null bag is replaced by an empty one, so the property getters never read from
            /// null.
            /// </summary>
            public FakePaymentResponse(PropertyBag responseProperties) {
                _properties = responseProperties;
                if (Validation.Null(_properties))
                    _properties = new PropertyBag();
            }
            PropertyBag _properties = null;

            /// <summary>
            /// Reads the "Success" key written by SetResultProperties, or seeded by the Execute
            /// methods.
            /// </summary>
            public override bool IsSuccess { get { return ConvertEx.ToBool(_properties["Success"]); } }
            public override string ReasonCode { get { return _properties["ReasonCode"]; } }
            public override string ReasonText { get { return _properties["ReasonText"]; } }
            public override string ApprovalCode { get { return _properties["ApprovalCode"]; } }

            public override string TransactionId { get { return _properties["TransactionId"]; } }
            public override string TrxIdentifierNo {
                get { return _properties["t_trxNo"]; }
                // A null value is stored as an empty string.
                set { _properties.SetProperty("t_trxNo", (value ?? string.Empty)); }
            }
            public override PropertyBag ResponseProperties { get { return _properties; } }
            public override string SerializeResponseProperties() {
                // The name passed is that of the outer service type, not of this response class.
                return SerializePropertyBag(PaymentService.GetQualifiedBaseTypeName(typeof(FakePaymentService)), _properties);
            }
            public override void DeserializeResponseProperties(string data) {
                // Replaces the whole bag, so properties set earlier, including t_trxNo, are lost.
                _properties = DeserializePropertyBag(data);
            }
        }
        #endregion

        /// <summary>
        /// True by default, so until SetChequingPayment is called, ExecutePayment and
        /// ExecuteUnlinkedCredit run the card checks.
        /// </summary>
        bool _isCreditCardPayment = true;        
        public FakePaymentService() : base(ResourceFiles.FakePaymentService.ServiceName) {}

        /// <summary>Gets a value indicating whether this service supports credit card orders in the current configuration.</summary>
        /// <value><c>true</c> if this service supports credit card orders in the current configuration; otherwise, <c>false</c>.</value>
        public override bool AcceptsCreditCard { get { return GetConfigurationSetting(_settings, "acceptsCreditCard", true); } }

        /// <summary>Gets a value indicating whether this service accepts checks as a payment method.</summary>
        /// <value><c>true</c> if this service accepts checks as a payment method; otherwise, <c>false</c>.</value>
        public override bool AcceptsChecking { get { return GetConfigurationSetting(_settings, "acceptsChecking", true); } }

        /// <summary>Gets a value indicating whether this instance accepts card with issue no.</summary>
        /// <value>
        /// 	<c>true</c> if this instance accepts card with issue no; otherwise, <c>false</c>.
        /// </value>
        public override bool AcceptsCardWithIssueNo { get { return GetConfigurationSetting(_settings, "acceptsDebitCreditCardsWithIssueNo", true); } }

        /// <summary>Gets a value indicating whether this service supports the preauth/delay-capture nature of payments.</summary>
        /// <value><c>true</c> if this service supports preauth/delay-capture nature of payments; otherwise, <c>false</c>.</value>
        public override bool SupportsDeferredPayments { get { return GetConfigurationSetting(_settings, "supportsDeferredPayments", true); } }

        /// <summary>Gets a value indicating whether this service supports the crediting of a payment.</summary>
        /// <value><c>true</c> if this service supports the crediting of a payment; otherwise, <c>false</c>.</value>
        public override bool SupportsPaymentCredit { get { return GetConfigurationSetting(_settings, "supportsPaymentCredit", true); } }

        /// <summary>Gets a value indicating whether this service supports unlinked transaction crediting.</summary>
        /// <value><c>true</c> if this service supports unlinked transaction crediting; otherwise, <c>false</c>.</value>
        public override bool SupportsUnlinkedCredit { get { return GetConfigurationSetting(_settings, "supportsUnlinkedCredit", true); } }

        /// <summary>Gets a value indicating whether this service supports the voiding of a payment.</summary>
        /// <value><c>true</c> if this service supports the voiding of a payment; otherwise, <c>false</c>.</value>
        public override bool SupportsPaymentVoid { get { return GetConfigurationSetting(_settings, "supportsPaymentVoid", true); } }

        /// <summary>Gets or sets a value indicating whether the credit card numbers will be validated.</summary>
        /// <value><c>true</c> if credit card numbers are validated; otherwise, <c>false</c>.</value>
        public bool ValidateCreditcardNumbers { get { return GetConfigurationSetting(_settings, "validateCreditcardNumbers", true); } }

        /// <summary>Gets a value indicating whether to consider payment settled after 24hrs.</summary>
        /// <value><c>true</c> if a transaction should be assumed to be settled after 24hrs have passed; otherwise, <c>false</c>.</value>
        public bool ConsiderPaymentSettledAfter24hrs { get { return GetConfigurationSetting(_settings, "settleAfter24Hours", true); } }

        /// <summary>Gets the maximum duration to void a payment.</summary>
        /// <value>The max duration to void a payment.</value>
        public TimeSpan MaxDurationToVoidPayment {
            get {
                // The setting is stored as free text (String type in CreateDefaultConfiguration),
                // so any exception while converting falls back to 30 days. Fractional values work:
                // "1.5" gives 36 hours.
                string vals = GetConfigurationSetting(_settings, "maxVoidDurationInDays", "30");
                try {
                    return TimeSpan.FromDays(ConvertEx.ToDouble(vals));
                }
                catch {
                    return TimeSpan.FromDays(30);
                }
            }
        }

        /// <summary>Returns a new dictionary containing ConfigurationActionItem instances that can be used to validate the service configuration.</summary>
        protected override Dictionary<string, ConfigurationActionItem> ProvideValidationItems() {
            // Each key must match a key written by CreateDefaultConfiguration and read by a
            // property above. Every delegate stamps this service's id onto the row being
            // confirmed.
            return new Dictionary<string, ConfigurationActionItem> {
				{"acceptsCreditCard" , new ConfigurationActionItem("acceptsCreditCard", ConfigurationAction.Confirm,
					delegate(DataRow row){row["PaymentServiceID"]=_paymentServiceId;})},
				{"acceptsChecking" , new ConfigurationActionItem("acceptsChecking", ConfigurationAction.Confirm,
					delegate(DataRow row){row["PaymentServiceID"]=_paymentServiceId;})},
                {"acceptsDebitCreditCardsWithIssueNo" , new ConfigurationActionItem("acceptsDebitCreditCardsWithIssueNo", ConfigurationAction.Confirm,
					delegate(DataRow row){row["PaymentServiceID"]=_paymentServiceId;})},
				{"supportsDeferredPayments" , new ConfigurationActionItem("supportsDeferredPayments", ConfigurationAction.Confirm,
					delegate(DataRow row){row["PaymentServiceID"]=_paymentServiceId;})},
				{"supportsPaymentCredit" , new ConfigurationActionItem("supportsPaymentCredit", ConfigurationAction.Confirm,
					delegate(DataRow row){row["PaymentServiceID"]=_paymentServiceId;})},
				{"supportsPaymentVoid" , new ConfigurationActionItem("supportsPaymentVoid", ConfigurationAction.Confirm,
					delegate(DataRow row){row["PaymentServiceID"]=_paymentServiceId;})},
				{"validateCreditcardNumbers" , new ConfigurationActionItem("validateCreditcardNumbers", ConfigurationAction.Confirm,
					delegate(DataRow row){row["PaymentServiceID"]=_paymentServiceId;})},
				{"settleAfter24Hours" , new ConfigurationActionItem("settleAfter24Hours", ConfigurationAction.Confirm,
					delegate(DataRow row){row["PaymentServiceID"]=_paymentServiceId;})},
				{"maxVoidDurationInDays" , new ConfigurationActionItem("maxVoidDurationInDays", ConfigurationAction.Confirm,
					delegate(DataRow row){row["PaymentServiceID"]=_paymentServiceId;})},	
                {"supportsUnlinkedCredit" , new ConfigurationActionItem("supportsUnlinkedCredit", ConfigurationAction.Confirm,
					delegate(DataRow row){row["PaymentServiceID"]=_paymentServiceId;})},	

                {ConfigKey_EnablePaymentProfiles , new ConfigurationActionItem(ConfigKey_EnablePaymentProfiles, ConfigurationAction.Confirm,
					delegate(DataRow row){row["PaymentServiceID"]=_paymentServiceId;})},
			};
        }

        /// <summary>Gets a new DataTable instance that can be used to create a new service configuration instance in the database.</summary>
        public override DataTable CreateDefaultConfiguration() {
            // The defaults match the fallbacks the property getters use: true for every switch and
            // "30" for the void window. Payment profiles start switched off (False).
            DataTable dt = CreateEmptyConfigurationTable();

            AddNewConfigurationRow(_paymentServiceId, dt, "acceptsCreditCard", ResourceFiles.FakePaymentService.SettingName_AcceptsCreditCard, bool.TrueString, CustomDataTypes.YesNo, true);
            AddNewConfigurationRow(_paymentServiceId, dt, "acceptsChecking", ResourceFiles.FakePaymentService.SettingName_AcceptsChecks, bool.TrueString, CustomDataTypes.YesNo, true);
            AddNewConfigurationRow(_paymentServiceId, dt, "acceptsDebitCreditCardsWithIssueNo", ResourceFiles.FakePaymentService.SettingName_AcceptsDebitCardsWithIssueNo, bool.TrueString, CustomDataTypes.YesNo, true);
            AddNewConfigurationRow(_paymentServiceId, dt, "supportsDeferredPayments", ResourceFiles.FakePaymentService.SettingName_SupportsDeferred, bool.TrueString, CustomDataTypes.YesNo, true);
            AddNewConfigurationRow(_paymentServiceId, dt, "supportsPaymentCredit", ResourceFiles.FakePaymentService.SettingName_SupportsCrediting, bool.TrueString, CustomDataTypes.YesNo, true);
            AddNewConfigurationRow(_paymentServiceId, dt, "supportsPaymentVoid", ResourceFiles.FakePaymentService.SettingName_SupportsVoid, bool.TrueString, CustomDataTypes.YesNo, true);
            AddNewConfigurationRow(_paymentServiceId, dt, "validateCreditcardNumbers", ResourceFiles.FakePaymentService.SettingName_ValidateCreditCardNumbers, bool.TrueString, CustomDataTypes.YesNo, true);
            AddNewConfigurationRow(_paymentServiceId, dt, "settleAfter24Hours", ResourceFiles.FakePaymentService.SettingName_SettledAfter24hrs, bool.TrueString, CustomDataTypes.YesNo, true);
            AddNewConfigurationRow(_paymentServiceId, dt, "maxVoidDurationInDays", ResourceFiles.FakePaymentService.SettingName_MaxVoidDuration, "30", CustomDataTypes.String, true);
            AddNewConfigurationRow(_paymentServiceId, dt, "supportsUnlinkedCredit", ResourceFiles.FakePaymentService.SettingName_SupportsUnlinkedCredit, bool.TrueString, CustomDataTypes.YesNo, true);

            AddNewConfigurationRow(_paymentServiceId, dt, ConfigKey_EnablePaymentProfiles, ResourceFiles.FakePaymentService.SettingName_EnablePaymentProfiles, bool.FalseString, CustomDataTypes.YesNo, true);

            return dt;
        }

        /// <summary>Sets the customer information.</summary>
        /// <param name="firstName">Customer's first name.</param>
        /// <param name="lastName">Customer's last name / company name.</param>
        /// <param name="street">Street line 1 of customer's address.</param>
        /// <param name="street2">Street line 2 of customer's address.</param>
        /// <param name="city">City where customer is located.</param>
        /// <param name="state">State where customer is located.</param>
        /// <param name="country">Country where customer is located.</param>
        /// <param name="postal">Postal code of customer's location.</param>
        /// <param name="email">Email of customer.</param>
        /// <param name="phoneNumber">Customer's phone number.</param>
        public override PaymentService SetCustomerInformation(string firstName, string lastName, string street, string street2, string city, string state, string country, string postal, string email, string phoneNumber) {
            _queryPropertyBag.SetProperty("t_first_name", firstName)
				.SetProperty("t_last_name", lastName)
				.SetProperty("t_street", street)
				.SetProperty("t_street2", street2)
				.SetProperty("t_city", city)
				.SetProperty("t_state", state)
                .SetProperty("t_country", country)
				.SetProperty("t_postal", postal)
				.SetProperty("t_email", email)
				.SetProperty("t_phoneNumber", phoneNumber);
            return this;
        }

        /// <summary>Sets the payment to be made by credit card.</summary>
        /// <param name="amount">The amount being paid.</param>
        /// <param name="cardType">Type of the card.</param>
        /// <param name="cardHolder">The card holder's name.</param>
        /// <param name="cardNumber">The credit card number.</param>
        /// <param name="expDate">The expiry date of the card (in format MMYY).</param>
        /// <param name="verificationCode">The card verification code (CVV2 / AVS).</param>
        public override PaymentService SetCreditCardPayment(decimal amount, CardTypes cardType, string cardHolder, string cardNumber, string expDate, string verificationCode) {
            // Throws before the bag is touched, so a refused call leaves any earlier payment data
            // in place.
            if (!(AcceptsCreditCard))
                throw new NotSupportedException(ResourceFiles.Common.Exception_CreditCardPaymentsNotSupported);
            // The amount is stored as text using DecimalAmountFormatString. ExecutePayment parses
            // it back with ConvertEx.ToDecimal.
            _queryPropertyBag.SetProperty("t_amount", amount.ToString(DecimalAmountFormatString))
				.SetProperty("t_cardholder", cardHolder)
				.SetProperty("t_cardNumber", cardNumber)
				.SetProperty("t_expDate", expDate)
				.SetProperty("t_verificationCode", verificationCode);
            // Removes bank fields, issue number and start date left by an earlier
            // SetChequingPayment or SetCardWithIssueNoPayment call. The copied response and the
            // checks then see only this card's data.
            _queryPropertyBag.RemoveProperty("t_accountType");
            _queryPropertyBag.RemoveProperty("t_bankName");
            _queryPropertyBag.RemoveProperty("t_bankRoutingNo");
            _queryPropertyBag.RemoveProperty("t_bankAccountNo");
            _queryPropertyBag.RemoveProperty("t_accountHolderName");
            _queryPropertyBag.RemoveProperty("t_issueNo");
            _queryPropertyBag.RemoveProperty("t_startDate");
			_isCreditCardPayment = true;
			return this;
        }

        /// <summary>Sets the payment to be made by checking.</summary>
        /// <param name="amount">The amount being paid.</param>
        /// <param name="accountType">Type of the account.</param>
        /// <param name="bankName">The name of the bank where the account is held.</param>
        /// <param name="bankRoutingNo">The bank routing no / Transit routing code.</param>
        /// <param name="bankAccountNo">The bank account no.</param>
        /// <param name="accountHolderName">The name of the bank account holder.</param>
        public override PaymentService SetChequingPayment(decimal amount, BankAccountType accountType, string bankName, string bankRoutingNo, string bankAccountNo, string accountHolderName) {
            // Throws before the bag is touched, so a refused call leaves any earlier payment data
            // in place.
            if (!(AcceptsChecking))
                throw new NotSupportedException(ResourceFiles.Common.Exception_CheckingPaymentsNotSupported);
            _queryPropertyBag.SetProperty("t_amount", amount.ToString(DecimalAmountFormatString))
				.SetProperty("t_accountType", accountType.ToString())
				.SetProperty("t_bankName", bankName)
				.SetProperty("t_bankRoutingNo", bankRoutingNo)
				.SetProperty("t_bankAccountNo", bankAccountNo)
				.SetProperty("t_accountHolderName", accountHolderName);
            // Removes card fields so they cannot mix with the bank data. The flag switches the
            // payment checks to the bank codes 100-104.
            _queryPropertyBag.RemoveProperty("t_cardholder");
            _queryPropertyBag.RemoveProperty("t_cardNumber");
            _queryPropertyBag.RemoveProperty("t_expDate");
            _queryPropertyBag.RemoveProperty("t_verificationCode");
            _queryPropertyBag.RemoveProperty("t_issueNo");
            _queryPropertyBag.RemoveProperty("t_startDate");
			_isCreditCardPayment = false;
			return this;
        }

        /// <summary>Sets the credit card payment information using issue number.</summary>
        /// <param name="amount">The amount.</param>
        /// <param name="cardHolder">The card holder.</param>
        /// <param name="cardNumber">The card number.</param>
        /// <param name="expDate">The exp date.</param>
        /// <param name="verificationCode">The verification code.</param>
        /// <param name="startDate">The start date</param>
        /// <param name="issueNumber">The issue number.</param>
        public override PaymentService SetCardWithIssueNoPayment(decimal amount, string cardHolder, string cardNumber, string expDate, string verificationCode, string startDate, string issueNumber) {
            // Throws before the bag is touched, so a refused call leaves any earlier payment data
            // in place.
            if (!(AcceptsCardWithIssueNo))
                throw new NotSupportedException(ResourceFiles.Common.Exception_CardsWithIssueNumbersNotSupported);
            _queryPropertyBag.SetProperty("t_amount", amount.ToString(DecimalAmountFormatString))
                .SetProperty("t_cardholder", cardHolder)
                .SetProperty("t_cardNumber", cardNumber)
                .SetProperty("t_expDate", expDate)
                .SetProperty("t_verificationCode", verificationCode)
                .SetProperty("t_issueNo", issueNumber)
                .SetProperty("t_startDate", startDate);
            // Card fields are overwritten here rather than removed. The flag is set true so the
            // card checks apply; ExecutePayment does not check the issue number or start date.
            _queryPropertyBag.RemoveProperty("t_accountType");
            _queryPropertyBag.RemoveProperty("t_bankName");
            _queryPropertyBag.RemoveProperty("t_bankRoutingNo");
            _queryPropertyBag.RemoveProperty("t_bankAccountNo");
            _queryPropertyBag.RemoveProperty("t_accountHolderName");
            _isCreditCardPayment = true;
            
            return this;
        }

        /// <summary>Sets the transaction identifier no.</summary>
        /// <param name="value">The transaction id number.</param>
        public override PaymentService SetTrxIdentifierNumber(int value) {
            return SetTrxIdentifierNumber(value.ToString());
        }

        /// <summary>Sets the transaction identifier no.</summary>
        /// <param name="value">The transaction id number.</param>
        public override PaymentService SetTrxIdentifierNumber(string value) {
            // Stored in the request bag, so ExecutePayment and ExecuteUnlinkedCredit copy it into
            // their responses.
            _queryPropertyBag.SetProperty("t_trxNo", value);
            return this;
        }

        /// <summary>Sets the custom data for the payment transaction.</summary>
        /// <param name="value">The custom data.</param>
        public override PaymentService SetCustomData(string value) {
            _queryPropertyBag.SetProperty("t_custom", value);
            return this;
        }

        /// <summary>Appends to custom data for the payment transaction.</summary>
        /// <param name="value">The custom data.</param>
        public override PaymentService AppendCustomData(string value) {
            // Appends to the stored text. When no custom data was set and the indexer yields null
            // or an empty string, the result is just value.
            return SetCustomData(_queryPropertyBag["t_custom"] + value);
        }

        /// <summary>Executes the payment.</summary>
        /// <returns>Returns a new PaymentResponse object using the response received from the service.</returns>
        public override PaymentResponse ExecutePayment() {
            // One transaction id is made per call and passed to every SetResultProperties call
            // below. Whichever failure or approval is recorded last, the response carries this
            // same id.
            string transactionId = Guid.NewGuid().ToString("N");
            PropertyBag response = new PropertyBag();
            // Copies the request into the response, leaving out the listed card and bank keys,
            // which are matched by name ignoring case. Every other key, such as t_amount, the
            // customer fields, t_trxNo and t_custom, is copied as it stands.
            foreach (KeyValuePair<string, string> keyPair in _queryPropertyBag) {
                if (!keyPair.Key.Equals("t_cardholder", StringComparison.InvariantCultureIgnoreCase)
                    && !keyPair.Key.Equals("t_cardNumber", StringComparison.InvariantCultureIgnoreCase)
                    && !keyPair.Key.Equals("t_expDate", StringComparison.InvariantCultureIgnoreCase)
                    && !keyPair.Key.Equals("t_verificationCode", StringComparison.InvariantCultureIgnoreCase)
                    && !keyPair.Key.Equals("t_accountType", StringComparison.InvariantCultureIgnoreCase)
                    && !keyPair.Key.Equals("t_bankName", StringComparison.InvariantCultureIgnoreCase)
                    && !keyPair.Key.Equals("t_bankRoutingNo", StringComparison.InvariantCultureIgnoreCase)
                    && !keyPair.Key.Equals("t_bankAccountNo", StringComparison.InvariantCultureIgnoreCase)
                    && !keyPair.Key.Equals("t_accountHolderName", StringComparison.InvariantCultureIgnoreCase))
                    response.SetProperty(keyPair.Key, keyPair.Value);
            }
            // Seeded true so each check can overwrite it with a failure. Codes 1-5 cover card
            // data, 100-104 bank data and 200 the amount. Within each else-if chain only the first
            // failing check is reported.
            response["Success"] = bool.TrueString;
            // This flag comes from the last Set*Payment call. It defaults to true, so without such
            // a call the card checks run.
            if (_isCreditCardPayment) {
                if (Validation.Empty(_queryPropertyBag["t_cardholder"])) {
                    SetResultProperties(false, "1", ResourceFiles.FakePaymentService.Missing_CardholderName, string.Empty, transactionId, response);
                }
                else if (Validation.Empty(_queryPropertyBag["t_cardNumber"])) {
                    SetResultProperties(false, "2", ResourceFiles.FakePaymentService.Missing_CreditCardNumber, string.Empty, transactionId, response);
                }
                else if (Validation.Empty(_queryPropertyBag["t_expDate"])) {
                    SetResultProperties(false, "3", ResourceFiles.FakePaymentService.Missing_CreditCardExpiry, string.Empty, transactionId, response);
                }
                else if (ValidateCreditcardNumbers) {
                    Validation.CardTypes? inferredType = Validation.DetermineCreditCardType(_queryPropertyBag["t_cardNumber"]);
                    if (inferredType != null) {
                        if (!Validation.CreditCardNo(_queryPropertyBag["t_cardNumber"], inferredType.Value))
                            SetResultProperties(false, "4", ResourceFiles.Common.Exception_InvalidCreditCardNumber, string.Empty, transactionId, response);
                    }
                    else {
                        SetResultProperties(false, "5", ResourceFiles.Common.Exception_UnableToDetermineCreditCardType, string.Empty, transactionId, response);
                    }
                }
            }
            else {
                if (Validation.Empty(_queryPropertyBag["t_accountType"])) {
                    SetResultProperties(false, "100", ResourceFiles.FakePaymentService.Missing_BankAccountType, string.Empty, transactionId, response);
                }
                else if (Validation.Empty(_queryPropertyBag["t_bankName"])) {
                    SetResultProperties(false, "101", ResourceFiles.FakePaymentService.Missing_BankName, string.Empty, transactionId, response);
                }
                else if (Validation.Empty(_queryPropertyBag["t_bankRoutingNo"])) {
                    SetResultProperties(false, "102", ResourceFiles.FakePaymentService.Missing_BankRoutingNumber, string.Empty, transactionId, response);
                }
                else if (Validation.Empty(_queryPropertyBag["t_bankAccountNo"])) {
                    SetResultProperties(false, "103", ResourceFiles.FakePaymentService.Missing_BankAccountNumber, string.Empty, transactionId, response);
                }
                else if (Validation.Empty(_queryPropertyBag["t_accountHolderName"])) {
                    SetResultProperties(false, "104", ResourceFiles.FakePaymentService.Missing_BankAccountHolderName, string.Empty, transactionId, response);
                }
            }

            // The amount check runs only after the payment-method checks have passed. A request
            // that also lacks a required field reports that field's code, not 200.
            if (ConvertEx.ToBool(response["Success"])) {
                decimal amount = ConvertEx.ToDecimal(_queryPropertyBag["t_amount"]);
                if (amount <= 0) {
                    SetResultProperties(false, "200", ResourceFiles.FakePaymentService.Exception_TransactionAmountGreaterThanZero, string.Empty, transactionId, response);
                }
            }
            // Still true here means no check failed. The approval code is a new GUID in base 32
            // and is unrelated to the transaction id.
            if (ConvertEx.ToBool(response["Success"])) {
                SetResultProperties(true, "0", ResourceFiles.FakePaymentService.TransactionApprovedText, ConvertEx.ToBase32String(Guid.NewGuid()), transactionId, response);
            }
            // Set after the result so every response, failed or approved, carries Action.
            response.SetProperty("Action", "Capture");
            return new FakePaymentResponse(response);
        }

        /// <summary>
        /// Each call overwrites all six result keys, so a later call fully replaces an earlier
        /// failure. TransactionDate is the UTC time of this call in the current culture's format,
        /// and ExecuteVoidTransaction parses it back.
        /// </summary>
        private void SetResultProperties(bool success, string reasonCode, string reasonText, string approvalCode, string transactionId, PropertyBag response) {
            response.SetProperty("Success", success.ToString())
                .SetProperty("ReasonCode", reasonCode)
                .SetProperty("ReasonText", reasonText)
                .SetProperty("ApprovalCode", approvalCode)
                .SetProperty("TransactionId", transactionId)
                .SetProperty("TransactionDate", DateTime.UtcNow.ToString());
        }
        /// <summary>
        /// This overload makes a new transaction id on every call. Responses from release, void,
        /// credit and the not-supported paths therefore never reuse the original transaction's id.
        /// </summary>
        private void SetResultProperties(bool success, string reasonCode, string reasonText, string approvalCode, PropertyBag response) {
            SetResultProperties(success, reasonCode, reasonText, approvalCode, Guid.NewGuid().ToString("N"), response);
        }

        /// <summary>Executes a deferred payment (Pre-authorization / Instant billing).</summary>
        /// <returns>Returns a new PaymentResponse object using the response received from the service.</returns>
        public override PaymentResponse ExecuteDeferredPayment() {
            // When deferred payments are off, the request is not validated. The returned bag holds
            // only result keys with code 400: no Action and no copied request data.
            if (!SupportsDeferredPayments) {
                PropertyBag response = new PropertyBag();
                SetResultProperties(false, "400", ResourceFiles.Common.Exception_PreAuthPaymentsNotSupported, string.Empty, response);
                return new FakePaymentResponse(response);
            }
            //This implementation makes use of the ExecutePayment function but appends a IsDeferred property that will indicate whether the transaction is deferred. 
            FakePaymentResponse ret = (FakePaymentResponse) ExecutePayment();
            if (ret.IsSuccess)
                ret.ResponseProperties.SetProperty("IsDeferred", bool.TrueString);
            ret.ResponseProperties.SetProperty("Action", "Authorize");
            return ret;
        }

        /// <summary>Releases the pre-authorized transaction (Captures the payment).</summary>
        /// <param name="originalTrxResponse">A PaymentResponse object containing the reply received from the service for the original transaction.</param>
        /// <returns>Returns a new PaymentResponse object using the response received from the service.</returns>
        public override PaymentResponse ExecuteReleaseTransaction(PaymentResponse originalTrxResponse) {
            PropertyBag response = new PropertyBag();
            // Only the original's IsSuccess decides the outcome. Its id, amount and age are not
            // checked, and no request properties are read.
            if (originalTrxResponse.IsSuccess) {
                SetResultProperties(true, "0", ResourceFiles.FakePaymentService.TransactionApprovedText, ConvertEx.ToBase32String(Guid.NewGuid()), response);
            }
            else {
                SetResultProperties(false, "500", ResourceFiles.FakePaymentService.Exception_OriginalTrxNotApproved, string.Empty, response);
            }
            response.SetProperty("Action", "ReleaseTransaction");
            return new FakePaymentResponse(response);
        }

        /// <summary>Voids the transaction.</summary>
        /// <param name="originalTrxResponse">A PaymentResponse object containing the reply received from the service for the original transaction.</param>
        /// <returns>Returns a new PaymentResponse object using the response received from the service.</returns>
        public override PaymentResponse ExecuteVoidTransaction(PaymentResponse originalTrxResponse) {
            PropertyBag response = new PropertyBag();
            // Success is seeded true so each failing check below can overwrite it. The checks form
            // an else-if chain, so only the first failure is reported, in the order 551, 552, 553,
            // 554.
            response["Success"] = bool.TrueString;
            if (!SupportsPaymentVoid) {
                SetResultProperties(false, "550", ResourceFiles.Common.Exception_VoidNotSupported, string.Empty, response);
            }
            else {
                DateTime trxDate;
                // TransactionDate is written by SetResultProperties with DateTime.ToString() in
                // the current culture, so this parse relies on the same culture reading it back. A
                // missing or unreadable date gives code 551 before any other check runs.
                if (!DateTime.TryParse(originalTrxResponse.ResponseProperties["TransactionDate"], out trxDate)) {
                    SetResultProperties(false, "551", ResourceFiles.FakePaymentService.Exception_InvalidOriginalTrxDate, string.Empty, response);
                }
                else if (Validation.Empty((originalTrxResponse.TransactionId))) {
                    SetResultProperties(false, "552", ResourceFiles.FakePaymentService.Exception_OriginalTrxIdMissing, string.Empty, response);
                }
                else if (Validation.Empty((originalTrxResponse.ApprovalCode))) {
                    SetResultProperties(false, "553", ResourceFiles.FakePaymentService.Exception_OriginalTrxApprovalCodeMissing, string.Empty, response);
                }
                else {
                    // The cutoff is midnight at the start of tomorrow (UTC) minus the void window,
                    // so the current day counts as the window's first day. With a 30-day window,
                    // at any hour of day D the cutoff is midnight starting day D-29. A transaction
                    // dated on day D-29 can still be voided; one dated on day D-30 gets code 554.
                    DateTime compareTime = DateTime.UtcNow.Date.AddDays(1).Subtract(MaxDurationToVoidPayment);
                    // The parsed date has no kind marker, but it was written from DateTime.UtcNow,
                    // so both sides of this comparison hold UTC times.
                    if (trxDate < compareTime) {
                        SetResultProperties(false, "554", ResourceFiles.FakePaymentService.Exception_OriginalTrxTooOld, string.Empty, response);
                    }
                }
            }
            // A seed that no check overwrote is replaced by approval: code 0, a fresh transaction
            // id and a new base-32 approval code.
            if (ConvertEx.ToBool(response["Success"])) {
                SetResultProperties(true, "0", ResourceFiles.FakePaymentService.TransactionApprovedText, ConvertEx.ToBase32String(Guid.NewGuid()), response);
            }
            response.SetProperty("Action", "Void");
            return new FakePaymentResponse(response);
        }

        /// <summary>Voids an authorization.</summary>
        /// <param name="originalTrxResponse">A PaymentResponse object containing the reply received from the service for the original authorization only transaction.</param>
        /// <returns>Returns a new PaymentResponse object using the response received from the service.</returns>
        public override PaymentResponse ExecuteVoidPreAuthorization(PaymentResponse originalTrxResponse) {
            // Voiding an authorization follows the same rules as voiding a capture, including the
            // SupportsPaymentVoid switch and the age limit.
            return ExecuteVoidTransaction(originalTrxResponse);
        }

        /// <summary>Issues a credit for a previous transaction.</summary>
        /// <param name="originalTrxResponse">A PaymentResponse object containing the reply received from the service for the original transaction.</param>
        /// <returns>Returns a new PaymentResponse object using the response received from the service.</returns>
        public override PaymentResponse ExecuteCredit(PaymentResponse originalTrxResponse) {
            // As in ExecuteReleaseTransaction, only the original's IsSuccess decides the outcome.
            // A failed original gives code 500 with the same text.
            PropertyBag response = new PropertyBag();
            if (originalTrxResponse.IsSuccess) {
                SetResultProperties(true, "0", ResourceFiles.FakePaymentService.TransactionApprovedText, ConvertEx.ToBase32String(Guid.NewGuid()), response);
            }
            else {
                SetResultProperties(false, "500", ResourceFiles.FakePaymentService.Exception_OriginalTrxNotApproved, string.Empty, response);
            }
            response.SetProperty("Action", "Credit");
            return new FakePaymentResponse(response);
        }


        /// <summary>
        /// Issues a credit for transactions that have NOT been previously processed by this payment service. (also known as unreferenced, non-reference, open or unlinked credits).
        /// NB: This method assumes that the transaction properties will have been previously set by calling the SetXXXX methods.
        /// </summary>
        /// <returns>Returns a new PaymentResponse object using the response received from the service.</returns>
        public override PaymentResponse ExecuteUnlinkedCredit() {
            // When unlinked credit is switched on, this runs the same checks and codes as
            // ExecutePayment against the request built by the Set*Payment methods. When it is off,
            // only result keys with code 650 are returned, with no copied request data.
            PropertyBag response = new PropertyBag();
            if (!SupportsUnlinkedCredit) {
                SetResultProperties(false, "650", ResourceFiles.Common.Exception_UnlinkedCreditsNotSupported, string.Empty, response);
            }
            else {
                string transactionId = Guid.NewGuid().ToString("N");
                foreach (KeyValuePair<string, string> keyPair in _queryPropertyBag) {
                    if (!keyPair.Key.Equals("t_cardholder", StringComparison.InvariantCultureIgnoreCase)
                        && !keyPair.Key.Equals("t_cardNumber", StringComparison.InvariantCultureIgnoreCase)
                        && !keyPair.Key.Equals("t_expDate", StringComparison.InvariantCultureIgnoreCase)
                        && !keyPair.Key.Equals("t_verificationCode", StringComparison.InvariantCultureIgnoreCase)
                        && !keyPair.Key.Equals("t_accountType", StringComparison.InvariantCultureIgnoreCase)
                        && !keyPair.Key.Equals("t_bankName", StringComparison.InvariantCultureIgnoreCase)
                        && !keyPair.Key.Equals("t_bankRoutingNo", StringComparison.InvariantCultureIgnoreCase)
                        && !keyPair.Key.Equals("t_bankAccountNo", StringComparison.InvariantCultureIgnoreCase)
                        && !keyPair.Key.Equals("t_accountHolderName", StringComparison.InvariantCultureIgnoreCase))
                        response.SetProperty(keyPair.Key, keyPair.Value);
                }
                response["Success"] = bool.TrueString;
                if (_isCreditCardPayment) {
                    if (Validation.Empty(_queryPropertyBag["t_cardholder"])) {
                        SetResultProperties(false, "1", ResourceFiles.FakePaymentService.Missing_CardholderName, string.Empty, transactionId, response);
                    }
                    else if (Validation.Empty(_queryPropertyBag["t_cardNumber"])) {
                        SetResultProperties(false, "2", ResourceFiles.FakePaymentService.Missing_CreditCardNumber, string.Empty, transactionId, response);
                    }
                    else if (Validation.Empty(_queryPropertyBag["t_expDate"])) {
                        SetResultProperties(false, "3", ResourceFiles.FakePaymentService.Missing_CreditCardExpiry, string.Empty, transactionId, response);
                    }
                    else if (ValidateCreditcardNumbers) {
                        Validation.CardTypes? inferredType = Validation.DetermineCreditCardType(_queryPropertyBag["t_cardNumber"]);
                        if (inferredType != null) {
                            if (!Validation.CreditCardNo(_queryPropertyBag["t_cardNumber"], inferredType.Value))
                                SetResultProperties(false, "4", ResourceFiles.Common.Exception_InvalidCreditCardNumber, string.Empty, transactionId, response);
                        }
                        else {
                            SetResultProperties(false, "5", ResourceFiles.Common.Exception_UnableToDetermineCreditCardType, string.Empty, transactionId, response);
                        }
                    }
                }
                else {
                    if (Validation.Empty(_queryPropertyBag["t_accountType"])) {
                        SetResultProperties(false, "100", ResourceFiles.FakePaymentService.Missing_BankAccountType, string.Empty, transactionId, response);
                    }
                    else if (Validation.Empty(_queryPropertyBag["t_bankName"])) {
                        SetResultProperties(false, "101", ResourceFiles.FakePaymentService.Missing_BankName, string.Empty, transactionId, response);
                    }
                    else if (Validation.Empty(_queryPropertyBag["t_bankRoutingNo"])) {
                        SetResultProperties(false, "102", ResourceFiles.FakePaymentService.Missing_BankRoutingNumber, string.Empty, transactionId, response);
                    }
                    else if (Validation.Empty(_queryPropertyBag["t_bankAccountNo"])) {
                        SetResultProperties(false, "103", ResourceFiles.FakePaymentService.Missing_BankAccountNumber, string.Empty, transactionId, response);
                    }
                    else if (Validation.Empty(_queryPropertyBag["t_accountHolderName"])) {
                        SetResultProperties(false, "104", ResourceFiles.FakePaymentService.Missing_BankAccountHolderName, string.Empty, transactionId, response);
                    }
                }

                if (ConvertEx.ToBool(response["Success"])) {
                    decimal amount = ConvertEx.ToDecimal(_queryPropertyBag["t_amount"]);
                    if (amount <= 0) {
                        SetResultProperties(false, "200", ResourceFiles.FakePaymentService.Exception_TransactionAmountGreaterThanZero, string.Empty, transactionId, response);
                    }
                }
                if (ConvertEx.ToBool(response["Success"])) {
                    SetResultProperties(true, "0", ResourceFiles.FakePaymentService.TransactionApprovedText, ConvertEx.ToBase32String(Guid.NewGuid()), transactionId, response);
                }
            }
            // Action is set on both paths, unlike the unsupported path of ExecuteDeferredPayment.
            response.SetProperty("Action", "UnlinkedCredit");
            return new FakePaymentResponse(response);
        }

        /// <summary>Provides the QueryString that will form the post data.</summary>
        /// <returns>Returns the keypair of data that would form the post data.</returns>
        protected override string ProvideQueryStringPostData() {
            return _queryPropertyBag.ToQueryString(false);
        }

        /// <summary>Parses a reply of name=value pairs, the form ProvideQueryStringPostData writes.</summary>
        protected override PaymentResponse ParseServiceResponseString(string responseString) {
            return new FakePaymentResponse(responseString);
        }

        /// <summary>
        /// Registers a new payment profile for this member with the payment service. Use of the profile depends on the implementation of the concrete class.
        /// </summary>
        /// <param name="memberID">The ID of the member for which the profile should be registered.</param>
        /// <param name="cardInformation">A struct medium containing the fields used for creation.</param>
        public override void RegisterNewProfile(Guid memberID, API.NewCreditCardProfile cardInformation) {
            // Storage1 holds Key:Value pairs, each ending with a semicolon. First name "A" and
            // last name "B" give "NameOnCard:A B;". With an empty first name, Trim drops the
            // leading space and gives "NameOnCard:B;".
            StringBuilder result = new StringBuilder();
            result.AppendFormat("{0}:{1};", "NameOnCard", (cardInformation.FirstName + " " + cardInformation.LastOrCompanyName).Trim());
            result.AppendFormat("{0}:{1};", "CardNumber", cardInformation.CardNumber);
            result.AppendFormat("{0}:{1};", "ExpiryYear", cardInformation.ExpiryYear);
            result.AppendFormat("{0}:{1};", "ExpiryMonth", cardInformation.ExpiryMonth);
            result.AppendFormat("{0}:{1};", "CardType", cardInformation.MapType);
            // The using block disposes the connection even if the save throws.
            using (IDbConnection connection = API.ApplicationSettings.Connection) {
                // ExpiresOn is the last day of the expiry month; month 2 of a leap year gives day
                // 29. DateTime.DaysInMonth throws ArgumentOutOfRangeException for a month outside
                // 1-12. The arguments are built before the call, so an invalid expiry fails before
                // anything is saved.
                API.Database.SaveRecordToDB(
                    "MemberPaymentProfiles", API.Database.NewGuid(),
                    connection,
                    new KeyValuePair<string, object>("PaymentServiceID", _paymentServiceId),
                    new KeyValuePair<string, object>("MemberID", memberID),
                    new KeyValuePair<string, object>("Description", string.Format("{0} {1}: {2}", cardInformation.FirstName, cardInformation.LastOrCompanyName, Caltanex.Text.StringEx.FormatCardNumber(cardInformation.CardNumber)).Trim()),
                    new KeyValuePair<string, object>("MapType", (int)cardInformation.MapType),
                    new KeyValuePair<string, object>("ExpiresOn", new DateTime(cardInformation.ExpiryYear, cardInformation.ExpiryMonth, DateTime.DaysInMonth(cardInformation.ExpiryYear, cardInformation.ExpiryMonth))),
                    new KeyValuePair<string, object>("Custom1", string.Empty),
                    new KeyValuePair<string, object>("Custom2", string.Empty),
                    new KeyValuePair<string, object>("Storage1", result.ToString()));
            }
        }

        /// <summary>
        /// Deletes an existing payment profile (using its id).
        /// </summary>
        /// <param name="profileID">The profile ID string.</param>
        public override void DeleteProfile(Guid profileID) {
            using (IDbConnection connection = API.ApplicationSettings.Connection) {
                // Rows are matched on ID alone, so PaymentServiceID and MemberID play no part in
                // which row is removed. The id is passed as a parameter rather than placed in the
                // SQL text.
                API.Database.ExecuteCmd("DELETE FROM MemberPaymentProfiles WHERE ID = @ID", connection
                            , new API.DBParam("ID", profileID));
            }
        }

        /// <summary>Processes a payment.</summary>
        /// <param name="order">The order object.</param>
        /// <param name="profileID">The id of the payment profile that should be used.</param>
        /// <param name="ccv">The CCV2 / AVS security code for the referenced card.</param>
        /// <param name="paymentTypeID">The ID of the payment type that should be marked on the payment.</param>
        /// <param name="authorizeOnly">Defines whether this is an Auth only payment.</param>
        public override API.IPaymentResponse ProcessPayment(API.Order order, Guid profileID, string ccv, Guid paymentTypeID, bool authorizeOnly) {
            string transactionId = Guid.NewGuid().ToString("N");
            //Prepare mockup result
            PropertyBag response = new PropertyBag();
            response["Success"] = bool.TrueString;
            // The amount comes from the request bag. When the bag is null the amount check is
            // skipped and the payment is approved.
            if (ConvertEx.ToBool(response["Success"]) && _queryPropertyBag != null) {
                decimal amount = ConvertEx.ToDecimal(_queryPropertyBag["t_amount"]);
                if (amount <= 0) {
                    SetResultProperties(false, "200", ResourceFiles.FakePaymentService.Exception_TransactionAmountGreaterThanZero, string.Empty, transactionId, response);
                }
            }
            if (ConvertEx.ToBool(response["Success"])) {
                SetResultProperties(true, "0", ResourceFiles.FakePaymentService.TransactionApprovedText, ConvertEx.ToBase32String(Guid.NewGuid()), transactionId, response);
            }
            //Start executing payment
            if (authorizeOnly) {
                // Success or failure is decided before this check. With deferred payments off,
                // that result is dropped and a new bag is returned instead: code 400, a different
                // transaction id and no Action.
                if (!SupportsDeferredPayments) {
                    PropertyBag justResponse = new PropertyBag();
                    SetResultProperties(false, "400", ResourceFiles.Common.Exception_PreAuthPaymentsNotSupported, string.Empty, justResponse);
                    return new FakePaymentResponse(justResponse);
                }
                // Unlike ExecuteDeferredPayment, this sets IsDeferred whether or not the amount
                // check passed.
                response.SetProperty("IsDeferred", bool.TrueString);
                response.SetProperty("Action", "Authorize");
            }
            else {
                response.SetProperty("Action", "Capture");
            }
            return new FakePaymentResponse(response);
        }

        /// <summary>Processes a payment.</summary>
        /// <param name="payment">The payment object.</param>
        /// <param name="profileID">The id of the payment profile that should be used.</param>
        /// <param name="ccv">The CCV2 / AVS security code for the referenced card.</param>
        /// <param name="paymentTypeID">The ID of the payment type that should be marked on the payment.</param>
        /// <param name="authorizeOnly">Defines whether this is an Auth only payment.</param>
        public override API.IPaymentResponse ProcessPayment(API.Payment payment, Guid profileID, string ccv, Guid paymentTypeID, bool authorizeOnly) {
            string transactionId = Guid.NewGuid().ToString("N");
            //Prepare mockup result
            PropertyBag response = new PropertyBag();
            response["Success"] = bool.TrueString;
            if (ConvertEx.ToBool(response["Success"])) {
                // The amount is taken from the payment object rather than the request bag, so no
                // Set*Payment call is needed first.
                decimal amount = payment.Amount;
                if (amount <= 0) {
                    SetResultProperties(false, "200", ResourceFiles.FakePaymentService.Exception_TransactionAmountGreaterThanZero, string.Empty, transactionId, response);
                }
            }
            if (ConvertEx.ToBool(response["Success"])) {
                SetResultProperties(true, "0", ResourceFiles.FakePaymentService.TransactionApprovedText, ConvertEx.ToBase32String(Guid.NewGuid()), transactionId, response);
            }
            //Start executing payment
            if (authorizeOnly) {
                if (!SupportsDeferredPayments) {
                    PropertyBag justResponse = new PropertyBag();
                    SetResultProperties(false, "400", ResourceFiles.Common.Exception_PreAuthPaymentsNotSupported, string.Empty, justResponse);
                    return new FakePaymentResponse(justResponse);
                }
                response.SetProperty("IsDeferred", bool.TrueString);
                response.SetProperty("Action", "Authorize");
            }
            else {
                response.SetProperty("Action", "Capture");
            }
            return new FakePaymentResponse(response);
        }
    }
}
