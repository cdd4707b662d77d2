/*
 * Maps a Probability row onto a tracked object. Scalar setters validate through
 * StructuralObject.SetValidValue and raise change notifications around each write. Contacts is
 * resolved on demand through the ProbabilityContact association instead of being stored. The
 * factory sets only ID and Modified, because Name and Description are both nullable here. The save
 * hooks accept any state and Refresh is empty, so this class imposes no rules of its own.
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
    [EdmEntityTypeAttribute(NamespaceName = "Callator", Name = "Probability")]
    public class Probability : CallatorObject, ICallatorObject
    {
        /// <summary>
        /// Empty; refreshing leaves loaded values untouched.
        /// </summary>
        public override void Refresh()
        { }

        #region Event Handlers

        public override ValidationResults Saving()
        {
            // Nothing is checked, so a Probability with null Name and Description still validates.
            return ValidationResults.Valid;
        }

        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }

        #endregion

        /// <summary>
        /// Name is nullable for this entity, so an instance built only by CreateProbability returns
        /// null here.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        #region Factory Method

        /// <summary>
        /// Create a new Probability object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        public static Probability CreateProbability(global::System.Guid id, global::System.DateTime modified)
        {
            // Only the two non-nullable columns are filled; Name, Description and ModifiedByID
            // stay null until assigned.
            Probability probability = new Probability();
            probability.ID = id;
            probability.Modified = modified;
            return probability;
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
                // Same-value assignments skip both the notifications and the write.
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
                // Notifications fire on every assignment, even when the timestamp does not change.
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
                // Null is a legal value here and is stored as is.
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
                // Passing true lets Description be set to null without an exception.
                _Description = StructuralObject.SetValidValue(value, true, "Description");
                ReportPropertyChanged("Description");
            }
        }
        private global::System.String _Description;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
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
                // Passing true permits null, which is why ToString can return null for this
                // entity.
                _Name = StructuralObject.SetValidValue(value, true, "Name");
                ReportPropertyChanged("Name");
            }
        }
        private global::System.String _Name;

        #endregion

        #region Navigation Properties

        /// <summary>
        /// Skipped by XmlSerializer and SOAP formatting, but written by DataContract serialization.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "ProbabilityContact", "Contact")]
        public EntityCollection<Contact> Contacts
        {
            get
            {
                // Reads the Contact end of the ProbabilityContact association on every access.
                // Adding or removing items changes which contacts the relationship manager links
                // to this probability.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Contact>("Callator.ProbabilityContact", "Contact");
            }
            set
            {
                // Null is ignored; any other collection is bound to this entity through
                // InitializeRelatedCollection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Contact>("Callator.ProbabilityContact", "Contact", value);
                }
            }
        }

        #endregion
    }
}
