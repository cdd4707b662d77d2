/*
 * Maps an employee's qualification record to an Entity Framework entity. It holds scalar IDs and
 * text for category, program, study place, country, grade and graduation year, plus navigation to
 * PlacesOfStudy and Employee. Scalar setters report each write to the change tracker around the
 * field assignment, and ID skips reporting when unchanged. One factory builds an object tied to a
 * given Employee and adds it to that employee's DataContext. The other fills the five required
 * fields of a detached object. The lifecycle overrides do no work.
 */
namespace Evolution.API
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// IsReference=true lets the data-contract serializer handle the back-link to Employee by
    /// reference. The EdmEntityType names must match the "Callator" model.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="Callator", Name="EmployeeQualification")]
    public class EmployeeQualification : CallatorObject, ICallatorObject
    {
        /// <summary>
        /// Backing fields. The Employee-based factory writes _ID directly; all other writes in this
        /// class go through the setters.
        /// </summary>
        private System.Guid _ID;
        private System.DateTime _Modified;
        private Nullable<System.Guid> _ModifiedByID;
        private System.Guid _CategoryID;
        private string _Country;
        private string _Grade;
        private Nullable<int> _GraduationYear;
        private string _Notes;
        private System.Guid _ProgramID;
        private Nullable<System.Guid> _SecondaryProgramID;
        private Nullable<System.Guid> _StudyPlaceID;
        private System.Guid _EmployeeID;
    
        /// <summary>
        /// Empty override; nothing here is reloaded.
        /// </summary>
        public override void Refresh()
        {
        }
    
        /// <summary>
        /// Returns Valid without reading any field.
        /// </summary>
        public override ValidationResults Saving()
        {
            return ValidationResults.Valid;
        }
    
        /// <summary>
        /// Reports Successfull without further work.
        /// </summary>
        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }
            
        /// <summary>
        /// Links the new qualification to the given employee and registers it in that employee's
        /// DataContext, so the caller gets an object already in the context. A null employee gets
        /// past the Employee assignment but throws NullReferenceException at the DataContext
        /// access.
        /// </summary>
        public static EmployeeQualification CreateEmployeeQualification(Employee employee)
        {
            EmployeeQualification qualification = new EmployeeQualification();
            // Writes the key field directly, so no change events fire for the new ID.
            qualification._ID = Database.NewGuid();
            // Only the navigation property is set here; EmployeeID is not assigned by this method.
            qualification.Employee = employee;
            employee.DataContext.AddToEmployeeQualifications(qualification);
            // Clears the inherited _Updating flag last, after the object is in the context.
            qualification._Updating = false;
            return qualification;
        }
    
        /// <summary>
        /// Builds a detached qualification through the setters, filling only the non-nullable
        /// fields. Example: (g1, t, c, p, e) gives ID g1, Modified t, CategoryID c, ProgramID p,
        /// EmployeeID e, with Country, Grade, GraduationYear and the nullable IDs left null. The
        /// object is not added to any context.
        /// </summary>
        public static EmployeeQualification CreateEmployeeQualification(System.Guid id, System.DateTime modified, System.Guid categoryID, System.Guid programID, System.Guid employeeID)
        {
            return new EmployeeQualification
            			{
            				ID = id, 
            				Modified = modified, 
            				CategoryID = categoryID, 
            				ProgramID = programID, 
            				EmployeeID = employeeID
            			};
        }
        
        /// <summary>
        /// Entity key. Assigning the current value raises no change events; any other value is
        /// reported before and after the write.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                if (_ID != value)
                {
                    this.ReportPropertyChanging("ID");
                    this._ID = StructuralObject.SetValidValue(value, "ID");
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        
        /// <summary>
        /// Reported on every assignment, even an equal value, like each scalar setter after it.
        /// </summary>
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
                this.ReportPropertyChanging("Modified");
                this._Modified = StructuralObject.SetValidValue(value, "Modified");
                this.ReportPropertyChanged("Modified");
            }
        }
        
        /// <summary>
        /// Null is a valid value and is stored as is.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<System.Guid> ModifiedByID
        {
            get
            {
                return _ModifiedByID;
            }
            set
            {
                this.ReportPropertyChanging("ModifiedByID");
                this._ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
                this.ReportPropertyChanged("ModifiedByID");
            }
        }
        
        /// <summary>
        /// Required Guid. This class has no navigation property for the category.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public System.Guid CategoryID
        {
            get
            {
                return _CategoryID;
            }
            set
            {
                this.ReportPropertyChanging("CategoryID");
                this._CategoryID = StructuralObject.SetValidValue(value, "CategoryID");
                this.ReportPropertyChanged("CategoryID");
            }
        }
        
        /// <summary>
        /// Strings pass true as the nullable flag, so SetValidValue accepts null here and in Grade
        /// and Notes.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string Country
        {
            get
            {
                return _Country;
            }
            set
            {
                this.ReportPropertyChanging("Country");
                this._Country = StructuralObject.SetValidValue(value, true, "Country");
                this.ReportPropertyChanged("Country");
            }
        }
        
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string Grade
        {
            get
            {
                return _Grade;
            }
            set
            {
                this.ReportPropertyChanging("Grade");
                this._Grade = StructuralObject.SetValidValue(value, true, "Grade");
                this.ReportPropertyChanged("Grade");
            }
        }
        
        /// <summary>
        /// Nullable&lt;int&gt;. Any int value or null is stored; the setter does no range check on
        /// the year.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> GraduationYear
        {
            get
            {
                return _GraduationYear;
            }
            set
            {
                this.ReportPropertyChanging("GraduationYear");
                this._GraduationYear = StructuralObject.SetValidValue(value, "GraduationYear");
                this.ReportPropertyChanged("GraduationYear");
            }
        }
        
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string Notes
        {
            get
            {
                return _Notes;
            }
            set
            {
                this.ReportPropertyChanging("Notes");
                this._Notes = StructuralObject.SetValidValue(value, true, "Notes");
                this.ReportPropertyChanged("Notes");
            }
        }
        
        /// <summary>
        /// ProgramID is required, while SecondaryProgramID below may be null.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public System.Guid ProgramID
        {
            get
            {
                return _ProgramID;
            }
            set
            {
                this.ReportPropertyChanging("ProgramID");
                this._ProgramID = StructuralObject.SetValidValue(value, "ProgramID");
                this.ReportPropertyChanged("ProgramID");
            }
        }
        
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<System.Guid> SecondaryProgramID
        {
            get
            {
                return _SecondaryProgramID;
            }
            set
            {
                this.ReportPropertyChanging("SecondaryProgramID");
                this._SecondaryProgramID = StructuralObject.SetValidValue(value, "SecondaryProgramID");
                this.ReportPropertyChanged("SecondaryProgramID");
            }
        }
        
        /// <summary>
        /// Stored apart from the PlaceOfStudy navigation property below. Nothing in this class
        /// keeps the two in step.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<System.Guid> StudyPlaceID
        {
            get
            {
                return _StudyPlaceID;
            }
            set
            {
                this.ReportPropertyChanging("StudyPlaceID");
                this._StudyPlaceID = StructuralObject.SetValidValue(value, "StudyPlaceID");
                this.ReportPropertyChanged("StudyPlaceID");
            }
        }
        
        /// <summary>
        /// Required Guid, kept separately from the Employee navigation property. The Employee-based
        /// factory sets only the navigation.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public System.Guid EmployeeID
        {
            get
            {
                return _EmployeeID;
            }
            set
            {
                this.ReportPropertyChanging("EmployeeID");
                this._EmployeeID = StructuralObject.SetValidValue(value, "EmployeeID");
                this.ReportPropertyChanged("EmployeeID");
            }
        }
    
        /// <summary>
        /// The property is named PlaceOfStudy, but the role string is "PlacesOfStudy". The getter,
        /// the setter and the attribute must all use that exact role name.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Callator", "FK_UserQualifications_PlacesOfStudy", "PlacesOfStudy")]
        public PlacesOfStudy PlaceOfStudy
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PlacesOfStudy>("Callator.FK_UserQualifications_PlacesOfStudy", "PlacesOfStudy").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PlacesOfStudy>("Callator.FK_UserQualifications_PlacesOfStudy", "PlacesOfStudy").Value = value;
            }
        }
        /// <summary>
        /// Exposes the EntityReference for the study place. Browsable(false) hides it from property
        /// grids.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<PlacesOfStudy> PlaceOfStudyReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PlacesOfStudy>("Callator.FK_UserQualifications_PlacesOfStudy", "PlacesOfStudy");
            }
            set
            {
                // A null assignment is ignored.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<PlacesOfStudy>("Callator.FK_UserQualifications_PlacesOfStudy", "PlacesOfStudy", value);
                }
            }
        }
    
        /// <summary>
        /// Same pattern over FK_UserQualifications_Users. Setting it creates or replaces the link
        /// to an Employee; null removes it.
        /// </summary>
        [EdmRelationshipNavigationProperty("Callator", "FK_UserQualifications_Users", "Employee")]
        [DataMember()]
        [XmlIgnore()]
        [SoapIgnore()]
        public Employee Employee
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.FK_UserQualifications_Users", "Employee").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.FK_UserQualifications_Users", "Employee").Value = value;
            }
        }
        /// <summary>
        /// Reference object for the Employee relationship, hidden from property grids.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<Employee> EmployeeReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.FK_UserQualifications_Users", "Employee");
            }
            set
            {
                // A null assignment is ignored; only a non-null reference is passed to
                // InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Employee>("Callator.FK_UserQualifications_Users", "Employee", value);
                }
            }
        }
    }
}
