/*
 * Supplies the design-time resource providers. For every key, the global provider returns null and
 * has no reader. The local provider is created once per factory and then reused. Each writer
 * request gets a new DesignTimeLocalResourceProvider. DictionaryResourceReader lets any
 * IDictionary serve as a resource reader.
 */
using System;
using System.Globalization;
using System.Resources;
using System.Web;
using System.Web.UI.Design;
using System.Web.Compilation;
using System.Collections;

namespace Callator.Enterprise.Web.Localization {
	/// <summary>
	/// Factory that the design-time attribute on CallatorResourceProviderFactory points to, so only
	/// the designer calls it.
	/// </summary>
	public class CallatorDesignTimeResourceProvider : DesignTimeResourceProviderFactory {
		/// <summary>
		/// Filled on the first call, so later local-provider requests to the same factory get the
		/// same instance.
		/// </summary>
		private IResourceProvider _localResourceProvider;

		public override IResourceProvider CreateDesignTimeGlobalResourceProvider(IServiceProvider serviceProvider, string classKey) {
			return new DesignTimeGlobalResourceProvider(classKey);
		}

		public override IResourceProvider CreateDesignTimeLocalResourceProvider(IServiceProvider serviceProvider) {
			if (_localResourceProvider == null) {
				_localResourceProvider = new DesignTimeLocalResourceProvider(serviceProvider);
			}
			return _localResourceProvider;
		}

		/// <summary>
		/// Unlike the local provider this is not cached, so each call returns a separate instance.
		/// </summary>
		public override IDesignTimeResourceWriter CreateDesignTimeLocalResourceWriter(IServiceProvider serviceProvider) {
			return new DesignTimeLocalResourceProvider(serviceProvider);
		}
	}

	internal class DesignTimeGlobalResourceProvider : IResourceProvider {
		private string _applicationKey;

		public DesignTimeGlobalResourceProvider(string applicationKey) {
			_applicationKey = applicationKey;
		}

		/// <summary>
		/// Returning null for every key means no global resource value is ever found at design
		/// time.
		/// </summary>
		object IResourceProvider.GetObject(string resourceKey, CultureInfo culture) {
			return null;
		}

		IResourceReader IResourceProvider.ResourceReader {
			get { return null; }
		}
	}

	/// <summary>
	/// Close and Dispose do nothing because this reader holds only the dictionary it was given.
	/// Both enumerators come straight from that dictionary, so a null dictionary fails only when
	/// enumerated.
	/// </summary>
	internal class DictionaryResourceReader : IResourceReader {
		private IDictionary _resources;

		public DictionaryResourceReader(IDictionary resources) {
			_resources = resources;
		}

		IDictionaryEnumerator IResourceReader.GetEnumerator() {
			return _resources.GetEnumerator();
		}

		void IResourceReader.Close() {
		}

		IEnumerator IEnumerable.GetEnumerator() {
			return _resources.GetEnumerator();
		}

		void IDisposable.Dispose() {
		}
	}
}
