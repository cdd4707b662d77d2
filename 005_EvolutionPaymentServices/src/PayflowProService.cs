/*
 * Sends card payments through the Payflow Pro SDK. Callers first stage values in _queryPropertyBag
 * with the Set* methods. Each Execute* method then reads those keys back, builds SDK user,
 * connection, invoice and tender objects from the stored settings and the bag, submits one
 * transaction and wraps the reply string in a PayflowProResponse. Capture, void and linked credit
 * need an earlier response whose properties carry PNREF. Exceptions raised while building or
 * submitting a transaction are returned as a BaseFailurePaymentResponse. ProcessPayment ties the
 * steps together for a saved payment profile.
 */
using System;

using Caltanex;
using Caltanex.Text;

using Evolution.API;
using Evolution.API.Design;

using PayPal.Payments.Common;
using PayPal.Payments.Common.Utility;
using PayPal.Payments.DataObjects;
using PayPal.Payments.Transactions;

using System.Data;
using System.Linq;
using System.Collections.Generic;

namespace Evolution.PaymentServices
{
    public class PayflowProService : PaymentService
    {
        public enum TransactionStatus
        {
            GeneralSucceed = 0,
            GeneralError = 1,
            AuthorizationApproved = 3,
            SettlementPending = 6,
            SettlementInProgress = 7,
            SettledSuccessfully = 8,
            AuthorizationCaptured = 9,
            CaptureFailed = 10,
            FailedToSettle = 11,
            UnsettledTransactionDueToIncorrectAccountInfo = 12,
            BatchSettlementFailed = 14,
            SettlementIncompletedDueToChargeback = 15,
            MerchantACHFailed = 16,
            UnknownStatus = 106,
            TransactionOnHold = 206
        }
        
        #region PayflowPro connection constants
        // Use one of the following URLs to establish connection.
        internal const String SUBMIT_URL_PayFlowPro_TEST = "pilot-payflowpro.paypal.com";
        /// <summary>
        /// SubmitUrl chooses between these two hosts; neither is used when the PayflowPro.Host
        /// setting is filled in.
        /// </summary>
        internal const String SUBMIT_URL_PayFlowPro_PRODUCTION = "payflowpro.paypal.com";

        // Configuration setting key tags
        internal const String ConfigKey_User = "PayflowPro.User";
        /// <summary>
        /// The User, Vendor, Partner and Password settings are passed to the SDK's UserInfo by
        /// CreateRequestUser.
        /// </summary>
        internal const String ConfigKey_Partner = "PayflowPro.Partner";
        internal const String ConfigKey_Vendor = "PayflowPro.Vendor";
        internal const String ConfigKey_Password = "PayflowPro.Password";
        
        internal const String ConfigKey_UseTestService = "PayflowPro.TestMode";
        internal const String ConfigKey_HttpsPort = "PayflowPro.HttpsPort";
        // Optional: a host that takes the transactions in place of PayPal's (with the port above).
        internal const String ConfigKey_Host = "PayflowPro.Host";
        /// <summary>
        /// Serves both as the default port setting and as the fallback when the configured port is
        /// below 1.
        /// </summary>
        internal const Int32 DefaultHttpsPort = 443;

        #endregion

        /// <summary>
        /// Registers the service under the name taken from the resource file.
        /// </summary>
        public PayflowProService()
            : base(ResourceFiles.PayflowProService.ServiceName)
        {

        }

        /// <summary>
        /// The capability flags describe card-only processing: checking and issue-number cards are
        /// reported as unsupported, while deferred payment, credit, void and unlinked credit are
        /// reported as supported.
        /// </summary>
        public override Boolean AcceptsCreditCard
        {
            get { return true; }
        }

        public override Boolean AcceptsChecking
        {
            get { return false; }
        }

        public override Boolean AcceptsCardWithIssueNo
        {
            get { return false; }
        }


        public override Boolean SupportsDeferredPayments
        {
            get { return true; }
        }

        public override Boolean SupportsPaymentCredit
        {
            get { return true; }
        }

        public override Boolean SupportsPaymentVoid
        {
            get { return true; }
        }

        public override Boolean SupportsUnlinkedCredit
        {
            get { return true; }
        }


