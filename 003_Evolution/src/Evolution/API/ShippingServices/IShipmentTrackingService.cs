/*
 * Returns a shipment's web tracking URL, given its Guid and a database connection.
 */
using System;

using System.Data;

namespace Evolution.API.ShippingServices
{
    public interface IShipmentTrackingService : IShippingService
    {
        string GetWebTrackingUrl(Guid shipmentId, IDbConnection con);
    }
}
