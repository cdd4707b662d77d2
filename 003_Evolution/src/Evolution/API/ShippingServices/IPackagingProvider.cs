/*
 * Plugin that supplies packaging options: all of them, those that fit a service type, one looked
 * up by Guid, and a default.
 */
using System;
using System.Collections.Generic;

namespace Evolution.API.ShippingServices
{
    public interface IPackagingProvider : ICallatorPlugin
    {
        IEnumerable<IPackaging> AllPackaging();
        IEnumerable<IPackaging> ApplicablePackaging(ShippingServiceBase.ShippingServiceTypeConfiguration serviceType);
        IPackaging FindPackaging(Guid packagingId);
        IPackaging DefaultPackaging { get; }
    }
}
