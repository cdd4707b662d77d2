/*
 * Defines the entity that joins one contact person to one communication record in the Callator
 * model. Two factory overloads create the row, assign its key from Database.NewGuid and add it to
 * the person's DataContext before setting the relationship: one takes a Communication object and
 * the other only its ID. A third factory builds a detached row from raw values only. Scalar
 * setters report changes through the framework as in the other entities, and ToString shows the
 * linked communication's name.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Data.Objects.DataClasses;

namespace Evolution.API
{
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="Callator", Name="ContactPersonCommunication")]
    [Serializable()]
	public class ContactPersonCommunication : CallatorObject, ICallatorObject
    {
        /// <summary>
        /// Refresh, Saving and Saved carry no logic: validation always returns Valid and the
        /// post-save hook always returns Successfull.
        /// </summary>
        public override void Refresh()
        {
        }

        public override ValidationResults Saving()
        {
            return ValidationResults.Valid;
        }

        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }
    
        /// <summary>
        /// Uses the related Communication's Name as the display text; when no Communication is
        /// related or loaded the result is null rather than an empty string.
        /// </summary>
        public override string ToString()
        {
            if (Communication != null)
                return Communication.Name;
            else
                return null;	
        }

        /// <summary>
        /// Creates a linked row for person p. If p is null, the p.DataContext access throws before
        /// anything is created in a context.
        /// </summary>
        public static ContactPersonCommunication CreateContactPersonCommunication(ContactPerson p, Communication c)
        {
            var commCP = new Evolution.API.ContactPersonCommunication();
            // Writing the field directly skips the ID setter, so no change notification is raised
            // for the key.
            commCP._ID = Database.NewGuid();
            // The row is added to the context that tracks p before any relationship is set, so the
            // person and the new row belong to the same context when they are linked.
            p.DataContext.AddToContactPersonCommunicationSet(commCP);
            commCP.ContactPerson = p;
            commCP.Communication = c;
            // Clears the inherited _Updating flag only after the key, the context and the
            // relations are in place.
            commCP._Updating = false;

            return commCP;
        }
        /// <summary>
        /// Same steps as the overload above, except that the communication is given only by its
        /// key.
        /// </summary>
        public static ContactPersonCommunication CreateContactPersonCommunication(ContactPerson p, Guid CommunicationID)
        {
            var commCP = new Evolution.API.ContactPersonCommunication();
            commCP._ID = Database.NewGuid();
            p.DataContext.AddToContactPersonCommunicationSet(commCP);
            commCP.ContactPerson = p;
            // Sets the scalar key only; the Communication navigation property is not assigned, so
            // ToString depends on that reference being resolved separately.
            commCP.CommunicationID = CommunicationID;
            commCP._Updating = false;

            return commCP;
        }

        /// <summary>
        /// Builds a detached row from raw values through the public setters, so notifications fire.
        /// It does not assign a new key, add the row to a context or touch _Updating.
        /// </summary>
        public static ContactPersonCommunication CreateContactPersonCommunication(global::System.Guid id, global::System.DateTime modified, global::System.Guid communicationID, global::System.Guid contactPersonID)
        {
            ContactPersonCommunication contactPersonCommunication = new ContactPersonCommunication();
            contactPersonCommunication.ID = id;
            contactPersonCommunication.Modified = modified;
            contactPersonCommunication.CommunicationID = communicationID;
            contactPersonCommunication.ContactPersonID = contactPersonID;
            return contactPersonCommunication;
        }
        /// <summary>
        /// Entity key; the setter reports a change only when the value actually differs.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember()]
        public global::System.Guid ID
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
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Guid _ID;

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
                this.ReportPropertyChanging("Modified");
                _Modified = StructuralObject.SetValidValue(value, "Modified");
                this.ReportPropertyChanged("Modified");
            }
        }
        private global::System.DateTime _Modified;

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Guid> ModifiedByID
        {
            get
            {
                return _ModifiedByID;
            }
            set
            {
                this.ReportPropertyChanging("ModifiedByID");
                _ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
                this.ReportPropertyChanged("ModifiedByID");
            }
        }
        private Nullable<global::System.Guid> _ModifiedByID;

        /// <summary>
        /// Non-nullable scalar key of the linked communication; writing it does not go through the
        /// Communication reference below.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Guid CommunicationID
        {
            get
            {
                return _CommunicationID;
            }
            set
            {
                this.ReportPropertyChanging("CommunicationID");
                _CommunicationID = StructuralObject.SetValidValue(value, "CommunicationID");
                this.ReportPropertyChanged("CommunicationID");
            }
        }
        private global::System.Guid _CommunicationID;

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Guid ContactPersonID
        {
            get
            {
                return _ContactPersonID;
            }
            set
            {
                this.ReportPropertyChanging("ContactPersonID");
                _ContactPersonID = StructuralObject.SetValidValue(value, "ContactPersonID");
                this.ReportPropertyChanged("ContactPersonID");
            }
        }
        private global::System.Guid _ContactPersonID;
    
        /// <summary>
        /// Navigation to the communication whose Name ToString returns. The relationship and role
        /// strings are looked up by name and must match the model.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Callator", "FK_MemberPersonCommunications_Communications", "Communication")]
        public Communication Communication
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.
                       GetRelatedReference<Communication>("Callator.FK_MemberPersonCommunications_Communications", "Communication").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.
                    GetRelatedReference<Communication>("Callator.FK_MemberPersonCommunications_Communications", "Communication").Value = value;
            }
        }
        /// <summary>
        /// Raw EntityReference for the communication; a null assignment is ignored.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<Communication> CommunicationReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.
                       GetRelatedReference<Communication>("Callator.FK_MemberPersonCommunications_Communications", "Communication");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Communication>("Callator.FK_MemberPersonCommunications_Communications", "Communication", value);
                }
            }
        }
    
        /// <summary>
        /// Navigation to the owning person, set by both linking factories after the row has been
        /// added to the person's context.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Callator", "FK_MemberPersonCommunications_MemberPersons", "ContactPerson")]
        public ContactPerson ContactPerson
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.
                       GetRelatedReference<ContactPerson>("Callator.FK_MemberPersonCommunications_MemberPersons", "ContactPerson").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.
                    GetRelatedReference<ContactPerson>("Callator.FK_MemberPersonCommunications_MemberPersons", "ContactPerson").Value = value;
            }
        }
        /// <summary>
        /// Raw EntityReference for the person; a null assignment leaves the current reference as it
        /// is.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<ContactPerson> ContactPersonReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.
                       GetRelatedReference<ContactPerson>("Callator.FK_MemberPersonCommunications_MemberPersons", "ContactPerson");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ContactPerson>("Callator.FK_MemberPersonCommunications_MemberPersons", "ContactPerson", value);
                }
            }
        }
    }
}
