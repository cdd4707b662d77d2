using System;
using System.Collections.Generic;

namespace Evolution.API.ShippingServices.RateRequest
{
    /// <summary>
    /// The result of a rate estimate request.
    /// </summary>
    public class RateEstimateResult : ShippingServiceResult
    {
    	/// <summary>
        /// Initializes a new instance of the RateEstimateResult class.
        /// </summary>
        public RateEstimateResult()
        {
        }

        /// <summary>
        /// Gets a reference to the collection of results.
        /// </summary>
        public Dictionary<Package, List<PostageResult>> Results
        {
            get
            {
                // Created on first access so AddPackageResult and the lookups never meet a null
                // dictionary.
                if (_results == null)
                {
                    _results = new Dictionary<Package, List<PostageResult>>();
                }

                return _results;
            }
        }

        /// <summary>
        /// Adds a package result to the collection of results.
        /// </summary>
        public void AddPackageResult(Package package, List<PostageResult> postageResults)
        {
            // A package already present has the new postage results appended to its list, so
            // repeated calls build up one list per package.
            if (Results.ContainsKey(package))
            {
                if (Results[package] != null)
                {
                    Results[package].AddRange(postageResults);
                }
                else
                {
                    // A null list stored earlier is replaced by the incoming list instead of being
                    // appended to.
                    Results[package] = postageResults;
                }
            }
            else
            {
                Results.Add(package, postageResults);
            }
        }

        /// <summary>
        /// Find a package by the specified identifier.
        /// </summary>
        public Package FindPackageByIdentifier(string identifier)
        {
            Package result = null;

            // A linear scan by Identifier rather than a dictionary lookup, because the dictionary
            // is keyed by the Package instance. The first match wins and null is returned when
            // none match.
            foreach (KeyValuePair<Package, List<PostageResult>> pair in Results)
            {
                if (object.Equals(pair.Key.Identifier, identifier))
                {
                    result = pair.Key;
                    break;
                }
            }

            return result;
        }

        private Dictionary<Package, List<PostageResult>> _results;
    }
}
