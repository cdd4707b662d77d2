/*
 * Line-item contract for an AR object, exposed as an entity with relationships so that each
 * navigation property pairs with a key: Product with ProductID, Package with the nullable
 * PackageID, and ParentDetailID pointing to an optional parent line. Total has only a getter, so
 * callers cannot assign it directly.
 */
using System;

namespace Evolution.API.Accounting
{
    public interface IARObjectDetail : System.Data.Objects.DataClasses.IEntityWithRelationships
    {
        System.Guid ID { get; set; }
        Product Product { get; set; }
        Guid ProductID { get; set; }
        ProductPackaging Package { get; set; }
        Guid? PackageID { get; set; }
        double Units { get; set; }
        decimal Cost { get; set; }
        decimal Discount { get; set; }
        decimal Total { get; }
        decimal? Tax1 { get; set; }
        decimal? Tax2 { get; set; }
        bool PriceModified { get; set; }
        double DisplayUnits { get; set; }
        decimal DisplayCost { get; set; }
        decimal DisplayDiscount { get; set; }
        ProductUnitOfMeasure UnitOfMeasure { get; set; }
        double InventoryRemoved { get; set; }
        bool DropShip { get; set; }
        Guid? ParentDetailID { get; set; }

        /// <summary>
        /// The CLS forbids public names that start with an underscore, so the member needs this
        /// attribute.
        /// </summary>
        [CLSCompliant(false)]
        bool _Updating { get; set; }
    }
}
