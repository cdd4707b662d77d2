/*
 * Keeps a web shopper's cart of ShoppingCartItem lines, reprices it and turns it into an Order.
 * The cart travels between requests as XML, encrypted into the "ShoppingCart" value of the
 * "CallatorEnterprise" cookie: Save writes it and the parameterless Load reads it back, or returns
 * an empty cart. Any change to Items raises ListChanged, which links new items back to the cart
 * and runs UpdateTotalPrice. Amounts are held in the base currency and the Display properties
 * divide them by a cached exchange rate. CreateOrder builds the Order and records its ID in cached
 * session variables.
 */
using System;
using System.Data;
using System.Linq;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Web;
using System.Web.Caching;
using System.Xml;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Linq.Expressions;
using Caltanex;
using Caltanex.Text;
using Evolution.API;
using Callator.Enterprise.Web.Security;

namespace Callator.Enterprise.Web
{
	[Serializable()]
	[XmlRoot("ShoppingCart")]
	public class ShoppingCart
	{
		[XmlElement]
		public BindingList<ShoppingCartItem> Items { get; set; }

		public ShoppingCart()
		{
			// Both construction and deserialization go through Initialize, so Items exists and its
			// ListChanged handler is attached exactly once.
			this.Initialize();
		}
		[OnDeserialized]
		void OnDeserialized(StreamingContext context)
		{
			this.Initialize();
		}

		public void Save()
		{
			// Keeps the current WebUser in session state alongside the cart cookie; nothing is
			// stored when there is no session or the user is not a WebUser.
			if (HttpContext.Current.Session != null && HttpContext.Current.User is WebUser)
				HttpContext.Current.Session["WebUser"] = HttpContext.Current.User;
			XmlSerializer serializer = new XmlSerializer(typeof(ShoppingCart));
			using (StringWriter writer = new StringWriter())
			{
				serializer.Serialize(writer, this);
				writer.Flush();
				string XMLCart = writer.ToString();
				// When the browser reports no cookie support the serialized cart is discarded and
				// nothing is persisted.
				if (HttpContext.Current.Request.Browser.Cookies)
				{
					HttpCookie cookie = HttpContext.Current.Request.Cookies["CallatorEnterprise"];
					if (cookie == null)
					{
						cookie = new HttpCookie("CallatorEnterprise");
						// Only a newly created cookie gets the 15-day expiry; an existing request
						// cookie just has its ShoppingCart value replaced and is sent back with
						// SetCookie.
						cookie.Expires = DateTime.UtcNow.AddDays(15);
						cookie["ShoppingCart"] = XMLCart.EncryptString();
						HttpContext.Current.Response.AppendCookie(cookie);
					}
					else
					{
						cookie["ShoppingCart"] = XMLCart.EncryptString();
						HttpContext.Current.Response.SetCookie(cookie);
					}
				}
			}
		}

		private void Initialize()
		{
			// Only creates and subscribes when Items is null, so a second call does not add a
			// second handler.
			if (this.Items == null)
			{
				this.Items = new BindingList<ShoppingCartItem>();
				this.Items.ListChanged += new ListChangedEventHandler(Items_ListChanged);
			}
		}

		void Items_ListChanged(object sender, ListChangedEventArgs e)
		{
			// Runs on every add, remove or replace, so the cart must be usable by UpdateTotalPrice
			// at that point, including an HttpContext whose User is a WebUser.
			this.Items.Where(i => i._cart == null).ForEach(i => i._cart = this);
			this.UpdateTotalPrice();
		}

		public ShoppingCartItem Add(ShoppingCartItem item)
		{
			// The back-reference is set before the add because adding raises ListChanged, which
			// reprices the whole cart immediately.
			if (item._cart == null) item._cart = this;
			this.Items.Add(item);
			return item;
		}
		public ShoppingCartItem Add(Guid ProductID, string ProductName, string ProductModel, float Units, decimal UnitPrice, string ProductPath, bool LockPrice)
		{
			ShoppingCartItem sci = new ShoppingCartItem(this, ProductID, ProductName, ProductModel, Units, UnitPrice, ProductPath, LockPrice);
			this.Items.Add(sci);
			return sci;
		}
		public bool Remove(ShoppingCartItem item)
		{
			return this.Items.Remove(item);
		}
		public void RemoveAt(int Index)
		{
			this.Items.RemoveAt(Index);
		}
		public void Clear()
		{
			this.Items.Clear();
		}
		public static ShoppingCart Load(string XMLCart)
		{
			XmlSerializer serializer = new XmlSerializer(typeof(ShoppingCart));
			using (StringReader reader = new StringReader(XMLCart))
			{
				ShoppingCart cart = (ShoppingCart)serializer.Deserialize(reader);
				// Points every item still lacking a cart at the cart it was just loaded into.
				cart.Items.Where(i => i._cart == null).ForEach(i => i._cart = cart);
				return cart;
			}
		}
		public static ShoppingCart Load()
		{
			ShoppingCart cart = null;
			if (HttpContext.Current.Request.Browser.Cookies)
			{
				HttpCookie cookie = HttpContext.Current.Request.Cookies["CallatorEnterprise"];
				if (cookie != null)
				{
					// A missing cookie or an empty ShoppingCart value leaves cart null, which
					// falls through to a fresh empty cart below.
					if (!Validation.Empty(cookie["ShoppingCart"]))
						cart = ShoppingCart.Load(cookie["ShoppingCart"].DecryptString());
				}
			}
			if (cart == null)
				cart = new ShoppingCart();

			return cart;
		}

