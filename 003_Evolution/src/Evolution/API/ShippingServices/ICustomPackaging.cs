/*
 * Editable packaging that redeclares IPackaging's read-only members with setters and adds a
 * Machinable flag.
 */
using System;

namespace Evolution.API.ShippingServices
{
    public interface ICustomPackaging : IPackaging
    {
        Guid Id { get;set;}
        string Name { get;set;}
        PackageDimensions Dimensions { get; set; }
        Boolean Machinable { get; set; }
        string ContainerCode { get; set; }
    }
}
