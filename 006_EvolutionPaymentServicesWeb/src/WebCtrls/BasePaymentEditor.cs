using System;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Web;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;
using Callator.Enterprise.Web;
using Evolution.API;
using Evolution.API.Design;
using Caltanex;
using Caltanex.Text;

namespace Evolution.PaymentServices.Web.WebCtrls {
	/// <summary>
	/// Payment Editor Base Class.
	/// </summary>
	public abstract class BasePaymentEditor : UserControlEx {

		/// <summary>
		/// Load the current order.
		/// </summary>
		/// <returns>Itemevolution order object.</returns>
		public virtual Order LoadOrder() {
			// The ID in the request comes before the OrderID in the session. If the request ID is
			// not a valid Guid, the constructor throws and the catch falls back to the session.
			Guid itemID = Guid.Empty;

			try {
				if (! Validation.Empty(this.Request["ID"])) {
					itemID = new Guid(this.Request["ID"]);
				} else if (! Validation.Null(this.Session["OrderID"])) {
					itemID = (Guid)this.Session["OrderID"];
				}
			} catch {
				// A session value that is not a Guid makes the cast throw. That is swallowed here,
				// so itemID stays empty and the method returns null.
				try {
					if (! Validation.Null(this.Session["OrderID"])) itemID = (Guid)this.Session["OrderID"];
				} catch { }
			}

			if (itemID != Guid.Empty) {
				// OverwriteChanges makes the query replace cached values with the stored ones. The
				// option stays set on the shared OrderSet for later queries as well.
				DataContext.OrderSet.MergeOption = MergeOption.OverwriteChanges;
				return DataContext.OrderSet.Where(o => o.ID == itemID).FirstOrDefault();

			} else {
				return null;
			}
		}

		/// <summary>
		/// Load the current invoice.
		/// </summary>
		/// <returns>Evolution.API Invoice object.</returns>
		public virtual Invoice LoadInvoice() {
			Guid itemID = Guid.Empty;

			// Only the request ID is used here; there is no session fallback. A missing or
			// malformed ID throws inside the try, leaving itemID empty, so null is returned.
			try {
				itemID = new Guid(this.Request["ID"]);
			} catch { }


			if (itemID != Guid.Empty) return DataContext.InvoiceSet.Where(i => i.ID == itemID).FirstOrDefault();
			else return null;
		}

		PaymentControlDefinition _paymentControlDefinition = null;

		/// <summary>
		/// Gets or sets the payment control definition
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Bindable(false), Browsable(false)]
		public PaymentControlDefinition PaymentControlDefintion {
			get {
				return _paymentControlDefinition;
			}
			set {
				// Only CustomArgs is copied into view state. The definition itself is held in a
				// plain field and is gone on the next postback.
				_paymentControlDefinition = value;
				if (_paymentControlDefinition != null) {
					PaymentDefinitionCustomArgs = _paymentControlDefinition.CustomArgs;
				} else
					PaymentDefinitionCustomArgs = String.Empty;
			}
		}

