/*
 * Represents one seat at a point-of-sale table as an entity linked to its table and to the order
 * and invoice details recorded against it. Scalar properties store private fields and report each
 * write to change tracking before and after SetValidValue. The POSTable reference uses the same
 * FK_POSTableSeats_POSTables association that POSTable uses for its seat collection, so setting
 * either end changes one shared relationship. The related details are reached only through the
 * relationship manager and are left out of XML and SOAP output.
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
    #region Entity POSTableSeat
    /// <summary>
    /// IsReference = true lets the seat, its table and its detail rows serialize as one graph
    /// without looping on the back-references.
    /// </summary>
    [DataContract(
        IsReference = true)]
    [EdmEntityType(NamespaceName=@"Callator", Name=@"POSTableSeat")]
    [Serializable()]
    public class POSTableSeat : CallatorObject, ICallatorObject
    {
        
        /// <summary>
        /// Sets the required key, timestamp, name and table key; a null name throws a
        /// ConstraintException, and the POSTable reference itself is left unset.
        /// </summary>
        public static POSTableSeat CreatePOSTableSeat( System.Guid id, System.DateTime modified, string name, System.Guid tableID)
        {
            return new POSTableSeat(){ID = id, Modified = modified, Name = name, TableID = tableID};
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
                // Reassigning the same key skips both notifications; other setters notify even on
                // an equal value.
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
                // Passing false makes SetValidValue throw a ConstraintException on null; by then
                // ReportPropertyChanging has run, but the field and ReportPropertyChanged are not
                // touched.
                _Name = StructuralObject.SetValidValue(value, false, "Name");
                this.ReportPropertyChanged("Name");
            }
        }
        /// <summary>
        /// TableID is the seat's table key and cannot be null, so a seat always records a table
        /// key.
        /// </summary>
        private global::System.Guid _TableID;

        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Guid TableID
        {
            get
            {
                return _TableID;
            }
            set
            {
                this.ReportPropertyChanging("TableID");
                _TableID = StructuralObject.SetValidValue(value, "TableID");
                this.ReportPropertyChanged("TableID");
            }
        }
    
        #region Navigation Properties
    
        /// <summary>
        /// Setting this writes the Value of the table reference end; null removes the link to the
        /// table.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Callator", "FK_POSTableSeats_POSTables", "POSTable")]
        public POSTable POSTable
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<POSTable>("Callator.FK_POSTableSeats_POSTables", "POSTable").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<POSTable>("Callator.FK_POSTableSeats_POSTables", "POSTable").Value = value;
            }
        }
        /// <summary>
        /// Hands out the EntityReference so callers can load or inspect it; a null set is ignored,
        /// and a non-null one goes to InitializeRelatedReference.
        /// </summary>
        [Browsable(false)]
        [DataMember()]
        public EntityReference<POSTable> POSTableReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<POSTable>("Callator.FK_POSTableSeats_POSTables", "POSTable");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<POSTable>("Callator.FK_POSTableSeats_POSTables", "POSTable", value);
                }
            }
        }

        /// <summary>
        /// Order details linked to this seat through the POSTableSeatOrderDetail association; the
        /// getter fetches the collection from the relationship manager on each call.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Callator", "POSTableSeatOrderDetail", "OrderDetail")]
        public EntityCollection<OrderDetail> OrderDetails
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<OrderDetail>("Callator.POSTableSeatOrderDetail", "OrderDetail");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<OrderDetail>("Callator.POSTableSeatOrderDetail", "OrderDetail", value);
                }
            }
        }

        /// <summary>
        /// Invoice details come through the POSTableSeatInvoiceDetail association in the same way
        /// as the order details.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Callator", "POSTableSeatInvoiceDetail", "InvoiceDetail")]
        public EntityCollection<InvoiceDetail> InvoiceDetails
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<InvoiceDetail>("Callator.POSTableSeatInvoiceDetail", "InvoiceDetail");
            }
            set
            {
                // Null leaves the current invoice detail collection in place; any other collection
                // is bound to this seat as that relationship's end.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<InvoiceDetail>("Callator.POSTableSeatInvoiceDetail", "InvoiceDetail", value);
                }
            }
        }    

        #endregion
		
		public override void Refresh()
		{
		}
        
        /// <summary>
        /// Valid is returned without checking name, table or details.
        /// </summary>
        public override ValidationResults Saving()
        {
			 return ValidationResults.Valid; 
        }
        
        /// <summary>
        /// Successfull is returned for every save.
        /// </summary>
        public override UpdateResults Saved()
        {
			 return UpdateResults.Successfull; 
        }
    }

    #endregion
    
}
