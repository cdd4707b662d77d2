/*
 * Maps a Territory row onto a tracked object whose setters validate through
 * StructuralObject.SetValidValue and report each write to the change tracker. Here Description,
 * not Name, is the required string, so CreateTerritory takes a description and Name may stay null.
 * EmployeeID, AssistantID and ManagerID are plain nullable Guid scalars with no navigation
 * properties in this class, which exposes only the identifiers. Contacts and postal codes are
 * reached through two associations read from the relationship manager on demand. The save hooks
 * accept every state.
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
    [EdmEntityTypeAttribute(NamespaceName = "Callator", Name = "Territory")]
    public class Territory : CallatorObject, ICallatorObject
    {
        /// <summary>
        /// Empty override; nothing is reloaded.
        /// </summary>
        public override void Refresh()
        { }

        #region Event Handlers

        public override ValidationResults Saving()
        {
            // No checks run, so a Territory with no Name and no manager, assistant or employee
            // still validates.
            return ValidationResults.Valid;
        }

        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }

        #endregion

        /// <summary>
        /// Name is nullable for territories, so a territory made by CreateTerritory without a later
        /// Name assignment returns null here.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        #region Factory Method

        /// <summary>
        /// Create a new Territory object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="description">Initial value of the Description property.</param>
        public static Territory CreateTerritory(global::System.Guid id, global::System.DateTime modified, global::System.String description)
        {
            // Setters run in order, so CreateTerritory(id, now, null) writes ID and Modified and
            // then throws a ConstraintException from the Description setter.
            Territory territory = new Territory();
            territory.ID = id;
            territory.Modified = modified;
            territory.Description = description;
            return territory;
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
                // Assigning the current key again is a no-op with no notifications.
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
                // There is no equality guard, so each assignment is reported as a change.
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
                // Passing true lets Name be null, which differs from PlacesOfStudy and Religion,
                // where Name is required.
                _Name = StructuralObject.SetValidValue(value, true, "Name");
                ReportPropertyChanged("Name");
            }
        }
        private global::System.String _Name;

        /// <summary>
        /// There are no comments for Property Description in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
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
                // Passing false makes a null Description throw and keeps the previous value; an
                // empty string is accepted.
                _Description = StructuralObject.SetValidValue(value, false, "Description");
                ReportPropertyChanged("Description");
            }
        }
        private global::System.String _Description;

        /// <summary>
        /// Stored as a bare nullable Guid; this class has no navigation property for it, so only
        /// the identifier is available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<global::System.Guid> EmployeeID
        {
            get
            {
                return _EmployeeID;
            }
            set
            {
                ReportPropertyChanging("EmployeeID");
                _EmployeeID = StructuralObject.SetValidValue(value, "EmployeeID");
                ReportPropertyChanged("EmployeeID");
            }
        }
        private Nullable<global::System.Guid> _EmployeeID;

        /// <summary>
        /// Same shape as EmployeeID: null is accepted and stored as is, with no validation beyond
        /// the type.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<global::System.Guid> AssistantID
        {
            get
            {
                return _AssistantID;
            }
            set
            {
                ReportPropertyChanging("AssistantID");
                _AssistantID = StructuralObject.SetValidValue(value, "AssistantID");
                ReportPropertyChanged("AssistantID");
            }
        }
        private Nullable<global::System.Guid> _AssistantID;

        /// <summary>
        /// Also a bare nullable Guid; setting it reports a change even when the value is unchanged.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<global::System.Guid> ManagerID
        {
            get
            {
                return _ManagerID;
            }
            set
            {
                ReportPropertyChanging("ManagerID");
                _ManagerID = StructuralObject.SetValidValue(value, "ManagerID");
                ReportPropertyChanged("ManagerID");
            }
        }
        private Nullable<global::System.Guid> _ManagerID;

        #endregion

        #region Navigation Properties

        /// <summary>
        /// Kept out of XmlSerializer and SOAP output but included as a DataContract member.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_Members_Territories", "Contact")]
        public EntityCollection<Contact> Contacts
        {
            get
            {
                // Reads the Contact end of FK_Members_Territories on each access; items added to
                // the returned collection become related to this territory.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Contact>("Callator.FK_Members_Territories", "Contact");
            }
            set
            {
                // Null is ignored; any other collection is bound through
                // InitializeRelatedCollection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Contact>("Callator.FK_Members_Territories", "Contact", value);
                }
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_TerritoryPostalCodes_Territories", "TerritoryPostalCode")]
        public EntityCollection<TerritoryPostalCode> PostalCodes
        {
            get
            {
                // Reads the TerritoryPostalCode end of FK_TerritoryPostalCodes_Territories. The
                // same collection comes back for this entity on each read, so it can be filled
                // incrementally.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<TerritoryPostalCode>("Callator.FK_TerritoryPostalCodes_Territories", "TerritoryPostalCode");
            }
            set
            {
                // Null leaves the existing postal code collection in place.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<TerritoryPostalCode>("Callator.FK_TerritoryPostalCodes_Territories", "TerritoryPostalCode", value);
                }
            }
        }

        #endregion
    }
}
