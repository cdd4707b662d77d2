/*
 * Stands for a fixed failed payment result. IsSuccess is always false, ReasonText is whatever the
 * constructor received, and the other code and id strings are empty.
 */
namespace Evolution.PaymentServices
{
    using System.Web;
    using Caltanex;
    using Caltanex.Text;

    public class BaseFailurePaymentResponse : PaymentResponse, API.IPaymentResponse
    {

        public BaseFailurePaymentResponse(string reasonText) : base()
        {
            this._reasonText = reasonText;
        }

        #region IPaymentResponse

        public override bool IsSuccess
        {
            get { return false; }
        }

        public override string ReasonCode
        {
            get { return string.Empty; }
        }

        private readonly string _reasonText;
        public override string ReasonText
        {
            get { return _reasonText; }
        }

        public override string ApprovalCode
        {
            get { return string.Empty; }
        }

        public override string TransactionId
        {
            get { return string.Empty; }
        }

        public override string TrxIdentifierNo
        {
            get { return string.Empty; }
            // The setter throws the value away, so TrxIdentifierNo reads as empty even after an
            // assignment.
            set { }
        }

        /// <summary>
        /// The bag starts empty and nothing here fills it. SerializeResponseProperties returns
        /// empty text whatever the bag holds, and DeserializeResponseProperties ignores its input.
        /// </summary>
        private readonly PropertyBag _values = new PropertyBag();
        public override PropertyBag ResponseProperties
        {
            get { return _values; }
        }

        public override string SerializeResponseProperties()
        {
            return string.Empty;
        }

        public override void DeserializeResponseProperties(string data)
        {
        }

        #endregion

    }
}