		public float Units
		{
			get
			{
				return this.Items.Sum(scItem => scItem.Units);
			}
		}
		private string _Currency = null;
		[XmlAttribute]
		public string Currency
		{
			get { return _Currency; }
			set
			{
				// Assigning a different currency clears the cached rate, so the next ExchangeRate
				// read queries again; assigning the same value keeps it.
				if (value != _Currency)
				{
					_Currency = value;
					_ExchangeRate = null;
				}
			}
		}
		private decimal? _ExchangeRate = null;
		[XmlIgnore]
		public decimal ExchangeRate
		{
			get
			{
				if (!_ExchangeRate.HasValue)
				{
					// Looks up the parent company's rate for this currency whose DateFrom is not
					// after now and whose DateTo is empty or not before now, taking the first
					// match. With no currency, or when no match gives a non-zero rate, the rate is
					// 1, so the Display properties never divide by zero.
					if (!Validation.Empty(Currency))
					{
						Guid CompanyID = ApplicationSettings.WebSite.CompanyDivision.ParentCompany.ID;
						_ExchangeRate = Convert.ToDecimal((from er in ApplicationSettings.WebSite.DataContext.CompanyExchangeRateSet
						where er.Company.ID ==
						CompanyID && er.Currency == Currency && er.DateFrom <= DateTime.UtcNow && (er.DateTo == null ||
						er.DateTo >= DateTime.UtcNow)
						select er.ExchangeRate).FirstOrDefault());
						if (!_ExchangeRate.HasValue ||
						_ExchangeRate.Value == 0) _ExchangeRate = 1;
					}
					else
					{
						_ExchangeRate = 1;
					}
				}
				return _ExchangeRate.Value;
			}
		}
		[XmlAttribute]
		public Guid ShippingMethodID { get; set; }
		[XmlAttribute]
		public decimal ShippingCost { get; set; }
		/// <summary>
		/// Display values convert base amounts by division: ShippingCost 10 at rate 2 shows as 5.
		/// </summary>
		public decimal DisplayShippingCost { get { return this.ShippingCost / this.ExchangeRate; } }
		public decimal GrandTotal
		{
			get
			{
				// Sums the item total, shipping and taxes, all in the base currency;
				// DisplayGrandTotal divides the sum by the rate.
				return Total + ShippingCost + Taxes;
			}
		}
		public decimal DisplayGrandTotal
		{
			get
			{
				return GrandTotal / this.ExchangeRate;
			}
		}
		[XmlAttribute]
		public decimal Taxes { get; set; }
		public decimal DisplayTaxes { get { return this.Taxes / this.ExchangeRate; } }
		public decimal Total
		{
			get
			{
				// Each line contributes UnitPrice times Units, with the float Units cast to
				// decimal, e.g. 2.5 units at 4.00 gives 10.00.
				return this.Items.Sum(scItem => scItem.UnitPrice * (decimal)scItem.Units);
			}
		}
		public decimal DisplayTotal
		{
			get
			{
				return this.Total / this.ExchangeRate;
			}
		}

