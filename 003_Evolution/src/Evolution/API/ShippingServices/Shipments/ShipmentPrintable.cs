namespace Evolution.API.ShippingServices.Shipments
{
	/// <summary>
	/// Summary description for ShipmentPrintable
	/// </summary>
	public abstract class ShipmentPrintable : ShippingServiceResult
	{
		public ShipmentPrintable()
		{

		}	
	}
}