        public String SubmitUrl
        {
            get
            {
                // A missing TestMode setting reads as true, so the pilot host is chosen unless the
                // setting is false; this value is only used when no Host is configured.
                if (GetConfigurationSetting(_settings, ConfigKey_UseTestService, true))
                {
                    return SUBMIT_URL_PayFlowPro_TEST;
                }
                else
                {
                    return SUBMIT_URL_PayFlowPro_PRODUCTION;
                }
            }
        }

        // Configuration Item Confirmation Functions
        protected override Dictionary<string, ConfigurationActionItem> ProvideValidationItems()
        {
            // Each setting maps to a Confirm action whose delegate stamps the row with this
            // service's _paymentServiceId; Host is not in this list and is not created by
            // CreateDefaultConfiguration either.
            return new Dictionary<string, ConfigurationActionItem>
            {
                { ConfigKey_Partner, new ConfigurationActionItem(ConfigKey_Partner, ConfigurationAction.Confirm, delegate(DataRow row) { row["PaymentServiceID"] = _paymentServiceId; }) },
                { ConfigKey_Password, new ConfigurationActionItem(ConfigKey_Password, ConfigurationAction.Confirm, delegate(DataRow row) { row["PaymentServiceID"] = _paymentServiceId; }) },
                { ConfigKey_User, new ConfigurationActionItem(ConfigKey_User, ConfigurationAction.Confirm, delegate(DataRow row) { row["PaymentServiceID"] = _paymentServiceId; }) },
                { ConfigKey_Vendor, new ConfigurationActionItem(ConfigKey_Vendor, ConfigurationAction.Confirm, delegate(DataRow row) { row["PaymentServiceID"] = _paymentServiceId; }) },
                { ConfigKey_UseTestService, new ConfigurationActionItem(ConfigKey_UseTestService, ConfigurationAction.Confirm, delegate(DataRow row) { row["PaymentServiceID"] = _paymentServiceId; }) },
                { ConfigKey_HttpsPort, new ConfigurationActionItem(ConfigKey_HttpsPort, ConfigurationAction.Confirm, delegate(DataRow row) { row["PaymentServiceID"] = _paymentServiceId; }) },
                { ConfigKey_EnablePaymentProfiles, new ConfigurationActionItem(ConfigKey_EnablePaymentProfiles, ConfigurationAction.Confirm, delegate(DataRow row) { row["PaymentServiceID"] = _paymentServiceId; }) }
            };
        }

        public override DataTable CreateDefaultConfiguration()
        {
            // The new rows start with empty credentials, test mode on, port 443 and payment
            // profiles off.
            DataTable newTableStructure = PaymentService.CreateEmptyConfigurationTable();

            AddNewConfigurationRow(Guid.Empty, newTableStructure, ConfigKey_User, ResourceFiles.PayflowProService.SettingName_User, String.Empty, CustomDataTypes.String, true);
            AddNewConfigurationRow(Guid.Empty, newTableStructure, ConfigKey_Partner, ResourceFiles.PayflowProService.SettingName_Partner, String.Empty, CustomDataTypes.String, true);
            AddNewConfigurationRow(Guid.Empty, newTableStructure, ConfigKey_Vendor, ResourceFiles.PayflowProService.SettingName_Vendor, String.Empty, CustomDataTypes.String, true);
            AddNewConfigurationRow(Guid.Empty, newTableStructure, ConfigKey_Password, ResourceFiles.PayflowProService.SettingName_Password, String.Empty, CustomDataTypes.String, true);
            AddNewConfigurationRow(Guid.Empty, newTableStructure, ConfigKey_UseTestService, ResourceFiles.PayflowProService.SettingName_UseTestService, Boolean.TrueString, CustomDataTypes.YesNo, true);
            AddNewConfigurationRow(Guid.Empty, newTableStructure, ConfigKey_HttpsPort, ResourceFiles.PayflowProService.SettingName_HttpsPort, DefaultHttpsPort.ToString(), CustomDataTypes.String, true);
            // Only the payment-profiles row is created with this service's id; the rows above pass
            // Guid.Empty.
            AddNewConfigurationRow(_paymentServiceId, newTableStructure, ConfigKey_EnablePaymentProfiles, ResourceFiles.Common.SettingName_EnablePaymentProfiles, Boolean.FalseString, CustomDataTypes.YesNo, true);

            return newTableStructure;
        }

