/*
 * Maps a security profile onto the Entity Framework "Callator" model: a named set of rights with
 * an administrator flag and required notes. The scalar setters report each change to the context
 * through ReportPropertyChanging and ReportPropertyChanged. The profile's detail rows, employees,
 * knowledge base links, press release links and document access rows are all reached through the
 * RelationshipManager, not through fields. The detail collection is the other end of the same
 * association that SecurityProfileDetail.SecurityProfile uses, so linking a detail from either
 * side affects both.
 */
using System;
using System.Data.SqlClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Runtime.Serialization.Formatters.Binary;

namespace Evolution.API
{
    /// <summary>
    /// IsReference = true lets DataContract serialization handle the cycles between a profile and
    /// its collections, for example profile to detail and back to profile, by writing references
    /// instead of repeated copies.
    /// </summary>
    [Serializable, DataContract(IsReference = true), EdmEntityType(NamespaceName = "Callator", Name = "SecurityProfile")]
    public class SecurityProfile : CallatorObject, ICallatorObject
    {
        #region Factory Method
        public static SecurityProfile CreateSecurityProfile(global::System.Guid id, global::System.DateTime modified, global::System.Boolean administrator, global::System.String notes)
        {
            // Notes is passed here because the entity does not allow it to be null; Name and
            // Description are left null by this factory.
            return new SecurityProfile() { ID = id, Modified = modified, Administrator = administrator, Notes = notes};
        }
        #endregion

        #region Primitive Properties
    
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false), DataMember]
        public global::System.Guid ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                // The key setter reports a change only when the value differs, so reassigning the
                // same ID raises no notification.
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

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public global::System.String Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                this.ReportPropertyChanging("Name");
                // The true argument accepts null, matching IsNullable = true in the attribute
                // above.
                this._Name = StructuralObject.SetValidValue(value, true, "Name");
                this.ReportPropertyChanged("Name");
            }
        }
        private global::System.String _Name;

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public global::System.String Description
        {
            get
            {
                return this._Description;
            }
            set
            {
                this.ReportPropertyChanging("Description");
                this._Description = StructuralObject.SetValidValue(value, true, "Description");
                this.ReportPropertyChanged("Description");
            }
        }
        private global::System.String _Description;

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public global::System.Boolean Administrator
        {
            get
            {
                return this._Administrator;
            }
            set
            {
                this.ReportPropertyChanging("Administrator");
                // A plain flag with no check; any bool is stored and reported as a change even if
                // unchanged.
                this._Administrator = StructuralObject.SetValidValue(value, "Administrator");
                this.ReportPropertyChanged("Administrator");
            }
        }
        private global::System.Boolean _Administrator;
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public global::System.String Notes
        {
            get
            {
                return this._Notes;
            }
            set
            {
                this.ReportPropertyChanging("Notes");
                // Passing false makes SetValidValue reject null with an exception, so Notes must
                // hold a string, possibly an empty one, before the entity is saved.
                this._Notes = StructuralObject.SetValidValue(value, false, "Notes");
                this.ReportPropertyChanged("Notes");
            }
        }
        private global::System.String _Notes;

        /// <summary>
        /// Uses association FK_UserTypeDetails_UserTypes with role UserTypeDetails;
        /// SecurityProfileDetail reaches this profile through the same association under role
        /// UserTypes.
        /// </summary>
        [DataMember, EdmRelationshipNavigationProperty("Callator", "FK_UserTypeDetails_UserTypes", "UserTypeDetails"), XmlIgnore, SoapIgnore]
        public EntityCollection<SecurityProfileDetail> SecurityProfileDetails
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<SecurityProfileDetail>("Callator.FK_UserTypeDetails_UserTypes", "UserTypeDetails");
            }
            set
            {
                // A null value is ignored, so assigning null never detaches the existing
                // collection; a non-null collection is handed to InitializeRelatedCollection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<SecurityProfileDetail>("Callator.FK_UserTypeDetails_UserTypes", "UserTypeDetails", value);
                }
            }
        }


        #endregion
        #region Navigation Properties

         
    
        /// <summary>
        /// Employees assigned to this profile come from the SecurityProfileEmployee association;
        /// like the other collections it is omitted from XML and SOAP output but kept for
        /// DataContract serialization.
        /// </summary>
        [EdmRelationshipNavigationProperty("Callator", "SecurityProfileEmployee", "Employee"), DataMember, XmlIgnore, SoapIgnore]
        public EntityCollection<Employee> Employees
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Employee>("Callator.SecurityProfileEmployee", "Employee");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Employee>("Callator.SecurityProfileEmployee", "Employee", value);
                }
            }
        }

        /// <summary>
        /// Despite the property name, the items are KnowledgeBaseSecurityProfile link rows, so the
        /// articles themselves are one more navigation step away.
        /// </summary>
        [DataMember, EdmRelationshipNavigationProperty("Callator", "FK_KnowledgeBaseUserTypes_UserTypes", "KnowledgeBaseUserTypes"), XmlIgnore, SoapIgnore]
        public EntityCollection<KnowledgeBaseSecurityProfile> KnowledgeBaseArticles
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Evolution.API.KnowledgeBaseSecurityProfile>("Callator.FK_KnowledgeBaseUserTypes_UserTypes", "KnowledgeBaseUserTypes");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Evolution.API.KnowledgeBaseSecurityProfile>("Callator.FK_KnowledgeBaseUserTypes_UserTypes", "KnowledgeBaseUserTypes", value);
                }
            }
        }

        /// <summary>
        /// Items are PressReleaseUserTypes link rows rather than press releases themselves.
        /// </summary>
        [DataMember, EdmRelationshipNavigationProperty("Callator", "FK_PressReleaseUserTypes_UserTypes", "PressReleaseUserTypes"), XmlIgnore, SoapIgnore]
        public EntityCollection<PressReleaseUserTypes> PressReleases
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<PressReleaseUserTypes>("Callator.FK_PressReleaseUserTypes_UserTypes", "PressReleaseUserTypes");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<PressReleaseUserTypes>("Callator.FK_PressReleaseUserTypes_UserTypes", "PressReleaseUserTypes", value);
                }
            }
        }

        /// <summary>
        /// Items are DocumentLocalAccess rows linking this profile to documents.
        /// </summary>
        [DataMember, EdmRelationshipNavigationProperty("Callator", "SecurityProfileDocumentLocalAccess", "DocumentLocalAccess"), XmlIgnore, SoapIgnore]
        public EntityCollection<DocumentLocalAccess> Documents
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DocumentLocalAccess>("Callator.SecurityProfileDocumentLocalAccess", "DocumentLocalAccess");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DocumentLocalAccess>("Callator.SecurityProfileDocumentLocalAccess", "DocumentLocalAccess", value);
                }
            }
        }

    
        #endregion

        /// <summary>
        /// Does nothing; the profile keeps no derived state that would need reloading.
        /// </summary>
        public override void Refresh()
        {
            
        }

        /// <summary>
        /// Reports success unconditionally after a save.
        /// </summary>
        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }

        /// <summary>
        /// Returns Valid unconditionally; the only save-time rule on this entity is the non-null
        /// Notes check enforced by the setter.
        /// </summary>
        public override ValidationResults Saving()
        {
            return ValidationResults.Valid;
        }
    }
}
