using System;
using System.Web;
using System.Web.Caching;
using Evolution.API;

namespace Callator.Enterprise.Web.Security
{
	/// <summary>
	/// Puts the visitor's WebUser on every request: an anonymous one before the session starts
	/// (so the session's language lands on it), then the one the session holds, else the one
	/// WebUser.GetUser finds for the forms login. Also marks a web order abandoned when its
	/// session expires while checkout is pending.
	/// </summary>
	public class SecurityModule : IHttpModule
	{
		public void Init(HttpApplication context)
		{
			context.PostAuthenticateRequest += new EventHandler(PostAuthenticateRequest);
			context.PostAcquireRequestState += new EventHandler(PostAcquireRequestState);
		}

		public void Dispose() { }

		private void PostAuthenticateRequest(object sender, EventArgs e)
		{
			HttpContext context = ((HttpApplication)sender).Context;
			if (context.User == null || !context.User.Identity.IsAuthenticated) context.User = new WebUser();
		}

		private void PostAcquireRequestState(object sender, EventArgs e)
		{
			HttpContext context = ((HttpApplication)sender).Context;
			if (context.Session == null) return;
			WebUser user = context.Session["WebUser"] as WebUser;
			// none yet, or the forms login changed since (logged in elsewhere, logged out)
			if (user == null || user.Identity.IsAuthenticated != context.User.Identity.IsAuthenticated)
			{
				user = context.User as WebUser;
				if (user == null)
					using (CallatorContainer DataContext = ApplicationSettings.CreateDataContext())
						user = WebUser.GetUser(context.User, DataContext);
				if (user == null) user = new WebUser();
				context.Session["WebUser"] = user;
			}
			context.User = user;
		}

		/// <summary>
		/// The cache entry of a session's SessionVariables expired with the session: an order
		/// still pending and not yet past Submitted is marked Abandoned.
		/// </summary>
		public static void session_End(string key, object value, CacheItemRemovedReason reason)
		{
			SessionVariables variables = value as SessionVariables;
			if (reason != CacheItemRemovedReason.Expired || variables == null || !variables.OrderPending) return;
			using (var connection = ApplicationSettings.Connection)
			{
				Database.ExecuteCmd("UPDATE MemberOrders SET Status = @Abandoned WHERE ID = @ID AND Status = @Submitted", connection,
					new DBParam("Abandoned", SalesOrderStatuses.Abandoned), new DBParam("ID", variables.OrderID), new DBParam("Submitted", SalesOrderStatuses.Submitted));
			}
		}
	}
}