        public override PaymentService SetCustomerInformation(String firstName, String lastName, String street, String street2, String city, String state, String country, String postal, String email, String phoneNumber)
        {
            // Values are only staged here under fixed keys; CreatePayPalInvoice copies them into
            // the invoice's BillTo when a transaction is executed.
            _queryPropertyBag.SetProperty("FirstName", firstName).SetProperty("LastName", lastName).SetProperty("Street1", street).SetProperty("Street2", street2).SetProperty("City", city)
                             .SetProperty("State", state).SetProperty("Country", country).SetProperty("Postal", postal).SetProperty("Email", email);

            return this;
        }

        public override PaymentService SetShippingInformation(String firstName, String lastName, String street, String street2, String city, String state, String country, String postal, String phone)
        {
            // These Shipping* keys are copied to the invoice's ShipTo by CreatePayPalInvoice.
            _queryPropertyBag.SetProperty("ShippingFirstName", firstName).SetProperty("ShippingLastName", lastName).SetProperty("ShippingStreet1", street).SetProperty("ShippingStreet2", street2)
                             .SetProperty("ShippingCity", city).SetProperty("ShippingState", state).SetProperty("ShippingCountry", country).SetProperty("ShippingPostal", postal);

            return this;
        }

        public override PaymentService SetCreditCardPayment(Decimal amount, CardTypes cardType, String cardHolder, String cardNumber, String expDate, String verificationCode)
        {
            // Marks the query as a card payment, which passes the ACH check in ExecutePayment and
            // ExecuteDeferredPayment; the card number is reduced to digits before it is stored.
            _queryPropertyBag.SetProperty("PaymentType", "CC");

            // An empty expiry date is stored as given.
            if (!Validation.Empty(expDate))
            {
                // A date with a separator is split as month then year and rewritten as MMyy:
                // "12/2025" gives "1225", and "3-27" has its year raised to 2027 and gives "0327".
                // A date without a separator is reduced to its digits, with a null result turned
                // into an empty string.
                if ((expDate.IndexOf('/') >= 0) || (expDate.IndexOf('-') >= 0))
                {
                    try
                    {
                        // Create a splitter and parse out the expiry date arguments
                        String[] splitter = expDate.Split('/', '-');
                        Int32 year = ConvertEx.ToInt(splitter[1]);
                        if (year < 100) year += 2000;

                        // Any exception here, for example month 13 making the DateTime constructor
                        // throw, is swallowed, and expDate keeps its original text.
                        DateTime test = new DateTime(year, ConvertEx.ToInt(splitter[0]), 1);
                        expDate = test.ToString("MMyy");
                    }
                    catch { }
                }
                else
                {
                    // Strip out all non-number characters from the input value
                    expDate = ConvertEx.ToNumbersOnly(expDate, false) ?? String.Empty;
                }
            }

            // Set values into the query
            _queryPropertyBag.SetProperty("Amount", amount.ToString(DecimalAmountFormatString)).SetProperty("CardType", cardType.ToString())
                             .SetProperty("CardholderName", cardHolder).SetProperty("CardNumber", ConvertEx.ToNumbersOnly(cardNumber, false)).SetProperty("ExpiryDate", expDate)
                             .SetProperty("CVV", verificationCode);

            // return the positive response
            return this;
        }

        public override PaymentService SetChequingPayment(Decimal amount, BankAccountType accountType, String bankName, String bankRoutingNo, String bankAccountNo, String accountHolderName)
        {
            // ACH details are staged here, but ExecutePayment and ExecuteDeferredPayment return a
            // failure for a query whose PaymentType is ACH.
            _queryPropertyBag.SetProperty("PaymentType", "ACH");

            _queryPropertyBag.SetProperty("Amount", amount.ToString(DecimalAmountFormatString)).SetProperty("BankName", bankName).SetProperty("RoutingNo", bankRoutingNo).SetProperty("AccountNo", bankAccountNo)
                             .SetProperty("AccountHolderName", accountHolderName);

            // Personal checking and personal savings both map to "S"; every other account type
            // maps to "C".
            switch (accountType)
            {
                case BankAccountType.PersonalChecking:
                case BankAccountType.PersonalSavings:
                    _queryPropertyBag.SetProperty("AccountType", "S");
                    break;

                default:
                    _queryPropertyBag.SetProperty("AccountType", "C");
                    break;
            }

            return this;
        }

