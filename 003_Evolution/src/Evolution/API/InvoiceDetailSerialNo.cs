/*
 * Entity Framework entity that records one serial number against an invoice detail, linked through
 * the FK_InvoiceDetailSerialNos_InvoiceDetails relationship. Scalar properties keep their values
 * in private fields, check each one with StructuralObject.SetValidValue, and wrap the assignment
 * in ReportPropertyChanging and ReportPropertyChanged calls. The InvoiceDetail and
 * InvoiceDetailReference properties both go through the same relationship entry of the
 * RelationshipManager, so changing one is seen by the other. The second
 * CreateInvoiceDetailSerialNo overload builds new rows and adds each one to its detail's data
 * context. The save hooks perform no checks.
 */
#pragma warning disable 1591

namespace Evolution.API
{
    using System;
    using Caltanex;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="Callator", Name="InvoiceDetailSerialNo")]
    public class InvoiceDetailSerialNo : CallatorObject, ICallatorObject
    {
        #region Primitive Properties
        
        private System.Guid _ID;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        public System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Unlike the other setters, ID returns without any change calls when the new key
                // equals the current one. The other setters report every assignment, even of an
                // equal value.
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }
        
        private System.DateTime _Modified;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public System.DateTime Modified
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
        
        private Nullable<System.Guid> _ModifiedByID;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<System.Guid> ModifiedByID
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
        
        private string _SerialNo;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public string SerialNo
        {
            get
            {
                return _SerialNo;
            }
            set
            {
                ReportPropertyChanging("SerialNo");
                // The extra true argument marks the string as nullable, matching IsNullable=true,
                // so null is stored rather than rejected.
                _SerialNo = StructuralObject.SetValidValue(value, true, "SerialNo");
                ReportPropertyChanged("SerialNo");
            }
        }
        
        private System.Guid _InvoiceDetalID;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public System.Guid InvoiceDetalID
        {
            get
            {
                return _InvoiceDetalID;
            }
            set
            {
                ReportPropertyChanging("InvoiceDetalID");
                _InvoiceDetalID = StructuralObject.SetValidValue(value, "InvoiceDetalID");
                ReportPropertyChanged("InvoiceDetalID");
            }
        }

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// XmlIgnore and SoapIgnore stop XML serializers from following this link. DataMember still
        /// includes it in data-contract serialization, where IsReference=true writes shared objects
        /// and cycles only once.
        /// </summary>
        [DataMember()]
        [SoapIgnore()]
        [XmlIgnore()]
        [EdmRelationshipNavigationProperty("Callator", "FK_InvoiceDetailSerialNos_InvoiceDetails", "InvoiceDetail")]
        public InvoiceDetail InvoiceDetail
        {
            get
            {
                // Returns the Value of the related reference, which is null when no detail is
                // attached or loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.
                    GetRelatedReference<InvoiceDetail>("Callator.FK_InvoiceDetailSerialNos_InvoiceDetails", "InvoiceDetail").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.
                    GetRelatedReference<InvoiceDetail>("Callator.FK_InvoiceDetailSerialNos_InvoiceDetails", "InvoiceDetail").Value = value;
            }
        }
        [DataMember()]
        [System.ComponentModel.Browsable(false)]
        public EntityReference<InvoiceDetail> InvoiceDetailReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<InvoiceDetail>("Callator.FK_InvoiceDetailSerialNos_InvoiceDetails", "InvoiceDetail");
            }
            set
            {
                // A null assignment is ignored. A non-null EntityReference replaces the current
                // one through InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<InvoiceDetail>("Callator.FK_InvoiceDetailSerialNos_InvoiceDetails", "InvoiceDetail", value);
                }
            }
        }

        #endregion

		#region C'tors
    	
        public InvoiceDetailSerialNo() { }

        #endregion

        #region Extension Methods
        
        /// <summary>
        /// Create a new InvoiceDetailSerialNo object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="invoiceDetalID">Initial value of the InvoiceDetalID property.</param>
        public static InvoiceDetailSerialNo CreateInvoiceDetailSerialNo(System.Guid id, System.DateTime modified, System.Guid invoiceDetalID)
        {
            // The object initializer runs the public setters, so each value passes SetValidValue
            // and the change calls. SerialNo stays null and the object joins no data context. If
            // id is Guid.Empty, the ID setter does nothing because the field already holds that
            // value.
            return new InvoiceDetailSerialNo()
                   {
                       ID = id,
                       Modified = modified,
                       InvoiceDetalID = invoiceDetalID
                   };
        }

		/// <summary>
		/// Builds a serial-number row for an existing detail: a fresh key from Database.NewGuid, an
		/// empty SerialNo and the detail link, then registers the object with the detail's
		/// DataContext. The key and serial number are written straight to the backing fields, which
		/// bypasses the setters and their change calls. A null detail throws when id.DataContext is
		/// read.
		/// </summary>
		public static InvoiceDetailSerialNo CreateInvoiceDetailSerialNo(InvoiceDetail id)
		{
			var value = new InvoiceDetailSerialNo();
			value._ID = Database.NewGuid();
			value.InvoiceDetail = id;
			value._SerialNo = string.Empty;
			id.DataContext.AddToInvoiceDetailSerialNoSet(value);
            value._Updating = false;
			return value;
		}
        #endregion

        #region ICallatorObject Members

		/// <summary>
		/// Refresh does nothing, Saving always returns Valid and Saved always returns Successfull,
		/// so this entity adds no validation or post-save work of its own.
		/// </summary>
		public override void Refresh() { }

		public override ValidationResults Saving()
		{
			return ValidationResults.Valid;
		}

		public override UpdateResults Saved()
		{
			return UpdateResults.Successfull;
		}

		#endregion
    }
}
#pragma warning restore 1591
