/*
 * Maps a department row of the Callator entity model onto a change-tracked object. A new instance
 * comes from the factory with only its key and Modified stamp set, and every other column stays
 * null until a setter runs. Each setter runs its Changing hook, reports the change, stores the
 * value returned by StructuralObject.SetValidValue, reports again and then runs its Changed hook,
 * always in that order. The CompanyDivision and EmployeeContracts links are read and written
 * through the relationship manager by relationship and role name. The save hooks accept any state
 * without checks.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Data.SqlClient;
using System.Data.Objects.DataClasses;

namespace Evolution.API
{
    #region Entities
    /// <summary>
    /// There are no comments for Callator.CompanyDivisionDepartment in the schema.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Callator", Name="CompanyDivisionDepartment")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class CompanyDivisionDepartment : CallatorObject, ICallatorObject
    {
        /// <summary>
        /// This method is called whenever the object has been updated from the database
        /// </summary>
        public override void Refresh()
        {
        }
        
        /// <summary>
        /// This method is called after all changes to the object have been saved to the database
        /// </summary>
        public override UpdateResults Saved()
        {
            // Nothing is done after a save, and every save of a department is reported as
            // successful whatever it changed.
            return UpdateResults.Successfull;
        }

        /// <summary>
        /// This method is called prior to validation and saving of changes to the database
        /// </summary>
        public override ValidationResults Saving()
        {
            // No rule is applied here, so a department with a null Name, AccountSuffix, division
            // or employee is still reported as Valid.
            return ValidationResults.Valid;
        }
        #region Factory Methods
        
        /// <summary>
        /// Create a new CompanyDivisionDepartment object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        public static CompanyDivisionDepartment CreateCompanyDivisionDepartment(global::System.Guid id, global::System.DateTime modified)
        {
            // This factory takes no data context and does not add the object to one, so the object
            // is not tracked until a caller adds it to a context.
            CompanyDivisionDepartment companyDivisionDepartment = new CompanyDivisionDepartment();
            // ID and Modified are set through their public setters, so both run the hooks and
            // change reports. For ID this happens only when id differs from Guid.Empty, the
            // default of the new backing field, because the ID setter compares before writing.
            companyDivisionDepartment.ID = id;
            companyDivisionDepartment.Modified = modified;
            return companyDivisionDepartment;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// There are no comments for ID in the schema.
        /// </summary>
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
                // Of the setters in this class, only the key setter has this equality guard.
                // Assigning the current ID again runs no hooks and no change reports, while every
                // other setter reports even an unchanged value.
                if (_ID != value)
                {
                    OnIDChanging(value);
                    ReportPropertyChanging("ID");
                    // Changing is reported before the field is written and Changed after it, so
                    // listeners see the old value first and the new value afterwards.
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                    OnIDChanged();
                }
            }
        }
        /// <summary>
        /// Backing field for the entity key; it holds Guid.Empty until a factory or setter assigns
        /// a key.
        /// </summary>
        private global::System.Guid _ID;
        /// <summary>
        /// These are partial hooks. If no part of the class gives them a body, C# removes the
        /// declarations and every call to them, and the setter reduces to the two report calls and
        /// the assignment.
        /// </summary>
        partial void OnIDChanging(global::System.Guid value);
        partial void OnIDChanged();
    
        /// <summary>
        /// There are no comments for Modified in the schema.
        /// </summary>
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
                // Modified has no equality guard, so writing the same timestamp again still runs
                // both hooks and both change reports.
                OnModifiedChanging(value);
                ReportPropertyChanging("Modified");
                _Modified = StructuralObject.SetValidValue(value, "Modified");
                ReportPropertyChanged("Modified");
                OnModifiedChanged();
            }
        }
        private global::System.DateTime _Modified;
        partial void OnModifiedChanging(global::System.DateTime value);
        partial void OnModifiedChanged();
    
        /// <summary>
        /// There are no comments for ModifiedByID in the schema.
        /// </summary>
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
                // ModifiedByID is a nullable Guid marked IsNullable=true, so null is accepted and
                // stored as given.
                OnModifiedByIDChanging(value);
                ReportPropertyChanging("ModifiedByID");
                _ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
                ReportPropertyChanged("ModifiedByID");
                OnModifiedByIDChanged();
            }
        }
        private Nullable<global::System.Guid> _ModifiedByID;
        partial void OnModifiedByIDChanging(Nullable<global::System.Guid> value);
        partial void OnModifiedByIDChanged();
    
        /// <summary>
        /// There are no comments for CompanyDivisionID in the schema.
        /// </summary>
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
                OnCompanyDivisionIDChanging(value);
                ReportPropertyChanging("CompanyDivisionID");
                // This setter writes only the scalar column. It does not touch the CompanyDivision
                // navigation property or the relationship manager.
                _CompanyDivisionID = StructuralObject.SetValidValue(value, "CompanyDivisionID");
                ReportPropertyChanged("CompanyDivisionID");
                OnCompanyDivisionIDChanged();
            }
        }
        private Nullable<global::System.Guid> _CompanyDivisionID;
        partial void OnCompanyDivisionIDChanging(Nullable<global::System.Guid> value);
        partial void OnCompanyDivisionIDChanged();
    
        /// <summary>
        /// There are no comments for AccountSuffix in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String AccountSuffix
        {
            get
            {
                return _AccountSuffix;
            }
            set
            {
                OnAccountSuffixChanging(value);
                ReportPropertyChanging("AccountSuffix");
                // The true argument tells SetValidValue that null is allowed, which matches
                // IsNullable=true on the attribute. Name below passes the same flag.
                _AccountSuffix = StructuralObject.SetValidValue(value, true, "AccountSuffix");
                ReportPropertyChanged("AccountSuffix");
                OnAccountSuffixChanged();
            }
        }
        private global::System.String _AccountSuffix;
        partial void OnAccountSuffixChanging(global::System.String value);
        partial void OnAccountSuffixChanged();
    
        /// <summary>
        /// There are no comments for Name in the schema.
        /// </summary>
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
                OnNameChanging(value);
                ReportPropertyChanging("Name");
                _Name = StructuralObject.SetValidValue(value, true, "Name");
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        private global::System.String _Name;
        partial void OnNameChanging(global::System.String value);
        partial void OnNameChanged();
    
        /// <summary>
        /// There are no comments for EmployeeID in the schema.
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
                OnEmployeeIDChanging(value);
                ReportPropertyChanging("EmployeeID");
                // EmployeeID is nullable here, so a department can be stored without one. The
                // factory never sets it.
                _EmployeeID = StructuralObject.SetValidValue(value, "EmployeeID");
                ReportPropertyChanged("EmployeeID");
                OnEmployeeIDChanged();
            }
        }
        private Nullable<global::System.Guid> _EmployeeID;
        partial void OnEmployeeIDChanging(Nullable<global::System.Guid> value);
        partial void OnEmployeeIDChanged();

        #endregion

        #region Navigation Properties
        /// <summary>
        /// There are no comments for CompanyDivision in the schema.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_CompanyDivisionDepartments_CompanyDivisions", "CompanyDivision")]
        [DataMemberAttribute()]
        public Evolution.API.CompanyDivision CompanyDivision
        {
            get
            {
                // Reads through relationship
                // Callator.FK_CompanyDivisionDepartments_CompanyDivisions, role CompanyDivision.
                // Value is null when no division is attached or the reference has not been loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.CompanyDivision>("Callator.FK_CompanyDivisionDepartments_CompanyDivisions", "CompanyDivision").Value;
            }
            // Assigning Value links or replaces the related division in the relationship manager.
            // The relationship and role strings must match the getter and the attribute exactly,
            // or a different end is addressed.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.CompanyDivision>("Callator.FK_CompanyDivisionDepartments_CompanyDivisions", "CompanyDivision").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Evolution.API.CompanyDivision> CompanyDivisionReference
        {
            get
            {
                // Returns the EntityReference itself, so callers can load the division or inspect
                // the link without going through Value.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.CompanyDivision>("Callator.FK_CompanyDivisionDepartments_CompanyDivisions", "CompanyDivision");
            }
            set
            {
                // A null assignment is ignored. A non-null reference is handed to
                // InitializeRelatedReference so it becomes this entity's reference for the
                // relationship.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Evolution.API.CompanyDivision>("Callator.FK_CompanyDivisionDepartments_CompanyDivisions", "CompanyDivision", value);
                }
            }
        }

        /// <summary>
        /// There are no comments for EmployeeContract in the schema.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "CompanyDivisionDepartmentEmployeeContract", "EmployeeContract")]
        [DataMemberAttribute()]
        public EntityCollection<Evolution.API.EmployeeContract> EmployeeContracts
        {
            get
            {
                // Returns the contracts linked through
                // Callator.CompanyDivisionDepartmentEmployeeContract. XmlIgnore and SoapIgnore
                // keep this out of XML and SOAP output, while DataMember keeps it in data contract
                // serialization.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Evolution.API.EmployeeContract>("Callator.CompanyDivisionDepartmentEmployeeContract", "EmployeeContract");
            }
            set
            {
                // As with the reference setter, assigning null leaves the current collection in
                // place.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Evolution.API.EmployeeContract>("Callator.CompanyDivisionDepartmentEmployeeContract", "EmployeeContract", value);
                }
            }
        }

        #endregion

    }
    
    #endregion
}