        /// <summary>
        /// Leaves the query unchanged and returns this, so chained calls still work.
        /// </summary>
        public override PaymentService SetCardWithIssueNoPayment(Decimal amount, String cardHolder, String cardNumber, String expDate, String verificationCode, String startDate, String issueNumber)
        {
            // Not supported
            return this;
        }

        public override PaymentService SetTrxIdentifierNumber(Int32 value)
        {
            // Delegates to the string overload, so both forms end up in the TransactionID key.
            return SetTrxIdentifierNumber(value.ToString());
        }

        public override PaymentService SetTrxIdentifierNumber(String value)
        {
            // CreatePayPalInvoice sends this value as the invoice number.
            _queryPropertyBag.SetProperty("TransactionID", value);
            return this;
        }

        public override PaymentService SetCustomData(String value)
        {
            // Replaces any earlier custom data; the value becomes the invoice's Comment1.
            _queryPropertyBag.SetProperty("CustomData", value);
            return this;
        }

        public override PaymentService AppendCustomData(String value)
        {
            // Hands the existing CustomData and the new value to StringEx.Append, with
            // Environment.NewLine as the separator.
            _queryPropertyBag.SetProperty("CustomData", StringEx.Append(_queryPropertyBag.GetProperty("CustomData"), value, Environment.NewLine));
            return this;
        }

        private UserInfo CreateRequestUser()
        {
            // Each credential setting defaults to an empty string and is passed in user, vendor,
            // partner, password order.
            return new UserInfo(
                                GetConfigurationSetting(_settings, ConfigKey_User, String.Empty),
                                GetConfigurationSetting(_settings, ConfigKey_Vendor, String.Empty),
                                GetConfigurationSetting(_settings, ConfigKey_Partner, String.Empty),
                                GetConfigurationSetting(_settings, ConfigKey_Password, String.Empty)
                               );
        }

        private PayflowConnectionData CreatePayflowConnectionData()
        {
            // A port setting below 1, such as 0 or -5, falls back to 443.
            Int32 httpsPort = GetConfigurationSetting(_settings, ConfigKey_HttpsPort, DefaultHttpsPort);
            if (httpsPort < 1)
            {
                httpsPort = DefaultHttpsPort;
            }

            String host = GetConfigurationSetting(_settings, ConfigKey_Host, String.Empty);
            // A configured Host takes the place of SubmitUrl; the same port is used with whichever
            // host is chosen.
            return new PayflowConnectionData(Validation.Empty(host) ? SubmitUrl : host, httpsPort);
        }

