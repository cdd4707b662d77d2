/*
 * Defines Entity Framework entity classes for the Callator model: press release templates, link
 * rows that tie a press release to a security profile or to a web access type, and price lists.
 * Every scalar setter wraps its write in ReportPropertyChanging and ReportPropertyChanged so the
 * object context can track the change, and SetValidValue enforces the nullability that the
 * EdmScalarProperty attribute declares. Navigation properties keep no fields of their own; they
 * read and write through the RelationshipManager by association and role name, so both ends of a
 * relationship share state that the framework keeps. Each class overrides the CallatorObject hooks
 * Refresh, Saving and Saved with empty or success results. PriceList adds a factory that takes a
 * Company, fills in defaults and registers the new list with that company's DataContext.
 */
namespace Evolution.API
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// <para>The PressReleaseTemplates object that represents template that can be used inside a PressRelease for a Reseller.</para>
    /// </summary>
    /// <remarks><note type="note">For additional information see Manufacturer</note></remarks>
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="Callator", Name="PressReleaseTemplates")]
    [Serializable()]
    public class PressReleaseTemplates : CallatorObject, ICallatorObject
    {
        
        #region Factory Method
        /// <summary>
        /// Create a new PressReleaseTemplates object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="template">Initial value of the Template property.</param>
        public static PressReleaseTemplates CreatePressReleaseTemplates(global::System.Guid id, global::System.DateTime modified, global::System.String template)
        {
            // The object is built with the parameterless constructor, and each value is then
            // assigned through its public setter rather than its field, so change reporting and
            // the null checks run. Passing a null template makes the Template setter throw before
            // the object is returned.
            PressReleaseTemplates pressReleaseTemplates = new PressReleaseTemplates();
            pressReleaseTemplates.ID = id;
            pressReleaseTemplates.Modified = modified;
            pressReleaseTemplates.Template = template;
            return pressReleaseTemplates;
        }

        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// There are no comments for PressReleaseTemplates.ID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // The value is compared first, so assigning the current key again raises no change
                // notifications. Entity Framework refuses change reports on key properties of a
                // tracked, unadded entity, so this guard lets code reassign the same ID
                // harmlessly; a different value still reaches the report and can fail there.
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    // For a Guid, SetValidValue has no nullability to check and returns the value
                    // as given.
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }
        /// <summary>
        /// Backing store for the entity key; it is written only through the ID setter, which runs
        /// the equality guard.
        /// </summary>
        private global::System.Guid _ID;
    
        /// <summary>
        /// There are no comments for PressReleaseTemplates.Modified in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.DateTime Modified
        {
            get
            {
                return _Modified;
            }
            set
            {
                // Unlike ID, there is no equality check here, so writing the same timestamp again
                // still reports a change on Modified.
                ReportPropertyChanging("Modified");
                _Modified = StructuralObject.SetValidValue(value, "Modified");
                ReportPropertyChanged("Modified");
            }
        }
        private global::System.DateTime _Modified;
    
        /// <summary>
        /// There are no comments for PressReleaseTemplates.ModifiedByID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Guid> ModifiedByID
        {
            get
            {
                return _ModifiedByID;
            }
            set
            {
                ReportPropertyChanging("ModifiedByID");
                // The Nullable<Guid> overload accepts null, which matches IsNullable=true on the
                // attribute, so clearing ModifiedByID is allowed.
                _ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
                ReportPropertyChanged("ModifiedByID");
            }
        }
        private global::System.Nullable<global::System.Guid> _ModifiedByID;
    
        /// <summary>
        /// There are no comments for PressReleaseTemplates.Name in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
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
                // The true argument lets SetValidValue accept a null Name; the column is declared
                // nullable in the attribute above.
                _Name = StructuralObject.SetValidValue(value, true, "Name");
                ReportPropertyChanged("Name");
            }
        }
        private global::System.String _Name;
    
        /// <summary>
        /// There are no comments for PressReleaseTemplates.Template in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String Template
        {
            get
            {
                return _Template;
            }
            set
            {
                ReportPropertyChanging("Template");
                // The false argument makes SetValidValue throw on null. ReportPropertyChanging has
                // already run by then, but the field and ReportPropertyChanged are skipped, so
                // _Template keeps its old value.
                _Template = StructuralObject.SetValidValue(value, false, "Template");
                ReportPropertyChanged("Template");
            }
        }
        private global::System.String _Template;

        #endregion


        #region IEntity Members
        /// <summary>
        /// Refresh is left empty, so calling it on a template reloads or recomputes nothing.
        /// </summary>
        public override void Refresh()
        {
        }

        /// <summary>
        /// Saved reports success without doing any work after a save.
        /// </summary>
        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }

        /// <summary>
        /// Saving returns Valid without looking at any property, so a null Name or an empty
        /// Template string passes this hook.
        /// </summary>
        public override ValidationResults Saving()
        {
            return ValidationResults.Valid;
        }
        #endregion
    }

    /// <summary>
    /// <para>PressReleaseUserTypes are each of the Security Profiles types that allowed to access this PressRelease.</para>
    /// </summary>
    /// <remarks><note type="note">For additional information see Manufacturer</note></remarks>
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="Callator", Name="PressReleaseUserTypes")]
    [Serializable()]
    public class PressReleaseUserTypes : CallatorObject, ICallatorObject
    {
        
        #region Factory Method
        /// <summary>
        /// Create a new PressReleaseUserTypes object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        public static PressReleaseUserTypes CreatePressReleaseUserTypes(global::System.Guid id, global::System.DateTime modified)
        {
            // Only the two non-nullable scalars are set; ModifiedByID stays null and neither
            // navigation end is linked, so the caller must set SecurityProfile and PressRelease
            // separately.
            PressReleaseUserTypes pressReleaseUserTypes = new PressReleaseUserTypes();
            pressReleaseUserTypes.ID = id;
            pressReleaseUserTypes.Modified = modified;
            return pressReleaseUserTypes;
        }

        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// There are no comments for PressReleaseUserTypes.ID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Same guard as the other entity keys: an unchanged ID skips both notifications.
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
        /// There are no comments for PressReleaseUserTypes.Modified in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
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
                _Modified = StructuralObject.SetValidValue(value, "Modified");
                ReportPropertyChanged("Modified");
            }
        }
        private global::System.DateTime _Modified;
    
        /// <summary>
        /// There are no comments for PressReleaseUserTypes.ModifiedByID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Guid> ModifiedByID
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
        private global::System.Nullable<global::System.Guid> _ModifiedByID;

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// <para>A specific Security Profile that  has access to View PressReleases. </para>
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_PressReleaseUserTypes_UserTypes", "SecurityProfile")]
        public SecurityProfile SecurityProfile
        {
            get
            {
                // Returns the entity at the other end of FK_PressReleaseUserTypes_UserTypes. Value
                // is null until the reference has been loaded or assigned, so a freshly queried
                // row can show no profile until SecurityProfileReference.Load is called.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SecurityProfile>("Callator.FK_PressReleaseUserTypes_UserTypes", "SecurityProfile").Value;
            }
            // Assigning Value changes the relationship, not a field, so the framework's view of
            // the association updates too. Assigning null removes the link.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SecurityProfile>("Callator.FK_PressReleaseUserTypes_UserTypes", "SecurityProfile").Value = value;
            }
        }
        /// <summary>
        /// <para>A specific Security Profile that  has access to View PressReleases. </para>
        /// </summary>
        [DataMember()]
        [BrowsableAttribute(false)]
        public EntityReference<SecurityProfile> SecurityProfileReference
        {
            get
            {
                // Exposes the EntityReference itself, which callers use to Load the profile or to
                // read its EntityKey without loading the entity.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SecurityProfile>("Callator.FK_PressReleaseUserTypes_UserTypes", "SecurityProfile");
            }
            set
            {
                // A null reference object is ignored, so this setter can never clear the link. A
                // non-null one is handed to InitializeRelatedReference, the path a serializer
                // takes when it restores the reference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SecurityProfile>("Callator.FK_PressReleaseUserTypes_UserTypes", "SecurityProfile", value);
                }
            }
        }
        /// <summary>
        /// <para>A Specific PressRelease that is accessed by a Security Profile .</para>
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "PressReleasePressReleaseUserTypes", "PressRelease")]
        public PressRelease PressRelease
        {
            get
            {
                // Reads the PressRelease end of the PressReleasePressReleaseUserTypes association;
                // the relationship and role strings have to match the model, otherwise the lookup
                // fails at run time.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PressRelease>("Callator.PressReleasePressReleaseUserTypes", "PressRelease").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PressRelease>("Callator.PressReleasePressReleaseUserTypes", "PressRelease").Value = value;
            }
        }
        /// <summary>
        /// <para>A Specific PressRelease that is accessed by a Security Profile .</para>
        /// </summary>
        [DataMember()]
        [BrowsableAttribute(false)]
        public EntityReference<PressRelease> PressReleaseReference
        {
            get
            {
                // Returns the live reference object, so calling Load on it fills the PressRelease
                // property above.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PressRelease>("Callator.PressReleasePressReleaseUserTypes", "PressRelease");
            }
            set
            {
                // As with SecurityProfileReference, null is silently skipped instead of detaching
                // the press release.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<PressRelease>("Callator.PressReleasePressReleaseUserTypes", "PressRelease", value);
                }
            }
        }

        #endregion


        #region IEntity Members
        public override void Refresh()
        {
        }

        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }

        public override ValidationResults Saving()
        {
            return ValidationResults.Valid;
        }
        #endregion
    }

    /// <summary>
    /// <para>Specifies how often the information on the Press Release will be refreshed on the web site.</para>
    /// </summary>
    /// <remarks><note type="note">For additional information see Manufacturer</note></remarks>
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="Callator", Name="PressReleaseWebAccess")]
    [Serializable()]
    public class PressReleaseWebAccess : CallatorObject, ICallatorObject
    {
        
        #region Factory Method
        /// <summary>
        /// Create a new PressReleaseWebAccess object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        public static PressReleaseWebAccess CreatePressReleaseWebAccess(global::System.Guid id, global::System.DateTime modified)
        {
            // Like the other link factories, this sets only ID and Modified; the caller attaches
            // both the PressRelease and the WebAccessType ends.
            PressReleaseWebAccess pressReleaseWebAccess = new PressReleaseWebAccess();
            pressReleaseWebAccess.ID = id;
            pressReleaseWebAccess.Modified = modified;
            return pressReleaseWebAccess;
        }

        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// There are no comments for PressReleaseWebAccess.ID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // An unchanged ID is not reported, which keeps a repeated assignment of the same
                // key from reaching Entity Framework's key-change check.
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
        /// There are no comments for PressReleaseWebAccess.Modified in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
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
                // Modified is reported on every write, including writes of the value it already
                // holds.
                _Modified = StructuralObject.SetValidValue(value, "Modified");
                ReportPropertyChanged("Modified");
            }
        }
        private global::System.DateTime _Modified;
    
        /// <summary>
        /// There are no comments for PressReleaseWebAccess.ModifiedByID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Guid> ModifiedByID
        {
            get
            {
                return _ModifiedByID;
            }
            set
            {
                ReportPropertyChanging("ModifiedByID");
                // Null is a legal value here because the property is a Nullable<Guid> marked
                // IsNullable=true.
                _ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
                ReportPropertyChanged("ModifiedByID");
            }
        }
        private global::System.Nullable<global::System.Guid> _ModifiedByID;

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// <para>A Specific PressRelease that has a Web Access Type.</para>
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_PressReleaseWebAccess_PressReleases", "PressReleases")]
        public PressRelease PressRelease
        {
            get
            {
                // The role name is the plural "PressReleases" while the property is singular; the
                // string must stay as the model defines it, whatever the property is called.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PressRelease>("Callator.FK_PressReleaseWebAccess_PressReleases", "PressReleases").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PressRelease>("Callator.FK_PressReleaseWebAccess_PressReleases", "PressReleases").Value = value;
            }
        }
        /// <summary>
        /// <para>A Specific PressRelease that has a Web Access Type.</para>
        /// </summary>
        [DataMember()]
        [BrowsableAttribute(false)]
        public EntityReference<PressRelease> PressReleaseReference
        {
            get
            {
                // Same association and role as PressRelease, returned as the EntityReference so
                // the related row can be loaded on demand.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PressRelease>("Callator.FK_PressReleaseWebAccess_PressReleases", "PressReleases");
            }
            set
            {
                // Null is ignored, so assigning null here leaves the current reference in place.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<PressRelease>("Callator.FK_PressReleaseWebAccess_PressReleases", "PressReleases", value);
                }
            }
        }
        /// <summary>
        /// <para>A Specific Web Access Type  that a PressRelease accepts access to.</para>
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_PressReleaseWebAccess_WebAccessTypes", "WebAccessType")]
        public WebAccessType WebAccessType
        {
            get
            {
                // Follows FK_PressReleaseWebAccess_WebAccessTypes to its WebAccessType end; null
                // until loaded or set.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WebAccessType>("Callator.FK_PressReleaseWebAccess_WebAccessTypes", "WebAccessType").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WebAccessType>("Callator.FK_PressReleaseWebAccess_WebAccessTypes", "WebAccessType").Value = value;
            }
        }
        /// <summary>
        /// <para>A Specific Web Access Type  that a PressRelease accepts access to.</para>
        /// </summary>
        [DataMember()]
        [BrowsableAttribute(false)]
        public EntityReference<WebAccessType> WebAccessTypeReference
        {
            get
            {
                // Gives access to the reference object for Load or for its EntityKey.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WebAccessType>("Callator.FK_PressReleaseWebAccess_WebAccessTypes", "WebAccessType");
            }
            set
            {
                // Only a non-null reference is passed to InitializeRelatedReference; null has no
                // effect.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<WebAccessType>("Callator.FK_PressReleaseWebAccess_WebAccessTypes", "WebAccessType", value);
                }
            }
        }

        #endregion


        #region IEntity Members
        /// <summary>
        /// Refresh does nothing for this link entity.
        /// </summary>
        public override void Refresh()
        {
        }

        public override UpdateResults Saved()
        {
            // Saved always reports success here.
            return UpdateResults.Successfull;
        }

        public override ValidationResults Saving()
        {
            // Saving performs no checks and returns Valid.
            return ValidationResults.Valid;
        }
        #endregion
    }

    /// <summary>
    /// <para> Represents a pricelist object that can be sent to clients as the Manufacturer sees fit.</para>
    /// </summary>
    /// <remarks><note type="note">For additional information see Manufacturer</note></remarks>
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="Callator", Name="PriceList")]
    [Serializable()]
    public class PriceList : CallatorObject, ICallatorObject
    {
        
        #region Factory Method
        /// <summary>
        /// Create a new PriceList object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="notes">Initial value of the Notes property.</param>
        public static PriceList CreatePriceList(global::System.Guid id, global::System.DateTime modified, global::System.String notes)
        {
            // Notes goes through its setter, which rejects null, so callers must pass at least an
            // empty string. Name and Description remain null.
            PriceList priceList = new PriceList();
            priceList.ID = id;
            priceList.Modified = modified;
            priceList.Notes = notes;
            return priceList;
        }

        #endregion
        #region Primitive Properties

        /// <summary>
        /// <para>Unique identifier of a PriceList</para>
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // The equality check means the ID setter is silent when the key does not change;
                // this also applies when the Company-based factory assigns the new ID.
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }
        private Guid _ID;

        /// <summary>
        /// <para>Timestamp used to determine when the PriceList was last modified.</para>
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public DateTime Modified
        {
            get
            {
                return _Modified;
            }
            set
            {
                ReportPropertyChanging("Modified");
                // No equality check: every write to Modified is reported as a change.
                _Modified = StructuralObject.SetValidValue(value, "Modified");
                ReportPropertyChanged("Modified");
            }
        }
        private DateTime _Modified;
        
        /// <summary>
        /// <para>Unique identifier of user who modified last this PriceList</para>
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<Guid> ModifiedByID
        {
            get
            {
                return _ModifiedByID;
            }
            set
            {
                ReportPropertyChanging("ModifiedByID");
                // Holds the ID of the last modifying user; null is allowed, and a new list starts
                // with null.
                _ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
                ReportPropertyChanged("ModifiedByID");
            }
        }
        private Nullable<Guid> _ModifiedByID;

        /// <summary>
        /// <para>The name of the PriceList</para>
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                ReportPropertyChanging("Name");
                // Nullable: SetValidValue with true accepts null as well as any string.
                _Name = StructuralObject.SetValidValue(value, true, "Name");
                ReportPropertyChanged("Name");
            }
        }
        private string _Name;

        /// <summary>
        /// <para>A brief description of the PriceList</para>
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                ReportPropertyChanging("Description");
                // Description is nullable like Name, so null is stored as is.
                _Description = StructuralObject.SetValidValue(value, true, "Description");
                ReportPropertyChanged("Description");
            }
        }
        private string _Description;

        /// <summary>
        /// <para>Notes relevant to this PriceList</para>
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public string Notes
        {
            get
            {
                return _Notes;
            }
            set
            {
                ReportPropertyChanging("Notes");
                // Notes is non-nullable, so a null value throws here after ReportPropertyChanging
                // has already run and leaves _Notes unchanged.
                _Notes = StructuralObject.SetValidValue(value, false, "Notes");
                ReportPropertyChanged("Notes");
            }
        }
        private string _Notes;

        #endregion

        #region Navigation Properties

        /// <summary>
        /// <para> A collection of PriceListRevision objects for this PriceList.</para>
        /// </summary>
        [DataMember()]
        [SoapIgnore()]
        [XmlIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_PriceListRevisions_PriceLists", "PriceListRevisions")]
        public EntityCollection<PriceListRevision> PriceListRevisions
        {
            get
            {
                // Returns the live EntityCollection for FK_PriceListRevisions_PriceLists. It is
                // empty until the revisions are loaded or added, so an empty result does not prove
                // that the list has no revisions in the store.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<PriceListRevision>("Callator.FK_PriceListRevisions_PriceLists", "PriceListRevisions");
            }
            set
            {
                // Null is ignored. A non-null collection goes to InitializeRelatedCollection, the
                // deserialization path, rather than replacing the tracked collection's contents.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<PriceListRevision>("Callator.FK_PriceListRevisions_PriceLists", "PriceListRevisions", value);
                }
            }
        }
        /// <summary>
        /// <para> A collection of PriceLists where this PriceList is the ParentPriceList.</para>
        /// </summary>
        [DataMember()]
        [SoapIgnore()]
        [XmlIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "PriceListsPriceLists", "PriceLists1")]
        public EntityCollection<PriceList> ChildPriceLists
        {
            get
            {
                // ChildPriceLists and ParentPriceList are the two ends of the same
                // self-referencing association, PriceListsPriceLists. This is the many end, role
                // PriceLists1, so setting a child's ParentPriceList to this list makes the child
                // appear in this collection through relationship fixup.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<PriceList>("Callator.PriceListsPriceLists", "PriceLists1");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<PriceList>("Callator.PriceListsPriceLists", "PriceLists1", value);
                }
            }
        }
        /// <summary>
        /// <para>The PriceList that owns this PriceList.</para>
        /// </summary>
        [DataMember()]
        [SoapIgnore()]
        [XmlIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "PriceListsPriceLists", "PriceLists")]
        public PriceList ParentPriceList
        {
            get
            {
                // The single end of PriceListsPriceLists, role PriceLists. It is null for a
                // top-level list or while the reference has not been loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PriceList>("Callator.PriceListsPriceLists", "PriceLists").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PriceList>("Callator.PriceListsPriceLists", "PriceLists").Value = value;
            }
        }
        /// <summary>
        /// <para>The PriceList that owns this PriceList.</para>
        /// </summary>
        [DataMember()]
        [BrowsableAttribute(false)]
        public EntityReference<PriceList> ParentPriceListReference
        {
            get
            {
                // Exposes the parent reference so callers can Load it or read the parent's key
                // without materialising the parent.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PriceList>("Callator.PriceListsPriceLists", "PriceLists");
            }
            set
            {
                // A null value is skipped, so detaching a parent has to go through ParentPriceList
                // = null instead.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<PriceList>("Callator.PriceListsPriceLists", "PriceLists", value);
                }
            }
        }
        /// <summary>
        /// <para>A Company where a PriceList belongs to..</para>
        /// </summary>
        [DataMember()]
        [SoapIgnore()]
        [XmlIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "CompanyPriceList", "Company")]
        public Company Company
        {
            get
            {
                // Reads the owning Company through CompanyPriceList. The Company-based factory
                // sets this end before it registers the list with the company's context.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Company>("Callator.CompanyPriceList", "Company").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Company>("Callator.CompanyPriceList", "Company").Value = value;
            }
        }
        /// <summary>
        /// <para>A Company where a PriceList belongs to..</para>
        /// </summary>
        [DataMember()]
        [BrowsableAttribute(false)]
        public EntityReference<Company> CompanyReference
        {
            get
            {
                // The raw reference behind Company, used to Load the company or to inspect its
                // EntityKey.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Company>("Callator.CompanyPriceList", "Company");
            }
            set
            {
                // Null is ignored here, as in every Reference setter in this file.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Company>("Callator.CompanyPriceList", "Company", value);
                }
            }
        }
        /// <summary>
        /// <para>All Contacts that have access to this Pricelist</para>
        /// </summary>
        [DataMember()]
        [SoapIgnore()]
        [XmlIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "PriceListContact", "Contact")]
        public EntityCollection<Contact> Contacts
        {
            get
            {
                // Contacts uses the PriceListContact association. Its role name is the same
                // "Contact" as DiscountContacts, so the relationship name alone tells the two sets
                // apart.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Contact>("Callator.PriceListContact", "Contact");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Contact>("Callator.PriceListContact", "Contact", value);
                }
            }
        }
        /// <summary>
        /// <para>A list of selected contacts that have a discounted price.</para>
        /// </summary>
        [DataMember()]
        [SoapIgnore()]
        [XmlIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "PriceListContact1", "Contact")]
        public EntityCollection<Contact> DiscountContacts
        {
            get
            {
                // A separate association, PriceListContact1, so adding a contact here does not add
                // it to Contacts and removing it from Contacts leaves this set alone.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Contact>("Callator.PriceListContact1", "Contact");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Contact>("Callator.PriceListContact1", "Contact", value);
                }
            }
        }
        /// <summary>
        /// <para>The WebSite where this PriceList will be rendered.</para>
        /// </summary>
        [DataMember()]
        [SoapIgnore()]
        [XmlIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "PriceListCompanyDivisionWebSite", "CompanyDivisionWebSite")]
        public EntityCollection<CompanyDivisionWebSite> Websites
        {
            get
            {
                // Collection of CompanyDivisionWebSite entities joined through
                // PriceListCompanyDivisionWebSite; like the other collections, it is empty until
                // loaded or filled.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<CompanyDivisionWebSite>("Callator.PriceListCompanyDivisionWebSite", "CompanyDivisionWebSite");
            }
            set
            {
                // Null is skipped; any other collection is attached through
                // InitializeRelatedCollection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<CompanyDivisionWebSite>("Callator.PriceListCompanyDivisionWebSite", "CompanyDivisionWebSite", value);
                }
            }
        }

        #endregion

        #region IEntity Members
        
        /// <summary>
        /// Empty: refreshing a price list changes nothing in it.
        /// </summary>
        public override void Refresh()
        {

        }
        
        /// <summary>
        /// Returns Valid without checking Name, Description or Notes.
        /// </summary>
        public override ValidationResults Saving()
        {
            return ValidationResults.Valid;
        }
        
        /// <summary>
        /// Reports success unconditionally after a save.
        /// </summary>
        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }

        #endregion



        /// <summary>
        /// Builds a price list that already belongs to the given company and is already registered
        /// with that company's DataContext. A null company passes the Company assignment, but then
        /// fails with a NullReferenceException at c.DataContext, after the object has been created
        /// and linked to nothing.
        /// </summary>
        public static PriceList CreatePriceList(Company c)
        {
            var n = new PriceList();
            // The key comes from Database.NewGuid and is assigned through the property, so it
            // passes the ID setter's equality guard and change reporting.
            n.ID = Database.NewGuid();
            // The three strings are written straight to their backing fields, which skips
            // ReportPropertyChanging, ReportPropertyChanged and SetValidValue. Empty strings
            // satisfy the non-nullable Notes rule without the setter having to check them.
            n._Description = string.Empty;
            n._Name = string.Empty;
            n._Notes = string.Empty;
            // The company link is set before AddToPriceListSet, so the relationship already exists
            // when the list joins the context.
            n.Company = c;
            // Registers the new list with the context that the company exposes, so the list joins
            // the same unit of work as its owner.
            c.DataContext.AddToPriceListSet(n);
            // Clears the _Updating field from CallatorObject as the last step, after the list has
            // been registered.
            n._Updating = false;
            return n;
        }
        /// <summary>
        /// Both static factories create instances through this constructor, and XmlSerializer
        /// requires a public parameterless constructor as well.
        /// </summary>
        public PriceList() { }
    }
}