		/// <summary>
		/// Passes the CustomArgs value from the PaymentControlDefintion to this other properties since
		/// we can't pickup PaymentControlDefintion childProperties at second run
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never), Bindable(false), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string PaymentDefinitionCustomArgs {
			get {
				// Never returns null; an unset or null value reads as empty.
				return (string)ViewState["PaymentDefinitionCustomArgs"] ?? String.Empty;
			}
			set {
				ViewState["PaymentDefinitionCustomArgs"] = value ?? string.Empty;
			}
		}

		/// <summary>
		/// Set the URLs of the response pages.
		/// </summary>
		/// <param name="success">Success response page URL.</param>
		/// <param name="failure">Failure response page URL.</param>
		public void SetResponseUrls(string success, string failure) {
			// Kept in view state so the URLs survive postbacks. Null is allowed here and reads
			// back as empty through the getters.
			ViewState["SuccessUrl"] = success;
			ViewState["FailureUrl"] = failure;
		}

		#region Shared/protected members and methods...

		/// <summary>
		/// SuccessUrl
		/// </summary>
		protected string SuccessUrl {
			get {
				return (string)ViewState["SuccessUrl"] ?? string.Empty;
			}
		}

		/// <summary>
		/// FailureUrl
		/// </summary>
		protected string FailureUrl {
			get {
				return (string)ViewState["FailureUrl"] ?? string.Empty;
			}
		}

		/// <summary>
		/// Trim and URL encode a string.
		/// </summary>
		/// <param name="value">String to encode.</param>
		/// <returns>Encoded string.</returns>
		protected string UrlEncode(string value) {
			// Blank input gives an empty string. Other input is trimmed before encoding, so "  a b
			// " becomes "a+b".
			if (value == null || String.IsNullOrEmpty(value.Trim())) {
				return string.Empty;
			} else {
				return Server.UrlEncode(value.Trim());
			}
		}

		/// <summary>
		/// Build the name of the customer using the contact details.
		/// </summary>
		/// <param name="contact">Contact details.</param>
		/// <returns>Name built from the first name, prefix and last name.</returns>
		protected virtual string BuildCustomerName(Contact contact) {
			if (contact == null) return string.Empty;


			StringBuilder customerName = new StringBuilder();
			string name = contact.Name;
			string firstname = Parse.Name(name, NameParts.FirstName);
			string lastname = Parse.Name(name, NameParts.LastName);
			string prefix = Parse.Name(name, NameParts.Prefix);

			// Parts are joined in the order first name, prefix, last name, with a space as the
			// separator.
			customerName.Append(firstname);
			StringEx.Append(ref customerName, prefix, " ", true);
			StringEx.Append(ref customerName, lastname, " ", true);


			return customerName.ToString();
		}

		/// <summary>
		/// Get the payment failure reason, can be set by internal payment process control.
		/// </summary>
		/// <returns></returns>
		public virtual string GetPaymentFailureReason() {
			// The reason lives in the session, so it outlives this control and page. A null reason
			// is stored as empty.
			return (Session["PaymentFailureReason"] ?? string.Empty).ToString();
		}

		/// <summary>
		/// Set the payment failure reason, this could be set by the payment process.
		/// </summary>
		/// <param name="reason"></param>
		public virtual void SetPaymentFailureReason(string reason) {
			Session["PaymentFailureReason"] = reason ?? string.Empty;
		}

		/// <summary>
		/// Set the payment order processor
		/// </summary>
		/// <param name="processor"></param>
		public virtual void SetOrderProcessor(BaseOrderPaymentProcessor processor) {
			// Order and invoice processors share one session key. Setting one replaces the other,
			// and the getter for the other type then returns null through the "as" cast.
			Session["PaymentMethodProcessor"] = processor;
		}

		/// <summary>
		/// Gets the payment order processor
		/// </summary>
		/// <returns></returns>
		public virtual BaseOrderPaymentProcessor GetOrderProcessor() {
			return Session["PaymentMethodProcessor"] as BaseOrderPaymentProcessor;
		}

		/// <summary>
		/// Set the payment invoice processor
		///  </summary>
		/// <param name="invoiceProcessor"></param>
		public virtual void SetInvoiceProcessor(BaseInvoicePaymentProcessor invoiceProcessor) {
			Session["PaymentMethodProcessor"] = invoiceProcessor;
		}

		/// <summary>
		/// Gets the payment invoice processor.
		/// </summary>
		/// <returns></returns>
		public virtual BaseInvoicePaymentProcessor GetInvoiceProcessor() {
			return Session["PaymentMethodProcessor"] as BaseInvoicePaymentProcessor;
		}

		/// <summary>
		/// Retrieves the order/invoice contact and sets values ussing the payment service wrapper.
		/// </summary>
		/// <param name="paymentService">Payment service object.</param>
		/// <param name="contactName">Contact name.</param>
		/// <param name="isIndividual"></param>
		/// <param name="billingAddress">Blling address</param>
		/// <param name="shippingAddress">Shipping address.</param>
		/// <param name="email">Email</param>
		/// <param name="phoneNumber">Phone Number</param>
		protected virtual void SetBillingAndShippingInformation(PaymentService paymentService, string contactName, bool isIndividual, string billingAddress, string shippingAddress, string email, string phoneNumber) {


			// For an individual, the contact name is split into first and last names for both
			// billing and shipping. Otherwise, billing gets the whole contact name as the last
			// name with an empty first name, and shipping uses the current user's names.
			if (isIndividual) {
				paymentService.SetCustomerInformation(
					firstName: Parse.Name(contactName, NameParts.FirstName),
					lastName: Parse.Name(contactName, NameParts.LastName),
					street: Parse.Address(billingAddress, AddressParts.Address1),
					street2: Parse.Address(billingAddress, AddressParts.Address2),
					city: Parse.Address(billingAddress, AddressParts.CityTown),
					state: this.ParseStateCode(billingAddress),
					country: Parse.Address(billingAddress, AddressParts.Country),
					postal: Parse.Address(billingAddress, AddressParts.PostCode),
					email: email,
					phoneNumber: phoneNumber);

				paymentService.SetShippingInformation(
					firstName: Parse.Name(contactName, NameParts.FirstName),
					lastName: Parse.Name(contactName, NameParts.LastName),
					street: Parse.Address(shippingAddress, AddressParts.Address1),
					street2: Parse.Address(shippingAddress, AddressParts.Address2),
					city: Parse.Address(shippingAddress, AddressParts.CityTown),
					state: this.ParseStateCode(shippingAddress),
					country: Parse.Address(shippingAddress, AddressParts.Country),
					postal: Parse.Address(shippingAddress, AddressParts.PostCode),
					phone: phoneNumber);
			} else {

				paymentService.SetCustomerInformation(
					firstName: string.Empty,
					lastName: contactName,
					street: Parse.Address(billingAddress, AddressParts.Address1),
					street2: Parse.Address(billingAddress, AddressParts.Address2),
					city: Parse.Address(billingAddress, AddressParts.CityTown),
					state: this.ParseStateCode(billingAddress), country: Parse.Address(billingAddress, AddressParts.Country),
					postal: Parse.Address(billingAddress, AddressParts.PostCode),
					email: email,
					phoneNumber: phoneNumber);

				paymentService.SetShippingInformation(
					firstName: this.User.FirstName,
					lastName: this.User.LastName,
					street: Parse.Address(shippingAddress, AddressParts.Address1),
					street2: Parse.Address(shippingAddress, AddressParts.Address2),
					city: Parse.Address(shippingAddress, AddressParts.CityTown),
					state: this.ParseStateCode(shippingAddress), country: Parse.Address(shippingAddress, AddressParts.Country),
					postal: Parse.Address(shippingAddress, AddressParts.PostCode),
					phone: phoneNumber);
			}
		}

		/// <summary>
		/// Parses the state code, will return string.Empty if the country is the UK. 
		/// </summary>
		/// <param name="address">Address to parse.</param>
		/// <returns>State code or string.Empty if the country is the UK.</returns>
		protected virtual string ParseStateCode(string address) {
			if (Validation.Empty(address)) return string.Empty;

			//UK country
			string country = Parse.Address(address, AddressParts.Country);
			// UK and GB addresses send no state; every other country sends the parsed state part.
			if (! StringEx.Equals(country, "UK") && ! StringEx.Equals(country, "GB")) {
				return Parse.Address(address, AddressParts.State);
			} else return string.Empty;

		}

		/// <summary>
		/// Get the actual credit card type from the payment type account Id.
		/// </summary>
		/// <param name="paymentTypeAccountID">Payment type account Id to retrieve card type from.</param>
		/// <param name="dataContext">Data context used for the lookup.</param>
		/// <returns>Card type.</returns>
		protected static CardTypes GetCreditCardType(Guid paymentTypeAccountID, CallatorContainer dataContext) {
			// When no account matches, FirstOrDefault yields the default map type. The value
			// ConvertEx.ToByte gives decides which error the overload below raises.
			byte? mapType = ConvertEx.ToByte(
				(from pta in dataContext.PaymentTypeAccountSet
				 where pta.ID == paymentTypeAccountID
				 select pta.PaymentType.MapType).FirstOrDefault());

			return GetCreditCardType(mapType);
		}

		/// <summary>
		/// Get the actual card type from the supplied map type related to payment type.
		/// </summary>
		/// <param name="mapType">Map type of the related payment type.</param>
		/// <returns>Card type.</returns>
		protected static CardTypes GetCreditCardType(byte? mapType) {
			// Only four map types are card types, and DebitCardWithIssueNo becomes SwitchSolo. Any
			// other value, or a null map type, throws PaymentException.
			if (mapType.HasValue) {
				switch (ConvertEx.ToInt(mapType)) {
					case (int)PaymentMapTypes.Amex:
					return CardTypes.Amex;

					case (int)PaymentMapTypes.Visa:
					return CardTypes.Visa;

					case (int)PaymentMapTypes.MasterCard:
					return CardTypes.MasterCard;

					case (int)PaymentMapTypes.DebitCardWithIssueNo:
					return CardTypes.SwitchSolo;

					default:
					throw new PaymentException(@"MapType is not a credit card.");
				}
			} else {
				throw new PaymentException(@"Invalid payment mapping type.");
			}
		}

		/// <summary>
		/// Convert the payment service card type to the Validation.CardType type.
		/// </summary>
		/// <param name="cardType">Card Type to convert.</param>
		/// <returns>Converted Card Type.</returns>
		protected Validation.CardTypes ConvertCardType(CardTypes cardType) {

			// Card types outside these four throw ArgumentException, not PaymentException.
			switch (cardType) {
				case CardTypes.Visa:
				return Validation.CardTypes.Visa;

				case CardTypes.MasterCard:
				return Validation.CardTypes.MasterCard;

				case CardTypes.SwitchSolo:
				return Validation.CardTypes.SwitchSolo;

				case CardTypes.Amex:
				return Validation.CardTypes.Amex;

				default:
				throw new ArgumentException("Invalid card type, cannot convert.");

			}
		}

		#endregion
	}
}
