using System;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Reflection;

namespace Evolution.API.CallatorWrapper
{
    /// <summary>
    /// Base of a wrapping ADO.NET provider factory: registers the provider by invariant name and
    /// hands Entity Framework the provider services given to it.
    /// </summary>
    public abstract class DbProviderFactoryBase : DbProviderFactory, IServiceProvider
    {
        private readonly DbProviderServices providerServices;

        protected DbProviderFactoryBase(DbProviderServices providerServices)
        {
            this.providerServices = providerServices;
        }

        /// <summary>
        /// Adds the factory to this process's DbProviderFactories table, so that
        /// DbProviderFactories.GetFactory(invariantName) finds it. The table DbProviderFactories
        /// keeps (copied from the system.data section on first use) is reached through its private
        /// GetProviderTable; without that method the section's own table is used. An already
        /// registered name is left as it is.
        /// </summary>
        public static void RegisterProvider(string name, string invariantName, Type factoryType)
        {
            MethodInfo getProviderTable = typeof(DbProviderFactories).GetMethod("GetProviderTable", BindingFlags.Static | BindingFlags.NonPublic);
            DataTable factories = getProviderTable != null
                ? (DataTable)getProviderTable.Invoke(null, null)
                : ((DataSet)ConfigurationManager.GetSection("system.data")).Tables["DbProviderFactories"];
            foreach (DataRow row in factories.Rows)
                if (string.Equals(row["InvariantName"] as string, invariantName, StringComparison.OrdinalIgnoreCase))
                    return;
            DataRow newRow = factories.NewRow();
            newRow["Name"] = name;
            newRow["Description"] = name;
            newRow["InvariantName"] = invariantName;
            newRow["AssemblyQualifiedName"] = factoryType.AssemblyQualifiedName;
            factories.Rows.Add(newRow);
        }

        /// <summary>
        /// Entity Framework asks the factory for its DbProviderServices here.
        /// </summary>
        public virtual object GetService(Type serviceType)
        {
            return serviceType == typeof(DbProviderServices) ? providerServices : null;
        }
    }
}
