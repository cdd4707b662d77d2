/*
 * Maps a Source row onto a tracked object and offers two ways to make one. A context-aware factory
 * generates a key, blanks the name and adds the object to a CallatorContainer; a plain factory
 * only sets ID and Modified. Scalar setters validate with StructuralObject.SetValidValue and raise
 * change notifications around each write. Contacts linked through FK_Members_Sources are read from
 * the relationship manager on demand. The save hooks accept every state.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Data.Common;
using System.Data.Objects;

namespace Evolution.API
{
    [Serializable()]
    [DataContract(IsReference = true)]
    [EdmEntityTypeAttribute(NamespaceName = "Callator", Name = "Source")]
    public class Source : CallatorObject, ICallatorObject
    {
        /// <summary>
        /// Empty; nothing is reloaded.
        /// </summary>
        public override void Refresh()
        { }

        #region Event Handlers

        public override ValidationResults Saving()
        {
            // No rules are checked, so an empty or null Name still passes.
            return ValidationResults.Valid;
        }

        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }

        #endregion

        /// <summary>
        /// Name is nullable here, so this can return null, though the context factory sets it to an
        /// empty string.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        #region Factory Method

        /// <summary>
        /// Create a new Source object.
        /// </summary>
        /// <param name="Context">context.</param>
        public static Source CreateSource(CallatorContainer Context)
        {
            // ID and Name are filled before the object is handed to the context, so it enters the
            // context with its key and a non-null name. Modified is not assigned and keeps
            // default(DateTime) until something sets it.
            Source source = new Source();
            source.ID = Database.NewGuid();
            source.Name = string.Empty;
            Context.AddToSources(source);
            // Clears the inherited _Updating flag as the last step, after the object has been
            // added to the context.
            source._Updating = false;
            return source;
        }

        /// <summary>
        /// Create a new Source object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        public static Source CreateSource(global::System.Guid id, global::System.DateTime modified)
        {
            // This overload adds nothing to a context and leaves Name null.
            Source source = new Source();
            source.ID = id;
            source.Modified = modified;
            return source;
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
                // Equal keys return early, so assigning the same Guid raises no notification.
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
                ReportPropertyChanging("Modified");
                // Every assignment is reported, including identical timestamps.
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

        /// <summary>
        /// There are no comments for Property Name in the schema.
        /// </summary>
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
                // Passing true allows null, so a Source may be stored without a name.
                _Name = StructuralObject.SetValidValue(value, true, "Name");
                ReportPropertyChanged("Name");
            }
        }
        private global::System.String _Name;

        #endregion

        #region Navigation Properties

        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_Members_Sources", "Contact")]
        public EntityCollection<Contact> Contacts
        {
            get
            {
                // Reads the Contact end of FK_Members_Sources from the relationship manager on
                // each access; items added here become related to this source.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Contact>("Callator.FK_Members_Sources", "Contact");
            }
            set
            {
                // Null is ignored; any other collection is bound through
                // InitializeRelatedCollection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Contact>("Callator.FK_Members_Sources", "Contact", value);
                }
            }
        }

        #endregion
    }
}
