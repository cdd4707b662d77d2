using System;
using System.Data;

namespace Evolution.API.Accounting
{
    /// <summary>
    /// Represents a TaxService implementation that raises an error when used
    /// </summary>
    /// <remarks>
    /// This class is here so that we do not have to check for a null service provider
    /// every time we need one
    /// </remarks>
    public class NoTaxServiceSelected : ITaxService, ICallatorPlugin
    {
        #region Public Members

        /// <summary>
        /// Gets the name of this tax service implementation
        /// </summary>
        public string Name
        {
            get
            {
                // This fixed display name identifies the placeholder in plugin lists.
                return "No Tax Service Selected";
            }
        }

        /// <summary>
        /// Gets the instance id of this plugin
        /// </summary>
        public Guid InstanceId
        {
            get
            {
                // Guid.Empty marks this as having no real service instance behind it.
                return Guid.Empty;
            }
        }

        /// <summary>
        /// Initializes the service to process tax amounts for the specified service instance
        /// </summary>
        /// <param name="serviceId">Service Id of the TaxService instance</param>
        /// <returns>An ITaxService instance</returns>
        public ITaxService Initialize(Guid serviceId)
        {
            // Initializing this placeholder always fails. Callers that need a working tax service
            // get a clear error instead of a null reference.
            throw new NotSupportedException("A Tax service has not been configured.");
        }

        /// <summary>
        /// Returns a DataTable object containing the default configuration settings for this plugin instance
        /// </summary>
        /// <remarks>
        /// We can't have a default configuration because there is no service instance id available.
        /// </remarks>
        /// <returns>A datatable instance representing the default configuration settings for this plugin instance.</returns>
        public DataTable CreateDefaultConfiguration()
        {
            // An empty configuration table is returned instead of null, so configuration screens
            // can still bind to it.
            return TaxServiceBase.CreateEmptyConfigurationTable();
        }

        /// <summary>
        /// Returns a DataTable object containing the default configuration settings for this plugin instance
        /// </summary>
        /// <param name="TaxServiceId">The id of the Tax Service to get the configuration for.</param>
        /// <returns>A datatable instance representing the default configuration settings for this plugin instance.</returns>
        public DataTable CreateDefaultConfiguration(Guid TaxServiceId)
        {
            // The tax service id is ignored. The result is the same empty table as the
            // parameterless overload.
            return TaxServiceBase.CreateEmptyConfigurationTable();
        }

        /// <summary>
        /// Validates the specified configuration settings
        /// </summary>
        /// <param name="configurationSettings">The configuration settings table to validate</param>
        public void ValidateConfiguration(DataTable configurationSettings)
        {
            //cant validate null, just return
        }

        /// <summary>
        /// Validates the current configuration
        /// </summary>
        public void ValidateConfiguration()
        {
            //cant validate null, just return
        }

        /// <summary>
        /// Always returns an error
        /// </summary>
        public TaxQueryResult GetTaxAmounts(IARObject arobj, IARObjectDetail[] arobjDetails)
        {
            // The error goes into the result instead of being thrown. A tax query therefore
            // returns normally, and the caller has to check the result's error messages. No tax
            // amounts are filled in for the details.
            TaxQueryResult result = new TaxQueryResult();
            result.AddErrorMessage("No Tax Service Selected");
            return result;
        }

        #endregion
    }
}
