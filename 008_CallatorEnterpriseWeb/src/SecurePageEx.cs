using System;
using System.Web.Security;

namespace Callator.Enterprise.Web
{
	/// <summary>
	/// A PageEx for logged-in visitors only: anyone else is sent to the forms login page.
	/// </summary>
	public class SecurePageEx : PageEx
	{
		protected override void OnInit(EventArgs e)
		{
			if (Context.User == null || !Context.User.Identity.IsAuthenticated) FormsAuthentication.RedirectToLoginPage();
			base.OnInit(e);
		}
	}
}
