using System;

namespace Evolution.API.ShippingServices
{
    /// <summary>
    /// A read-only view of a packaging option. Id identifies it, and ContainerCode is the carrier's
    /// own code.
    /// </summary>
    public interface IPackaging : ICallatorPlugin
    {
        /// <summary>
        /// Unique ID to this packaging option.
        /// </summary>
        Guid Id { get; }
        /// <summary>
        /// Display name.
        /// </summary>
        string Name { get; }
        /// <summary>
        /// Dimensions of the packaging.
        /// </summary>
        PackageDimensions Dimensions { get; }
        /// <summary>
        /// Container code defined by the shipping service provider.
        /// </summary>
        string ContainerCode { get; }
    }
}