        private PayPal.Payments.DataObjects.Invoice CreatePayPalInvoice()
        {
            // The invoice is built only from query-bag keys written by the Set* methods, so those
            // must run before any Execute* method that calls this.
            PayPal.Payments.DataObjects.Invoice invoice = new PayPal.Payments.DataObjects.Invoice();

            // Create and save BillTo data
            invoice.BillTo = new PayPal.Payments.DataObjects.BillTo();
            invoice.BillTo.FirstName = _queryPropertyBag.GetProperty("FirstName");
            invoice.BillTo.LastName = _queryPropertyBag.GetProperty("LastName");
            invoice.BillTo.Street = _queryPropertyBag.GetProperty("Street1");
            invoice.BillTo.BillToStreet2 = _queryPropertyBag.GetProperty("Street2");
            invoice.BillTo.City = _queryPropertyBag.GetProperty("City");
            invoice.BillTo.State = _queryPropertyBag.GetProperty("State");
            invoice.BillTo.Zip = _queryPropertyBag.GetProperty("Postal");
            invoice.BillTo.BillToCountry = _queryPropertyBag.GetProperty("Country");
            invoice.BillTo.Email = _queryPropertyBag.GetProperty("Email");

            // Create and save ShipTo data
            invoice.ShipTo = new PayPal.Payments.DataObjects.ShipTo();
            invoice.ShipTo.ShipToFirstName = _queryPropertyBag.GetProperty("ShippingFirstName");
            invoice.ShipTo.ShipToLastName = _queryPropertyBag.GetProperty("ShippingLastName");
            invoice.ShipTo.ShipToStreet = _queryPropertyBag.GetProperty("ShippingStreet1");
            invoice.ShipTo.ShipToStreet2 = _queryPropertyBag.GetProperty("ShippingStreet2");
            invoice.ShipTo.ShipToCity = _queryPropertyBag.GetProperty("ShippingCity");
            invoice.ShipTo.ShipToState = _queryPropertyBag.GetProperty("ShippingState");
            invoice.ShipTo.ShipToZip = _queryPropertyBag.GetProperty("ShippingPostal");
            invoice.ShipTo.ShipToCountry = _queryPropertyBag.GetProperty("ShippingCountry");

            // Create and save invoice infor such as the amount and invoice number
            invoice.Amt = new PayPal.Payments.DataObjects.Currency(ConvertEx.ToDecimal(_queryPropertyBag.GetProperty("Amount")));
            // The amount above is parsed back from the text stored by SetCreditCardPayment, and
            // the invoice number comes from SetTrxIdentifierNumber.
            invoice.InvNum = _queryPropertyBag.GetProperty("TransactionID");

            // Create and save custom information
            invoice.Comment1 = _queryPropertyBag.GetProperty("CustomData");
            invoice.BrowserInfo = new PayPal.Payments.DataObjects.BrowserInfo();
            invoice.BrowserInfo.ButtonSource = "YOUR_PAYPAL_BN_CODE";

            return invoice;
        }

        public override PaymentResponse ExecutePayment()
        {
            try
            {
                // Sanity Check
                if (StringEx.Equals(_queryPropertyBag.GetProperty("PaymentType"), "ACH"))
                {
                    // ACH is refused before any SDK object is built or anything is sent.
                    return new BaseFailurePaymentResponse(ResourceFiles.PayflowProService.Exception_ACHTenderTypeNotSupported);
                }

                // The card comes from the CardNumber, ExpiryDate, CardholderName and CVV keys set
                // by SetCreditCardPayment.
                BaseTender tender;
                {
                    PayPal.Payments.DataObjects.CreditCard CC;
                    {
                        CC = new PayPal.Payments.DataObjects.CreditCard(_queryPropertyBag.GetProperty("CardNumber"), _queryPropertyBag.GetProperty("ExpiryDate"));
                        CC.Name = _queryPropertyBag.GetProperty("CardholderName");
                        CC.Cvv2 = _queryPropertyBag.GetProperty("CVV");
                    }

                    tender = new CardTender(CC);
                }

                // ExecuteDeferredPayment builds the same request as an AuthorizationTransaction,
                // so only this path sends a sale; PayflowUtility.RequestId supplies the request
                // id.
                SaleTransaction transaction = new SaleTransaction(this.CreateRequestUser(), this.CreatePayflowConnectionData(), this.CreatePayPalInvoice(), tender, PayflowUtility.RequestId);
                PayPal.Payments.DataObjects.Response response = transaction.SubmitTransaction();
                // The raw reply string is parsed into a PayflowProResponse, whose RESULT decides
                // IsSuccess.
                return new PayflowProResponse(response.ResponseString);
            }
            catch (Exception ex)
            {
                // Any exception, from reading settings through submission, becomes a failure
                // response whose text ends with the full exception.
                return new BaseFailurePaymentResponse(ResourceFiles.PayflowProService.Exception_GeneralErrorProcessing + ex.ToString());
            }
        }

