/*
 * Carries a package's identifier, its fill level as a decimal, and the products it holds.
 */
using System;
using System.Collections.Generic;

namespace Evolution.API
{
    public class CalculatedPackagingInfo
    {
        public Guid PackageID { get; set; }
        public decimal PercentageFull;
        public List<ProductInfo> Products { get; set; }
    }
}
