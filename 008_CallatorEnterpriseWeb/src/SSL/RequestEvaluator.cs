using System;
using System.IO;
using System.Web;
using Callator.Enterprise.Web.SSL.Configuration;

namespace Callator.Enterprise.Web.SSL
{
	/// <summary>
	/// Decides what a request needs under the secureWebPages settings: Secure, Insecure or Ignore.
	/// </summary>
	public static class RequestEvaluator
	{
		/// <summary>
		/// A file entry wins over directories; of the directories, the deepest that holds the page
		/// (directly, or below it when recurse is set) wins; a page that nothing lists is Insecure.
		/// Requests outside the mode (RemoteOnly, LocalOnly, Off) and skipped handlers are Ignore,
		/// unless forceEvaluation is set.
		/// </summary>
		public static SecurityType Evaluate(HttpRequest request, SecureWebPageSettings settings, bool forceEvaluation)
		{
			if (!forceEvaluation)
			{
				if (settings.Mode == SecureWebPageMode.Off
					|| (settings.Mode == SecureWebPageMode.RemoteOnly && request.IsLocal)
					|| (settings.Mode == SecureWebPageMode.LocalOnly && !request.IsLocal))
					return SecurityType.Ignore;
			}

			// "~/Shop/Cart.aspx" -> "shop/cart.aspx"
			string path = request.AppRelativeCurrentExecutionFilePath.TrimStart('~', '/').ToLower();
			string fileName = Path.GetFileName(path);
			string extension = Path.GetExtension(path);
			if (settings.IgnoreHandlers == SecureWebPageIgnoreHandlers.BuiltIn
				&& (fileName == "trace.axd" || fileName == "webresource.axd" || fileName == "scriptresource.axd"))
				return SecurityType.Ignore;
			if (settings.IgnoreHandlers == SecureWebPageIgnoreHandlers.WithStandardExtensions && (extension == ".axd" || extension == ".ashx"))
				return SecurityType.Ignore;

			SecureWebPageFileSetting file = settings.Files[path];
			if (file != null) return file.Secure;

			string directory = Path.GetDirectoryName(path).Replace('\\', '/');
			SecureWebPageDirectorySetting match = null;
			for (int i = 0; i < settings.Directories.Count; i++)
			{
				SecureWebPageDirectorySetting candidate = settings.Directories[i];
				string dir = candidate.Path.TrimStart('/').ToLower();
				bool holds = directory == dir || (candidate.Recurse && (dir.Length == 0 || directory.StartsWith(dir + "/")));
				if (holds && (match == null || dir.Length > match.Path.TrimStart('/').Length)) match = candidate;
			}
			return match != null ? match.Secure : SecurityType.Insecure;
		}
	}
}
