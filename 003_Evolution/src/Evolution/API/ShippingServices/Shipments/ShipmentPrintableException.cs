/*
 * Raised for failures while printing shipment labels and documents; its constructors give
 * ShippingServiceException an empty service name.
 */
using System;

namespace Evolution.API.ShippingServices.Shipments
{
	/// <summary>
	/// Summary description for ShipmentPrintableException
	/// </summary>
	public class ShipmentPrintableException : ShippingServiceException
	{
		public ShipmentPrintableException()
		{
		}

		public ShipmentPrintableException(string message)
			: base(string.Empty, message) 
		{
			
		}

		public ShipmentPrintableException(string message, Exception innerException)
			: base(string.Empty, message, innerException) { }
	}
}