        public override PaymentResponse ExecuteDeferredPayment()
        {
            try
            {
                // Sanity Check
                if (StringEx.Equals(_queryPropertyBag.GetProperty("PaymentType"), "ACH"))
                {
                    return new BaseFailurePaymentResponse(ResourceFiles.PayflowProService.Exception_ACHTenderTypeNotSupported);
                }

                BaseTender tender;
                {
                    PayPal.Payments.DataObjects.CreditCard CC;
                    {
                        // Card, tender and invoice are built exactly as in ExecutePayment.
                        CC = new PayPal.Payments.DataObjects.CreditCard(_queryPropertyBag.GetProperty("CardNumber"), _queryPropertyBag.GetProperty("ExpiryDate"));
                        CC.Name = _queryPropertyBag.GetProperty("CardholderName");
                        CC.Cvv2 = _queryPropertyBag.GetProperty("CVV");
                    }

                    tender = new CardTender(CC);
                }

                // An authorization only reserves the amount; its PNREF is later passed to
                // ExecuteReleaseTransaction to capture it or to ExecuteVoidPreAuthorization to
                // cancel it.
                AuthorizationTransaction transaction = new AuthorizationTransaction(this.CreateRequestUser(), this.CreatePayflowConnectionData(), this.CreatePayPalInvoice(), tender, PayflowUtility.RequestId);
                PayPal.Payments.DataObjects.Response response = transaction.SubmitTransaction();
                return new PayflowProResponse(response.ResponseString);
            }
            catch (Exception ex)
            {
                // Failures are reported the same way as in ExecutePayment.
                return new BaseFailurePaymentResponse(ResourceFiles.PayflowProService.Exception_GeneralErrorProcessing + ex.ToString());
            }
        }

        public override PaymentResponse ExecuteReleaseTransaction(PaymentResponse originalTrxResponse)
        {
            // A null original response is rejected before any request is built.
            if (Validation.Null(originalTrxResponse)) return new BaseFailurePaymentResponse(ResourceFiles.PayflowProService.Exception_OriginalTrxInformationMissing);

            try
            {
                PayPal.Payments.DataObjects.Invoice invoice = null;
                // A positive Amount in the query is sent as the capture amount; zero or below
                // sends no invoice, so the capture carries no amount of its own.
                Decimal amount = ConvertEx.ToDecimal(_queryPropertyBag.GetProperty("Amount"));
                if (amount > 0)
                {
                    invoice = new PayPal.Payments.DataObjects.Invoice();
                    invoice.Amt = new PayPal.Payments.DataObjects.Currency(amount);
                }

                // The original transaction is identified by the PNREF key in its response
                // properties, so the original must be a Payflow reply or a restored bag that holds
                // PNREF.
                CaptureTransaction transaction = new CaptureTransaction(originalTrxResponse.ResponseProperties["PNREF"], this.CreateRequestUser(), this.CreatePayflowConnectionData(), invoice, PayflowUtility.RequestId);
                // "Y" marks this capture as the final one for the authorization.
                transaction.CaptureComplete = "Y";
                PayPal.Payments.DataObjects.Response response = transaction.SubmitTransaction();

                return new PayflowProResponse(response.ResponseString);
            }
            catch (Exception ex)
            {
                return new BaseFailurePaymentResponse(ResourceFiles.PayflowProService.Exception_GeneralErrorProcessing + ex.ToString());
            }
        }

        public override PaymentResponse ExecuteVoidTransaction(PaymentResponse originalTrxResponse)
        {
            if (Validation.Null(originalTrxResponse)) return new BaseFailurePaymentResponse(ResourceFiles.PayflowProService.Exception_OriginalTrxInformationMissing);

            try
            {
                // A void sends only the original PNREF with the credentials; no invoice or amount
                // is included.
                VoidTransaction transaction = new VoidTransaction(originalTrxResponse.ResponseProperties["PNREF"], this.CreateRequestUser(), this.CreatePayflowConnectionData(), PayflowUtility.RequestId);
                PayPal.Payments.DataObjects.Response response = transaction.SubmitTransaction();
                return new PayflowProResponse(response.ResponseString);
            }
            catch (Exception ex)
            {
                return new BaseFailurePaymentResponse(ResourceFiles.PayflowProService.Exception_GeneralErrorProcessing + ex.ToString());
            }
        }

        public override PaymentResponse ExecuteVoidPreAuthorization(PaymentResponse originalTrxResponse)
        {
            // A pre-authorization is voided the same way as any other transaction, by its PNREF.
            return ExecuteVoidTransaction(originalTrxResponse);
        }

