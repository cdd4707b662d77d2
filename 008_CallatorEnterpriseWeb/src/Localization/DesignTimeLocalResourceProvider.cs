using System;
using System.Collections;
using System.ComponentModel.Design;
using System.Globalization;
using System.Resources;
using System.Web.Compilation;
using System.Web.UI.Design;

namespace Callator.Enterprise.Web.Localization {
	/// <summary>
	/// The page text the designer shows: the designed page's text in the site's default language,
	/// read through CallatorResourceHelper with the designer's services. Writing text from the
	/// designer is not offered (page text is kept in the database).
	/// </summary>
	internal class DesignTimeLocalResourceProvider : IResourceProvider, IDesignTimeResourceWriter {
		private IServiceProvider _serviceProvider;

		public DesignTimeLocalResourceProvider(IServiceProvider serviceProvider) {
			_serviceProvider = serviceProvider;
		}

		private IDictionary GetResources() {
			IDesignerHost host = (IDesignerHost)_serviceProvider.GetService(typeof(IDesignerHost));
			WebFormsRootDesigner designer = (WebFormsRootDesigner)host.GetDesigner(host.RootComponent);
			return CallatorResourceHelper.GetResources(designer.DocumentUrl.TrimStart('~'), null, _serviceProvider);
		}

		object IResourceProvider.GetObject(string resourceKey, CultureInfo culture) {
			return GetResources()[resourceKey];
		}

		IResourceReader IResourceProvider.ResourceReader {
			get { return new DictionaryResourceReader(GetResources()); }
		}

		string IDesignTimeResourceWriter.CreateResourceKey(string resourceName, object obj) {
			throw new NotSupportedException("Page text is kept in the database; the designer cannot write it.");
		}

		void IResourceWriter.AddResource(string name, string value) { throw new NotSupportedException(); }
		void IResourceWriter.AddResource(string name, object value) { throw new NotSupportedException(); }
		void IResourceWriter.AddResource(string name, byte[] value) { throw new NotSupportedException(); }
		void IResourceWriter.Generate() { throw new NotSupportedException(); }
		void IResourceWriter.Close() { }
		void IDisposable.Dispose() { }
	}
}
