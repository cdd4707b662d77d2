/*
 * Represents a warehouse as an Entity Framework entity: scalar columns for identity, audit,
 * contact details, a second contact set, costs and size, plus navigation properties to quotes,
 * orders, invoices, inventory, shipments, divisions and more. Each scalar setter wraps the field
 * write in ReportPropertyChanging and ReportPropertyChanged so the change tracker and bound views
 * see the edit. Each setter also passes the value through StructuralObject.SetValidValue, which
 * enforces the declared nullability. Navigation properties keep no fields; they resolve through
 * the entity's RelationshipManager by association name and target role. Address-part properties
 * parse and rebuild the single Address string, and CreateWarehouse fills the non-nullable columns.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.ComponentModel;

using Evolution.API.Design;
using Caltanex.Text;

namespace Evolution.API
{
    /// <summary>
    /// DataContract with IsReference = true makes the serializer write each object once and refer
    /// back to it. This matters because a warehouse and its related entities point at each other,
    /// and without it those cycles would not serialize. EdmEntityType ties this class to the
    /// "Warehouse" entity type in the "Callator" conceptual model, so the model names must match
    /// these strings exactly.
    /// </summary>
    [Serializable()]
	[DataContract(IsReference = true)]
    [EdmEntityType(NamespaceName = "Callator", Name = "Warehouse")]
    public class Warehouse : CallatorObject, ICallatorObject
    {
		#region Primitive Properties
		/// <summary>
		/// The entity key: EntityKeyProperty = true makes this Guid the identity the object context
		/// uses to track and look up the warehouse.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember]
        public global::System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Assigning the value the key already holds returns without raising change
                // notifications. Re-setting the ID of a tracked warehouse to its current Guid
                // therefore leaves the tracker untouched. Only this setter makes that comparison;
                // the other scalar setters raise notifications on every assignment, even when the
                // value is unchanged.
                if (_ID != value)
                {
                    // Changing must be raised before the field is overwritten so the tracker can
                    // capture the old value. Changed follows the write so listeners read the new
                    // one.
                    this.ReportPropertyChanging("ID");
                    // For a Guid, SetValidValue has no null case to reject, so the value is stored
                    // as passed.
                    this._ID = StructuralObject.SetValidValue(value, "ID");
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Guid _ID;
     
        /// <summary>
        /// Non-nullable timestamp column. A new Warehouse holds DateTime.MinValue until Modified is
        /// assigned, for example through CreateWarehouse.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public global::System.DateTime Modified
        {
			get 
            {
                return _Modified; 
            }
			set 
            {
                this.ReportPropertyChanging("Modified");
                this._Modified = StructuralObject.SetValidValue(value, "Modified");
                this.ReportPropertyChanged("Modified"); 
            }
        }
        private global::System.DateTime _Modified;
		
        /// <summary>
        /// Nullable Guid, so null is a valid state meaning no modifier is recorded. SetValidValue
        /// passes null through unchanged.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false,IsNullable=true)]
        [DataMember]
        public global::System.Guid? ModifiedByID
        {
			get 
            {
                return _ModifiedByID; 
            }
			set 
            {
                this.ReportPropertyChanging("ModifiedByID");
                this._ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
                this.ReportPropertyChanged("ModifiedByID"); 
            }
        }
        private Nullable<global::System.Guid> _ModifiedByID;

        /// <summary>
        /// The string overload of SetValidValue takes an isNullable flag. Here it is true, matching
        /// IsNullable=true on the attribute, so null is accepted and stored. ToString returns this
        /// value.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false,IsNullable=true)]
        [DataMember]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                this.ReportPropertyChanging("Name");
                this._Name = StructuralObject.SetValidValue(value, true, "Name");
                this.ReportPropertyChanged("Name");
            }
        }
        private global::System.String _Name;
		
        /// <summary>
        /// Holds the whole address as one string. The AddressStreet1 through AddressCountry
        /// properties below read their parts from it and write back into it.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false,IsNullable=true)]
        [DataMember]
        public global::System.String Address
        {
            get
            {
                return _Address;
            }
            set
            {
                this.ReportPropertyChanging("Address");
                this._Address = StructuralObject.SetValidValue(value, true, "Address");
                this.ReportPropertyChanged("Address");
            }
        }
        private global::System.String _Address;
		
        /// <summary>
        /// The only string column declared non-nullable. It must hold a value, possibly an empty
        /// string, before the entity is saved.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false,IsNullable=false)]
        [DataMember]
        public global::System.String Notes
        {
            get
            {
                return _Notes;
            }
            set
            {
                this.ReportPropertyChanging("Notes");
                // The false flag makes SetValidValue reject null with an exception. In that case
                // the Changing notification has already fired but the field keeps its previous
                // value.
                this._Notes = StructuralObject.SetValidValue(value, false, "Notes");
                this.ReportPropertyChanged("Notes");
            }
        }
        private global::System.String _Notes;
		
        /// <summary>
        /// The primary telephone, extension, fax, cell, pager, toll-free, email and site fields
        /// that follow are all nullable strings. They are stored exactly as given; this class
        /// applies no format checks.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false,IsNullable=true)]
        [DataMember]
        public global::System.String Phone1
        {
            get
            {
                return _Phone1;
            }
            set
            {
                this.ReportPropertyChanging("Phone1");
                this._Phone1 = StructuralObject.SetValidValue(value, true, "Phone1");
                this.ReportPropertyChanged("Phone1");
            }
        }
        private global::System.String _Phone1;
		
        /// <summary>
        /// Extensions are kept in separate columns from their numbers, so clearing Phone1 does not
        /// clear Phone1Ext.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false,IsNullable=true)]
        [DataMember]
        public global::System.String Phone1Ext
        {
            get
            {
                return _Phone1Ext;
            }
            set
            {
                this.ReportPropertyChanging("Phone1Ext");
                this._Phone1Ext = StructuralObject.SetValidValue(value, true, "Phone1Ext");
                this.ReportPropertyChanged("Phone1Ext");
            }
        }
        private global::System.String _Phone1Ext;
		
        [EdmScalarProperty(EntityKeyProperty=false,IsNullable=true)]
        [DataMember]
        public global::System.String Phone2
        {
			get 
            {
                return _Phone2; 
            }
			set 
            {
                this.ReportPropertyChanging("Phone2");
                this._Phone2 = StructuralObject.SetValidValue(value, true, "Phone2");
                this.ReportPropertyChanged("Phone2"); 
            }
        }
        private global::System.String _Phone2;

        [EdmScalarProperty(EntityKeyProperty=false,IsNullable=true)]
        [DataMember]
        public global::System.String Phone2Ext
        {
			get 
            {
                return _Phone2Ext; 
            }
			set 
            {
                this.ReportPropertyChanging("Phone2Ext");
                this._Phone2Ext = StructuralObject.SetValidValue(value, true, "Phone2Ext");
                this.ReportPropertyChanged("Phone2Ext"); 
            }
        }
        private global::System.String _Phone2Ext;
		
        [EdmScalarProperty(EntityKeyProperty=false,IsNullable=true)]
        [DataMember]
        public global::System.String Fax1
        {
            get
            {
                return _Fax1;
            }
            set
            {
                this.ReportPropertyChanging("Fax1");
                this._Fax1 = StructuralObject.SetValidValue(value, true, "Fax1");
                this.ReportPropertyChanged("Fax1");
            }
        }
        private global::System.String _Fax1;
		
        [EdmScalarProperty(EntityKeyProperty=false,IsNullable=true)]
        [DataMember]
        public global::System.String Fax2
        {
            get
            {
                return _Fax2;
            }
            set
            {
                this.ReportPropertyChanging("Fax2");
                this._Fax2 = StructuralObject.SetValidValue(value, true, "Fax2");
                this.ReportPropertyChanged("Fax2");
            }
        }
        private global::System.String _Fax2;
		
        /// <summary>
        /// Nullable like the other contact strings; assigning null clears the column.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false,IsNullable=true)]
        [DataMember]
        public global::System.String Cell
        {
            get
            {
                return _Cell;
            }
            set
            {
                this.ReportPropertyChanging("Cell");
                this._Cell = StructuralObject.SetValidValue(value, true, "Cell");
                this.ReportPropertyChanged("Cell");
            }
        }
        private global::System.String _Cell;
		
        [EdmScalarProperty(EntityKeyProperty=false,IsNullable=true)]
        [DataMember]
        public global::System.String Pager
        {
            get
            {
                return _Pager;
            }
            set
            {
                this.ReportPropertyChanging("Pager");
                this._Pager = StructuralObject.SetValidValue(value, true, "Pager");
                this.ReportPropertyChanged("Pager");
            }
        }
        private global::System.String _Pager;
		
        [EdmScalarProperty(EntityKeyProperty=false,IsNullable=true)]
        [DataMember]
        public global::System.String PagerExt
        {
            get
            {
                return _PagerExt;
            }
            set
            {
                this.ReportPropertyChanging("PagerExt");
                this._PagerExt = StructuralObject.SetValidValue(value, true, "PagerExt");
                this.ReportPropertyChanged("PagerExt");
            }
        }
        private global::System.String _PagerExt;
			
        /// <summary>
        /// No email syntax is checked here; any string or null is stored.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false,IsNullable=true)]
        [DataMember]
        public global::System.String Email
        {
            get
            {
                return _Email;
            }
            set
            {
                this.ReportPropertyChanging("Email");
                this._Email = StructuralObject.SetValidValue(value, true, "Email");
                this.ReportPropertyChanged("Email");
            }
        }
        private global::System.String _Email;
		
        [EdmScalarProperty(EntityKeyProperty=false,IsNullable=true)]
        [DataMember]
        public global::System.String SiteURL
        {
            get
            {
                return _SiteURL;
            }
            set
            {
                this.ReportPropertyChanging("SiteURL");
                this._SiteURL = StructuralObject.SetValidValue(value, true, "SiteURL");
                this.ReportPropertyChanged("SiteURL");
            }
        }
        private global::System.String _SiteURL;
		
        /// <summary>
        /// Non-nullable bool. It defaults to false on a new instance until assigned, as
        /// CreateWarehouse does.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false,IsNullable=false)]
        [DataMember]
        public global::System.Boolean Private
        {
            get
            {
                return _Private;
            }
            set
            {
                this.ReportPropertyChanging("Private");
                this._Private = StructuralObject.SetValidValue(value, "Private");
                this.ReportPropertyChanged("Private");
            }
        }
        private global::System.Boolean _Private;
		
        [EdmScalarProperty(EntityKeyProperty=false,IsNullable=true)]
        [DataMember]
        public global::System.String TollFree
        {
            get
            {
                return _TollFree;
            }
            set
            {
                this.ReportPropertyChanging("TollFree");
                this._TollFree = StructuralObject.SetValidValue(value, true, "TollFree");
                this.ReportPropertyChanged("TollFree");
            }
        }
        private global::System.String _TollFree;

        /// <summary>
        /// Non-nullable bool set by CreateWarehouse. Nothing in this class reads it.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false,IsNullable=false)]
        [DataMember]
        public global::System.Boolean Active
        {
			get 
            {
                return _Active; 
            }
			set 
            {
                this.ReportPropertyChanging("Active");
                this._Active = StructuralObject.SetValidValue(value, "Active");
                this.ReportPropertyChanged("Active");
            }
        }
        private global::System.Boolean _Active;
		
        /// <summary>
        /// The Secondary* strings mirror the primary address and contact columns one for one. Each
        /// is nullable and validated the same way.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public global::System.String SecondaryAddress
        {
            get
            {
                return _SecondaryAddress;
            }
            set
            {
                this.ReportPropertyChanging("SecondaryAddress");
                this._SecondaryAddress = StructuralObject.SetValidValue(value, true, "SecondaryAddress");
                this.ReportPropertyChanged("SecondaryAddress");
            }
        }
        private global::System.String _SecondaryAddress;
		
        [EdmScalarProperty(EntityKeyProperty=false,IsNullable=true)]
        [DataMember]
        public global::System.String SecondaryPhone1
        {
            get
            {
                return _SecondaryPhone1;
            }
            set
            {
                this.ReportPropertyChanging("SecondaryPhone1");
                this._SecondaryPhone1 = StructuralObject.SetValidValue(value, true, "SecondaryPhone1");
                this.ReportPropertyChanged("SecondaryPhone1");
            }
        }
        private global::System.String _SecondaryPhone1;
		
        [EdmScalarProperty(EntityKeyProperty=false,IsNullable=true)]
        [DataMember]
        public global::System.String SecondaryPhone1Ext
        {
            get
            {
                return _SecondaryPhone1Ext;
            }
            set
            {
                this.ReportPropertyChanging("SecondaryPhone1Ext");
                this._SecondaryPhone1Ext = StructuralObject.SetValidValue(value, true, "SecondaryPhone1Ext");
                this.ReportPropertyChanged("SecondaryPhone1Ext");
            }
        }
        private global::System.String _SecondaryPhone1Ext;
		
        [EdmScalarProperty(EntityKeyProperty=false,IsNullable=true)]
        [DataMember]
        public global::System.String SecondaryPhone2
        {
			get 
            {
                return _SecondaryPhone2; 
            }
			set 
            {
                this.ReportPropertyChanging("SecondaryPhone2");
                this._SecondaryPhone2 = StructuralObject.SetValidValue(value, true, "SecondaryPhone2");
                this.ReportPropertyChanged("SecondaryPhone2"); 
            }
        }
        private global::System.String _SecondaryPhone2;

        [EdmScalarProperty(EntityKeyProperty=false,IsNullable=true)]
        [DataMember]
        public global::System.String SecondaryPhone2Ext
        {
			get 
            {
                return _SecondaryPhone2Ext; 
            }
			set 
            {
                this.ReportPropertyChanging("SecondaryPhone2Ext");
                this._SecondaryPhone2Ext = StructuralObject.SetValidValue(value, true, "SecondaryPhone2Ext");
                this.ReportPropertyChanged("SecondaryPhone2Ext"); 
            }
        }
        private global::System.String _SecondaryPhone2Ext;
		
        [EdmScalarProperty(EntityKeyProperty=false,IsNullable=true)]
        [DataMember]
        public global::System.String SecondaryFax1
        {
            get
            {
                return _SecondaryFax1;
            }
            set
            {
                this.ReportPropertyChanging("SecondaryFax1");
                this._SecondaryFax1 = StructuralObject.SetValidValue(value, true, "SecondaryFax1");
                this.ReportPropertyChanged("SecondaryFax1");
            }
        }
        private global::System.String _SecondaryFax1;
		
        [EdmScalarProperty(EntityKeyProperty=false,IsNullable=true)]
        [DataMember]
        public global::System.String SecondaryFax2
        {
            get
            {
                return _SecondaryFax2;
            }
            set
            {
                this.ReportPropertyChanging("SecondaryFax2");
                this._SecondaryFax2 = StructuralObject.SetValidValue(value, true, "SecondaryFax2");
                this.ReportPropertyChanged("SecondaryFax2");
            }
        }
        private global::System.String _SecondaryFax2;
		
        [EdmScalarProperty(EntityKeyProperty=false,IsNullable=true)]
        [DataMember]
        public global::System.String SecondaryCell
        {
			get 
            {
                return _SecondaryCell; 
            }
			set 
            {
                this.ReportPropertyChanging("SecondaryCell");
                this._SecondaryCell = StructuralObject.SetValidValue(value, true, "SecondaryCell");
                this.ReportPropertyChanged("SecondaryCell"); 
            }
        }
        private global::System.String _SecondaryCell;

        [EdmScalarProperty(EntityKeyProperty=false,IsNullable=true)]
        [DataMember]
        public global::System.String SecondaryPager
        {
			get 
            {
                return _SecondaryPager; 
            }
			set 
            {
                this.ReportPropertyChanging("SecondaryPager");
                this._SecondaryPager = StructuralObject.SetValidValue(value, true, "SecondaryPager");
                this.ReportPropertyChanged("SecondaryPager"); 
            }
        }
        private global::System.String _SecondaryPager;

        [EdmScalarProperty(EntityKeyProperty=false,IsNullable=true)]
        [DataMember]
        public global::System.String SecondaryPagerExt
        {
			get 
            {
                return _SecondaryPagerExt; 
            }
			set 
            {
                this.ReportPropertyChanging("SecondaryPagerExt");
                this._SecondaryPagerExt = StructuralObject.SetValidValue(value, true, "SecondaryPagerExt");
                this.ReportPropertyChanged("SecondaryPagerExt"); 
            }
        }
        private global::System.String _SecondaryPagerExt;
		
        [EdmScalarProperty(EntityKeyProperty=false,IsNullable=true)]
        [DataMember]
        public global::System.String SecondaryTollFree
        {
            get
            {
                return _SecondaryTollFree;
            }
            set
            {
                this.ReportPropertyChanging("SecondaryTollFree");
                this._SecondaryTollFree = StructuralObject.SetValidValue(value, true, "SecondaryTollFree");
                this.ReportPropertyChanged("SecondaryTollFree");
            }
        }
        private global::System.String _SecondaryTollFree;
		
        /// <summary>
        /// Non-nullable flag paired with the Secondary* columns. No getter in this class consults
        /// it; the primary and secondary fields are always returned as stored.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false,IsNullable=false)]
        [DataMember]
        public global::System.Boolean UseSecondary
        {
            get
            {
                return _UseSecondary;
            }
            set
            {
                this.ReportPropertyChanging("UseSecondary");
                this._UseSecondary = StructuralObject.SetValidValue(value, "UseSecondary");
                this.ReportPropertyChanged("UseSecondary");
            }
        }
        private global::System.Boolean _UseSecondary;
		
		/// <summary>
		/// Nullable decimal, so an unknown amount stays null rather than zero. SetValidValue passes
		/// null through.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false,IsNullable=true)]
		[DataMember]
		public global::System.Nullable<decimal> OverheadYearly
		{
			get
			{
				return _OverheadYearly;
			}
			set
			{
				this.ReportPropertyChanging("OverheadYearly");
				this._OverheadYearly = StructuralObject.SetValidValue(value, "OverheadYearly");
				this.ReportPropertyChanged("OverheadYearly");
			}
		}
		private global::System.Nullable<decimal> _OverheadYearly;
		
		/// <summary>
		/// Nullable decimal kept independently of OverheadYearly; neither is computed from the
		/// other here.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false,IsNullable=true)]
		[DataMember]
		public global::System.Nullable<decimal> OverheadPerItem
		{
			get
			{
				return _OverheadPerItem;
			}
			set
			{
				this.ReportPropertyChanging("OverheadPerItem");
				this._OverheadPerItem = StructuralObject.SetValidValue(value, "OverheadPerItem");
				this.ReportPropertyChanged("OverheadPerItem");
			}
		}
		private global::System.Nullable<decimal> _OverheadPerItem;
		
		/// <summary>
		/// Nullable int, so null means no area recorded. A stored 0 is a separate, explicit value.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false,IsNullable=true)]
		[DataMember]
		public global::System.Nullable<int> SqFootage
		{
			get
			{
				return _SqFootage;
			}
			set
			{
				this.ReportPropertyChanging("SqFootage");
				this._SqFootage = StructuralObject.SetValidValue(value, "SqFootage");
				this.ReportPropertyChanged("SqFootage");
			}
		}
		private global::System.Nullable<int> _SqFootage;
		
		/// <summary>
		/// Nullable int stored as given; this class attaches no unit to it.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false,IsNullable=true)]
		[DataMember]
		public global::System.Nullable<int> DeliveryTime
		{
			get
			{
				return _DeliveryTime;
			}
			set
			{
				this.ReportPropertyChanging("DeliveryTime");
				this._DeliveryTime = StructuralObject.SetValidValue(value, "DeliveryTime");
				this.ReportPropertyChanged("DeliveryTime");
			}
		}
		private global::System.Nullable<int> _DeliveryTime;
		
		/// <summary>
		/// Nullable Guid with no navigation property in this class, so it is a raw identifier value
		/// only.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember]
		public global::System.Nullable<global::System.Guid> OwnerID
		{
			get
			{
				return _OwnerID;
			}
			set
			{
				this.ReportPropertyChanging("OwnerID");
				this._OwnerID = StructuralObject.SetValidValue(value, "OwnerID");
				this.ReportPropertyChanged("OwnerID");
			}
		}
		private global::System.Nullable<global::System.Guid> _OwnerID;

		#endregion
		#region Data Access

		/// <summary>
		/// SoapIgnore and XmlIgnore keep this collection out of SOAP and XmlSerializer output.
		/// DataMember keeps it in DataContract serialization, where IsReference handles the
		/// back-references.
		/// </summary>
		[SoapIgnore]
		[XmlIgnore]
		[DataMember]
        [EdmRelationshipNavigationProperty("Callator", "FK_MemberQuotes_Warehouses", "ContactQuote")]
        public EntityCollection<global::Evolution.API.Quote> Quotes
        {
			get
			{
				// Returns the relationship manager's collection for the FK_MemberQuotes_Warehouses
				// association at the ContactQuote end. Repeated reads on the same entity give the
				// same tracked collection, which starts empty until loaded or filled.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Evolution.API.Quote>("Callator.FK_MemberQuotes_Warehouses", "ContactQuote");
			}
			set
			{
				// A null assignment is ignored and the current collection stays. A non-null
				// collection is handed to InitializeRelatedCollection, which attaches it as this
				// end of the association, as a deserializer does.
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Evolution.API.Quote>("Callator.FK_MemberQuotes_Warehouses", "ContactQuote", value);
				}
			}
        }

		/// <summary>
		/// The target role here is "ContactOrder", so the role string passed to
		/// GetRelatedCollection must match the model's end name.
		/// </summary>
		[SoapIgnore]
		[XmlIgnore]
		[DataMember]
		[EdmRelationshipNavigationProperty("Callator", "WarehouseContactOrder", "ContactOrder")]
		public EntityCollection<global::Evolution.API.Order> Orders
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Evolution.API.Order>("Callator.WarehouseContactOrder", "ContactOrder");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Evolution.API.Order>("Callator.WarehouseContactOrder", "ContactOrder", value);
				}
			}
		}

		/// <summary>
		/// Invoices related through FK_Invoices_Warehouses. The getter and setter follow the same
		/// resolve-or-attach pattern as Quotes.
		/// </summary>
		[SoapIgnore]
		[XmlIgnore]
		[DataMember]
		[EdmRelationshipNavigationProperty("Callator", "FK_Invoices_Warehouses", "Invoices")]
		public EntityCollection<global::Evolution.API.Invoice> Invoices
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Evolution.API.Invoice>("Callator.FK_Invoices_Warehouses", "Invoices");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Evolution.API.Invoice>("Callator.FK_Invoices_Warehouses", "Invoices", value);
				}
			}
		}

		/// <summary>
		/// Returns InvoiceDetail rows directly, through their own association rather than through
		/// Invoices. A detail can therefore be reached from this warehouse without its invoice
		/// being loaded.
		/// </summary>
		[SoapIgnore]
		[XmlIgnore]
		[DataMember]
		[EdmRelationshipNavigationProperty("Callator", "WarehouseInvoiceDetail", "InvoiceDetail")]
		public EntityCollection<global::Evolution.API.InvoiceDetail> InvoiceDetail
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Evolution.API.InvoiceDetail>("Callator.WarehouseInvoiceDetail", "InvoiceDetail");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Evolution.API.InvoiceDetail>("Callator.WarehouseInvoiceDetail", "InvoiceDetail", value);
				}
			}
		}
		
		/// <summary>
		/// Inventory rows for this warehouse. Like every navigation collection here, it holds only
		/// what has been loaded or added to the context.
		/// </summary>
		[SoapIgnore]
		[XmlIgnore]
		[DataMember]
		[EdmRelationshipNavigationProperty("Callator", "FK_Inventory_Warehouses", "Inventory")]
		public EntityCollection<global::Evolution.API.Inventory> Inventory
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Evolution.API.Inventory>("Callator.FK_Inventory_Warehouses", "Inventory");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Evolution.API.Inventory>("Callator.FK_Inventory_Warehouses", "Inventory", value);
				}
			}
		}
		
		/// <summary>
		/// Reached through the WarehouseCompanyDivisionWebSite association with role
		/// CompanyDivisionWebSite. Null assignments are ignored.
		/// </summary>
		[SoapIgnore]
		[XmlIgnore]
		[DataMember]
		[EdmRelationshipNavigationProperty("Callator", "WarehouseCompanyDivisionWebSite", "CompanyDivisionWebSite")]
		public EntityCollection<global::Evolution.API.CompanyDivisionWebSite> CompanyDivisionWebSite
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Evolution.API.CompanyDivisionWebSite>("Callator.WarehouseCompanyDivisionWebSite", "CompanyDivisionWebSite");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Evolution.API.CompanyDivisionWebSite>("Callator.WarehouseCompanyDivisionWebSite", "CompanyDivisionWebSite", value);
				}
			}
		}
		
		/// <summary>
		/// Shipments through WarehouseShipment. ShipmentDetails below uses a separate association
		/// and a different entity type.
		/// </summary>
		[SoapIgnore]
		[XmlIgnore]
		[DataMember]
		[EdmRelationshipNavigationProperty("Callator", "WarehouseShipment", "Shipment")]
		public EntityCollection<global::Evolution.API.Shipment> Shipments
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Evolution.API.Shipment>("Callator.WarehouseShipment", "Shipment");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Evolution.API.Shipment>("Callator.WarehouseShipment", "Shipment", value);
				}
			}
		}
		
		/// <summary>
		/// Credit memos through WarehouseCreditMemo, role CreditMemo.
		/// </summary>
		[SoapIgnore]
		[XmlIgnore]
		[DataMember]
		[EdmRelationshipNavigationProperty("Callator", "WarehouseCreditMemo", "CreditMemo")]
		public EntityCollection<global::Evolution.API.CreditMemo> CreditMemos
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Evolution.API.CreditMemo>("Callator.WarehouseCreditMemo", "CreditMemo");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Evolution.API.CreditMemo>("Callator.WarehouseCreditMemo", "CreditMemo", value);
				}
			}
		}
		
		/// <summary>
		/// Despite the property name, the element type is ShipmentManifest, taken from the
		/// WarehouseShipmentManifest association.
		/// </summary>
		[SoapIgnore]
		[XmlIgnore]
		[DataMember]
		[EdmRelationshipNavigationProperty("Callator", "WarehouseShipmentManifest", "ShipmentManifest")]
		public EntityCollection<global::Evolution.API.ShipmentManifest> ShipmentDetails
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Evolution.API.ShipmentManifest>("Callator.WarehouseShipmentManifest", "ShipmentManifest");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Evolution.API.ShipmentManifest>("Callator.WarehouseShipmentManifest", "ShipmentManifest", value);
				}
			}
		}
		
		/// <summary>
		/// Despite the property name, the element type is PurchaseOrderDetail. Each element is a
		/// detail line, and the lines of one purchase order can appear several times.
		/// </summary>
		[SoapIgnore]
		[XmlIgnore]
		[DataMember]
		[EdmRelationshipNavigationProperty("Callator", "WarehousePurchaseOrderDetail", "PurchaseOrderDetail")]
		public EntityCollection<global::Evolution.API.PurchaseOrderDetail> PurchaseOrders
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Evolution.API.PurchaseOrderDetail>("Callator.WarehousePurchaseOrderDetail", "PurchaseOrderDetail");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Evolution.API.PurchaseOrderDetail>("Callator.WarehousePurchaseOrderDetail", "PurchaseOrderDetail", value);
				}
			}
		}
		
		/// <summary>
		/// Trade-in lines through WarehouseInvoiceTradeIn, role InvoiceTradeIn.
		/// </summary>
		[SoapIgnore]
		[XmlIgnore]
		[DataMember]
		[EdmRelationshipNavigationProperty("Callator", "WarehouseInvoiceTradeIn", "InvoiceTradeIn")]
		public EntityCollection<global::Evolution.API.InvoiceTradeIn> InvoiceTradeIns
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Evolution.API.InvoiceTradeIn>("Callator.WarehouseInvoiceTradeIn", "InvoiceTradeIn");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Evolution.API.InvoiceTradeIn>("Callator.WarehouseInvoiceTradeIn", "InvoiceTradeIn", value);
				}
			}
		}

		/// <summary>
		/// StockCount entities reached at the "WarehouseStockCount" role of
		/// FK_WarehouseStockCounts_Warehouses.
		/// </summary>
		[SoapIgnore]
		[XmlIgnore]
		[DataMember]
		[EdmRelationshipNavigationProperty("Callator", "FK_WarehouseStockCounts_Warehouses", "WarehouseStockCount")]
		public EntityCollection<global::Evolution.API.StockCount> WarehouseStockCounts
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Evolution.API.StockCount>("Callator.FK_WarehouseStockCounts_Warehouses", "WarehouseStockCount");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Evolution.API.StockCount>("Callator.FK_WarehouseStockCounts_Warehouses", "WarehouseStockCount", value);
				}
			}
		}

		/// <summary>
		/// Returns CompanyDivision entities through the WarehouseCompanyDivision association. This
		/// is separate from CompanyDivisionWarehouse, which OwningDivision uses, so adding a
		/// division here does not set OwningDivision.
		/// </summary>
		[SoapIgnore]
		[XmlIgnore]
		[DataMember]
		[EdmRelationshipNavigationProperty("Callator", "WarehouseCompanyDivision", "CompanyDivision")]
		public EntityCollection<global::Evolution.API.CompanyDivision> WebWarehouses
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Evolution.API.CompanyDivision>("Callator.WarehouseCompanyDivision", "CompanyDivision");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Evolution.API.CompanyDivision>("Callator.WarehouseCompanyDivision", "CompanyDivision", value);
				}
			}
		}
		
		/// <summary>
		/// One of two InventoryTransfer collections. This one follows
		/// FK_InventoryTransfers_Warehouses, and InventoryTransfers_1 follows
		/// WarehouseInventoryTransfer. A transfer can appear in either or both depending on which
		/// foreign key points at this warehouse.
		/// </summary>
		[SoapIgnore]
		[XmlIgnore]
		[DataMember]
		[EdmRelationshipNavigationProperty("Callator", "FK_InventoryTransfers_Warehouses", "InventoryTransfer")]
		public EntityCollection<global::Evolution.API.InventoryTransfer> InventoryTransfers
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Evolution.API.InventoryTransfer>("Callator.FK_InventoryTransfers_Warehouses", "InventoryTransfer");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Evolution.API.InventoryTransfer>("Callator.FK_InventoryTransfers_Warehouses", "InventoryTransfer", value);
				}
			}
		}
		
		/// <summary>
		/// Second InventoryTransfer collection, on the WarehouseInventoryTransfer association. Its
		/// contents are independent of InventoryTransfers.
		/// </summary>
		[SoapIgnore]
		[XmlIgnore]
		[DataMember]
		[EdmRelationshipNavigationProperty("Callator", "WarehouseInventoryTransfer", "InventoryTransfer")]
		public EntityCollection<global::Evolution.API.InventoryTransfer> InventoryTransfers_1
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Evolution.API.InventoryTransfer>("Callator.WarehouseInventoryTransfer", "InventoryTransfer");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Evolution.API.InventoryTransfer>("Callator.WarehouseInventoryTransfer", "InventoryTransfer", value);
				}
			}
		}
		
		/// <summary>
		/// A single-valued end: CompanyDivisionWarehouse links each warehouse to at most one
		/// division.
		/// </summary>
		[SoapIgnore]
		[XmlIgnore]
		[DataMember]
		[EdmRelationshipNavigationProperty("Callator", "CompanyDivisionWarehouse", "CompanyDivision")]
		public CompanyDivision OwningDivision
		{
			get
			{
				// Reads Value from the EntityReference. It is null when no division is related or
				// the reference has not been loaded, so a null here does not prove the warehouse
				// has no division.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.CompanyDivision>("Callator.CompanyDivisionWarehouse", "CompanyDivision").Value;
			}
			// Assigning Value relates this warehouse to the given division and replaces any
			// previous one. Assigning null removes the relationship.
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.CompanyDivision>("Callator.CompanyDivisionWarehouse", "CompanyDivision").Value = value;
			}
		}
		/// <summary>
		/// Exposes the EntityReference itself so callers can load it or work with its key without
		/// touching Value. Browsable(false) hides it from designer property grids.
		/// </summary>
		[DataMember]
		[Browsable(false)]
		public EntityReference<global::Evolution.API.CompanyDivision> OwningDivisionReference
		{
			get
			{
				// Returns the same reference object that OwningDivision reads and writes, so
				// changes through either property are seen by the other.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.CompanyDivision>("Callator.CompanyDivisionWarehouse", "CompanyDivision");
			}
			set
			{
				// Null is ignored. A non-null reference is attached through
				// InitializeRelatedReference, as during deserialization.
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Evolution.API.CompanyDivision>("Callator.CompanyDivisionWarehouse", "CompanyDivision", value);
				}
			}
		}

		/// <summary>
		/// POSTable entities through FK_POSTables_Warehouses, role POSTable.
		/// </summary>
		[SoapIgnore]
		[XmlIgnore]
		[DataMember]
		[EdmRelationshipNavigationProperty("Callator", "FK_POSTables_Warehouses", "POSTable")]
		public EntityCollection<global::Evolution.API.POSTable> POSTables
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Evolution.API.POSTable>("Callator.FK_POSTables_Warehouses", "POSTable");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Evolution.API.POSTable>("Callator.FK_POSTables_Warehouses", "POSTable", value);
				}
			}
		}
		
		/// <summary>
		/// Elements are EmployeeWarehouse link entities, not employees. Each one joins this
		/// warehouse to one employee.
		/// </summary>
		[SoapIgnore]
		[XmlIgnore]
		[DataMember]
		[EdmRelationshipNavigationProperty("Callator", "FK_UserWarehouses_Warehouses", "EmployeeWarehouse")]
		public EntityCollection<global::Evolution.API.EmployeeWarehouse> Employees
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Evolution.API.EmployeeWarehouse>("Callator.FK_UserWarehouses_Warehouses", "EmployeeWarehouse");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Evolution.API.EmployeeWarehouse>("Callator.FK_UserWarehouses_Warehouses", "EmployeeWarehouse", value);
				}
			}
		}
		
		/// <summary>
		/// ARTransactionTemplate entities reached at the MemberARTransactionTemplate role of
		/// FK_MemberARTransactionTemplates_Warehouses.
		/// </summary>
		[SoapIgnore]
		[XmlIgnore]
		[DataMember]
		[EdmRelationshipNavigationProperty("Callator", "FK_MemberARTransactionTemplates_Warehouses", "MemberARTransactionTemplate")]
		public EntityCollection<Evolution.API.ARTransactionTemplate> ARTransactionTemplates
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Evolution.API.ARTransactionTemplate>("Callator.FK_MemberARTransactionTemplates_Warehouses", "MemberARTransactionTemplate");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Evolution.API.ARTransactionTemplate>("Callator.FK_MemberARTransactionTemplates_Warehouses", "MemberARTransactionTemplate", value);
				}
			}
		}

		#endregion

        /// <summary>
        /// Leaves every field at its type default: ID is Guid.Empty, the bools are false, and every
        /// string, including the non-nullable Notes, is null. Navigation collections start empty
        /// through the relationship manager.
        /// </summary>
        public Warehouse()
        {
        }

		#region Non-Database Properties
        /// <summary>
        /// Computed from Address and never mapped to a column; Bindable(true) marks it for data
        /// binding.
        /// </summary>
        [Bindable(true)]
        public string AddressStreet1
        {
            get
            {
                // Delegates to Parse.Address to pull the street-one part out of the combined
                // Address string. The result depends entirely on that parser's reading of the
                // text.
                return Parse.Address(Address, AddressParts.Street1);
            }
            set
            {
                // Setting one part rebuilds the whole address: the current string is parsed into
                // an Address object, one member is replaced, and the object is formatted back.
                Address a = new Address(Address);
                a.Street = value;
                // Writing through the Address property, not the field, raises the change
                // notifications and nullability check. The notification names "Address", not
                // "AddressStreet1".
                Address = a.ToString();
            }
        }

        /// <summary>
        /// Same parse-and-rebuild round trip as AddressStreet1, applied to the second street line.
        /// </summary>
        [Bindable(true)]
        public string AddressStreet2
        {
            get
            {
                // Reads only the Street2 part, so other parts of the address are not affected.
                return Parse.Address(Address, AddressParts.Street2);
            }
            set
            {
                // Each part assignment re-parses the current Address. Setting Street2 and then
                // City makes two complete parse-and-format passes, the second reading the output
                // of the first.
                Address a = new Address(Address);
                a.Street2 = value;
                Address = a.ToString();
            }
        }

        /// <summary>
        /// City part of Address, read and written through the same round trip.
        /// </summary>
        [Bindable(true)]
        public string AddressCity
        {
            get
            {
                return Parse.Address(Address, AddressParts.City);
            }
            set
            {
                // If Address is empty, the Address object is built from that text and only City is
                // filled before formatting.
                Address a = new Address(Address);
                a.City = value;
                Address = a.ToString();
            }
        }

        /// <summary>
        /// State part of Address, read and written through the same round trip.
        /// </summary>
        [Bindable(true)]
        public string AddressState
        {
            get
            {
                return Parse.Address(Address, AddressParts.State);
            }
            set
            {
                Address a = new Address(Address);
                // After formatting, the whole string is reassigned, so a change in how
                // Address.ToString lays out the other parts also changes the stored column.
                a.State = value;
                Address = a.ToString();
            }
        }

        /// <summary>
        /// Postal code part of Address, handled like the other parts.
        /// </summary>
        [Bindable(true)]
        public string AddressPostalCode
        {
            get
            {
                return Parse.Address(Address, AddressParts.PostalCode);
            }
            set
            {
                Address a = new Address(Address);
                // Only PostalCode is replaced; the other members come from parsing the current
                // string.
                a.PostalCode = value;
                Address = a.ToString();
            }
        }

        /// <summary>
        /// Country part of Address, handled like the other parts.
        /// </summary>
        [Bindable(true)]
        public string AddressCountry
        {
            get
            {
                return Parse.Address(Address, AddressParts.Country);
            }
            set
            {
                Address a = new Address(Address);
                a.Country = value;
                // Country edits end with a full Address write like the others, so any listener
                // sees a single "Address" change.
                Address = a.ToString();
            }
        }

		#endregion
		#region Creation

		/// <summary>
		/// Factory that sets exactly the columns declared non-nullable, so a new warehouse starts
		/// with each of them explicitly assigned. The parameter is named _private because private
		/// is a C# keyword.
		/// </summary>
		public static Warehouse CreateWarehouse(Guid id, DateTime modified, string notes, bool _private, bool active, bool useSecondary)
        {
            // Each assignment below goes through the property setters, so every one raises change
            // notifications and runs SetValidValue.
            Warehouse w = new Warehouse();
            // Passing Guid.Empty is not rejected here. The key is stored as given.
            w.ID = id;
            w.Modified = modified;
            // A null notes argument makes the Notes setter throw, so CreateWarehouse fails and
            // returns no warehouse. Pass an empty string when there are no notes.
            w.Notes = notes;
            w.Private = _private;
            w.Active = active;
            w.UseSecondary = useSecondary;
            return w;
        }

		#endregion
		#region Utility

		/// <summary>
		/// Overrides the base hook with an empty body, so calling Refresh on a warehouse changes no
		/// state.
		/// </summary>
		public override void Refresh()
        {
        }

        /// <summary>
        /// Returns Name, so lists and combo boxes show the warehouse name.
        /// </summary>
        public override string ToString()
        {
            // Name is nullable, so this can return null when no name is set.
            return this.Name;
        }

        /// <summary>
        /// Reports every warehouse as valid before saving. Nothing checks Notes for null or any
        /// other field here.
        /// </summary>
        public override ValidationResults Saving()
        {
            return ValidationResults.Valid;
        }

        /// <summary>
        /// Returns the successful result unconditionally; no state is changed after a save.
        /// </summary>
        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }

		#endregion

    }
}
