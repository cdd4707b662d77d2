using System;

using System.Data;

namespace Evolution.API.ShippingServices
{
    /// <summary>
    /// Base carrier plug-in. Initialize returns the service itself, which lets a call be chained.
    /// </summary>
    public interface IShippingService : ICallatorPlugin
    {
        /// <summary>
        /// Gets the friendly name of this plugin.
        /// </summary>
        /// <value>The name.</value>
        string Name { get; }

        /// <summary>
        /// Gets the instance id of this plugin.
        /// </summary>
        /// <value>The instance id.</value>
        Guid InstanceId { get; }

        /// <summary>
        /// The service id and the connection identify the configured instance to load.
        /// </summary>
        IShippingService Initialize(Guid serviceId, IDbConnection con);
        DataTable CreateDefaultConfiguration();
        DataTable CreateDefaultConfiguration(Guid shippingServiceId);
        void ValidateConfiguration();
        void ValidateConfiguration(DataTable configurationSettings);
        /// <summary>
        /// Returns the available service types as a table.
        /// </summary>
        DataTable GetShippingServiceTypes();
    }
}
