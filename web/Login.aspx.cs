using System;
using System.Web.UI.WebControls;
using Callator.Enterprise.Web;
using Callator.Enterprise.Web.Security;

namespace Store
{
	/// <summary>Logs a contact person (or an employee) in with the web login and password the database holds.</summary>
	public class LoginPage : PageEx
	{
		protected Literal Failed;

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			if (Request.HttpMethod != "POST") return;
			WebUser user = WebUser.GetUser(Request.Form["user"], Request.Form["password"]);
			if (user == null) Failed.Visible = true;
			else Response.Redirect(user.Login(Request.Form["user"], false));
		}
	}
}
