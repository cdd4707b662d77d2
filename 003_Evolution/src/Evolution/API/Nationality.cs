/*
 * Defines a nationality entity with a Guid key, a required name, an optional description and
 * modification stamps, linked to a collection of employees. Setters pass values through
 * StructuralObject.SetValidValue between a change-report pair. The factory sets ID, Modified and
 * Name through those setters, so a null name fails at creation. The employee collection is
 * resolved by relationship name and role name, and ToString returns the name.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Data.Objects.DataClasses;
using System.Xml.Serialization;
namespace Evolution.API
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityType(NamespaceName="Callator", Name="Nationality")]
    [Serializable()]
    [DataContract(IsReference=true)]
    public class Nationality : CallatorObject, ICallatorObject
    {
        private System.Guid _ID;
        /// <summary>
        /// _Name is the only string field mapped non-nullable; _Description and _ModifiedByID may
        /// stay null.
        /// </summary>
        private System.DateTime _Modified;
        private Nullable<System.Guid> _ModifiedByID;
        private string _Description;
        private string _Name;
        #region Factory Method
    
        /// <summary>
        /// Create a new Nationality object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        public static Nationality CreateNationality(global::System.Guid id, global::System.DateTime modified, global::System.String name)
        {
            // The initializer runs the setters, so passing null for name throws from the Name
            // setter and no object is returned.
            return new Nationality
            {
                ID = id,
                Modified = modified,
                Name = name,
                
            };
        }

        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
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
                // ID is the key, so assigning the value it already holds raises no report.
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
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
        
        /// <summary>
        /// No Metadata Documentation available.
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
                    ReportPropertyChanging("ModifiedByID");
                    _ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
                    ReportPropertyChanged("ModifiedByID");
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                    ReportPropertyChanging("Description");
                    _Description = StructuralObject.SetValidValue(value, true, "Description");
                    ReportPropertyChanged("Description");
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                    ReportPropertyChanging("Name");
                    // The false argument makes SetValidValue throw on null, so Name cannot be set
                    // to null. Description above passes true and accepts null.
                    _Name = StructuralObject.SetValidValue(value, false, "Name");
                    ReportPropertyChanged("Name");
            }
        }

        #endregion

        #region Navigation Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Callator", "NationalityEmployee", "Employee")]
        public EntityCollection<Evolution.API.Employee> Employees
        {
            get
            {
                // The getter asks the relationship manager for the collection on each call, by the
                // qualified relationship name and the Employee role. Employees are added to or
                // removed from that returned collection.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Evolution.API.Employee>("Callator.NationalityEmployee", "Employee");
            }
            set
            {
                    // A null assignment is ignored, so this setter can install a collection but
                    // never removes the link.
                    if ((value != null))
                    {
                        ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Evolution.API.Employee>("Callator.NationalityEmployee", "Employee", value);
                    }
            }
        }

        #endregion

        #region ToString
        /// <summary>
        /// Represent row in string
        /// </summary>
        public override string ToString()
        {
            // Name is checked for null only in its setter, so an instance made with new and never
            // given a name returns null here.
            return Name;
        }
        #endregion

        /// <summary>
        /// Refresh has an empty body and changes nothing.
        /// </summary>
        public override void Refresh()
        {
        }
        
        public override ValidationResults Saving()
        {
            // Saving returns Valid for every instance without reading any field.
            return ValidationResults.Valid;
        }
        
        public override UpdateResults Saved()
        {
            // Saved returns Successfull unconditionally.
            return UpdateResults.Successfull;
        }
    }
}
