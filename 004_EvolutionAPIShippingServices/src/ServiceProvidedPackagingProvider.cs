/*
 * Holds a service's packaging in a Guid-keyed dictionary that subclasses fill: the constructor
 * stores the service, creates the empty dictionary and then calls InitializePacking, so the
 * dictionary exists before a subclass adds to it.
 */
using System;
using System.Collections.Generic;
using Evolution.API;
using Evolution.API.ShippingServices;
using Evolution.API.ShippingServices.ResourceFiles;

namespace Evolution.API.ShippingServices
{
    /// <summary>
    /// Base class for most shipping services packaging provider, only used by services who
    /// create packaging during calls to the service.
    /// </summary>
    public abstract class ServiceProvidedPackagingProvider<T> : IPackagingProvider, ICallatorPlugin
    {
        private readonly T _shippingService;
        private readonly Dictionary<Guid, IPackaging> _packaging;

        public ServiceProvidedPackagingProvider(T service)
        {
            _shippingService = service;
            _packaging = new Dictionary<Guid, IPackaging>();

            // This runs before any derived constructor body, so overrides must not rely on fields
            // that body sets, and Dictionary.Add throws if the same id is added twice.
            InitializePacking();
        }

        protected T Service { get { return _shippingService; } }

        protected Dictionary<Guid, IPackaging> Packaging { get { return _packaging; } }

        protected abstract void InitializePacking();

        public virtual IEnumerable<IPackaging> AllPackaging() { return _packaging.Values; }

        public abstract IEnumerable<IPackaging> ApplicablePackaging(ShippingServiceBase.ShippingServiceTypeConfiguration serviceType);

        public abstract IPackaging DefaultPackaging { get; }

        /// <summary>
        /// Returns null rather than throwing when the id is not registered.
        /// </summary>
        public IPackaging FindPackaging(Guid packagingId)
        {
            IPackaging found = null;
            Packaging.TryGetValue(packagingId, out found);
            return found;
        }
    }
}
