using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.EntityClient;
using System.Data.Metadata.Edm;
using System.Data.Mapping;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;

namespace Evolution.API.CallatorWrapper
{
    /// <summary>
    /// Builds an EntityConnection whose store connection goes through a wrapping provider.
    /// </summary>
    public static class EntityConnectionWrapperUtils
    {
        /// <summary>
        /// Loads the csdl, ssdl and msl named in the connection string's metadata (res://assembly/name
        /// or file paths), points the ssdl's Provider at the outermost wrapper, and opens the store
        /// connection through that wrapper's registered factory with the provider connection string.
        /// The workspace is built once per metadata and wrapper and then shared, so the views EF
        /// generates for it (the slow part of a first query) are generated once, not per context.
        /// </summary>
        public static EntityConnection CreateEntityConnectionWithWrappers(string entityConnectionString, params string[] wrapperProviders)
        {
            EntityConnectionStringBuilder builder = new EntityConnectionStringBuilder(entityConnectionString);
            string wrapperProvider = wrapperProviders[wrapperProviders.Length - 1];

            MetadataWorkspace workspace;
            lock (Workspaces)
                if (!Workspaces.TryGetValue(wrapperProvider + "|" + builder.Metadata, out workspace))
                    Workspaces[wrapperProvider + "|" + builder.Metadata] = workspace = CreateWorkspace(builder, wrapperProvider);

            DbConnection storeConnection = DbProviderFactories.GetFactory(wrapperProvider).CreateConnection();
            storeConnection.ConnectionString = builder.ProviderConnectionString;
            return new EntityConnection(workspace, storeConnection);
        }

        private static readonly Dictionary<string, MetadataWorkspace> Workspaces = new Dictionary<string, MetadataWorkspace>();

        private static MetadataWorkspace CreateWorkspace(EntityConnectionStringBuilder builder, string wrapperProvider)
        {
            List<XElement> csdl = new List<XElement>(), ssdl = new List<XElement>(), msl = new List<XElement>();
            foreach (string path in builder.Metadata.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
            {
                XElement root;
                using (Stream stream = OpenMetadata(path.Trim()))
                    root = XElement.Load(stream);
                string ext = Path.GetExtension(path.Trim()).ToLowerInvariant();
                if (ext == ".csdl") csdl.Add(root);
                else if (ext == ".ssdl")
                {
                    root.SetAttributeValue("Provider", wrapperProvider);
                    ssdl.Add(root);
                }
                else if (ext == ".msl") msl.Add(root);
            }

            EdmItemCollection edm = new EdmItemCollection(csdl.Select(x => x.CreateReader()));
            StoreItemCollection store = new StoreItemCollection(ssdl.Select(x => x.CreateReader()));
            StorageMappingItemCollection mapping = new StorageMappingItemCollection(edm, store, msl.Select(x => x.CreateReader()));

            MetadataWorkspace workspace = new MetadataWorkspace();
            workspace.RegisterItemCollection(edm);
            workspace.RegisterItemCollection(store);
            workspace.RegisterItemCollection(mapping);
            return workspace;
        }

        private static Stream OpenMetadata(string path)
        {
            if (!path.StartsWith("res://", StringComparison.OrdinalIgnoreCase))
                return File.OpenRead(path);

            string rest = path.Substring("res://".Length);
            int slash = rest.IndexOf('/');
            string assemblyName = rest.Substring(0, slash), resourceName = rest.Substring(slash + 1);
            IEnumerable<Assembly> assemblies = assemblyName == "*" ? AppDomain.CurrentDomain.GetAssemblies() : new[] { Assembly.Load(assemblyName) };
            foreach (Assembly assembly in assemblies)
            {
                if (assembly.IsDynamic) continue;
                Stream stream = assembly.GetManifestResourceStream(resourceName);
                if (stream != null) return stream;
            }
            throw new FileNotFoundException("Metadata resource not found: " + path);
        }
    }
}
