/*
 * Defines an Entity Framework entity holding one custom field value for a contact product. It is
 * linked both to the owning ContactProduct and to the CustomDataField that defines the field. The
 * Create overloads give a record a fresh ID, link its owner, identify the field by raw ID or by
 * field entity, add the record to the owner's data context and clear the inherited _Updating flag.
 * The overloads that take a value build on those steps and then set Value. Saving accepts every
 * record, so nothing here requires an owner or a field.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Evolution.API
{
	[EdmEntityTypeAttribute(NamespaceName="Callator", Name="ContactProductCustomData")]
	[Serializable()]
	[DataContractAttribute(IsReference=true)]
	public class ContactProductCustomData : CallatorObject, ICallatorObject
	{
		/// <summary>
		/// ContactProductID and CustomDataID are nullable, so a record can exist with neither link
		/// set. Only the Create overloads give it an owner.
		/// </summary>
		private System.Guid _ID;
		private System.DateTime _Modified;
		private Nullable<System.Guid> _ModifiedByID;
		private Nullable<global::System.Guid> _ContactProductID;
		private Nullable<global::System.Guid> _CustomDataID;
		private global::System.String _Value;

        public override void Refresh() { }

        /// <summary>
        /// Performs no checks: a record with no owner, no field and a null value still returns
        /// Valid.
        /// </summary>
        public override ValidationResults Saving()
        {
            return ValidationResults.Valid;
        }

        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }

        /// <summary>
        /// Identifies the field only by its ID, through the CustomDataID setter, which reports the
        /// change; no CustomDataField entity is attached. contactProduct must not be null and must
        /// have a DataContext, because that context receives the record.
        /// </summary>
        public static ContactProductCustomData Create(ContactProduct contactProduct, Guid customDataID)
        {
            ContactProductCustomData record = new ContactProductCustomData();
            record._ID = Database.NewGuid();
            // The owner is linked before the record is added to the context. Through the shared
            // relationship, the record then appears in contactProduct.CustomData.
            record.ContactProduct = contactProduct;
            record.CustomDataID = customDataID;
            contactProduct.DataContext.AddToContactProductCustomDatas(record);
            record._Updating = false;
            return record;
        }

        /// <summary>
        /// Calls the overload above, so Value is assigned after the record is already in the
        /// context and _Updating is cleared. The assignment goes through the setter and raises
        /// change notifications. Null is accepted because Value is nullable.
        /// </summary>
        public static ContactProductCustomData Create(ContactProduct contactProduct, Guid customDataID, string value)
        {
            ContactProductCustomData record = Create(contactProduct, customDataID);
            record.Value = value;
            return record;
        }

        /// <summary>
        /// Links the field entity through the CustomData navigation property instead of setting
        /// CustomDataID. Otherwise it follows the same steps as the ID-based overload.
        /// </summary>
        public static ContactProductCustomData Create(ContactProduct contactProduct, CustomDataField customData)
        {
            ContactProductCustomData record = new ContactProductCustomData();
            record._ID = Database.NewGuid();
            record.ContactProduct = contactProduct;
            record.CustomData = customData;
            contactProduct.DataContext.AddToContactProductCustomDatas(record);
            record._Updating = false;
            return record;
        }

        /// <summary>
        /// Sets the value after the entity-based overload has finished, like the ID-based variant.
        /// </summary>
        public static ContactProductCustomData Create(ContactProduct contactProduct, CustomDataField customData, string value)
        {
            ContactProductCustomData record = Create(contactProduct, customData);
            record.Value = value;
            return record;
        }

		/// <summary>
        /// Create a new ContactProductCustomData object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        public static ContactProductCustomData CreateContactProductCustomData(global::System.Guid id, global::System.DateTime modified)
        {
            // Sets only ID and Modified, through the setters, and adds the record to no context.
            // The owner, field and value stay unset.
            ContactProductCustomData contactProductCustomData = new ContactProductCustomData();
            contactProductCustomData.ID = id;
            contactProductCustomData.Modified = modified;
            return contactProductCustomData;
        }
		#region Properties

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
				// Skips both notifications when the ID is unchanged.
				if (this._ID != value)
				{
                    this.ReportPropertyChanging("ID");
					this._ID = StructuralObject.SetValidValue(value, "ID");
                    this.ReportPropertyChanged("ID");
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
		
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public Nullable<global::System.Guid> ContactProductID
		{
			get
			{
				return this._ContactProductID;
			}
			set
			{
				this.ReportPropertyChanging("ContactProductID");
				this._ContactProductID = StructuralObject.SetValidValue(value, "ContactProductID");
                this.ReportPropertyChanged("ContactProductID");
			}
		}
		
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public Nullable<global::System.Guid> CustomDataID
		{
			get
			{
				return this._CustomDataID;
			}
			set
			{
				this.ReportPropertyChanging("CustomDataID");
				this._CustomDataID = StructuralObject.SetValidValue(value, "CustomDataID");
                this.ReportPropertyChanged("CustomDataID");
			}
		}
		
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public global::System.String Value
		{
			get
			{
				return this._Value;
			}
			set
			{
				this.ReportPropertyChanging("Value");
				// The true argument lets SetValidValue accept null, so a custom value may be
				// stored as null rather than as an empty string.
				this._Value = StructuralObject.SetValidValue(value, true, "Value");
                this.ReportPropertyChanged("Value");
			}
		}

        /// <summary>
        /// Reference to the field definition through
        /// "Callator.FK_MemberProductsCustomData_CustomData"; assigning null clears the link.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_MemberProductsCustomData_CustomData", "CustomDataField")]
        [DataMemberAttribute()]
        public CustomDataField CustomData
		{
			get
			{
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CustomDataField>("Callator.FK_MemberProductsCustomData_CustomData", "CustomDataField").Value;
			}
			set
			{
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CustomDataField>("Callator.FK_MemberProductsCustomData_CustomData", "CustomDataField").Value = value;
			}
		}
		
		/// <summary>
		/// The setter ignores null and otherwise initializes the reference.
		/// </summary>
		[BrowsableAttribute(false)]
		[DataMemberAttribute()]
		public EntityReference<CustomDataField> CustomDataReference
		{
			get
			{
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CustomDataField>("Callator.FK_MemberProductsCustomData_CustomData", "CustomDataField");
			}
			set
			{
				if ((value != null))
				{
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CustomDataField>("Callator.FK_MemberProductsCustomData_CustomData", "CustomDataField", value);
				}
			}
		}

        /// <summary>
        /// The other end of the relationship behind ContactProduct.CustomData. Assigning a product
        /// here places the record in that product's collection.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
		[EdmRelationshipNavigationPropertyAttribute("Callator", "FK_MemberProductsCustomData_MemberProducts", "ContactProduct")]
		[DataMemberAttribute()]
		public ContactProduct ContactProduct
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContactProduct>("Callator.FK_MemberProductsCustomData_MemberProducts", "ContactProduct").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContactProduct>("Callator.FK_MemberProductsCustomData_MemberProducts", "ContactProduct").Value = value;
			}
		}
		
		[BrowsableAttribute(false)]
		[DataMemberAttribute()]
		public EntityReference<ContactProduct> ContactProductReference
		{
			get
			{
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContactProduct>("Callator.FK_MemberProductsCustomData_MemberProducts", "ContactProduct");
			}
			set
			{
				if ((value != null))
				{
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ContactProduct>("Callator.FK_MemberProductsCustomData_MemberProducts", "ContactProduct", value);
				}
			}
		}

        #endregion
    }
}
