/*
 * A Localize control with an extra Key string, which is empty by default.
 */
using System.Web.UI.WebControls;
using System.Web.UI;

namespace Callator.Enterprise.Web.Localization {
	public class LocalizeEx : Localize {
		private string _Key = string.Empty;
		public string Key {
			get { return _Key; }
			set { _Key = value; }
		}
	}
}
