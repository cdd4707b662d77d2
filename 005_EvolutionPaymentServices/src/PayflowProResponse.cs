/*
 * Holds a Payflow Pro reply as a PropertyBag built from the raw response string and maps it onto
 * the PaymentResponse members. RESULT drives both success and the reason code. PNREF is the
 * transaction reference that PayflowProService later reads from ResponseProperties to capture,
 * void or credit the original transaction.
 */
using System;

using Caltanex;
using Caltanex.Text;

using Evolution.API;
using Evolution.API.Design;

namespace Evolution.PaymentServices
{
    public class PayflowProResponse : PaymentResponse, IPaymentResponse
    {
        private PropertyBag properties;

        public PayflowProResponse()
            : base()
        {
            properties = new PropertyBag();
        }

        public PayflowProResponse(String responseString)
            : base()
        {
            properties = new PropertyBag(responseString);
        }

        public override bool IsSuccess
        {
            get
            {
                // Only the exact string "0" is success; any other RESULT is a failure, and the
                // same value is returned as ReasonCode.
                return (properties.GetProperty("RESULT") == "0");
            }
        }

        public override String ReasonCode
        {
            get { return properties.GetProperty("RESULT"); }
        }

        public override String ReasonText
        {
            get { return properties.GetProperty("RESPMSG"); }
        }

        public override String ApprovalCode
        {
            get { return properties.GetProperty("AUTHCODE"); }
        }

        public override String TransactionId
        {
            get { return properties.GetProperty("PNREF"); }
        }

        public override String TrxIdentifierNo
        {
            get { return properties.GetProperty("TrxIdentifierNo"); }
            // Stored in the reply bag, so it is serialized along with the Payflow fields.
            set { properties.SetProperty("TrxIdentifierNo", value ?? String.Empty); }
        }


        public override PropertyBag ResponseProperties
        {
            get { return properties; }
        }

        public override String SerializeResponseProperties()
        {
            // The bag is tagged with the PayflowProService type name;
            // DeserializeResponseProperties then replaces the whole bag with the restored one.
            return PaymentResponse.SerializePropertyBag("Evolution.PaymentServices.PayflowProService, Evolution.PaymentServices", properties);
        }

        public override void DeserializeResponseProperties(String data)
        {
            properties = PaymentResponse.DeserializePropertyBag(data);
        }

    }// class PayflowProResponse
}
