/*
 * Sends card payments, refunds, cancellations and status queries to the GlobalCollect WebCollect
 * XML interface. Setter methods fill the inherited `_queryPropertyBag`, and an Execute method
 * turns that bag into an XML request through `InsertOrderWithPaymentRequestBuilder`. Other
 * operations build their XML by hand. Every request is posted by `ExecuteQueryStringRequest` to
 * `SubmitUrl` and wrapped in the nested `GlobalCollectPaymentResponse`. Release, void and credit
 * take a stored earlier response, read the order ID from its serialized XML, and ask
 * `GetOrderStatus` which action the order's status permits. The two `ProcessPayment` overloads
 * reset the bag, then call the setters in turn before executing, so the bag is shared state that
 * each run must rebuild.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Xml;
using System.Net;
using System.IO;
using System.Web;

using Caltanex;
using Evolution.API;
using Evolution.API.Design;

namespace Evolution.PaymentServices
{
    /// <summary>
    /// This payment service accepts credit/debit card information and is processed through a 3rd
    /// party service; it is capable of accepting only one time transactions.
    /// </summary>
    public class GlobalCollectWebCollectService : PaymentService
    {
        #region Constants and Statics
        
        /// <summary>
        /// Endpoint used when the UseTestService setting is true, which is also the default when
        /// the setting is missing.
        /// </summary>
        private const string TestServiceURL = "https://ps.gcsip.nl/wdl/wdl";
        /// <summary>
        /// Endpoint used only when UseTestService is explicitly false.
        /// </summary>
        private const string ProductionSeviceURL = "https://ps.gcsip.com/wdl/wdl";

        /// <summary>
        /// Keys into the service's configuration rows. `ProvideValidationItems` and
        /// `CreateDefaultConfiguration` register the first four, and the request methods read them
        /// through `GetConfigurationSetting`.
        /// </summary>
        public const string ConfigKey_UseTestService = "GCWM.UseTestService";
        public const string ConfigKey_MerchantID = "GCWM.MerchantID";
        public const string ConfigKey_DefaultCurrencyCode = "GCWM.DefaultCurrencyCode";
        public const string ConfigKey_DefaultLanguageCode = "GCWM.DefaultLanguageCode";
        // Optional: a server (scheme://host:port) that takes the requests in place of GlobalCollect's.
        public const string ConfigKey_ServerUrl = "GCWM.ServerURL";

        #endregion

        #region Construction

        /// <summary>
        /// Constructor that simply calls the base constructor.
        /// </summary>
        public GlobalCollectWebCollectService()
            : base("Global Collect WebCollect Merchant Link")
        {
        }

        #endregion

        #region PaymentService Overrides
        
        /// <summary>
        /// These capability flags tell callers which of the operations below apply. Cheque and
        /// issue-number cards are refused, so their setters store nothing.
        /// </summary>
        public override bool AcceptsCreditCard { get { return true; } }
        public override bool AcceptsChecking { get { return false; } }
        public override bool AcceptsCardWithIssueNo { get { return false; } }
        public override bool SupportsDeferredPayments { get { return true; } }
        public override bool SupportsPaymentCredit { get { return true; } }
        public override bool SupportsPaymentVoid { get { return true; } }

        // this property shouldn't be public; this data is read in from the settings in the database
        private string SubmitUrl
        {
            // Read again on every request. The configured server URL (empty by default) and the
            // endpoint picked by UseTestService are both handed to `OnServer`, so a settings
            // change applies to the next call with no restart.
            get { return OnServer(PaymentService.GetConfigurationSetting(_settings, ConfigKey_ServerUrl, string.Empty), PaymentService.GetConfigurationSetting(_settings, ConfigKey_UseTestService, true) ? TestServiceURL : ProductionSeviceURL); }
        }

        /// <summary>
        /// Provides the validation steps to confirm.
        /// (Virtual so derived classes can exclude items (revoke) / include new items )
        /// </summary>
        protected override Dictionary<string, ConfigurationActionItem> ProvideValidationItems()
        {
            // Each entry asks for the key to be confirmed, and its row callback stamps the row
            // with this service's ID. `ServerURL` is not in the list or in the default
            // configuration, so it is only read with an empty default.
            return (new Dictionary<string, ConfigurationActionItem>
            {
                { ConfigKey_MerchantID, new ConfigurationActionItem(ConfigKey_MerchantID, ConfigurationAction.Confirm, (DataRow row) => { row["PaymentServiceID"] = _paymentServiceId; } ) },
                { ConfigKey_DefaultCurrencyCode, new ConfigurationActionItem(ConfigKey_DefaultCurrencyCode, ConfigurationAction.Confirm, (DataRow row) => { row["PaymentServiceID"] = _paymentServiceId; } ) },
                { ConfigKey_DefaultLanguageCode, new ConfigurationActionItem(ConfigKey_DefaultLanguageCode, ConfigurationAction.Confirm, (DataRow row) => { row["PaymentServiceID"] = _paymentServiceId; } ) },
                { ConfigKey_UseTestService, new ConfigurationActionItem(ConfigKey_UseTestService, ConfigurationAction.Confirm, (DataRow row) => { row["PaymentServiceID"] = _paymentServiceId; } ) },
                { ConfigKey_EnablePaymentProfiles, new ConfigurationActionItem(ConfigKey_EnablePaymentProfiles, ConfigurationAction.Confirm, (DataRow row) => { row["PaymentServiceID"] = _paymentServiceId; } ) },
            });
        }

        /// <summary>
        /// Create initial list of key-values used for the configuration of this service.
        /// </summary>
        public override DataTable CreateDefaultConfiguration()
        {
            // Merchant ID, currency and language start empty and must be filled in before requests
            // succeed. Test mode starts on and payment profiles start off.
            DataTable configTable = PaymentService.CreateEmptyConfigurationTable();
            AddNewConfigurationRow(_paymentServiceId, configTable, ConfigKey_MerchantID, "Merchant ID", string.Empty, CustomDataTypes.String, true);
            AddNewConfigurationRow(_paymentServiceId, configTable, ConfigKey_DefaultCurrencyCode, "Default ISO 4217 Currency Code", string.Empty, CustomDataTypes.String, true);
            AddNewConfigurationRow(_paymentServiceId, configTable, ConfigKey_DefaultLanguageCode, "Default ISO 639 Language Code", string.Empty, CustomDataTypes.String, true);
            AddNewConfigurationRow(_paymentServiceId, configTable, ConfigKey_UseTestService, "Use Test Service", bool.TrueString, CustomDataTypes.YesNo, true);
            AddNewConfigurationRow(_paymentServiceId, configTable, ConfigKey_EnablePaymentProfiles, Evolution.PaymentServices.ResourceFiles.Common.SettingName_EnablePaymentProfiles, bool.FalseString, CustomDataTypes.YesNo, true);

            return configTable;
        }

        /// <summary>
        /// Writes billing fields under plain names into the shared bag, overwriting any earlier
        /// value. The bag keeps them until `RefreshQueryProperties` clears it.
        /// </summary>
        public override PaymentService SetCustomerInformation(
            string firstName, string lastName, string street, string street2,
            string city, string state, string country, string postal, string email, string phoneNumber)
        {
            // GC wants GB (not UK) for the United Kingdom, so make a patch
            if (Caltanex.Text.StringEx.Equals(country, "UK"))
                country = "GB";

            // Keys such as FirstName and Country are the names the request builder receives with
            // the bag. Renaming one here means changing the builder too.
            _queryPropertyBag.SetProperty("FirstName", firstName);
            _queryPropertyBag.SetProperty("LastName", lastName);
            _queryPropertyBag.SetProperty("Street", street);
            _queryPropertyBag.SetProperty("Street2", street2);
            _queryPropertyBag.SetProperty("City", city);
            _queryPropertyBag.SetProperty("State", state);
            _queryPropertyBag.SetProperty("Country", country);
            _queryPropertyBag.SetProperty("Postal", postal);
            _queryPropertyBag.SetProperty("Email", email);
            return (this);
        }

        /// <summary>
        /// Stores the shipping address under Shipping_-prefixed keys so it does not overwrite the
        /// billing values set by `SetCustomerInformation`.
        /// </summary>
        public override PaymentService SetShippingInformation(
            string firstName, string lastName, string street, string street2,
            string city, string state, string country, string postal, string phone)
        {
            // GC wants GB (not UK) for the United Kingdom, so make a patch
            if (Caltanex.Text.StringEx.Equals(country, "UK"))
                country = "GB";

            _queryPropertyBag.SetProperty("", firstName);
            // `ProcessPayment` passes an empty first name and puts the attention-to text in the
            // last-name slot, so the whole recipient line ends up in Shipping_LastName.
            _queryPropertyBag.SetProperty("Shipping_FirstName", firstName);
            _queryPropertyBag.SetProperty("Shipping_LastName", lastName);
            _queryPropertyBag.SetProperty("Shipping_Street", street);
            _queryPropertyBag.SetProperty("Shipping_Street2", street2);
            _queryPropertyBag.SetProperty("Shipping_City", city);
            _queryPropertyBag.SetProperty("Shipping_State", state);
            _queryPropertyBag.SetProperty("Shipping_Country", country);
            _queryPropertyBag.SetProperty("Shipping_Postal", postal);
            _queryPropertyBag.SetProperty("Shipping_Phone", phone);
            return (this);
        }

        /// <summary>
        /// Stores amount, card type, holder, digits-only card number and CVV, and a normalized
        /// expiry in the bag. It is the last setter `ProcessPayment` calls before executing.
        /// </summary>
        public override PaymentService SetCreditCardPayment(
            decimal amount, CardTypes cardType, string cardHolder,
            string cardNumber, string expDate, string verificationCode)
        {
            // Formatted with the shared decimal format string in major units. `ExecuteCredit`
            // later multiplies this value by 100 to get cents.
            _queryPropertyBag.SetProperty("Amount", amount.ToString(PaymentService.DecimalAmountFormatString));  
            _queryPropertyBag.SetProperty("CardType", cardType.ToString());
            _queryPropertyBag.SetProperty("CardHolder", cardHolder);
            _queryPropertyBag.SetProperty("CardNumber", Caltanex.ConvertEx.ToNumbersOnly(cardNumber, false));
            _queryPropertyBag.SetProperty("CVV", Caltanex.ConvertEx.ToNumbersOnly(verificationCode, false));

            // `ProcessPayment` passes expiry text such as "7/2027". When the parser returns a
            // date, it is sent as MMyy ("0727"); otherwise the raw text goes through unchanged.
            DateTime? expires = PaymentService.ParseCreditCardExpiryDate(expDate);
            if (expires.HasValue)
            {
                _queryPropertyBag.SetProperty("ExpiryDate", expires.Value.ToString("MMyy"));        
            }else
	        {
                _queryPropertyBag.SetProperty("ExpiryDate", expDate);
	        }

            return (this);
        }

        /// <summary>
        /// Sets only the Amount key, unlike `SetCreditCardPayment`. Calling it with 25 before
        /// `ExecuteCredit` asks for a partial refund of 2500 cents instead of the full order
        /// amount.
        /// </summary>
        public PaymentService SetPaymentAmount(decimal amount)
        {
            _queryPropertyBag.SetProperty("Amount", amount.ToString(PaymentService.DecimalAmountFormatString));
            return (this);
        }
        
        /// <summary>
        /// Accepts and discards cheque details, in line with `AcceptsChecking` being false. An
        /// Execute call afterwards would not carry these values.
        /// </summary>
        public override PaymentService SetChequingPayment(
            decimal amount, BankAccountType accountType, string bankName,
            string bankRoutingNo, string bankAccountNo, string accountHolderName)
        {
            return (this);
        }

        /// <summary>
        /// Discards issue-number card details, in line with `AcceptsCardWithIssueNo` being false.
        /// </summary>
        public override PaymentService SetCardWithIssueNoPayment(
            decimal amount, string cardHolder, string cardNumber,
            string expDate, string verificationCode, string startDate, string issueNumber)
        {
            return (this);
        }

        public override PaymentService SetTrxIdentifierNumber(int value)
        {
            // Formats the integer with `ToString` and stores it through the string overload, so
            // both overloads share the TrxIdentifier key.
            return (SetTrxIdentifierNumber(value.ToString()));
        }

        public override PaymentService SetTrxIdentifierNumber(string value)
        {
            // `ProcessPayment` fills this from the order identifier, or from a hash of the payment
            // ID.
            _queryPropertyBag.SetProperty("TrxIdentifier", value);
            return (this);
        }

        public override PaymentService SetCustomData(string value)
        {
            // Replaces any custom data already in the bag. `AppendCustomData` adds to it instead.
            _queryPropertyBag.SetProperty("CustomData", value);
            return (this);
        }

        public override PaymentService AppendCustomData(string value)
        {
            // Passes the current value, the new text and a single space separator to
            // `StringEx.Append`, then stores the result back under CustomData.
            _queryPropertyBag.SetProperty("CustomData", Caltanex.Text.StringEx.Append(_queryPropertyBag["CustomData"], value, " "));
            return (this);
        }

        /// <summary>
        /// Inserts the order with the card payment. If the reply reports status 600, it then calls
        /// `SetPayment` to complete the payment. `ExecuteDeferredPayment` skips that second step.
        /// </summary>
        public override PaymentResponse ExecutePayment()
        {
            // update fields using the configuration settings if they were not explicitely provided

            if (Caltanex.Validation.Empty(_queryPropertyBag["CurrencyCode"]))
                _queryPropertyBag["CurrencyCode"] = PaymentService.GetConfigurationSetting(_settings, ConfigKey_DefaultCurrencyCode, string.Empty);

            // Currency and language fall back to the configured defaults only when the caller has
            // not set them. An explicit value set on the bag wins.
            if (Caltanex.Validation.Empty(_queryPropertyBag["LanguageCode"]))
                _queryPropertyBag["LanguageCode"] = PaymentService.GetConfigurationSetting(_settings, ConfigKey_DefaultLanguageCode, string.Empty);
            
            //
            // build the request string using the building class
            //
            GlobalCollectWebCollect.InsertOrderWithPaymentRequestBuilder builder =
                new Evolution.PaymentServices.GlobalCollectWebCollect.InsertOrderWithPaymentRequestBuilder(
                    PaymentService.GetConfigurationSetting(_settings, ConfigKey_MerchantID, string.Empty),
                    GetExternalIPAddress());
            
            // The builder gets the merchant ID and the external IP address looked up for this
            // call, plus the whole bag, including shipping and custom data keys.
            XmlDocument orderBuilder = builder.BuildRequestForCreditCardPayment(_queryPropertyBag);

            // A transport failure or an error reply returns here. This keeps the cast to
            // `GlobalCollectPaymentResponse` below limited to parsed service replies.
            PaymentResponse response = ExecuteQueryStringRequest(SubmitUrl, orderBuilder.OuterXml);
            if (!response.IsSuccess)
                return (response);

            //
            // if all goes well, then proceed to SetPayment; similar to what is done with CancelPayment
            //
            XmlDocument doc = ((GlobalCollectPaymentResponse)response).ResponseDocument;
            // The status comes from the first ROW of the reply. `ConvertEx.ToInt` turns its text
            // into the number compared below.
            int statusId = Caltanex.ConvertEx.ToInt(doc.DocumentElement.SelectSingleNode("REQUEST/RESPONSE/ROW/STATUSID").InnerText);
            if (statusId == 600) // pending payment
            {
                // The order ID is read from the reply ROW. The payment product ID is read from the
                // PAYMENT block the service echoes under REQUEST/PARAMS.
                string orderId = doc.DocumentElement.SelectSingleNode("REQUEST/RESPONSE/ROW/ORDERID").InnerText;
                string paymentProductId = doc.DocumentElement.SelectSingleNode("REQUEST/PARAMS/PAYMENT/PAYMENTPRODUCTID").InnerText;
                // If SetPayment fails, the caller gets the successful insert-order reply, so a
                // pending order can still come back as a success. On success the caller gets the
                // insert-order reply too: its echoed ORDER is what void, credit and release read
                // (the SetPayment reply echoes only PAYMENT).
                PaymentResponse paymentResponse = SetPayment(orderId, paymentProductId);
                // Both branches return the insert-order response. The `SetPayment` result only
                // decides which branch runs.
                if (paymentResponse.IsSuccess)
                {
                    return (response);
                }
                else
                {
                    // SetPayment failed; return the original response
                    return (response);
                }
            }

            // Replies with any status other than 600 are returned as they are, with no further
            // call.
            return (response);
        }

        /// <summary>
        /// Same insert-order flow as `ExecutePayment`, but built for a hosted payment page. The
        /// return URL and the base class's `CustomArgs` go into the request, and no `SetPayment`
        /// follows.
        /// </summary>
        public PaymentResponse ExecuteMerchantLinkPayment(string returnUrl)
        {
            // update fields using the configuration settings if they were not explicitely provided
            if (Caltanex.Validation.Empty(_queryPropertyBag["CurrencyCode"]))
                _queryPropertyBag["CurrencyCode"] = PaymentService.GetConfigurationSetting(_settings, ConfigKey_DefaultCurrencyCode, string.Empty);

            // Same default fill-in as the other Execute methods. It must run before the builder
            // reads the bag.
            if (Caltanex.Validation.Empty(_queryPropertyBag["LanguageCode"]))
                _queryPropertyBag["LanguageCode"] = PaymentService.GetConfigurationSetting(_settings, ConfigKey_DefaultLanguageCode, string.Empty);

            // return URL handing
            _queryPropertyBag.SetProperty("ReturnUrl", returnUrl);

            //
            // build the request string using the building class
            //
            GlobalCollectWebCollect.InsertOrderWithPaymentRequestBuilder builder =
                new Evolution.PaymentServices.GlobalCollectWebCollect.InsertOrderWithPaymentRequestBuilder(
                    PaymentService.GetConfigurationSetting(_settings, ConfigKey_MerchantID, string.Empty),
                    GetExternalIPAddress());

            // The return URL was added to the bag just above, so it must be set before this build
            // call.
            XmlDocument orderBuilder = builder.BuildRequestForMerchantLink(_queryPropertyBag, CustomArgs);
            // The response is returned whether it succeeded or failed. The caller checks
            // `IsSuccess` itself.
            PaymentResponse response = ExecuteQueryStringRequest(SubmitUrl, orderBuilder.OuterXml);

            //in merchantlink payment type has to be set from client side
            return response;
        }

        /// <summary>
        /// Authorize-only flow used by `ProcessPayment` when `authorizeOnly` is true. It inserts
        /// the order but does not call `SetPayment`, leaving that to `ExecuteReleaseTransaction`.
        /// </summary>
        public override PaymentResponse ExecuteDeferredPayment()
        {
            // update fields using the configuration settings if they were not explicitely provided

            if (Caltanex.Validation.Empty(_queryPropertyBag["CurrencyCode"]))
                _queryPropertyBag["CurrencyCode"] = PaymentService.GetConfigurationSetting(_settings, ConfigKey_DefaultCurrencyCode, string.Empty);

            // Same default fill-in for currency and language as in `ExecutePayment`.
            if (Caltanex.Validation.Empty(_queryPropertyBag["LanguageCode"]))
                _queryPropertyBag["LanguageCode"] = PaymentService.GetConfigurationSetting(_settings, ConfigKey_DefaultLanguageCode, string.Empty);

            //
            // build the request string using the building class
            //
            GlobalCollectWebCollect.InsertOrderWithPaymentRequestBuilder builder =
                new Evolution.PaymentServices.GlobalCollectWebCollect.InsertOrderWithPaymentRequestBuilder(
                    PaymentService.GetConfigurationSetting(_settings, ConfigKey_MerchantID, string.Empty),
                    GetExternalIPAddress());

            // Uses the same card-payment request as `ExecutePayment`, so the difference between
            // the two flows lies only in the missing `SetPayment` step.
            XmlDocument orderBuilder = builder.BuildRequestForCreditCardPayment(_queryPropertyBag);

            // The raw insert-order reply is returned, and its serialized XML is what release, void
            // and credit later read the order ID from.
            PaymentResponse response = ExecuteQueryStringRequest(SubmitUrl, orderBuilder.OuterXml);

            return (response);
        }

        /// <summary>
        /// Completes a deferred payment. It reads the order ID from the stored insert-order reply,
        /// asks for the current status, and calls `SetPayment` only when the status is 600. Status
        /// 800 returns the original response unchanged, and any other status fails.
        /// </summary>
        public override PaymentResponse ExecuteReleaseTransaction(PaymentResponse originalTrxResponse)
        {
            // Release, void and credit all start with these same two guards, and all need the
            // ResponseString property written by
            // `GlobalCollectPaymentResponse.ResponseProperties`.
            if (Caltanex.Validation.Null(originalTrxResponse))
                return (new BaseFailurePaymentResponse("The original serialized payment response is missing."));

            // Ensure we have the original response details in valid format
            String originalResponseString = originalTrxResponse.ResponseProperties["ResponseString"];
            if (Caltanex.Validation.Empty(originalResponseString))
                return (new BaseFailurePaymentResponse("The original response string for the payment is missing."));

            // The stored string is the re-serialized reply document. Its
            // REQUEST/PARAMS/ORDER/ORDERID node is the order echoed by the insert-order call.
            XmlDocument origRespDoc = new XmlDocument();
            origRespDoc.LoadXml(originalResponseString);
            String orderID = origRespDoc.DocumentElement.SelectSingleNode("REQUEST/PARAMS/ORDER/ORDERID").InnerText;

            // The `as` cast yields null for a failure response such as no reply from the service,
            // and the check below treats that the same as an error reply.
            GlobalCollectPaymentResponse statusResponse = GetOrderStatus(orderID) as GlobalCollectPaymentResponse;
            if (statusResponse == null || !statusResponse.IsSuccess)
            {
                String failureReason = "Unable to determine the status of the order.";
                // The service's error text and code are appended when a reply was parsed. For
                // example, it yields "Unable to determine the status of the order. <message>(code:
                // <code>)".
                if (!Caltanex.Validation.Null(statusResponse))
                    failureReason += " " + statusResponse.ReasonText + "(code: " + statusResponse.ReasonCode + ")";

                return (new BaseFailurePaymentResponse(failureReason));
            }

            // The status-query reply carries its data under RESPONSE/STATUS rather than
            // RESPONSE/ROW, so the paths here differ from those in `ExecutePayment`.
            String currentStatus = statusResponse.ResponseDocument.DocumentElement.SelectSingleNode("REQUEST/RESPONSE/STATUS/STATUSID").InnerText;
            if (!Caltanex.Text.StringEx.Equals(currentStatus, "600") && !Caltanex.Text.StringEx.Equals(currentStatus, "800"))
            {
                String failureReason = "The payment is not in a state that can allow the payment to be authorized. Current status code: " + currentStatus;
                return (new BaseFailurePaymentResponse(failureReason));
            }

            // Double check if the payment process already taken place.
            // This may happen that first SetPayment calls succeed w/ a link redirect
            // that the server is transparently handling and just the final response is
            // provided. In which case repeating a SetPayment would fail.
            if (Caltanex.Text.StringEx.Equals(currentStatus, "800"))
                return (originalTrxResponse);

            // The payment product ID is taken from the current status rather than from the
            // original reply.
            string paymentProductId = statusResponse.ResponseDocument.DocumentElement.SelectSingleNode("REQUEST/RESPONSE/STATUS/PAYMENTPRODUCTID").InnerText;

            return (SetPayment(orderID, paymentProductId));
        }

        /// <summary>
        /// Chooses between cancelling and refunding from the current order status. Below 900 the
        /// pending payment is cancelled. At 900 or above a full refund goes through
        /// `ExecuteCredit`.
        /// </summary>
        public override PaymentResponse ExecuteVoidTransaction(PaymentResponse originalTrxResponse)
        {
            if (Caltanex.Validation.Null(originalTrxResponse))
                return (new BaseFailurePaymentResponse("The original serialized payment response is missing."));

            // Ensure we have the original response details in valid format
            String originalResponseString = originalTrxResponse.ResponseProperties["ResponseString"];
            if (Caltanex.Validation.Empty(originalResponseString))
                return (new BaseFailurePaymentResponse("The original response string for the payment is missing."));

            //
            // get order status
            //
            XmlDocument origRespDoc = new XmlDocument();
            origRespDoc.LoadXml(originalResponseString);
            String orderID = origRespDoc.DocumentElement.SelectSingleNode("REQUEST/PARAMS/ORDER/ORDERID").InnerText;

            // This cast has no null check, unlike the one in `ExecuteReleaseTransaction`. A
            // missing STATUSID node becomes empty text, which converts to the number compared
            // below.
            XmlDocument qsStatusDoc = ((GlobalCollectPaymentResponse)GetOrderStatus(orderID)).ResponseDocument;
            XmlNode statusNode = (qsStatusDoc.DocumentElement == null) ? null : qsStatusDoc.DocumentElement.SelectSingleNode("REQUEST/RESPONSE/STATUS/STATUSID");
            int orderStatusID = Caltanex.ConvertEx.ToInt(Caltanex.XMLEx.GetNodeInnerText(statusNode, string.Empty));

            // For example, status 600 cancels payment effort 1, attempt 1 through the
            // single-argument `CancelPayment`, while 900 takes the refund branch.
            if (orderStatusID < 900)
            { 
                //
                // cancel the pending payment
                //
                return (CancelPayment(orderID));
            }else
	        { 
                //
                // refund the full amount
                //
                _queryPropertyBag["Amount"] = "0";
                // Amount was forced to "0" just above, so `ExecuteCredit` falls back to the AMOUNT
                // stored in the original order and refunds it in full.
                return (ExecuteCredit(originalTrxResponse));
	        }
        }

        /// <summary>
        /// Cancels the payment on the stored order without first checking its status. The outcome
        /// depends on the service accepting CANCEL_PAYMENT for that order.
        /// </summary>
        public override PaymentResponse ExecuteVoidPreAuthorization(PaymentResponse originalTrxResponse)
        {
            if (Caltanex.Validation.Null(originalTrxResponse))
                return (new BaseFailurePaymentResponse("The original serialized payment response is missing."));

            // Ensure we have the original response details in valid format
            String originalResponseString = originalTrxResponse.ResponseProperties["ResponseString"];
            if (Caltanex.Validation.Empty(originalResponseString))
                return (new BaseFailurePaymentResponse("The original response string for the payment is missing."));


            //
            // get order status
            //
            XmlDocument origRespDoc = new XmlDocument();
            // Uses the same order ID lookup as release and void, so it needs the insert-order
            // reply rather than a `SetPayment` reply.
            origRespDoc.LoadXml(originalResponseString);
            String orderID = origRespDoc.DocumentElement.SelectSingleNode("REQUEST/PARAMS/ORDER/ORDERID").InnerText;

            //
            // cancel the pending payment
            //
            return (CancelPayment(orderID));
        }

        /// <summary>
        /// Refunds all or part of a settled order. The amount in cents comes from the bag's Amount,
        /// or else from the original order's AMOUNT. The refund is refused when the amount is 0 or
        /// the status is below 900.
        /// </summary>
        public override PaymentResponse ExecuteCredit(PaymentResponse originalTrxResponse)
        {
            if (Caltanex.Validation.Null(originalTrxResponse))
                return (new BaseFailurePaymentResponse("The original serialized payment response is missing."));

            // Ensure we have the original response details in valid format
            String originalResponseString = originalTrxResponse.ResponseProperties["ResponseString"];
            if (Caltanex.Validation.Empty(originalResponseString))
                return (new BaseFailurePaymentResponse("The original response string for the payment is missing."));

            //
            // refund all or some of the amount
            //
            XmlDocument origRespDoc = new XmlDocument();
            // The original reply supplies both the order ID and, for full refunds, the AMOUNT node
            // read below.
            origRespDoc.LoadXml(originalResponseString);
            String orderID = origRespDoc.DocumentElement.SelectSingleNode("REQUEST/PARAMS/ORDER/ORDERID").InnerText;

            // Credit Amount can be passed in the QueryString for partial credits
            //    for a full Credit, set "Amount" in the QueryString to zero or it will inherit the below...
            decimal amount = Caltanex.ConvertEx.ToDecimal(_queryPropertyBag["Amount"]) * 100; //convert dollars to cents
            // For example, Amount "12.50" becomes 1250 here. An empty or zero Amount instead takes
            // the original ORDER/AMOUNT as it stands, with no multiplication.
            if (amount == 0)
            {
                amount = Caltanex.ConvertEx.ToDecimal(XMLEx.GetNodeInnerText(origRespDoc.DocumentElement.SelectSingleNode("REQUEST/PARAMS/ORDER/AMOUNT"), string.Empty));
            }   
            
            // Still zero when both the bag and the original order lack a usable amount, so no
            // refund request is sent.
            if (amount == 0)
                return (new BaseFailurePaymentResponse("Unable to determine amount to refund."));
                      

            // The status reply is used without a null or success check. A missing STATUSID reads
            // as empty text and is compared below after conversion.
            GlobalCollectPaymentResponse orderStatusResponse = GetOrderStatus(orderID) as GlobalCollectPaymentResponse;
            int statusId = Caltanex.ConvertEx.ToInt(XMLEx.GetNodeInnerText(orderStatusResponse.ResponseDocument.DocumentElement.SelectSingleNode("REQUEST/RESPONSE/STATUS/STATUSID"), string.Empty));
            // Only orders at status 900 or above are refunded. `ExecuteVoidTransaction` cancels
            // lower statuses instead of calling here.
            if (statusId < 900)
                return (new BaseFailurePaymentResponse("The order has not yet settled a refund cannot be applied."));

            // On a status reply with no ROW node, `ApprovalCode` falls back to
            // STATUS/MERCHANTREFERENCE, which becomes the refund's merchant reference.
            string merchRef = orderStatusResponse.ApprovalCode;

            // The cents value is sent with no decimal places by `DoRefund`. For example, 1250 is
            // sent as "1250".
            return (DoRefund(orderID, merchRef, amount));
        }
        #endregion

        #region Custom Execution Methods

        /// <summary>
        /// TestConnection - Makes a call to the server to test connectivity and verify the merchant id
        /// (did not make this into an interface method, but I wish we had one!)
        /// </summary>
        public PaymentResponse TestConnection()
        {
            // Builds the same XML/REQUEST/ACTION/META envelope as `InitializeRequestDocument`, but
            // with no PARAMS element.
            XmlDocument doc = new XmlDocument();

            XMLEx.AddElement(doc, "XML");
            XmlNode request = XMLEx.AddElement(doc.DocumentElement, "REQUEST");
            XMLEx.AddElement(request, "ACTION").InnerText = "TEST_CONNECTION";
            XmlNode meta = XMLEx.AddElement(request, "META");
            XMLEx.AddElement(meta, "MERCHANTID").InnerText = PaymentService.GetConfigurationSetting(_settings, ConfigKey_MerchantID, string.Empty);
            XMLEx.AddElement(meta, "IPADDRESS").InnerText = GetExternalIPAddress();
            XMLEx.AddElement(meta, "VERSION").InnerText = "1.0";

            // The result is a `GlobalCollectPaymentResponse` whose `IsSuccess` depends on
            // RESPONSE/RESULT being "OK", or a failure response when nothing came back.
            return ExecuteQueryStringRequest(SubmitUrl, doc.OuterXml);
        }

        /// <summary>
        /// List Payment Products - Get Payment Products (did not make this into an interface method, but I wish we had one!)
        /// </summary>
        public PaymentResponse GetPaymentProducts()
        {
            // Lists payment products for the configured default language and currency. Unlike the
            // Execute methods, it ignores any codes set in the bag.
            XmlDocument doc = new XmlDocument();

            XMLEx.AddElement(doc, "XML");
            XmlNode request = XMLEx.AddElement(doc.DocumentElement, "REQUEST");
            XMLEx.AddElement(request, "ACTION").InnerText = "GET_PAYMENTPRODUCTS";
            XmlNode meta = XMLEx.AddElement(request, "META");
            XMLEx.AddElement(meta, "MERCHANTID").InnerText = PaymentService.GetConfigurationSetting(_settings, ConfigKey_MerchantID, string.Empty);
            XMLEx.AddElement(meta, "IPADDRESS").InnerText = GetExternalIPAddress();
            XMLEx.AddElement(meta, "VERSION").InnerText = "1.0";
            XmlNode parameters = XMLEx.AddElement(request, "PARAMS");
            XmlNode general = XMLEx.AddElement(parameters, "GENERAL");
            // Missing settings are sent as empty elements rather than omitted.
            XMLEx.AddElement(general, "LANGUAGECODE").InnerText = PaymentService.GetConfigurationSetting(_settings, ConfigKey_DefaultLanguageCode, "");
            XMLEx.AddElement(general, "CURRENCYCODE").InnerText = PaymentService.GetConfigurationSetting(_settings, ConfigKey_DefaultCurrencyCode, "");

            return ExecuteQueryStringRequest(SubmitUrl, doc.OuterXml);
        }

        /// <summary>
        /// Get Order Status - Retrieves the status of an order
        /// (did not make this into an interface method, but I wish we had one!)
        /// </summary>
        public PaymentResponse GetOrderStatus(String orderID)
        {
            // The status reply is read by release, void and credit under REQUEST/RESPONSE/STATUS.
            XmlDocument doc = new XmlDocument();

            XMLEx.AddElement(doc, "XML");
            XmlNode request = XMLEx.AddElement(doc.DocumentElement, "REQUEST");
            XMLEx.AddElement(request, "ACTION").InnerText = "GET_ORDERSTATUS";
            XmlNode meta = XMLEx.AddElement(request, "META");
            XMLEx.AddElement(meta, "MERCHANTID").InnerText = PaymentService.GetConfigurationSetting(_settings, ConfigKey_MerchantID, string.Empty); 
            XMLEx.AddElement(meta, "IPADDRESS").InnerText = GetExternalIPAddress();
            // This request sends VERSION 2.0, while the other requests here send 1.0.
            XMLEx.AddElement(meta, "VERSION").InnerText = "2.0";

            XmlNode parameters = XMLEx.AddElement(request, "PARAMS");
            XmlNode order = XMLEx.AddElement(parameters, "ORDER");
            // The order ID is the one read from the stored insert-order reply's echoed ORDER node.
            XMLEx.AddElement(order, "ORDERID").InnerText = orderID;

            return ExecuteQueryStringRequest(SubmitUrl, doc.OuterXml);
        }

        /// <summary>
        /// Cancel Payment - Cancels the current pending payment of an order
        /// (did not make this into an interface method, but I wish we had one!)
        /// </summary>
        public PaymentResponse CancelPayment(String orderID)
        {
            // Defaults both effort and attempt to "1", the values `ExecuteVoidTransaction` and
            // `ExecuteVoidPreAuthorization` rely on.
            return (CancelPayment(orderID, "1", "1"));
        }

        /// <summary>
        /// Cancels one payment attempt of an order. Empty effort or attempt IDs are replaced with
        /// "1" before sending.
        /// </summary>
        public PaymentResponse CancelPayment(String orderID, string effortID, string attemptID)
        {
            // Builds its envelope inline, but it has the same shape as `InitializeRequestDocument`
            // with VERSION 1.0.
            XmlDocument doc = new XmlDocument();

            XMLEx.AddElement(doc, "XML");
            XmlNode request = XMLEx.AddElement(doc.DocumentElement, "REQUEST");
            XMLEx.AddElement(request, "ACTION").InnerText = "CANCEL_PAYMENT";

            XmlNode meta = XMLEx.AddElement(request, "META");
            XMLEx.AddElement(meta, "MERCHANTID").InnerText = PaymentService.GetConfigurationSetting(_settings, ConfigKey_MerchantID, string.Empty); 
            XMLEx.AddElement(meta, "IPADDRESS").InnerText = GetExternalIPAddress();
            XMLEx.AddElement(meta, "VERSION").InnerText = "1.0";

            XmlNode parameters = XMLEx.AddElement(request, "PARAMS");
            XmlNode paymentInformation = XMLEx.AddElement(parameters, "PAYMENT");
            XMLEx.AddElement(paymentInformation, "ORDERID").InnerText = orderID;
            // Null or empty IDs both fall back to "1". For example, `CancelPayment(id, "", "3")`
            // sends EFFORTID 1 and ATTEMPTID 3.
            XMLEx.AddElement(paymentInformation, "EFFORTID").InnerText = Caltanex.Validation.Empty(effortID) ? "1" : effortID;
            XMLEx.AddElement(paymentInformation, "ATTEMPTID").InnerText = Caltanex.Validation.Empty(attemptID) ? "1" : attemptID;

            return ExecuteQueryStringRequest(SubmitUrl, doc.OuterXml);
        }

        /// <summary>
        /// Set Payment - Does the actual setting of the payment production type and completes the transaction.
        /// (did not make this into an interface method, but I wish we had one!)
        /// </summary>
        public PaymentResponse SetPayment(String orderID, String paymentProductID) {
            // Uses payment effort "1", the effort created by the insert-order call that
            // `ExecutePayment` and `ExecuteReleaseTransaction` follow up on.
            return (SetPayment(orderID, paymentProductID, "1"));
        }

        /// <summary>
        /// Set Payment - Does the actual setting of the payment production type and completes the transaction.
        /// (did not make this into an interface method, but I wish we had one!)
        /// </summary>
        public PaymentResponse SetPayment(String orderID, String paymentProductID, string effortID)
        {
            // The PAYMENT block goes under the PARAMS element returned by
            // `InitializeRequestDocument`.
            XmlDocument doc = new XmlDocument();

            XmlNode paymentInformation = InitializeRequestDocument(doc, "SET_PAYMENT", "1.0");
            XmlNode payment = XMLEx.AddElement(paymentInformation, "PAYMENT");
            XMLEx.AddElement(payment, "ORDERID").InnerText = orderID;
            // An empty effort ID becomes "1", matching the single-effort default used by the
            // two-argument overload.
            XMLEx.AddElement(payment, "EFFORTID").InnerText = Caltanex.Validation.Empty(effortID) ? "1" : effortID;
            XMLEx.AddElement(payment, "PAYMENTPRODUCTID").InnerText = paymentProductID;

            return ExecuteQueryStringRequest(SubmitUrl, doc.OuterXml);
        }

        /// <summary>
        /// DoFinishPayment - Finishes a pending payment
        /// (did not make this into an interface method, but I wish we had one!)
        /// </summary>
        public PaymentResponse DoFinishPayment(String orderID) {
            // Defaults effort and attempt to "1", as `CancelPayment` does. No method here calls
            // it.
            return (DoFinishPayment(orderID, "1", "1"));
        }

        /// <summary>
        /// DoFinishPayment - Finishes a pending payment
        /// (did not make this into an interface method, but I wish we had one!)
        /// </summary>
        public PaymentResponse DoFinishPayment(String orderID, string effortID, string attemptID)
        {
            // Same envelope as `SetPayment`, with action DO_FINISHPAYMENT and both effort and
            // attempt IDs.
            XmlDocument doc = new XmlDocument();

            XmlNode paymentInformation = InitializeRequestDocument(doc, "DO_FINISHPAYMENT", "1.0");
            XmlNode payment = XMLEx.AddElement(paymentInformation, "PAYMENT");
            XMLEx.AddElement(payment, "ORDERID").InnerText = orderID;
            XMLEx.AddElement(payment, "EFFORTID").InnerText = Caltanex.Validation.Empty(effortID) ? "1" : effortID;
            XMLEx.AddElement(payment, "ATTEMPTID").InnerText = Caltanex.Validation.Empty(attemptID) ? "1" : attemptID;

            return ExecuteQueryStringRequest(SubmitUrl, doc.OuterXml);
        }

        /// <summary>
        /// DoRefund - Makes a refund request
        /// (did not make this into an interface method, but I wish we had one!)
        /// </summary>
        public PaymentResponse DoRefund(String orderID, String merchantReference, decimal amountInCents)
        {
            // Sends a refund whose amount must already be in cents. `ExecuteCredit` does that
            // conversion before calling.
            XmlDocument doc = new XmlDocument();

            XmlNode paymentInformation = InitializeRequestDocument(doc, "DO_REFUND", "1.0");
            XmlNode payment = XMLEx.AddElement(paymentInformation, "PAYMENT");
            XMLEx.AddElement(payment, "ORDERID").InnerText = orderID;
            XMLEx.AddElement(payment, "MERCHANTREFERENCE").InnerText = merchantReference;
            // "F0" drops the decimal places, so the service receives a whole number of cents.
            XMLEx.AddElement(payment, "AMOUNT").InnerText = amountInCents.ToString("F0");

            return ExecuteQueryStringRequest(SubmitUrl, doc.OuterXml);
        }

        #endregion

        #region Class Private Worker Methods

        /// <summary>
        /// Appends the XML root, REQUEST, ACTION and a META block with merchant ID, external IP and
        /// version to an empty document. It returns the new PARAMS node, so callers add their
        /// payload under it. The document passed in must have no root yet.
        /// </summary>
        private XmlNode InitializeRequestDocument(XmlDocument doc, string action, string version)
        {
            // Calls the external IP lookup once for each document built, so every request also
            // makes an outbound HTTP call.
            XMLEx.AddElement(doc, "XML");
            XmlNode request = XMLEx.AddElement(doc.DocumentElement, "REQUEST");
            XMLEx.AddElement(request, "ACTION").InnerText = action;

            XmlNode meta = XMLEx.AddElement(request, "META");
            XMLEx.AddElement(meta, "MERCHANTID").InnerText = PaymentService.GetConfigurationSetting(_settings, ConfigKey_MerchantID, string.Empty);
            XMLEx.AddElement(meta, "IPADDRESS").InnerText = GetExternalIPAddress();
            XMLEx.AddElement(meta, "VERSION").InnerText = version;

            return XMLEx.AddElement(request, "PARAMS");
        }

        #endregion

        #region Wire Protocol Override Methods

        // Output just HTTPRequest values

        protected override String ProvideQueryStringPostData()
        {
            // The request methods here pass their XML body straight to
            // `ExecuteQueryStringRequest`.
            return (string.Empty);
        }

        // Parse HTTPResponse into a Payment Response object.
        protected override PaymentResponse ParseServiceResponseString(string responseString)
        {
            // Every service reply, including an error reply, becomes a
            // `GlobalCollectPaymentResponse`. Unparseable text leaves its document empty.
            return (new GlobalCollectPaymentResponse(responseString));
        }

        /// <summary>
        /// Overridden to provide necessary HTTPRequest post data as well as means to parse response into PaymentResponse object.
        /// </summary>
        protected override PaymentResponse ExecuteQueryStringRequest(string submitUrl, string postData)
        {
            // An empty URL throws rather than returning a failure response, so configuration
            // errors reach the caller as exceptions.
            if (String.IsNullOrEmpty(submitUrl))
            {
                throw new ArgumentException(Evolution.PaymentServices.ResourceFiles.PaymentService.Exception_SubmitUrlEmpty);
            }

            // create the HTTP post body in the POST METHOD
            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(submitUrl);
            // Posts the XML as UTF-8 text with the byte length set up front. `ContentLength` must
            // be assigned before `GetRequestStream` opens the body.
            httpWebRequest.Method = "POST";
            httpWebRequest.Headers.Add("Cache", "no-cache");
            httpWebRequest.ContentType = "text/xml; charset=utf-8";
            // The timeout is in milliseconds, so 70000 allows 70 seconds for each `GetResponse`
            // attempt below.
            httpWebRequest.Timeout = 70000; // 70 second timeout to account for 60sec per request

            // The length is counted in UTF-8 bytes, not characters. Non-ASCII names would make the
            // two counts differ.
            Byte[] data = Encoding.UTF8.GetBytes(postData);
            httpWebRequest.ContentLength = data.Length;            
            using (Stream requestStream = httpWebRequest.GetRequestStream())
            {
                requestStream.Write(data, 0, data.Length);
                requestStream.Flush();
            }

            // send the POST and get the response
            HttpWebResponse httpWebResponse = null;
            // Any exception from the first attempt, including an HTTP error status, leads to one
            // more `GetResponse` on the same request object.
            try
            {
                httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
            }
            catch
            {
                // A second failure is swallowed too, so callers see a failure response instead of
                // an exception.
                try
                {
                    httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                }
                catch // Sometimes GC will timeout but hold on to connection for a bit
                {
                    // Leave httpWebResponse as null so a failure response is returned below
                }
            }
            
            // A missing response and a zero Content-Length each give their own failure message. An
            // unknown length (-1) still goes on to be read.
            PaymentResponse response = null;
            if (null == httpWebResponse)
            {
                response = new BaseFailurePaymentResponse(Evolution.PaymentServices.ResourceFiles.Common.Exception_NoResponseFromService);
            }
            else if (0 == httpWebResponse.ContentLength)
            {
                response = new BaseFailurePaymentResponse(Evolution.PaymentServices.ResourceFiles.PaymentService.Exception_EmptyContentLengthResponse);
            }
            else
            {
                // read the Response from the Service
                string strResponse = string.Empty;
                // Reads the whole body as text with the reader's default encoding, then hands it
                // to `ParseServiceResponseString`.
                using (StreamReader responseReader = new StreamReader(httpWebResponse.GetResponseStream()))
                {
                    strResponse = responseReader.ReadToEnd();
                    responseReader.Close();
                }

                // parse the response string obtained from the service
                response = ParseServiceResponseString(strResponse);
            }

            // Either a `BaseFailurePaymentResponse` or whatever `ParseServiceResponseString`
            // built. `ExecutePayment` casts only after `IsSuccess` holds.
            return (response);
        }

        #endregion

        #region Static Utility Methods

        /// <summary>
        /// Internal class use to obtain client's IP using HTTPRequest, which is a requirement of certain calls.
        /// </summary>
        private static String GetExternalIPAddress()
        {
            // Looks up the host's public address from an external service. The result fills
            // META/IPADDRESS on every request.
            string url = "http://www.whatismyip.com/automation/n09230945.asp"; 
            WebClient client = new WebClient();
            UTF8Encoding utf8Encoding = new UTF8Encoding();
            string clientIPAddress = "";
            // A `WebException` is written to the debug output and the method returns an empty
            // string, so requests still go out with an empty IPADDRESS. Other exception types are
            // not caught.
            try
            {
                clientIPAddress = utf8Encoding.GetString(client.DownloadData(url));
            }
            catch (WebException we)
            {
                Debug.WriteLine(we.ToString());
            }

            return clientIPAddress;
        }

        #endregion

        #region Web Collect for Landatia IPayment Interface Implementation

        /// <summary>
        /// Wraps one XML reply. Status, reason, references and order ID are read by XPath from the
        /// parsed document on each access. Serialization stores the re-serialized document under
        /// ResponseString, which release, void and credit parse again.
        /// </summary>
        public class GlobalCollectPaymentResponse : PaymentResponse, Evolution.API.IPaymentResponse
        {
            /// <summary>
            /// Read-only reference, but its contents are replaced in place by
            /// `DeserializeResponseProperties`.
            /// </summary>
            private readonly XmlDocument doc;
            /// <summary>
            /// Not filled from the XML. It keeps only what a caller assigns.
            /// </summary>
            private string _trxIdentifierNo = string.Empty;

            /// <summary>
            /// Keeps the raw text in `ResponseString` and parses it. Parse errors are swallowed,
            /// leaving an empty document with no root element.
            /// </summary>
            public GlobalCollectPaymentResponse(String response)
            {
                this.ResponseString = response;
                doc = new XmlDocument();
                if (!Caltanex.Validation.Empty(response))
                {
                    try
                    {
                        // On failure `doc` stays empty, so the XPath-based properties below have
                        // no `DocumentElement` to read from.
                        doc.LoadXml(response);
                    } catch {
                    }
                }
            }

            /// <summary>
            /// `ExecutePayment` and the status checks read nodes from this document directly.
            /// </summary>
            public XmlDocument ResponseDocument
            {
                get { return (doc); }
            }

            #region PaymentResponse Overrides

            // OK | ERROR | DECLINED
            public override Boolean IsSuccess { get { return (XMLEx.GetNodeInnerText(doc.DocumentElement.SelectSingleNode("REQUEST/RESPONSE/RESULT"), string.Empty) == "OK"); } }
            
            /// <summary>
            /// Error code and message come from RESPONSE/ERROR. Both are empty strings when no
            /// error node exists.
            /// </summary>
            public override String ReasonCode { get { return (XMLEx.GetNodeInnerText(doc.DocumentElement.SelectSingleNode("REQUEST/RESPONSE/ERROR/CODE"), string.Empty)); } }
            public override String ReasonText { get { return (XMLEx.GetNodeInnerText(doc.DocumentElement.SelectSingleNode("REQUEST/RESPONSE/ERROR/MESSAGE"), string.Empty)); } }
            
            // There is no merchant reference available; using Transaction ID code instead
            public override String ApprovalCode
            {
                // Tries ROW/EXTERNALREFERENCE first, as in an insert-order reply, and then
                // STATUS/MERCHANTREFERENCE, as in a status reply. The result is an empty string
                // when both are absent.
                get 
                {
                    string str = XMLEx.GetNodeInnerText(doc.DocumentElement.SelectSingleNode("REQUEST/RESPONSE/ROW/EXTERNALREFERENCE"), string.Empty);
                    if (Caltanex.Validation.Empty(str))
                        str = XMLEx.GetNodeInnerText(doc.DocumentElement.SelectSingleNode("REQUEST/RESPONSE/STATUS/MERCHANTREFERENCE"), string.Empty);
                   
                    return str;
                }
            }

            // Allow for Credit/Refund/Void
            public override String TransactionId
            {
                // Same fallback order as `ApprovalCode`: ROW/PAYMENTREFERENCE first, then
                // STATUS/PAYMENTREFERENCE.
                get
                {
                    string str = XMLEx.GetNodeInnerText(doc.DocumentElement.SelectSingleNode("REQUEST/RESPONSE/ROW/PAYMENTREFERENCE"), string.Empty);
                    if (Caltanex.Validation.Empty(str))
                        str = XMLEx.GetNodeInnerText(doc.DocumentElement.SelectSingleNode("REQUEST/RESPONSE/STATUS/PAYMENTREFERENCE"), string.Empty);
                    
                    return str;
                }
            }

            /// <summary>
            /// Provides access to the GC orderID that was given by the webservice's response.
            /// </summary>
            public string GCOrderID
            {
                // Present only in replies that echo an ORDER block, such as the insert-order
                // reply. It is empty for status or `SetPayment` replies.
                get { return (XMLEx.GetNodeInnerText(doc.DocumentElement.SelectSingleNode("REQUEST/PARAMS/ORDER/ORDERID"), string.Empty)); }
            }

            public override string TrxIdentifierNo
            {
                // Plain backing field. It is not included in `ResponseProperties`, so
                // serialization does not keep it.
                get { return _trxIdentifierNo; }
                set { _trxIdentifierNo = value; }
            }

            public override PropertyBag ResponseProperties
            {
                // Builds a new bag each time holding only the document's `OuterXml`. What gets
                // stored is the re-serialized XML, which is empty if parsing failed.
                get { return (new PropertyBag().SetProperty("ResponseString", doc.OuterXml)); }
            }

            public override string SerializeResponseProperties()
            {
                // The type name written with the data lets the serialized bag be tied back to this
                // service class.
                return (PaymentResponse.SerializePropertyBag("Evolution.PaymentServices.GlobalCollectWebCollectService,Evolution.PaymentServices", this.ResponseProperties));
            }

            public override void DeserializeResponseProperties(string data)
            {
                PropertyBag properties = PaymentResponse.DeserializePropertyBag(data);

                // Clears the old document before reloading, so a bad or empty stored string leaves
                // an empty document rather than the previous reply.
                doc.RemoveAll();

                this.ResponseString = properties["ResponseString"];
                if (!Caltanex.Validation.Empty(this.ResponseString))
                {
                    try
                    {
                        // Parse errors are swallowed here too, matching the constructor.
                        doc.LoadXml(this.ResponseString);
                    } catch {
                    }
                }
            }

            #endregion
        }

        /// <summary>
        /// Charges or authorizes an order from a stored card profile. It validates the profile and
        /// card type, resets the bag, and calls the setters in order: identifier, billing,
        /// shipping, card. Then it runs `ExecuteDeferredPayment` or `ExecutePayment` according to
        /// `authorizeOnly`.
        /// </summary>
        public override IPaymentResponse ProcessPayment(Order order, Guid profileID, String ccv, Guid paymentTypeID, Boolean authorizeOnly)
        {
            ContactPaymentProfile cpp = order.DataContext.ContactPaymentProfiles.FirstOrDefault(pp => (pp.ID == profileID));
            // Looks the profile up by ID in the order's data context. A missing profile returns a
            // failure before any bag state is touched.
            if (cpp == null)
                return new BaseFailurePaymentResponse("Specified payment profile not found.");

            NewCreditCardProfile paymentProfileDetail = DeserializeDefaultPaymentProfileInformation(cpp);
            Address billingAddress = new Address(paymentProfileDetail.BillingAddress);
            // Shifts the profile's map type up by one to line it up with `CardTypes`. For example,
            // map type 0 becomes 1, and any result above 4 is refused below.
            int ptype = (int)paymentProfileDetail.MapType + 1; // coincide w/ CardTypes

            if (ptype > 4)
                return new BaseFailurePaymentResponse("Invalid payment profile type; only Visa, MasterCard, American Express, and Discover card types are accepted");

            // Reset property bag and setup basic credit card settings
            RefreshQueryProperties(string.Empty);
            // The bag was just cleared, so values from an earlier run cannot leak into this
            // request.
            SetTrxIdentifierNumber(order.Identifier);
            SetCustomerInformation(paymentProfileDetail.FirstName, paymentProfileDetail.LastOrCompanyName,
                                   billingAddress.Street, billingAddress.Street2, billingAddress.City, billingAddress.State, billingAddress.Country, billingAddress.PostalCode,
                                   paymentProfileDetail.EmailAddress, string.Empty);

            // When the order has no shipping identifier, an individual contact's parsed first and
            // last name is used, trimmed; otherwise the full contact name is used.
            String shipAttentionTo = order.ShippingAddressIdentifier; // attention to on shipping data is a quoted order ID field on Evolution order
            if (Caltanex.Validation.Empty(shipAttentionTo))
                shipAttentionTo = (order.Contact.Individual) ? string.Format("{0} {1}", Caltanex.Text.Parse.Name(order.Contact.Name, Caltanex.Text.NameParts.FirstName), Caltanex.Text.Parse.Name(order.Contact.Name, Caltanex.Text.NameParts.LastName)).Trim() : order.Contact.Name;
            // The parsed address lines fill the street, street2, city, state and country
            // parameters in that order, and the combined city-state-zip line fills the postal
            // parameter.
            SetShippingInformation(
                string.Empty,
                shipAttentionTo,
                Caltanex.Text.Parse.Address(order.ShipToAddress, Caltanex.Text.AddressParts.AddressLine1),
                Caltanex.Text.Parse.Address(order.ShipToAddress, Caltanex.Text.AddressParts.AddressLine2),
                Caltanex.Text.Parse.Address(order.ShipToAddress, Caltanex.Text.AddressParts.AddressLine3),
                Caltanex.Text.Parse.Address(order.ShipToAddress, Caltanex.Text.AddressParts.AddressLine4),
                Caltanex.Text.Parse.Address(order.ShipToAddress, Caltanex.Text.AddressParts.AddressLine6),
                Caltanex.Text.Parse.Address(order.ShipToAddress, Caltanex.Text.AddressParts.CityStateZip),
                order.ShippingAddressPhoneNumber);
            // The total is rounded to cents away from zero, for example 10.005 to 10.01. The
            // expiry is passed as "month/year" text for `SetCreditCardPayment` to normalize.
            SetCreditCardPayment(
                Math.Round(order.DisplayGrandTotal, 2, MidpointRounding.AwayFromZero),
                (CardTypes)ptype,
                paymentProfileDetail.FullNameForwards, 
                paymentProfileDetail.CardNumber, 
                string.Format("{0}/{1}", paymentProfileDetail.ExpiryMonth.ToString(), paymentProfileDetail.ExpiryYear.ToString()), 
                ccv);

            // Authorize-only leaves the order pending for a later `ExecuteReleaseTransaction`.
            // Otherwise `ExecutePayment` also completes a pending payment.
            if (authorizeOnly)
                return ((IPaymentResponse)ExecuteDeferredPayment());

            return ((IPaymentResponse)ExecutePayment());
        }

        /// <summary>
        /// Same flow as the order overload, but for a standalone payment. The transaction
        /// identifier is a hash of the payment ID, and ship-to details come from the invoice or
        /// order the payment's first detail points to.
        /// </summary>
        public override IPaymentResponse ProcessPayment(Payment payment, Guid profileID, String ccv, Guid paymentTypeID, Boolean authorizeOnly)
        {
            // First get the payment profile we're supposed to process using

            ContactPaymentProfile cpp = payment.DataContext.ContactPaymentProfiles.FirstOrDefault(pp => (pp.ID == profileID));
            // Looks the profile up in the payment's data context, returning a failure before the
            // bag is reset if none matches.
            if (cpp == null)
                return new BaseFailurePaymentResponse("Specified payment profile not found.");

            NewCreditCardProfile paymentProfileDetail = DeserializeDefaultPaymentProfileInformation(cpp);
            Address billingAddress = new Address(paymentProfileDetail.BillingAddress);
            // Same card type mapping and limit of 4 as the order overload.
            int ptype = (int)paymentProfileDetail.MapType + 1; // coincide w/ CardTypes

            if (ptype > 4)
                return new BaseFailurePaymentResponse("Invalid payment profile type; only Visa, MasterCard, American Express, and Discover card types are accepted");

            // Reset property bag and setup basic credit card settings
            RefreshQueryProperties(string.Empty);
            // Uses the payment's GUID passed through `StringEx.Hash`, since a payment has no order
            // identifier to send.
            SetTrxIdentifierNumber(Caltanex.Text.StringEx.Hash(payment.ID));
            SetCustomerInformation(paymentProfileDetail.FirstName, paymentProfileDetail.LastOrCompanyName,
                                   billingAddress.Street, billingAddress.Street2, billingAddress.City, billingAddress.State, billingAddress.Country, billingAddress.PostalCode,
                                   paymentProfileDetail.EmailAddress, string.Empty);

            // ship to info is usually obtained from the orderid the payment is for, revert to contact address information if not found
            Guid itemID = payment.PaymentDetails.Select(pd => pd.ItemID).FirstOrDefault();

            // Only the first payment detail's item ID is used, and it is `Guid.Empty` when there
            // are no details. Invoices are searched first, then orders with the same ID.
            IQueryable<Invoice> q2 = payment.DataContext.InvoiceSet.Where(i => i.ID == itemID);
            var q3 = q2.Select(i => new { ShippingAddress = i.ShipToAddress, ShippingAddressIdentifier = i.ShippingAddressIdentifier, ShippingAddressAttentionTo = i.ShippingAddressAttentionTo });
            var info = q3.FirstOrDefault();
            if (info == null)
            {
                var q4 = payment.DataContext.OrderSet.Where(o => o.ID == itemID);
                var q5 = q4.Select(i => new { ShippingAddress = i.ShipToAddress, ShippingAddressIdentifier = i.ShippingAddressIdentifier, ShippingAddressAttentionTo = i.ShippingAddressAttentionTo });
                info = q5.FirstOrDefault();
            }

            // The contact's own address and name are used when neither an invoice nor an order
            // matches.
            String shipToAddress = payment.Contact.Address;
            String shippingAddressAttentionTo = payment.Contact.Name;
            if (info != null)
            {
                shipToAddress = info.ShippingAddress;
                // Attention-to text wins over the shipping identifier, and the contact name is
                // kept only when both are empty.
                if (!Caltanex.Validation.Empty(info.ShippingAddressAttentionTo))
                {
                    shippingAddressAttentionTo = info.ShippingAddressAttentionTo;
                } else if (!Caltanex.Validation.Empty(info.ShippingAddressIdentifier))
                {
                    shippingAddressAttentionTo = info.ShippingAddressIdentifier;
                }
            }

            // Maps the parsed address parts to the shipping parameters in the same positional
            // order as the order overload, with the contact's first phone number.
            SetShippingInformation(
                string.Empty,
                shippingAddressAttentionTo,
                Caltanex.Text.Parse.Address(shipToAddress, Caltanex.Text.AddressParts.AddressLine1),
                Caltanex.Text.Parse.Address(shipToAddress, Caltanex.Text.AddressParts.AddressLine2),
                Caltanex.Text.Parse.Address(shipToAddress, Caltanex.Text.AddressParts.AddressLine3),
                Caltanex.Text.Parse.Address(shipToAddress, Caltanex.Text.AddressParts.AddressLine4),
                Caltanex.Text.Parse.Address(shipToAddress, Caltanex.Text.AddressParts.AddressLine6),
                Caltanex.Text.Parse.Address(shipToAddress, Caltanex.Text.AddressParts.CityStateZip),
                payment.Contact.Phone1);
            // Rounds the display amount to cents away from zero before it is formatted into the
            // bag.
            SetCreditCardPayment(
                Math.Round(payment.DisplayAmount, 2, MidpointRounding.AwayFromZero),
                (CardTypes)ptype,
                paymentProfileDetail.FullNameForwards,
                paymentProfileDetail.CardNumber,
                string.Format("{0}/{1}", paymentProfileDetail.ExpiryMonth.ToString(), paymentProfileDetail.ExpiryYear.ToString()),
                ccv);

            // Same choice between deferred and immediate payment as the order overload.
            if (authorizeOnly)
                return ((IPaymentResponse)ExecuteDeferredPayment());

            return ((IPaymentResponse)ExecutePayment());
        }

        #endregion

    }
}
