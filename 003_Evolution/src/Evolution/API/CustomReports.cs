/*
 * Maps the CustomReport entity onto an Entity Framework object for a stored report. It holds a
 * name and description, Private and Override flags, query, filter and ordering text, an optional
 * template name, a binary Report payload, and optional employee and division IDs. Each scalar
 * setter writes its private field between ReportPropertyChanging and ReportPropertyChanged calls
 * so change tracking records the edit. The Employee and EmployeeReference properties share one
 * RelationshipManager reference for the FK_CustomReports_Users association. CreateCustomReport
 * sets the key and every other non-nullable column, ToString returns Name, and the save hooks pass
 * every save.
 */
namespace Evolution.API
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    [Serializable(), DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="Callator", Name="CustomReport")]
    public partial class CustomReport : CallatorObject, ICallatorObject
    {
        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Only a different Guid triggers the notifications, so reassigning the current key
                // is a no-op.
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Guid _ID;
        #endregion
        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime Modified
        {
            get
            {
                return _Modified;
            }
            set
            {
                // This setter and the ones after it have no equality check, so an unchanged value
                // still raises both notifications.
                ReportPropertyChanging("Modified");
                _Modified = StructuralObject.SetValidValue(value, "Modified");
                ReportPropertyChanged("Modified");
            }
        }
        private global::System.DateTime _Modified;
        #endregion
        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// EmployeeID is a nullable scalar column kept apart from the Employee navigation property
        /// below. This class has no code that copies one into the other.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> EmployeeID
        {
            get
            {
                return _EmployeeID;
            }
            set
            {
                ReportPropertyChanging("EmployeeID");
                _EmployeeID = StructuralObject.SetValidValue(value, "EmployeeID");
                ReportPropertyChanged("EmployeeID");
            }
        }
        private Nullable<global::System.Guid> _EmployeeID;
        #endregion
        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                // Name is nullable, and ToString returns it as is.
                ReportPropertyChanging("Name");
                _Name = StructuralObject.SetValidValue(value, true, "Name");
                ReportPropertyChanged("Name");
            }
        }
        private global::System.String _Name;
        #endregion
        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean Private
        {
            get
            {
                return _Private;
            }
            set
            {
                // Private is a required Boolean, taken by the factory as @private because private
                // is a C# keyword.
                ReportPropertyChanging("Private");
                _Private = StructuralObject.SetValidValue(value, "Private");
                ReportPropertyChanged("Private");
            }
        }
        private global::System.Boolean _Private;
        #endregion
        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Byte[] Report
        {
            get
            {
                // Unlike the other getters, this one goes through StructuralObject.GetValidValue,
                // which returns a copy of the stored array. Editing the returned bytes does not
                // change the entity, so a changed payload must be assigned back through the
                // setter.
                return StructuralObject.GetValidValue(_Report);
            }
            set
            {
                ReportPropertyChanging("Report");
                // Passing true lets a null payload be stored, matching IsNullable=true.
                _Report = StructuralObject.SetValidValue(value, true, "Report");
                ReportPropertyChanged("Report");
            }
        }
        private Byte[] _Report;
        #endregion
        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String SelectedTemplate
        {
            get
            {
                return _SelectedTemplate;
            }
            set
            {
                ReportPropertyChanging("SelectedTemplate");
                // SelectedTemplate is nullable and is not set by the factory.
                _SelectedTemplate = StructuralObject.SetValidValue(value, true, "SelectedTemplate");
                ReportPropertyChanged("SelectedTemplate");
            }
        }
        private global::System.String _SelectedTemplate;
        #endregion
        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String SQLQuery
        {
            get
            {
                return _SQLQuery;
            }
            set
            {
                ReportPropertyChanging("SQLQuery");
                // SQLQuery, Filter and OrderBy all pass false to SetValidValue, so assigning null
                // to any of them throws instead of storing the value.
                _SQLQuery = StructuralObject.SetValidValue(value, false, "SQLQuery");
                ReportPropertyChanged("SQLQuery");
            }
        }
        private global::System.String _SQLQuery;
        #endregion
        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Filter
        {
            get
            {
                return _Filter;
            }
            set
            {
                ReportPropertyChanging("Filter");
                _Filter = StructuralObject.SetValidValue(value, false, "Filter");
                ReportPropertyChanged("Filter");
            }
        }
        private global::System.String _Filter;
        #endregion
        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String OrderBy
        {
            get
            {
                return _OrderBy;
            }
            set
            {
                ReportPropertyChanging("OrderBy");
                _OrderBy = StructuralObject.SetValidValue(value, false, "OrderBy");
                ReportPropertyChanged("OrderBy");
            }
        }
        private global::System.String _OrderBy;
        #endregion
        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean Override
        {
            get
            {
                return _Override;
            }
            set
            {
                ReportPropertyChanging("Override");
                // Override is a required Boolean, taken by the factory as @override because
                // override is a C# keyword. Nothing in this class reads it.
                _Override = StructuralObject.SetValidValue(value, "Override");
                ReportPropertyChanged("Override");
            }
        }
        private global::System.Boolean _Override;
        #endregion
        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> CompanyDivisionID
        {
            get
            {
                return _CompanyDivisionID;
            }
            set
            {
                ReportPropertyChanging("CompanyDivisionID");
                // CompanyDivisionID is a nullable Guid with no matching navigation property in
                // this class.
                _CompanyDivisionID = StructuralObject.SetValidValue(value, "CompanyDivisionID");
                ReportPropertyChanged("CompanyDivisionID");
            }
        }
        private Nullable<global::System.Guid> _CompanyDivisionID;
        #endregion
        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Description
        {
            get
            {
                return _Description;
            }
            set
            {
                ReportPropertyChanging("Description");
                // Description is nullable here, unlike the required Description on ContactStatus.
                _Description = StructuralObject.SetValidValue(value, true, "Description");
                ReportPropertyChanged("Description");
            }
        }
        private global::System.String _Description;
        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// XmlIgnore and SoapIgnore keep the related Employee out of XML and SOAP output, while
        /// DataMember keeps it for data contract serialization.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_CustomReports_Users", "Employee")]
        public Employee Employee
        {
            get
            {
                // Reads Value from the EntityReference for the Employee role. It is null when no
                // Employee is attached or the reference has not been loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.FK_CustomReports_Users", "Employee").Value;
            }
            // Assigning sets the reference's Value. Another Employee relinks the report, and null
            // removes the link.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.FK_CustomReports_Users", "Employee").Value = value;
            }
        }
        /// <summary>
        /// Exposes the EntityReference itself so callers can load or check the Employee link.
        /// Browsable(false) hides it from property grids.
        /// </summary>
        [DataMemberAttribute()]
        [Browsable(false)]
        public EntityReference<Employee> EmployeeReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.FK_CustomReports_Users", "Employee");
            }
            set
            {
                // A null value is ignored. A non-null reference is installed as this end of the
                // association.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Employee>("Callator.FK_CustomReports_Users", "Employee", value);
                }
            }
        }

        #endregion

        #region Simple Factory Method
        /// <summary>
        /// Create a new CustomReport object
        /// </summary>
        public static CustomReport CreateCustomReport(global::System.Guid id, global::System.DateTime modified, global::System.Boolean @private, global::System.String sQLQuery, global::System.String filter, global::System.String orderBy, global::System.Boolean @override)
        {
            // Name, Description, SelectedTemplate, Report, EmployeeID and CompanyDivisionID are
            // left null, and no Employee is linked.
            CustomReport customreport = new CustomReport();
            customreport.ID = id;
            customreport.Modified = modified;
            customreport.Private = @private;
            // The sQLQuery, filter and orderBy arguments must be non-null, or their setters throw
            // before the report is returned.
            customreport.SQLQuery = sQLQuery;
            customreport.Filter = filter;
            customreport.OrderBy = orderBy;
            customreport.Override = @override;
            return customreport;
        }
        #endregion



        /// <summary>
        /// Refresh does no work for this type.
        /// </summary>
        public override void Refresh()
        {
        }

        public override string ToString()
        {
            // Returns the nullable Name, so a report created through the factory returns null here
            // until a name is assigned.
            return Name;
        }
        
        public override UpdateResults Saved()
        {
            // Saved always reports Successfull.
            return UpdateResults.Successfull;
        }

        public override ValidationResults Saving()
        {
            // Saving always returns Valid, so no save is refused by this type.
            return ValidationResults.Valid;
        }
    }
}
