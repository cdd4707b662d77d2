using System.Resources;
using System.Web.Compilation;
using System.Web;
using Evolution.API;
using Callator.Enterprise.Web.Security;

namespace Callator.Enterprise.Web.Localization {
	/// <summary>
	/// The attribute sends the designer to CallatorDesignTimeResourceProvider. At run time, global
	/// and local lookups both use CallatorResourceProvider, keyed by class key or virtual path.
	/// </summary>
	[DesignTimeResourceProviderFactory(typeof(CallatorDesignTimeResourceProvider))]
	public class CallatorResourceProviderFactory : ResourceProviderFactory {
		public override IResourceProvider CreateGlobalResourceProvider(string classKey) {
			return new CallatorResourceProvider(classKey);
		}

		public override IResourceProvider CreateLocalResourceProvider(string virtualPath) {
			return new CallatorResourceProvider(virtualPath);
		}
	}
}
