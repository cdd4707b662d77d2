/*
 * Turns an Order into a checkout-shopping-cart XML document for the checkout service and returns
 * it without sending it. BuildRequest reads the order's detail lines, localized product text, tax
 * rules, shipping methods and division sales taxes through the order's DataContext. It writes one
 * item element per line, then the flow-support section with the optional callback URL, shipping
 * options and tax tables. Every element goes through CreateElement, so all of them share the
 * single checkout namespace, and siblings appear in the order they were created. The taxExempt
 * flag set while writing items decides later whether an alternate tax table is written.
 */
using System;
using System.Linq;
using Caltanex.Text;
using System.Xml;
using System.Collections.Generic;
using System.Data;
using Evolution.API.ShippingServices;
using Evolution.API;

namespace Evolution.PaymentServices
{
    public class GoogleCheckoutOrderRequestBuilder
    {
        private static readonly string CheckoutNamespace = "http://checkout.google.com/schema/2";

        /// <summary>
        /// Throws ArgumentOutOfRangeException when the order has no detail lines. When
        /// temporaryOrder is true, the merchant-private item and order IDs are left out.
        /// defaultShipingCost is the fallback price for any shipping method that has no valid
        /// calculated price.
        /// </summary>
        public XmlDocument BuildRequest(Order order, decimal defaultShipingCost, string currency, string merchantCalculationsUrl, bool temporaryOrder)
        {
            XmlDocument document = new XmlDocument();
            XmlNamespaceManager _xmlnsManager = new XmlNamespaceManager(document.NameTable);
            _xmlnsManager.AddNamespace(string.Empty, CheckoutNamespace);

            // The root must be appended first, because the CreateElement calls below use
            // DocumentElement as their parent, and it is null until a root exists.
            document.AppendChild(document.CreateElement("checkout-shopping-cart", CheckoutNamespace));
            var cart = CreateElement(document.DocumentElement, "shopping-cart");
            var itemsElement = CreateElement(cart, "items");

            // Becomes true once any item has no product tax rule. It then forces a tax-tables
            // section that holds the "tax-Exempt" alternate table.
            bool taxExempt = false;
            // An order in the Added state has no stored rows to load. Only a persisted order whose
            // Details are not yet loaded gets its details and coupons loaded, inside
            // BeginEdit/EndEdit.
            var entityState = order.DataContext.ObjectStateManager.GetObjectStateEntry(order.EntityKey).State;
            if (entityState != EntityState.Added && !order.Details.IsLoaded)
            {
                order.BeginEdit();
                order.Details.Load();
                order.Coupons.Load();
                order.EndEdit();
            }

            // For each detail line, this fetches the first localized Model/Name/WebDescription for
            // the product in the order's company division, or null if there is none. It also
            // counts the product's tax rules in that division. ToArray runs the whole projection
            // once, before the loop.
            var itemDetails = order.Details
                .Where(od => od.Order.ID == order.ID)
                .Select(od => new { od, localizedInfo = order.DataContext.ProductLocalizedSet.Where(lp => lp.ProductID == od.ProductID
                                                                                                      && lp.CompanyDivisionID == od.Order.CompanyDivisionID).Select(lp => new { lp.Model, lp.Name, lp.WebDescription }).FirstOrDefault() })
                .Select(c => new { c, taxCount = order.DataContext.ProductAccountTaxSet.Where(tx => tx.AccountingRule.Product.ID == c.od.ProductID && tx.AccountingRule.CompanyDivisionID == c.od.Order.CompanyDivisionID).Count() })
                .Select(c => new 
                { 
                    ItemID = c.c.od.ID, 
                    ProductName = c.c.od.Product.Name, 
                    ProductDescription = c.c.od.Product.WebDescription, 
                    ItemCost = c.c.od.Cost, 
                    UnitsInOrder = c.c.od.Units, 
                    Model = c.c.od.Product.Model, 
                    LocalizedProductInfo = c.c.localizedInfo, 
                    TaxCount = c.taxCount
                })
                .ToArray();

            if (itemDetails.Length == 0)
                throw new ArgumentOutOfRangeException("itemDetails", "No items where found for the order.");

            foreach (var item in itemDetails)
            {
                var el = document.CreateElement("item", CheckoutNamespace);

                // These start as the product's own values. A localized value replaces each one
                // only when it is not Empty, so a blank localized name keeps the product name.
                string productName = Caltanex.ConvertEx.ToStringEx(item.ProductName).Trim();
                string productModel = Caltanex.ConvertEx.ToStringEx(item.Model).Trim();
                string productDescription = Caltanex.ConvertEx.ToStringEx(item.ProductDescription).Trim();

                if (item.LocalizedProductInfo != null)
                {
                    productName = Caltanex.Validation.Empty(item.LocalizedProductInfo.Name) ? productName : Caltanex.ConvertEx.ToStringEx(item.LocalizedProductInfo.Name).Trim();
                    productModel = Caltanex.Validation.Empty(item.LocalizedProductInfo.Model) ? productModel : Caltanex.ConvertEx.ToStringEx(item.LocalizedProductInfo.Model).Trim();
                    productDescription = Caltanex.Validation.Empty(item.LocalizedProductInfo.WebDescription) ? productDescription : Caltanex.ConvertEx.ToStringEx(item.LocalizedProductInfo.WebDescription).Trim();
                }

                CreateElement(el, "item-name").InnerText = Caltanex.Text.HTML.PlainText(productName);
                CreateElement(el, "item-description").InnerText = Caltanex.Text.HTML.PlainText(productDescription);
                // The price is written with two decimals, so a cost of 12.5 becomes "12.50".
                CreateElementWithAttribute(el, "unit-price", "currency", currency).InnerText = item.ItemCost.ToString("F2");
                // A fractional quantity is rounded up to a whole number: 2.3 units becomes "3" and
                // 2 stays "2".
                CreateElement(el, "quantity").InnerText = Math.Ceiling(Caltanex.ConvertEx.ToSingle(item.UnitsInOrder)).ToString("F0");
                // The selector text must match the alternate table name written further down,
                // "tax-Exempt", or the item would not be tied to that table.
                if (item.TaxCount == 0)
                {
                    CreateElement(el, "tax-table-selector").InnerText = "tax-Exempt";
                    taxExempt = true;
                }
                CreateElement(el, "merchant-item-id").InnerText = Caltanex.Text.HTML.PlainText(productModel);

                // Private data carrying the detail ID is written only for non-temporary orders.
                if (!temporaryOrder)
                {                    
                    var privateData = CreateElement(el, "merchant-private-item-data");
                    CreateElement(privateData, "item-data").InnerText = item.ItemID.ToString("N");
                }

                itemsElement.AppendChild(el);
            }

            // The order ID sits in cart-level private data, next to the per-item IDs written
            // above.
            if (!temporaryOrder)
            {
                var merchantPrivateData = CreateElement(cart, "merchant-private-data");
                CreateElement(merchantPrivateData, "orderID").InnerText = order.ID.ToString("N");
            }
            
            // Children are added in a fixed order: the calculations URL, then shipping methods,
            // then tax tables. The output follows this order.
            var checkoutFlows = CreateElement(document.DocumentElement, "checkout-flow-support");
            var checkoutFlow = CreateElement(checkoutFlows, "merchant-checkout-flow-support");

            // Shipping
            if (!Caltanex.Validation.Empty(merchantCalculationsUrl))
            {
                // The callback element is added only when a non-Empty URL is given.
                var merCalcs = CreateElement(checkoutFlow, "merchant-calculations");
                var merCalcsUrl = CreateElement(merCalcs, "merchant-calculations-url");
                merCalcsUrl.InnerText = merchantCalculationsUrl;
            }

            // A drop-ship order with no shipping method gets a single free "Pickup" option priced
            // "0.00". The inventory-based branch below is then skipped.
            if (order.DropShip && (order.ShippingMethod == null))
            {
                var shippingMethods = CreateElement(checkoutFlow, "shipping-methods");
                
                var pickup = CreateElementWithAttribute(shippingMethods, "pickup", "name", "Pickup");
                CreateElementWithAttribute(pickup, "price", "currency", currency).InnerText = (0).ToString("F2");
            }
            else if (order.Details.Where(p => !p.Product.CanSellWithoutInventory).Any())
            {
                // Shipping methods are listed only when at least one line's product cannot be sold
                // without inventory. Otherwise no shipping-methods element is written.
                var shippingMethods = CreateElement(checkoutFlow, "shipping-methods");

                List<ShippingMethodWithCost> validShippingMethods = new List<ShippingMethodWithCost>();
                // Calculated rates are requested only for an address with both a zip and a country
                // code. Otherwise the list stays empty and every method falls back to
                // defaultShipingCost.
                if (HasValidShippingAddress(order))
                {
                    validShippingMethods = order.ReturnShippingMethods();
                }

                // Every website-enabled method of the order's division is offered, including
                // methods absent from the calculated list.
                var orderShippingMethods = order.DataContext.ShippingMethodSet.Where(sm => sm.CompanyDivisionID == order.CompanyDivisionID && sm.WebsiteEnabled)
                    .Select(sm => new { sm.ID, sm.Name })
                    .ToArray();

                foreach (var shippingMethod in orderShippingMethods)
                {
                    var shippingElement = CreateElementWithAttribute(shippingMethods, "merchant-calculated-shipping", "name", shippingMethod.Name);
                    var validShippingMethod = validShippingMethods.FirstOrDefault(sm => sm.ShippingMethodID == shippingMethod.ID);
                    // A calculated price is used only when the method was found and IsValid. For
                    // example, a PriceToCustomer of 7.5 is written as "7.50"; in every other case
                    // the default cost is written.
                    if (validShippingMethod != null && validShippingMethod.IsValid)
                    {
                        CreateElementWithAttribute(shippingElement, "price", "currency", currency).InnerText = validShippingMethod.PriceToCustomer.ToString("f2");
                    }
                    else
                    {
                        CreateElementWithAttribute(shippingElement, "price", "currency", currency).InnerText = defaultShipingCost.ToString("f2");
                    }
                }
            }

            // State-specific taxes sort first, then country-specific ones. A null State or Country
            // becomes an empty string, so the Empty and Equals checks below never see null.
            var orderTaxes = order.DataContext.CompanyDivisionSalesTaxSet.Where(tx => tx.CompanyDivisionID == order.CompanyDivisionID).OrderByDescending(tx => tx.StateSpecific)
                                                                         .ThenByDescending(tx => tx.CountrySpecific)
                                                                         .Select(tx => new { tx.ID, tx.Name, tx.StateSpecific, State = tx.State??string.Empty, tx.CountrySpecific, Country = tx.Country??String.Empty, tx.Amount, tx.IncludeOnShipping })
                                                                         .ToList();

            // If there are taxes, or item tax count == 0 then we need to create tax tables
            if (taxExempt || orderTaxes.Count > 0)
            {
                var taxTables = CreateElement(checkoutFlow, "tax-tables");
                // The merchant-calculated attribute is set to "true" on the tax-tables element
                // whenever that element is written.
                Caltanex.XMLEx.SetAttributeValue(taxTables, "merchant-calculated", "true");
                if (orderTaxes.Count > 0)
                {
                    var defaultTaxTable = CreateElement(taxTables, "default-tax-table");
                    var taxRules = CreateElement(defaultTaxTable, "tax-rules");

                    // The origin is the warehouse address when one is set, and otherwise the
                    // division address. It matters only for tax rules with no country, which count
                    // as US when the origin's country code is "US".
                    string origin = (order.Warehouse != null && !Caltanex.Validation.Empty(order.Warehouse.Address)) ? order.Warehouse.Address : order.CompanyDivision.Address;

                    XmlNode fedTaxAreas = null;

                    foreach (var tx in orderTaxes)
                    {
                        // The rule is built detached and appended only in the branches that give
                        // it a tax area. A non-US rule that is state-specific, or not
                        // country-specific, is silently dropped.
                        var taxRule = taxRules.OwnerDocument.CreateElement("default-tax-rule", CheckoutNamespace);

                        CreateElement(taxRule, "shipping-taxed").InnerText = tx.IncludeOnShipping ? "true" : "false";
                        // Rates are written with four decimals, so 0.07 becomes "0.0700".
                        CreateElement(taxRule, "rate").InnerText = tx.Amount.ToString("F4");
                        fedTaxAreas = CreateElement(taxRule, "tax-areas");
                        // The US branch is taken when the tax country is "US", or when the tax has
                        // no country and the origin's country code is "US".
                        if ((Caltanex.Text.StringEx.Equals("US", Caltanex.Text.Parse.Address(origin, Caltanex.Text.AddressParts.CountryCode)) && Caltanex.Validation.Empty(tx.Country)) || Caltanex.Text.StringEx.Equals("US", tx.Country))
                        {
                            // A state-specific rule with a state covers only that state. Any other
                            // US rule covers the whole country with country-area "ALL".
                            if (tx.StateSpecific && !Caltanex.Validation.Empty(tx.State))
                            {
                                var usStateArea = CreateElement(fedTaxAreas, "us-state-area");
                                CreateElement(usStateArea, "state").InnerText = tx.State;
                                taxRules.AppendChild(taxRule);
                            }
                            else
                            {
                                var usCountryArea = CreateElement(fedTaxAreas, "us-country-area");
                                Caltanex.XMLEx.AddAttribute(usCountryArea, "country-area").Value = "ALL";
                                taxRules.AppendChild(taxRule);
                            }
                        }
                        else
                        {
                            // A non-US rule becomes a postal area keyed by country code only. A
                            // stored "UK" is rewritten to "GB", the ISO country code.
                            if (tx.CountrySpecific && !Caltanex.Validation.Empty(tx.Country) && !tx.StateSpecific)
                            {
                                var zip = CreateElement(fedTaxAreas, "postal-area");

                                string countryCode = tx.Country;
                                if (Caltanex.Text.StringEx.Equals("UK", countryCode)) countryCode = "GB";
                                CreateElement(zip, "country-code").InnerText = countryCode;

                                taxRules.AppendChild(taxRule);
                            }
                        }                                                                  
                    }
                }

                if (taxExempt)
                {
                    // The standalone "tax-Exempt" table has an empty rule list, which is what the
                    // items selecting it refer to.
                    var altTaxTables = CreateElement(taxTables, "alternate-tax-tables");
                    var altTaxTable = CreateElement(altTaxTables, "alternate-tax-table");
                    Caltanex.XMLEx.AddAttribute(altTaxTable, "name").Value = "tax-Exempt";
                    Caltanex.XMLEx.AddAttribute(altTaxTable, "standalone").Value = "true";
                    CreateElement(altTaxTable, "alternate-tax-rules");
                }
            }

            return document;
        }

