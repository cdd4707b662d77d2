namespace Evolution.API.ShippingServices
{
    /// <summary>
    /// Cash-on-delivery details of a package: the amount to collect, its currency and how the
    /// receiver may pay. A package without C.O.D. has no CODInformation (null).
    /// </summary>
    public class CODInformation
    {
        public decimal Amount { get; set; }
        public string CurrencyCode { get; set; }
        public CODPaymentMethod PaymentMethod { get; set; }
    }
}
