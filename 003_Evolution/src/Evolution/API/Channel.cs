/*
 * Describes a channel entity in the "Callator" Entity Framework model. Scalar properties wrap
 * backing fields and report every change to the change tracker. Navigation properties reach
 * settings, maps, products, logs, the owning company division and a referral contact through the
 * relationship manager. A channel is normally built with the context-aware CreateChannel, which
 * adds it to the given container and then clears _Updating so that later ChannelType assignments
 * raise ChannelTypeChanged. Before persisting, the Saving hook checks name, type and default
 * warehouse and records a per-field error for each one that is missing.
 */
namespace Evolution.API
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    
    [EdmEntityTypeAttribute(NamespaceName="Callator", Name="Channel")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class Channel : CallatorObject, ICallatorObject
    {
        /// <summary>
        /// Raised after the ChannelType setter has stored and reported its value, so handlers read
        /// the new type. The setter has no equality check, so the event also fires when the current
        /// type is assigned again.
        /// </summary>
        public event EventHandler<EventArgs> ChannelTypeChanged;
        /// <summary>
        /// Returns early while _Updating is true, so ChannelType assignments made in that state
        /// reach no handler. The null test skips the call when nobody has subscribed.
        /// </summary>
        private void OnChannelTypeChanged()
        {
            if (_Updating) return;
            if (ChannelTypeChanged != null)
                ChannelTypeChanged(this, EventArgs.Empty);
        }
    
        public override void Refresh()
        {
            
        }
    
        /// <summary>
        /// Post-save hook that returns UpdateResults.Successfull unconditionally, so nothing
        /// further runs for a channel after a save.
        /// </summary>
        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }
    
        /// <summary>
        /// Runs every check instead of stopping at the first failure, so the caller gets all field
        /// errors at once through AddError. For example, a channel with an empty name and no type
        /// gets two errors, Name and ChannelType, and returns Invalid; the warehouse check is not
        /// reached because it sits in the else branch.
        /// </summary>
        public override ValidationResults Saving()
        {
    		ValidationResults result = ValidationResults.Valid;
    
    		// Caltanex.Validation.Empty decides what counts as missing. Each failure is keyed by
    		// the property name it concerns, so errors can be matched back to fields.
    		if (Caltanex.Validation.Empty(this.Name))
    		{
    			this.AddError("Name", "Please enter a name for the channel.");
    			result = ValidationResults.Invalid;
    		}
    
    		// Reads the backing field rather than the getter; both yield the same value.
    		if (Caltanex.Validation.Empty(this._ChannelType))
    		{
    			this.AddError("ChannelType", "Please select the type of channel.");
    			result = ValidationResults.Invalid;
    		}
    		else
    		{
    			// The default warehouse is required only once a type is present. A named, typed
    			// channel without DefaultWarehouseID ends with exactly one error, on
    			// DefaultWarehouseID.
    			if (!DefaultWarehouseID.HasValue)
    			{
    				this.AddError("DefaultWarehouseID", "Please select a default warehouse for inventory.");
    				result = ValidationResults.Invalid;
    			}
    		}
    
        	return result;
        }
        /// <summary>
        /// Factory for channels that belong to a container: it assigns a fresh key from
        /// Database.NewGuid, fills the required fields, adds the entity to the container's Channels
        /// set and returns it. ChannelType and DefaultWarehouseID are left unassigned and are among
        /// the values Saving checks, so a caller must set them before saving.
        /// </summary>
        public static Channel CreateChannel(CallatorContainer DataContext, System.Guid CompanyDivisionID)
        {
            Channel channel = new Channel();
            // Writes the key field directly, so no change notification is reported; at this point
            // the entity has not yet been added to the container.
            channel._ID = Database.NewGuid();
            // Initialize non-nullable properties with defaults or passed in values.
            channel.Name = String.Empty;
    		// The division key goes straight into its backing field. Name, just above, goes
    		// through its setter, which rejects null for this non-nullable property, so an empty
    		// string is used instead of the default null.
    		channel._CompanyDivisionID = CompanyDivisionID;
            // Adds the channel to the container's Channels set, so it is inserted when that
            // container saves changes.
            DataContext.AddToChannels(channel);
    
            // Cleared only after all fields and the container registration are in place, so
            // OnChannelTypeChanged delivers ChannelTypeChanged from here on.
            channel._Updating = false;
            return channel;
       }
        /// <summary>
        /// Create a new Channel object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="companyDivisionID">Initial value of the CompanyDivisionID property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="channelType">Initial ChannelType property.</param>
        public static Channel CreateChannel(global::System.Guid id, global::System.DateTime modified, global::System.Guid companyDivisionID, global::System.String name, global::System.String channelType)
        {
            // Plain initialiser that neither adds the entity to any container nor touches
            // _Updating. Every value passes through its property setter, so change notifications
            // fire and the ChannelType assignment calls OnChannelTypeChanged. Those setters reject
            // a null name or channelType.
            Channel channel = new Channel();
            channel.ID = id;
            channel.Modified = modified;
            channel.CompanyDivisionID = companyDivisionID;
            channel.Name = name;
            channel.ChannelType = channelType;
            return channel;
        }

        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // The key is the only scalar guarded by an equality check, so assigning the same
                // ID again reports nothing. The other setters report changing and changed even for
                // an unchanged value.
                if (_ID != value)
                {
                    this.ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Guid _ID = default(global::System.Guid);
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.DateTime Modified
        {
            get
            {
                return _Modified;
            }
            set
            {
                this.ReportPropertyChanging("Modified");
                _Modified = StructuralObject.SetValidValue(value, "Modified");
                this.ReportPropertyChanged("Modified");
            }
        }
        private global::System.DateTime _Modified = default(global::System.DateTime);
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Guid> ModifiedByID
        {
            get
            {
                return _ModifiedByID;
            }
            set
            {
                this.ReportPropertyChanging("ModifiedByID");
                _ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
                this.ReportPropertyChanged("ModifiedByID");
            }
        }
        private Nullable<global::System.Guid> _ModifiedByID = default(Nullable<global::System.Guid>);
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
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
        private global::System.Guid _CompanyDivisionID = default(global::System.Guid);
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                this.ReportPropertyChanging("Name");
                // The false argument marks the string as non-nullable, so SetValidValue throws a
                // constraint exception on null instead of storing it.
                _Name = StructuralObject.SetValidValue(value, false, "Name");
                this.ReportPropertyChanged("Name");
            }
        }
        private string _Name = default(global::System.String);
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> LastImportSalesOrders
        {
            get
            {
                return _LastImportSalesOrders;
            }
            set
            {
                this.ReportPropertyChanging("LastImportSalesOrders");
                _LastImportSalesOrders = StructuralObject.SetValidValue(value, "LastImportSalesOrders");
                this.ReportPropertyChanged("LastImportSalesOrders");
            }
        }
        private Nullable<global::System.DateTime> _LastImportSalesOrders = default(Nullable<global::System.DateTime>);
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> LastUpdateSalesOrders
        {
            get
            {
                return _LastUpdateSalesOrders;
            }
            set
            {
                this.ReportPropertyChanging("LastUpdateSalesOrders");
                _LastUpdateSalesOrders = StructuralObject.SetValidValue(value, "LastUpdateSalesOrders");
                this.ReportPropertyChanged("LastUpdateSalesOrders");
            }
        }
        private Nullable<global::System.DateTime> _LastUpdateSalesOrders = default(Nullable<global::System.DateTime>);
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> LastUpdateProducts
        {
            get
            {
                return _LastUpdateProducts;
            }
            set
            {
                this.ReportPropertyChanging("LastUpdateProducts");
                _LastUpdateProducts = StructuralObject.SetValidValue(value, "LastUpdateProducts");
                this.ReportPropertyChanged("LastUpdateProducts");
            }
        }
        private Nullable<global::System.DateTime> _LastUpdateProducts = default(Nullable<global::System.DateTime>);
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> LastImportContacts
        {
            get
            {
                return _LastImportContacts;
            }
            set
            {
                this.ReportPropertyChanging("LastImportContacts");
                _LastImportContacts = StructuralObject.SetValidValue(value, "LastImportContacts");
                this.ReportPropertyChanged("LastImportContacts");
            }
        }
        private Nullable<global::System.DateTime> _LastImportContacts = default(Nullable<global::System.DateTime>);
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String ChannelType
        {
            get
            {
                return _ChannelType;
            }
            set
            {
                this.ReportPropertyChanging("ChannelType");
                // Null is rejected here, but an empty string passes and is left for Saving to
                // check.
                _ChannelType = StructuralObject.SetValidValue(value, false, "ChannelType");
                this.ReportPropertyChanged("ChannelType");
                // Called after the changed notification so handlers see the stored value; it runs
                // on every assignment, including a repeat of the current type.
                this.OnChannelTypeChanged();
            }
        }
        private string _ChannelType = default(global::System.String);
    
        /// <summary>
        /// Nullable in the model, but Saving requires it whenever a channel type is set.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Guid> DefaultWarehouseID
        {
            get
            {
                return _DefaultWarehouseID;
            }
            set
            {
                this.ReportPropertyChanging("DefaultWarehouseID");
                _DefaultWarehouseID = StructuralObject.SetValidValue(value, "DefaultWarehouseID");
                this.ReportPropertyChanged("DefaultWarehouseID");
            }
        }
        private Nullable<global::System.Guid> _DefaultWarehouseID = default(Nullable<global::System.Guid>);
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> LastUpdateInventory
        {
            get
            {
                return _LastUpdateInventory;
            }
            set
            {
                this.ReportPropertyChanging("LastUpdateInventory");
                _LastUpdateInventory = StructuralObject.SetValidValue(value, "LastUpdateInventory");
                this.ReportPropertyChanged("LastUpdateInventory");
            }
        }
        private Nullable<global::System.DateTime> _LastUpdateInventory = default(Nullable<global::System.DateTime>);
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> SyncInterval
        {
            get
            {
                return _SyncInterval;
            }
            set
            {
                this.ReportPropertyChanging("SyncInterval");
                _SyncInterval = StructuralObject.SetValidValue(value, "SyncInterval");
                this.ReportPropertyChanged("SyncInterval");
            }
        }
        private Nullable<global::System.Int32> _SyncInterval = default(Nullable<global::System.Int32>);
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Guid> DefaultOrderReferralContactID
        {
            get
            {
                return _DefaultOrderReferralContactID;
            }
            set
            {
                this.ReportPropertyChanging("DefaultOrderReferralContactID");
                _DefaultOrderReferralContactID = StructuralObject.SetValidValue(value, "DefaultOrderReferralContactID");
                this.ReportPropertyChanged("DefaultOrderReferralContactID");
            }
        }
        private Nullable<global::System.Guid> _DefaultOrderReferralContactID = default(Nullable<global::System.Guid>);

        #region Navigation Properties
    
        /// <summary>
        /// XmlIgnore and SoapIgnore keep navigation properties like this one out of XML and SOAP
        /// serialization. DataMember still includes them in data-contract serialization, where
        /// IsReference on the class keeps shared and cyclic references intact.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "ChannelChannelSetting", "ChannelSetting")]
        public EntityCollection<ChannelSetting> Settings
        {
            get
            {
                // The relationship and role names are plain strings and must match the association
                // in the Callator model exactly; a mismatch surfaces only at runtime.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ChannelSetting>("Callator.ChannelChannelSetting", "ChannelSetting");
            }
            set
            {
                // A null assignment is ignored, so this setter cannot detach the collection.
                // InitializeRelatedCollection wires in a collection supplied from outside, such as
                // one produced by deserialization.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ChannelSetting>("Callator.ChannelChannelSetting", "ChannelSetting", value);
                }
            }
        }
        /// <summary>
        /// Reading returns the Value of the related reference, which is null when no division is
        /// loaded or related. Assigning sets that Value, and unlike the collection setters a null
        /// is passed through.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "CompanyDivisionChannel", "CompanyDivision")]
        public CompanyDivision CompanyDivision
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivision>("Callator.CompanyDivisionChannel", "CompanyDivision").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivision>("Callator.CompanyDivisionChannel", "CompanyDivision").Value = value;
            }
        }
        /// <summary>
        /// Exposes the EntityReference itself, so callers can check IsLoaded or call Load.
        /// Browsable(false) hides it from property grids, and its setter ignores null in the same
        /// way as the collection setters.
        /// </summary>
        [DataMember()]
        [Browsable(false)]
        public EntityReference<CompanyDivision> CompanyDivisionReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivision>("Callator.CompanyDivisionChannel", "CompanyDivision");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CompanyDivision>("Callator.CompanyDivisionChannel", "CompanyDivision", value);
                }
            }
        }
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "ChannelChannelShippingMap", "ChannelShippingMap")]
        public EntityCollection<ChannelShippingMap> ShippingMap
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ChannelShippingMap>("Callator.ChannelChannelShippingMap", "ChannelShippingMap");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ChannelShippingMap>("Callator.ChannelChannelShippingMap", "ChannelShippingMap", value);
                }
            }
        }
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "ChannelChannelPaymentMap", "ChannelPaymentMap")]
        public EntityCollection<ChannelPaymentMap> PaymentMap
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ChannelPaymentMap>("Callator.ChannelChannelPaymentMap", "ChannelPaymentMap");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ChannelPaymentMap>("Callator.ChannelChannelPaymentMap", "ChannelPaymentMap", value);
                }
            }
        }
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "ChannelChannelLog", "ChannelLog")]
        public EntityCollection<ChannelLog> Logs
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ChannelLog>("Callator.ChannelChannelLog", "ChannelLog");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ChannelLog>("Callator.ChannelChannelLog", "ChannelLog", value);
                }
            }
        }
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "ChannelChannelProduct", "ChannelProduct")]
        public EntityCollection<ChannelProduct> Products
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ChannelProduct>("Callator.ChannelChannelProduct", "ChannelProduct");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ChannelProduct>("Callator.ChannelChannelProduct", "ChannelProduct", value);
                }
            }
        }
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "ChannelChannelTaxMap", "ChannelTaxMap")]
        public EntityCollection<ChannelTaxMap> TaxMap
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ChannelTaxMap>("Callator.ChannelChannelTaxMap", "ChannelTaxMap");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ChannelTaxMap>("Callator.ChannelChannelTaxMap", "ChannelTaxMap", value);
                }
            }
        }
        /// <summary>
        /// Works like CompanyDivision, over the ContactChannel association with role Contact.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "ContactChannel", "Contact")]
        public Contact DefaultOrderReferralContact
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("Callator.ContactChannel", "Contact").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("Callator.ContactChannel", "Contact").Value = value;
            }
        }
        [DataMember()]
        [Browsable(false)]
        public EntityReference<Contact> DefaultOrderReferralContactReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("Callator.ContactChannel", "Contact");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Contact>("Callator.ContactChannel", "Contact", value);
                }
            }
        }
        /// <summary>
        /// The association name follows an FK_ pattern, unlike the other names here; keep the
        /// string exactly as the model defines it.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_ChannelPricingMap_Channels", "ChannelPricingMap")]
        public EntityCollection<ChannelPricingMap> ChannelPricingMaps
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ChannelPricingMap>("Callator.FK_ChannelPricingMap_Channels", "ChannelPricingMap");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ChannelPricingMap>("Callator.FK_ChannelPricingMap_Channels", "ChannelPricingMap", value);
                }
            }
        }

        #endregion
    }
    
}
