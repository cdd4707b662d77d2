using System;
using System.Web.Routing;
using Callator.Enterprise.Web;
using Xunit;

namespace Enterprise.Tests.Web
{
	/// <summary>
	/// The category links of the shop's controls (UserControlEx) and master pages (MasterEx) go
	/// through the same two routes, so both must give their values the same names.
	/// </summary>
	public class CategoryLinkTests
	{
		class Control : UserControlEx
		{
			public string[] Links() { return new[] { ReturnPrimaryCategoryURL("Tea & Cups", null), ReturnSecondaryCategoryURL("Tea & Cups", "Home Goods", null) }; }
		}

		class Master : MasterEx
		{
			public string[] Links() { return new[] { ReturnPrimaryCategoryURL("Tea & Cups", null), ReturnSecondaryCategoryURL("Tea & Cups", "Home Goods", null) }; }
		}

		public class Site : MarshalByRefObject
		{
			public string[] Links()
			{
				RouteTable.Routes.MapPageRoute("PrimaryCategoryName", "Category/{categoryname}", "~/Category.aspx");
				RouteTable.Routes.MapPageRoute("SecondaryCategoryName", "Category/{primarycategoryname}/{categoryname}", "~/Category.aspx");
				new TestRequest("Default.aspx", false, null).Context();
				string[] control = new Control().Links(), master = new Master().Links();
				return new[] { control[0], control[1], master[0], master[1] };
			}
		}

		[Fact]
		public void ControlsAndMasterPagesLinkCategoriesAlike()
		{
			Assert.Equal(new[] { "/Category/Tea_and_Cups", "/Category/Home_Goods/Tea_and_Cups", "/Category/Tea_and_Cups", "/Category/Home_Goods/Tea_and_Cups" },
				WebSite.Host<Site>("").Links());
		}
	}
}
