/*
 * An Entity Framework entity that records how much of one inventory location's stock is assigned
 * to one shipment manifest. The save hooks inherited from CallatorObject act only through Saving:
 * it rejects a quantity larger than the location holds, but only when the manifest's shipment
 * carries a sales order. Saved and Refresh do nothing. One factory links a new row to a manifest
 * and registers it in that manifest's data context. The other only fills in scalar key values.
 * Scalar setters report changes to the change tracker, and the navigation properties read and
 * write through the relationship manager by relationship name.
 */
namespace Evolution.API
{
    /// <summary>
    /// Maps the class to the Callator model's entity type. IsReference = true makes the data
    /// contract serializer keep object identity, so the two-way links to the manifest and location
    /// serialize without endless recursion.
    /// </summary>
    [System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName = "Callator", Name = "ShipmentManifestInventoryLocation")]
    [System.Serializable()]
    [System.Runtime.Serialization.DataContractAttribute(IsReference = true)]
    public class ShipmentManifestInventoryLocation : CallatorObject, ICallatorObject
    {

        /// <summary>
        /// Does no work, so calling Refresh leaves every property value as it is.
        /// </summary>
        public override void Refresh()
        {
            // Do Nothing
        }

        /// <summary>
        /// Has no after-save work and reports success every time.
        /// </summary>
        public override UpdateResults Saved()
        {

            return UpdateResults.Successfull;

        }

        /// <summary>
        /// Runs before a save. Returns Invalid and records an error against Quantity when the check
        /// fails. Needs ShipmentManifest and its Shipment to be reachable, or this throws a
        /// NullReferenceException. InventoryLocation is only read when the shipment has a sales
        /// order.
        /// </summary>
        public override ValidationResults Saving()
        {

            // Starts as Valid, so rows with no sales order on the shipment always pass.
            ValidationResults result = ValidationResults.Valid;

            // Ensures if is an Order Attached to Shipment Manifest that there is enough Quantity first
            if (ShipmentManifest.Shipment.SalesOrderID.HasValue)
            {

                // Compares against the location's current quantity on its own, without subtracting
                // other manifest rows that draw on the same location. For example, a location
                // holding 5.0 and a request of 7.5 fails. A request of exactly 5.0 passes, because
                // the test is strictly less-than.
                if (InventoryLocation.Quantity < this.Quantity)
                {

                    // The error is keyed by the property name "Quantity", so it attaches to that
                    // field and not to the whole entity.
                    AddError("Quantity", "Please ensure that there is enough quantity in the location selected before continuing.");

                    result = ValidationResults.Invalid;

                }

            }

            // The error is recorded before returning, so callers can read it when they see
            // Invalid.
            return result;

        }

        /// <summary>
        /// Create a new ShipmentManifestInventoryLocation object.
        /// </summary>
        public static ShipmentManifestInventoryLocation CreateShipmentManifestInventoryLocation(ShipmentManifest sm)
        {
            // Requires a non-null manifest that has a DataContext. The manifest link is set before
            // the entity is added to the context, so the relationship already exists when the
            // context starts tracking the new row.
            ShipmentManifestInventoryLocation newShipmentManifestInventoryLocation = new ShipmentManifestInventoryLocation();

            newShipmentManifestInventoryLocation.ShipmentManifest = sm;

            // Set default
            newShipmentManifestInventoryLocation.Quantity = 0.0;

            // Adds the row to the manifest's own context, so it is inserted by that context's next
            // save together with the manifest.
            sm.DataContext.AddToShipmentManifestInventoryLocations(newShipmentManifestInventoryLocation);

            // _Updating is cleared only after the defaults and the context registration are done.
            newShipmentManifestInventoryLocation._Updating = false;

            return newShipmentManifestInventoryLocation;
        }

        /// <summary>
        /// Create a new ShipmentManifestInventoryLocation object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="shipmentManifestID">Initial value of the ShipmentManifestID property.</param>
        /// <param name="inventoryLocationID">Initial value of the InventoryLocationID property.</param>
        /// <param name="quantity">Initial value of the Quantity property.</param>
        public static ShipmentManifestInventoryLocation CreateShipmentManifestInventoryLocation(global::System.Guid id, global::System.DateTime modified, global::System.Guid shipmentManifestID, global::System.Guid inventoryLocationID, global::System.Double quantity)
        {
            // Sets only the foreign key IDs, not the navigation properties. The entity is not
            // added to any context, and ModifiedByID stays null.
            ShipmentManifestInventoryLocation shipmentManifestInventoryLocation = new ShipmentManifestInventoryLocation();
            shipmentManifestInventoryLocation.ID = id;
            shipmentManifestInventoryLocation.Modified = modified;
            shipmentManifestInventoryLocation.ShipmentManifestID = shipmentManifestID;
            shipmentManifestInventoryLocation.InventoryLocationID = inventoryLocationID;
            shipmentManifestInventoryLocation.Quantity = quantity;
            return shipmentManifestInventoryLocation;
        }
        #region Primitive Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                // Only the key setter skips unchanged values. Every other setter reports a change
                // on every assignment, even when the value is the same.
                if (this._ID != value)
                {
                    // Changing is reported before the field is written and Changed after it, so
                    // the change tracker sees both the old and the new value.
                    this.ReportPropertyChanging("ID");
                    this._ID = System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ID");
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        /// <summary>No Metadata Documentation available.</summary>
        private global::System.Guid _ID;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime Modified
        {
            get
            {
                return this._Modified;
            }
            set
            {
                this.ReportPropertyChanging("Modified");
                this._Modified = System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Modified");
                this.ReportPropertyChanged("Modified");
            }
        }
        /// <summary>No Metadata Documentation available.</summary>
        private global::System.DateTime _Modified;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> ModifiedByID
        {
            get
            {
                return this._ModifiedByID;
            }
            // ModifiedByID is the only nullable scalar here. Assigning null is allowed and is kept
            // as null.
            set
            {
                this.ReportPropertyChanging("ModifiedByID");
                this._ModifiedByID = System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ModifiedByID");
                this.ReportPropertyChanged("ModifiedByID");
            }
        }
        /// <summary>No Metadata Documentation available.</summary>
        private global::System.Nullable<global::System.Guid> _ModifiedByID;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid ShipmentManifestID
        {
            get
            {
                return this._ShipmentManifestID;
            }
            set
            {
                this.ReportPropertyChanging("ShipmentManifestID");
                this._ShipmentManifestID = System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ShipmentManifestID");
                this.ReportPropertyChanged("ShipmentManifestID");
            }
        }
        /// <summary>No Metadata Documentation available.</summary>
        private global::System.Guid _ShipmentManifestID;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid InventoryLocationID
        {
            get
            {
                return this._InventoryLocationID;
            }
            set
            {
                this.ReportPropertyChanging("InventoryLocationID");
                this._InventoryLocationID = System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "InventoryLocationID");
                this.ReportPropertyChanged("InventoryLocationID");
            }
        }
        /// <summary>No Metadata Documentation available.</summary>
        private global::System.Guid _InventoryLocationID;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Double Quantity
        {
            get
            {
                return this._Quantity;
            }
            // There is no range check here: negative or zero quantities are stored as given. Only
            // Saving compares Quantity, and only against the location's stock.
            set
            {
                this.ReportPropertyChanging("Quantity");
                this._Quantity = System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Quantity");
                this.ReportPropertyChanged("Quantity");
            }
        }
        /// <summary>No Metadata Documentation available.</summary>
        private global::System.Double _Quantity;

        #endregion
        #region Navigation Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Callator", "FK_ShipmentManifestInventoryLocations_InventoryLocations", "InventoryLocation")]
        [System.Xml.Serialization.SoapIgnore()]
        public InventoryLocation InventoryLocation
        {
            get
            {
                // Returns the related InventoryLocation that the relationship manager currently
                // holds through the named foreign key relationship. Saving reads it, so it must be
                // loaded before a save for a sales order.
                return ((System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<InventoryLocation>("Callator.FK_ShipmentManifestInventoryLocations_InventoryLocations", "InventoryLocation").Value;
            }
            set
            {
                ((System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<InventoryLocation>("Callator.FK_ShipmentManifestInventoryLocations_InventoryLocations", "InventoryLocation").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Data.Objects.DataClasses.EntityReference<InventoryLocation> InventoryLocationReference
        {
            get
            {
                // Exposes the reference object itself, so callers can load or inspect the
                // relationship instead of only reading the entity.
                return ((System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<InventoryLocation>("Callator.FK_ShipmentManifestInventoryLocations_InventoryLocations", "InventoryLocation");
            }
            set
            {
                // A null assignment is ignored and the existing reference stays in place. A
                // non-null value is attached with InitializeRelatedReference rather than by
                // setting Value.
                if ((value != null))
                {
                    ((System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<InventoryLocation>("Callator.FK_ShipmentManifestInventoryLocations_InventoryLocations", "InventoryLocation", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        [System.Xml.Serialization.SoapIgnore()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Callator", "FK_ShipmentManifestInventoryLocations_ShipmentManifest", "ShipmentManifest")]
        public ShipmentManifest ShipmentManifest
        {
            get
            {
                // The first factory assigns this, and Saving walks from it to
                // Shipment.SalesOrderID.
                return ((System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ShipmentManifest>("Callator.FK_ShipmentManifestInventoryLocations_ShipmentManifest", "ShipmentManifest").Value;
            }
            set
            {
                ((System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ShipmentManifest>("Callator.FK_ShipmentManifestInventoryLocations_ShipmentManifest", "ShipmentManifest").Value = value;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Data.Objects.DataClasses.EntityReference<ShipmentManifest> ShipmentManifestReference
        {
            get
            {
                return ((System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ShipmentManifest>("Callator.FK_ShipmentManifestInventoryLocations_ShipmentManifest", "ShipmentManifest");
            }
            set
            {
                // As with InventoryLocationReference, null is ignored, so deserializing an empty
                // reference cannot detach the manifest.
                if ((value != null))
                {
                    ((System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ShipmentManifest>("Callator.FK_ShipmentManifestInventoryLocations_ShipmentManifest", "ShipmentManifest", value);
                }
            }
        }
        #endregion
    }
}
