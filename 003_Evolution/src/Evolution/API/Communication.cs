/*
 * Maps the Communication entity of the Callator model onto an Entity Framework object. Each scalar
 * property keeps its value in a private field and wraps every write in ReportPropertyChanging and
 * ReportPropertyChanged, so change tracking records the edit. The three navigation properties have
 * no fields of their own. They reach related CommunicationLocation, CommunicationLocalized and
 * ContactPersonCommunication entities through the RelationshipManager, keyed by association and
 * role strings that are matched against the model text. CreateCommunication fills only the
 * non-nullable columns, and the save hooks at the end accept every save without checks.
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
    [EdmEntityTypeAttribute(NamespaceName="Callator", Name="Communication")]
    public partial class Communication : CallatorObject, ICallatorObject
    {
        #region Primitive Properties
    
        /// <summary>
        /// EntityKeyProperty=true makes ID the key that identifies this entity to the object
        /// context, and IsNullable=false matches the non-nullable Guid type.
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
                // Notifications are raised only when the key actually differs, so assigning the
                // current Guid again does nothing. For example, CreateCommunication(Guid.Empty,
                // ...) on a new object, whose field already holds Guid.Empty, skips this whole
                // block.
                if (_ID != value)
                {
                    // Changing is reported before the field is written and Changed after it, so
                    // the tracker can see the old value before it is overwritten.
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
                // Unlike ID, this setter has no equality check, so writing the same timestamp
                // again still raises both notifications.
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
                // ModifiedByID is a nullable Guid, so null is stored as is. The factory never sets
                // it, so a new Communication starts with no value here.
                _ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
                ReportPropertyChanged("ModifiedByID");
            }
        }
        private Nullable<global::System.Guid> _ModifiedByID;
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
                // Passing true tells SetValidValue that null is allowed, which matches
                // IsNullable=true on the attribute. The same holds for Name below.
                _Description = StructuralObject.SetValidValue(value, true, "Description");
                ReportPropertyChanged("Description");
            }
        }
        private global::System.String _Description;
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
        public global::System.Boolean ShowOnWebsite
        {
            get
            {
                return _ShowOnWebsite;
            }
            set
            {
                ReportPropertyChanging("ShowOnWebsite");
                // ShowOnWebsite is a non-nullable Boolean, which is why the factory takes it as a
                // required argument.
                _ShowOnWebsite = StructuralObject.SetValidValue(value, "ShowOnWebsite");
                ReportPropertyChanged("ShowOnWebsite");
            }
        }
        private global::System.Boolean _ShowOnWebsite;
        #endregion
        
        #region Navigation Properties
    
        /// <summary>
        /// XmlIgnore and SoapIgnore keep this collection out of XML and SOAP serialization, while
        /// DataMember keeps it in data contract serialization. There, IsReference=true on the class
        /// lets each location's back reference point to this same object instead of repeating it.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_CommunicationLocations_Communications", "CommunicationLocations")]
        public EntityCollection<CommunicationLocation> Locations
        {
            get
            {
                // Returns the collection the RelationshipManager holds for the
                // CommunicationLocations end. CommunicationLocation.Communication uses the same
                // association with the Communications role, so the two properties are the two ends
                // of one link.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<CommunicationLocation>("Callator.FK_CommunicationLocations_Communications", "CommunicationLocations");
            }
            set
            {
                // A null assignment is ignored and the current collection stays in place. Only a
                // non-null collection is installed as this end's related collection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<CommunicationLocation>("Callator.FK_CommunicationLocations_Communications", "CommunicationLocations", value);
                }
            }
        }
    
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_CommunicationsLocalized_Communications", "CommunicationsLocalized")]
        public EntityCollection<CommunicationLocalized> Localizations
        {
            get
            {
                // Uses the FK_CommunicationsLocalized_Communications association, whose role is
                // CommunicationsLocalized. Both strings are looked up verbatim in the model.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<CommunicationLocalized>("Callator.FK_CommunicationsLocalized_Communications", "CommunicationsLocalized");
            }
            set
            {
                // Null is ignored here as well, so clearing this property by assigning null has no
                // effect.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<CommunicationLocalized>("Callator.FK_CommunicationsLocalized_Communications", "CommunicationsLocalized", value);
                }
            }
        }
    
        [DataMemberAttribute()]
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_MemberPersonCommunications_Communications", "MemberPersonCommunications")]
        public EntityCollection<ContactPersonCommunication> Contacts
        {
            get
            {
                // The association and role strings say MemberPersonCommunications, while the
                // element type is ContactPersonCommunication. The strings are matched against the
                // model text, so they must stay exactly as written.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ContactPersonCommunication>("Callator.FK_MemberPersonCommunications_Communications", "MemberPersonCommunications");
            }
            set
            {
                // A null value leaves the existing Contacts collection untouched.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ContactPersonCommunication>("Callator.FK_MemberPersonCommunications_Communications", "MemberPersonCommunications", value);
                }
            }
        }

        #endregion

        #region Simple Factory Method
        /// <summary>
        /// Create a new Communication object
        /// </summary>
        public static Communication CreateCommunication(global::System.Guid id, global::System.DateTime modified, global::System.Boolean showOnWebsite)
        {
            // Only the three non-nullable columns are set. Description, Name and ModifiedByID stay
            // null, and the navigation collections hold no entities until some are added.
            Communication communication = new Communication();
            communication.ID = id;
            communication.Modified = modified;
            communication.ShowOnWebsite = showOnWebsite;
            return communication;
        }
        #endregion
    
    
        /// <summary>
        /// Refresh does no work for this type.
        /// </summary>
        public override void Refresh()
        {
        }
        
        public override UpdateResults Saved()
        {
            // Saved always reports UpdateResults.Successfull, whatever happened to the entity.
            return UpdateResults.Successfull;
        }

        public override ValidationResults Saving()
        {
            // Saving always returns ValidationResults.Valid, so this type never turns a save away.
            return ValidationResults.Valid;
        }
    }
}
