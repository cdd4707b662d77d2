/*
 * Entity Framework entity that maps a channel to a company-division sales tax through a descriptor
 * string, with its rules checked in Saving. Scalar properties store their values in private fields
 * and raise ReportPropertyChanging/ReportPropertyChanged so the object context tracks edits.
 * Channel and SalesTax have no fields of their own and are read and written through the
 * relationship manager. One factory builds a map already added to its channel's context; the other
 * only fills scalar values. Saving forbids a catch-all map with an empty descriptor from sitting
 * beside any other map on the same channel.
 */
using System;
using System.Linq;

namespace Evolution.API {
    
    
    /// <summary>
    /// Attributes expose the class to Entity Framework as the Callator ChannelTaxMap type and to
    /// data-contract serialization with reference tracking, so shared objects in a graph are
    /// written once.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Callator", Name="ChannelTaxMap")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public class ChannelTaxMap : CallatorObject, ICallatorObject {
        
        /// <summary>
        /// Entity key, set once by a factory; its setter skips notifications when the value is
        /// unchanged.
        /// </summary>
        private global::System.Guid _ID;
        
        private global::System.DateTime _Modified;
        
        private global::System.Nullable<global::System.Guid> _ModifiedByID;
        
        private global::System.Guid _SalesTaxID;
        
        private global::System.Guid _ChannelID;
        
        private string _Descriptor;
        
        /// <summary>
        /// Nothing needs reloading here, so the override is empty.
        /// </summary>
        public override void Refresh() {
        }
        
        /// <summary>
        /// No post-save work is needed, so this always reports success.
        /// </summary>
        public override UpdateResults Saved() {
            return UpdateResults.Successfull;
        }

        /// <summary>
        /// Errors accumulate through AddError, so a single call can report both a descriptor error
        /// and a missing sales tax, and either one makes the result Invalid.
        /// </summary>
        public override ValidationResults Saving() {
            ValidationResults results = ValidationResults.Valid;
            // Without a related Channel the descriptor rules cannot be checked and only the
            // sales-tax rule applies.
            if (Channel != null) {
                // This map is the catch-all, so it must be the channel's only map: it fails if
                // another map with a different ID has a null Descriptor, or if the channel holds
                // more than one map. For example, a channel with this map and one map for "VISA"
                // has a count of 2 and fails.
                if (Caltanex.Validation.Empty(Descriptor)) {
                    if (Channel.TaxMap.Any(tm => tm.Descriptor == null && tm.ID != ID) || 
							Channel.TaxMap.Count() > 1) {
	                    AddError("Descriptor", "There may be only one tax mapping that maps to (Any), and no other maps may exist.");
	                    results = ValidationResults.Invalid;
	                }    
	            } else if (Channel.TaxMap.Any(tm => Caltanex.Validation.Empty(tm.Descriptor))) {
	            	if (Channel.TaxMap.Any(tm => Caltanex.Validation.Empty(tm.Descriptor) && tm.ID != ID) ||
							Channel.TaxMap.Count() > 1) {
		                AddError("Descriptor", "There may be only one tax mapping that maps to (Any), and no other maps may exist.");
		                results = ValidationResults.Invalid;
		            }
	            }
			}
			// Guid.Empty is how an unselected sales tax shows up, because SalesTaxID is not
			// nullable.
			if (SalesTaxID == Guid.Empty) {
				AddError("SalesTaxID", "Please select a valid sales tax.");
				results = ValidationResults.Invalid;				
			}
			return results;
		}

		/// <summary>
		/// The cast to object lets ?? combine a CompanyDivisionSalesTax with a string. With
		/// Descriptor "VISA" and no SalesTax this gives "VISA =&gt; (None)". A null Descriptor is
		/// concatenated as empty text, giving " =&gt; (None)".
		/// </summary>
		public override string ToString() {
			return Descriptor + " => " + ((object)SalesTax ?? "(None)");
		}

		/// <summary>
        /// Create a new ChannelTaxMap object.
        /// </summary>
        public static ChannelTaxMap CreateChannelTaxMap(Channel channel) {
            // Builds a map that is already added to its channel's context. A null channel throws
            // at channel.DataContext.
            ChannelTaxMap channelTaxMap = new ChannelTaxMap();
            channelTaxMap.ID = Database.NewGuid();
            channelTaxMap.Channel = channel;
            // An empty descriptor makes the new map a catch-all under the Saving rules until a
            // descriptor is entered.
            channelTaxMap.Descriptor = String.Empty;
            channel.DataContext.AddToChannelTaxMaps(channelTaxMap);
            channelTaxMap._Updating = false;
            return channelTaxMap;
        }
        
