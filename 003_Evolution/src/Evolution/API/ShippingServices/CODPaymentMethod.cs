/*
 * Cash-on-delivery payment choice, with explicit values Cash 0 and SecuredPayment 1.
 */
namespace Evolution.API.ShippingServices
{
    public enum CODPaymentMethod
    {
        Cash = 0,
        SecuredPayment = 1
    }
}
