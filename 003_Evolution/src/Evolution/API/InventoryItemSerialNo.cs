/*
 * Represents one serial number recorded against an inventory item, as an Entity Framework entity
 * of the Callator model. Each scalar property keeps its value in a private field and raises
 * changing and changed notifications around each write. The owning item is reached through the
 * relationship manager rather than a stored field. The factory that takes raw values only fills
 * properties. The factory that takes an InventoryItem assigns a new key, links the item, registers
 * the object with that item's data context, and clears _Updating last. Saving records an error
 * when the serial number counts as empty.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Drawing.Design;
using System.Runtime.Serialization;
using System.Xml.XPath;
using System.Xml.Serialization;

namespace Evolution.API
{
    /// <summary>
    /// IsReference on the data contract makes the serializer keep object identity, so the link from
    /// this serial number to its item can round-trip without recursing forever.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="Callator", Name="InventoryItemSerialNo")]
    public class InventoryItemSerialNo : CallatorObject, ICallatorObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new InventoryItemSerialNo object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        public static InventoryItemSerialNo CreateInventoryItemSerialNo(global::System.Guid id, global::System.DateTime modified, global::System.String serialNo)
        {
            // Goes through the public setters, so each value raises notifications and SerialNo
            // passes the non-null check. Nothing here adds the object to a data context.
            InventoryItemSerialNo inventoryItemSerialNo = new InventoryItemSerialNo();
            inventoryItemSerialNo.ID = id;
            inventoryItemSerialNo.Modified = modified;
            inventoryItemSerialNo.SerialNo = serialNo;
            return inventoryItemSerialNo;
        }

        #endregion
        #region Primitive Properties
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Writing the key it already holds is skipped, so assigning the same ID again
                // raises no changing or changed notifications.
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Guid _ID;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.DateTime Modified
        {
            get
            {
                return _Modified;
            }
            set
            {
                ReportPropertyChanging("Modified");
                _Modified = StructuralObject.SetValidValue(value, "Modified");
                ReportPropertyChanged("Modified");
            }
        }
        private global::System.DateTime _Modified;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Guid> ModifiedByID
        {
            get
            {
                return _ModifiedByID;
            }
            set
            {
                ReportPropertyChanging("ModifiedByID");
                _ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
                ReportPropertyChanged("ModifiedByID");
            }
        }
        private global::System.Nullable<global::System.Guid> _ModifiedByID;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.String SerialNo
        {
            get
            {
                return _SerialNo;
            }
            set
            {
                ReportPropertyChanging("SerialNo");
                // The false argument marks the column as non-nullable, so SetValidValue rejects a
                // null string instead of storing it. An empty string is accepted here.
                _SerialNo = StructuralObject.SetValidValue(value, false, "SerialNo");
                ReportPropertyChanged("SerialNo");
            }
        }
        private global::System.String _SerialNo;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Guid> InventoryLocationID
        {
            get
            {
                return _InventoryLocationID;
            }
            set
            {
                ReportPropertyChanging("InventoryLocationID");
                _InventoryLocationID = StructuralObject.SetValidValue(value, "InventoryLocationID");
                ReportPropertyChanged("InventoryLocationID");
            }
        }
        private global::System.Nullable<global::System.Guid> _InventoryLocationID;

        #endregion

        public override void Refresh()
        {
        }

        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }

        public override ValidationResults Saving()
        {
            // The result starts as Valid and only becomes Invalid when a check fails. More checks
            // can be appended and all of their errors are recorded through AddError in one pass.
            ValidationResults res = ValidationResults.Valid;
            // Caltanex.Validation.Empty decides what counts as empty, so whitespace handling follows
            // that helper and not this class.
            if (Caltanex.Validation.Empty(SerialNo))
            {
                AddError("SerialNo", "Please enter a serial #");
                res = ValidationResults.Invalid;
            }
            return res;
        }

        #region Navigation Properties
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "InventoryItemInventoryItemSerialNos", "InventoryItem")]
        public global::Evolution.API.InventoryItem InventoryItem
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.InventoryItem>("Callator.InventoryItemInventoryItemSerialNos", "InventoryItem").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.InventoryItem>("Callator.InventoryItemInventoryItemSerialNos", "InventoryItem").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<global::Evolution.API.InventoryItem> InventoryItemReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.InventoryItem>("Callator.InventoryItemInventoryItemSerialNos", "InventoryItem");
            }
            set
            {
                // A null assignment is ignored, so the existing reference is kept rather than
                // cleared.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Evolution.API.InventoryItem>("Callator.InventoryItemInventoryItemSerialNos", "InventoryItem", value);
                }
            }
        }

        public static InventoryItemSerialNo CreateInventoryItemSerialNo(InventoryItem ii)
        {
            InventoryItemSerialNo ret = new InventoryItemSerialNo();
            // The key comes from Database.NewGuid before the item link and context registration,
            // so the object already has its ID when it joins them.
            ret.ID = Database.NewGuid();
            ret.InventoryItem = ii;
            // Written to the field directly, so no notifications fire. The serial number starts as
            // an empty string rather than null.
            ret._SerialNo = String.Empty;
            // ii must not be null. ii.DataContext is dereferenced here and would throw a
            // NullReferenceException.
            ii.DataContext.AddToInventoryItemSerialNoSet(ret);
            // _Updating is cleared only after the key, the item link and the context registration
            // are all in place.
            ret._Updating = false;
            return ret;
        }
        public static InventoryItemSerialNo CreateInventoryItemSerialNo(InventoryItem ii, string SerialNo)
        {
            InventoryItemSerialNo ret = CreateInventoryItemSerialNo(ii);
            // Writes the field directly, which bypasses the notifications and the null check in
            // the SerialNo setter. A null argument is therefore stored as given, replacing the
            // empty string set by the other overload.
            ret._SerialNo = SerialNo;
            return ret;
        }
        #endregion
    }
}
