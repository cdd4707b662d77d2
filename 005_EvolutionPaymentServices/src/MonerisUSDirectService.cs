/*
 * Runs card charges, pre-authorizations, completions, purchase corrections and refunds through the
 * USMoneris client library, and wraps each returned receipt in a MonerisResponse. The service
 * keeps state between calls: a caller resets it with RefreshQueryProperties, fills in the order
 * id, customer, card and custom data through the Set and Append methods, then calls one Execute
 * method, which reads those fields. Each Execute method that contacts the gateway first checks its
 * inputs and the host, store id and API token settings, and turns failed checks, error receipts
 * and thrown exceptions into BaseFailurePaymentResponse objects. Follow-up operations (completion,
 * void, credit) take TxnNumber, ReceiptId and TransAmount from the property bag that an earlier
 * MonerisResponse filled. The ProcessPayment overloads run the whole sequence from a stored
 * contact payment profile.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

using Caltanex;
using Caltanex.Text;

using TPE = Evolution.PaymentServices.ResourceFiles.MonerisUSDirectService;
using TPC = Evolution.PaymentServices.ResourceFiles.Common;

namespace Evolution.PaymentServices
{
    public class MonerisUSDirectService : PaymentService
    {
        /// <summary>
        /// Stays null until SetCustomerInformation runs, and it is attached to a purchase or
        /// pre-authorization only when it is non-null.
        /// </summary>
        private USMoneris.CustInfo customerInfo = null;

        /// <summary>
        /// Gateway order id, which SetTrxIdentifierNumber builds with a random suffix; purchase,
        /// pre-authorization and unlinked credit are refused while it is empty.
        /// </summary>
        private string orderId = String.Empty;
        /// <summary>
        /// Text sent as transaction instructions when it is non-empty; it may be null, so every
        /// reader checks for null first.
        /// </summary>
        private StringBuilder customData = null;

        /// <summary>
        /// Amount that a purchase, pre-authorization or unlinked credit charges; for release and
        /// credit it is instead the amount requested against the original transaction.
        /// </summary>
        private decimal paymentAmount = 0.0m;

        /// <summary>
        /// Holds digits only, because SetCreditCardPayment strips every other character.
        /// </summary>
        private string creditcardNumber = String.Empty;
        /// <summary>
        /// Expiry in the four-character year-then-month form, for example "2704";
        /// ValidateCreditCardInformation rejects any other length.
        /// </summary>
        private string creditcardExpiry = String.Empty;

        public MonerisUSDirectService() : base(TPE.ServiceName) { }

        /// <summary>
        /// These capability flags tell callers which operations the service handles: credit cards,
        /// deferred payments, linked and unlinked credits and voids, but not checking accounts or
        /// issue-number cards.
        /// </summary>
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
        /// Registers the same four keys that CreateDefaultConfiguration adds, each with the Confirm
        /// action; every row callback stamps the row with this service's id so the setting stays
        /// tied to it.
        /// </summary>
        protected override Dictionary<string, ConfigurationActionItem> ProvideValidationItems()
        {
            return new Dictionary<string, ConfigurationActionItem> 
            {
                { "monerisdirect.host", new ConfigurationActionItem("monerisdirect.host", ConfigurationAction.Confirm, (row) => 
                    {
                        row["PaymentServiceID"] = _paymentServiceId;
                    }) 
                },
                { "monerisdirect.store_id", new ConfigurationActionItem("monerisdirect.store_id", ConfigurationAction.Confirm, (row) => 
                    {
                        row["PaymentServiceID"] = _paymentServiceId;
                    }) 
                },
                { "monerisdirect.api_token", new ConfigurationActionItem("monerisdirect.api_token", ConfigurationAction.Confirm, (row) => 
                    {
                        row["PaymentServiceID"] = _paymentServiceId;
                    }) 
                },
                { ConfigKey_EnablePaymentProfiles, new ConfigurationActionItem(ConfigKey_EnablePaymentProfiles, ConfigurationAction.Confirm, (row) =>
                    {
                        row["PaymentServiceID"] = _paymentServiceId;
                    })
                }
            };
        }

        public override PaymentService RefreshQueryProperties(string customArgs)
        {
            // Clears the per-transaction fields so nothing from an earlier transaction reaches the
            // next Execute call; the ProcessPayment overloads call this before any setter, because
            // calling it after them would erase what they set.
            customerInfo = null;
            paymentAmount = 0.0m;

            creditcardExpiry = String.Empty;

            orderId = String.Empty;
            // A fresh empty builder replaces any earlier custom data, so AppendCustomData starts
            // from nothing.
            customData = new StringBuilder();

            _customArgs = (customArgs ?? String.Empty);

            return this;
        }

        public override DataTable CreateDefaultConfiguration()
        {
            // The keys added here must match the ones the Execute methods read with
            // GetConfigurationSetting; host, store id and token start empty, and the Execute
            // methods refuse to send a request until they are filled in.
            DataTable dt = CreateEmptyConfigurationTable();

            AddNewConfigurationRow(_paymentServiceId, dt, "monerisdirect.host", TPE.SettingName_HostDomain, String.Empty, Evolution.API.Design.CustomDataTypes.String, true);
            AddNewConfigurationRow(_paymentServiceId, dt, "monerisdirect.store_id", TPE.SettingName_StoreID, String.Empty, Evolution.API.Design.CustomDataTypes.String, true);
            AddNewConfigurationRow(_paymentServiceId, dt, "monerisdirect.api_token", TPE.SettingName_APIToken, String.Empty, Evolution.API.Design.CustomDataTypes.String, true);
            // Payment profiles are off by default, stored as the YesNo text for false.
            AddNewConfigurationRow(_paymentServiceId, dt, ConfigKey_EnablePaymentProfiles, TPC.SettingName_EnablePaymentProfiles, Boolean.FalseString, Evolution.API.Design.CustomDataTypes.YesNo, true);

            return dt;
        }

        public override PaymentService SetCustomerInformation(string firstName, string lastName, string street, string street2, string city, string state, string country, string postal, string email, string phoneNumber)
        {
            // An existing CustInfo is reused, so a second call overwrites the billing and email on
            // the same object instead of creating another one.
            if (customerInfo == null)
                customerInfo = new USMoneris.CustInfo();

            customerInfo.SetBilling(firstName, lastName, String.Empty, street, city, state, postal, country, String.Empty, String.Empty, String.Empty, String.Empty, String.Empty, String.Empty);
            customerInfo.SetEmail(email);

            // Shipping is always set to an empty table.
            customerInfo.SetShipping(new Hashtable());

            return this;
        }

        public override PaymentService SetCreditCardPayment(decimal amount, Evolution.API.Design.CardTypes cardType, string cardHolder, string cardNumber, string expDate, string verificationCode)
        {
            paymentAmount = amount;
            // A null card number becomes an empty string, which ValidateCreditCardInformation then
            // reports as missing.
            creditcardNumber = (cardNumber ?? String.Empty).ToNumbersOnly(false);

            // When expDate is empty, the expiry keeps its current value, which is empty after
            // RefreshQueryProperties and so fails validation later.
            if (!expDate.Empty())
            {
                if (expDate.IndexOf('/') >= 0 || expDate.IndexOf('-') >= 0)
                {
                    try 
                    { 
                        String[] parts = expDate.Split('/', '-');
                        // Month and year are swapped into year-then-month order, both two digits:
                        // "04/27" and "4/2027" become "2704".
                        creditcardExpiry = (parts[1].Length == 4 ? parts[1].Substring(2) : parts[1]) + parts[0].PadLeft(2, '0'); 
                    }
                    catch 
                    {
                        // If splitting or reordering throws, the raw text is kept, and
                        // ValidateCreditCardInformation rejects it unless it happens to be four
                        // characters long.
                        creditcardExpiry = expDate;
                    }
                }
                else
                {
                    // Without a separator only the digits are kept and nothing is reordered, so
                    // "0427" stays "0427" and is read as year-then-month.
                    creditcardExpiry = expDate.ToNumbersOnly(false) ?? String.Empty;
                }
            }

            return this;
        }

        public override PaymentService SetChequingPayment(decimal amount, Evolution.API.Design.BankAccountType accountType, string bankName, string bankRoutingNo, string bankAccountNo, string accountHolderName)
        {
            return this;
        }

        public override PaymentService SetCardWithIssueNoPayment(decimal amount, string cardHolder, string cardNumber, string expDate, string verificationCode, string startDate, string issueNumber)
        {
            // we do not support card with issue no, so this operation is ignored
            return this;
        }

        public override PaymentService SetTrxIdentifierNumber(int value)
        {
            // delegate to overloaded string method

            return SetTrxIdentifierNumber(value.ToString());
        }

        public override PaymentService SetTrxIdentifierNumber(string value)
        {
            // Appends the first three hex characters of a new GUID, so "1045" becomes something
            // like "1045a3f" and two calls with the same value give different order ids.
            value += Guid.NewGuid().ToString("N").Substring(0, 3);

            orderId = value;
            return this;
        }

        public override PaymentService SetCustomData(string value)
        {
            // Replaces any earlier custom data rather than adding to it.
            customData = new StringBuilder(value);
            return this;
        }

        public override PaymentService AppendCustomData(string value)
        {
            // Creates the builder when no earlier call has set one, so appending works even before
            // RefreshQueryProperties or SetCustomData has run.
            if (customData == null)
                customData = new StringBuilder();

            // StringEx.Append joins the new text to the existing content with a single space
            // separator.
            Caltanex.Text.StringEx.Append(ref customData, value, " ", false);

            return this;
        }

        /// <summary>
        /// Returns null when the card data can be sent, otherwise a failure that describes the
        /// first problem found, checking in this order: amount, card number, expiry.
        /// </summary>
        private BaseFailurePaymentResponse ValidateCreditCardInformation()
        {
            // Accepted amounts are above 0.01 and at most 9999999.99, so 0.01 itself fails as too
            // small while 0.02 passes.
            if (paymentAmount <= 0.01m)
                return new BaseFailurePaymentResponse(TPE.Exception_PaymentAmountTooSmall);
            else if (paymentAmount > 9999999.99m)
                return new BaseFailurePaymentResponse(TPE.Exception_PaymentAmountTooLarge);

            if (creditcardNumber.Empty())
                return new BaseFailurePaymentResponse(TPE.Missing_CreditCardNumber);

            if (creditcardExpiry.Empty())
                return new BaseFailurePaymentResponse(TPE.Missing_CreditCardExpiry);
            else if (creditcardExpiry.Length != 4)
                return new BaseFailurePaymentResponse(TPE.Exception_InvalidExpiryDate);

            return null;
        }

        /// <summary>
        /// Returns null when all three settings are present, otherwise a failure naming the first
        /// one missing, checked in the order host, store id, API token.
        /// </summary>
        private BaseFailurePaymentResponse ValidateRequiredConfigurationSettingsBeforeRequest(string host, string storeId, string apiToken)
        {
            if (host.Empty())
                return new BaseFailurePaymentResponse(TPE.Missing_HostDomainSetting);

            if (storeId.Empty())
                return new BaseFailurePaymentResponse(TPE.Missing_StoreIDSetting);

            if (apiToken.Empty())
                return new BaseFailurePaymentResponse(TPE.Missing_APIToken);

            return null;
        }

        /// <summary>
        /// Runs a direct purchase. All checks run before any network call, so a failed check
        /// returns at once without contacting the host.
        /// </summary>
        public override PaymentResponse ExecutePayment()
        {
            if (orderId.Empty())
                return new BaseFailurePaymentResponse(TPE.Missing_OrderId);

            BaseFailurePaymentResponse fr = ValidateCreditCardInformation();
            if (fr != null) return fr;

            // Missing settings default to empty strings, which the check below turns into failures
            // naming the setting.
            String host = GetConfigurationSetting(_settings, "monerisdirect.host", String.Empty);
            String storeId = GetConfigurationSetting(_settings, "monerisdirect.store_id", String.Empty);
            String apiToken = GetConfigurationSetting(_settings, "monerisdirect.api_token", String.Empty);

            // verify that configuration settings are valid 
            fr = ValidateRequiredConfigurationSettingsBeforeRequest(host, storeId, apiToken);
            if (fr != null) return fr;

            // The amount is formatted with DecimalAmountFormatString, and the card number and
            // expiry come from the state that SetCreditCardPayment stored.
            USMoneris.USPurchase transaction = new USMoneris.USPurchase(orderId, paymentAmount.ToString(DecimalAmountFormatString), creditcardNumber, creditcardExpiry, "7", String.Empty, String.Empty);
            if (customerInfo != null)
            {
                transaction.SetCustInfo(customerInfo);
            }

            if ((customData != null) && (customData.Length > 0))
                transaction.SetInstructions(customData.ToString());

            USMoneris.HttpsPostRequest httpPostReq = new USMoneris.HttpsPostRequest(host, storeId, apiToken, transaction);

            PaymentResponse response = null;

            try
            {
                // Any exception from building or sending the request is caught below, so this
                // method returns a failure response rather than throwing.
                USMoneris.Receipt receipt = httpPostReq.GetReceipt();

                if (HasReceiptError(receipt))
                    response = new BaseFailurePaymentResponse(TPC.Exception_NoResponseFromService);
                else
                {
                    // MonerisResponse copies the receipt fields into its property bag; a later
                    // release, void or credit reads TxnNumber, ReceiptId and TransAmount from that
                    // bag.
                    response = new MonerisResponse(receipt);
                }
            }
            catch (Exception ex)
            {
                // The resource format receives a newline and the full exception text, stack trace
                // included.
                response = new BaseFailurePaymentResponse(String.Format(TPE.Exception_GeneralCatch, Environment.NewLine, ex.ToString()));
            }

            return response;
        }

        /// <summary>
        /// Runs the same checks as ExecutePayment but sends a pre-authorization; the resulting
        /// response is what ExecuteReleaseTransaction later needs to complete the charge.
        /// </summary>
        public override PaymentResponse ExecuteDeferredPayment()
        {
            if (orderId.Empty())
                return new BaseFailurePaymentResponse(TPE.Missing_OrderId);

            BaseFailurePaymentResponse fr = ValidateCreditCardInformation();
            if (fr != null) return fr;

            String host = GetConfigurationSetting(_settings, "monerisdirect.host", String.Empty);
            String storeId = GetConfigurationSetting(_settings, "monerisdirect.store_id", String.Empty);
            String apiToken = GetConfigurationSetting(_settings, "monerisdirect.api_token", String.Empty);

            // verify that configuration settings are valid 
            fr = ValidateRequiredConfigurationSettingsBeforeRequest(host, storeId, apiToken);
            if (fr != null) return fr;

            USMoneris.USPreAuth transaction = new USMoneris.USPreAuth(orderId, paymentAmount.ToString(DecimalAmountFormatString), creditcardNumber, creditcardExpiry, "7");
            if (customerInfo != null)
            {
                transaction.SetCustInfo(customerInfo);
            }

            if ((customData != null) && (customData.Length > 0))
                transaction.SetInstructions(customData.ToString());

            USMoneris.HttpsPostRequest httpPostReq = new USMoneris.HttpsPostRequest(host, storeId, apiToken, transaction);

            PaymentResponse response = null;

            try
            {
                USMoneris.Receipt receipt = httpPostReq.GetReceipt();

                if (HasReceiptError(receipt))
                    response = new BaseFailurePaymentResponse(TPC.Exception_NoResponseFromService);
                else
                    response = new MonerisResponse(receipt);
            }
            catch (Exception ex)
            {
                response = new BaseFailurePaymentResponse(String.Format(TPE.Exception_GeneralCatch, Environment.NewLine, ex.ToString()));
            }

            return response;
        }

        /// <summary>
        /// Completes an earlier pre-authorization using the receipt id, transaction number and
        /// amount stored in its response.
        /// </summary>
        public override PaymentResponse ExecuteReleaseTransaction(PaymentResponse originalTrxResponse)
        {
            // Null() is an extension call, so a null argument is reported as a failure instead of
            // throwing.
            if (originalTrxResponse.Null())
                return new BaseFailurePaymentResponse(TPE.Exception_OriginalTrxResponseIsNull);

            // those are required
            // all our payment response should have them, as a requirement, then our support of releasing transactions becomes complete and robust
            String origTrxNumber = originalTrxResponse.ResponseProperties.GetProperty("TxnNumber");
            String origReceiptId = originalTrxResponse.ResponseProperties.GetProperty("ReceiptId");
            String origTransAmount = originalTrxResponse.ResponseProperties.GetProperty("TransAmount");

            if (origTrxNumber.Empty())
                return new BaseFailurePaymentResponse(TPE.Missing_OriginalTrxNumber);

            if (origReceiptId.Empty())
                return new BaseFailurePaymentResponse(TPE.Missing_OriginalReceiptId);

            if (origTransAmount.Empty())
                return new BaseFailurePaymentResponse(TPE.Missing_OriginalTrxAmount);

            // When paymentAmount is positive it caps the completion: with an original of "100.00",
            // 40 completes 40.00, 150 fails as too great, and 0 completes the full 100.00.
            decimal origTrxAmount = origTransAmount.ToDecimal();
            if (paymentAmount > 0)
            {
                if (paymentAmount > origTrxAmount)
                    return new BaseFailurePaymentResponse(String.Format(TPE.Exception_ReleaseAmountTooGreat, origTransAmount, paymentAmount));
                else if (paymentAmount < origTrxAmount)
                    origTrxAmount = paymentAmount;
            }

            // Catches an original amount that parsed to zero, for example when the stored text
            // holds no usable number.
            if (origTrxAmount == 0.0m)
                return new BaseFailurePaymentResponse(TPE.Exception_OriginalTrxAmountNotDetermined);

            // continue with the release

            String host = GetConfigurationSetting(_settings, "monerisdirect.host", String.Empty);
            String storeId = GetConfigurationSetting(_settings, "monerisdirect.store_id", String.Empty);
            String apiToken = GetConfigurationSetting(_settings, "monerisdirect.api_token", String.Empty);

            // verify that configuration settings are valid 
            BaseFailurePaymentResponse fr = ValidateRequiredConfigurationSettingsBeforeRequest(host, storeId, apiToken);
            if (fr != null) return fr;

            // Completion needs no card data, only the original receipt id and transaction number
            // plus the amount worked out above.
            USMoneris.HttpsPostRequest httpPostReq = new USMoneris.HttpsPostRequest(host, storeId, apiToken, new USMoneris.USCompletion(origReceiptId, origTrxAmount.ToString(DecimalAmountFormatString), origTrxNumber, "7", String.Empty, String.Empty));

            PaymentResponse response = null;

            try
            {
                USMoneris.Receipt receipt = httpPostReq.GetReceipt();

                if (HasReceiptError(receipt))
                    response = new BaseFailurePaymentResponse(TPC.Exception_NoResponseFromService);
                else
                    response = new MonerisResponse(receipt);
            }
            catch (Exception ex)
            {
                response = new BaseFailurePaymentResponse(String.Format(TPE.Exception_GeneralCatch, Environment.NewLine, ex.ToString()));
            }

            return response;
        }

        // the following method applies to captured charges only, if payment is authorized only the appropriate void method should be performed
        public override PaymentResponse ExecuteVoidTransaction(PaymentResponse originalTrxResponse)
        {
            if (originalTrxResponse.Null())
                return new BaseFailurePaymentResponse(TPE.Exception_OriginalTrxResponseIsNull);

            // those are required
            // all our payment response should have them, as a requirement, then our support of releasing transactions becomes complete and robust
            String origTrxNumber = originalTrxResponse.ResponseProperties.GetProperty("TxnNumber");
            String origReceiptId = originalTrxResponse.ResponseProperties.GetProperty("ReceiptId");

            if (origTrxNumber.Empty())
                return new BaseFailurePaymentResponse(TPE.Missing_OriginalTrxNumber);

            if (origReceiptId.Empty())
                return new BaseFailurePaymentResponse(TPE.Missing_OriginalReceiptId);

            // continue in request for a void

            String host = GetConfigurationSetting(_settings, "monerisdirect.host", String.Empty);
            String storeId = GetConfigurationSetting(_settings, "monerisdirect.store_id", String.Empty);
            String apiToken = GetConfigurationSetting(_settings, "monerisdirect.api_token", String.Empty);

            // verify that configuration settings are valid 
            BaseFailurePaymentResponse fr = ValidateRequiredConfigurationSettingsBeforeRequest(host, storeId, apiToken);
            if (fr != null) return fr;

            USMoneris.HttpsPostRequest httpPostReq = new USMoneris.HttpsPostRequest(host, storeId, apiToken, new USMoneris.USPurchaseCorrection(origReceiptId, origTrxNumber, "7"));
 
            PaymentResponse response = null;

            try
            {
                USMoneris.Receipt receipt = httpPostReq.GetReceipt();

                if (HasReceiptError(receipt))
                    response = new BaseFailurePaymentResponse(TPC.Exception_NoResponseFromService);
                else
                    response = new MonerisResponse(receipt);
            }
            catch (Exception ex)
            {
                response = new BaseFailurePaymentResponse(String.Format(TPE.Exception_GeneralCatch, Environment.NewLine, ex.ToString()));
            }

            return response;
        }
        

        /// <summary>
        /// Always fails with a resource message, so an authorized-only payment cannot be voided
        /// through this method.
        /// </summary>
        public override PaymentResponse ExecuteVoidPreAuthorization(PaymentResponse originalTrxResponse)
        {
            return new BaseFailurePaymentResponse(TPE.Exception_VoidPreAuthorized);
        }

        /// <summary>
        /// Refunds part or all of an earlier transaction; unlike a release, the amount must be
        /// given explicitly in paymentAmount.
        /// </summary>
        public override PaymentResponse ExecuteCredit(PaymentResponse originalTrxResponse)
        {
            if (originalTrxResponse.Null())
                return new BaseFailurePaymentResponse(TPE.Exception_OriginalTrxResponseIsNull);

            // those are required
            // all our payment response should have them, as a requirement, then our support of releasing transactions becomes complete and robust
            String origTrxNumber = originalTrxResponse.ResponseProperties.GetProperty("TxnNumber");
            String origReceiptId = originalTrxResponse.ResponseProperties.GetProperty("ReceiptId");
            String origTransAmount = originalTrxResponse.ResponseProperties.GetProperty("TransAmount");

            if (origTrxNumber.Empty())
                return new BaseFailurePaymentResponse(TPE.Missing_OriginalTrxNumber);

            if (origReceiptId.Empty())
                return new BaseFailurePaymentResponse(TPE.Missing_OriginalReceiptId);

            if (origTransAmount.Empty())
                return new BaseFailurePaymentResponse(TPE.Missing_OriginalTrxAmount);

            decimal origTrxAmount = origTransAmount.ToDecimal();
            // A positive paymentAmount above the original fails, so with an original of "100.00" a
            // request for 30 refunds 30 and one for 120 is refused.
            if (paymentAmount > 0)
            {
                if (paymentAmount > origTrxAmount)
                    return new BaseFailurePaymentResponse(String.Format(TPE.Exception_CreditAmountTooGreat, origTransAmount, paymentAmount));
            }

            if (origTrxAmount == 0.0m)
                return new BaseFailurePaymentResponse(TPE.Exception_OriginalTrxAmountNotDetermined);

            // A zero or negative paymentAmount fails here even when the original amount is known,
            // so the refund never falls back to the full original amount.
            if (paymentAmount <= 0.0m)
                return new BaseFailurePaymentResponse(TPE.Exception_OriginalTrxAmountNotDetermined);

            // continue with credit the original amount

            String host = GetConfigurationSetting(_settings, "monerisdirect.host", String.Empty);
            String storeId = GetConfigurationSetting(_settings, "monerisdirect.store_id", String.Empty);
            String apiToken = GetConfigurationSetting(_settings, "monerisdirect.api_token", String.Empty);

            // verify that configuration settings are valid 
            BaseFailurePaymentResponse fr = ValidateRequiredConfigurationSettingsBeforeRequest(host, storeId, apiToken);
            if (fr != null) return fr;

            // The refund amount is paymentAmount, not the original amount; the original only sets
            // the upper limit checked above.
            USMoneris.HttpsPostRequest httpPostReq = new USMoneris.HttpsPostRequest(host, storeId, apiToken, new USMoneris.USRefund(origReceiptId, paymentAmount.ToString(), origTrxNumber, "7"));

            PaymentResponse response = null;

            try
            {
                USMoneris.Receipt receipt = httpPostReq.GetReceipt();

                if (HasReceiptError(receipt))
                    response = new BaseFailurePaymentResponse(TPC.Exception_NoResponseFromService);
                else
                    response = new MonerisResponse(receipt);
            }
            catch (Exception ex)
            {
                response = new BaseFailurePaymentResponse(String.Format(TPE.Exception_GeneralCatch, Environment.NewLine, ex.ToString()));
            }

            return response;
        }
       
        /// <summary>
        /// Null() is checked first, so GetReceiptId is never called on a null receipt; the receipt
        /// ids "Global Error Receipt" and "null" also count as no response.
        /// </summary>
        private bool HasReceiptError(USMoneris.Receipt receipt)
        {
            if (receipt.Null() || receipt.GetReceiptId().Equals("Global Error Receipt") || receipt.GetReceiptId().Equals("null"))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Refunds directly to a card with no earlier transaction; it checks only that the order
        /// id, card number and expiry are present, not the amount range or the expiry length.
        /// </summary>
        public override PaymentResponse ExecuteUnlinkedCredit()
        {
            if (orderId.Empty())
                return new BaseFailurePaymentResponse(TPE.Missing_OrderId);

            if (creditcardNumber.Empty())
                return new BaseFailurePaymentResponse(TPE.Missing_CreditCardNumber);

            if (creditcardExpiry.Empty())
                return new BaseFailurePaymentResponse(TPE.Missing_CreditCardExpiry);

            String host = GetConfigurationSetting(_settings, "monerisdirect.host", String.Empty);
            String storeId = GetConfigurationSetting(_settings, "monerisdirect.store_id", String.Empty);
            String apiToken = GetConfigurationSetting(_settings, "monerisdirect.api_token", String.Empty);

            // verify that configuration settings are valid 
            BaseFailurePaymentResponse fr = ValidateRequiredConfigurationSettingsBeforeRequest(host, storeId, apiToken);
            if (fr != null) return fr;

            USMoneris.HttpsPostRequest httpPostReq = new USMoneris.HttpsPostRequest(host, storeId, apiToken, new USMoneris.USIndependentRefund(orderId, paymentAmount.ToString(DecimalAmountFormatString), creditcardNumber, creditcardExpiry, "7"));

            PaymentResponse response = null;

            try
            {
                USMoneris.Receipt receipt = httpPostReq.GetReceipt();

                if (HasReceiptError(receipt))
                    response = new BaseFailurePaymentResponse(TPC.Exception_NoResponseFromService);
                else
                    response = new MonerisResponse(receipt);
            }
            catch (Exception ex)
            {
                response = new BaseFailurePaymentResponse(String.Format(TPE.Exception_GeneralCatch, Environment.NewLine, ex.ToString()));
            }

            return response;
        }

        #region class MonerisResponse -----------------------------------------

        /// <summary>
        /// Keeps gateway results in a PropertyBag under fixed keys, so the same object works both
        /// after a live call and after DeserializeResponseProperties rebuilds it from stored text.
        /// </summary>
        public class MonerisResponse : PaymentResponse, Evolution.API.IPaymentResponse
        {
            private PropertyBag values;

            public MonerisResponse()
            {
                values = new PropertyBag();
            }

            public MonerisResponse(string message)
            {
                values = new PropertyBag();

                values.SetProperty("Message", message);
            }

            /// <summary>
            /// A null receipt yields a response holding only a message, which IsSuccess reports as
            /// failed because the response code is empty.
            /// </summary>
            public MonerisResponse(USMoneris.Receipt receipt)
            {
                values = new PropertyBag();

                if(receipt != null)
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
                {
                    values.SetProperty("Message", TPE.Exception_ResultReceiptIsNull);
                }
            }

            /// <summary>
            /// Success means a non-empty ResponseCode whose integer value is below 50: "027"
            /// succeeds, while "050" and an empty code fail.
            /// </summary>
            public override bool IsSuccess
            {
                get 
                {
                    if (ReasonCode.Empty())
                    {
                        return false;
                    }
                    else
                    {
                        if (ReasonCode.ToInt() < 50)
                        {
                            return true;
                        }
                    }

                    return false;
                }
            }

            public override string ReasonCode
            {
                get { return values.GetProperty("ResponseCode"); }
            }

            public override string ReasonText
            {
                get { return values.GetProperty("Message"); }
            }

            /// <summary>
            /// The approval code shown to callers comes from the reference number, not from
            /// AuthCode.
            /// </summary>
            public override string ApprovalCode
            {
                get { return values.GetProperty("ReferenceNo"); }
            }

            public override string TransactionId
            {
                get { return values.GetProperty("TxnNumber"); }
            }

            /// <summary>
            /// This value never comes from a receipt; it is stored only when a caller sets it, and
            /// null is stored as an empty string.
            /// </summary>
            public override string TrxIdentifierNo
            {
                get { return values.GetProperty("TrxIdentifierNo"); }
                set { values.SetProperty("TrxIdentifierNo", value ?? String.Empty); }
            }

            public override string ResponseSummary()
            {
                StringBuilder sb = new StringBuilder();

                sb.AppendLine("Description: " + ReasonText + " [code: " + ReasonCode + "]");
                sb.AppendLine("Authorization Code: " + ApprovalCode);
                sb.AppendLine("Transaction Id: " + TransactionId);

                return sb.ToString();
            }

            public override PropertyBag ResponseProperties
            {
                get { return values; }
            }

            public override string SerializeResponseProperties()
            {
                // The serialized text carries the service type's full name and assembly name
                // together with the property bag.
                return SerializePropertyBag(String.Format("{0}, {1}", typeof(MonerisUSDirectService).FullName, typeof(MonerisUSDirectService).Assembly.GetName().Name), values);
            }

            public override void DeserializeResponseProperties(string data)
            {
                // Replaces the whole bag, so any values set before deserializing are dropped.
                values = DeserializePropertyBag(data);
            }
        }

        #endregion class MonerisResponse

        /// <summary>
        /// Requests go through HttpsPostRequest in the Execute methods, so these two hooks throw
        /// NotSupportedException.
        /// </summary>
        protected override string ProvideQueryStringPostData()
        {
            throw new NotSupportedException();
        }

        protected override PaymentResponse ParseServiceResponseString(string responseString)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Looks up the contact payment profile in the order's data context and returns a failure
        /// if it is missing, before any state is changed.
        /// </summary>
        public override Evolution.API.IPaymentResponse ProcessPayment(Evolution.API.Order order, Guid profileID, string ccv, Guid paymentTypeID, bool authorizeOnly)
        {
            Evolution.API.ContactPaymentProfile cp = order.DataContext.ContactPaymentProfiles.FirstOrDefault(pp => pp.ID == profileID);
            if (cp == null)
            {
                return new BaseFailurePaymentResponse("Specified payment profile not found.");
            }

            Evolution.API.NewCreditCardProfile data = DeserializeDefaultPaymentProfileInformation(cp);
            Evolution.API.Design.Address address = new Evolution.API.Design.Address(data.BillingAddress);

            // Clears earlier transaction state before the setters below, since
            // RefreshQueryProperties would erase anything set before it.
            RefreshQueryProperties(String.Empty);

            SetTrxIdentifierNumber(order.Identifier);
            SetCustomerInformation(data.FirstName,
                                    data.LastOrCompanyName,
                                    address.Street,
                                    address.Street2,
                                    address.City,
                                    address.State,
                                    address.Country,
                                    address.PostalCode,
                                    data.EmailAddress,
                                    String.Empty);

            // The grand total is rounded to cents with halves going away from zero, so 10.005
            // becomes 10.01, and the expiry is passed as "month/year", so 4 and 2027 become
            // "4/2027" and then "2704".
            SetCreditCardPayment(Math.Round(order.DisplayGrandTotal,2,MidpointRounding.AwayFromZero),
                                    Evolution.API.Design.CardTypes.Visa,
                                    data.FullNameForwards,
                                    data.CardNumber,
                                    String.Format("{0}/{1}", data.ExpiryMonth.ToString(), data.ExpiryYear.ToString()),
                                    ccv);

            // authorizeOnly picks a pre-authorization over an immediate purchase.
            if (authorizeOnly)
                return ExecuteDeferredPayment();
            else
                return ExecutePayment();
        }

        /// <summary>
        /// Works like the order overload, but the order id comes from the payment id's Hash() and
        /// the amount from DisplayAmount.
        /// </summary>
        public override Evolution.API.IPaymentResponse ProcessPayment(Evolution.API.Payment payment, Guid profileID, string ccv, Guid paymentTypeID, bool authorizeOnly)
        {
            Evolution.API.ContactPaymentProfile cp = payment.DataContext.ContactPaymentProfiles.FirstOrDefault(pp => pp.ID == profileID);
            if (cp == null)
            {
                return new BaseFailurePaymentResponse("Specified payment profile not found.");
            }

            Evolution.API.NewCreditCardProfile data = DeserializeDefaultPaymentProfileInformation(cp);
            Evolution.API.Design.Address address = new Evolution.API.Design.Address(data.BillingAddress);

            RefreshQueryProperties(String.Empty);

            SetTrxIdentifierNumber(payment.ID.Hash());
            SetCustomerInformation(data.FirstName,
                                    data.LastOrCompanyName,
                                    address.Street,
                                    address.Street2,
                                    address.City,
                                    address.State,
                                    address.Country,
                                    address.PostalCode,
                                    data.EmailAddress,
                                    String.Empty);

            SetCreditCardPayment(Math.Round(payment.DisplayAmount, 2, MidpointRounding.AwayFromZero),
                                    Evolution.API.Design.CardTypes.Visa,
                                    data.FullNameForwards,
                                    data.CardNumber,
                                    String.Format("{0}/{1}", data.ExpiryMonth.ToString(), data.ExpiryYear.ToString()),
                                    ccv);

            if (authorizeOnly)
                return ExecuteDeferredPayment();
            else
                return ExecutePayment();
        }
    }
}
