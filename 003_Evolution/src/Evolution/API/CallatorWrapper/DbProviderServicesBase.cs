using System.Data.Common;
using System.Data.Common.CommandTrees;

namespace Evolution.API.CallatorWrapper
{
    /// <summary>
    /// Provider services of a wrapping provider: manifests and command definitions come from the
    /// wrapped provider's services (DefaultWrappedProviderName), and each command definition is
    /// wrapped by CreateCommandDefinitionWrapper.
    /// </summary>
    public abstract class DbProviderServicesBase : DbProviderServices
    {
        protected DbProviderServicesBase()
        {
        }

        /// <summary>
        /// Invariant name of the wrapped provider.
        /// </summary>
        protected abstract string DefaultWrappedProviderName { get; }

        /// <summary>
        /// Invariant name of the wrapping provider itself.
        /// </summary>
        protected abstract string ProviderInvariantName { get; }

        public abstract DbCommandDefinitionWrapper CreateCommandDefinitionWrapper(DbCommandDefinition wrappedCommandDefinition, DbCommandTree commandTree);

        private DbProviderServices WrappedServices
        {
            get
            {
                using (DbConnection connection = DbProviderFactories.GetFactory(DefaultWrappedProviderName).CreateConnection())
                    return DbProviderServices.GetProviderServices(connection);
            }
        }

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            return CreateCommandDefinitionWrapper(WrappedServices.CreateCommandDefinition(providerManifest, commandTree), commandTree);
        }

        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            DbConnectionWrapper wrapper = connection as DbConnectionWrapper;
            return WrappedServices.GetProviderManifestToken(wrapper != null ? wrapper.WrappedConnection : connection);
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            return WrappedServices.GetProviderManifest(manifestToken);
        }
    }
}
