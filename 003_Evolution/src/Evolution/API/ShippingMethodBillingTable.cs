/*
 * Defines an Entity Framework entity for one row of a shipping method's billing table: a weight
 * band from WeightBottom to WeightTop, two decimal amounts (Cost and EndUserCost), a byte Location
 * and an optional Name, keyed by a Guid ID. The static factory fills every non-nullable column
 * through the public setters, so construction follows the same change-notification path as later
 * edits. Each scalar setter wraps the assignment in ReportPropertyChanging and
 * ReportPropertyChanged. The ShippingMethod pair reads and writes this row's end of the
 * FK_ShippingMethodBillingTables_ShippingMethods association through the relationship manager. The
 * save and refresh hooks accept every state without checks.
 */
namespace Evolution.API {
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Callator", Name="ShippingMethodBillingTable")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class ShippingMethodBillingTable : CallatorObject, ICallatorObject {
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public static ShippingMethodBillingTable CreateShippingMethodBillingTable(global::System.Guid id, global::System.DateTime modified, global::System.Guid shipmentMethodID, global::System.Decimal endUserCost, global::System.Single weightBottom, global::System.Single weightTop, global::System.Decimal cost, global::System.Byte location) {
            // The nullable columns ModifiedByID and Name are not parameters, so a factory-built
            // row keeps them null until they are set separately.
            ShippingMethodBillingTable shippingMethodBillingTable = new ShippingMethodBillingTable();
            // On a fresh object _ID already holds Guid.Empty, so passing Guid.Empty here skips the
            // setter body and raises no notifications.
            shippingMethodBillingTable.ID = id;
            shippingMethodBillingTable.Modified = modified;
            shippingMethodBillingTable.ShipmentMethodID = shipmentMethodID;
            shippingMethodBillingTable.EndUserCost = endUserCost;
            // The two weight bounds are stored exactly as given; this class enforces no ordering
            // between them.
            shippingMethodBillingTable.WeightBottom = weightBottom;
            shippingMethodBillingTable.WeightTop = weightTop;
            shippingMethodBillingTable.Cost = cost;
            shippingMethodBillingTable.Location = location;
            return shippingMethodBillingTable;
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
                // The equality guard means assigning the key it already holds raises no Changing
                // or Changed notification at all; only a different Guid goes through the full
                // path.
                if (_ID != value) {
                    ReportPropertyChanging("ID");
                    // For a non-nullable value type SetValidValue hands the value back unchanged;
                    // the property name is passed for error reporting.
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }
        /// <summary>
        /// Backing store for the entity key; Guid.Empty until a value is assigned.
        /// </summary>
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
                // Unlike ID there is no equality guard, so every assignment raises both
                // notifications, even when the timestamp is unchanged.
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
                ReportPropertyChanging("ModifiedByID");
                // Nullable column, so null passes through; the factory never sets it, leaving it
                // null on new rows.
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
        public global::System.Guid ShipmentMethodID {
            get {
                return _ShipmentMethodID;
            }
            set {
                ReportPropertyChanging("ShipmentMethodID");
                // Stores the foreign-key Guid as a plain scalar; nothing in this setter touches
                // the ShippingMethod navigation property below.
                _ShipmentMethodID = StructuralObject.SetValidValue(value, "ShipmentMethodID");
                ReportPropertyChanged("ShipmentMethodID");
            }
        }
        private global::System.Guid _ShipmentMethodID;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal EndUserCost {
            get {
                return _EndUserCost;
            }
            set {
                ReportPropertyChanging("EndUserCost");
                // EndUserCost and Cost are independent columns; nothing here derives one from the
                // other.
                _EndUserCost = StructuralObject.SetValidValue(value, "EndUserCost");
                ReportPropertyChanged("EndUserCost");
            }
        }
        private global::System.Decimal _EndUserCost;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Single WeightBottom {
            get {
                return _WeightBottom;
            }
            set {
                ReportPropertyChanging("WeightBottom");
                // Single-precision weights carry about seven significant digits, so a bound such
                // as 0.1 is held only approximately.
                _WeightBottom = StructuralObject.SetValidValue(value, "WeightBottom");
                ReportPropertyChanged("WeightBottom");
            }
        }
        private global::System.Single _WeightBottom;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Single WeightTop {
            get {
                return _WeightTop;
            }
            set {
                ReportPropertyChanging("WeightTop");
                _WeightTop = StructuralObject.SetValidValue(value, "WeightTop");
                ReportPropertyChanged("WeightTop");
            }
        }
        private global::System.Single _WeightTop;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal Cost {
            get {
                return _Cost;
            }
            set {
                ReportPropertyChanging("Cost");
                _Cost = StructuralObject.SetValidValue(value, "Cost");
                ReportPropertyChanged("Cost");
            }
        }
        private global::System.Decimal _Cost;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Byte Location {
            get {
                return _Location;
            }
            set {
                ReportPropertyChanging("Location");
                // A byte column, so only values 0 to 255 fit; the class attaches no meaning to any
                // particular value.
                _Location = StructuralObject.SetValidValue(value, "Location");
                ReportPropertyChanged("Location");
            }
        }
        private global::System.Byte _Location;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Name {
            get {
                return _Name;
            }
            set {
                ReportPropertyChanging("Name");
                // The true argument marks the string as nullable, so null is accepted; the
                // non-nullable string columns in this namespace pass false instead.
                _Name = StructuralObject.SetValidValue(value, true, "Name");
                ReportPropertyChanged("Name");
            }
        }
        private global::System.String _Name;

        #endregion
        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_ShippingMethodBillingTables_ShippingMethods", "ShippingMethod")]
        public ShippingMethod ShippingMethod {
            get {
                // Returns the related ShippingMethod, or null when none is attached or it has not
                // been loaded into the context.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ShippingMethod>("Callator.FK_ShippingMethodBillingTables_ShippingMethods", "ShippingMethod").Value;
            }
            // Assigning through Value replaces this end of the association; assigning null removes
            // the relationship.
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ShippingMethod>("Callator.FK_ShippingMethodBillingTables_ShippingMethods", "ShippingMethod").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ShippingMethod> ShippingMethodReference {
            get {
                // The relationship and role names must match the model's association exactly, as
                // ShippingMethod uses them; any mismatch makes the lookup fail at run time.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ShippingMethod>("Callator.FK_ShippingMethodBillingTables_ShippingMethods", "ShippingMethod");
            }
            set {
                // A null assignment is ignored, so this setter cannot clear the reference; only a
                // non-null EntityReference is wired in.
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ShippingMethod>("Callator.FK_ShippingMethodBillingTables_ShippingMethods", "ShippingMethod", value);
                }
            }
        }

        /// <inheritdoc/>
        public override void Refresh()
        {
            // A no-op: this entity reloads nothing of its own when asked to refresh.
            return;
        }
        #endregion
        /// <inheritdoc/>
        public override UpdateResults Saved()
        {
            // Reports success unconditionally, so this type adds no post-save work and no failure
            // path.
            return UpdateResults.Successfull;
        }

        /// <inheritdoc/>
        public override ValidationResults Saving()
        {
            // Always returns Valid, so this type never blocks a save, whatever its column values
            // are.
            return ValidationResults.Valid;
        }

        /// <inheritdoc/>
        public override string ToString()
        {
            // Name is nullable, so this returns null for a row that has no name.
            return this.Name;
        }
    }
}
