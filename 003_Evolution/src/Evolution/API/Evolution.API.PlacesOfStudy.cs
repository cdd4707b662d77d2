/*
 * Wraps one PlacesOfStudy row in an object. Each scalar setter runs the value through
 * StructuralObject.SetValidValue and surrounds the write with ReportPropertyChanging and
 * ReportPropertyChanged, so change tracking sees both the old and the new value.
 * CreatePlacesOfStudy fills the three non-nullable members in one call, and Name is the only
 * string that refuses null. UserQualifications keeps no field of its own; it is fetched from the
 * relationship manager on each access, keyed by the FK_UserQualifications_PlacesOfStudy
 * association. The save hooks never object, so this class adds no rules to saving.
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
    /// <summary>
    /// Lookup entity for places of study, mapped to the Callator model type PlacesOfStudy and
    /// serialized by reference so shared qualifications are written once rather than repeated.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference = true)]
    [EdmEntityTypeAttribute(NamespaceName = "Callator", Name = "PlacesOfStudy")]
    public class PlacesOfStudy : CallatorObject, ICallatorObject
    {
        /// <summary>
        /// The override is empty, so calling Refresh leaves every field as it was loaded or last
        /// set.
        /// </summary>
        public override void Refresh()
        { }

        #region Event Handlers

        public override ValidationResults Saving()
        {
            // No checks run here, so any state passes, including an empty Name string, which the
            // Name setter accepts.
            return ValidationResults.Valid;
        }

        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }

        #endregion

        /// <summary>
        /// Returns Name unchanged. The setter rejects null, but an instance made with new whose
        /// Name was never assigned still yields null here.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        #region Factory Method

        /// <summary>
        /// Create a new PlacesOfStudy object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        public static PlacesOfStudy CreatePlacesOfStudy(global::System.Guid id, global::System.DateTime modified, global::System.String name)
        {
            // Each line goes through the property setter, so CreatePlacesOfStudy(id, DateTime.Now,
            // null) sets ID and Modified and then throws a ConstraintException on the Name line.
            PlacesOfStudy placesOfStudy = new PlacesOfStudy();
            placesOfStudy.ID = id;
            placesOfStudy.Modified = modified;
            placesOfStudy.Name = name;
            return placesOfStudy;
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
                // Assigning the key the entity already has is a no-op with no notifications; only
                // a different Guid is reported and stored.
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
                // Unlike ID, this setter reports a change on every assignment, even when the
                // timestamp is identical.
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
                // Passing true lets null through, matching IsNullable = true on the attribute
                // above.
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
                // Passing false makes SetValidValue throw on null, so _Name keeps its previous
                // value; an empty string is still accepted.
                _Name = StructuralObject.SetValidValue(value, false, "Name");
                ReportPropertyChanged("Name");
            }
        }
        private global::System.String _Name;

        #endregion

        #region Navigation Properties

        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_UserQualifications_PlacesOfStudy", "UserQualification")]
        public EntityCollection<EmployeeQualification> UserQualifications
        {
            get
            {
                // Each read asks the relationship manager for the UserQualification end of the
                // association. It hands back the same collection for this entity, so items added
                // to it become related to this place.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<EmployeeQualification>("Callator.FK_UserQualifications_PlacesOfStudy", "UserQualification");
            }
            set
            {
                // A null assignment is ignored and the current collection stays. Any other
                // collection is bound to this entity through InitializeRelatedCollection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<EmployeeQualification>("Callator.FK_UserQualifications_PlacesOfStudy", "UserQualification", value);
                }
            }
        }

        #endregion
    }
}
