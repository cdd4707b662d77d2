/*
 * Serves as a base class for master pages. It exposes the signed-in user's identity and holds a
 * CallatorContainer that is handed in through SetDataContext and dropped on unload. It also builds
 * product and category links for use in markup.
 */
using System;

using Callator.Enterprise.Web.Security;
using Caltanex;
using Evolution.API;

namespace Callator.Enterprise.Web {
	public class MasterEx : System.Web.UI.MasterPage {

		protected CallatorContainer DataContext = null;
		#region Overrides

		/// <summary>
		/// OnInit
		/// </summary>
		/// <param name="e"></param>
		protected override void OnInit(EventArgs e) {
			base.OnInit(e);

		}

		internal void SetDataContext(CallatorContainer Context) {
			DataContext = Context;
		}

		#endregion

		/// <summary>
		/// Returns the logged in users information
		/// </summary>
		public WebIdentity User {
			get {
				// Throws if Context.User is null or is not a WebUser.
				return ((WebUser)Context.User).Identity;
			}
		}

		protected override void OnUnload(EventArgs e) {
			base.OnUnload(e);
			DataContext = null;
		}

		/// <summary>
		/// A non-empty Model gives a readable path, so "Widget Pro" becomes
		/// "/Products/Widget_Pro/"; otherwise the link falls back to the ID query string.
		/// </summary>
		protected virtual string ReturnProductPageLink(object ID, object Model) {
			if (!Validation.Empty(Model)) {
				return "/Products/" + ConvertEx.ToStringEx(Model).Replace(" ", "_") + "/";
			} else {
				return "/Products/Default.aspx?ID=" + ID;
			}
		}

		protected virtual string ReturnProductPageLink(object ID, object Model, object URL) {
			if (!Validation.Empty(URL)) {
				// An explicit URL takes priority and always ends with a slash, so "/shop/item"
				// becomes "/shop/item/".
				if (ConvertEx.ToStringEx(URL).EndsWith("/")) return ConvertEx.ToStringEx(URL); else return ConvertEx.ToStringEx(URL) + "/";
			} else if (!Validation.Empty(Model)) {
				return "/Products/" + ConvertEx.ToStringEx(Model).Replace(" ", "_") + "/";
			} else {
				return "/Products/Default.aspx?ID=" + ID;
			}
		}
		

		protected string ReturnPrimaryCategoryURL(object Name, object URL) {
			if (Validation.Empty(URL)) {
				// Names go through the named route with spaces turned into underscores and
				// ampersands into "and", so "Home & Garden" becomes "Home_and_Garden".
				return GetRouteUrl("PrimaryCategoryName", new {
					categoryname = ConvertEx.ToStringEx(Name).Replace(" ", "_").Replace("&", "and")
				});
			} else {
				return ConvertEx.ToStringEx(URL);
			}
		}

		protected string ReturnSecondaryCategoryURL(object Name, object ParentName, object URL) {
			if (Validation.Empty(URL)) {
				return GetRouteUrl("SecondaryCategoryName", new {
					primarycategoryname = ConvertEx.ToStringEx(ParentName).Replace(" ", "_").Replace("&", "and"),
					categoryname = ConvertEx.ToStringEx(Name).Replace(" ", "_").Replace("&", "and")
				});
			} else {
				return ConvertEx.ToStringEx(URL);
			}
		}
		


	}
}
