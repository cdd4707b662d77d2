/*
 * Maps a Religion row onto a tracked object whose setters validate values with
 * StructuralObject.SetValidValue and notify the change tracker before and after each write.
 * CreateReligion fills ID, Modified and Name, the three columns that may not be null, and a null
 * Name throws there. Employees linked through the ReligionEmployee association are looked up from
 * the relationship manager on each access rather than kept in a field. Saving always reports valid
 * and Saved always reports success.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Data.Common;
using System.Data.Objects;

namespace Evolution.API
{
    [Serializable()]
    [DataContract(IsReference = true)]
    [EdmEntityTypeAttribute(NamespaceName = "Callator", Name = "Religion")]
    public class Religion : CallatorObject, ICallatorObject
    {
        /// <summary>
        /// Empty override; nothing is reloaded.
        /// </summary>
        public override void Refresh()
        { }

        #region Event Handlers

        public override ValidationResults Saving()
        {
            // No rules apply, so even an empty Name passes.
            return ValidationResults.Valid;
        }

        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }

        #endregion

        /// <summary>
        /// Returns Name as stored. It is null only if the object was created with new and Name was
        /// never set.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        #region Factory Method

        /// <summary>
        /// Create a new Religion object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        public static Religion CreateReligion(global::System.Guid id, global::System.DateTime modified, global::System.String name)
        {
            // Assignments go through the setters in this order, so a null name throws a
            // ConstraintException after ID and Modified have been written, before the object is
            // returned.
            Religion religion = new Religion();
            religion.ID = id;
            religion.Modified = modified;
            religion.Name = name;
            return religion;
        }

        #endregion

        #region Primitive Properties

        /// <summary>
        /// There are no comments for Property ID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
		[DataMember()]
        public global::System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // The equality test makes re-assigning the current key a no-op, so no key-change
                // notification is raised for it.
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Guid _ID;

        /// <summary>
        /// There are no comments for Property Modified in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
		[DataMember()]
        public global::System.DateTime Modified
        {
            get
            {
                return _Modified;
            }
            set
            {
                // There is no equality guard here, so each assignment is reported as a change.
                ReportPropertyChanging("Modified");
                _Modified = StructuralObject.SetValidValue(value, "Modified");
                ReportPropertyChanged("Modified");
            }
        }
        private global::System.DateTime _Modified;

        /// <summary>
        /// There are no comments for Property ModifiedByID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
		[DataMember()]
        public Nullable<global::System.Guid> ModifiedByID
        {
            get
            {
                return _ModifiedByID;
            }
            set
            {
                ReportPropertyChanging("ModifiedByID");
                // Null is accepted and stored without checks.
                _ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
                ReportPropertyChanged("ModifiedByID");
            }
        }
        private Nullable<global::System.Guid> _ModifiedByID;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.String Description
        {
            get
            {
                return _Description;
            }
            set
            {
                ReportPropertyChanging("Description");
                // The true flag allows a null Description, in line with IsNullable = true.
                _Description = StructuralObject.SetValidValue(value, true, "Description");
                ReportPropertyChanged("Description");
            }
        }
        private global::System.String _Description;

        /// <summary>
        /// There are no comments for Property Name in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                ReportPropertyChanging("Name");
                // The false flag rejects null with an exception and leaves _Name unchanged; empty
                // strings pass.
                _Name = StructuralObject.SetValidValue(value, false, "Name");
                ReportPropertyChanged("Name");
            }
        }
        private global::System.String _Name;

        #endregion

        #region Navigation Properties

        /// <summary>
        /// Left out of XmlSerializer and SOAP output, but serialized as a DataContract member.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "ReligionEmployee", "Employee")]
        public EntityCollection<Employee> Employees
        {
            get
            {
                // Returns the Employee end of the ReligionEmployee association from the
                // relationship manager. The collection belongs to this entity, so adding an
                // employee to it relates that employee to this religion.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Employee>("Callator.ReligionEmployee", "Employee");
            }
            set
            {
                // Null assignments are dropped; a non-null collection is attached through
                // InitializeRelatedCollection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Employee>("Callator.ReligionEmployee", "Employee", value);
                }
            }
        }

        #endregion
    }
}
