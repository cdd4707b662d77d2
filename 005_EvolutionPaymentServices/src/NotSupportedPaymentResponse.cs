/*
 * Declares a failure response type that only passes its message to BaseFailurePaymentResponse and
 * adds nothing of its own.
 */
namespace Evolution.PaymentServices
{
    #region class NotSupportedResponse ------------------------------------------

    public class NotSupportedPaymentResponse : BaseFailurePaymentResponse
    {
        public NotSupportedPaymentResponse(string message) 
            : base(message) 
        {
        }
    }

    #endregion class NotSupportedResponse
}
