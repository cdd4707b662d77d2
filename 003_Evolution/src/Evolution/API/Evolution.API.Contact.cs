namespace Evolution.API {
    using System;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using System.Data.Objects.DataClasses;
    using System.Data.Objects;
    
    
    /// <summary>
    /// There are no comments for Evolution.Contact in the schema.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Callator", Name="Contact")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class Contact : CallatorObject, ICallatorObject {
        #region Primitive Properties
        /// <summary>
        /// There are no comments for Property ID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid ID {
            // Reading the key has no side effects. Only the setter takes part in change tracking.
            get {
                return _ID;
            }
            set {
                // Unlike every other setter here, the key setter skips the change reports when the
                // value is the same. Reassigning an equal key therefore does not mark the entity
                // as modified.
                if (_ID != value) {
                    // The Changing report must come before the field is written, so the tracker
                    // can capture the old value. Entity Framework rejects a key change on an
                    // entity that is already attached, so set ID before the entity is attached.
                    this.ReportPropertyChanging("ID");
                    // Guid is a value type and cannot be null, so this validation always passes.
                    // An empty Guid is still accepted.
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    // The Changed report follows the write, so listeners that read ID see the new
                    // key.
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        /// <summary>
        /// This is the backing field for the entity key. It is marked non-nullable in the model.
        /// </summary>
        private global::System.Guid _ID;
    

        /// <summary>
        /// There are no comments for Property Modified in the schema.
        /// </summary>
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
                // There is no equality check here. Assigning the same timestamp still reports a
                // change and can mark the entity as modified.
                this.ReportPropertyChanging("Modified");
                // DateTime is a value type, so null cannot reach this line. Any DateTime,
                // including default(DateTime), passes validation.
                _Modified = StructuralObject.SetValidValue(value, "Modified");
                this.ReportPropertyChanged("Modified");
            }
        }
        private global::System.DateTime _Modified;
    
        /// <summary>
        /// There are no comments for Property ModifiedByID in the schema.
        /// </summary>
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
                // Nullable Guid values go through the nullable overload, so assigning null is
                // allowed and clears the reference.
                this.ReportPropertyChanging("ModifiedByID");
                // The model declares this column nullable, so null and Guid values are both stored
                // unchanged.
                _ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
                this.ReportPropertyChanged("ModifiedByID");
            }
        }
        private Nullable<global::System.Guid> _ModifiedByID;
    
        /// <summary>
        /// There are no comments for Property SalesRepID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> SalesRepID
        {
            get
            {
                return _SalesRepID;
            }
            set
            {
                // This setter follows the same Changing, write, Changed order as the rest of the
                // class. Reordering the calls would misreport the original value.
                this.ReportPropertyChanging("SalesRepID");
                _SalesRepID = StructuralObject.SetValidValue(value, "SalesRepID");
                this.ReportPropertyChanged("SalesRepID");
            }
        }
        private Nullable<global::System.Guid> _SalesRepID;
    
        /// <summary>
        /// There are no comments for Property TerritoryID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> TerritoryID
        {
            get
            {
                return _TerritoryID;
            }
            set
            {
                this.ReportPropertyChanging("TerritoryID");
                // Null means no territory is assigned. The model allows it through
                // IsNullable=true.
                _TerritoryID = StructuralObject.SetValidValue(value, "TerritoryID");
                this.ReportPropertyChanged("TerritoryID");
            }
        }
        private Nullable<global::System.Guid> _TerritoryID;
    
        /// <summary>
        /// There are no comments for Property ParentCompanyID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> ParentCompanyID
        {
            get
            {
                return _ParentCompanyID;
            }
            set
            {
                // Null is allowed here. Nothing in this setter compares the value to ID, so a
                // contact can be given its own ID as parent.
                this.ReportPropertyChanging("ParentCompanyID");
                _ParentCompanyID = StructuralObject.SetValidValue(value, "ParentCompanyID");
                this.ReportPropertyChanged("ParentCompanyID");
            }
        }
        private Nullable<global::System.Guid> _ParentCompanyID;
    
        /// <summary>
        /// There are no comments for Property EnquiryID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> EnquiryID
        {
            get
            {
                return _EnquiryID;
            }
            set
            {
                this.ReportPropertyChanging("EnquiryID");
                // This is a nullable reference. Assigning the current value again still raises
                // both reports.
                _EnquiryID = StructuralObject.SetValidValue(value, "EnquiryID");
                this.ReportPropertyChanged("EnquiryID");
            }
        }
        private Nullable<global::System.Guid> _EnquiryID;
    
        /// <summary>
        /// There are no comments for Property SourceID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> SourceID
        {
            get
            {
                return _SourceID;
            }
            set
            {
                this.ReportPropertyChanging("SourceID");
                // Null clears the source. Validation accepts any Guid.
                _SourceID = StructuralObject.SetValidValue(value, "SourceID");
                this.ReportPropertyChanged("SourceID");
            }
        }
        private Nullable<global::System.Guid> _SourceID;
    
        /// <summary>
        /// There are no comments for Property ReferredToID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> ReferredToID
        {
            get
            {
                return _ReferredToID;
            }
            set
            {
                this.ReportPropertyChanging("ReferredToID");
                // Null is allowed. The value is not checked against any other contact here.
                _ReferredToID = StructuralObject.SetValidValue(value, "ReferredToID");
                this.ReportPropertyChanged("ReferredToID");
            }
        }
        private Nullable<global::System.Guid> _ReferredToID;
    
        /// <summary>
        /// There are no comments for Property OfficeTypeID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> OfficeTypeID
        {
            get
            {
                return _OfficeTypeID;
            }
            set
            {
                this.ReportPropertyChanging("OfficeTypeID");
                // This is a nullable Guid. Null passes validation.
                _OfficeTypeID = StructuralObject.SetValidValue(value, "OfficeTypeID");
                this.ReportPropertyChanged("OfficeTypeID");
            }
        }
        private Nullable<global::System.Guid> _OfficeTypeID;
    
        /// <summary>
        /// There are no comments for Property IdentifierNo in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String IdentifierNo
        {
            get
            {
                return _IdentifierNo;
            }
            set
            {
                this.ReportPropertyChanging("IdentifierNo");
                // The "true" argument lets this string be null. A null IdentifierNo is stored as
                // is, and no length or format check is made here.
                _IdentifierNo = StructuralObject.SetValidValue(value, true, "IdentifierNo");
                this.ReportPropertyChanged("IdentifierNo");
            }
        }
        private global::System.String _IdentifierNo;
    
        /// <summary>
        /// There are no comments for Property ContactType in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public ContactTypes ContactType
        {
            // The enum is read straight from the field with no conversion.
            get
            {
                return _ContactType;
            }
            set
            {
                // ContactType is stored as a byte in the model. The cast below lets the byte
                // overload of SetValidValue validate it.
                this.ReportPropertyChanging("ContactType");
                // The value is validated as a byte and cast back to ContactTypes. An enum value
                // outside the declared members is still stored as long as it fits in a byte.
                _ContactType = (ContactTypes)StructuralObject.SetValidValue((byte)value, "ContactType");
                // The Changed report is raised before the partial hook. A hook implementation
                // therefore runs after the tracker already holds the new value.
                this.ReportPropertyChanged("ContactType");
                // This is a partial-method hook. If no implementing declaration exists, the
                // compiler removes the call and setting ContactType does nothing further.
                this.OnContactTypeChanged();
            }
        }
        /// <summary>
        /// The enum backing field stays at its default until the setter or the factory assigns it.
        /// </summary>
        private ContactTypes _ContactType;
        /// <summary>
        /// This partial hook has no body here. Any implementation must return void and cannot
        /// change the value already reported.
        /// </summary>
        partial void OnContactTypeChanged();
    
        /// <summary>
        /// There are no comments for Property Name in the schema.
        /// </summary>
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
                this.ReportPropertyChanging("Name");
                // "true" allows null, so Name may be cleared. An empty string is stored as given.
                _Name = StructuralObject.SetValidValue(value, true, "Name");
                this.ReportPropertyChanged("Name");
                // This runs after the tracker already holds the new Name, so a hook can read the
                // updated value.
                this.OnNameChanged();
            }
        }
        private global::System.String _Name;
        /// <summary>
        /// The hook declaration for Name changes. It is removed at compile time when nothing
        /// implements it.
        /// </summary>
        partial void OnNameChanged();
    
        /// <summary>
        /// There are no comments for Property Individual in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean Individual
        {
            get
            {
                return _Individual;
            }
            set
            {
                this.ReportPropertyChanging("Individual");
                // This is a non-nullable Boolean, so validation always passes.
                _Individual = StructuralObject.SetValidValue(value, "Individual");
                this.ReportPropertyChanged("Individual");
                // This runs on every assignment, including when the value is unchanged, because no
                // equality check precedes it.
                this.OnIndividualChanged();
            }
        }
        private global::System.Boolean _Individual;
        /// <summary>
        /// The hook declaration for Individual changes. It has no effect unless an implementing
        /// declaration exists.
        /// </summary>
        partial void OnIndividualChanged();
    
        /// <summary>
        /// There are no comments for Property Address in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Address
        {
            get
            {
                return _Address;
            }
            set
            {
                this.ReportPropertyChanging("Address");
                // "true" allows a null Address.
                _Address = StructuralObject.SetValidValue(value, true, "Address");
                this.ReportPropertyChanged("Address");
                // This runs after both change reports, including when the new Address equals the
                // old one.
                this.OnAddressChanged();
            }
        }
        private global::System.String _Address;
        /// <summary>
        /// The hook declaration for Address changes. The call above is dropped when nothing
        /// implements it.
        /// </summary>
        partial void OnAddressChanged();
    
        /// <summary>
        /// There are no comments for Property Notes in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Notes
        {
            get
            {
                return _Notes;
            }
            set
            {
                // Notes is the only string in this file declared non-nullable.
                this.ReportPropertyChanging("Notes");
                // The "false" argument makes SetValidValue throw a ConstraintException on null.
                // Pass an empty string rather than null, including through CreateContact.
                _Notes = StructuralObject.SetValidValue(value, false, "Notes");
                this.ReportPropertyChanged("Notes");
            }
        }
        /// <summary>
        /// This field is null on a freshly constructed Contact. Only assignment through the setter
        /// enforces non-null.
        /// </summary>
        private global::System.String _Notes;
    
        /// <summary>
        /// There are no comments for Property Phone1 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Phone1
        {
            get
            {
                return _Phone1;
            }
            set
            {
                this.ReportPropertyChanging("Phone1");
                // "true" allows null. The phone text is stored without format validation.
                _Phone1 = StructuralObject.SetValidValue(value, true, "Phone1");
                this.ReportPropertyChanged("Phone1");
            }
        }
        private global::System.String _Phone1;
    
        /// <summary>
        /// There are no comments for Property Phone1Ext in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Phone1Ext
        {
            get
            {
                return _Phone1Ext;
            }
            set
            {
                this.ReportPropertyChanging("Phone1Ext");
                // The extension is kept as a separate nullable string from Phone1. Nothing links
                // the two.
                _Phone1Ext = StructuralObject.SetValidValue(value, true, "Phone1Ext");
                this.ReportPropertyChanged("Phone1Ext");
            }
        }
        private global::System.String _Phone1Ext;
    
        /// <summary>
        /// There are no comments for Property Phone2 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Phone2
        {
            get
            {
                return _Phone2;
            }
            set
            {
                this.ReportPropertyChanging("Phone2");
                // Phone2 has the same nullable, unvalidated storage as Phone1.
                _Phone2 = StructuralObject.SetValidValue(value, true, "Phone2");
                this.ReportPropertyChanged("Phone2");
            }
        }
        private global::System.String _Phone2;
    
        /// <summary>
        /// There are no comments for Property Phone2Ext in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Phone2Ext
        {
            get
            {
                return _Phone2Ext;
            }
            set
            {
                this.ReportPropertyChanging("Phone2Ext");
                // This is a nullable string, stored independently of Phone2.
                _Phone2Ext = StructuralObject.SetValidValue(value, true, "Phone2Ext");
                this.ReportPropertyChanged("Phone2Ext");
            }
        }
        private global::System.String _Phone2Ext;
    
        /// <summary>
        /// There are no comments for Property Fax1 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Fax1
        {
            get
            {
                return _Fax1;
            }
            set
            {
                this.ReportPropertyChanging("Fax1");
                // Null is allowed. No format is enforced.
                _Fax1 = StructuralObject.SetValidValue(value, true, "Fax1");
                this.ReportPropertyChanged("Fax1");
            }
        }
        private global::System.String _Fax1;
    
        /// <summary>
        /// There are no comments for Property Fax2 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Fax2
        {
            get
            {
                return _Fax2;
            }
            set
            {
                this.ReportPropertyChanging("Fax2");
                // Null is allowed. Fax2 is independent of Fax1.
                _Fax2 = StructuralObject.SetValidValue(value, true, "Fax2");
                this.ReportPropertyChanged("Fax2");
            }
        }
        private global::System.String _Fax2;
    
        /// <summary>
        /// There are no comments for Property Cell in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Cell
        {
            get
            {
                return _Cell;
            }
            set
            {
                this.ReportPropertyChanging("Cell");
                // Null is allowed. The mobile number text is stored unchanged.
                _Cell = StructuralObject.SetValidValue(value, true, "Cell");
                this.ReportPropertyChanged("Cell");
            }
        }
        private global::System.String _Cell;
    
        /// <summary>
        /// There are no comments for Property Pager in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Pager
        {
            get
            {
                return _Pager;
            }
            set
            {
                this.ReportPropertyChanging("Pager");
                // Null is allowed.
                _Pager = StructuralObject.SetValidValue(value, true, "Pager");
                this.ReportPropertyChanged("Pager");
            }
        }
        private global::System.String _Pager;
    
        /// <summary>
        /// There are no comments for Property PagerExt in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String PagerExt
        {
            get
            {
                return _PagerExt;
            }
            set
            {
                this.ReportPropertyChanging("PagerExt");
                // A nullable extension for Pager, stored independently of it.
                _PagerExt = StructuralObject.SetValidValue(value, true, "PagerExt");
                this.ReportPropertyChanged("PagerExt");
            }
        }
        private global::System.String _PagerExt;
    
        /// <summary>
        /// There are no comments for Property Email in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Email
        {
            get
            {
                return _Email;
            }
            set
            {
                this.ReportPropertyChanging("Email");
                // "true" allows null. The address text is not validated as an email here.
                _Email = StructuralObject.SetValidValue(value, true, "Email");
                this.ReportPropertyChanged("Email");
            }
        }
        private global::System.String _Email;
    
        /// <summary>
        /// There are no comments for Property SiteURL in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String SiteURL
        {
            get
            {
                return _SiteURL;
            }
            set
            {
                this.ReportPropertyChanging("SiteURL");
                // Null is allowed. The text is not validated as a URL here.
                _SiteURL = StructuralObject.SetValidValue(value, true, "SiteURL");
                this.ReportPropertyChanged("SiteURL");
            }
        }
        private global::System.String _SiteURL;
    
        /// <summary>
        /// There are no comments for Property Private in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean Private
        {
            get
            {
                return _Private;
            }
            set
            {
                // This is a non-nullable Boolean, so it always validates. Even an unchanged value
                // reports a change.
                this.ReportPropertyChanging("Private");
                _Private = StructuralObject.SetValidValue(value, "Private");
                this.ReportPropertyChanged("Private");
            }
        }
        private global::System.Boolean _Private;
    
        /// <summary>
        /// There are no comments for Property TollFree in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String TollFree
        {
            get
            {
                return _TollFree;
            }
            set
            {
                this.ReportPropertyChanging("TollFree");
                // Null is allowed.
                _TollFree = StructuralObject.SetValidValue(value, true, "TollFree");
                this.ReportPropertyChanged("TollFree");
            }
        }
        private global::System.String _TollFree;
    
        /// <summary>
        /// There are no comments for Property SecondaryAddress in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String SecondaryAddress
        {
            get
            {
                return _SecondaryAddress;
            }
            set
            {
                this.ReportPropertyChanging("SecondaryAddress");
                // This mirrors Address but has no change hook. Assigning it never reaches
                // OnAddressChanged.
                _SecondaryAddress = StructuralObject.SetValidValue(value, true, "SecondaryAddress");
                this.ReportPropertyChanged("SecondaryAddress");
            }
        }
        private global::System.String _SecondaryAddress;
    
        /// <summary>
        /// There are no comments for Property SecondaryPhone1 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String SecondaryPhone1
        {
            get
            {
                return _SecondaryPhone1;
            }
            set
            {
                this.ReportPropertyChanging("SecondaryPhone1");
                // The Secondary* values are separate nullable columns. Nothing here copies or
                // falls back to the primary values.
                _SecondaryPhone1 = StructuralObject.SetValidValue(value, true, "SecondaryPhone1");
                this.ReportPropertyChanged("SecondaryPhone1");
            }
        }
        private global::System.String _SecondaryPhone1;
    
        /// <summary>
        /// There are no comments for Property SecondaryPhone1Ext in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String SecondaryPhone1Ext
        {
            get
            {
                return _SecondaryPhone1Ext;
            }
            set
            {
                this.ReportPropertyChanging("SecondaryPhone1Ext");
                // This is a nullable string and always reports a change.
                _SecondaryPhone1Ext = StructuralObject.SetValidValue(value, true, "SecondaryPhone1Ext");
                this.ReportPropertyChanged("SecondaryPhone1Ext");
            }
        }
        private global::System.String _SecondaryPhone1Ext;
    
        /// <summary>
        /// There are no comments for Property SecondaryPhone2 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String SecondaryPhone2
        {
            get
            {
                return _SecondaryPhone2;
            }
            set
            {
                this.ReportPropertyChanging("SecondaryPhone2");
                // Null is allowed.
                _SecondaryPhone2 = StructuralObject.SetValidValue(value, true, "SecondaryPhone2");
                this.ReportPropertyChanged("SecondaryPhone2");
            }
        }
        private global::System.String _SecondaryPhone2;
    
        /// <summary>
        /// There are no comments for Property SecondaryPhone2Ext in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String SecondaryPhone2Ext
        {
            get
            {
                return _SecondaryPhone2Ext;
            }
            set
            {
                this.ReportPropertyChanging("SecondaryPhone2Ext");
                // Null is allowed.
                _SecondaryPhone2Ext = StructuralObject.SetValidValue(value, true, "SecondaryPhone2Ext");
                this.ReportPropertyChanged("SecondaryPhone2Ext");
            }
        }
        private global::System.String _SecondaryPhone2Ext;
    
        /// <summary>
        /// There are no comments for Property SecondaryFax1 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String SecondaryFax1
        {
            get
            {
                return _SecondaryFax1;
            }
            set
            {
                this.ReportPropertyChanging("SecondaryFax1");
                // Null is allowed.
                _SecondaryFax1 = StructuralObject.SetValidValue(value, true, "SecondaryFax1");
                this.ReportPropertyChanged("SecondaryFax1");
            }
        }
        private global::System.String _SecondaryFax1;
    
        /// <summary>
        /// There are no comments for Property SecondaryFax2 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String SecondaryFax2
        {
            get
            {
                return _SecondaryFax2;
            }
            set
            {
                this.ReportPropertyChanging("SecondaryFax2");
                // Null is allowed.
                _SecondaryFax2 = StructuralObject.SetValidValue(value, true, "SecondaryFax2");
                this.ReportPropertyChanged("SecondaryFax2");
            }
        }
        private global::System.String _SecondaryFax2;
    
        /// <summary>
        /// There are no comments for Property SecondaryCell in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String SecondaryCell
        {
            get
            {
                return _SecondaryCell;
            }
            set
            {
                this.ReportPropertyChanging("SecondaryCell");
                // Null is allowed.
                _SecondaryCell = StructuralObject.SetValidValue(value, true, "SecondaryCell");
                this.ReportPropertyChanged("SecondaryCell");
            }
        }
        private global::System.String _SecondaryCell;
    
        /// <summary>
        /// There are no comments for Property SecondaryPager in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String SecondaryPager
        {
            get
            {
                return _SecondaryPager;
            }
            set
            {
                this.ReportPropertyChanging("SecondaryPager");
                // Null is allowed.
                _SecondaryPager = StructuralObject.SetValidValue(value, true, "SecondaryPager");
                this.ReportPropertyChanged("SecondaryPager");
            }
        }
        private global::System.String _SecondaryPager;
    
        /// <summary>
        /// There are no comments for Property SecondaryPagerExt in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String SecondaryPagerExt
        {
            get
            {
                return _SecondaryPagerExt;
            }
            set
            {
                this.ReportPropertyChanging("SecondaryPagerExt");
                // Null is allowed.
                _SecondaryPagerExt = StructuralObject.SetValidValue(value, true, "SecondaryPagerExt");
                this.ReportPropertyChanged("SecondaryPagerExt");
            }
        }
        private global::System.String _SecondaryPagerExt;
    
        /// <summary>
        /// There are no comments for Property SecondaryTollFree in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String SecondaryTollFree
        {
            get
            {
                return _SecondaryTollFree;
            }
            set
            {
                this.ReportPropertyChanging("SecondaryTollFree");
                // Null is allowed.
                _SecondaryTollFree = StructuralObject.SetValidValue(value, true, "SecondaryTollFree");
                this.ReportPropertyChanged("SecondaryTollFree");
            }
        }
        private global::System.String _SecondaryTollFree;
    
        /// <summary>
        /// There are no comments for Property UseSecondary in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean UseSecondary
        {
            get
            {
                return _UseSecondary;
            }
            set
            {
                this.ReportPropertyChanging("UseSecondary");
                // Only the flag is stored here. Nothing in this setter switches which address or
                // phone values are returned.
                _UseSecondary = StructuralObject.SetValidValue(value, "UseSecondary");
                this.ReportPropertyChanged("UseSecondary");
            }
        }
        private global::System.Boolean _UseSecondary;
    
        /// <summary>
        /// There are no comments for Property OpenDate in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime OpenDate
        {
            get
            {
                return _OpenDate;
            }
            set
            {
                this.ReportPropertyChanging("OpenDate");
                // This is non-nullable, so every Contact carries an OpenDate. The default is
                // default(DateTime) until assigned.
                _OpenDate = StructuralObject.SetValidValue(value, "OpenDate");
                this.ReportPropertyChanged("OpenDate");
            }
        }
        private global::System.DateTime _OpenDate;
    
        /// <summary>
        /// There are no comments for Property CloseDate in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> CloseDate
        {
            get
            {
                return _CloseDate;
            }
            set
            {
                this.ReportPropertyChanging("CloseDate");
                // Null is allowed. Nothing here checks this date against OpenDate, so a CloseDate
                // earlier than OpenDate is accepted.
                _CloseDate = StructuralObject.SetValidValue(value, "CloseDate");
                this.ReportPropertyChanged("CloseDate");
            }
        }
        private Nullable<global::System.DateTime> _CloseDate;
    
        /// <summary>
        /// There are no comments for Property SourceDetails in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String SourceDetails
        {
            get
            {
                return _SourceDetails;
            }
            set
            {
                this.ReportPropertyChanging("SourceDetails");
                // Null is allowed.
                _SourceDetails = StructuralObject.SetValidValue(value, true, "SourceDetails");
                this.ReportPropertyChanged("SourceDetails");
            }
        }
        private global::System.String _SourceDetails;
    
        /// <summary>
        /// There are no comments for Property Processed in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean Processed
        {
            get
            {
                return _Processed;
            }
            set
            {
                this.ReportPropertyChanging("Processed");
                // This is a non-nullable Boolean and always reports a change.
                _Processed = StructuralObject.SetValidValue(value, "Processed");
                this.ReportPropertyChanged("Processed");
            }
        }
        private global::System.Boolean _Processed;

        /// <summary>
        /// The remaining backing fields keep their CLR defaults on construction: null for strings
        /// and Nullable types, false, 0, 0m or default(DateTime) otherwise.
        /// </summary>
        private Nullable<global::System.Guid> _OrderReportID;
        private global::System.String _OrderStatusEmail;
        private Nullable<global::System.Guid> _OrderStatusEmailTemplateID;
        private Nullable<global::System.Guid> _PackingSlipReportID;
        private Nullable<global::System.Guid> _QuoteReportID;
        private global::System.String _ShipmentStatusEmail;
        private Nullable<global::System.Guid> _ShipmentStatusEmailTemplateID;
        private global::System.String _ThirdPartyAccountNo;
        private global::System.String _ThirdPartyBillingAddress;
        private global::System.Boolean _ThirdPartyBillingEnabled;
        private global::System.String _DefaultCurrency;
        private Nullable<global::System.Guid> _DefaultWarehouseID;
        private global::System.Boolean _InvoiceReseller;
        private global::System.String _ImporterSourceCode;
        private global::System.String _ImporterCustomerRef;
        private Nullable<global::System.Guid> _CategoryID;
        private Nullable<global::System.Guid> _SupplierPaymentTypeID;
        private Nullable<global::System.Guid> _PriceListID;
        /// <summary>
        /// This is a nullable byte, so "not set" differs from value 0.
        /// </summary>
        private Nullable<global::System.Byte> _ThirdPartyBillingShippingServiceType;
        /// <summary>
        /// A nullable Boolean, so it has three states: null, false and true.
        /// </summary>
        private Nullable<global::System.Boolean> _CreateBillOnReceiveShipment;
        private Nullable<global::System.Guid> _SupplierPaymentTermsID;
        /// <summary>
        /// The minimum order quantity and weight are Double, and the minimum value is Decimal. Keep
        /// that split when comparing or summing them.
        /// </summary>
        private Nullable<global::System.Double> _SupplierMinOrderQty;
        private Nullable<global::System.Double> _SupplierMinOrderWeight;
        private Nullable<global::System.Decimal> _SupplierMinOrderValue;
        private global::System.String _Twitter;
        private global::System.String _Facebook;
        private global::System.String _LinkedIn;
        private Nullable<global::System.Guid> _CallLogEmailTemplateID;
        private global::System.String _CallLogEmailAddress;
        private global::System.Boolean _AddToOpenInvoiceOnOrderOrShip;
        private global::System.Boolean _BrandShippingLabelsForDropShip;
        private global::System.String _AddressCounty;
        private global::System.String _SecondaryAddressCounty;
    #endregion

    #region Complex Properties
    #endregion

    #region Association Fields
        /// <summary>
        /// These start as empty delegates, so invoking them never needs a null check and does
        /// nothing until a handler is combined in.
        /// </summary>
        private EventHandler<EventArgs> contactTypeChangedHandler = (sender, e) => {/* Do nothing */};

        /// <summary>
        /// Same no-op default as above, for Name changes.
        /// </summary>
        private EventHandler<EventArgs> nameChangedHandler = (sender, e) => {/* Do nothing */};

        /// <summary>
        /// Same no-op default, for Individual changes.
        /// </summary>
        private EventHandler<EventArgs> individualChangedHandler = (sender, e) => {/* Do nothing */};

        /// <summary>
        /// Same no-op default, for Address changes.
        /// </summary>
        private EventHandler<EventArgs> addressChangedHandler = (sender, e) => {/* Do nothing */};
    #endregion

    #region Factory Method
        /// <summary>
        /// Create a new Contact object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="contactType">Initial value of the ContactType property.</param>
        /// <param name="individual">Initial value of the Individual property.</param>
        /// <param name="notes">Initial value of the Notes property.</param>
        /// <param name="private">Initial value of the Private property.</param>
        /// <param name="useSecondary">Initial value of the UseSecondary property.</param>
        /// <param name="openDate">Initial value of the OpenDate property.</param>
        /// <param name="processed">Initial value of the Processed property.</param>
        /// <param name="massConvert">Initial value of the MassConvert property.</param>
        /// <param name="dateOfEntry">Initial value of the DateOfEntry property.</param>
        /// <param name="ownerShipType">Initial value of the OwnerShipType property.</param>
        /// <param name="owners">Initial value of the Owners property.</param>
        /// <param name="siblings">Initial value of the Siblings property.</param>
        /// <param name="goals">Initial value of the Goals property.</param>
        /// <param name="acceptLeads">Initial value of the AcceptLeads property.</param>
        /// <param name="enteredBy">Initial value of the EnteredBy property.</param>
        /// <param name="leadRating">Initial value of the LeadRating property.</param>
        /// <param name="noOfEmployees">Initial value of the NoOfEmployees property.</param>
        /// <param name="contactMethod">Initial value of the ContactMethod property.</param>
        /// <param name="estAnualRevenue">Initial value of the EstAnualRevenue property.</param>
        /// <param name="plainTextOnly">Initial value of the PlainTextOnly property.</param>
        /// <param name="noLocations">Initial value of the NoLocations property.</param>
        /// <param name="estAnualLocalRevenue">Initial value of the EstAnualLocalRevenue property.</param>
        /// <param name="noOfEmployeesTotal">Initial value of the NoOfEmployeesTotal property.</param>
        /// <param name="companyDescription">Initial value of the CompanyDescription property.</param>
        /// <param name="deleted">Initial value of the Deleted property.</param>
        /// <param name="qualityPreferences">Initial value of the QualityPreferences property.</param>
        /// <param name="aPFreightTerms">Initial value of the APFreightTerms property.</param>
        /// <param name="thirdPartyAccountNo">Initial value of the ThirdPartyAccountNo property.</param>
        /// <param name="thirdPartyBillingAddress">Initial value of the ThirdPartyBillingAddress property.</param>
        /// <param name="thirdPartyBillingEnabled">Initial value of the ThirdPartyBillingEnabled property.</param>
        /// <param name="invoiceReseller">Initial value of the InvoiceReseller property.</param>
        /// <param name="twitter">Initial value of the Twitter property.</param>
        /// <param name="facebook">Initial value of the Facebook property.</param>
        /// <param name="linkedIn">Initial value of the LinkedIn property.</param>
        /// <param name="addToOpenInvoiceOnOrderOrShip">Initial value of the AddToOpenInvoiceOnOrderOrShip property.</param>
        /// <param name="brandShippingLabelsForDropShip">Initial value of the BrandShippingLabelsForDropShip property.</param>
        public static Contact CreateContact(global::System.Guid id, global::System.DateTime modified, ContactTypes contactType, global::System.Boolean individual, global::System.String notes, global::System.Boolean @private, global::System.Boolean useSecondary, global::System.DateTime openDate, global::System.Boolean processed, global::System.Boolean massConvert, global::System.DateTime dateOfEntry, global::System.Byte ownerShipType, global::System.String owners, global::System.String siblings, global::System.String goals, global::System.Boolean acceptLeads, global::System.Guid enteredBy, global::System.Byte leadRating, global::System.Int32 noOfEmployees, global::System.Byte contactMethod, global::System.Decimal estAnualRevenue, global::System.Boolean plainTextOnly, global::System.Int32 noLocations, global::System.Decimal estAnualLocalRevenue, global::System.Int32 noOfEmployeesTotal, global::System.String companyDescription, global::System.Boolean deleted, global::System.Byte qualityPreferences, global::System.String aPFreightTerms, global::System.String thirdPartyAccountNo, global::System.String thirdPartyBillingAddress, global::System.Boolean thirdPartyBillingEnabled, global::System.Boolean invoiceReseller, global::System.String twitter, global::System.String facebook, global::System.String linkedIn, global::System.Boolean addToOpenInvoiceOnOrderOrShip, global::System.Boolean brandShippingLabelsForDropShip) {
            // Every value below goes through its property setter, not the backing field. Each
            // assignment therefore raises its change reports and runs any partial hook.
            Contact contact = new Contact();
            // ID is assigned first, while the new object is not yet attached, so setting the key
            // is allowed.
            contact.ID = id;
            contact.Modified = modified;
            // This goes through the byte validation and the OnContactTypeChanged hook. A hook
            // implementation sees ID and Modified already set but the later fields still at their
            // defaults.
            contact.ContactType = contactType;
            // This triggers OnIndividualChanged. Name and Address are not set by this factory, so
            // a hook sees them as null.
            contact.Individual = individual;
            // A null notes argument throws a ConstraintException here, and no Contact is returned.
            contact.Notes = notes;
            // The parameter uses the @ prefix because "private" is a C# keyword. It maps to the
            // Private property.
            contact.Private = @private;
            contact.UseSecondary = useSecondary;
            contact.OpenDate = openDate;
            contact.Processed = processed;
            contact.MassConvert = massConvert;
            contact.DateOfEntry = dateOfEntry;
            contact.OwnerShipType = ownerShipType;
            contact.Owners = owners;
            contact.Siblings = siblings;
            contact.Goals = goals;
            contact.AcceptLeads = acceptLeads;
            contact.EnteredBy = enteredBy;
            contact.LeadRating = leadRating;
            contact.NoOfEmployees = noOfEmployees;
            contact.ContactMethod = contactMethod;
            contact.EstAnualRevenue = estAnualRevenue;
            contact.PlainTextOnly = plainTextOnly;
            contact.NoLocations = noLocations;
            contact.EstAnualLocalRevenue = estAnualLocalRevenue;
            contact.NoOfEmployeesTotal = noOfEmployeesTotal;
            contact.CompanyDescription = companyDescription;
            contact.Deleted = deleted;
            contact.QualityPreferences = qualityPreferences;
            contact.APFreightTerms = aPFreightTerms;
            contact.ThirdPartyAccountNo = thirdPartyAccountNo;
            contact.ThirdPartyBillingAddress = thirdPartyBillingAddress;
            contact.ThirdPartyBillingEnabled = thirdPartyBillingEnabled;
            contact.InvoiceReseller = invoiceReseller;
            contact.Twitter = twitter;
            contact.Facebook = facebook;
            contact.LinkedIn = linkedIn;
            contact.AddToOpenInvoiceOnOrderOrShip = addToOpenInvoiceOnOrderOrShip;
            contact.BrandShippingLabelsForDropShip = brandShippingLabelsForDropShip;
            // The returned object is not attached to any context. Values not listed in the
            // parameters keep their defaults, for example null for Name and CloseDate.
            return contact;
        }
    #endregion
    }
}
