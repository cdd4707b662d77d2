/*
 * Defines an Entity Framework entity for a shipping method. Its plain values live in private
 * fields, while its links to orders, quotes, invoices, shipments and other records come from the
 * relationship manager. Every plain-value setter wraps its write in ReportPropertyChanging and
 * ReportPropertyChanged so the object context can track the change, and passes the value through
 * StructuralObject.SetValidValue, which applies the nullability declared for that property.
 * Navigation properties keep no state of their own: each getter looks up its collection or
 * reference by a relationship name and a target role string, and both must match the model. One
 * factory fills the required values through the notifying setters; the other builds a blank record
 * for a division, writes most fields directly and adds it to a context. The save hooks near the
 * end accept every save and do no work.
 */
using System;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Xml.Serialization;

namespace Evolution.API
{
	/// <summary>
	/// Serializable and DataContract with IsReference=true let the entity and its related objects
	/// be serialized so that an object reached more than once is written once and then referenced.
	/// The EdmEntityType attribute maps the class to the ShippingMethod type in the Callator model
	/// namespace.
	/// </summary>
	[Serializable()]
	[System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
	[EdmEntityTypeAttribute(NamespaceName="Callator", Name="ShippingMethod")]
	public class ShippingMethod : CallatorObject, ICallatorObject
	{
		/// <summary>
		/// Creates a detached entity with every non-nullable value filled in. Each value goes
		/// through its property setter, so change notifications fire and SetValidValue checks run.
		/// Name, Description and the optional IDs stay null, and the object is not added to any
		/// context here.
		/// </summary>
		public static ShippingMethod CreateShippingMethod(global::System.Guid id, global::System.DateTime modified, global::System.Guid companyDivisionID, float shippingServiceMarkupPercentage, bool websiteEnabled, bool willCall, bool useBillingTableOnlyForRate, bool saturdayDelivery)
		{
			ShippingMethod shippingMethod = new ShippingMethod();
			shippingMethod.ID = id;
			shippingMethod.Modified = modified;
			shippingMethod.CompanyDivisionID = companyDivisionID;
			shippingMethod.ShippingServiceMarkupPercentage = shippingServiceMarkupPercentage;
			shippingMethod.WebsiteEnabled = websiteEnabled;
			shippingMethod.WillCall = willCall;
			shippingMethod.UseBillingTableOnlyForRate = useBillingTableOnlyForRate;
			shippingMethod.SaturdayDelivery = saturdayDelivery;
			return shippingMethod;
		}
		
		/// <summary>
		/// Entity key of the record. The equality check in the setter skips the change reports when
		/// the same Guid is assigned again. This matters because Entity Framework rejects a
		/// reported change to a key property of an entity it already tracks.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
		[System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Guid ID
		{
			get
			{
				return _ID;
			}
			set
			{
				if (_ID != value)
				{
					this.ReportPropertyChanging("ID");
					_ID = StructuralObject.SetValidValue(value, "ID");
					this.ReportPropertyChanged("ID");
				}
			}
		}
		private global::System.Guid _ID;
		
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.DateTime Modified
		{
			get
			{
				return _Modified;
			}
			set
			{
				// Unlike ID, this setter and the ones below report a change even when the new
				// value equals the old one.
				this.ReportPropertyChanging("Modified");
				_Modified = StructuralObject.SetValidValue(value, "Modified");
				this.ReportPropertyChanged("Modified");
			}
		}
		private global::System.DateTime _Modified;
		
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[System.Runtime.Serialization.DataMemberAttribute()]
		public Nullable<global::System.Guid> ModifiedByID
		{
			get
			{
				return _ModifiedByID;
			}
			set
			{
				// The nullable overload of SetValidValue accepts null, so clearing who last
				// modified the record is allowed.
				this.ReportPropertyChanging("ModifiedByID");
				_ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
				this.ReportPropertyChanged("ModifiedByID");
			}
		}
		private Nullable<global::System.Guid> _ModifiedByID;
		
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Guid CompanyDivisionID
		{
			get
			{
				return _CompanyDivisionID;
			}
			set
			{
				this.ReportPropertyChanging("CompanyDivisionID");
				_CompanyDivisionID = StructuralObject.SetValidValue(value, "CompanyDivisionID");
				this.ReportPropertyChanged("CompanyDivisionID");
			}
		}
		private global::System.Guid _CompanyDivisionID;
		
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.String Description
		{
			get
			{
				return _Description;
			}
			set
			{
				this.ReportPropertyChanging("Description");
				// The true argument marks the string as nullable, so null is stored rather than
				// raising a constraint error. Name below follows the same rule.
				_Description = StructuralObject.SetValidValue(value, true, "Description");
				this.ReportPropertyChanged("Description");
			}
		}
		private global::System.String _Description;
		
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.String Name
		{
			get
			{
				return _Name;
			}
			set
			{
				this.ReportPropertyChanging("Name");
				_Name = StructuralObject.SetValidValue(value, true, "Name");
				this.ReportPropertyChanged("Name");
			}
		}
		private global::System.String _Name;
		
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[System.Runtime.Serialization.DataMemberAttribute()]
		public Nullable<global::System.Decimal> MaxChargableOrderAmount
		{
			get
			{
				return _MaxChargableOrderAmount;
			}
			set
			{
				this.ReportPropertyChanging("MaxChargableOrderAmount");
				// Null is accepted and stored as is. Any decimal value is kept without a range
				// check in this setter.
				_MaxChargableOrderAmount = StructuralObject.SetValidValue(value, "MaxChargableOrderAmount");
				this.ReportPropertyChanged("MaxChargableOrderAmount");
			}
		}
		private Nullable<global::System.Decimal> _MaxChargableOrderAmount;
		
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[System.Runtime.Serialization.DataMemberAttribute()]
		public Nullable<global::System.Guid> ServiceTypeID
		{
			get
			{
				return _ServiceTypeID;
			}
			set
			{
				this.ReportPropertyChanging("ServiceTypeID");
				_ServiceTypeID = StructuralObject.SetValidValue(value, "ServiceTypeID");
				this.ReportPropertyChanged("ServiceTypeID");
			}
		}
		private Nullable<global::System.Guid> _ServiceTypeID;
		
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Single ShippingServiceMarkupPercentage
		{
			get
			{
				return _ShippingServiceMarkupPercentage;
			}
			set
			{
				this.ReportPropertyChanging("ShippingServiceMarkupPercentage");
				// SetValidValue only passes a Single through, so negative or very large markups
				// are stored unchanged. This setter adds no scale or range rule.
				_ShippingServiceMarkupPercentage = StructuralObject.SetValidValue(value, "ShippingServiceMarkupPercentage");
				this.ReportPropertyChanged("ShippingServiceMarkupPercentage");
			}
		}
		private global::System.Single _ShippingServiceMarkupPercentage;
		
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Boolean WebsiteEnabled
		{
			get
			{
				return _WebsiteEnabled;
			}
			set
			{
				this.ReportPropertyChanging("WebsiteEnabled");
				_WebsiteEnabled = StructuralObject.SetValidValue(value, "WebsiteEnabled");
				this.ReportPropertyChanged("WebsiteEnabled");
			}
		}
		private global::System.Boolean _WebsiteEnabled;
		
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Boolean WillCall
		{
			get
			{
				return _WillCall;
			}
			set
			{
				this.ReportPropertyChanging("WillCall");
				_WillCall = StructuralObject.SetValidValue(value, "WillCall");
				this.ReportPropertyChanged("WillCall");
			}
		}
		private global::System.Boolean _WillCall;
		
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[System.Runtime.Serialization.DataMemberAttribute()]
		public Nullable<global::System.Guid> ShippingServiceID
		{
			get
			{
				return _ShippingServiceID;
			}
			set
			{
				this.ReportPropertyChanging("ShippingServiceID");
				// This setter writes only the scalar field. The ShippingService navigation
				// property further down reads through the relationship manager instead, so the
				// code shown here does not itself keep the two in step.
				_ShippingServiceID = StructuralObject.SetValidValue(value, "ShippingServiceID");
				this.ReportPropertyChanged("ShippingServiceID");
			}
		}
		private Nullable<global::System.Guid> _ShippingServiceID;
		
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[System.Runtime.Serialization.DataMemberAttribute()]
		public Nullable<global::System.Guid> CODPaymentTermID
		{
			get
			{
				return _CODPaymentTermID;
			}
			set
			{
				this.ReportPropertyChanging("CODPaymentTermID");
				// Like ShippingServiceID, this writes only the scalar field. The PaymentTerm
				// reference further down is resolved separately through the relationship manager.
				_CODPaymentTermID = StructuralObject.SetValidValue(value, "CODPaymentTermID");
				this.ReportPropertyChanged("CODPaymentTermID");
			}
		}
		private Nullable<global::System.Guid> _CODPaymentTermID;
		
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[System.Runtime.Serialization.DataMemberAttribute()]
		public Nullable<CODPaymentMethods> CODPaymentMethod
		{
			get
			{
				return _CODPaymentMethod;
			}
			set
			{
				this.ReportPropertyChanging("CODPaymentMethod");
				// The enum is validated as its byte value and then cast back to the nullable enum.
				// For example, a member whose value is 3 goes to SetValidValue as byte 3 and
				// returns as the same member. Null skips validation and is stored directly.
				this._CODPaymentMethod = (value.HasValue ? (CODPaymentMethods?)StructuralObject.SetValidValue((byte)value.GetValueOrDefault(), "CODPaymentMethod") : value);
				this.ReportPropertyChanged("CODPaymentMethod");
			}
		}
		private Nullable<CODPaymentMethods> _CODPaymentMethod;
		
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Boolean UseBillingTableOnlyForRate
		{
			get
			{
				return _UseBillingTableOnlyForRate;
			}
			set
			{
				this.ReportPropertyChanging("UseBillingTableOnlyForRate");
				_UseBillingTableOnlyForRate = StructuralObject.SetValidValue(value, "UseBillingTableOnlyForRate");
				this.ReportPropertyChanged("UseBillingTableOnlyForRate");
			}
		}
		private global::System.Boolean _UseBillingTableOnlyForRate;
		
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Boolean SaturdayDelivery
		{
			get
			{
				return _SaturdayDelivery;
			}
			set
			{
				this.ReportPropertyChanging("SaturdayDelivery");
				_SaturdayDelivery = StructuralObject.SetValidValue(value, "SaturdayDelivery");
				this.ReportPropertyChanged("SaturdayDelivery");
			}
		}
		private global::System.Boolean _SaturdayDelivery;
		
		/// <summary>
		/// The getter holds no field of its own; it asks the relationship manager for the
		/// collection at the ContactOrder end of FK_MemberOrders_ShippingMethods. XmlIgnore and
		/// SoapIgnore keep XML serializers from walking into related graphs, while DataMember still
		/// includes the collection for data contract serialization.
		/// </summary>
		[EdmRelationshipNavigationPropertyAttribute("Callator", "FK_MemberOrders_ShippingMethods", "ContactOrder")]
		[System.Runtime.Serialization.DataMemberAttribute()]
		[System.Xml.Serialization.SoapIgnore()]
		[System.Xml.Serialization.XmlIgnore()]
		public EntityCollection<Order> Orders
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Order>("Callator.FK_MemberOrders_ShippingMethods", "ContactOrder");
			}
			set
			{
				// A null assignment is ignored and the current collection stays. A non-null
				// collection goes to InitializeRelatedCollection, which lets a collection rebuilt
				// during deserialization be wired to this entity. Every collection property below
				// uses the same pattern.
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Order>("Callator.FK_MemberOrders_ShippingMethods", "ContactOrder", value);
				}
			}
		}
		
