/*
 * Defines PaymentTerm as an Entity Framework entity of the Callator model, keyed by a Guid, with
 * scalar fields plus collections of related invoices, orders, bills, purchase orders, contacts and
 * shipping methods. CreatePaymentTerm builds an instance with every non-nullable scalar set. Each
 * scalar setter wraps its write in ReportPropertyChanging and ReportPropertyChanged, so the change
 * tracker sees each edit, and passes the value through StructuralObject.SetValidValue. Navigation
 * properties have no backing fields: each getter asks the RelationshipManager for a collection by
 * relationship and role name, so that state lives with the relationship manager. The lifecycle
 * overrides Refresh, Saving and Saved only return success values.
 */
namespace Evolution.API
{
	/// <summary>
	/// IsReference=true makes the data contract serializer write shared objects once and refer back
	/// to them. A PaymentTerm and its related entities can point at each other, and that cycle
	/// would otherwise recurse while serializing.
	/// </summary>
	[global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
	[global::System.Serializable()]
	[global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Callator", Name="PaymentTerm")]
	public class PaymentTerm : CallatorObject, ICallatorObject
	{
		/// <summary>
		/// Nothing needs reloading here, because every value is read straight from the backing
		/// fields or the relationship manager.
		/// </summary>
		public override void Refresh()
		{
		}
		
		/// <summary>
		/// Every PaymentTerm passes this hook, so this type adds no checks of its own before a
		/// save.
		/// </summary>
		public override ValidationResults Saving()
		{
			return Evolution.API.ValidationResults.Valid;
		}
		
		/// <summary>
		/// Reports success unconditionally, since this type has no follow-up work after a save.
		/// </summary>
		public override UpdateResults Saved()
		{
			return Evolution.API.UpdateResults.Successfull;
		}
		/// <summary>
		/// Create a new PaymentTerm object.
		/// </summary>
		/// <param name="id">Initial value of the ID property.</param>
		/// <param name="modified">Initial value of the Modified property.</param>
		/// <param name="noDays">Initial value of the NoDays property.</param>
		/// <param name="discountDays">Initial value of the DiscountDays property.</param>
		/// <param name="discountPercent">Initial value of the DiscountPercent property.</param>
		/// <param name="graceDays">Initial value of the GraceDays property.</param>
		/// <param name="discountType">Initial value of the DiscountType property.</param>
		/// <param name="applyTo">Initial value of the ApplyTo property.</param>
		public static PaymentTerm CreatePaymentTerm(global::System.Guid id, global::System.DateTime modified, int noDays, int discountDays, float discountPercent, int graceDays, int discountType, int applyTo)
		{
			// The object is created detached. Attaching it to a context and saving it is left to
			// the caller.
			PaymentTerm paymentTerm = new PaymentTerm();
			// Only the non-nullable scalars are set here. ModifiedByID, Name, Description and
			// DueDate keep their default of null until assigned.
			paymentTerm.ID = id;
			paymentTerm.Modified = modified;
			paymentTerm.NoDays = noDays;
			paymentTerm.DiscountDays = discountDays;
			paymentTerm.DiscountPercent = discountPercent;
			paymentTerm.GraceDays = graceDays;
			paymentTerm.DiscountType = discountType;
			paymentTerm.ApplyTo = applyTo;
			return paymentTerm;
		}
		#region Public Properties
		/// <summary>
		/// ID is the entity key, so Entity Framework uses it to identify the row and to match the
		/// entity across the relationship collections.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
		public global::System.Guid ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				// Assigning the key its current value does nothing and raises no notifications.
				// Only a real change reaches ReportPropertyChanging, which is where Entity
				// Framework refuses to alter the key of an entity already tracked by a context.
				if (this._ID != value)
				{
					this.ReportPropertyChanging("ID");
					// For a value type such as Guid, SetValidValue returns the value unchanged.
					// The call keeps the same pattern as the other setters.
					this._ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ID");
					this.ReportPropertyChanged("ID");
				}
			}
		}
		private global::System.Guid _ID;
	
		/// <summary>
		/// Unlike ID, this setter has no equality check. Assigning the current value still raises
		/// both notifications, so the property is reported as changed.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		public global::System.DateTime Modified
		{
			get
			{
				return this._Modified;
			}
			set
			{
				this.ReportPropertyChanging("Modified");
				this._Modified = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Modified");
				this.ReportPropertyChanged("Modified");
			}
		}
		private global::System.DateTime _Modified;
	
		/// <summary>
		/// This property is nullable, so null is a valid value and means no ModifiedByID is stored.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		public global::System.Nullable<global::System.Guid> ModifiedByID
		{
			get
			{
				return this._ModifiedByID;
			}
			set
			{
				this.ReportPropertyChanging("ModifiedByID");
				this._ModifiedByID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ModifiedByID");
				this.ReportPropertyChanged("ModifiedByID");
			}
		}
		private global::System.Nullable<global::System.Guid> _ModifiedByID;
	
		/// <summary>
		/// Name is optional, so null is allowed here.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		public string Name
		{
			get
			{
				return this._Name;
			}
			set
			{
				this.ReportPropertyChanging("Name");
				// The true argument tells SetValidValue that null is allowed. With false, a null
				// string would make SetValidValue throw instead of storing it.
				this._Name = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "Name");
				this.ReportPropertyChanged("Name");
			}
		}
		private string _Name;
	
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		public string Description
		{
			get
			{
				return this._Description;
			}
			set
			{
				this.ReportPropertyChanging("Description");
				// Passes true for the same reason as Name: Description may be null.
				this._Description = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "Description");
				this.ReportPropertyChanged("Description");
			}
		}
		private string _Description;
	
		/// <summary>
		/// NoDays is a plain int with no range check. Negative values and zero pass straight
		/// through to the store.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		public int NoDays
		{
			get
			{
				return this._NoDays;
			}
			set
			{
				this.ReportPropertyChanging("NoDays");
				this._NoDays = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "NoDays");
				this.ReportPropertyChanged("NoDays");
			}
		}
		private int _NoDays;
	
		/// <summary>
		/// DueDate is nullable, so null can be stored alongside NoDays. This class does not derive
		/// one from the other.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		public global::System.Nullable<global::System.DateTime> DueDate
		{
			get
			{
				return this._DueDate;
			}
			set
			{
				this.ReportPropertyChanging("DueDate");
				this._DueDate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "DueDate");
				this.ReportPropertyChanged("DueDate");
			}
		}
		private global::System.Nullable<global::System.DateTime> _DueDate;
	
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		public int DiscountDays
		{
			get
			{
				return this._DiscountDays;
			}
			set
			{
				this.ReportPropertyChanging("DiscountDays");
				this._DiscountDays = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "DiscountDays");
				this.ReportPropertyChanged("DiscountDays");
			}
		}
		private int _DiscountDays;
	
		/// <summary>
		/// The value is stored as a single-precision float. 2.5 is held exactly, but 0.1 becomes
		/// about 0.100000001, so exact equality tests on this value can miss.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		public float DiscountPercent
		{
			get
			{
				return this._DiscountPercent;
			}
			set
			{
				this.ReportPropertyChanging("DiscountPercent");
				this._DiscountPercent = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "DiscountPercent");
				this.ReportPropertyChanged("DiscountPercent");
			}
		}
		private float _DiscountPercent;
	
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		public int GraceDays
		{
			get
			{
				return this._GraceDays;
			}
			set
			{
				this.ReportPropertyChanging("GraceDays");
				this._GraceDays = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "GraceDays");
				this.ReportPropertyChanged("GraceDays");
			}
		}
		private int _GraceDays;
	
		/// <summary>
		/// DiscountType is kept as a raw int. Nothing here limits it to a set of allowed values.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		public int DiscountType
		{
			get
			{
				return this._DiscountType;
			}
			set
			{
				this.ReportPropertyChanging("DiscountType");
				this._DiscountType = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "DiscountType");
				this.ReportPropertyChanged("DiscountType");
			}
		}
		private int _DiscountType;
	
		/// <summary>
		/// ApplyTo is kept as a raw int in the same way, with no check on its value.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		public int ApplyTo
		{
			get
			{
				return this._ApplyTo;
			}
			set
			{
				this.ReportPropertyChanging("ApplyTo");
				this._ApplyTo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ApplyTo");
				this.ReportPropertyChanged("ApplyTo");
			}
		}
		private int _ApplyTo;

		#endregion
		#region Navigation Properties
		
		/// <summary>
		/// XmlIgnore and SoapIgnore keep this collection out of XML and SOAP serialization, while
		/// DataMember keeps it in data contract serialization. How the collection travels therefore
		/// depends on the serializer used.
		/// </summary>
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		[global::System.Xml.Serialization.SoapIgnoreAttribute()]
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Callator", "PaymentTermInvoice", "Invoice")]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Data.Objects.DataClasses.EntityCollection<Invoice> Invoices
		{
			get
			{
				// The relationship and role names must match the Callator model exactly. A
				// mismatch fails at run time, not at compile time.
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<Invoice>("Callator.PaymentTermInvoice", "Invoice");
			}
			set
			{
				// A null assignment is ignored and the existing collection stays in place. A
				// non-null collection is handed to the relationship manager, which lets a
				// deserializer restore the collection it built.
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<Invoice>("Callator.PaymentTermInvoice", "Invoice", value);
				}
			}
		}
		
		/// <summary>
		/// The relationship is PaymentTermContactOrder and the role is ContactOrder, even though
		/// the element type is Order. The strings must stay as the model names them.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Xml.Serialization.SoapIgnoreAttribute()]
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Callator", "PaymentTermContactOrder", "ContactOrder")]
		public global::System.Data.Objects.DataClasses.EntityCollection<Order> Orders
		{
			get
			{
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<Order>("Callator.PaymentTermContactOrder", "ContactOrder");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<Order>("Callator.PaymentTermContactOrder", "ContactOrder", value);
				}
			}
		}
		
		/// <summary>
		/// The relationship name here is PaymentTermBill1, with the trailing digit. It must match
		/// the model as it stands.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Xml.Serialization.SoapIgnoreAttribute()]
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Callator", "PaymentTermBill1", "Bill")]
		public global::System.Data.Objects.DataClasses.EntityCollection<Bill> Bills
		{
			get
			{
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<Bill>("Callator.PaymentTermBill1", "Bill");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<Bill>("Callator.PaymentTermBill1", "Bill", value);
				}
			}
		}
		
		/// <summary>
		/// Follows the same pattern as Invoices, with the relationship PaymentTermPurchaseOrder and
		/// the role PurchaseOrder.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Xml.Serialization.SoapIgnoreAttribute()]
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Callator", "PaymentTermPurchaseOrder", "PurchaseOrder")]
		public global::System.Data.Objects.DataClasses.EntityCollection<PurchaseOrder> PurchaseOrders
		{
			get
			{
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<PurchaseOrder>("Callator.PaymentTermPurchaseOrder", "PurchaseOrder");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<PurchaseOrder>("Callator.PaymentTermPurchaseOrder", "PurchaseOrder", value);
				}
			}
		}
		
		/// <summary>
		/// The collection is reached from this side through the relationship PaymentTermContact and
		/// the role Contact.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Xml.Serialization.SoapIgnoreAttribute()]
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Callator", "PaymentTermContact", "Contact")]
		public global::System.Data.Objects.DataClasses.EntityCollection<Contact> Contacts
		{
			get
			{
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<Contact>("Callator.PaymentTermContact", "Contact");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<Contact>("Callator.PaymentTermContact", "Contact", value);
				}
			}
		}
		
		/// <summary>
		/// The attribute order differs from the other navigation properties, but the effect is the
		/// same: data contract serialization includes the collection, and XML and SOAP
		/// serialization skip it.
		/// </summary>
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		[global::System.Xml.Serialization.SoapIgnoreAttribute()]
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Callator", "PaymentTermShippingMethod", "ShippingMethod")]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Data.Objects.DataClasses.EntityCollection<ShippingMethod> ShippingMethods
		{
			get
			{
				// Every read asks the relationship manager again, so callers share the one
				// collection it tracks rather than getting a copy.
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<ShippingMethod>("Callator.PaymentTermShippingMethod", "ShippingMethod");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<ShippingMethod>("Callator.PaymentTermShippingMethod", "ShippingMethod", value);
				}
			}
		}

		#endregion
	}
}
