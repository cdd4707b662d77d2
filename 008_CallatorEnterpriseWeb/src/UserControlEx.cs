/*
 * Gives user controls a data context taken from their page during init and disposed of on unload.
 * It also offers helpers that build product and category links and a product price. Links prefer
 * an explicit URL, then a slug from the model or category name, then an ID query. The price comes
 * from a contact, price-list or division price for the current identity, divided by the cart's
 * exchange rate.
 */
using System;
using System.Linq;
using Caltanex;
using static Caltanex.Validation;
using Callator.Enterprise.Web.Security;
using Evolution.API;

namespace Callator.Enterprise.Web {
    public class UserControlEx : System.Web.UI.UserControl {
        protected CallatorContainer DataContext = null;

        protected override void OnInit(EventArgs e) {
            base.OnInit(e);

            // Pages that are neither SecurePageEx nor PageEx fail the cast here.
            if (Page is SecurePageEx) DataContext = ((SecurePageEx)Page).GetDataContext();
            else DataContext = ((PageEx)Page).GetDataContext();
        }

        public WebIdentity User { get { return ((WebUser)Context.User).Identity; } }

        protected virtual String ReturnProductPageLink(Object ID, Object Model) {
            // A model of "Red Widget" gives "/Products/Red_Widget/"; an empty model falls back to
            // the ID query link.
            if (!Empty(Model)) return "/Products/" + ConvertEx.ToStringEx(Model).Replace(" ", "_") + "/";
            else return "/Products/Default.aspx?ID=" + ID;
        }

        protected virtual String ReturnProductPageLink(Object ID, Object Model, Object URL) {
            if (!Empty(URL)) {
                // A given URL wins over the model; "/x" becomes "/x/", while "/x/" is kept as is.
                if (ConvertEx.ToStringEx(URL).EndsWith("/")) return ConvertEx.ToStringEx(URL);
                else return ConvertEx.ToStringEx(URL) + "/";
            } else if (!Empty(Model)) return "/Products/" + ConvertEx.ToStringEx(Model).Replace(" ", "_") + "/";
            else return "/Products/Default.aspx?ID=" + ID;
        }

        protected Decimal ReturnProductPrice(Object ProductID) {
            if (Empty(ProductID)) return 0m;

            Guid ID = (Guid)ProductID;
            Decimal Price = 0.00m;

            if (User != null && User.ContactID != null) {
                Price = Product.Price(ApplicationSettings.WebSite.CompanyDivision.ID, ID, (Guid)User.ContactID, false);

                if(User.PriceListID != null) {
                    // When the contact price equals the product's stored list price, the price
                    // list's quantity-1 price is used instead.
                    if(Price == (from p in DataContext.ProductSet where p.ID == ID select p.ListPrice).First()) Price = Product.Price(ID, (Guid)User.PriceListID, 1);
                }
            } else if (User.PriceListID != null) {
                Price = Product.Price(ID, (Guid)User.PriceListID, 1);
            } else {
                Price = Product.Price(ApplicationSettings.WebSite.CompanyDivision.ID, ID, false);
            }

            // Prices are divided by the cart's exchange rate, so 100 at a rate of 1.25 returns 80.
            return Price / User.ShoppingCart.ExchangeRate;
        }

        protected String ReturnPrimaryCategoryURL(Object Name, Object URL) {
            if(Empty(URL)) {
                // Spaces become underscores and ampersands become "and", so "Tools & Parts" is
                // routed as "Tools_and_Parts".
                return GetRouteUrl("PrimaryCategoryName", new { categoryname = ConvertEx.ToStringEx(Name).Replace(" ", "_").Replace("&", "and") });
            } else {
                return ConvertEx.ToStringEx(URL);
            }
        }

        protected String ReturnSecondaryCategoryURL(Object Name, Object ParentName, Object URL) {
            if(Empty(URL)) {
                return GetRouteUrl("SecondaryCategoryName", new { primarycategoryname = ConvertEx.ToStringEx(ParentName).Replace(" ", "_").Replace("&", "and"), categoryname = ConvertEx.ToStringEx(Name).Replace(" ", "_").Replace("&", "and") });
            } else {
                return ConvertEx.ToStringEx(URL);
            }
        }

        protected override void OnUnload(EventArgs e) {
            base.OnUnload(e);

            // The context came from the page in OnInit; clearing the field after disposing means
            // later code sees null rather than a disposed context.
            if (DataContext != null) DataContext.Dispose();
            DataContext = null;
        }
    }
}