        /// <summary>
        /// Returns true only when the ship-to address is not Empty and parsing it yields both a
        /// non-Empty zip code and a non-Empty country code.
        /// </summary>
        private static bool HasValidShippingAddress(Evolution.API.Order order)
        {
            return  (!Caltanex.Validation.Empty(order.ShipToAddress) &&
                         !Caltanex.Validation.Empty(Caltanex.Text.Parse.Address(order.ShipToAddress, Caltanex.Text.AddressParts.ZipCode))
                         && !Caltanex.Validation.Empty(Caltanex.Text.Parse.Address(order.ShipToAddress, Caltanex.Text.AddressParts.CountryCode)));
        }

        private static XmlNode CreateElement(XmlNode parent, string localName)
        {
            // The element is created through the parent's OwnerDocument in the checkout namespace
            // and appended last among the parent's children, so the call order sets the output
            // order.
            var el = parent.OwnerDocument.CreateElement(localName, CheckoutNamespace);
            parent.AppendChild(el);
            return el;
        }

        private static XmlNode CreateElementWithAttribute(XmlNode parent, string localName, string attributName, string attributeValue)
        {
            var el = CreateElement(parent, localName);
            // The attribute is created without a namespace and returned through the element;
            // attributeValue is assigned as given.
            el.Attributes.Append(parent.OwnerDocument.CreateAttribute(attributName)).Value = attributeValue;
            return el;
        }
    }
}
