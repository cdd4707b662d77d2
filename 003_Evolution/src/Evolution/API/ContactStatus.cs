/*
 * Maps the ContactStatus entity onto an Entity Framework object that holds a status's flags, two
 * Byte codes, a Step number, naming text and an optional category ID. It also exposes the
 * collection of Contact entities linked to the status. Each scalar setter wraps its field write in
 * ReportPropertyChanging and ReportPropertyChanged so change tracking records the edit, while
 * Contacts lives in the RelationshipManager and has no field. CreateContactStatus requires every
 * non-nullable column, including the Description text. Name, ShortName, ModifiedByID and
 * CategoryID stay null until they are set. ToString shows Name, and the save hooks pass every
 * save.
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
    [EdmEntityTypeAttribute(NamespaceName="Callator", Name="ContactStatus")]
    public partial class ContactStatus : CallatorObject, ICallatorObject
    {
        #region Primitive Properties
    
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
                // Notifications fire only when the new key differs, so writing the same Guid is a
                // no-op.
                if (_ID != value)
                {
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
                // Modified and the setters after it have no equality check, so assigning an
                // unchanged value still raises both notifications.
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
                // ModifiedByID is nullable, so null is stored directly, and the factory leaves it
                // unset.
                _ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
                ReportPropertyChanged("ModifiedByID");
            }
        }
        private Nullable<global::System.Guid> _ModifiedByID;
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// ShouldActivate and ShouldInactivate are independent Boolean columns. Neither setter
        /// reads or changes the other, and both default to false.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean ShouldActivate
        {
            get
            {
                return _ShouldActivate;
            }
            set
            {
                ReportPropertyChanging("ShouldActivate");
                _ShouldActivate = StructuralObject.SetValidValue(value, "ShouldActivate");
                ReportPropertyChanged("ShouldActivate");
            }
        }
        private global::System.Boolean _ShouldActivate;
        #endregion
        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ShortName
        {
            get
            {
                return _ShortName;
            }
            set
            {
                ReportPropertyChanging("ShortName");
                // ShortName accepts null because SetValidValue gets true here, matching
                // IsNullable=true on the attribute.
                _ShortName = StructuralObject.SetValidValue(value, true, "ShortName");
                ReportPropertyChanged("ShortName");
            }
        }
        private global::System.String _ShortName;
        #endregion
        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean ShouldInactivate
        {
            get
            {
                return _ShouldInactivate;
            }
            set
            {
                ReportPropertyChanging("ShouldInactivate");
                _ShouldInactivate = StructuralObject.SetValidValue(value, "ShouldInactivate");
                ReportPropertyChanged("ShouldInactivate");
            }
        }
        private global::System.Boolean _ShouldInactivate;
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// MemberType is a non-nullable Byte, stored as given with no range check beyond the 0 to
        /// 255 the type allows.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Byte MemberType
        {
            get
            {
                return _MemberType;
            }
            set
            {
                ReportPropertyChanging("MemberType");
                _MemberType = StructuralObject.SetValidValue(value, "MemberType");
                ReportPropertyChanged("MemberType");
            }
        }
        private global::System.Byte _MemberType;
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
                // Name is nullable, and ToString returns it, so an unnamed status shows as null.
                _Name = StructuralObject.SetValidValue(value, true, "Name");
                ReportPropertyChanged("Name");
            }
        }
        private global::System.String _Name;
        #endregion
        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Description
        {
            // Description is the only string in this class with IsNullable=false.
            get
            {
                return _Description;
            }
            set
            {
                ReportPropertyChanging("Description");
                // Passing false makes SetValidValue throw on null instead of storing it. As a
                // result, CreateContactStatus fails if its description argument is null.
                _Description = StructuralObject.SetValidValue(value, false, "Description");
                ReportPropertyChanged("Description");
            }
        }
        private global::System.String _Description;
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// CategoryID is a nullable Guid with no matching navigation property in this class, so
        /// here it is only a stored value.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> CategoryID
        {
            get
            {
                return _CategoryID;
            }
            set
            {
                ReportPropertyChanging("CategoryID");
                _CategoryID = StructuralObject.SetValidValue(value, "CategoryID");
                ReportPropertyChanged("CategoryID");
            }
        }
        private Nullable<global::System.Guid> _CategoryID;
        #endregion
        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean PromptChangeReason
        {
            get
            {
                return _PromptChangeReason;
            }
            set
            {
                ReportPropertyChanging("PromptChangeReason");
                // PromptChangeReason is a required Boolean, set by the factory and otherwise
                // false.
                _PromptChangeReason = StructuralObject.SetValidValue(value, "PromptChangeReason");
                ReportPropertyChanged("PromptChangeReason");
            }
        }
        private global::System.Boolean _PromptChangeReason;
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// The lower-case name isDefault is also the model property name passed to both
        /// notifications. It must match the model exactly for change reporting to find the
        /// property.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean isDefault
        {
            get
            {
                return _isDefault;
            }
            set
            {
                ReportPropertyChanging("isDefault");
                _isDefault = StructuralObject.SetValidValue(value, "isDefault");
                ReportPropertyChanged("isDefault");
            }
        }
        private global::System.Boolean _isDefault;
        #endregion
        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Byte Type
        {
            // Type is a second non-nullable Byte code, separate from MemberType and stored without
            // checks.
            get
            {
                return _Type;
            }
            set
            {
                ReportPropertyChanging("Type");
                _Type = StructuralObject.SetValidValue(value, "Type");
                ReportPropertyChanged("Type");
            }
        }
        private global::System.Byte _Type;
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// Step is a non-nullable Int32, so it defaults to 0 and accepts negative values as well.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public Int32 Step
        {
            get
            {
                return _Step;
            }
            set
            {
                ReportPropertyChanging("Step");
                _Step = StructuralObject.SetValidValue(value, "Step");
                ReportPropertyChanged("Step");
            }
        }
        private Int32 _Step;
        #endregion
        
        #region Navigation Properties
    
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "ContactStatusContact", "Contact")]
        public EntityCollection<Contact> Contacts
        {
            get
            {
                // Returns the Contact entities related through the ContactStatusContact
                // association and its Contact role. Both strings are looked up verbatim, so
                // renaming them here alone breaks the lookup.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Contact>("Callator.ContactStatusContact", "Contact");
            }
            set
            {
                // A null assignment is ignored and the current collection stays. Only a non-null
                // collection is installed.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Contact>("Callator.ContactStatusContact", "Contact", value);
                }
            }
        }

        #endregion

        #region Simple Factory Method
        /// <summary>
        /// Create a new ContactStatus object
        /// </summary>
        public static ContactStatus CreateContactStatus(global::System.Guid id, global::System.DateTime modified, global::System.Boolean shouldActivate, global::System.Boolean shouldInactivate, global::System.Byte memberType, global::System.String description, global::System.Boolean promptChangeReason, global::System.Boolean isDefault, global::System.Byte type, Int32 step)
        {
            // The ten arguments cover every non-nullable column. Properties are assigned in order,
            // so a null description throws in the Description setter after ID through MemberType
            // are already written, and no object is returned.
            ContactStatus contactstatus = new ContactStatus();
            contactstatus.ID = id;
            contactstatus.Modified = modified;
            contactstatus.ShouldActivate = shouldActivate;
            contactstatus.ShouldInactivate = shouldInactivate;
            contactstatus.MemberType = memberType;
            contactstatus.Description = description;
            contactstatus.PromptChangeReason = promptChangeReason;
            contactstatus.isDefault = isDefault;
            contactstatus.Type = type;
            contactstatus.Step = step;
            return contactstatus;
        }
        #endregion
    
    
        /// <summary>
        /// Refresh does no work for this type.
        /// </summary>
        public override void Refresh()
        {
        }

        /// <summary>
        /// Returns Name unchanged. Because Name is nullable and the factory does not set it, a
        /// status created through CreateContactStatus returns null here until Name is assigned.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        public override UpdateResults Saved()
        {
            // Saved always reports Successfull.
            return UpdateResults.Successfull;
        }

        public override ValidationResults Saving()
        {
            // Saving always returns Valid, so this type never blocks a save.
            return ValidationResults.Valid;
        }
    }
}