        /// <summary>
        /// Create a new ChannelTaxMap object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="salesTaxID">Initial value of the SalesTaxID property.</param>
        /// <param name="channelID">Initial value of the ChannelID property.</param>
        public static ChannelTaxMap CreateChannelTaxMap(global::System.Guid id, global::System.DateTime modified, global::System.Guid salesTaxID, global::System.Guid channelID) {
            // Sets scalar values only. The result is not added to any context, has no Channel or
            // SalesTax objects, and its Descriptor stays null.
            ChannelTaxMap channelTaxMap = new ChannelTaxMap();
            channelTaxMap.ID = id;
            channelTaxMap.Modified = modified;
            channelTaxMap.SalesTaxID = salesTaxID;
            channelTaxMap.ChannelID = channelID;
            return channelTaxMap;
        }
        /// <summary>
        /// Key property. The setter reports a change only when the new ID differs, so assigning the
        /// same value leaves the entity's tracked state alone.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
		public global::System.Guid ID {
            get {
                return this._ID;
            }
            set {
                if ((this._ID != value)) {
                    this.ReportPropertyChanging("ID");
                    this._ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ID");
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        
        /// <summary>
        /// Unlike ID, this setter and the scalar setters after it report a change even when the
        /// value is the same.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.DateTime Modified {
            get {
                return this._Modified;
            }
            set {
                this.ReportPropertyChanging("Modified");
                this._Modified = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Modified");
                this.ReportPropertyChanged("Modified");
            }
        }
        
        /// <summary>
        /// Nullable, so no user may be recorded for the last change.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Guid> ModifiedByID {
            get {
                return this._ModifiedByID;
            }
            set {
                this.ReportPropertyChanging("ModifiedByID");
                this._ModifiedByID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ModifiedByID");
                this.ReportPropertyChanged("ModifiedByID");
            }
        }
        
        /// <summary>
        /// Foreign-key value for the sales tax. Saving rejects Guid.Empty here.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Guid SalesTaxID {
            get {
                return this._SalesTaxID;
            }
            set {
                this.ReportPropertyChanging("SalesTaxID");
                this._SalesTaxID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "SalesTaxID");
                this.ReportPropertyChanged("SalesTaxID");
            }
        }
        
        /// <summary>
        /// Foreign-key value for the owning channel, separate from the Channel navigation property.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Guid ChannelID {
            get {
                return this._ChannelID;
            }
            set {
                this.ReportPropertyChanging("ChannelID");
                this._ChannelID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ChannelID");
                this.ReportPropertyChanged("ChannelID");
            }
        }
        
        /// <summary>
        /// Passing true to SetValidValue allows null, so the Descriptor value can be null as well
        /// as empty. Saving treats an empty descriptor as the catch-all.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string Descriptor {
            get {
                return this._Descriptor;
            }
            set {
                this.ReportPropertyChanging("Descriptor");
                this._Descriptor = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "Descriptor");
                this.ReportPropertyChanged("Descriptor");
            }
        }
        
        /// <summary>
        /// XmlIgnore and SoapIgnore keep the Channel object out of XML and SOAP output, while
        /// DataMember still includes it for data-contract serialization.
        /// </summary>
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Callator", "ChannelChannelTaxMap", "Channel")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public Channel Channel {
            get {
                // Value is null when no channel is related or the reference has not been loaded,
                // which makes Saving skip its descriptor checks.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Channel>("Callator.ChannelChannelTaxMap", "Channel").Value;
            }
            set {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Channel>("Callator.ChannelChannelTaxMap", "Channel").Value = value;
            }
        }
        
        /// <summary>
        /// Gives direct access to the EntityReference for loading or inspection. Browsable(false)
        /// hides it from designers.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<Channel> ChannelReference {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Channel>("Callator.ChannelChannelTaxMap", "Channel");
            }
            set {
                // A null assignment is ignored. A non-null reference is bound to this entity
                // through InitializeRelatedReference, as happens during deserialization.
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<Channel>("Callator.ChannelChannelTaxMap", "Channel", value);
                }
            }
        }
        
        /// <summary>
        /// Relationship to the sales tax this map points at, read and written through the
        /// relationship manager in the same way as Channel.
        /// </summary>
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Callator", "CompanyDivisionSalesTaxChannelTaxMap", "CompanyDivisionSalesTax")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
		public CompanyDivisionSalesTax SalesTax {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<CompanyDivisionSalesTax>("Callator.CompanyDivisionSalesTaxChannelTaxMap", "CompanyDivisionSalesTax").Value;
            }
            set {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<CompanyDivisionSalesTax>("Callator.CompanyDivisionSalesTaxChannelTaxMap", "CompanyDivisionSalesTax").Value = value;
            }
        }
       
        /// <summary>
        /// EntityReference for SalesTax. As with ChannelReference, its setter ignores null.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<CompanyDivisionSalesTax> SalesTaxReference {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<CompanyDivisionSalesTax>("Callator.CompanyDivisionSalesTaxChannelTaxMap", "CompanyDivisionSalesTax");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<CompanyDivisionSalesTax>("Callator.CompanyDivisionSalesTaxChannelTaxMap", "CompanyDivisionSalesTax", value);
                }
            }
        }
    }
}
