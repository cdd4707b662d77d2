using System.Collections.Generic;
using Caltanex;
using Evolution.API.ShippingServices.ResourceFiles;

namespace Evolution.API.ShippingServices.RateRequest.USPS
{
    public static class RateResponseParser
    {
        /// <summary>
        /// This parses a package node from the returning document. This is different
        /// from the nodes returned from an international request because domestic requests do not return
        /// each package's mail service through a node and are actually packages with negotiated services
        /// have their data return differently, which is why there is a different function for parsing these
        /// nodes instead of using the InternationalRateResponseParser  
        /// </summary>
        /// <param name="node"></param>
        /// <param name="rateResponse"></param>

        #region DomesticRateResponseParser

        public static void ParsePackageNode(System.Xml.XmlNode node, RateEstimateResult rateResponse)
        {
            string packageID = XMLEx.AttributeValue(node, "ID");
            var p = rateResponse.FindPackageByIdentifier(packageID);
            if (p.Null()) // not sure how the attribute ID would fail, but just in case, this should prevent exception
            {
                p = new Package(packageID);
            }

            // first we see if there are any error nodes, and output tham if there are
            var errorNode = node.SelectSingleNode("Error");
            if (!errorNode.Null())
            {
                // Domestic error text is read from the Description child of the Error node.
                string message = XMLEx.NodeValue(errorNode.SelectSingleNode("Description"));
                if (!message.Empty())
                {
                    rateResponse.ErrorMessages.Add(Common.Exception_ErrorsMakingRateRequest + message);
                }
                else
                {
                    rateResponse.ErrorMessages.Add(Common.Exception_ErrorParsingResponseAndDescriptionNotAvailable);
                }
            }
            else
            {
                p.SenderAddress.PostalCode = XMLEx.NodeValue(node.SelectSingleNode("ZipOrigination"));
                p.DestinationAddress.PostalCode = XMLEx.NodeValue(node.SelectSingleNode("ZipDestination"));
                // The reply's weight replaces whatever the matched package already holds.
                p.Weight.SetTotalWeight(WeightUnits.Pounds, XMLEx.NodeValue(node.SelectSingleNode("Pounds")).ToDecimal());
                p.Weight.Add(WeightUnits.Ounces, XMLEx.NodeValue(node.SelectSingleNode("Ounces")).ToDecimal());

                var results = new List<PostageResult>();

                // now we can parse the nodes to get our rates
                foreach (System.Xml.XmlNode postageNode in node.SelectNodes("Postage")) // could be a PostageBalance if insured with postage
                {
                    PostageResult result = new PostageResult();
                    // Domestic replies name the service inside each Postage node, not as an
                    // attribute; nodes without a name are skipped.
                    result.MailServiceName = XMLEx.NodeValue(postageNode.SelectSingleNode("MailService"));
                    if (!string.IsNullOrEmpty(result.MailServiceName))
                    {
                        result.SetRateFromString(XMLEx.NodeValue(postageNode.SelectSingleNode("Rate")));
                        // Rates of zero or less, including unparsable ones, are dropped.
                        if (result.Rate > 0) // only zero rates happen when the location has invalid mail service, nothing to show here
                        {
                            results.Add(result);
                        }
                    }
                }

                rateResponse.AddPackageResult(p, results);
            }
        }

        #endregion

    }
}
