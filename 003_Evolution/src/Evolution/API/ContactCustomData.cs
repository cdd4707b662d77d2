/*
 * Entity Framework entity holding one custom data value for one contact, with references to that
 * contact and to the field definition. Each scalar setter wraps the assignment in
 * ReportPropertyChanging and ReportPropertyChanged. Each relationship is exposed twice: once as
 * the related object and once as the EntityReference that holds it, and both are reached through
 * the RelationshipManager by relationship name and role. The save hooks accept every save without
 * checks.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Evolution.API
{
    /// <summary>
    /// The value of one custom data field for a contact (table MemberCustomData).
    /// </summary>
    [Serializable, DataContract(IsReference = true), EdmEntityType(NamespaceName = "Callator", Name = "ContactCustomData")]
    public partial class ContactCustomData : CallatorObject, ICallatorObject
    {
        #region Primitive Properties

        /// <summary>
        /// Entity key. Unlike the other setters, this one does nothing when the value is unchanged,
        /// so assigning the same key again raises no notifications.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false), DataMember]
        public global::System.Guid ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                if (this._ID != value)
                {
                    this.ReportPropertyChanging("ID");
                    this._ID = StructuralObject.SetValidValue(value, "ID");
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Guid _ID;

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public global::System.DateTime Modified
        {
            get
            {
                return this._Modified;
            }
            set
            {
                this.ReportPropertyChanging("Modified");
                // Every assignment raises both notifications, even one that repeats the stored
                // time.
                this._Modified = StructuralObject.SetValidValue(value, "Modified");
                this.ReportPropertyChanged("Modified");
            }
        }
        private global::System.DateTime _Modified;

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public Nullable<global::System.Guid> ModifiedByID
        {
            get
            {
                return this._ModifiedByID;
            }
            set
            {
                this.ReportPropertyChanging("ModifiedByID");
                this._ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
                this.ReportPropertyChanged("ModifiedByID");
            }
        }
        private Nullable<global::System.Guid> _ModifiedByID;

        /// <summary>
        /// Key of the custom data field this value belongs to. It is non-nullable, so every row
        /// names a field.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public global::System.Guid CustomDataID
        {
            get
            {
                return this._CustomDataID;
            }
            set
            {
                this.ReportPropertyChanging("CustomDataID");
                this._CustomDataID = StructuralObject.SetValidValue(value, "CustomDataID");
                this.ReportPropertyChanged("CustomDataID");
            }
        }
        private global::System.Guid _CustomDataID;

        /// <summary>
        /// Key of the contact that owns this value. It is non-nullable, like CustomDataID.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public global::System.Guid ContactID
        {
            get
            {
                return this._ContactID;
            }
            set
            {
                this.ReportPropertyChanging("ContactID");
                this._ContactID = StructuralObject.SetValidValue(value, "ContactID");
                this.ReportPropertyChanged("ContactID");
            }
        }
        private global::System.Guid _ContactID;

        /// <summary>
        /// The value is kept as a string. The true argument to SetValidValue allows null, which
        /// matches IsNullable=true.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public string DBValue
        {
            get
            {
                return this._DBValue;
            }
            set
            {
                this.ReportPropertyChanging("DBValue");
                this._DBValue = StructuralObject.SetValidValue(value, true, "DBValue");
                this.ReportPropertyChanged("DBValue");
            }
        }
        private string _DBValue;
        #endregion

        #region Navigation Properties

        /// <summary>
        /// The getter returns the reference's Value, which is null until the related contact is
        /// loaded or attached. The setter replaces the related contact. The relationship string
        /// must be the attribute's namespace and name joined by a dot, with the same role, or the
        /// lookup fails.
        /// </summary>
        [XmlIgnore, SoapIgnore, DataMember]
        [EdmRelationshipNavigationProperty("Callator", "FK_MemberCustomData_Members", "Contact")]
        public Contact Contact
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("Callator.FK_MemberCustomData_Members", "Contact").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("Callator.FK_MemberCustomData_Members", "Contact").Value = value;
            }
        }
        /// <summary>
        /// Exposes the EntityReference itself, so callers can load or inspect the link.
        /// Browsable(false) hides it from property grids. A null assignment is ignored; a non-null
        /// one is attached through InitializeRelatedReference.
        /// </summary>
        [Browsable(false), DataMember]
        public EntityReference<Contact> ContactReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("Callator.FK_MemberCustomData_Members", "Contact");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Contact>("Callator.FK_MemberCustomData_Members", "Contact", value);
                }
            }
        }

        /// <summary>
        /// Named CustomData, but the related type and role are CustomDataField, over
        /// FK_MemberCustomData_CustomData1. The string arguments must match the attribute exactly.
        /// </summary>
        [XmlIgnore, SoapIgnore, DataMember]
        [EdmRelationshipNavigationProperty("Callator", "FK_MemberCustomData_CustomData1", "CustomDataField")]
        public CustomDataField CustomData
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CustomDataField>("Callator.FK_MemberCustomData_CustomData1", "CustomDataField").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CustomDataField>("Callator.FK_MemberCustomData_CustomData1", "CustomDataField").Value = value;
            }
        }
        /// <summary>
        /// Same pattern as ContactReference: the getter returns the EntityReference, and a null
        /// assignment is ignored.
        /// </summary>
        [Browsable(false), DataMember]
        public EntityReference<CustomDataField> CustomDataReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CustomDataField>("Callator.FK_MemberCustomData_CustomData1", "CustomDataField");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CustomDataField>("Callator.FK_MemberCustomData_CustomData1", "CustomDataField", value);
                }
            }
        }
        #endregion

        /// <summary>
        /// There is nothing to reload for this entity.
        /// </summary>
        public override void Refresh()
        {
        }

        /// <summary>
        /// Reports success and does no follow-up work after a save.
        /// </summary>
        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }

        /// <summary>
        /// Accepts every save: neither DBValue nor the references are checked beforehand.
        /// </summary>
        public override ValidationResults Saving()
        {
            return ValidationResults.Valid;
        }
    }
}
