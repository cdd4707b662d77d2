/*
 * Reads the country resource embedded in this assembly into a dictionary from resource name to
 * display text, then rebuilds that dictionary from the entries ordered by display text.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Resources;

namespace Callator.Enterprise.Web.Localization {
	public static class ControlHelpers {
		public static Dictionary<string, string> LoadCountries() {
			var countries = new Dictionary<string, string>();
			ResourceReader reader = null;
			try {
				reader = new ResourceReader(Assembly.GetAssembly(typeof(ControlHelpers)).GetManifestResourceStream("Callator.Enterprise.Web.Localization.Countries.resources"));
				IDictionaryEnumerator enumerator = reader.GetEnumerator();
				while (enumerator.MoveNext()) {
					// Add throws on a duplicate key, so each resource name must appear only once.
					countries.Add(Caltanex.ConvertEx.ToStringEx(enumerator.Key), Caltanex.ConvertEx.ToStringEx(enumerator.Value));
				}
			} finally {
				reader.Close();
			}
			var sorted = countries.OrderBy(c => c.Value).ToDictionary(k => k.Key, v => v.Value);
			return sorted;
		}
	}
}
