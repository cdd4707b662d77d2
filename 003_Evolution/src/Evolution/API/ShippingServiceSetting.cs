/*
 * Defines an Entity Framework entity holding one named setting of a shipping service as text: an
 * internal PropertyName, a display FriendlyName, a Value string, an Int16 DataType and a
 * UserEditable flag, keyed by a Guid ID. The static factory fills every required column through
 * the public setters, and each setter reports the change before and after storing the value. Each
 * setting belongs to one ShippingService through the FK_ShippingServiceSettings_ShippingServices
 * association, read and written through the relationship manager; ShippingService.Settings is the
 * other end of that association. The save and refresh overrides perform no work.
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
    [EdmEntityTypeAttribute(NamespaceName="Callator", Name="ShippingServiceSetting")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class ShippingServiceSetting : CallatorObject, ICallatorObject {
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public static ShippingServiceSetting CreateShippingServiceSetting(global::System.Guid id, global::System.DateTime modified, global::System.Int16 dataType, global::System.String friendlyName, global::System.String propertyName, global::System.Boolean userEditable, global::System.String value) {
            // Every string argument must be non-null, since the three string setters reject null;
            // ModifiedByID is left null.
            ShippingServiceSetting shippingServiceSetting = new ShippingServiceSetting();
            shippingServiceSetting.ID = id;
            shippingServiceSetting.Modified = modified;
            shippingServiceSetting.DataType = dataType;
            shippingServiceSetting.FriendlyName = friendlyName;
            shippingServiceSetting.PropertyName = propertyName;
            shippingServiceSetting.UserEditable = userEditable;
            shippingServiceSetting.Value = value;
            return shippingServiceSetting;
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
                // The guard skips notifications when the same Guid is assigned again, so
                // re-setting an unchanged key is silent.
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
                // No equality guard, so assigning the current timestamp still raises both
                // notifications.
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
                // Nullable Guid; null is accepted and is the state the factory leaves behind.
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
        public global::System.Int16 DataType {
            get {
                return _DataType;
            }
            set {
                ReportPropertyChanging("DataType");
                // DataType is a bare Int16 number; this class does no conversion between it and
                // the text in Value.
                _DataType = StructuralObject.SetValidValue(value, "DataType");
                ReportPropertyChanged("DataType");
            }
        }
        private global::System.Int16 _DataType;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String FriendlyName {
            get {
                return _FriendlyName;
            }
            set {
                ReportPropertyChanging("FriendlyName");
                // Non-nullable string: a null assignment throws a ConstraintException and the old
                // text stays, while an empty string is allowed.
                _FriendlyName = StructuralObject.SetValidValue(value, false, "FriendlyName");
                ReportPropertyChanged("FriendlyName");
            }
        }
        private global::System.String _FriendlyName;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String PropertyName {
            get {
                return _PropertyName;
            }
            set {
                ReportPropertyChanging("PropertyName");
                // Same null rejection as FriendlyName; the text is stored verbatim and nothing
                // here checks it against any real property.
                _PropertyName = StructuralObject.SetValidValue(value, false, "PropertyName");
                ReportPropertyChanged("PropertyName");
            }
        }
        private global::System.String _PropertyName;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean UserEditable {
            get {
                return _UserEditable;
            }
            set {
                ReportPropertyChanging("UserEditable");
                // A plain flag column; nothing in this class checks it before Value is changed, so
                // edits through the setter succeed either way.
                _UserEditable = StructuralObject.SetValidValue(value, "UserEditable");
                ReportPropertyChanged("UserEditable");
            }
        }
        private global::System.Boolean _UserEditable;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Value {
            get {
                return _Value;
            }
            set {
                ReportPropertyChanging("Value");
                // Every setting value is held as text; null is rejected here, so a setting with no
                // content must use an empty string.
                _Value = StructuralObject.SetValidValue(value, false, "Value");
                ReportPropertyChanged("Value");
            }
        }
        private global::System.String _Value;

        #endregion
        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_ShippingServiceSettings_ShippingServices", "ShippingServices")]
        public ShippingService ShippingService {
            get {
                // The role name ShippingServices must match the model and the opposite end used by
                // ShippingService.Settings, or the relationship lookup fails at run time; returns
                // null when no service is attached or loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ShippingService>("Callator.FK_ShippingServiceSettings_ShippingServices", "ShippingServices").Value;
            }
            // Assigning a service moves this setting into that service's Settings collection;
            // assigning null removes the link.
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ShippingService>("Callator.FK_ShippingServiceSettings_ShippingServices", "ShippingServices").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ShippingService> ShippingServiceReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ShippingService>("Callator.FK_ShippingServiceSettings_ShippingServices", "ShippingServices");
            }
            set {
                // A null assignment is ignored, so this setter can only initialise the reference,
                // never clear it.
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ShippingService>("Callator.FK_ShippingServiceSettings_ShippingServices", "ShippingServices", value);
                }
            }
        }

        /// <inheritdoc/>
        public override void Refresh()
        {
            // A no-op; the setting reloads nothing itself.
            return;
        }
        #endregion
        /// <inheritdoc/>
        public override ValidationResults Saving()
        {
            // Always returns Valid, so a setting is never blocked from saving by its own values.
            return ValidationResults.Valid;
        }

        /// <inheritdoc/>
        public override UpdateResults Saved()
        {
            // Always reports success; no follow-up runs after a save.
            return UpdateResults.Successfull;
        }
    }
}
