/*
 * Maps the Callator model's InventoryAdjustmentDetail entity: one line of an inventory adjustment.
 * It records a change in units as a double and a change in value as a decimal, plus optional ids
 * for the inventory, the parent adjustment and the inventory location. Scalar setters follow the
 * same notify, validate, assign, notify sequence, and only the key setter skips unchanged values.
 * The InventoryAdjustment navigation property is the single-valued end of the association whose
 * collection end is InventoryAdjustment.Details, and both are read through the
 * RelationshipManager. CreateInventoryAdjustmentDetail builds a detached line with the required
 * values set.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace Evolution.API
{
    #region Entities

    /// <summary>
    /// The EdmEntityType names must match the "Callator" model. IsReference = true lets a detail
    /// and its parent adjustment point at each other in serialized form without duplicating either.
    /// </summary>
    [Serializable, DataContract(IsReference = true), EdmEntityType(NamespaceName = "Callator", Name = "InventoryAdjustmentDetail")]
    public class InventoryAdjustmentDetail : CallatorObject, ICallatorObject
    {
        /// <summary>
        /// Does nothing, so a refresh leaves every field as it is.
        /// </summary>
        public override void Refresh()
        {
        }

        /// <summary>
        /// Always reports success and does no post-save work.
        /// </summary>
        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }

        /// <summary>
        /// Always returns Valid, so UnitChange and ValueChange may be zero, negative or positive
        /// without being rejected here.
        /// </summary>
        public override ValidationResults Saving()
        {
            return ValidationResults.Valid;
        }

        /// <summary>
        /// Example: CreateInventoryAdjustmentDetail(g, now, -2.5, -12.50m) stores both changes
        /// exactly as passed. InventoryID, InventoryAdjustmentID and InventoryLocationID stay null
        /// until set, so the line is tied to no parent at first.
        /// </summary>
        public static InventoryAdjustmentDetail CreateInventoryAdjustmentDetail(System.Guid id, global::System.DateTime modified, double unitChange, decimal valueChange)
        {
            InventoryAdjustmentDetail inventoryAdjustmentDetail = new InventoryAdjustmentDetail();
            inventoryAdjustmentDetail.ID = id;
            inventoryAdjustmentDetail.Modified = modified;
            inventoryAdjustmentDetail.UnitChange = unitChange;
            inventoryAdjustmentDetail.ValueChange = valueChange;
            return inventoryAdjustmentDetail;
        }

        private System.Guid _ID;
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false), DataMember()]
        public System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Key setter: an equal Guid returns early and raises no change notifications.
                if (_ID != value)
                {
                    this.ReportPropertyChanging("ID");
                    this._ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ID");
                    this.ReportPropertyChanged("ID");
                }
            }
        }

        private System.DateTime _Modified;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember()]
        public System.DateTime Modified
        {
            get
            {
                return _Modified;
            }
            set
            {
                this.ReportPropertyChanging("Modified");
                this._Modified = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Modified");
                this.ReportPropertyChanged("Modified");
            }
        }

        private Nullable<System.Guid> _ModifiedByID;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember()]
        public Nullable<System.Guid> ModifiedByID
        {
            get
            {
                return _ModifiedByID;
            }
            set
            {
                this.ReportPropertyChanging("ModifiedByID");
                this._ModifiedByID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ModifiedByID");
                this.ReportPropertyChanged("ModifiedByID");
            }
        }

        private double _UnitChange;
        /// <summary>
        /// UnitChange is a double while ValueChange is a decimal, so sums behave differently. For
        /// example, 0.1 + 0.2 as doubles is not exactly 0.3, but 0.1m + 0.2m is exactly 0.3m.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember()]
        public double UnitChange
        {
            get
            {
                return _UnitChange;
            }
            set
            {
                this.ReportPropertyChanging("UnitChange");
                this._UnitChange = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "UnitChange");
                this.ReportPropertyChanged("UnitChange");
            }
        }

        private Nullable<System.Guid> _InventoryID;
        /// <summary>
        /// Nullable: null is accepted and reported like any other change.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember()]
        public Nullable<System.Guid> InventoryID
        {
            get
            {
                return _InventoryID;
            }
            set
            {
                this.ReportPropertyChanging("InventoryID");
                this._InventoryID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "InventoryID");
                this.ReportPropertyChanged("InventoryID");
            }
        }

        private Nullable<System.Guid> _InventoryAdjustmentID;
        /// <summary>
        /// Plain foreign-key value kept beside the InventoryAdjustment navigation property. This
        /// setter writes only the field and does not call the relationship manager.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember()]
        public Nullable<System.Guid> InventoryAdjustmentID
        {
            get
            {
                return _InventoryAdjustmentID;
            }
            set
            {
                this.ReportPropertyChanging("InventoryAdjustmentID");
                this._InventoryAdjustmentID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "InventoryAdjustmentID");
                this.ReportPropertyChanged("InventoryAdjustmentID");
            }
        }

        private decimal _ValueChange;
        /// <summary>
        /// Non-nullable decimal. SetValidValue returns it unchanged, so any decimal, including
        /// zero, is stored.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember()]
        public decimal ValueChange
        {
            get
            {
                return _ValueChange;
            }
            set
            {
                this.ReportPropertyChanging("ValueChange");
                this._ValueChange = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ValueChange");
                this.ReportPropertyChanged("ValueChange");
            }
        }

        private Nullable<System.Guid> _InventoryLocationID;
        /// <summary>
        /// Nullable: null is accepted and reported like any other change.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember()]
        public Nullable<System.Guid> InventoryLocationID
        {
            get
            {
                return _InventoryLocationID;
            }
            set
            {
                this.ReportPropertyChanging("InventoryLocationID");
                this._InventoryLocationID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "InventoryLocationID");
                this.ReportPropertyChanged("InventoryLocationID");
            }
        }

        /// <summary>
        /// The getter returns the parent adjustment through the reference end of the association,
        /// or null when none is loaded or attached. Assigning Value changes which adjustment this
        /// line belongs to.
        /// </summary>
        [XmlIgnore, SoapIgnore, DataMember()]
        [EdmRelationshipNavigationProperty("Callator", "FK_InventoryAdjustmentDetails_InventoryAdjustments", "InventoryAdjustment")]
        public InventoryAdjustment InventoryAdjustment
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<InventoryAdjustment>("Callator.FK_InventoryAdjustmentDetails_InventoryAdjustments", "InventoryAdjustment").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<InventoryAdjustment>("Callator.FK_InventoryAdjustmentDetails_InventoryAdjustments", "InventoryAdjustment").Value = value;
            }
        }

        /// <summary>
        /// Exposes the EntityReference itself, for loading or inspecting the parent without reading
        /// Value. Browsable(false) hides it from designer property grids.
        /// </summary>
        [Browsable(false), DataMember()]
        public global::System.Data.Objects.DataClasses.EntityReference<InventoryAdjustment> InventoryAdjustmentReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<InventoryAdjustment>("Callator.FK_InventoryAdjustmentDetails_InventoryAdjustments", "InventoryAdjustment");
            }
            set
            {
                // A null assignment is ignored. A non-null reference is passed to
                // InitializeRelatedReference to wire it into this entity.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<InventoryAdjustment>("Callator.FK_InventoryAdjustmentDetails_InventoryAdjustments", "InventoryAdjustment", value);
                }
            }
        }
    }

    #endregion
}
