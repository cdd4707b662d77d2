/*
 * Maps a row that assigns an employee to a company division, with an optional extension string,
 * onto a change-tracked entity. The first factory takes a data context and an employee ID, draws
 * the key from Database.NewGuid and adds the object to that context. The second wraps the first
 * for a given Employee and writes the division ID straight into its field. The third only copies
 * caller values into an object that is not attached to a context. Setters follow the hook, report,
 * store, report, hook order, links go through the relationship manager, and the save hooks impose
 * no checks.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Data.SqlClient;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Evolution.API
{
    #region Entities
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Callator", Name="CompanyDivisionEmployee")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class CompanyDivisionEmployee : CallatorObject, ICallatorObject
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
            // Nothing is done after a save, and every save is reported as successful.
            return UpdateResults.Successfull;
        }

        /// <summary>
        /// This method is called prior to validation and saving of changes to the database
        /// </summary>
        public override ValidationResults Saving()
        {
            // No check runs here, so an assignment whose CompanyDivisionID is still Guid.Empty is
            // reported as Valid.
            return ValidationResults.Valid;
        }
        #region Factory Methods
        
        /// <summary>
        /// Create a new CompanyDivisionEmployee object and add it to the data context.
        /// </summary>
        /// <param name="DataContext">The data context the new object is added to.</param>
        /// <param name="EmployeeID">Initial value of the EmployeeID property.</param>

        public static CompanyDivisionEmployee CreateCompanyDivisionEmployee(CallatorContainer DataContext, global::System.Guid EmployeeID)
        {
            // The key, employee ID and extension are set before AddToCompanyDivisionEmployeeSet,
            // so the object is already keyed when it enters the context.
            CompanyDivisionEmployee Employee = new CompanyDivisionEmployee();
            // The key comes from Database.NewGuid, not from the caller. It goes through the ID
            // setter, so hooks and change reports run whenever the new value differs from
            // Guid.Empty.
            Employee.ID = Database.NewGuid();
            Employee.EmployeeID = EmployeeID;
            // Extension is written to its backing field, which skips the setter's hooks and change
            // reports. The new row therefore starts with an empty string instead of null.
            Employee._Extension = string.Empty;
            // CompanyDivisionID is never set in this overload, so it stays Guid.Empty unless a
            // caller or the Employee overload below fills it in.
            DataContext.AddToCompanyDivisionEmployeeSet(Employee);
            // The inherited _Updating flag is cleared only after the object has been added to the
            // context. The overload below toggles it again around a direct field write.
            Employee._Updating = false;
            return Employee;
        }

        /// <summary>
        /// Create a new CompanyDivisionEmployee object for an employee in the given division.
        /// </summary>
        /// <param name="emp">The employee, whose data context and ID are used.</param>
        /// <param name="DivisionID">Initial value of the CompanyDivisionID property.</param>
        /// <returns>The new CompanyDivisionEmployee object.</returns>
        public static CompanyDivisionEmployee CreateCompanyDivisionEmployee(Employee emp, global::System.Guid DivisionID)
        {
            // Reuses the context overload with emp.DataContext and emp.ID, so the new row is added
            // to that context under a fresh key.
            CompanyDivisionEmployee e = CreateCompanyDivisionEmployee(emp.DataContext, emp.ID);
            // _Updating is raised, the division ID is written to its backing field, and then the
            // flag is lowered. The field write skips the CompanyDivisionID hooks and change
            // reports, so the object returns with the division ID filled in but no change reported
            // for it.
            e._Updating = true;
            e._CompanyDivisionID = DivisionID;
            e._Updating = false;
            // The returned object is already in the context with EmployeeID and CompanyDivisionID
            // set. Its Extension is empty and Modified holds DateTime's default.
            return e;
        }



        /// <summary>
        /// CreateCompanyDivisionEmployee
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="employeeID">Initial value of the EmployeeID property.</param>
        /// <param name="companyDivisionID">Initial value of the CompanyDivisionID property.</param>
        public static CompanyDivisionEmployee CreateCompanyDivisionEmployee(global::System.Guid id, global::System.DateTime modified, global::System.Guid employeeID, global::System.Guid companyDivisionID)
        {
            // Unlike the two context overloads, this one draws no new key and adds the object to
            // no context. Every value goes through the public setters, so each assignment runs the
            // hooks and change reports.
            CompanyDivisionEmployee companyDivisionEmployee = new CompanyDivisionEmployee();
            companyDivisionEmployee.ID = id;
            companyDivisionEmployee.Modified = modified;
            companyDivisionEmployee.EmployeeID = employeeID;
            // A Guid.Empty companyDivisionID is stored as given, and nothing on this path rejects
            // it.
            companyDivisionEmployee.CompanyDivisionID = companyDivisionID;
            return companyDivisionEmployee;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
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
                // Only the key setter compares before writing. Reassigning the same ID, such as
                // the value NewGuid supplied, reports nothing.
                if (_ID != value)
                {
                    OnIDChanging(value);
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                    OnIDChanged();
                }
            }
        }
        /// <summary>
        /// Backing field for the entity key; it holds Guid.Empty until a factory assigns one.
        /// </summary>
        private global::System.Guid _ID;
        partial void OnIDChanging(global::System.Guid value);
        partial void OnIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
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
                // The two context factories never set Modified, so such an object keeps DateTime's
                // default, 1/1/0001 00:00:00, until something assigns it. This setter reports even
                // an unchanged value.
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
        /// No Metadata Documentation available.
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
                // ModifiedByID is a nullable Guid and is left null by every factory here.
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
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Extension
        {
            get
            {
                return _Extension;
            }
            set
            {
                OnExtensionChanging(value);
                ReportPropertyChanging("Extension");
                // The true flag lets SetValidValue accept null, so assigning null through this
                // property replaces the empty string the context factory stored.
                _Extension = StructuralObject.SetValidValue(value, true, "Extension");
                ReportPropertyChanged("Extension");
                OnExtensionChanged();
            }
        }
        private global::System.String _Extension;
        partial void OnExtensionChanging(global::System.String value);
        partial void OnExtensionChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid EmployeeID
        {
            get
            {
                return _EmployeeID;
            }
            set
            {
                OnEmployeeIDChanging(value);
                ReportPropertyChanging("EmployeeID");
                // EmployeeID is a non-nullable Guid, so there is no null for SetValidValue to
                // reject. A Guid.Empty passed to a factory is stored as is.
                _EmployeeID = StructuralObject.SetValidValue(value, "EmployeeID");
                ReportPropertyChanged("EmployeeID");
                OnEmployeeIDChanged();
            }
        }
        /// <summary>
        /// Backing field for EmployeeID; it is filled through the setter by every factory.
        /// </summary>
        private global::System.Guid _EmployeeID;
        partial void OnEmployeeIDChanging(global::System.Guid value);
        partial void OnEmployeeIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid CompanyDivisionID
        {
            get
            {
                return _CompanyDivisionID;
            }
            set
            {
                OnCompanyDivisionIDChanging(value);
                ReportPropertyChanging("CompanyDivisionID");
                // The setter writes only the scalar column and leaves the CompanyDivision
                // navigation property and the relationship manager alone.
                _CompanyDivisionID = StructuralObject.SetValidValue(value, "CompanyDivisionID");
                ReportPropertyChanged("CompanyDivisionID");
                OnCompanyDivisionIDChanged();
            }
        }
        /// <summary>
        /// The Employee overload writes this field directly instead of going through the setter
        /// above.
        /// </summary>
        private global::System.Guid _CompanyDivisionID;
        partial void OnCompanyDivisionIDChanging(global::System.Guid value);
        partial void OnCompanyDivisionIDChanged();

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_CompanyDivisionUsers_CompanyDivisions", "CompanyDivision")]
        [DataMemberAttribute()]
        public Evolution.API.CompanyDivision CompanyDivision
        {
            get
            {
                // Reads through relationship Callator.FK_CompanyDivisionUsers_CompanyDivisions,
                // role CompanyDivision. Value is null when no division is attached or the
                // reference has not been loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.CompanyDivision>("Callator.FK_CompanyDivisionUsers_CompanyDivisions", "CompanyDivision").Value;
            }
            // Assigning Value links or replaces the related division. The strings must stay
            // identical to those in the getter and the attribute.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.CompanyDivision>("Callator.FK_CompanyDivisionUsers_CompanyDivisions", "CompanyDivision").Value = value;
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
                // Returns the EntityReference itself, so callers can load or inspect the division
                // link.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.CompanyDivision>("Callator.FK_CompanyDivisionUsers_CompanyDivisions", "CompanyDivision");
            }
            set
            {
                // A null assignment is ignored. A non-null reference is passed to
                // InitializeRelatedReference to become this entity's reference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Evolution.API.CompanyDivision>("Callator.FK_CompanyDivisionUsers_CompanyDivisions", "CompanyDivision", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_CompanyDivisionUsers_Users", "Users")]
        [DataMemberAttribute()]
        public Evolution.API.Employee Employee
        {
            get
            {
                // The employee link uses relationship Callator.FK_CompanyDivisionUsers_Users with
                // role name Users, not Employee. Value is null when nothing is attached or loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.Employee>("Callator.FK_CompanyDivisionUsers_Users", "Users").Value;
            }
            // Assigning Value links or replaces the employee. The getter, this setter and
            // EmployeeReference must all use the same relationship and role strings.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.Employee>("Callator.FK_CompanyDivisionUsers_Users", "Users").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Evolution.API.Employee> EmployeeReference
        {
            get
            {
                // Returns the EntityReference for the employee, so callers can load or inspect the
                // link without going through Value.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.Employee>("Callator.FK_CompanyDivisionUsers_Users", "Users");
            }
            set
            {
                // As with the division reference, null is ignored and any other reference is
                // handed to InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Evolution.API.Employee>("Callator.FK_CompanyDivisionUsers_Users", "Users", value);
                }
            }
        }

        #endregion

    }
    
    #endregion
}
