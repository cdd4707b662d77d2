using System;
using System.Web;
using Callator.Enterprise.Web.SSL.Configuration;

namespace Callator.Enterprise.Web.SSL
{
	/// <summary>
	/// Sends the current request to the HTTPS or the HTTP address of the same page when it came
	/// in on the other one.
	/// </summary>
	public static class SSLHelper
	{
		public static void RequestSecurePage(SecureWebPageSettings settings)
		{
			HttpContext context = HttpContext.Current;
			if (!context.Request.IsSecureConnection)
				context.Response.Redirect(BuildUrl(context.Request, true, settings), true);
		}

		public static void RequestUnsecurePage(SecureWebPageSettings settings)
		{
			HttpContext context = HttpContext.Current;
			if (context.Request.IsSecureConnection)
				context.Response.Redirect(BuildUrl(context.Request, false, settings), true);
		}

		/// <summary>
		/// Without encryptedUri/unencryptedUri only the scheme changes (and the port is dropped).
		/// With one, the page goes below that address: with its whole path when maintainPath is
		/// set, else with its path inside the application.
		/// </summary>
		public static string BuildUrl(HttpRequest request, bool secure, SecureWebPageSettings settings)
		{
			string baseUri = secure ? settings.EncryptedUri : settings.UnencryptedUri;
			if (string.IsNullOrEmpty(baseUri))
			{
				UriBuilder builder = new UriBuilder(request.Url);
				builder.Scheme = secure ? Uri.UriSchemeHttps : Uri.UriSchemeHttp;
				builder.Port = -1;
				return builder.Uri.ToString();
			}
			string path = settings.MaintainPath
				? request.Url.PathAndQuery
				: request.AppRelativeCurrentExecutionFilePath.TrimStart('~') + request.Url.Query;
			return baseUri.TrimEnd('/') + path;
		}
	}
}
