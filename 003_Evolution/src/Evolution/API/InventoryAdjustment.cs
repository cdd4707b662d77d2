/*
 * Maps the Callator model's InventoryAdjustment entity: a dated header with an optional reason,
 * optional item and employee ids, and a collection of InventoryAdjustmentDetail rows. The detail
 * rows are reached through the FK_InventoryAdjustmentDetails_InventoryAdjustments association.
 * Scalar setters wrap each write in change notifications and SetValidValue, and only the ID setter
 * skips the write when the value is unchanged. Details is not stored in a field; it is fetched
 * from the RelationshipManager on each get, so it and a detail's InventoryAdjustment reference are
 * two ends of one association. CreateInventoryAdjustment fills the three non-nullable values on a
 * detached instance.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace Evolution.API
{
    #region Entities

    [Serializable, DataContract(IsReference = true), EdmEntityType(NamespaceName = "Callator", Name = "InventoryAdjustment")]
    public class InventoryAdjustment : CallatorObject, ICallatorObject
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
        /// Always returns Valid, so Date, Reason and the optional ids are not checked before
        /// saving.
        /// </summary>
        public override ValidationResults Saving()
        {
            return ValidationResults.Valid;
        }

        /// <summary>
        /// Only ID, Modified and Date are set. Reason, ItemID and EmployeeID stay null, Details
        /// starts empty, and the instance is not added to any context.
        /// </summary>
        public static InventoryAdjustment CreateInventoryAdjustment(System.Guid id, global::System.DateTime modified, global::System.DateTime date)
        {
            InventoryAdjustment inventoryAdjustment = new InventoryAdjustment();
            inventoryAdjustment.ID = id;
            inventoryAdjustment.Modified = modified;
            inventoryAdjustment.Date = date;
            return inventoryAdjustment;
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
                // Key setter: an equal Guid returns early without notifications, unlike every
                // other setter here.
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

        private string _Reason;
        /// <summary>
        /// The true argument to SetValidValue lets null through, matching IsNullable = true in the
        /// attribute. With false, a null Reason would raise a ConstraintException.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember()]
        public string Reason
        {
            get
            {
                return _Reason;
            }
            set
            {
                this.ReportPropertyChanging("Reason");
                this._Reason = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "Reason");
                this.ReportPropertyChanged("Reason");
            }
        }

        private Nullable<System.Guid> _ItemID;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember()]
        public Nullable<System.Guid> ItemID
        {
            get
            {
                return _ItemID;
            }
            set
            {
                this.ReportPropertyChanging("ItemID");
                this._ItemID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ItemID");
                this.ReportPropertyChanged("ItemID");
            }
        }

        private Nullable<System.Guid> _EmployeeID;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember()]
        public Nullable<System.Guid> EmployeeID
        {
            get
            {
                return _EmployeeID;
            }
            set
            {
                this.ReportPropertyChanging("EmployeeID");
                this._EmployeeID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "EmployeeID");
                this.ReportPropertyChanged("EmployeeID");
            }
        }

        private System.DateTime _Date;
        /// <summary>
        /// Required business date, separate from the Modified audit timestamp; setting one never
        /// updates the other.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember()]
        public System.DateTime Date
        {
            get
            {
                return _Date;
            }
            set
            {
                this.ReportPropertyChanging("Date");
                this._Date = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Date");
                this.ReportPropertyChanged("Date");
            }
        }

        /// <summary>
        /// The getter returns the live EntityCollection held by the relationship manager. Adding or
        /// removing items on it changes the association itself, not a copy.
        /// </summary>
        [XmlIgnore, SoapIgnore, DataMember()]
        [EdmRelationshipNavigationProperty("Callator", "FK_InventoryAdjustmentDetails_InventoryAdjustments", "InventoryAdjustmentDetail")]
        public EntityCollection<InventoryAdjustmentDetail> Details
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<InventoryAdjustmentDetail>("Callator.FK_InventoryAdjustmentDetails_InventoryAdjustments", "InventoryAdjustmentDetail");
            }
            set
            {
                // A null assignment is ignored. A non-null collection goes to
                // InitializeRelatedCollection, which wires an existing collection object, such as
                // a deserialized one, into this entity.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<InventoryAdjustmentDetail>("Callator.FK_InventoryAdjustmentDetails_InventoryAdjustments", "InventoryAdjustmentDetail", value);
                }
            }
        }
    }

    #endregion 
}
