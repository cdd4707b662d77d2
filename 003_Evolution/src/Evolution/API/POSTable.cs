/*
 * Represents a point-of-sale table as an entity that belongs to one warehouse and owns a
 * collection of seats. Scalar writes pass through SetValidValue between the change-reporting
 * calls. Warehouse and POSTableSeats reach their related objects only through the relationship
 * manager, keyed by the FK_POSTables_Warehouses and FK_POSTableSeats_POSTables association names.
 * POSTableSeat uses the second name from the other end, so both classes read and write the same
 * link.
 */
using System;
using System.Data.SqlClient;
using System.Data.Objects;
using System.Transactions;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Web;
using System.Data.Objects.DataClasses;
using System.Security.Permissions;
using System.ServiceModel;

namespace Evolution.API
{
    #region Entity POSTable
    /// <summary>
    /// IsReference = true lets a table and its seats, which point back at each other, serialize as
    /// one graph with each object written once.
    /// </summary>
    [DataContract(
        IsReference = true)]
    [EdmEntityType(NamespaceName=@"Callator", Name=@"POSTable")]
    [Serializable()]
    public class POSTable : CallatorObject, ICallatorObject
    {
        
        /// <summary>
        /// Sets the four required values through their setters; a null name throws a
        /// ConstraintException. The Warehouse reference is neither loaded nor set, and ModifiedByID
        /// stays null.
        /// </summary>
        public static POSTable CreatePOSTable( System.Guid id, System.DateTime modified, string name, System.Guid warehouseID)
        {
            return new POSTable(){ID = id, Modified = modified, Name = name, WarehouseID = warehouseID};
        }private global::System.Guid _ID;

        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Assigning the key it already holds raises no change notifications.
                if (_ID != value)
                {
                    this.ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.DateTime _Modified;

        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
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
        private Nullable<global::System.Guid> _ModifiedByID;

        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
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
        /// <summary>
        /// The false argument to SetValidValue rejects null with a ConstraintException after
        /// ReportPropertyChanging has run but before the field changes.
        /// </summary>
        private global::System.String _Name;

        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                this.ReportPropertyChanging("Name");
                _Name = StructuralObject.SetValidValue(value, false, "Name");
                this.ReportPropertyChanged("Name");
            }
        }
        /// <summary>
        /// This warehouse key is non-nullable, so every table carries one, unlike POSWorkstation,
        /// whose key may be null.
        /// </summary>
        private global::System.Guid _WarehouseID;

        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Guid WarehouseID
        {
            get
            {
                return _WarehouseID;
            }
            set
            {
                this.ReportPropertyChanging("WarehouseID");
                _WarehouseID = StructuralObject.SetValidValue(value, "WarehouseID");
                this.ReportPropertyChanged("WarehouseID");
            }
        }
    
        #region Navigation Properties
    
        /// <summary>
        /// Getting or setting this goes through the Value of the warehouse reference; assigning
        /// null clears the link.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Callator", "FK_POSTables_Warehouses", "Warehouse")]
        public Warehouse Warehouse
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Warehouse>("Callator.FK_POSTables_Warehouses", "Warehouse").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Warehouse>("Callator.FK_POSTables_Warehouses", "Warehouse").Value = value;
            }
        }
        [Browsable(false)]
        [DataMember()]
        public EntityReference<Warehouse> WarehouseReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Warehouse>("Callator.FK_POSTables_Warehouses", "Warehouse");
            }
            set
            {
                // A null reference is ignored; a non-null one is bound to this table through
                // InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Warehouse>("Callator.FK_POSTables_Warehouses", "Warehouse", value);
                }
            }
        }

        /// <summary>
        /// DataMember keeps the seats in data contract output while XmlIgnore and SoapIgnore leave
        /// them out of XML and SOAP output.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Callator", "FK_POSTableSeats_POSTables", "POSTableSeat")]
        public EntityCollection<POSTableSeat> POSTableSeats
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<POSTableSeat>("Callator.FK_POSTableSeats_POSTables", "POSTableSeat");
            }
            set
            {
                // Null is ignored, so the existing seat collection survives; a non-null collection
                // becomes this table's end of the seat relationship.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<POSTableSeat>("Callator.FK_POSTableSeats_POSTables", "POSTableSeat", value);
                }
            }
        }    

        #endregion
		
		public override void Refresh()
		{
		}
        
        /// <summary>
        /// Every table is reported valid; no property is checked.
        /// </summary>
        public override ValidationResults Saving()
        {
			 return ValidationResults.Valid; 
        }
        
        /// <summary>
        /// Every save is reported as Successfull with no further work.
        /// </summary>
        public override UpdateResults Saved()
        {
			 return UpdateResults.Successfull; 
        }
    }

    #endregion
    
}
