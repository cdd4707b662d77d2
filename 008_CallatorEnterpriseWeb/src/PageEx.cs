using System;
using Evolution.API;

namespace Callator.Enterprise.Web
{
	/// <summary>
	/// Base for shop pages: one data context per page, created on first use, handed to a MasterEx
	/// master page and disposed when the page unloads.
	/// </summary>
	public class PageEx : System.Web.UI.Page
	{
		private CallatorContainer _DataContext = null;

		public CallatorContainer GetDataContext()
		{
			if (_DataContext == null) _DataContext = ApplicationSettings.CreateDataContext();
			return _DataContext;
		}

		protected override void OnInit(EventArgs e)
		{
			if (Master is MasterEx) ((MasterEx)Master).SetDataContext(GetDataContext());
			base.OnInit(e);
		}

		protected override void OnUnload(EventArgs e)
		{
			base.OnUnload(e);
			if (_DataContext != null) _DataContext.Dispose();
			_DataContext = null;
		}
	}
}
