/*
 * Defines five entity classes of the Callator Entity Framework model, each tied to its model type
 * by EdmEntityTypeAttribute. Every scalar write follows the same order: ReportPropertyChanging,
 * then StructuralObject.SetValidValue, then ReportPropertyChanged, so change tracking is told
 * before and after the stored value changes. Navigation properties read and write related objects
 * through the RelationshipManager reached via IEntityWithRelationships, using relationship and
 * role strings that must match the model. Static factories build new instances with only the
 * non-nullable scalars filled in. The Refresh, Saving and Saved overrides add no behavior of their
 * own: nothing is refreshed and every save is accepted.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
namespace Evolution.API
{
    #region EnquiryMethod
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Callator", Name="EnquiryMethod")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class EnquiryMethod : CallatorObject, ICallatorObject
    {
        #region Overrides
        /// <summary>
        /// Refresh is empty, so calling it on an EnquiryMethod reloads nothing and leaves every
        /// field exactly as it was.
        /// </summary>
        public override void Refresh()
        { }

        /// <summary>
        /// Saving returns Valid without looking at any property, so an EnquiryMethod with a null
        /// Name or Description passes this hook. The only checks this type applies are the ones in
        /// its setters, and those reject nothing, because all of its reference-typed properties are
        /// declared nullable.
        /// </summary>
        public override ValidationResults Saving()
        { return ValidationResults.Valid; }

        /// <summary>
        /// Saved reports Successfull unconditionally and does no work after a save, so callers that
        /// branch on its result always take the success path.
        /// </summary>
        public override UpdateResults Saved()
        { return UpdateResults.Successfull; }

        /// <summary>
        /// ToString returns Name as it stands. Name is nullable, so this can return null: an object
        /// straight from CreateEnquiryMethod(id, modified) has never had Name set, and ToString on
        /// it gives null rather than an empty string.
        /// </summary>
        public override string ToString()
        { return Name; }
	
	    #endregion

        #region Factory Method
        /// <summary>
        /// Create a new EnquiryMethod object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        public static EnquiryMethod CreateEnquiryMethod(global::System.Guid id, global::System.DateTime modified)
        {
            // Only the two non-nullable scalars are filled in. ModifiedByID, Name and Description
            // keep their defaults (null), and no Contacts are attached. Assigning through the
            // properties rather than the fields means the change notifications run even on this
            // fresh, unattached object.
            EnquiryMethod enquiryMethod = new EnquiryMethod();
            enquiryMethod.ID = id;
            enquiryMethod.Modified = modified;
            return enquiryMethod;
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // The equality test means that assigning the key its current value raises no
                // change notifications at all. Only a real change to the key is reported to change
                // tracking.
                if (_ID != value)
                {
                    // Changing is reported before the field is overwritten and Changed after it,
                    // so the original key can be recorded before it is lost. Swapping these steps
                    // would let listeners see only the new value.
                    ReportPropertyChanging("ID");
                    // Guid is a value type, so this overload has no null case to reject and stores
                    // the value as given.
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }
        /// <summary>
        /// Holds the entity key. Writing it directly instead of through ID would skip the
        /// notifications above, and change tracking would not see the new key.
        /// </summary>
        private global::System.Guid _ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.DateTime Modified
        {
            get
            {
                return _Modified;
            }
            set
            {
                // Unlike ID, Modified has no equality check, so even assigning the same DateTime
                // runs the full changing and changed sequence.
                ReportPropertyChanging("Modified");
                _Modified = StructuralObject.SetValidValue(value, "Modified");
                ReportPropertyChanged("Modified");
            }
        }
        private global::System.DateTime _Modified;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Guid> ModifiedByID
        {
            get
            {
                return _ModifiedByID;
            }
            set
            {
                // ModifiedByID is a plain nullable scalar. Null is a valid value and is stored as
                // given, and no navigation property in this class resolves it to another object.
                ReportPropertyChanging("ModifiedByID");
                _ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
                ReportPropertyChanged("ModifiedByID");
            }
        }
        private Nullable<global::System.Guid> _ModifiedByID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                ReportPropertyChanging("Name");
                // The true argument marks Name as nullable, so SetValidValue accepts null. An
                // empty string is stored unchanged too, because only null is tested.
                _Name = StructuralObject.SetValidValue(value, true, "Name");
                ReportPropertyChanged("Name");
            }
        }
        private global::System.String _Name;
    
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
                _Description = StructuralObject.SetValidValue(value, true, "Description");
                ReportPropertyChanged("Description");
            }
        }
        private global::System.String _Description;
        #endregion
	
        #region Navigation Properties
    
	    /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_Members_EnquiryMethods", "Contact")]
        public EntityCollection<Contact> Contacts
        {
            get
            {
                // The relationship name and role must match the Callator model exactly, or the
                // relationship manager cannot resolve this collection.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Contact>("Callator.FK_Members_EnquiryMethods", "Contact");
            }
            set
            {
                // A null assignment is ignored rather than clearing the collection. A non-null
                // collection is handed to InitializeRelatedCollection, which attaches it as the
                // Contact end of FK_Members_EnquiryMethods.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Contact>("Callator.FK_Members_EnquiryMethods", "Contact", value);
                }
            }
        }

        #endregion
    
    }
    #endregion
    
    #region FreightTerm
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Callator", Name="FreightTerm")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class FreightTerm : CallatorObject, ICallatorObject
    {
        #region Overrides
        /// <summary>
        /// The three hooks match EnquiryMethod's: Refresh does nothing, Saving always returns Valid
        /// and Saved always returns Successfull. FreightTerm therefore adds no rules of its own
        /// when it is saved.
        /// </summary>
        public override void Refresh()
        { }

        public override ValidationResults Saving()
        { return ValidationResults.Valid; }

        public override UpdateResults Saved()
        { return UpdateResults.Successfull; }

        /// <summary>
        /// Returns Name, or null when no name has been assigned. This is what list controls and
        /// string formatting show for a FreightTerm.
        /// </summary>
        public override string ToString()
        { return Name; }
	
	    #endregion

        #region Factory Method
        /// <summary>
        /// Create a new FreightTerm object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        public static FreightTerm CreateFreightTerm(global::System.Guid id, global::System.DateTime modified)
        {
            // Builds a FreightTerm that this code adds to no context and relates to no Contacts or
            // Orders. Callers must attach it and fill in its other properties themselves.
            FreightTerm freightTerm = new FreightTerm();
            freightTerm.ID = id;
            freightTerm.Modified = modified;
            return freightTerm;
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // The check only filters out writes that leave the key the same. A different key
                // is always reported, even on an object that a context is already tracking.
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
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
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
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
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
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                ReportPropertyChanging("Name");
                // Name is the value ToString returns for this type, so assigning null here makes
                // ToString return null as well.
                _Name = StructuralObject.SetValidValue(value, true, "Name");
                ReportPropertyChanged("Name");
            }
        }
        private global::System.String _Name;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String Description
        {
            get
            {
                return _Description;
            }
            set
            {
                ReportPropertyChanging("Description");
                _Description = StructuralObject.SetValidValue(value, true, "Description");
                ReportPropertyChanged("Description");
            }
        }
        private global::System.String _Description;
        #endregion
	
        #region Navigation Properties
    
	    /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FreightTermContact", "Contact")]
        public EntityCollection<Contact> Contacts
        {
            // The XmlIgnore and SoapIgnore attributes keep this collection out of XML and SOAP
            // serialization. DataMember keeps it in data-contract serialization, where
            // IsReference=true on the class preserves shared references and cycles among related
            // objects.
            get
            {
                // GetRelatedCollection asks for the Contact end as a collection.
                // FreightTermContact must therefore be a relationship in the Callator model whose
                // Contact end allows many objects, or the call fails.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Contact>("Callator.FreightTermContact", "Contact");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Contact>("Callator.FreightTermContact", "Contact", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FreightTermOrder", "Order")]
        public EntityCollection<Order> Orders
        {
            get
            {
                // Orders uses a second, independent relationship, FreightTermOrder. Adding or
                // removing an Order here changes that relationship, and the relationship manager
                // keeps both of its ends consistent.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Order>("Callator.FreightTermOrder", "Order");
            }
            set
            {
                // As with Contacts, assigning null leaves the current Orders collection in place
                // instead of emptying it.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Order>("Callator.FreightTermOrder", "Order", value);
                }
            }
        }

        #endregion
    
    }
    #endregion
    
    #region IncidentStatus
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Callator", Name="IncidentStatus")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class IncidentStatus : CallatorObject, ICallatorObject
    {
        #region Overrides
        /// <summary>
        /// Refresh, Saving and Saved behave as in the other types and add no checks. IncidentStatus
        /// has no ToString override in this class.
        /// </summary>
        public override void Refresh()
        { }

        public override ValidationResults Saving()
        { return ValidationResults.Valid; }

        public override UpdateResults Saved()
        { return UpdateResults.Successfull; }


        #endregion

        #region Factory Method
        /// <summary>
        /// Create a new IncidentStatus object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="description">Initial value of the Description property.</param>
        /// <param name="completesIncident">Initial value of the CompletesIncident property.</param>
        /// <param name="default">Initial value of the Default property.</param>
        public static IncidentStatus CreateIncidentStatus(global::System.Guid id, global::System.DateTime modified, global::System.String description, global::System.Boolean completesIncident, global::System.Boolean @default)
        {
            // Description, CompletesIncident and Default are required arguments here, alongside ID
            // and Modified, because they are non-nullable in the model. Passing null for
            // description makes the Description setter throw, so CreateIncidentStatus(id,
            // modified, null, false, false) fails before any object is returned.
            IncidentStatus incidentStatus = new IncidentStatus();
            incidentStatus.ID = id;
            incidentStatus.Modified = modified;
            incidentStatus.Description = description;
            incidentStatus.CompletesIncident = completesIncident;
            // @default is the escaped form of the C# keyword default, used as the parameter name.
            // It sets the Default property.
            incidentStatus.Default = @default;
            return incidentStatus;
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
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
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Guid _ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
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
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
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
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.String Description
        {
            get
            {
                return _Description;
            }
            set
            {
                ReportPropertyChanging("Description");
                // The false argument makes Description non-nullable: SetValidValue throws for
                // null. The field then keeps its previous value, because the assignment never
                // completes.
                _Description = StructuralObject.SetValidValue(value, false, "Description");
                ReportPropertyChanged("Description");
            }
        }
        private global::System.String _Description;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String ShortName
        {
            get
            {
                return _ShortName;
            }
            set
            {
                ReportPropertyChanging("ShortName");
                // ShortName, unlike Description, passes true and so accepts null. A status can
                // exist without a short name.
                _ShortName = StructuralObject.SetValidValue(value, true, "ShortName");
                ReportPropertyChanged("ShortName");
            }
        }
        private global::System.String _ShortName;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Boolean CompletesIncident
        {
            get
            {
                return _CompletesIncident;
            }
            set
            {
                ReportPropertyChanging("CompletesIncident");
                // A bool has no null case, so both true and false are stored as given. The factory
                // requires it because the model declares it non-nullable.
                _CompletesIncident = StructuralObject.SetValidValue(value, "CompletesIncident");
                ReportPropertyChanged("CompletesIncident");
            }
        }
        private global::System.Boolean _CompletesIncident;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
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
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Boolean Default
        {
            get
            {
                return _Default;
            }
            set
            {
                ReportPropertyChanging("Default");
                // Nothing in this class keeps Default unique. Several IncidentStatus objects can
                // each have it set to true.
                _Default = StructuralObject.SetValidValue(value, "Default");
                ReportPropertyChanged("Default");
            }
        }
        private global::System.Boolean _Default;

        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "CategoryIncidentStatus", "Category")]
        public Category Category
        {
            get
            {
                // Returns the Value of the CategoryIncidentStatus reference. This is null when no
                // Category is related to this status.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("Callator.CategoryIncidentStatus", "Category").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("Callator.CategoryIncidentStatus", "Category").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Category> CategoryReference
        {
            get
            {
                // Returns the EntityReference itself rather than its Value. This gives callers
                // members such as IsLoaded, Load and EntityKey for the Category end.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("Callator.CategoryIncidentStatus", "Category");
            }
            set
            {
                // A null EntityReference is ignored. A non-null one is passed to
                // InitializeRelatedReference to become this object's Category end.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Category>("Callator.CategoryIncidentStatus", "Category", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "IncidentStatusContactInteraction", "ContactInteraction")]
        public EntityCollection<ContactInteraction> ContactInteractiones
        {
            get
            {
                // Collection end of IncidentStatusContactInteraction. The relationship manager
                // relates items added here to this IncidentStatus.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ContactInteraction>("Callator.IncidentStatusContactInteraction", "ContactInteraction");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ContactInteraction>("Callator.IncidentStatusContactInteraction", "ContactInteraction", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "IncidentStatusCompanyDivisionWebSite", "CompanyDivisionWebSite")]
        public EntityCollection<CompanyDivisionWebSite> SupportDefaultForWebsite
        {
            get
            {
                // The property name differs from both the relationship name and the role, so model
                // lookups must use the IncidentStatusCompanyDivisionWebSite and
                // CompanyDivisionWebSite strings, not the property name.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<CompanyDivisionWebSite>("Callator.IncidentStatusCompanyDivisionWebSite", "CompanyDivisionWebSite");
            }
            set
            {
                // Assigning null leaves the existing collection attached. Only a non-null
                // collection is initialized as this end.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<CompanyDivisionWebSite>("Callator.IncidentStatusCompanyDivisionWebSite", "CompanyDivisionWebSite", value);
                }
            }
        }

        #endregion
    }
    #endregion
    
    #region Industry
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Callator", Name="Industry")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class Industry : CallatorObject, ICallatorObject
    {
        #region Overrides
        /// <summary>
        /// Industry uses the same hooks as the other types: nothing is refreshed, every save is
        /// Valid and every completed save is Successfull.
        /// </summary>
        public override void Refresh()
        { }

        public override ValidationResults Saving()
        { return ValidationResults.Valid; }

        public override UpdateResults Saved()
        { return UpdateResults.Successfull; }

        /// <summary>
        /// Returns Name unchanged, so an Industry created by CreateIndustry alone prints as null
        /// until Name is set.
        /// </summary>
        public override string ToString()
        { return Name; }
	
	    #endregion

        #region Factory Method
        /// <summary>
        /// Create a new Industry object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        public static Industry CreateIndustry(global::System.Guid id, global::System.DateTime modified)
        {
            // Only ID and Modified are set, so the new Industry has no Name, no Description, no
            // ModifiedByID and no related Contacts.
            Industry industry = new Industry();
            industry.ID = id;
            industry.Modified = modified;
            return industry;
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Reassigning the current key is a no-op with no notifications. Any other value is
                // reported and stored.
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
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.DateTime Modified
        {
            get
            {
                return _Modified;
            }
            set
            {
                // Every write reports a change, including one that stores the same timestamp
                // again.
                ReportPropertyChanging("Modified");
                _Modified = StructuralObject.SetValidValue(value, "Modified");
                ReportPropertyChanged("Modified");
            }
        }
        private global::System.DateTime _Modified;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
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
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                ReportPropertyChanging("Name");
                // Nullable string, so null and empty strings are both stored without complaint.
                _Name = StructuralObject.SetValidValue(value, true, "Name");
                ReportPropertyChanged("Name");
            }
        }
        private global::System.String _Name;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String Description
        {
            get
            {
                return _Description;
            }
            set
            {
                ReportPropertyChanging("Description");
                _Description = StructuralObject.SetValidValue(value, true, "Description");
                ReportPropertyChanged("Description");
            }
        }
        private global::System.String _Description;
        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "IndustryContact", "Contact")]
        public EntityCollection<Contact> Contacts
        {
            get
            {
                // Reads the Contact collection of IndustryContact. The relationship string must
                // match the Callator model exactly, including the Callator prefix.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Contact>("Callator.IndustryContact", "Contact");
            }
            set
            {
                // A null value leaves the current Contacts collection in place. A non-null
                // collection is initialized as the Contact end.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Contact>("Callator.IndustryContact", "Contact", value);
                }
            }
        }

        #endregion
    }
    #endregion
    
    #region CategoryLocalized
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Callator", Name="CategoryLocalized")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class CategoryLocalized : CallatorObject, ICallatorObject
    {
        #region Overrides
        /// <summary>
        /// No refresh work, no validation on save and no post-save work. CategoryLocalized has no
        /// ToString override in this class.
        /// </summary>
        public override void Refresh()
        { }

        public override ValidationResults Saving()
        { return ValidationResults.Valid; }

        public override UpdateResults Saved()
        { return UpdateResults.Successfull; }


        #endregion

        #region Factory Method
        /// <summary>
        /// Create a new CategoryLocalized object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="regionID">Initial value of the RegionID property.</param>
        public static CategoryLocalized CreateCategoryLocalized(global::System.Guid id, global::System.DateTime modified, global::System.Int32 regionID)
        {
            // RegionID is a non-nullable int, so it is a factory argument. An int has no null
            // case, so any value, including 0 or a negative number, is stored as given.
            CategoryLocalized categoryLocalized = new CategoryLocalized();
            categoryLocalized.ID = id;
            categoryLocalized.Modified = modified;
            categoryLocalized.RegionID = regionID;
            return categoryLocalized;
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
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
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Guid _ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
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
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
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
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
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
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String Description
        {
            get
            {
                return _Description;
            }
            set
            {
                ReportPropertyChanging("Description");
                _Description = StructuralObject.SetValidValue(value, true, "Description");
                ReportPropertyChanged("Description");
            }
        }
        private global::System.String _Description;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int32 RegionID
        {
            get
            {
                return _RegionID;
            }
            set
            {
                ReportPropertyChanging("RegionID");
                // SetValidValue for an int performs no range check. The value passed in is the
                // value stored.
                _RegionID = StructuralObject.SetValidValue(value, "RegionID");
                ReportPropertyChanged("RegionID");
            }
        }
        private global::System.Int32 _RegionID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Byte[] Photo
        {
            get
            {
                // Reads through StructuralObject.GetValidValue instead of returning _Photo
                // directly. That method returns a copy of the array, so editing the returned bytes
                // does not change the stored photo without going through the setter.
                return StructuralObject.GetValidValue(_Photo);
            }
            set
            {
                ReportPropertyChanging("Photo");
                // The true argument allows null, so a photo can be removed by assigning null.
                _Photo = StructuralObject.SetValidValue(value, true, "Photo");
                ReportPropertyChanged("Photo");
            }
        }
        private global::System.Byte[] _Photo;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String URL
        {
            get
            {
                return _URL;
            }
            set
            {
                ReportPropertyChanging("URL");
                _URL = StructuralObject.SetValidValue(value, true, "URL");
                ReportPropertyChanged("URL");
            }
        }
        private global::System.String _URL;
    
        /// <summary>
        /// Keywords, like URL and PageTitle, is a nullable string stored exactly as given. These
        /// setters check no length or format.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public System.String Keywords
        {
            get
            {
                return _Keywords;
            }
            set
            {
                ReportPropertyChanging("Keywords");
                _Keywords = StructuralObject.SetValidValue(value, true, "Keywords");
                ReportPropertyChanged("Keywords");
            }
        }
        private System.String _Keywords;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String PageTitle
        {
            get
            {
                return _PageTitle;
            }
            set
            {
                ReportPropertyChanging("PageTitle");
                _PageTitle = StructuralObject.SetValidValue(value, true, "PageTitle");
                ReportPropertyChanged("PageTitle");
            }
        }
        private global::System.String _PageTitle;
        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_CategoriesLocalized_Categories", "Categories")]
        public Category Category
        {
            get
            {
                // The role here is "Categories", not "Category", and must match the end of
                // FK_CategoriesLocalized_Categories in the model. With a mismatched role, the
                // relationship manager cannot resolve this reference.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("Callator.FK_CategoriesLocalized_Categories", "Categories").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("Callator.FK_CategoriesLocalized_Categories", "Categories").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Category> CategoryReference
        {
            get
            {
                // Returns the EntityReference for the Categories role, so callers can check or
                // load the related Category without reading Value.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("Callator.FK_CategoriesLocalized_Categories", "Categories");
            }
            set
            {
                // A null reference is ignored. A non-null one is installed through
                // InitializeRelatedReference using the same relationship and role strings as the
                // Category property.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Category>("Callator.FK_CategoriesLocalized_Categories", "Categories", value);
                }
            }
        }

        #endregion
    }
    #endregion
}
