using System;

namespace Evolution.PaymentServices.Web.WebCtrls
{
	/// <summary>
    /// Defines methods for controls used to edit payment types.
	/// </summary>
	public interface IPaymentMethodControl
	{
		/// <summary>
        /// Initializes the control with a payment type.
		/// </summary>
        /// <param name="paymentTypeAccountId">The ID of the payment type.</param>
        void InitializePaymentType(Guid paymentTypeAccountId);

        /// <summary>
        /// Sets the response url's for the calling control.  If specified, this will override the response urls passed in via the payment request url.
        /// </summary>
        /// <param name="success">Success url.</param>
        /// <param name="failure">Failure url.</param>
        void SetResponseUrls(String success, String failure);
	}
}
