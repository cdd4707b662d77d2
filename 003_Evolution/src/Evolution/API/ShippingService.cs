/*
 * Defines an Entity Framework entity for a shipping service record: a Guid key, a modification
 * timestamp with an optional modifier ID, and two required strings, ServiceName and
 * ServiceObjectType. The static factory sets the required columns through the public setters,
 * which raise ReportPropertyChanging and ReportPropertyChanged around every stored value. Three
 * navigation members reach related entities through the relationship manager: a Settings
 * collection, a ShippingMethods collection and a single CompanyDivision reference. Settings is the
 * opposite end of the association that ShippingServiceSetting.ShippingService navigates. The save
 * and refresh overrides perform no work and report success.
 */
namespace Evolution.API {
    using System;
    using System.ComponentModel;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Callator", Name="ShippingService")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class ShippingService : CallatorObject, ICallatorObject {
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public static ShippingService CreateShippingService(global::System.Guid id, global::System.DateTime modified, global::System.String serviceName, global::System.String serviceObjectType) {
            // ModifiedByID is not a factory parameter and stays null; both strings must be
            // non-null or their setters throw before the object is returned.
            ShippingService shippingService = new ShippingService();
            shippingService.ID = id;
            shippingService.Modified = modified;
            shippingService.ServiceName = serviceName;
            shippingService.ServiceObjectType = serviceObjectType;
            return shippingService;
        }
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid ID {
            get {
                return _ID;
            }
            set {
                // Assigning the key the entity already holds is skipped without any change
                // notification.
                if (_ID != value) {
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Guid _ID;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime Modified {
            get {
                return _Modified;
            }
            set {
                // Modified has no equality guard, so each assignment raises notifications even
                // with an identical timestamp.
                ReportPropertyChanging("Modified");
                _Modified = StructuralObject.SetValidValue(value, "Modified");
                ReportPropertyChanged("Modified");
            }
        }
        private global::System.DateTime _Modified;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> ModifiedByID {
            get {
                return _ModifiedByID;
            }
            set {
                // Nullable Guid, so null is a legal value; new rows built by the factory leave it
                // null.
                ReportPropertyChanging("ModifiedByID");
                _ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
                ReportPropertyChanged("ModifiedByID");
            }
        }
        private Nullable<global::System.Guid> _ModifiedByID;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String ServiceName {
            get {
                return _ServiceName;
            }
            set {
                ReportPropertyChanging("ServiceName");
                // The false argument marks the column as non-nullable, so assigning null throws a
                // ConstraintException and leaves the old value in place; an empty string is still
                // accepted.
                _ServiceName = StructuralObject.SetValidValue(value, false, "ServiceName");
                ReportPropertyChanged("ServiceName");
            }
        }
        private global::System.String _ServiceName;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String ServiceObjectType {
            get {
                return _ServiceObjectType;
            }
            set {
                ReportPropertyChanging("ServiceObjectType");
                // Held as plain text like ServiceName, with the same null rejection; this class
                // never interprets the string.
                _ServiceObjectType = StructuralObject.SetValidValue(value, false, "ServiceObjectType");
                ReportPropertyChanged("ServiceObjectType");
            }
        }
        private global::System.String _ServiceObjectType;

        #endregion
        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_ShippingServiceSettings_ShippingServices", "ShippingServiceSettings")]
        public EntityCollection<ShippingServiceSetting> Settings {
            get {
                // Returns the live collection for the FK_ShippingServiceSettings_ShippingServices
                // association; adding or removing settings through it changes which settings point
                // at this service.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ShippingServiceSetting>("Callator.FK_ShippingServiceSettings_ShippingServices", "ShippingServiceSettings");
            }
            set {
                // A null assignment is ignored, so the collection can only be initialised here,
                // never cleared through this setter.
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ShippingServiceSetting>("Callator.FK_ShippingServiceSettings_ShippingServices", "ShippingServiceSettings", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "ShippingServiceShippingMethod", "ShippingMethod")]
        public EntityCollection<ShippingMethod> ShippingMethods {
            get {
                // Uses a different association from Settings, ShippingServiceShippingMethod, with
                // ShippingMethod as the target role; the string pair must match the model or the
                // lookup fails at run time.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ShippingMethod>("Callator.ShippingServiceShippingMethod", "ShippingMethod");
            }
            set {
                // As with Settings, null is skipped; a non-null collection is wired into the
                // relationship manager.
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ShippingMethod>("Callator.ShippingServiceShippingMethod", "ShippingMethod", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "CompanyDivisionShippingService", "CompanyDivision")]
        public CompanyDivision CompanyDivision {
            get {
                // Returns the related CompanyDivision, or null when none is attached or it has not
                // been loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivision>("Callator.CompanyDivisionShippingService", "CompanyDivision").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivision>("Callator.CompanyDivisionShippingService", "CompanyDivision").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<CompanyDivision> CompanyDivisionReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivision>("Callator.CompanyDivisionShippingService", "CompanyDivision");
            }
            set {
                // Only a non-null EntityReference is initialised; null leaves the existing
                // reference untouched.
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CompanyDivision>("Callator.CompanyDivisionShippingService", "CompanyDivision", value);
                }
            }
        }

        /// <inheritdoc/>
        public override void Refresh()
        {
            // A no-op; nothing is reloaded for this entity.
            return;
        }
        #endregion
        /// <inheritdoc/>
        public override ValidationResults Saving()
        {
            // Returns Valid in every case, so no column values can stop a save at this level.
            return ValidationResults.Valid;
        }

        /// <inheritdoc/>
        public override UpdateResults Saved()
        {
            // Always reports success; no follow-up work runs after a save.
            return UpdateResults.Successfull;
        }
    }
}
