using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace Evolution.PaymentServices.Web.WebCtrls {
	/// <summary>
	/// Payment Control definition used to specify the control source 
	/// </summary>
	[
	TypeConverter(typeof(ExpandableObjectConverter)),
	AspNetHostingPermission(System.Security.Permissions.SecurityAction.LinkDemand, Level = AspNetHostingPermissionLevel.Minimal)
	]

	public class IgnoredPaymentControlDefinition {

		/// <summary>
		/// This setter trims and stores null as empty. PaymentControlDefinition.ControlSrc stores
		/// the value untouched.
		/// </summary>
		string _controlSrc = string.Empty;

		/// <summary>
		/// Payment control resource src.
		/// </summary>
		[DefaultValue(""), PersistenceMode(PersistenceMode.Attribute)]
		public string ControlSrc {
			get {
				return _controlSrc ?? string.Empty;
			}
			set {
				_controlSrc = (value ?? string.Empty).Trim();
			}
		}
	}

	/// <summary>
	/// Payment Control definition used to specify the control source 
	/// </summary>
	[
	TypeConverter(typeof(ExpandableObjectConverter)),
	AspNetHostingPermission(System.Security.Permissions.SecurityAction.LinkDemand, Level = AspNetHostingPermissionLevel.Minimal)
	]
	public sealed class PaymentControlDefinition {

		/// <summary>
		/// The map type stays -1 until the constructor or AddDefintion sets it. The ID stays null
		/// until a valid Guid is given.
		/// </summary>
		Guid? _paymentTypeAccountId = null;
		string _src = string.Empty;
		string _displayName = string.Empty;
		string _customeArgs = string.Empty;
		int _mapType = -1;
		int _displayRank = 0;

		System.Web.UI.Control _editControl = null;

		/// <summary>
		/// Default constructor
		/// </summary>
		public PaymentControlDefinition() {
		}

		/// <summary>
		/// Overridden ctor
		/// </summary>
		/// <param name="displayName"></param>
		/// <param name="paymentTypeAccountId"></param>
		/// <param name="mapType"></param>
		public PaymentControlDefinition(string displayName, Guid paymentTypeAccountId, int mapType) {
			_displayName = displayName;
			_paymentTypeAccountId = paymentTypeAccountId;
			_mapType = mapType;
		}

		/// <summary>
		/// Payment control resource src.
		/// </summary>
		[DefaultValue(""), PersistenceMode(PersistenceMode.Attribute)]
		public string ControlSrc {
			get {
				return _src ?? string.Empty;
			}
			set {
				// A null value is stored as is, but the getter returns empty. The same holds for
				// DisplayName and CustomArgs.
				_src = value;
			}
		}

		/// <summary>
		/// Display name that will appear on the control
		/// </summary>
		[DefaultValue(""), PersistenceMode(PersistenceMode.Attribute)]
		public string DisplayName {
			get {
				return _displayName ?? string.Empty;
			}
			set {
				_displayName = value;
			}
		}

		/// <summary>
		/// Payment type number, required for control retrieval.
		/// </summary>
		[DefaultValue(""), PersistenceMode(PersistenceMode.Attribute)]
		public string PaymentTypeAccountId {
			get {
				return _paymentTypeAccountId.HasValue ? _paymentTypeAccountId.Value.ToString() : string.Empty;
			}
			set {
				// An empty or unparsable value clears the ID instead of throwing, so a bad Guid in
				// markup leaves the definition with no ID.
				if (string.IsNullOrEmpty(value)) {
					_paymentTypeAccountId = null;
				} else {
					try {
						_paymentTypeAccountId = new Guid(value);
					} catch {
						_paymentTypeAccountId = default(Guid?);
					}
				}
			}
		}

		/// <summary>
		/// Used to hold the paymenttypeaccount id, which just holds the id as a string for the property view
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal Guid? PaymentTypeAccountIdInternal {
			// Exposes the parsed Guid for lookups. The public property only offers its string
			// form.
			get {
				return _paymentTypeAccountId;
			}
		}

		/// <summary>
		/// Custom arguments that will be set at the control, ignored when null
		/// </summary>
		[DefaultValue(""), PersistenceMode(PersistenceMode.Attribute)]
		public string CustomArgs {
			get {
				return _customeArgs ?? string.Empty;
			}
			set {
				_customeArgs = value;
			}
		}

		/// <summary>
		/// Payment Type Map type, required for control retrieval.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal int MapType {
			get {
				return _mapType;
			}
			set {
				_mapType = value;
			}
		}

		/// <summary>
		/// Gets or sets the edit control loaded by this definition.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal System.Web.UI.Control EditControl {
			// The control is not persisted and has to be set again on each request.
			get {
				return _editControl;
			}
			set {
				_editControl = value;
			}
		}

		/// <summary>
		/// Gets or sets the display rank used to order the display of the payment edit controls.
		/// </summary>
		[DefaultValue(0), PersistenceMode(PersistenceMode.Attribute)]
		public int DisplayRank {
			get {
				return _displayRank;
			}
			set {
				_displayRank = value;
			}
		}

	}

	/// <summary>
	/// Collection of PaymentControlDefinitions
	/// </summary>
	public sealed class PaymentControlDefinitionCollection : List<PaymentControlDefinition> {

		/// <summary>
		/// Adds or updates a Definition at the collection
		/// </summary>
		/// <param name="displayName"></param>
		/// <param name="paymentTypeAccountId"></param>
		/// <param name="mapType"></param>
		/// <returns></returns>
		internal PaymentControlDefinition AddDefintion(string displayName, Guid paymentTypeAccountId, int mapType) {
			// Works as an upsert keyed by payment type account ID. An existing definition keeps
			// its own DisplayName unless that is empty, always takes the new map type, and keeps
			// its ControlSrc, CustomArgs and rank.
			var item = this.FindByPaymentTypeAccountId(paymentTypeAccountId);
			if (item != null) {
				if (string.IsNullOrEmpty(item.DisplayName)) {
					item.DisplayName = displayName;
				}
				item.MapType = mapType;
			} else {
				// A new definition gets only the name, ID and map type. ControlSrc and CustomArgs
				// start empty and DisplayRank starts at 0.
				item = new PaymentControlDefinition(displayName, paymentTypeAccountId, mapType);
				this.Add(item);
			}

			return item;
		}

		/// <summary>
		/// Finds the definition by its paymenttypeaccount ID
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		private PaymentControlDefinition FindByPaymentTypeAccountId(Guid id) {
			return this.Find(delegate(PaymentControlDefinition def) {
				// Definitions without an ID never match. If two share an ID, Find returns the
				// first.
				if (def.PaymentTypeAccountIdInternal.HasValue)
					return def.PaymentTypeAccountIdInternal.Value.Equals(id);
				else
					return false;
			});
		}

		/// <summary>
		/// Sorts the Payment controls by their rank
		/// </summary>
		internal void SortByRank() {
			// List.Sort is not stable, so definitions with equal ranks may change their relative
			// order.
			this.Sort(RankComparision);
		}

		/// <summary>
		/// Sorting helper that sorts by each controls rank, as an intenger, LowOrder therefore means at the top of the page
		/// </summary>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <returns></returns>
		private static int RankComparision(PaymentControlDefinition x, PaymentControlDefinition y) {
			// Nulls sort first and the rest sort by ascending rank. For example, ranks 2, null, 0
			// come out as null, 0, 2.
			if (x == null && y == null)
				return 0;
			else if (x != null && y == null)
				return 1;
			else if (x == null)
				return -1;
			else return x.DisplayRank.CompareTo(y.DisplayRank);
		}
	}
}
