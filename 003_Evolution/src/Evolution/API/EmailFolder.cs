/*
 * Defines the Entity Framework entity for an employee's email folder: name, description, type
 * code, start-up flag, a LastUid counter, a last-checked time and optional search Criteria. The
 * folders form a tree through the self-referencing EmailFolderEmailFolder association. The
 * ParentFolder/ParentFolderReference end points upward, and the Folders collection holds the
 * children. Scalar setters report each write to the change tracker. The context-taking factory at
 * the end builds the folder from an EmailFolderTypes value and adds it to the given container's
 * EmailFolderSet.
 */
namespace Evolution.API
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using Evolution.API.Design;

    /// <summary>
    /// Data contract with reference preservation. Parent and child folders refer to each other, and
    /// without it those cycles could not be serialized.
    /// </summary>
    [Serializable]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="Callator", Name="EmailFolder")]
    public class EmailFolder : CallatorObject, ICallatorObject
    {
        /// <summary>
        /// Fills only the non-nullable columns. The folder is not attached to any context, and
        /// Name, Description, ParentFolderID, Criteria and LastChecked stay null.
        /// </summary>
        public static EmailFolder CreateEmailFolder(global::System.Guid id, global::System.DateTime modified, bool startUpFolder, byte type, int lastUid, global::System.Guid employeeID)
        {
            EmailFolder emailFolder = new EmailFolder();
            emailFolder.ID = id;
            emailFolder.Modified = modified;
            emailFolder.StartUpFolder = startUpFolder;
            emailFolder.Type = type;
            emailFolder.LastUid = lastUid;
            emailFolder.EmployeeID = employeeID;
            return emailFolder;
        }

        #region Primitive Properties
    
        [DataMember]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Skips notifications when the same key is assigned again. The other setters
                // report on every assignment.
                if (_ID != value)
                {
                    this.ReportPropertyChanging("ID");
                    this._ID = StructuralObject.SetValidValue(value, "ID");
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Guid _ID;
    
        [DataMember]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.DateTime Modified
        {
            get
            {
                return _Modified;
            }
            set
            {
                this.ReportPropertyChanging("Modified");
                this._Modified = StructuralObject.SetValidValue(value, "Modified");
                this.ReportPropertyChanged("Modified");
            }
        }
        private global::System.DateTime _Modified;
    
        [DataMember]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Guid> ModifiedByID
        {
            get
            {
                return _ModifiedByID;
            }
            set
            {
                this.ReportPropertyChanging("ModifiedByID");
                this._ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
                this.ReportPropertyChanged("ModifiedByID");
            }
        }
        private Nullable<global::System.Guid> _ModifiedByID;
    
        [DataMember]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                this.ReportPropertyChanging("Name");
                // Nullable string (the true argument), so a folder may have no name at the column
                // level.
                this._Name = StructuralObject.SetValidValue(value, true, "Name");
                this.ReportPropertyChanged("Name");
            }
        }
        private string _Name;
    
        [DataMember]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                this.ReportPropertyChanging("Description");
                this._Description = StructuralObject.SetValidValue(value, true, "Description");
                this.ReportPropertyChanged("Description");
            }
        }
        private string _Description;
    
        [DataMember]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public bool StartUpFolder
        {
            get
            {
                return _StartUpFolder;
            }
            set
            {
                this.ReportPropertyChanging("StartUpFolder");
                this._StartUpFolder = StructuralObject.SetValidValue(value, "StartUpFolder");
                this.ReportPropertyChanged("StartUpFolder");
            }
        }
        private bool _StartUpFolder;
    
        [DataMember]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public byte Type
        {
            get
            {
                return _Type;
            }
            set
            {
                this.ReportPropertyChanging("Type");
                // Stored as a raw byte. The context-taking factory fills it by casting an
                // EmailFolderTypes value.
                this._Type = StructuralObject.SetValidValue(value, "Type");
                this.ReportPropertyChanged("Type");
            }
        }
        private byte _Type;
    
        [DataMember]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public int LastUid
        {
            get
            {
                return _LastUid;
            }
            set
            {
                this.ReportPropertyChanging("LastUid");
                // Non-nullable int column; a folder created without setting it stores 0.
                this._LastUid = StructuralObject.SetValidValue(value, "LastUid");
                this.ReportPropertyChanged("LastUid");
            }
        }
        private int _LastUid;
    
        [DataMember]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.DateTime> LastChecked
        {
            get
            {
                return _LastChecked;
            }
            set
            {
                this.ReportPropertyChanging("LastChecked");
                this._LastChecked = StructuralObject.SetValidValue(value, "LastChecked");
                this.ReportPropertyChanged("LastChecked");
            }
        }
        private Nullable<global::System.DateTime> _LastChecked;
    
        [DataMember]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Guid EmployeeID
        {
            get
            {
                return _EmployeeID;
            }
            set
            {
                this.ReportPropertyChanging("EmployeeID");
                this._EmployeeID = StructuralObject.SetValidValue(value, "EmployeeID");
                this.ReportPropertyChanged("EmployeeID");
            }
        }
        private global::System.Guid _EmployeeID;
    
        /// <summary>
        /// Scalar column for the parent's key. It is mapped on its own, separately from the
        /// ParentFolder navigation property, and neither property's code touches the other.
        /// </summary>
        [DataMember]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Guid> ParentFolderID
        {
            get
            {
                return _ParentFolderID;
            }
            set
            {
                this.ReportPropertyChanging("ParentFolderID");
                this._ParentFolderID = StructuralObject.SetValidValue(value, "ParentFolderID");
                this.ReportPropertyChanged("ParentFolderID");
            }
        }
        private Nullable<global::System.Guid> _ParentFolderID;
    
        [DataMember]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string Criteria
        {
            get
            {
                return _Criteria;
            }
            set
            {
                this.ReportPropertyChanging("Criteria");
                this._Criteria = StructuralObject.SetValidValue(value, true, "Criteria");
                this.ReportPropertyChanged("Criteria");
            }
        }
        private string _Criteria;

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// The owning Employee at the "Employee" end of FK_EmailFolders_Users; EmployeeID above
        /// holds that employee's key as a plain column.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_EmailFolders_Users", "Employee")]
        public Employee Employee
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.FK_EmailFolders_Users", "Employee").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.FK_EmailFolders_Users", "Employee").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMember]
        public EntityReference<Employee> EmployeeReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.FK_EmailFolders_Users", "Employee");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Employee>("Callator.FK_EmailFolders_Users", "Employee", value);
                }
            }
        }
        
        /// <summary>
        /// Child folders: the "EmailFolder1" end of the self-association, the opposite role to the
        /// one ParentFolder uses. The getter returns the live EntityCollection from the
        /// RelationshipManager, so adding to or removing from it changes the relationship directly.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "EmailFolderEmailFolder", "EmailFolder1")]
        public EntityCollection<EmailFolder> Folders
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<EmailFolder>("Callator.EmailFolderEmailFolder", "EmailFolder1");
            }
            set
            {
                // A null collection is ignored. A non-null one is attached through
                // InitializeRelatedCollection, which is how data-contract deserialization puts the
                // children back.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<EmailFolder>("Callator.EmailFolderEmailFolder", "EmailFolder1", value);
                }
            }
        }
        
        /// <summary>
        /// Parent end ("EmailFolder" role) of the same EmailFolderEmailFolder association that
        /// Folders uses. A folder without a parent returns null here.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "EmailFolderEmailFolder", "EmailFolder")]
        public EmailFolder ParentFolder
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<EmailFolder>("Callator.EmailFolderEmailFolder", "EmailFolder").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<EmailFolder>("Callator.EmailFolderEmailFolder", "EmailFolder").Value = value;
            }
        }
        /// <summary>
        /// Reference object for the parent; null assignments are ignored, just as for
        /// ContactReference-style properties.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember]
        public EntityReference<EmailFolder> ParentFolderReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<EmailFolder>("Callator.EmailFolderEmailFolder", "EmailFolder");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<EmailFolder>("Callator.EmailFolderEmailFolder", "EmailFolder", value);
                }
            }
        }

        #endregion

        #region Methods
    
        /// <summary>
        /// No extra reload work for this entity.
        /// </summary>
        public override void Refresh()
        {
        }
        
        /// <summary>
        /// Always reports success after a save.
        /// </summary>
        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }
        
        /// <summary>
        /// Never rejects a save.
        /// </summary>
        public override ValidationResults Saving()
        {
            return ValidationResults.Valid;
        }
        
        /// <summary>
        /// Creates a folder and adds it to DataContext, which must be non-null. Modified,
        /// ModifiedByID and the navigation properties are not set here.
        /// </summary>
        public static EmailFolder CreateEmailFolder( CallatorContainer DataContext, Guid EmployeeID, string Name, EmailFolderTypes Type, bool StartUpFolder )
        {
            EmailFolder emailFolder = new EmailFolder();
            // These four writes go straight to the backing fields. They skip the setters, so
            // SetValidValue is not applied and no change notifications are raised, which is why
            // they happen while the object is still detached.
            emailFolder._ID = Database.NewGuid();
            emailFolder._EmployeeID = EmployeeID;
            emailFolder._Name = Name;
            // Stores the enum's numeric value in the byte column.
            emailFolder._Type = (byte)Type;
            // This one goes through the public setter, unlike the fields above, so it does raise
            // changing/changed notifications.
            emailFolder.StartUpFolder = StartUpFolder;
    
            // Attached only after the fields are filled, so the context first sees the folder with
            // its key, owner, name and type already in place.
            DataContext.AddToEmailFolderSet( emailFolder );
            // The CallatorObject field is cleared as the last step, just before the new folder is
            // returned.
            emailFolder._Updating = false;
            return emailFolder;
        }
    
        #endregion
    

    }
}
