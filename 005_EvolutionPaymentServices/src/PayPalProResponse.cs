/*
 * Wraps a PayPal reply, held as name/value pairs in a PropertyBag, and exposes it through the
 * PaymentResponse members. Success comes from ACK, the reason from the first error entry, and the
 * identifiers from CORRELATIONID and TRANSACTIONID. The bag can be turned into a string tagged
 * with a service type name and later restored, which replaces the whole bag.
 */
using System;
using System.Text;

using Caltanex;
using Caltanex.Text;

using Evolution.API;
using Evolution.API.Design;

using PayPal.Payments.Common;
using PayPal.Payments.Common.Utility;
using PayPal.Payments.DataObjects;
using PayPal.Payments.Transactions;

namespace Evolution.PaymentServices
{
    public class PayPalProResponse : PaymentResponse, IPaymentResponse
    {
        private PropertyBag values;

        public PayPalProResponse() : base()
        {
            values = new PropertyBag();
        }

        public PayPalProResponse(string querystring) : base()
        {
            values = new PropertyBag(querystring);
        }

        public override bool IsSuccess
        {
            get
            {
                // Both "Success" and "SuccessWithWarning" count as success, so a reply with
                // warnings is still reported as successful.
                return (StringEx.Equals(values.GetProperty("ACK"), "Success") || StringEx.Equals(values.GetProperty("ACK"), "SuccessWithWarning"));
            }
        }

        /// <summary>
        /// The 0 suffix selects the first entry of the error list, so only the first error's code
        /// and message reach ReasonCode and ReasonText.
        /// </summary>
        public override string ReasonCode
        {
            get { return values.GetProperty("L_ERRORCODE0"); }
        }

        public override string ReasonText
        {
            get { return values.GetProperty("L_LONGMESSAGE0"); }
        }

        public override string ApprovalCode
        {
            get { return values.GetProperty("CORRELATIONID"); }
        }

        public override string TransactionId
        {
            get { return values.GetProperty("TRANSACTIONID"); }
        }

        public override string TrxIdentifierNo
        {
            get { return values.GetProperty("TrxIdentifierNo"); }
            // Stored in the same bag as the reply fields, so it is included in
            // SerializeResponseProperties output.
            set { values.SetProperty("TrxIdentifierNo", value); }
        }

        public override string ResponseSummary()
        {
            // This local StringBuilder hides the values field inside this method; the four lines
            // are built only from the properties above.
            StringBuilder values = new StringBuilder();
            values.AppendLine("Description: " + ReasonText + " [code: " + ReasonCode + "]");
            values.AppendLine("Authorization Code: " + ApprovalCode);
            values.AppendLine("Transaction Id: " + TransactionId);
            values.AppendLine("PayPal Transaction # " + TrxIdentifierNo);

            return values.ToString();
        }

        public override PropertyBag ResponseProperties
        {
            get { return values; }
        }

        public override string SerializeResponseProperties()
        {
            // The stored type name names a service class and its assembly, alongside the bag's
            // contents.
            return PaymentResponse.SerializePropertyBag("Evolution.PaymentServices.PayPalProService, Evolution.PaymentServices", values);
        }

        public override void DeserializeResponseProperties(string data)
        {
            // The restored bag replaces the current one entirely, including any TrxIdentifierNo
            // set earlier.
            values = PaymentResponse.DeserializePropertyBag(data);
        }


    }// class PayPalProResponse
}
