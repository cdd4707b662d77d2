/*
 * Carries a location ID with its on-order and stocked quantities and an optional expiry date.
 */
using System;

namespace Evolution.API
{
    public class InventoryLocationQuantityOnOrder
    {
        public Guid LocationID;
        public double OnOrder = 0.0;
        public double Quantity = 0.0;
        public DateTime? ExpiryDate = null;
    }
}
