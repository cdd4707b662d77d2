/*
 * Defines an Entity Framework entity for a product held by a contact. Its scalar columns are kept
 * in private fields and exposed through properties that report each change before and after
 * writing. Two factories give a record a fresh ID and empty strings, attach it to a data context
 * and clear the inherited _Updating flag; a third only fills properties and attaches nothing.
 * Navigation properties read and write the related contact, products, custom data and interactions
 * through the relationship manager, by relationship name and role. Saving rejects a record that
 * lacks a contact or a product.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Evolution.API
{
	/// <summary>
	/// Entity for one product a contact owns, mapped to the Callator model; it records purchase,
	/// sale, serial number, service and shipping details and owns a collection of custom field
	/// values.
	/// </summary>
	[EdmEntityTypeAttribute(NamespaceName="Callator", Name="ContactProduct")]
	[Serializable()]
	[DataContractAttribute(IsReference=true)]
	public class ContactProduct : CallatorObject, ICallatorObject
	{
		/// <summary>
		/// Backing fields for the scalar columns. The first two factories write several of them
		/// directly, which bypasses the change notifications the property setters raise.
		/// Nullable&lt;&gt; fields match columns declared IsNullable=true.
		/// </summary>
		private System.Guid _ID;
		private System.DateTime _Modified;
		private Nullable<System.Guid> _ModifiedByID;
		private System.DateTime _PurchaseDate;
		private global::System.String _SerialNumber;
		private global::System.String _Note;
		private global::System.Boolean _LeadProduct;
		private Nullable<System.DateTime> _SoldDate;
		private Nullable<System.Guid> _InvoiceID;
		private Nullable<System.DateTime> _ServiceEndDate;
		private Nullable<System.Guid> _ServiceProductID;
		private global::System.String _ShipToAddress;
		private System.Guid _ContactID;
		private System.Guid _ProductID;
		private Nullable<System.Guid> _PackageID;
		private Nullable<System.Guid> _InventoryLocationID;


		/// <summary>
		/// There is nothing to reload for this entity, so the override is empty.
		/// </summary>
		public override void Refresh() { }

		/// <summary>
		/// Runs both checks rather than returning on the first failure, so a record missing both
		/// links gets both errors at once. With Contact and Product both null, AddError is called
		/// for ContactID and then ProductID, and Invalid is returned. The checks read the
		/// navigation properties rather than the ID columns.
		/// </summary>
		public override ValidationResults Saving()
		{
			ValidationResults results = ValidationResults.Valid;
			if (this.Contact == null)
			{
				this.AddError("ContactID", "Please select a contact.");
				results = ValidationResults.Invalid;
			}
			if (this.Product == null)
			{
				this.AddError("ProductID", "Please select a product.");
				results = ValidationResults.Invalid;
			}

			return results;
		}

		/// <summary>
		/// Does no follow-up work after a save and reports success on every call.
		/// </summary>
		public override UpdateResults Saved()
		{
			return UpdateResults.Successfull;
		}

        /// <summary>
        /// Links the record to the given product and contact, then adds it to the contact's data
        /// context, so contact must not be null and must have a DataContext. The ID and defaults go
        /// straight into fields, so no change notifications fire for them. The purchase date is the
        /// local current time, and the string columns start empty rather than null because Note and
        /// ShipToAddress are declared non-nullable.
        /// </summary>
        public static ContactProduct CreateContactProduct(Contact contact, Product product)
        {
            ContactProduct record = new ContactProduct();
            record._ID = Database.NewGuid();
            record.Product = product;
            record.Contact = contact;
            record._PurchaseDate = DateTime.Now;
            record._SerialNumber = string.Empty;
            record._Note = string.Empty;
            record._LeadProduct = false;
            record._ShipToAddress = string.Empty;
            // Added through the contact's context, so the record lives in the same context as the
            // contact it was just linked to.
            contact.DataContext.AddToContactProductSet(record);
            // Cleared as the last step, after the record is in the context and all initial values
            // are set.
            record._Updating = false;
            return record;
        }

        /// <summary>
        /// Sets the same defaults as the overload above but links no contact or product, so Saving
        /// rejects the record until both are set. The caller supplies the context directly.
        /// </summary>
        public static ContactProduct CreateContactProduct(CallatorContainer DataContext)
        {
            ContactProduct record = new ContactProduct();
            record._ID = Database.NewGuid();
            record._PurchaseDate = DateTime.Now;
            record._SerialNumber = string.Empty;
            record._Note = string.Empty;
            record._LeadProduct = false;
            record._ShipToAddress = string.Empty;
             DataContext.AddToContactProductSet(record);
            record._Updating = false;
            return record;
        }
		
        /// <summary>
        /// Create a new ContactProduct object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="purchaseDate">Initial value of the PurchaseDate property.</param>
        /// <param name="note">Initial value of the Note property.</param>
        /// <param name="leadProduct">Initial value of the LeadProduct property.</param>
        /// <param name="shipToAddress">Initial value of the ShipToAddress property.</param>
        /// <param name="contactID">Initial value of the ContactID property.</param>
        /// <param name="productID">Initial value of the ProductID property.</param>
        public static ContactProduct CreateContactProduct(global::System.Guid id, global::System.DateTime modified, global::System.DateTime purchaseDate, global::System.String note, global::System.Boolean leadProduct, global::System.String shipToAddress, global::System.Guid contactID, global::System.Guid productID)
        {
            // Unlike the other factories, this one goes through the property setters, so each
            // value passes SetValidValue and raises change notifications, and the record is added
            // to no context. A null note or ship-to address is rejected because both are declared
            // non-nullable. SerialNumber is left unset and stays null, which its nullable
            // declaration allows.
            return new ContactProduct
                   {
                       ID = id,
                       Modified = modified,
                       PurchaseDate = purchaseDate,
                       Note = note,
                       LeadProduct = leadProduct,
                       ShipToAddress = shipToAddress,
                       ContactID = contactID,
                       ProductID = productID
                   };
        }
		#region Properties
		
		/// <summary>
		/// Entity key. The setter does nothing when the value is unchanged, so assigning the same
		/// ID raises no change events. The other setters report a change on every assignment, even
		/// of an equal value.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Guid ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if (_ID != value)
				{
                    ReportPropertyChanging("ID");
					this._ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
				}
			}
		}
		
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.DateTime Modified
		{
			get
			{
				return this._Modified;
			}
			set
			{
				this.ReportPropertyChanging("Modified");
				this._Modified = StructuralObject.SetValidValue(value, "Modified");
                this.ReportPropertyChanged("Modified");
			}
		}
		
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public Nullable<global::System.Guid> ModifiedByID
		{
			get
			{
				return this._ModifiedByID;
			}
			set
			{
				this.ReportPropertyChanging("ModifiedByID");
				this._ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
                this.ReportPropertyChanged("ModifiedByID");
			}
		}
		
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.DateTime PurchaseDate
		{
			get
			{
				return this._PurchaseDate;
			}
			set
			{
				this.ReportPropertyChanging("PurchaseDate");
				this._PurchaseDate = StructuralObject.SetValidValue(value, "PurchaseDate");
                this.ReportPropertyChanged("PurchaseDate");
			}
		}
		
		/// <summary>
		/// Passes true to SetValidValue, so null is accepted here, whereas Note and ShipToAddress
		/// pass false.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public global::System.String SerialNumber
		{
			get
			{
				return this._SerialNumber;
			}
			set
			{
				this.ReportPropertyChanging("SerialNumber");
				this._SerialNumber = StructuralObject.SetValidValue(value, true, "SerialNumber");
                this.ReportPropertyChanged("SerialNumber");
			}
		}
		
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.String Note
		{
			get
			{
				return this._Note;
			}
			set
			{
				this.ReportPropertyChanging("Note");
				// The false argument marks the value as non-nullable, so SetValidValue throws for
				// null; callers wanting no note must pass string.Empty.
				this._Note = StructuralObject.SetValidValue(value, false, "Note");
                this.ReportPropertyChanged("Note");
			}
		}
		
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Boolean LeadProduct
		{
			get
			{
				return this._LeadProduct;
			}
			set
			{
				this.ReportPropertyChanging("LeadProduct");
				this._LeadProduct = StructuralObject.SetValidValue(value, "LeadProduct");
                this.ReportPropertyChanged("LeadProduct");
			}
		}
		
		/// <summary>
		/// This column and the other nullable ones after it (invoice, service end date, service
		/// product, package, inventory location) are null in every record the factories above
		/// create.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public Nullable<global::System.DateTime> SoldDate
		{
			get
			{
				return this._SoldDate;
			}
			set
			{
				this.ReportPropertyChanging("SoldDate");
				this._SoldDate = StructuralObject.SetValidValue(value, "SoldDate");
                this.ReportPropertyChanged("SoldDate");
			}
		}

		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public Nullable<global::System.Guid> InvoiceID
		{
			get
			{
				return this._InvoiceID;
			}
			set
			{
				this.ReportPropertyChanging("InvoiceID");
				this._InvoiceID = StructuralObject.SetValidValue(value, "InvoiceID");
                this.ReportPropertyChanged("InvoiceID");
			}
		}

		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public Nullable<global::System.DateTime> ServiceEndDate
		{
			get
			{
				return this._ServiceEndDate;
			}
			set
			{
				this.ReportPropertyChanging("ServiceEndDate");
				this._ServiceEndDate = StructuralObject.SetValidValue(value, "ServiceEndDate");
                this.ReportPropertyChanged("ServiceEndDate");
			}
		}

		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public Nullable<global::System.Guid> ServiceProductID
		{
			get
			{
				return this._ServiceProductID;
			}
			set
			{
				this.ReportPropertyChanging("ServiceProductID");
				this._ServiceProductID = StructuralObject.SetValidValue(value, "ServiceProductID");
                this.ReportPropertyChanged("ServiceProductID");
			}
		}
		
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.String ShipToAddress
		{
			get
			{
				return this._ShipToAddress;
			}
			set
			{
				this.ReportPropertyChanging("ShipToAddress");
				this._ShipToAddress = StructuralObject.SetValidValue(value, false, "ShipToAddress");
                this.ReportPropertyChanged("ShipToAddress");
			}
		}
		
		/// <summary>
		/// ContactID and ProductID are scalar columns. The Contact and Product properties below,
		/// and the Saving checks, read the relationships instead of these fields.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Guid ContactID
		{
			get
			{
				return this._ContactID;
			}
			set
			{
				this.ReportPropertyChanging("ContactID");
				this._ContactID = StructuralObject.SetValidValue(value, "ContactID");
                this.ReportPropertyChanged("ContactID");
			}
		}
		
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Guid ProductID
		{
			get
			{
				return this._ProductID;
			}
			set
			{
				this.ReportPropertyChanging("ProductID");
				this._ProductID = StructuralObject.SetValidValue(value, "ProductID");
                this.ReportPropertyChanged("ProductID");
			}
		}
		
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public Nullable<global::System.Guid> PackageID
		{
			get
			{
				return this._PackageID;
			}
			set
			{
				this.ReportPropertyChanging("PackageID");
				this._PackageID = StructuralObject.SetValidValue(value, "PackageID");
                this.ReportPropertyChanged("PackageID");
			}
		}

		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public Nullable<Guid> InventoryLocationID
		{
			get
			{
				return this._InventoryLocationID;
			}
			set
			{
				this.ReportPropertyChanging("InventoryLocationID");
				this._InventoryLocationID = StructuralObject.SetValidValue(value, "InventoryLocationID");
                this.ReportPropertyChanged("InventoryLocationID");
			}
		}

        /// <summary>
        /// Reads and writes the Value of the entity reference for the contact end of
        /// "Callator.FK_MemberProducts_Members"; assigning null clears the link. XML and SOAP
        /// serialization skip this property.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
		[EdmRelationshipNavigationPropertyAttribute("Callator", "FK_MemberProducts_Members", "Contact")]
		[DataMemberAttribute()]
		public Contact Contact
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("Callator.FK_MemberProducts_Members", "Contact").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("Callator.FK_MemberProducts_Members", "Contact").Value = value;
			}
		}
		
		/// <summary>
		/// Exposes the underlying EntityReference itself. The setter ignores null and otherwise
		/// passes the reference to InitializeRelatedReference. Browsable(false) hides the property
		/// from designers.
		/// </summary>
		[BrowsableAttribute(false)]
		[DataMemberAttribute()]
		public EntityReference<Contact> ContactReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("Callator.FK_MemberProducts_Members", "Contact");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Contact>("Callator.FK_MemberProducts_Members", "Contact", value);
				}
			}
		}

        /// <summary>
        /// Same pattern as Contact, for the product end of "Callator.FK_MemberProducts_Products".
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
		[EdmRelationshipNavigationPropertyAttribute("Callator", "FK_MemberProducts_Products", "Product")]
		[DataMemberAttribute()]
		public Product Product
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("Callator.FK_MemberProducts_Products", "Product").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("Callator.FK_MemberProducts_Products", "Product").Value = value;
			}
		}
		
		[BrowsableAttribute(false)]
		[DataMemberAttribute()]
		public EntityReference<Product> ProductReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("Callator.FK_MemberProducts_Products", "Product");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Product>("Callator.FK_MemberProducts_Products", "Product", value);
				}
			}
		}
		
		/// <summary>
		/// A second, separate link to a Product through "Callator.ProductContactProduct". A record
		/// can point at one product through Product and at another through ServiceProduct, and
		/// setting one does not change the other.
		/// </summary>
		[XmlIgnore()]
        [SoapIgnore()]
		[EdmRelationshipNavigationPropertyAttribute("Callator", "ProductContactProduct", "Product")]
		[DataMemberAttribute()]
		public Product ServiceProduct
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("Callator.ProductContactProduct", "Product").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("Callator.ProductContactProduct", "Product").Value = value;
			}
		}
		
		/// <summary>
		/// Same reference pattern as ProductReference, but for the "Callator.ProductContactProduct"
		/// relationship.
		/// </summary>
		[BrowsableAttribute(false)]
		[DataMemberAttribute()]
		public EntityReference<Product> ServiceProductReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("Callator.ProductContactProduct", "Product");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Product>("Callator.ProductContactProduct", "Product", value);
				}
			}
		}

        /// <summary>
        /// Collection end of "Callator.FK_MemberProductsCustomData_MemberProducts".
        /// ContactProductCustomData.ContactProduct is the other end of the same relationship, so
        /// setting that property on a custom data record places the record in this collection. Like
        /// the reference setters, this setter ignores null.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_MemberProductsCustomData_MemberProducts", "MemberProductsCustomData")]
        [DataMemberAttribute()]
        public EntityCollection<ContactProductCustomData> CustomData
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ContactProductCustomData>("Callator.FK_MemberProductsCustomData_MemberProducts", "MemberProductsCustomData");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ContactProductCustomData>("Callator.FK_MemberProductsCustomData_MemberProducts", "MemberProductsCustomData", value);
                }
            }
        }

        /// <summary>
        /// Interactions linked through "Callator.ContactProductContactInteraction", with the same
        /// get and initialize pattern as CustomData.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
		[EdmRelationshipNavigationPropertyAttribute("Callator", "ContactProductContactInteraction", "ContactInteraction")]
		[DataMemberAttribute()]
		public EntityCollection<ContactInteraction> ContactInteractions
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ContactInteraction>("Callator.ContactProductContactInteraction", "ContactInteraction");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ContactInteraction>("Callator.ContactProductContactInteraction", "ContactInteraction", value);
				}
			}
		}

		#endregion

	}
}
