/*
 * Turns one shipment node of a UPS rating reply into a single postage result, attached to the
 * request's first default-named package. The negotiated grand total is read when present,
 * otherwise the published total charges. Failures are recorded as error messages on the result
 * instead of being thrown.
 */
using System;
using System.Xml;
using Caltanex;
using Caltanex.Text;
using Evolution.API.ShippingServices.ResourceFiles;

namespace Evolution.API.ShippingServices.RateRequest.UPS
{
    public static class RateResponseParser
    {
        /// <summary>
        /// This parses a shipment node from the returning document
        /// </summary>
        /// <param name="node"></param>
        /// <param name="rateResponse"></param>
        public static void ParseShipmentNode(XmlNode node, RateEstimateResult rateResponse)
        {
            // Joining the prefix with 1 gives the identifier AddPackage assigns to the first
            // unnamed package, so the whole shipment's charge is credited to that one package.
            var p = rateResponse.FindPackageByIdentifier(Common.DefaultPackageIdentifierPrefix + 1.ToString());
            if (!p.Null())
            {
                try
                {
                    var postage = new PostageResult();
                    postage.MailServiceName = string.Empty;
                
                    var rates = node.SelectSingleNode("NegotiatedRates/NetSummaryCharges/GrandTotal");
                    if (rates != null)
                    {
                        postage.CurrencyCode = XMLEx.GetNodeInnerText(rates.SelectSingleNode("CurrencyCode"), string.Empty);
                        // A GrandTotal without MonetaryValue yields 0.00 rather than failing.
                        postage.Rate = XMLEx.GetNodeInnerText(rates.SelectSingleNode("MonetaryValue"), "0.00").ToDecimal();
                    }
                    else
                    {
                        postage.CurrencyCode = XMLEx.NodeValue(node.SelectSingleNode("TotalCharges/CurrencyCode"));
                        postage.Rate = XMLEx.NodeValue(node.SelectSingleNode("TotalCharges/MonetaryValue")).ToDecimal();
                    }

                    rateResponse.Results[p].Add(postage);
                }
                catch (Exception e)
                {
                    // The postage result is added only as the last step, so a failure adds a
                    // message and no result.
                    rateResponse.ErrorMessages.Add(Common.Exception_ErrorsMakingRateRequest + e.Message);
                }
            }
            else
            {
                rateResponse.ErrorMessages.Add(ResourceFiles.UPSShippingService.Exception_ErrorParsingResponse_MissingPackage);
            }
        }
    }
}
