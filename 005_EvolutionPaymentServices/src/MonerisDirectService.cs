/*
 * Runs credit-card purchases, pre-authorizations, completions, voids and refunds through the
 * Moneris API by filling request objects and posting them with HttpsPostRequest. Callers first
 * call RefreshQueryProperties, then the Set methods, which store the order id, customer details,
 * amount, card number and expiry in instance fields. An Execute method then reads those fields
 * together with the host, store id and API token settings. Each Execute method returns a
 * BaseFailurePaymentResponse on the first failed check, or a MonerisResponse built from the
 * receipt. Follow-up operations (completion, void, refund) read TxnNumber, ReceiptId and
 * TransAmount from the property bag of an earlier MonerisResponse, so that bag must survive
 * serialization between calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Caltanex;
using Caltanex.Text;
using Evolution.API;
using Evolution.API.Design;
using Evolution.PaymentServices.ResourceFiles;
using Moneris;

namespace Evolution.PaymentServices
{

    /// <summary>
    /// Keeps per-request state in instance fields, so one instance serves one transaction at a
    /// time; ProcessPayment resets and refills those fields before each execution.
    /// </summary>
    public class MonerisDirectService : Evolution.PaymentServices.PaymentService
    {
        /// <summary>
        /// Wraps a Moneris receipt in a PropertyBag so the result can be stored, serialized and
        /// later handed back to ExecuteReleaseTransaction, ExecuteVoidTransaction or ExecuteCredit,
        /// which read TxnNumber, ReceiptId and TransAmount from it by key.
        /// </summary>
        public class MonerisResponse : PaymentResponse, IPaymentResponse
        {
            /// <summary>
            /// Holds every receipt field under a fixed key; the overridden properties below read
            /// from it, and DeserializeResponseProperties swaps in a whole new bag.
            /// </summary>
            PropertyBag values;


            public MonerisResponse()
                : base()
            {
                values = new PropertyBag();
            }


            /// <summary>
            /// Builds a response that carries only a Message, so ResponseCode stays unset and
            /// IsSuccess reports false.
            /// </summary>
            public MonerisResponse(string message)
                : this()
            {
                values.SetProperty("Message", message);
            }


            /// <summary>
            /// Copies every receipt getter into the bag under its own key; the reference number is
            /// stored as ReferenceNo, which ApprovalCode reads.
            /// </summary>
            public MonerisResponse(Receipt receipt)
                : this()
            {
                // With a null receipt only the null-receipt message is stored, so the response
                // reads as a failure.
                if (receipt != null)
                {
                    values.SetProperty("AuthCode", receipt.GetAuthCode());
                    values.SetProperty("AvsResultCode", receipt.GetAvsResultCode());
                    values.SetProperty("CardType", receipt.GetCardType());
                    values.SetProperty("Complete", receipt.GetComplete());
                    values.SetProperty("CvdResultCode", receipt.GetCvdResultCode());
                    values.SetProperty("ISO", receipt.GetISO());
                    values.SetProperty("Message", receipt.GetMessage());
                    values.SetProperty("ReceiptId", receipt.GetReceiptId());
                    values.SetProperty("ReferenceNo", receipt.GetReferenceNum());
                    values.SetProperty("ResponseCode", receipt.GetResponseCode());
                    values.SetProperty("Ticket", receipt.GetTicket());
                    values.SetProperty("TimedOut", receipt.GetTimedOut());
                    values.SetProperty("TransAmount", receipt.GetTransAmount());
                    values.SetProperty("TransDate", receipt.GetTransDate());
                    values.SetProperty("TransTime", receipt.GetTransTime());
                    values.SetProperty("TransType", receipt.GetTransType());
                    values.SetProperty("TxnNumber", receipt.GetTxnNumber());
                }
                else
                    values.SetProperty("Message", ResourceFiles.MonerisDirectService.Exception_ResultReceiptIsNull);
            }


            public override bool IsSuccess
            {
                // Success needs a non-empty ResponseCode whose integer value is below 50: a code
                // of 27 or 49 succeeds, 50 or above fails, and a missing code fails before any
                // conversion is tried.
                get { return !Validation.Empty(values.GetProperty("ResponseCode")) && ConvertEx.ToInt(values.GetProperty("ResponseCode")) < 50; }
            }


            public override string ReasonCode { get { return values.GetProperty("ResponseCode"); } }


            public override string ReasonText { get { return values.GetProperty("Message"); } }


            /// <summary>
            /// The approval code reported to callers is the receipt reference number, not the auth
            /// code, which stays in the bag under AuthCode.
            /// </summary>
            public override string ApprovalCode { get { return values.GetProperty("ReferenceNo"); } }


            public override string TransactionId { get { return values.GetProperty("TxnNumber"); } }


            public override string TrxIdentifierNo
            {
                get { return values.GetProperty("TrxIdentifierNo"); }
                // Null is stored as an empty string so the key is always present once it has been
                // set.
                set { values.SetProperty("TrxIdentifierNo", value ?? string.Empty); }
            }



            public override PropertyBag ResponseProperties
            {
                get { return values; }
            }


            /// <summary>
            /// Tags the serialized bag with the assembly-qualified name of the outer service class,
            /// which lets stored data be matched back to this service.
            /// </summary>
            public override string SerializeResponseProperties()
            {
                return Evolution.PaymentServices.PaymentResponse.SerializePropertyBag("Evolution.PaymentServices.MonerisDirectService, Evolution.PaymentServices", values);
            }


            /// <summary>
            /// Replaces the whole bag, so properties set before this call, including
            /// TrxIdentifierNo, are lost unless the serialized data has them.
            /// </summary>
            public override void DeserializeResponseProperties(string data)
            {
                values = Evolution.PaymentServices.PaymentResponse.DeserializePropertyBag(data);
            }
        }


        /// <summary>
        /// Stays null until SetCustomerInformation runs; the Execute methods attach it only when it
        /// is not null.
        /// </summary>
        Moneris.CustInfo customerInfo = null;
        /// <summary>
        /// Sent as the order id on Purchase, PreAuth and IndependentRefund; every one of those
        /// methods fails early when it is empty.
        /// </summary>
        string orderId = string.Empty;
        /// <summary>
        /// Sent as the request instructions only when it holds text; RefreshQueryProperties
        /// replaces it with an empty builder.
        /// </summary>
        System.Text.StringBuilder customData = null;

        /// <summary>
        /// Used as the charge amount by ExecutePayment, ExecuteDeferredPayment and
        /// ExecuteUnlinkedCredit; in ExecuteReleaseTransaction and ExecuteCredit a positive value
        /// caps the amount taken from the original transaction, and zero means use the full
        /// original amount.
        /// </summary>
        decimal paymentAmount = 0.0M;

        /// <summary>
        /// Digits only, as cleaned by SetCreditCardPayment.
        /// </summary>
        string creditcardNumber = string.Empty;
        /// <summary>
        /// Stored as four characters, year then month (for example 2703 for March 2027), when it
        /// comes from a separated date; ValidateCreditCardInformation rejects any other length.
        /// </summary>
        string creditcardExpiry = string.Empty;


        public MonerisDirectService()
            : base(Evolution.PaymentServices.ResourceFiles.MonerisDirectService.ServiceName)
        {

        }


        public override bool AcceptsCreditCard
        {
            get { return true; }
        }


        public override bool AcceptsChecking
        {
            get { return false; }
        }


        public override bool AcceptsCardWithIssueNo
        {
            get { return false; }
        }


        public override bool SupportsDeferredPayments
        {
            get { return true; }
        }


        public override bool SupportsPaymentCredit
        {
            get { return true; }
        }


        public override bool SupportsPaymentVoid
        {
            get { return true; }
        }


        public override bool SupportsUnlinkedCredit
        {
            get { return true; }
        }


        /// <summary>
        /// Maps each of the four settings keys to a Confirm action whose callback writes this
        /// service's id into the row's PaymentServiceID column.
        /// </summary>
        protected override Dictionary<string, ConfigurationActionItem> ProvideValidationItems()
        {
            return new Dictionary<string, ConfigurationActionItem>()
            {
                //Validate the payment service host url
                {
                    "monerisdirect.host",
                    new ConfigurationActionItem(

                        "monerisdirect.host",
                        ConfigurationAction.Confirm,
                        (row) => { row["PaymentServiceID"] = _paymentServiceId; })
                },

                //Validate the payment service store id
                {
                    "monerisdirect.store_id",
                    new ConfigurationActionItem(

                        "monerisdirect.store_id",
                        ConfigurationAction.Confirm,
                        (row) => { row["PaymentServiceID"] = _paymentServiceId; })
                },

                //Validate the payment service api token
                {
                    "monerisdirect.api_token",
                    new ConfigurationActionItem(

                        "monerisdirect.api_token",
                        ConfigurationAction.Confirm,
                        (row) => { row["PaymentServiceID"] = _paymentServiceId; })
                },

                {
                    ConfigKey_EnablePaymentProfiles,
                    new ConfigurationActionItem(

                        ConfigKey_EnablePaymentProfiles,
                        ConfigurationAction.Confirm,
                        (row) => { row["PaymentServiceID"] = _paymentServiceId; })
                }
            };
        }


        /// <summary>
        /// Clears the fields one transaction leaves behind. The card number is not cleared here; it
        /// keeps its old value until SetCreditCardPayment replaces it.
        /// </summary>
        public override PaymentService RefreshQueryProperties(string customArgs)
        {
            //- make sure the following properties are reset
            // 1) customer information
            // 2) payment amount
            // 3) creditcard expiry

            customerInfo = null;
            paymentAmount = 0.0M;
            creditcardExpiry = string.Empty;
            orderId = string.Empty;
            // An empty builder, not null, so AppendCustomData can add to it straight away and the
            // Execute methods skip it while it has no text.
            customData = new System.Text.StringBuilder();

            // Null custom arguments become an empty string.
            _customArgs = customArgs ?? string.Empty;
            return this;
        }


        /// <summary>
        /// Creates the host, store id and API token settings as empty strings, which
        /// ValidateRequiredConfigurationSettingsBeforeRequest rejects until they are filled in.
        /// </summary>
        public override DataTable CreateDefaultConfiguration()
        {
            var result = CreateEmptyConfigurationTable();
            AddNewConfigurationRow(_paymentServiceId, result, "monerisdirect.host", ResourceFiles.MonerisDirectService.SettingName_HostDomain, string.Empty, CustomDataTypes.String, true);
            AddNewConfigurationRow(_paymentServiceId, result, "monerisdirect.store_id", ResourceFiles.MonerisDirectService.SettingName_StoreID, string.Empty, CustomDataTypes.String, true);
            AddNewConfigurationRow(_paymentServiceId, result, "monerisdirect.api_token", ResourceFiles.MonerisDirectService.SettingName_APIToken, string.Empty, CustomDataTypes.String, true);

            // The payment profiles flag starts as "False".
            AddNewConfigurationRow(_paymentServiceId, result, ConfigKey_EnablePaymentProfiles, ResourceFiles.Common.SettingName_EnablePaymentProfiles, Boolean.FalseString, CustomDataTypes.YesNo, true);

            return result;
        }


        /// <summary>
        /// Creates the CustInfo on first use and overwrites its billing block on later calls. Only
        /// first and last name, street, city, state, postal code and country go into billing; the
        /// other billing slots are empty strings. Shipping is set to an empty Hashtable.
        /// </summary>
        public override PaymentService SetCustomerInformation(string firstName, string lastName, string street, string street2, string city, string state, string country, string postal, string email, string phoneNumber)
        {
            if (customerInfo == null)
                customerInfo = new CustInfo();

            customerInfo.SetBilling(firstName, lastName, string.Empty, street, city, state, postal, country, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
            customerInfo.SetEmail(email);
            customerInfo.SetShipping(new System.Collections.Hashtable());

            return this;
        }


        /// <summary>
        /// Stores the amount, a digits-only card number and the expiry rearranged to year then
        /// month. The card type, holder name and verification code are not stored.
        /// </summary>
        public override PaymentService SetCreditCardPayment(decimal amount, CardTypes cardType, string cardHolder, string cardNumber, string expDate, string verificationCode)
        {
            //- save values
            paymentAmount = amount;
            // A null card number becomes an empty string before cleaning, so the later emptiness
            // checks catch it.
            creditcardNumber = ConvertEx.ToNumbersOnly(cardNumber ?? string.Empty, false);

            #region Handle Expiry Date Conversion

            //If the expiry date comes in the form,

            //{mm}-{yyyy}
            //{mm}/{yyyy}
            //{mm}-{yy}
            //{mm}/{yy}
            //{mmyyyy}
            //{mmyy}

            //Then we should expect it be Month and then Year.

            if (!Validation.Empty(expDate))
            {
                // A date with a slash or dash is split and reordered; any other date keeps only
                // its digits, in the order given.
                if (expDate.IndexOf('/') >= 0 || expDate.IndexOf('-') >= 0)
                {
                    try
                    {
                        var values = expDate.Split(new char[] { '/', '-' });
                        // Takes the last two digits of a four-digit year and a month padded to two
                        // digits, then puts the year first: "3/2027" gives "27" + "03" = "2703",
                        // and "12-25" gives "2512". A trailing separator such as "12/" gives "12",
                        // which fails the four-character check later.
                        creditcardExpiry = (values[1].Length == 4 ? values[1].Substring(2) : values[1]) + values[0].PadLeft(2, '0');
                    }
                    catch
                    {
                        //Use the expiry date as we go it.
                        creditcardExpiry = expDate;
                    }
                }
                else
                {
                    //Keep only numeric values.
                    creditcardExpiry = ConvertEx.ToNumbersOnly(expDate, false) ?? string.Empty;
                }
            }

            #endregion

            return this;
        }


        /// <summary>
        /// Cheque payments are not accepted (AcceptsChecking is false), so this stores nothing.
        /// </summary>
        public override PaymentService SetChequingPayment(decimal amount, BankAccountType accountType, string bankName, string bankRoutingNo, string bankAccountNo, string accountHolderName)
        {
            return this;
        }


        /// <summary>
        /// Cards with issue numbers are not accepted, so this stores nothing.
        /// </summary>
        public override PaymentService SetCardWithIssueNoPayment(decimal amount, string cardHolder, string cardNumber, string expDate, string verificationCode, string startDate, string issueNumber)
        {
            return this;
        }


        /// <summary>
        /// Forwards the number as its decimal string to the string overload, which sets the order
        /// id.
        /// </summary>
        public override PaymentService SetTrxIdentifierNumber(int value)
        {
            return SetTrxIdentifierNumber(value.ToString());
        }


        public override PaymentService SetTrxIdentifierNumber(string value)
        {
            orderId = value ?? string.Empty;
            return this;
        }


        /// <summary>
        /// Replaces any earlier custom data instead of appending to it.
        /// </summary>
        public override PaymentService SetCustomData(string value)
        {
            customData = new System.Text.StringBuilder(value);
            return this;
        }


        public override PaymentService AppendCustomData(string value)
        {
            if (customData == null)
                customData = new System.Text.StringBuilder();

            // Adds the value after a single space separator, creating the builder first if it was
            // null.
            StringEx.Append(ref customData, value, " ", false);
            return this;
        }


        /// <summary>
        /// Returns null when the stored amount and card fields can be sent, or else a failure for
        /// the first broken rule, in this order: amount range, card number, expiry present, expiry
        /// length.
        /// </summary>
        BaseFailurePaymentResponse ValidateCreditCardInformation()
        {

            //Validate the payment amount.  Minimum is 0.01, Maximum is 9,999,999.99.
            //If below the range, describe error.
            if (paymentAmount < 0.01M)
                return new BaseFailurePaymentResponse(ResourceFiles.MonerisDirectService.Exception_PaymentAmountTooSmall);

            //If above the range, describe error.
            if (paymentAmount > 9999999.99M)
                return new BaseFailurePaymentResponse(ResourceFiles.MonerisDirectService.Exception_PaymentAmountTooLarge);

            if (Validation.Empty(creditcardNumber))
                return new BaseFailurePaymentResponse(ResourceFiles.MonerisDirectService.Missing_CreditCardNumber);

            if (Validation.Empty(creditcardExpiry))
                return new BaseFailurePaymentResponse(ResourceFiles.MonerisDirectService.Missing_CreditCardExpiry);

            // Only the length is checked: "2703" passes, and so would any other four characters.
            if (creditcardExpiry.Length != 4)
                return new BaseFailurePaymentResponse(ResourceFiles.MonerisDirectService.Exception_InvalidExpiryDate);

            return null;
        }


        /// <summary>
        /// Returns null when all three settings are non-empty, or else a failure for the first
        /// missing one, checked as host, store id, then API token.
        /// </summary>
        BaseFailurePaymentResponse ValidateRequiredConfigurationSettingsBeforeRequest(string host, string storeId, string apiToken)
        {
            if (Validation.Empty(host))
                return new BaseFailurePaymentResponse(ResourceFiles.MonerisDirectService.Missing_HostDomainSetting);

            if (Validation.Empty(storeId))
                return new BaseFailurePaymentResponse(ResourceFiles.MonerisDirectService.Missing_StoreIDSetting);

            if (Validation.Empty(apiToken))
                return new BaseFailurePaymentResponse(ResourceFiles.MonerisDirectService.Missing_APIToken);

            return null;
        }


        /// <summary>
        /// Sends a Purchase, which charges the card at once. The order id, card data and
        /// configuration are all checked before any request object is built, so a failed check
        /// never reaches the network.
        /// </summary>
        public override PaymentResponse ExecutePayment()
        {
            if (Validation.Empty(orderId))
                return new BaseFailurePaymentResponse(ResourceFiles.MonerisDirectService.Missing_OrderId);

            //- VALIDATE FIRST
            BaseFailurePaymentResponse validateResult = ValidateCreditCardInformation();
            if (validateResult != null)
                return validateResult;

            string host = GetConfigurationSetting(_settings, "monerisdirect.host", string.Empty);
            string storeId = GetConfigurationSetting(_settings, "monerisdirect.store_id", string.Empty);
            string apiToken = GetConfigurationSetting(_settings, "monerisdirect.api_token", string.Empty);

            validateResult = ValidateRequiredConfigurationSettingsBeforeRequest(host, storeId, apiToken);
            if (validateResult != null)
                return validateResult;

            // The amount is written as a string using DecimalAmountFormatString.
            Purchase purchase = new Purchase(orderId, paymentAmount.ToString(DecimalAmountFormatString), creditcardNumber, creditcardExpiry, "7");
            // Customer details are optional; the purchase is sent without them when
            // SetCustomerInformation was not called since the last refresh.
            if (customerInfo != null)
            {
                purchase.SetCustInfo(customerInfo);
            }

            if (customData != null && customData.Length > 0)
                purchase.SetInstructions(customData.ToString());

            HttpsPostRequest request = new HttpsPostRequest(host, storeId, apiToken, purchase, true);



            PaymentResponse result = null;

            try
            {
                var receipt = request.GetReceipt();

                // A null receipt, or one whose receipt id is "Global Error Receipt", is treated as
                // no answer from the service instead of being wrapped as a MonerisResponse.
                if (Validation.Null(receipt) || receipt.GetReceiptId().Equals("Global Error Receipt"))
                    result = new BaseFailurePaymentResponse(Evolution.PaymentServices.ResourceFiles.Common.Exception_NoResponseFromService);
                else
                    result = new MonerisResponse(receipt);
            }
            catch (Exception ex)
            {
                // Any exception during the request becomes a failure whose message includes the
                // full exception text after a line break, so no exception escapes to the caller.
                result = new BaseFailurePaymentResponse(string.Format(ResourceFiles.MonerisDirectService.Exception_GeneralCatch, Environment.NewLine, ex.ToString()));
            }

            return result;
        }


        /// <summary>
        /// Same flow as ExecutePayment, except it sends a PreAuth, which only authorizes the
        /// amount. The MonerisResponse it returns is what ExecuteReleaseTransaction later needs to
        /// capture the funds.
        /// </summary>
        public override PaymentResponse ExecuteDeferredPayment()
        {
            if (Validation.Empty(orderId))
                return new BaseFailurePaymentResponse(ResourceFiles.MonerisDirectService.Missing_OrderId);

            //- VALIDATE FIRST
            BaseFailurePaymentResponse validateResult = ValidateCreditCardInformation();
            if (validateResult != null)
                return validateResult;

            string host = GetConfigurationSetting(_settings, "monerisdirect.host", string.Empty);
            string storeId = GetConfigurationSetting(_settings, "monerisdirect.store_id", string.Empty);
            string apiToken = GetConfigurationSetting(_settings, "monerisdirect.api_token", string.Empty);

            validateResult = ValidateRequiredConfigurationSettingsBeforeRequest(host, storeId, apiToken);
            if (validateResult != null)
                return validateResult;

            PreAuth purchase = new PreAuth(orderId, paymentAmount.ToString(DecimalAmountFormatString), creditcardNumber, creditcardExpiry, "7");
            if (customerInfo != null)
            {
                purchase.SetCustInfo(customerInfo);
            }

            if (customData != null && customData.Length > 0)
                purchase.SetInstructions(customData.ToString());

            HttpsPostRequest request = new HttpsPostRequest(host, storeId, apiToken, purchase, true);



            PaymentResponse result = null;

            try
            {
                var receipt = request.GetReceipt();

                if (Validation.Null(receipt) || receipt.GetReceiptId().Equals("Global Error Receipt"))
                    result = new BaseFailurePaymentResponse(Evolution.PaymentServices.ResourceFiles.Common.Exception_NoResponseFromService);
                else
                    result = new MonerisResponse(receipt);
            }
            catch (Exception ex)
            {
                result = new BaseFailurePaymentResponse(string.Format(ResourceFiles.MonerisDirectService.Exception_GeneralCatch, Environment.NewLine, ex.ToString()));
            }

            return result;
        }


        /// <summary>
        /// Captures funds held by an earlier pre-authorization by sending a Completion built from
        /// the original response's ReceiptId, TxnNumber and TransAmount. No card data is needed,
        /// because the original transaction identifies the card.
        /// </summary>
        public override PaymentResponse ExecuteReleaseTransaction(PaymentResponse originalTrxResponse)
        {
            if (Validation.Null(originalTrxResponse))
                return new BaseFailurePaymentResponse(ResourceFiles.MonerisDirectService.Exception_OriginalTrxResponseIsNull);

            // These keys exist only on a response built from a receipt or deserialized from one; a
            // BaseFailurePaymentResponse passed in would fail the emptiness checks below.
            string txnNumber = originalTrxResponse.ResponseProperties.GetProperty("TxnNumber");
            string receiptId = originalTrxResponse.ResponseProperties.GetProperty("ReceiptId");
            string transAmount = originalTrxResponse.ResponseProperties.GetProperty("TransAmount"); //Original auth amount


            if (Validation.Empty(txnNumber))
                return new BaseFailurePaymentResponse(ResourceFiles.MonerisDirectService.Missing_OriginalTrxNumber);

            if (Validation.Empty(receiptId))
                return new BaseFailurePaymentResponse(ResourceFiles.MonerisDirectService.Missing_OriginalReceiptId);

            if (Validation.Empty(transAmount))
                return new BaseFailurePaymentResponse(ResourceFiles.MonerisDirectService.Missing_OriginalTrxAmount);

            // Original amount 100.00 with paymentAmount 40.00 completes 40.00; with paymentAmount
            // 0 it completes the full 100.00; with paymentAmount 150.00 it returns the too-great
            // failure without sending anything.
            var originalAmount = ConvertEx.ToDecimal(transAmount);

            //If the user specified an amount, use it.  Otherwise, use the original amount from the
            //original pre-authorized transaction.
            if (paymentAmount > 0.0M)
            {
                if (paymentAmount > originalAmount)
                    return new BaseFailurePaymentResponse(string.Format(ResourceFiles.MonerisDirectService.Exception_ReleaseAmountTooGreat, transAmount, paymentAmount));
                else if (paymentAmount < originalAmount)
                    originalAmount = paymentAmount;
            }

            // Catches a stored amount that converts to zero when no positive override was given.
            if (originalAmount == 0.0M)
                return new BaseFailurePaymentResponse(ResourceFiles.MonerisDirectService.Exception_OriginalTrxAmountNotDetermined);



            string host = GetConfigurationSetting(_settings, "monerisdirect.host", string.Empty);
            string storeId = GetConfigurationSetting(_settings, "monerisdirect.store_id", string.Empty);
            string apiToken = GetConfigurationSetting(_settings, "monerisdirect.api_token", string.Empty);

            BaseFailurePaymentResponse configFailure = ValidateRequiredConfigurationSettingsBeforeRequest(host, storeId, apiToken);
            if (configFailure != null)
                return configFailure;


            // The request is not wrapped in a check on the amount's upper limit; the amount can
            // only be equal to or below the original amount.
            HttpsPostRequest request = new HttpsPostRequest(host, storeId, apiToken, new Completion(receiptId, originalAmount.ToString(DecimalAmountFormatString), txnNumber, "7"));

            PaymentResponse result = null;

            try
            {
                var receipt = request.GetReceipt();

                if (Validation.Null(receipt) || receipt.GetReceiptId().Equals("Global Error Receipt"))
                    result = new BaseFailurePaymentResponse(Evolution.PaymentServices.ResourceFiles.Common.Exception_NoResponseFromService);
                else
                    result = new MonerisResponse(receipt);
            }
            catch (Exception ex)
            {
                result = new BaseFailurePaymentResponse(string.Format(ResourceFiles.MonerisDirectService.Exception_GeneralCatch, Environment.NewLine, ex.ToString()));
            }

            return result;
        }


        /// <summary>
        /// Reverses an earlier purchase by sending a PurchaseCorrection keyed by the original
        /// ReceiptId and TxnNumber. No amount is sent, and paymentAmount plays no part.
        /// </summary>
        public override PaymentResponse ExecuteVoidTransaction(PaymentResponse originalTrxResponse)
        {
            if (Validation.Null(originalTrxResponse))
                return new BaseFailurePaymentResponse(ResourceFiles.MonerisDirectService.Exception_OriginalTrxResponseIsNull);

            string txnNumber = originalTrxResponse.ResponseProperties.GetProperty("TxnNumber");
            string receiptId = originalTrxResponse.ResponseProperties.GetProperty("ReceiptId");

            if (Validation.Empty(txnNumber))
                return new BaseFailurePaymentResponse(ResourceFiles.MonerisDirectService.Missing_OriginalTrxNumber);

            if (Validation.Empty(receiptId))
                return new BaseFailurePaymentResponse(ResourceFiles.MonerisDirectService.Missing_OriginalReceiptId);


            string host = GetConfigurationSetting(_settings, "monerisdirect.host", string.Empty);
            string storeId = GetConfigurationSetting(_settings, "monerisdirect.store_id", string.Empty);
            string apiToken = GetConfigurationSetting(_settings, "monerisdirect.api_token", string.Empty);

            BaseFailurePaymentResponse configFailure = ValidateRequiredConfigurationSettingsBeforeRequest(host, storeId, apiToken);
            if (configFailure != null)
                return configFailure;


            HttpsPostRequest request = new HttpsPostRequest(host, storeId, apiToken, new PurchaseCorrection(receiptId, txnNumber, "7"));

            PaymentResponse result = null;

            try
            {
                var receipt = request.GetReceipt();

                if (Validation.Null(receipt) || receipt.GetReceiptId().Equals("Global Error Receipt"))
                    result = new BaseFailurePaymentResponse(Evolution.PaymentServices.ResourceFiles.Common.Exception_NoResponseFromService);
                else
                    result = new MonerisResponse(receipt);
            }
            catch (Exception ex)
            {
                result = new BaseFailurePaymentResponse(string.Format(ResourceFiles.MonerisDirectService.Exception_GeneralCatch, Environment.NewLine, ex.ToString()));
            }

            return result;
        }


        /// <summary>
        /// Always fails with a fixed message and sends nothing, whatever response it is given.
        /// </summary>
        public override PaymentResponse ExecuteVoidPreAuthorization(PaymentResponse originalTrxResponse)
        {
            return new BaseFailurePaymentResponse(ResourceFiles.MonerisDirectService.Exception_VoidPreAuthorized);
        }


        /// <summary>
        /// Refunds an earlier transaction by sending a Refund with the same amount rule as
        /// ExecuteReleaseTransaction: a positive paymentAmount may lower the amount but not raise
        /// it above the original TransAmount.
        /// </summary>
        public override PaymentResponse ExecuteCredit(PaymentResponse originalTrxResponse)
        {
            if (Validation.Null(originalTrxResponse))
                return new BaseFailurePaymentResponse(ResourceFiles.MonerisDirectService.Exception_OriginalTrxResponseIsNull);

            string txnNumber = originalTrxResponse.ResponseProperties.GetProperty("TxnNumber");
            string receiptId = originalTrxResponse.ResponseProperties.GetProperty("ReceiptId");
            string transAmount = originalTrxResponse.ResponseProperties.GetProperty("TransAmount"); //Original auth amount

            if (Validation.Empty(txnNumber))
                return new BaseFailurePaymentResponse(ResourceFiles.MonerisDirectService.Missing_OriginalTrxNumber);

            if (Validation.Empty(receiptId))
                return new BaseFailurePaymentResponse(ResourceFiles.MonerisDirectService.Missing_OriginalReceiptId);

            if (Validation.Empty(transAmount))
                return new BaseFailurePaymentResponse(ResourceFiles.MonerisDirectService.Missing_OriginalTrxAmount);

            // For example, original 80.00 with paymentAmount 25.00 refunds 25.00, and
            // paymentAmount 0 refunds 80.00.
            var originalAmount = ConvertEx.ToDecimal(transAmount);

            //If the user specified an amount, use it.  Otherwise, use the original amount from the
            //original pre-authorized transaction.
            if (paymentAmount > 0.0M)
            {
                if (paymentAmount > originalAmount)
                    return new BaseFailurePaymentResponse(string.Format(ResourceFiles.MonerisDirectService.Exception_CreditAmountTooGreat, transAmount, paymentAmount));
                else if (paymentAmount < originalAmount)
                    originalAmount = paymentAmount;
            }

            if (originalAmount == 0.0M)
                return new BaseFailurePaymentResponse(ResourceFiles.MonerisDirectService.Exception_OriginalTrxAmountNotDetermined);


            string host = GetConfigurationSetting(_settings, "monerisdirect.host", string.Empty);
            string storeId = GetConfigurationSetting(_settings, "monerisdirect.store_id", string.Empty);
            string apiToken = GetConfigurationSetting(_settings, "monerisdirect.api_token", string.Empty);
            
            BaseFailurePaymentResponse configFailure = ValidateRequiredConfigurationSettingsBeforeRequest(host, storeId, apiToken);
            if (configFailure != null)
                return configFailure;

            HttpsPostRequest request = new HttpsPostRequest(host, storeId, apiToken, new Refund(receiptId, originalAmount.ToString(DecimalAmountFormatString), txnNumber, "7"));

            PaymentResponse result = null;

            try
            {
                var receipt = request.GetReceipt();

                if (Validation.Null(receipt) || receipt.GetReceiptId().Equals("Global Error Receipt"))
                    result = new BaseFailurePaymentResponse(Evolution.PaymentServices.ResourceFiles.Common.Exception_NoResponseFromService);
                else
                    result = new MonerisResponse(receipt);
            }
            catch (Exception ex)
            {
                result = new BaseFailurePaymentResponse(string.Format(ResourceFiles.MonerisDirectService.Exception_GeneralCatch, Environment.NewLine, ex.ToString()));
            }

            return result;
        }


        /// <summary>
        /// Sends an IndependentRefund to the stored card, with no link to an earlier transaction,
        /// so it needs the order id, card number and expiry instead of an original response.
        /// </summary>
        public override PaymentResponse ExecuteUnlinkedCredit()
        {
            if (Validation.Empty(orderId))
                return new BaseFailurePaymentResponse(ResourceFiles.MonerisDirectService.Missing_OrderId);

            // Only presence is checked here; ValidateCreditCardInformation is not called, so the
            // amount range and the four-character expiry rule are not applied to this request.
            if (Validation.Empty(creditcardNumber))
                return new BaseFailurePaymentResponse(ResourceFiles.MonerisDirectService.Missing_CreditCardNumber);

            if (Validation.Empty(creditcardExpiry))
                return new BaseFailurePaymentResponse(ResourceFiles.MonerisDirectService.Missing_CreditCardExpiry);


            string host = GetConfigurationSetting(_settings, "monerisdirect.host", string.Empty);
            string storeId = GetConfigurationSetting(_settings, "monerisdirect.store_id", string.Empty);
            string apiToken = GetConfigurationSetting(_settings, "monerisdirect.api_token", string.Empty);

            BaseFailurePaymentResponse configFailure = ValidateRequiredConfigurationSettingsBeforeRequest(host, storeId, apiToken);
            if (configFailure != null)
                return configFailure;

            HttpsPostRequest request = new HttpsPostRequest(host, storeId, apiToken, new IndependentRefund(orderId, paymentAmount.ToString(DecimalAmountFormatString), creditcardNumber, creditcardExpiry, "7"), true);



            PaymentResponse result = null;

            try
            {
                var receipt = request.GetReceipt();

                if (Validation.Null(receipt) || receipt.GetReceiptId().Equals("Global Error Receipt"))
                    result = new BaseFailurePaymentResponse(Evolution.PaymentServices.ResourceFiles.Common.Exception_NoResponseFromService);
                else
                    result = new MonerisResponse(receipt);
            }
            catch (Exception ex)
            {
                result = new BaseFailurePaymentResponse(string.Format(ResourceFiles.MonerisDirectService.Exception_GeneralCatch, Environment.NewLine, ex.ToString()));
            }

            return result;
        }

        // The Moneris API sends and reads each request itself (HttpsPostRequest), as in MonerisUSDirectService.
        protected override string ProvideQueryStringPostData()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Responses come back as Receipt objects from GetReceipt, so a raw response string is
        /// never parsed.
        /// </summary>
        protected override PaymentResponse ParseServiceResponseString(string responseString)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Charges a saved payment profile against an order: it loads the profile, resets state,
        /// fills the Set methods from the stored card and billing address, then runs a
        /// pre-authorization or a purchase.
        /// </summary>
        public override IPaymentResponse ProcessPayment(Order order, Guid profileID, string ccv, Guid paymentTypeID, bool authorizeOnly)
        {
            // A profile id not found in the order's data context returns a failure before any
            // state on this instance is touched.
            var paymentProfile = order.DataContext.ContactPaymentProfiles.FirstOrDefault(pp => pp.ID == profileID);
            if (paymentProfile == null)
            {
                return new BaseFailurePaymentResponse("Specified payment profile not found.");
            }
            else
            {
                var creditCard = DeserializeDefaultPaymentProfileInformation(paymentProfile);
                var billingAddress = new Evolution.API.Design.Address(creditCard.BillingAddress);

                // The reset must come before the Set calls; otherwise fields from a previous
                // transaction could leak into this one.
                RefreshQueryProperties(string.Empty);
                SetTrxIdentifierNumber(order.Identifier);
                SetCustomerInformation(creditCard.FirstName, creditCard.LastOrCompanyName, billingAddress.Street, billingAddress.Street2, billingAddress.City, billingAddress.State, billingAddress.Country, billingAddress.PostalCode, creditCard.EmailAddress, string.Empty);
                // The total is rounded to cents with midpoint away from zero (10.005 becomes
                // 10.01), and the expiry is built as month/year, for example "3/2027", which
                // SetCreditCardPayment turns into "2703".
                SetCreditCardPayment(Math.Round(order.DisplayGrandTotal, 2, MidpointRounding.AwayFromZero), CardTypes.MissingOrUnknown, creditCard.FullNameForwards, creditCard.CardNumber, string.Format("{0}/{1}", creditCard.ExpiryMonth.ToString(), creditCard.ExpiryYear.ToString()), ccv);

                // Authorize-only runs a PreAuth that later needs ExecuteReleaseTransaction;
                // otherwise the card is charged at once.
                if (authorizeOnly)
                    return ExecuteDeferredPayment();
                else
                    return ExecutePayment();
            }
        }

        /// <summary>
        /// Same flow as the order overload, but it charges the payment's display amount and takes
        /// the order id from a hash of the payment id.
        /// </summary>
        public override IPaymentResponse ProcessPayment(Payment payment, Guid profileID, string ccv, Guid paymentTypeID, bool authorizeOnly)
        {
            var paymentProfile = payment.DataContext.ContactPaymentProfiles.FirstOrDefault(pp => pp.ID == profileID);

            if (paymentProfile == null)
            {
                return new BaseFailurePaymentResponse("Specified payment profile not found.");
            }
            else
            {
                var creditCard = DeserializeDefaultPaymentProfileInformation(paymentProfile);
                var billingAddress = new Evolution.API.Design.Address(creditCard.BillingAddress);

                RefreshQueryProperties(string.Empty);
                // The hashed payment id becomes the order id sent with the transaction.
                SetTrxIdentifierNumber(payment.ID.Hash());
                SetCustomerInformation(creditCard.FirstName, creditCard.LastOrCompanyName, billingAddress.Street, billingAddress.Street2, billingAddress.City, billingAddress.State, billingAddress.Country, billingAddress.PostalCode, creditCard.EmailAddress, string.Empty);
                SetCreditCardPayment(Math.Round(payment.DisplayAmount, 2, MidpointRounding.AwayFromZero), CardTypes.MissingOrUnknown, creditCard.FullNameForwards, creditCard.CardNumber, string.Format("{0}/{1}", creditCard.ExpiryMonth.ToString(), creditCard.ExpiryYear.ToString()), ccv);

                if (authorizeOnly)
                    return ExecuteDeferredPayment();
                else
                    return ExecutePayment();
            }
        }
    }
}
