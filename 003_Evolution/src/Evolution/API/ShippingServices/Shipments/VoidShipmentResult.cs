/*
 * Carries the raw service response from an attempt to void a shipment alongside the base result,
 * storing empty text in place of null.
 */
using Caltanex;

namespace Evolution.API.ShippingServices.Shipments
{
    /// <summary>
    /// Represents the result from a service's attempt to void a shipment.
    /// </summary>
    public class VoidShipmentResult : ShippingServiceResult
    {
        #region Member Variables
        private string _rawResponse = string.Empty;

        #endregion

        #region Constructors

        public VoidShipmentResult()
        {
        }

        public VoidShipmentResult(string rawResponse)
        {
            _rawResponse = rawResponse ?? string.Empty;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Both the constructor and this setter turn null into an empty string, so readers never
        /// get null.
        /// </summary>
        public string RawResponse
        {
            get { return _rawResponse; }
            set { _rawResponse = value ?? string.Empty; }
        }
        #endregion
    }

}
