/*
 * Splits a history search reply into two parts: top-level reply fields and a list of numbered
 * history items. Keys beginning with "L_" are grouped by index into
 * PayPalProTransactionHistoryItem objects. All other keys go into the values bag, which the
 * PaymentResponse overrides read from. The wrapped response is kept so that serialization writes
 * out its raw properties. Deserializing rebuilds that wrapped response as a PayPalProResponse and
 * runs the same parse again.
 */
using System;
using System.Web;

using System.Security.Cryptography.X509Certificates;
using System.Security.Authentication;

using System.Collections;
using System.Collections.Generic;



namespace Evolution.PaymentServices
{
    /// <summary>
    /// A wrapper class for payment responses to provide a common interface for workign
    /// with any implementation of the IPaymentService interface.
    /// 
    /// </summary>
    public class PayPalProTransactionHistoryResponse : PaymentResponse
    {

        /// <summary>
        /// Serialization uses these raw properties, not the split-up values.
        /// </summary>
        private PaymentResponse originalResponse;
        /// <summary>
        /// Holds only the keys that do not start with "L_".
        /// </summary>
        private PropertyBag values = new PropertyBag(20);

        private List<PayPalProTransactionHistoryItem> historyItems = new List<PayPalProTransactionHistoryItem>();


        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="response"></param>
        public PayPalProTransactionHistoryResponse(PaymentResponse response)
        {
            originalResponse = response;
            // Parsing happens in the constructor, so Items and the overrides are ready as soon as
            // the object exists.
            ParseResponse(response.ResponseProperties);
        }


        public override bool IsSuccess
        {
            // The comparison is exact and case-sensitive. An ACK that is missing or has any other
            // value gives false.
            get { return "Success" == values.GetProperty("ACK"); }
        }


        public override string ReasonCode
        {
            get { return values.GetProperty("ReasonCode"); }
        }


        public override string ReasonText
        {
            get { return values.GetProperty("ReasonText"); }
        }


        public override string ApprovalCode
        {
            // There is no approval code for this reply, so an empty string is always returned.
            get { return String.Empty; }
        }


        public override string TransactionId
        {
            // The correlation ID serves as this response's transaction id.
            get { return values.GetProperty("CORRELATIONID"); }
        }


        public override string TrxIdentifierNo
        {
            // The setter throws away any value it is given.
            get { return String.Empty; }
            set { }
        }


        public IEnumerable<PayPalProTransactionHistoryItem> Items
        {
            get { return this.historyItems; }
        }


        public override PropertyBag ResponseProperties
        {
            get { return values; }
        }


        public override string SerializeResponseProperties()
        {
            // The raw properties are saved together with a PayPalProService type name, which
            // DeserializeResponseProperties relies on.
            return PaymentResponse.SerializePropertyBag("Evolution.PaymentServices.PayPalProService,Evolution.PaymentServices", this.originalResponse.ResponseProperties);
        }

        public override void DeserializeResponseProperties(string data)
        {
            this.originalResponse = new PayPalProResponse();
            this.originalResponse.DeserializeResponseProperties(data);
            // The items list is rebuilt from the restored properties. Keys without the "L_" prefix
            // are written into values again.
            ParseResponse(this.originalResponse.ResponseProperties);
        }

        private void ParseResponse(PropertyBag response)
        {
            // A lookup by index, so that several fields with the same index are collected on one
            // item.
            Dictionary<long, PayPalProTransactionHistoryItem> items = new Dictionary<long, PayPalProTransactionHistoryItem>(response.Properties.Count);
            historyItems = new List<PayPalProTransactionHistoryItem>();

            PayPalProTransactionHistoryItem item;
            long index;
            foreach (KeyValuePair<string, string> pair in response.Properties)
            {
                if (pair.Key.StartsWith("L_"))
                {
                    // Fields whose keys give the same index share one item. An item's getters
                    // rebuild the key as prefix plus index, so index 3 finds "L_AMT3".
                    index = Caltanex.ConvertEx.ToBigInt(Caltanex.ConvertEx.ToNumbersOnly(pair.Key, false));
                    if (!items.TryGetValue(index, out item))
                    {
                        item = new PayPalProTransactionHistoryItem(index);
                        items.Add(index, item);
                    }
                    item.SetValue(pair.Key, pair.Value);
                }
                else
                {
                    values.SetProperty(pair.Key, pair.Value);
                }
            }

            // Items come out in the dictionary's enumeration order and are not sorted by index.
            historyItems.AddRange(items.Values);
        }

    }
}
