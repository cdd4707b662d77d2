/*
 * Switches requests between encrypted and unencrypted URLs according to the secureWebPages
 * section: Init stores the section in application state and hooks BeginRequest, which reads it
 * back, evaluates each request with RequestEvaluator and passes the result to SSLHelper.
 */
using System;
using System.Web;

using System.Web.Configuration;
using Callator.Enterprise.Web.SSL.Configuration;

namespace Callator.Enterprise.Web.SSL
{
	public class SecureWebPageModule : IHttpModule 
	{
		public SecureWebPageModule()
		{
		}

		public void Dispose()  {  }

		public void Init(HttpApplication application)
		{
			SecureWebPageSettings settings = WebConfigurationManager.GetSection("secureWebPages") as SecureWebPageSettings;

			// A missing section or Off mode registers no handler, so the module then does nothing.
			if( settings != null && settings.Mode != SecureWebPageMode.Off )
			{
				application.Application["SecureWebPageSettings"] = settings;
				application.BeginRequest += new EventHandler( this.Application_BeginRequest );
			}
		}

		private void Application_BeginRequest(Object source, EventArgs e)
		{
			HttpApplication application = (HttpApplication)source;

			SecureWebPageSettings settings = (SecureWebPageSettings)application.Application["SecureWebPageSettings"];
			SecurityType security = RequestEvaluator.Evaluate( application.Request, settings, false );
			Console.WriteLine(application.Request.Url.ToString());
			// Any other security type leaves the request as it is.
			if( security == SecurityType.Secure )
				SSLHelper.RequestSecurePage(settings);
			else if( security == SecurityType.Insecure )
				SSLHelper.RequestUnsecurePage(settings);
		}

	}
}
