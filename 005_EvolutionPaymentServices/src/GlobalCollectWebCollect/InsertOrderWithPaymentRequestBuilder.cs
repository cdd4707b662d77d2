using System;
using System.Xml;

using Caltanex;

namespace Evolution.PaymentServices.GlobalCollectWebCollect
{
    /// <summary>
    /// Builds the INSERT_ORDERWITHPAYMENT request that GlobalCollectWebCollectService posts, from the
    /// property bag its Set* methods fill (FirstName, Street, Amount, CardType, CardNumber, ...). The
    /// reply echoes PARAMS, from which the service later reads ORDER/ORDERID, ORDER/AMOUNT (in cents)
    /// and PAYMENT/PAYMENTPRODUCTID.
    /// </summary>
    public class InsertOrderWithPaymentRequestBuilder
    {
        private readonly string _merchantId;
        private readonly string _ipAddress;

        public InsertOrderWithPaymentRequestBuilder(string merchantId, string ipAddress)
        {
            _merchantId = merchantId ?? string.Empty;
            _ipAddress = ipAddress ?? string.Empty;
        }

        /// <summary>
        /// An order paid by the card held in the bag.
        /// </summary>
        public XmlDocument BuildRequestForCreditCardPayment(PropertyBag properties)
        {
            XmlDocument doc = new XmlDocument();
            XmlNode payment = BuildOrder(doc, properties, PaymentProductId(properties["CardType"]));

            XMLEx.AddElement(payment, "CREDITCARDNUMBER").InnerText = properties["CardNumber"];
            XMLEx.AddElement(payment, "EXPIRYDATE").InnerText = properties["ExpiryDate"];
            if (!Validation.Empty(properties["CVV"]))
                XMLEx.AddElement(payment, "CVV").InnerText = properties["CVV"];

            return doc;
        }

        /// <summary>
        /// An order whose card details are entered on the gateway's own (hosted) page, which sends
        /// the customer back to the bag's ReturnUrl. args (the payment type's custom arguments)
        /// names the payment product when given; otherwise the bag's CardType does.
        /// </summary>
        public XmlDocument BuildRequestForMerchantLink(PropertyBag properties, string args)
        {
            XmlDocument doc = new XmlDocument();
            string productId = ConvertEx.ToNumbersOnly(args ?? string.Empty, false);
            XmlNode payment = BuildOrder(doc, properties, Validation.Empty(productId) ? PaymentProductId(properties["CardType"]) : productId);

            XMLEx.AddElement(payment, "HOSTEDINDICATOR").InnerText = "1";
            XMLEx.AddElement(payment, "RETURNURL").InnerText = properties["ReturnUrl"];

            return doc;
        }

        /// <summary>
        /// Writes XML/REQUEST with ACTION, META and PARAMS/ORDER, and returns the PARAMS/PAYMENT node
        /// with the fields both kinds of payment share.
        /// </summary>
        private XmlNode BuildOrder(XmlDocument doc, PropertyBag properties, string paymentProductId)
        {
            string amountInCents = Math.Round(ConvertEx.ToDecimal(properties["Amount"]) * 100, 0, MidpointRounding.AwayFromZero).ToString("F0");

            XMLEx.AddElement(doc, "XML");
            XmlNode request = XMLEx.AddElement(doc.DocumentElement, "REQUEST");
            XMLEx.AddElement(request, "ACTION").InnerText = "INSERT_ORDERWITHPAYMENT";

            XmlNode meta = XMLEx.AddElement(request, "META");
            XMLEx.AddElement(meta, "MERCHANTID").InnerText = _merchantId;
            XMLEx.AddElement(meta, "IPADDRESS").InnerText = _ipAddress;
            XMLEx.AddElement(meta, "VERSION").InnerText = "1.0";

            XmlNode parameters = XMLEx.AddElement(request, "PARAMS");
            XmlNode order = XMLEx.AddElement(parameters, "ORDER");
            XMLEx.AddElement(order, "ORDERID").InnerText = properties["TrxIdentifier"];
            XMLEx.AddElement(order, "MERCHANTREFERENCE").InnerText = properties["TrxIdentifier"];
            XMLEx.AddElement(order, "AMOUNT").InnerText = amountInCents;
            XMLEx.AddElement(order, "CURRENCYCODE").InnerText = properties["CurrencyCode"];
            XMLEx.AddElement(order, "LANGUAGECODE").InnerText = properties["LanguageCode"];
            XMLEx.AddElement(order, "COUNTRYCODE").InnerText = properties["Country"];
            XMLEx.AddElement(order, "FIRSTNAME").InnerText = properties["FirstName"];
            XMLEx.AddElement(order, "SURNAME").InnerText = properties["LastName"];
            XMLEx.AddElement(order, "STREET").InnerText = properties["Street"];
            XMLEx.AddElement(order, "ADDITIONALADDRESSINFO").InnerText = properties["Street2"];
            XMLEx.AddElement(order, "CITY").InnerText = properties["City"];
            XMLEx.AddElement(order, "STATE").InnerText = properties["State"];
            XMLEx.AddElement(order, "ZIP").InnerText = properties["Postal"];
            XMLEx.AddElement(order, "EMAIL").InnerText = properties["Email"];
            XMLEx.AddElement(order, "SHIPPINGFIRSTNAME").InnerText = properties["Shipping_FirstName"];
            XMLEx.AddElement(order, "SHIPPINGSURNAME").InnerText = properties["Shipping_LastName"];
            XMLEx.AddElement(order, "SHIPPINGSTREET").InnerText = properties["Shipping_Street"];
            XMLEx.AddElement(order, "SHIPPINGADDITIONALADDRESSINFO").InnerText = properties["Shipping_Street2"];
            XMLEx.AddElement(order, "SHIPPINGCITY").InnerText = properties["Shipping_City"];
            XMLEx.AddElement(order, "SHIPPINGSTATE").InnerText = properties["Shipping_State"];
            XMLEx.AddElement(order, "SHIPPINGCOUNTRYCODE").InnerText = properties["Shipping_Country"];
            XMLEx.AddElement(order, "SHIPPINGZIP").InnerText = properties["Shipping_Postal"];

            XmlNode payment = XMLEx.AddElement(parameters, "PAYMENT");
            XMLEx.AddElement(payment, "PAYMENTPRODUCTID").InnerText = paymentProductId;
            XMLEx.AddElement(payment, "AMOUNT").InnerText = amountInCents;
            XMLEx.AddElement(payment, "CURRENCYCODE").InnerText = properties["CurrencyCode"];
            XMLEx.AddElement(payment, "LANGUAGECODE").InnerText = properties["LanguageCode"];
            XMLEx.AddElement(payment, "COUNTRYCODE").InnerText = properties["Country"];

            return payment;
        }

        /// <summary>
        /// The gateway's payment product for each card the service accepts (its ProcessPayment
        /// takes Visa, MasterCard, American Express and Discover).
        /// </summary>
        private static string PaymentProductId(string cardType)
        {
            switch (cardType)
            {
                case "Visa": return "1";
                case "Amex": return "2";
                case "MasterCard": return "3";
                case "Discover": return "128";
                default: return string.Empty;
            }
        }
    }
}