        public override PaymentResponse ExecuteCredit(PaymentResponse originalTrxResponse)
        {
            if (Validation.Null(originalTrxResponse)) return new BaseFailurePaymentResponse(ResourceFiles.PayflowProService.Exception_OriginalTrxInformationMissing);

            try
            {
                PayPal.Payments.DataObjects.Invoice invoice = null;
                // As in ExecuteReleaseTransaction, a positive Amount is sent as the credit amount,
                // and otherwise no invoice is sent.
                Decimal amount = ConvertEx.ToDecimal(_queryPropertyBag.GetProperty("Amount"));
                if (amount > 0)
                {
                    invoice = new PayPal.Payments.DataObjects.Invoice();
                    invoice.Amt = new PayPal.Payments.DataObjects.Currency(amount);
                }

                // This overload credits against the original PNREF; ExecuteUnlinkedCredit uses the
                // card-based overload instead.
                CreditTransaction transaction = new CreditTransaction(originalTrxResponse.ResponseProperties["PNREF"], this.CreateRequestUser(), this.CreatePayflowConnectionData(), invoice, PayflowUtility.RequestId);
                PayPal.Payments.DataObjects.Response response = transaction.SubmitTransaction();
                return new PayflowProResponse(response.ResponseString);
            }
            catch (Exception ex)
            {
                return new BaseFailurePaymentResponse(ResourceFiles.PayflowProService.Exception_GeneralErrorProcessing + ex.ToString());
            }
        }

        public override PaymentResponse ExecuteUnlinkedCredit()
        {
            try
            {
                // Unlike the linked credit, no original transaction is needed: the card and the
                // full invoice from the query bag are sent.
                PayPal.Payments.DataObjects.CreditCard creditCard;
                {
                    // Setup the credit card information
                    creditCard = new PayPal.Payments.DataObjects.CreditCard(_queryPropertyBag.GetProperty("CardNumber"), _queryPropertyBag.GetProperty("ExpiryDate"));
                    creditCard.Name = _queryPropertyBag.GetProperty("CardholderName");
                    creditCard.Cvv2 = _queryPropertyBag.GetProperty("CVV");
                }

                // Setup the tender, leveraging the credit card
                CardTender tender = new CardTender(creditCard);

                CreditTransaction Trans = new CreditTransaction(this.CreateRequestUser(), this.CreatePayflowConnectionData(), this.CreatePayPalInvoice(), tender, PayflowUtility.RequestId);
                PayPal.Payments.DataObjects.Response response = Trans.SubmitTransaction();

                return new PayflowProResponse(response.ResponseString);
            }
            catch (Exception ex)
            {
                return new BaseFailurePaymentResponse(ResourceFiles.PayflowProService.Exception_GeneralErrorProcessing + ex.ToString());
            }
        }

        /// <summary>
        /// This method is public but not an override, so callers need a PayflowProService reference
        /// to reach it.
        /// </summary>
        public PaymentResponse ExecuteTransactionInquiry(String transactionId)
        {
            // An empty id returns a failure without contacting the service.
            if (Validation.Empty(transactionId)) return new BaseFailurePaymentResponse(ResourceFiles.PayflowProService.Exception_TransactionIdMissing);

            try
            {
                // The id is passed as the reference to look up, with no invoice or tender.
                InquiryTransaction transaction = new InquiryTransaction(transactionId, this.CreateRequestUser(), this.CreatePayflowConnectionData(), PayflowUtility.RequestId);
                PayPal.Payments.DataObjects.Response response = transaction.SubmitTransaction();
                // The inquiry reply is parsed like any other, so IsSuccess reflects the RESULT of
                // the inquiry itself.
                return new PayflowProResponse(response.ResponseString);
            }
            catch (Exception ex)
            {
                return new BaseFailurePaymentResponse(ResourceFiles.PayflowProService.Exception_GeneralErrorProcessing + ex.ToString());
            }
        }

        protected override String ProvideQueryStringPostData()
        {
            // Not Required by PayflowPro, we have passed in the values already
            return String.Empty;
        }

