using System;
using System.Data;

namespace Evolution.API.Accounting
{
    /// <summary>
    /// A tax plug-in. Initialize returns the service itself, which lets a call be chained.
    /// </summary>
    public interface ITaxService : ICallatorPlugin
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

        ITaxService Initialize(Guid serviceId);
        DataTable CreateDefaultConfiguration();
        /// <summary>
        /// The overload with an id builds the defaults for a given tax service instance.
        /// </summary>
        DataTable CreateDefaultConfiguration(Guid TaxServiceId);
        void ValidateConfiguration();
        /// <summary>
        /// The overload with a table checks the supplied settings rather than the current ones.
        /// </summary>
        void ValidateConfiguration(DataTable configurationSettings);
        TaxQueryResult GetTaxAmounts(IARObject arobj, IARObjectDetail[] arobjDetails);
    }

    /// <summary>
    /// Flags enum whose values are powers of two, so options combine with OR. For example, SubTotal
    /// | Taxes = 5.
    /// </summary>
    [Flags()]
    public enum RefreshOptions
    {
        None = 0,
        SubTotal = 1,
        Shipping = 2,
        Taxes = 4,
        TaxTotals = 8,
        Coupons = 16
    }
}
