namespace Evolution.API.ShippingServices.RateRequest.CanadaPost
{
    using System.Collections.Generic;
    using System.Xml;

    using Caltanex;

    using Evolution.API.ShippingServices.ResourceFiles;

    /// <summary>
    /// Reads the Sell Online (eParcel) reply: error elements, and the product elements of the
    /// ratesAndServicesResponse, whose id attribute is the service type code.
    /// </summary>
    public static class RateResponseParser
    {
        /// <summary>
        /// Adds the status message of every error element to the result; true when there was one.
        /// </summary>
        public static bool HasErrors(XmlDocument response, RateEstimateResult result)
        {
            XmlNodeList errors = response.SelectNodes("//error");
            foreach (XmlNode error in errors)
            {
                string message = XMLEx.NodeValue(error.SelectSingleNode("statusMessage"));
                if (Validation.Empty(message))
                    result.ErrorMessages.Add(Common.Exception_ErrorParsingResponseAndDescriptionNotAvailable);
                else
                    result.ErrorMessages.Add(string.Format(Common.Exception_ErrorsMakingRateRequest, message));
            }
            return errors.Count > 0;
        }

        /// <summary>
        /// The rates of the products whose id is the service type code, in Canadian dollars.
        /// </summary>
        public static List<PostageResult> ParseRates(XmlNode ratesAndServicesResponse, string serviceTypeCode)
        {
            List<PostageResult> rates = new List<PostageResult>();
            foreach (XmlNode product in ratesAndServicesResponse.SelectNodes("product"))
            {
                if (XMLEx.AttributeValue(product, "id") != serviceTypeCode) continue;
                PostageResult rate = new PostageResult();
                rate.MailServiceName = XMLEx.NodeValue(product.SelectSingleNode("name"));
                rate.CurrencyCode = "CAD";
                rate.SetRateFromString(XMLEx.NodeValue(product.SelectSingleNode("rate")));
                rates.Add(rate);
            }
            return rates;
        }
    }
}
