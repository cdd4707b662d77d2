using System.Data.Common.CommandTrees;
using System.Data.Sql;


namespace Evolution.API.CallatorWrapper
{
    /// <summary>
    /// Provides the provider services that wrap store commands in retrying commands.
    /// </summary>
    internal class EFCRProviderServices : DbProviderServicesBase
    {

        /// <summary>
        /// Provides a single instance which can be used to access the underlying ADO.NET provider services.
        /// </summary>
        public static EFCRProviderServices Instance { get; private set; }


        /// <summary>
        /// Creates the single instance before any member of the class is first used.
        /// </summary>
        static EFCRProviderServices()
        {
            EFCRProviderServices.Instance = new EFCRProviderServices();
        }

        public EFCRProviderServices()
            : base()
        {}

        protected override string DefaultWrappedProviderName
        {
            get { return "System.Data.SqlClient"; }
        }

        protected override string ProviderInvariantName
        {
            // Invariant name this wrapper reports for itself, separate from the wrapped SqlClient
            // name above.
            get { return "EFCRProvider"; }
        }

        public override DbCommandDefinitionWrapper CreateCommandDefinitionWrapper(System.Data.Common.DbCommandDefinition wrappedCommandDefinition, System.Data.Common.CommandTrees.DbCommandTree commandTree)
        {
            // Every store command Entity Framework builds is wrapped in an EFCRCommand here, which
            // is how its queries get the retry loops.
            return new DbCommandDefinitionWrapper(wrappedCommandDefinition, commandTree, (cmd, def) => new EFCRCommand(cmd, def));
        }
    }
}
