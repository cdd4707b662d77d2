using System.Collections.Generic;
using Caltanex;
using Evolution.API.ShippingServices.ResourceFiles;

namespace Evolution.API.ShippingServices.RateRequest.USPS
{
    public static class InternationalRateResponseParser
    {
	    /// <summary>
        /// This parses an international package node from the returning document. This is different
        /// from the nodes returned from a domestic request because domestic requests do not return
        /// each package's mail service through a node anymore.
        /// </summary>
        /// <param name="node"></param>
        /// <param name="rateResponse"></param>
        public static void ParsePackageNode(System.Xml.XmlNode node, RateEstimateResult rateResponse)
        {
            string packageID = XMLEx.AttributeValue(node, "ID");
            // Replies are matched to packages by the ID attribute sent in the request.
            var p = rateResponse.FindPackageByIdentifier(packageID);
            if (p.Null()) // not sure how the attribute ID would fail, but just in case, this should prevent exception
            {
                // An unmatched ID gets a fresh package so parsing can continue; results are still
                // added against it.
                p = new Package(packageID);
            }

            // first we see if there are any error nodes, and output tham if there are
            var errorNode = node.SelectSingleNode("Error");
            if (!errorNode.Null())
            {
                // International errors carry their text directly in the Error node, unlike
                // domestic errors which use a Description child.
                string message = XMLEx.NodeValue(errorNode);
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
                // The reported weight replaces the package's existing weight.
                p.Weight.SetTotalWeight(WeightUnits.Pounds, XMLEx.NodeValue(node.SelectSingleNode("Pounds")).ToDecimal());
                p.Weight.Add(WeightUnits.Ounces, XMLEx.NodeValue(node.SelectSingleNode("Ounces")).ToDecimal());

                var results = new List<PostageResult>();

                // now we can parse the nodes to get our rates
                foreach (System.Xml.XmlNode serviceNode in node.SelectNodes("Service"))
                {
                    PostageResult result = new PostageResult();
                    // Services without an ID attribute are skipped.
                    result.MailServiceName = XMLEx.AttributeValue(serviceNode, "ID");
                    if (!string.IsNullOrEmpty(result.MailServiceName))
                    {
                        result.SetRateFromString(XMLEx.NodeValue(serviceNode.SelectSingleNode("Postage")));
                        // Only positive rates are kept, so an unparsable or zero postage produces
                        // no result.
                        if (result.Rate > 0) // only zero rates happen when the location has invalid mail service, nothing to show here
                        {
                            results.Add(result);
                        }
                    }
                }

                // A package is still recorded when no service qualifies, with an empty result
                // list.
                rateResponse.AddPackageResult(p, results);
            }
        }
    }
}
