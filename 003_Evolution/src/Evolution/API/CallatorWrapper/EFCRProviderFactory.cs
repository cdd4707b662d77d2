using System.Data.Common;
using System.Data.Sql;

namespace Evolution.API.CallatorWrapper
{
    public class EFCRProviderFactory : DbProviderFactoryBase
    {
        /// <summary>
        /// Provides a single instance which can be used to access the underlying ADO.NET provider factory.
        /// </summary>
        public static readonly EFCRProviderFactory Instance = new EFCRProviderFactory(EFCRProviderServices.Instance);

        public EFCRProviderFactory(DbProviderServices providerServices)
            : base(providerServices)
        {
        }


        /// <summary>
        /// Returns a new instance of a System.Data.Common.DbConnection class.
        /// </summary>
        /// <returns>
        /// A new instance of System.Data.Common.DbConnection.
        /// </returns>
        public override DbConnection CreateConnection()
        {
            // Uses the parameterless constructor, so no inner connection is attached at this
            // point.
            return new EFCRConnection();
        }

    }
}
