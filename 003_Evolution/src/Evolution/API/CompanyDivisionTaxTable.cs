/*
 * Represents one row of the Callator CompanyDivisionTaxTable entity, which pairs a postal code
 * (and optionally a city) with a tax rate and points to its owning CompanyDivisionSalesTax. Every
 * scalar setter brackets its write with ReportPropertyChanging and ReportPropertyChanged so the
 * Entity Framework change tracker records the edit. The related sales tax is not stored in a
 * field; both navigation properties resolve it through the RelationshipManager under the
 * FK_CompanyDivisionTaxTables_CompanyDivisionTaxes relationship. The CallatorObject hooks do no
 * work here, so a row always passes validation and save.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace Evolution.API
{
    /// <summary>
    /// IsReference=true makes the data contract serializer write an entity it meets twice only once
    /// and refer back to it, so a tax row and its sales tax can point at each other without
    /// looping.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="Callator", Name="CompanyDivisionTaxTable")]
    public class CompanyDivisionTaxTable : CallatorObject, ICallatorObject
    {
        /// <summary>
        /// Intentionally empty: the entity holds nothing beyond its mapped properties to reload.
        /// </summary>
        public override void Refresh()
        {
           
        }

        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }

        /// <summary>
        /// Returns Valid whatever the field values, so an empty PostalCode or a zero TaxRate is not
        /// rejected here.
        /// </summary>
        public override ValidationResults Saving()
        {
    		return ValidationResults.Valid;
        }

        /// <summary>
        /// Shows the postal code alone; for an instance whose PostalCode was never assigned this
        /// returns null.
        /// </summary>
        public override string ToString()
        {
            return PostalCode;
        }


        /// <summary>
        /// Create a new CompanyDivisionTaxTable object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="companyDivisionTaxID">Initial value of the CompanyDivisionTaxID property.</param>
        /// <param name="postalCode">Initial value of the PostalCode property.</param>
        /// <param name="taxRate">Initial value of the TaxRate property.</param>
        public static CompanyDivisionTaxTable CreateCompanyDivisionTaxTable(global::System.Guid id, global::System.DateTime modified, global::System.Guid companyDivisionTaxID, global::System.String postalCode, global::System.Single taxRate)
        {
            // The object initializer runs each public setter, so every assignment raises change
            // notifications and PostalCode is null-checked; ModifiedByID and City stay null
            // because the factory takes only the non-nullable columns.
            return new CompanyDivisionTaxTable
            {
                ID = id,
                Modified = modified,
                CompanyDivisionTaxID = companyDivisionTaxID,
                PostalCode = postalCode,
                TaxRate = taxRate,
            };
        }
        #region Primitive Properties
        /// <summary>
        /// ID is the entity key, so it identifies the row to the object context.
        /// </summary>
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
                // Only ID skips notification when the value is unchanged; the other setters report
                // a change even when the same value is written again.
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
                // No equality check: assigning the current Modified value still marks the property
                // as changed.
                ReportPropertyChanging("Modified");
                _Modified = StructuralObject.SetValidValue(value, "Modified");
                ReportPropertyChanged("Modified");
            }
        }
        private global::System.DateTime _Modified;
    
        /// <summary>
        /// Nullable, so a row can exist without any recorded modifier.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Guid> ModifiedByID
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
        private Nullable<global::System.Guid> _ModifiedByID;
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Guid CompanyDivisionTaxID
        {
            get
            {
                return _CompanyDivisionTaxID;
            }
            set
            {
                ReportPropertyChanging("CompanyDivisionTaxID");
                _CompanyDivisionTaxID = StructuralObject.SetValidValue(value, "CompanyDivisionTaxID");
                ReportPropertyChanged("CompanyDivisionTaxID");
            }
        }
        private global::System.Guid _CompanyDivisionTaxID;
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.String PostalCode
        {
            get
            {
                return _PostalCode;
            }
            set
            {
                ReportPropertyChanging("PostalCode");
                // The false argument makes SetValidValue throw if PostalCode is set to null,
                // matching IsNullable=false on the column.
                _PostalCode = StructuralObject.SetValidValue(value, false, "PostalCode");
                ReportPropertyChanged("PostalCode");
            }
        }
        private global::System.String _PostalCode;
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Single TaxRate
        {
            get
            {
                return _TaxRate;
            }
            set
            {
                ReportPropertyChanging("TaxRate");
                // Stored as a Single, so the rate carries only about seven significant digits.
                _TaxRate = StructuralObject.SetValidValue(value, "TaxRate");
                ReportPropertyChanged("TaxRate");
            }
        }
        private global::System.Single _TaxRate;
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String City
        {
            get
            {
                return _City;
            }
            set
            {
                ReportPropertyChanging("City");
                // The true argument lets City be cleared to null, unlike PostalCode.
                _City = StructuralObject.SetValidValue(value, true, "City");
                ReportPropertyChanged("City");
            }
        }
        private global::System.String _City;

        #endregion
        #region Navigation Properties

        /// <summary>
        /// There are no comments for Callator.FK_CompanyDivisionTaxTables_CompanyDivisionTaxes in the schema.
        /// </summary>
        [DataMemberAttribute]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_CompanyDivisionTaxTables_CompanyDivisionTaxes", "CompanyDivisionSalesTax")]
        [XmlIgnore]
        [SoapIgnore]
        public CompanyDivisionSalesTax SalesTax
        {
            get
            {
                // Reads Value from the relationship reference; it is null when the related sales
                // tax is neither loaded nor attached.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.CompanyDivisionSalesTax>("Callator.FK_CompanyDivisionTaxTables_CompanyDivisionTaxes", "CompanyDivisionSalesTax").Value;
            }
            // Setting this changes the relationship through the manager rather than writing
            // CompanyDivisionTaxID directly.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.CompanyDivisionSalesTax>("Callator.FK_CompanyDivisionTaxTables_CompanyDivisionTaxes", "CompanyDivisionSalesTax").Value = value;
            }
        }
    
        /// <summary>
        /// There are no comments for Callator.FK_CompanyDivisionTaxTables_CompanyDivisionTaxes in the schema.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<CompanyDivisionSalesTax> SalesTaxReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.CompanyDivisionSalesTax>("Callator.FK_CompanyDivisionTaxTables_CompanyDivisionTaxes", "CompanyDivisionSalesTax");
            }
            set
            {
                // A null assignment is ignored, so the existing reference cannot be replaced with
                // null through this setter.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Evolution.API.CompanyDivisionSalesTax>("Callator.FK_CompanyDivisionTaxTables_CompanyDivisionTaxes", "CompanyDivisionSalesTax", value);
                }
            }
        }

        #endregion
    }
}