        protected override PaymentResponse ParseServiceResponseString(String responseString)
        {
            // Wraps any response string handed in by the base class as a PayflowProResponse.
            return new PayflowProResponse(responseString);
        }


        public override IPaymentResponse ProcessPayment(Order order, Guid profileID, String ccv, Guid paymentTypeID, Boolean authorizeOnly)
        {
            // Get the profile from the order
            ContactPaymentProfile paymentProfile = order.DataContext.ContactPaymentProfiles.FirstOrDefault(pp => pp.ID == profileID);
            // The profile is looked up by id in the order's DataContext; an unknown id returns a
            // failure before any value is staged.
            if (paymentProfile == null)
            {
                return new BaseFailurePaymentResponse("Specified payment profile not found.");
            }

            // Deserialize the profile information
            NewCreditCardProfile cc = DeserializeDefaultPaymentProfileInformation(paymentProfile);
            // The profile's BillingAddress is parsed into an Address that supplies the street,
            // city, state, country and postal fields.
            Address billingAddress = new Address(cc.BillingAddress);

            // Store values into the query to process
            RefreshQueryProperties(String.Empty);
            // The order identifier becomes TransactionID and therefore the invoice number.
            SetTrxIdentifierNumber(order.Identifier);
            SetCustomerInformation(cc.FirstName, cc.LastOrCompanyName, billingAddress.Street, billingAddress.Street2, billingAddress.City, billingAddress.State, billingAddress.Country,
                                   billingAddress.PostalCode, cc.EmailAddress, String.Empty);
            // The total is rounded to cents away from zero, so 10.125 becomes 10.13. The card type
            // is always passed as Visa, and the expiry is built as month/year so that
            // SetCreditCardPayment turns, for example, 7/2026 into 0726. authorizeOnly then
            // selects ExecuteDeferredPayment over ExecutePayment.
            SetCreditCardPayment(Math.Round(order.DisplayGrandTotal, 2, MidpointRounding.AwayFromZero), CardTypes.Visa, cc.FullNameForwards, cc.CardNumber, String.Format("{0}/{1}", cc.ExpiryMonth.ToString(), cc.ExpiryYear.ToString()), ccv);

            // Execute the payment and return the response
            if (authorizeOnly) return ExecuteDeferredPayment();
            else return ExecutePayment();
        }

        /// <summary>
        /// Follows the same flow as the Order overload, but the profile comes from the payment's
        /// DataContext, and the transaction number is a hash of the payment ID.
        /// </summary>
        public override IPaymentResponse ProcessPayment(Payment payment, Guid profileID, String ccv, Guid paymentTypeID, Boolean authorizeOnly)
        {
            // Get the profile from the order
            ContactPaymentProfile paymentProfile = payment.DataContext.ContactPaymentProfiles.FirstOrDefault(pp => pp.ID == profileID);
            if (paymentProfile == null)
            {
                return new BaseFailurePaymentResponse("Specified payment profile not found.");
            }

            // Deserialize the profile information
            NewCreditCardProfile cc = DeserializeDefaultPaymentProfileInformation(paymentProfile);
            Address billingAddress = new Address(cc.BillingAddress);

            // Store values into the query to process
            RefreshQueryProperties(String.Empty);
            SetTrxIdentifierNumber(StringEx.Hash(payment.ID)); // we don't track a true sequence number for these transactions
            SetCustomerInformation(cc.FirstName, cc.LastOrCompanyName, billingAddress.Street, billingAddress.Street2, billingAddress.City, billingAddress.State, billingAddress.Country,
                                   billingAddress.PostalCode, cc.EmailAddress, String.Empty);
            // The same rounding and expiry formatting as the Order overload are applied, here to
            // DisplayAmount.
            SetCreditCardPayment(Math.Round(payment.DisplayAmount, 2, MidpointRounding.AwayFromZero), CardTypes.Visa, cc.FullNameForwards, cc.CardNumber, String.Format("{0}/{1}", cc.ExpiryMonth.ToString(), cc.ExpiryYear.ToString()), ccv);

            // Execute the payment and return the response
            if (authorizeOnly) return ExecuteDeferredPayment();
            else return ExecutePayment();
        }

    }
}