		[EdmRelationshipNavigationPropertyAttribute("Callator", "ShippingMethodContactQuote", "ContactQuote")]
		[System.Runtime.Serialization.DataMemberAttribute()]
		[System.Xml.Serialization.SoapIgnore()]
		[System.Xml.Serialization.XmlIgnore()]
		public EntityCollection<Quote> Quotes
		{
			get
			{
				// Same lookup as Orders, here for quotes through the ShippingMethodContactQuote
				// relationship at its ContactQuote end.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Quote>("Callator.ShippingMethodContactQuote", "ContactQuote");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Quote>("Callator.ShippingMethodContactQuote", "ContactQuote", value);
				}
			}
		}
		
		[EdmRelationshipNavigationPropertyAttribute("Callator", "ShippingMethodInvoice", "Invoice")]
		[System.Runtime.Serialization.DataMemberAttribute()]
		[System.Xml.Serialization.SoapIgnore()]
		[System.Xml.Serialization.XmlIgnore()]
		public EntityCollection<Invoice> Invoices
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Invoice>("Callator.ShippingMethodInvoice", "Invoice");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Invoice>("Callator.ShippingMethodInvoice", "Invoice", value);
				}
			}
		}
		
		[EdmRelationshipNavigationPropertyAttribute("Callator", "ShippingServiceShippingMethod", "ShippingService")]
		[System.Runtime.Serialization.DataMemberAttribute()]
		[System.Xml.Serialization.SoapIgnore()]
		[System.Xml.Serialization.XmlIgnore()]
		public global::Evolution.API.ShippingService ShippingService
		{
			get
			{
				// Returns the Value of the EntityReference, which is null when no related shipping
				// service is loaded or linked.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.ShippingService>("Callator.ShippingServiceShippingMethod", "ShippingService").Value;
			}
			// Unlike the collection setters, this one does not filter out null. Assigning null
			// therefore sets the reference's Value to null and removes the link to the shipping
			// service.
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.ShippingService>("Callator.ShippingServiceShippingMethod", "ShippingService").Value = value;
			}
		}
		
		/// <summary>
		/// Exposes the EntityReference itself, for calls such as Load or for reading its EntityKey
		/// without going through Value. Browsable(false) hides it from designer property grids, and
		/// the setter ignores null as the collection setters do.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.Runtime.Serialization.DataMemberAttribute()]
		public EntityReference<global::Evolution.API.ShippingService> ShippingServiceReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.ShippingService>("Callator.ShippingServiceShippingMethod", "ShippingService");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Evolution.API.ShippingService>("Callator.ShippingServiceShippingMethod", "ShippingService", value);
				}
			}
		}
		
		[EdmRelationshipNavigationPropertyAttribute("Callator", "ShippingMethodShipment", "Shipment")]
		[System.Runtime.Serialization.DataMemberAttribute()]
		[System.Xml.Serialization.SoapIgnore()]
		[System.Xml.Serialization.XmlIgnore()]
		public EntityCollection<Shipment> Shipments
		{
			get
			{
				// Related shipments, found through the ShippingMethodShipment relationship at its
				// Shipment end.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Shipment>("Callator.ShippingMethodShipment", "Shipment");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Shipment>("Callator.ShippingMethodShipment", "Shipment", value);
				}
			}
		}
		
		[EdmRelationshipNavigationPropertyAttribute("Callator", "ShippingMethodPurchaseOrder", "PurchaseOrder")]
		[System.Runtime.Serialization.DataMemberAttribute()]
		[System.Xml.Serialization.SoapIgnore()]
		[System.Xml.Serialization.XmlIgnore()]
		public EntityCollection<PurchaseOrder> PurchaseOrders
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<PurchaseOrder>("Callator.ShippingMethodPurchaseOrder", "PurchaseOrder");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<PurchaseOrder>("Callator.ShippingMethodPurchaseOrder", "PurchaseOrder", value);
				}
			}
		}
		
		[EdmRelationshipNavigationPropertyAttribute("Callator", "ShippingMethodChannelShippingMap", "ChannelShippingMap")]
		[System.Runtime.Serialization.DataMemberAttribute()]
		[System.Xml.Serialization.SoapIgnore()]
		[System.Xml.Serialization.XmlIgnore()]
		public EntityCollection<ChannelShippingMap> ChannelShippingMaps
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ChannelShippingMap>("Callator.ShippingMethodChannelShippingMap", "ChannelShippingMap");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ChannelShippingMap>("Callator.ShippingMethodChannelShippingMap", "ChannelShippingMap", value);
				}
			}
		}
		
		[EdmRelationshipNavigationPropertyAttribute("Callator", "ShippingMethodCoupon", "Coupon")]
		[System.Runtime.Serialization.DataMemberAttribute()]
		[System.Xml.Serialization.SoapIgnore()]
		[System.Xml.Serialization.XmlIgnore()]
		public EntityCollection<Coupon> Coupons
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Coupon>("Callator.ShippingMethodCoupon", "Coupon");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Coupon>("Callator.ShippingMethodCoupon", "Coupon", value);
				}
			}
		}
		
		[EdmRelationshipNavigationPropertyAttribute("Callator", "ShippingMethodContactShippingAddress", "ContactShippingAddress")]
		[System.Runtime.Serialization.DataMemberAttribute()]
		[System.Xml.Serialization.SoapIgnore()]
		[System.Xml.Serialization.XmlIgnore()]
		public EntityCollection<ContactShippingAddress> ContactShippingAddresses
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ContactShippingAddress>("Callator.ShippingMethodContactShippingAddress", "ContactShippingAddress");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ContactShippingAddress>("Callator.ShippingMethodContactShippingAddress", "ContactShippingAddress", value);
				}
			}
		}
		
		[EdmRelationshipNavigationPropertyAttribute("Callator", "PaymentTermShippingMethod", "PaymentTerm")]
		[System.Runtime.Serialization.DataMemberAttribute()]
		[System.Xml.Serialization.SoapIgnore()]
		[System.Xml.Serialization.XmlIgnore()]
		public global::Evolution.API.PaymentTerm PaymentTerm
		{
			get
			{
				// Same pattern as ShippingService: the getter returns null when no payment term is
				// loaded or linked, and the setter passes null through, which clears the link.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.PaymentTerm>("Callator.PaymentTermShippingMethod", "PaymentTerm").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.PaymentTerm>("Callator.PaymentTermShippingMethod", "PaymentTerm").Value = value;
			}
		}
		
		/// <summary>
		/// Gives direct access to the payment term EntityReference, for example to load it
		/// explicitly. A null assignment is ignored.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.Runtime.Serialization.DataMemberAttribute()]
		public EntityReference<global::Evolution.API.PaymentTerm> PaymentTermReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.PaymentTerm>("Callator.PaymentTermShippingMethod", "PaymentTerm");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Evolution.API.PaymentTerm>("Callator.PaymentTermShippingMethod", "PaymentTerm", value);
				}
			}
		}
		
		[EdmRelationshipNavigationPropertyAttribute("Callator", "FK_ShippingMethodBillingTables_ShippingMethods", "ShippingMethodBillingTable")]
		[System.Runtime.Serialization.DataMemberAttribute()]
		[System.Xml.Serialization.SoapIgnore()]
		[System.Xml.Serialization.XmlIgnore()]
		public EntityCollection<ShippingMethodBillingTable> ShippingMethodBillingTables
		{
			get
			{
				// Billing table rows for this method, reached through the
				// FK_ShippingMethodBillingTables_ShippingMethods relationship.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ShippingMethodBillingTable>("Callator.FK_ShippingMethodBillingTables_ShippingMethods", "ShippingMethodBillingTable");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ShippingMethodBillingTable>("Callator.FK_ShippingMethodBillingTables_ShippingMethods", "ShippingMethodBillingTable", value);
				}
			}
		}
		
		/// <summary>
		/// The property name and the target role differ here. The relationship name and the
		/// ARTransactionTemplate role string decide what is loaded, not the property name.
		/// </summary>
		[EdmRelationshipNavigationPropertyAttribute("Callator", "FK_MemberARTransactionTemplates_ShippingMethods", "ARTransactionTemplate")]
		[System.Runtime.Serialization.DataMemberAttribute()]
		[System.Xml.Serialization.SoapIgnore()]
		[System.Xml.Serialization.XmlIgnore()]
		public EntityCollection<ARTransactionTemplate> MemberARTransactionTemplates
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ARTransactionTemplate>("Callator.FK_MemberARTransactionTemplates_ShippingMethods", "ARTransactionTemplate");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ARTransactionTemplate>("Callator.FK_MemberARTransactionTemplates_ShippingMethods", "ARTransactionTemplate", value);
				}
			}
		}
		
		#region Methods
		/// <summary>
		/// Overrides the base hook with an empty body, so refreshing does not reload or recompute
		/// anything for this entity.
		/// </summary>
		public override void Refresh()
		{
		}
		
		/// <summary>
		/// Accepts every save without extra checks, so the only rules on field values are the
		/// SetValidValue checks in the setters.
		/// </summary>
		public override ValidationResults Saving()
		{
			return ValidationResults.Valid;
		}
		
		/// <summary>
		/// Reports success unconditionally and does no follow-up work after a save.
		/// </summary>
		public override UpdateResults Saved()
		{
			return UpdateResults.Successfull;
		}
		
		/// <summary>
		/// Builds a blank shipping method for the given division with default values and hands it
		/// to the context through AddToShippingMethodSet. Unlike the first factory, this one
		/// returns an object already registered with that context.
		/// </summary>
		public static ShippingMethod CreateShippingMethod(CallatorContainer Context, Guid DivisionID)
		{
			ShippingMethod Object = new ShippingMethod();
			// ID is assigned through the property, so the change is reported. The fields below are
			// written directly, which skips both change notifications and SetValidValue.
			Object.ID = Database.NewGuid();
			// Name and Description start as empty strings rather than null, so a new record begins
			// with non-null text even though both columns allow null.
			Object.Name = string.Empty;
			Object._CompanyDivisionID = DivisionID;
			Object._Description = string.Empty;
			// The markup starts at zero and all four flags start false: not website enabled, not
			// will call, no Saturday delivery and no billing-table-only rating.
			Object._ShippingServiceMarkupPercentage = 0.0f;
			Object._WebsiteEnabled = false;
			Object._WillCall = false;
			Object._SaturdayDelivery = false;
			Object._UseBillingTableOnlyForRate = false;
			// The object is added only after all its fields are set, so the context first sees it
			// with these values already in place.
			Context.AddToShippingMethodSet(Object);
			// _Updating is inherited from CallatorObject. It is cleared only after the object has
			// been added to the context.
			Object._Updating = false;
			return Object;
		}
		#endregion
	}
}