		public ShoppingCartItem this[int Pos]
		{
			get
			{
				return this.Items[Pos];
			}
			set
			{
				// Replacing a line raises ListChanged, so the cart is repriced.
				this.Items[Pos] = value;
			}
		}
		public int Count
		{
			get
			{
				return this.Items.Count;
			}
		}
		public int IndexOf(Guid ProductID)
		{
			// With only a product ID, a match needs both PackageID and UnitOfMeasureID empty, so
			// lines sold by package or unit of measure are not found; -1 means no match.
			for (int i = 0; i < this.Count; i++)
			{
				if (this[i].ProductID == ProductID &&
					this[i].PackageID == Guid.Empty &&
					this[i].UnitOfMeasureID == Guid.Empty)
					return i;
			}
			return -1;
		}
		public int IndexOf(Guid ProductID, Guid PackageID)
		{
			// Matches the product in that package but only when no unit of measure is set.
			for (int i = 0; i < this.Count; i++)
			{
				if (this[i].ProductID == ProductID &&
					this[i].PackageID == PackageID &&
					this[i].UnitOfMeasureID == Guid.Empty)
					return i;
			}
			return -1;
		}
		public int IndexOf(Guid ProductID, Guid PackageID, Guid UOMID)
		{
			// All three IDs must match exactly; passing Guid.Empty for one matches only lines
			// where that ID is empty.
			for (int i = 0; i < this.Count; i++)
			{
				if (this[i].ProductID == ProductID &&
					this[i].PackageID == PackageID &&
					this[i].UnitOfMeasureID == UOMID)
					return i;
			}
			return -1;
		}
		public ShoppingCartItem FindByID(Guid ID)
		{
			return this.Items.FirstOrDefault(sci => sci.ID == ID);
		}
		[XmlAttribute]
		public virtual Guid ShippingAddressID { get; set; }
		public System.Collections.Generic.IEnumerator<ShoppingCartItem> GetEnumerator()
		{
			return this.Items.GetEnumerator();
		}
		public virtual void UpdateTotalPrice()
		{
			// First pass totals units per product across all lines regardless of package or unit
			// of measure; lines of 3 and 2 units of one product give 5.
			Dictionary<Guid, float> totalUnits = new Dictionary<Guid, float>();
			foreach (ShoppingCartItem scItem in Items)
			{
				ShoppingCartItem item = scItem;
				Guid productId = item.ProductID;
				if (totalUnits.ContainsKey(productId))
				{
					totalUnits[productId] = totalUnits[productId] + item.Units;
				}
				else
				{
					totalUnits.Add(productId, item.Units);
				}
			}

			// Prices are looked up per contact; an anonymous identity without a ContactID prices
			// with Guid.Empty.
			var user = ((WebUser)HttpContext.Current.User).Identity;

			Guid ContactID;
			if (user.ContactID.HasValue)
            {
				ContactID = user.ContactID.Value;
			}
			else
			{
				ContactID = Guid.Empty;
			}

			IDbConnection connection = ApplicationSettings.Connection;
			try
			{
				foreach (ShoppingCartItem scItem in Items)
				{
					ShoppingCartItem item = scItem;

					// Locked lines keep their price but their units still counted toward the
					// product total above.
					if (item.LockPrice)
						continue;

					Guid productId = item.ProductID;
					decimal unitPrice = 0;

					if (item.PackageID == Guid.Empty)
					{
						if (!ApplicationSettings.WebSite.CompanyDivisionReference.IsLoaded)
							ApplicationSettings.WebSite.CompanyDivisionReference.Load();

						// Unpackaged lines are priced per product for the website's division,
						// packaged lines per package, both at the combined quantity, so in the
						// example above each line is priced for 5 units.
						unitPrice = Evolution.API.Product.Price(ApplicationSettings.WebSite.CompanyDivision.ID, 0, productId, ContactID, false, false, totalUnits[productId].ToInt(), connection);
					}
					else
					{
						Guid packageId = item.PackageID;
						unitPrice = ProductPackaging.Price(packageId, ContactID, false, totalUnits[productId].ToInt(), connection);
					}
					item.UnitPrice = unitPrice;
				}
			}
			finally
			{
				// The connection is released in finally, even when a price lookup throws.
				if (connection != null) connection.Dispose();
			}
		}
		public virtual Order CreateOrder(CallatorContainer DataContext)
		{
			WebUser webUser = (WebUser)HttpContext.Current.User;
			Contact contact;
			// A user without a ContactID gets a new, empty Contact for the order.
			if (!webUser.Identity.ContactID.HasValue)
			{
				contact = new Contact();
			}
			else
			{
				contact = DataContext.ContactSet.First(ct => 
					ct.ID == webUser.Identity.ContactID.Value);
			}

			Order order = Order.CreateOrder(contact, ApplicationSettings.WebSite.CompanyDivision, DataContext);
			order.BeginEdit();
			order.WebOrder = true;
			order.CompanyDivisionWebSiteID = ApplicationSettings.WebSite.ID;
			order.Currency = this.Currency;
			order.ExchangeRate = this.ExchangeRate.ToSingle();
			if (ShippingMethodID != Guid.Empty) order.ShippingMethodID = ShippingMethodID;
			// A referrer ID on the identity takes priority; otherwise a contact whose SiteURL
			// equals the referring URL is used, and no match leaves ReferredBy null.
			if (webUser.Identity.ReferedByID.HasValue)
			{
				order.ReferredBy = DataContext.ContactSet.Where(r => r.ID == webUser.Identity.ReferedByID.Value).FirstOrDefault();
			}
			else if (!Validation.Empty(webUser.Identity.ReferringURL))
			{
				order.ReferredBy = DataContext.ContactSet.Where(r => r.SiteURL == webUser.Identity.ReferringURL).FirstOrDefault();
			}
			foreach (ShoppingCartItem sci in this.Items)
			{
				// Copies each line into an order detail; the cart price becomes Cost and a locked
				// price is flagged as PriceModified.
				OrderDetail od = OrderDetail.CreateOrderDetail(order);
				od.Product = DataContext.ProductSet.Where(p => p.ID == sci.ProductID).FirstOrDefault();
				if (sci.PackageID != Guid.Empty)
					od.Package = DataContext.ProductPackagings.Where(pt => pt.ID == sci.PackageID).FirstOrDefault();
				if (sci.UnitOfMeasureID != Guid.Empty)
					od.UnitOfMeasure = DataContext.ProductUnitOfMeasureSet.Where(um => um.ID == sci.UnitOfMeasureID).FirstOrDefault();
				od.Units = sci.Units;
				od.Cost = sci.UnitPrice;
				od.DropShip = od.Product.DropShip;
				od.PriceModified = sci.LockPrice;
				od.Note = sci.Notes;
				order.Details.Add(od);
			}
			order.SubTotal = this.Total;
			order.BillToAddress = contact.Address;
			// With no shipping addresses the order ships to the billing address; otherwise
			// ShippingAddressID picks one, and an empty or unmatched ID falls back to the
			// contact's first shipping address.
			if (contact.ShippingAddresses.Count == 0)
			{
				order.ShipToAddress = contact.Address;
			}
			else
			{
				ContactShippingAddress csa = null;
				if (ShippingAddressID == Guid.Empty)
				{
					csa = contact.ShippingAddresses.First();
				}
				else
				{
					csa = contact.ShippingAddresses.Where(cs => cs.ID == ShippingAddressID).FirstOrDefault();
				}
				if (csa == null) csa = contact.ShippingAddresses.FirstOrDefault();
				order.ShipToAddress = csa.Address;
				order.ShippingAddressIsResidential = csa.AddressIsResidential.ToBool();
				order.ShippingAddressIdentifier = csa.Identifier.ToStringEx();
				order.ShippingAddressAttentionTo = csa.AttentionTo.ToStringEx();
				order.ShippingAddressPhoneNumber = csa.PhoneNumber.ToStringEx();
				order.ThirdPartyBillingEnabled = csa.ThirdPartyBillingEnabled;
				order.ThirdPartyBillingAddress = csa.ThirdPartyBillingAddress.ToStringEx();
				order.ThirdPartyAccountNo = csa.ThirdParyAccountNo.ToStringEx();
			}

			if (contact.PaymentTermsID.HasValue)
				order.PaymentTerm = DataContext.PaymentTermSet
				.Where(pt => pt.ID == contact.PaymentTermsID).FirstOrDefault();

			// Orders with inventory items need a warehouse: the website's own comes first, then
			// the division's default web warehouse, and with neither the order fails with an
			// exception.
			if (order.HasInventoryItems)
			{
				if (ApplicationSettings.WebSite.Warehouse != null)
					order.Warehouse = DataContext.WarehouseSet
					.Where(w => w.ID == ApplicationSettings.WebSite.Warehouse.ID).First();
				else if (ApplicationSettings.WebSite.CompanyDivision.DefaultWebwarehouseID.HasValue)
					order.Warehouse = DataContext.WarehouseSet
					.Where(w => w.ID == ApplicationSettings.WebSite.CompanyDivision.DefaultWebwarehouseID
				.Value).First();
				else
					throw new ArgumentNullException("There is no default warehouse for your current website. Please set it up before continuing.");
			}

			order.EndEdit();

			var Cache = HttpContext.Current.Cache;
			SessionVariables sesVariables = null;
			// Session variables live in the application cache keyed by the session ID; an existing
			// entry is updated in place, otherwise a new one is created.
			if (Cache[HttpContext.Current.Session.SessionID] == null)
			{
				sesVariables = new SessionVariables();
			}
			else
			{
				sesVariables = Cache[HttpContext.Current.Session.SessionID] as
				SessionVariables;
			}
			// Marks the new order as pending for this session.
			sesVariables.OrderID = order.ID;
			sesVariables.OrderPending = true;
			if (Cache[HttpContext.Current.Session.SessionID] == null)
			{
				// A new entry gets a sliding expiry equal to the session timeout in minutes,
				// cannot be evicted for memory, and calls SecurityModule.session_End when it is
				// removed.
				TimeSpan sessionTimeout = new TimeSpan(0, 0, HttpContext.Current.Session.Timeout, 0, 0);
				Cache.Insert(HttpContext.Current.Session.SessionID, sesVariables, null,
					Cache.NoAbsoluteExpiration, sessionTimeout, CacheItemPriority.NotRemovable
					, new CacheItemRemovedCallback(SecurityModule.session_End));
			}
			else
			{
				Cache[HttpContext.Current.Session.SessionID] = sesVariables;
			}
			return order;
		}
	}
}
