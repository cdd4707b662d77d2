using System.Data.Common;

using System.Data.Sql;

namespace Evolution.API.CallatorWrapper
{
    public class EFCRConnection : DbConnectionWrapper
    {

        public EFCRConnection()
            : base()
        {
        }

        protected override DbCommand CreateDbCommand()
        {
            // Returns the provider's own command, not an EFCRCommand. Retries apply only to
            // commands built through EFCRProviderServices.
            return this.WrappedConnection.CreateCommand();
        }


        public EFCRConnection(DbConnection wrappedConnection)
        {
            // Adopts an existing provider connection instead of creating one from the provider
            // name.
            this.WrappedConnection = wrappedConnection;
        }


        /// <summary>
        /// Provides access to the underlying System.Data.Common.DbProviderFactory implementation.
        /// </summary>
        /// <returns>The System.Data.Common.DbProviderFactory implementation.</returns>
        protected override DbProviderFactory DbProviderFactory
        {
            get { return EFCRProviderFactory.Instance; }
        }

        /// <summary>
        /// Provides a means to create a wrapped connection object without having to pass a name value which refers
        /// to the provider.
        /// </summary>
        /// <returns>Returns a providerName string base value pointing to the underlying data provider, using the objects internal context.</returns>
        protected override string DefaultWrappedProviderName
        {

            // Provider name for the inner connection when none is given; this layer always sits
            // over SqlClient.
            get { return "System.Data.SqlClient"; }
        }

    }

}
