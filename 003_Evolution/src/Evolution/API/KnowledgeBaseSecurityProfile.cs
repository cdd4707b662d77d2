/*
 * Represents one grant of a knowledge base article to a security profile as an Entity Framework
 * entity. It holds the key, audit fields and the article and profile keys, with navigations to
 * both ends resolved by association strings. CreateKnowledgeBaseSecurityProfile builds a new grant
 * for an article in this order: assign a key, register the object in the article's data context,
 * link the article, then clear an inherited flag. The profile side is left for the caller. The
 * save hooks are overridden to accept every save.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Evolution.API
{
    /// <summary>
    /// Gives the employees of one security profile access to a knowledge base article (table KnowledgeBaseUserTypes).
    /// </summary>
    [Serializable, DataContract(IsReference = true), EdmEntityType(NamespaceName = "Callator", Name = "KnowledgeBaseSecurityProfile")]
    public partial class KnowledgeBaseSecurityProfile : CallatorObject, ICallatorObject
    {
        #region Primitive Properties

        /// <summary>
        /// The setter only reports and writes when the new key differs from the current one.
        /// Re-assigning the same key therefore raises nothing, which keeps the change tracker from
        /// seeing a key edit.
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
            // No equality guard here: each assignment raises both reports. SetValidValue returns
            // DateTime values unchanged.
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

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public global::System.Guid ArticleID
        {
            get
            {
                return this._ArticleID;
            }
            set
            {
                this.ReportPropertyChanging("ArticleID");
                this._ArticleID = StructuralObject.SetValidValue(value, "ArticleID");
                this.ReportPropertyChanged("ArticleID");
            }
        }
        private global::System.Guid _ArticleID;

        /// <summary>
        /// Foreign key to the security profile. CreateKnowledgeBaseSecurityProfile sets neither
        /// this nor the SecurityProfile navigation.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public global::System.Guid SecurityProfileID
        {
            get
            {
                return this._SecurityProfileID;
            }
            set
            {
                this.ReportPropertyChanging("SecurityProfileID");
                this._SecurityProfileID = StructuralObject.SetValidValue(value, "SecurityProfileID");
                this.ReportPropertyChanged("SecurityProfileID");
            }
        }
        private global::System.Guid _SecurityProfileID;
        #endregion

        #region Navigation Properties

        /// <summary>
        /// The navigation is skipped by the XML and SOAP serializers but kept by the data contract
        /// serializer. IsReference = true on the class stops article-to-grant cycles from repeating
        /// objects.
        /// </summary>
        [XmlIgnore, SoapIgnore, DataMember]
        [EdmRelationshipNavigationProperty("Callator", "FK_KnowledgeBaseUserTypes_KnowledgeBase", "KnowledgeBaseArticle")]
        public KnowledgeBaseArticle Article
        {
            get
            {
                // The lookup string is "Callator." followed by the association
                // FK_KnowledgeBaseUserTypes_KnowledgeBase, with target role KnowledgeBaseArticle.
                // It must match the attribute above or the reference cannot be found.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<KnowledgeBaseArticle>("Callator.FK_KnowledgeBaseUserTypes_KnowledgeBase", "KnowledgeBaseArticle").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<KnowledgeBaseArticle>("Callator.FK_KnowledgeBaseUserTypes_KnowledgeBase", "KnowledgeBaseArticle").Value = value;
            }
        }
        [Browsable(false), DataMember]
        public EntityReference<KnowledgeBaseArticle> ArticleReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<KnowledgeBaseArticle>("Callator.FK_KnowledgeBaseUserTypes_KnowledgeBase", "KnowledgeBaseArticle");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<KnowledgeBaseArticle>("Callator.FK_KnowledgeBaseUserTypes_KnowledgeBase", "KnowledgeBaseArticle", value);
                }
            }
        }

        /// <summary>
        /// Association FK_KnowledgeBaseUserTypes_UserTypes with role SecurityProfile, so the getter
        /// and setter look up "Callator.FK_KnowledgeBaseUserTypes_UserTypes".
        /// </summary>
        [XmlIgnore, SoapIgnore, DataMember]
        [EdmRelationshipNavigationProperty("Callator", "FK_KnowledgeBaseUserTypes_UserTypes", "SecurityProfile")]
        public SecurityProfile SecurityProfile
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SecurityProfile>("Callator.FK_KnowledgeBaseUserTypes_UserTypes", "SecurityProfile").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SecurityProfile>("Callator.FK_KnowledgeBaseUserTypes_UserTypes", "SecurityProfile").Value = value;
            }
        }
        [Browsable(false), DataMember]
        public EntityReference<SecurityProfile> SecurityProfileReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SecurityProfile>("Callator.FK_KnowledgeBaseUserTypes_UserTypes", "SecurityProfile");
            }
            set
            {
                // Null is ignored so an existing reference survives. A non-null reference is bound
                // through InitializeRelatedReference, the path used for a deserialized DataMember.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SecurityProfile>("Callator.FK_KnowledgeBaseUserTypes_UserTypes", "SecurityProfile", value);
                }
            }
        }
        #endregion

        /// <summary>
        /// The hooks add no behaviour: Refresh is empty, Saving always returns Valid and Saved
        /// always returns Successfull.
        /// </summary>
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

        /// <summary>
        /// Creates a security profile link for the given article and adds it to the article's context.
        /// </summary>
        public static KnowledgeBaseSecurityProfile CreateKnowledgeBaseSecurityProfile(KnowledgeBaseArticle article)
        {
            // Precondition: article must be non-null and carry a DataContext, or the AddTo call
            // below fails.
            KnowledgeBaseSecurityProfile securityProfile = new KnowledgeBaseSecurityProfile();
            // The key comes from API.Database.NewGuid and is set before the object joins any
            // context, so the ID setter's change reports happen while nothing tracks it.
            securityProfile.ID = API.Database.NewGuid();
            // The object joins the context that tracks the article before the link is made, so
            // both ends of the relationship belong to one context. The context refuses to relate
            // entities tracked by different contexts.
            article.DataContext.AddToKnowledgeBaseSecurityProfileSet(securityProfile);
            // ArticleID is not assigned directly; the article is linked only through this
            // navigation property.
            securityProfile.Article = article;
            // _Updating is an inherited field. It is cleared only after the key, context
            // registration and article link are in place.
            securityProfile._Updating = false;
            return securityProfile;
        }
    }
}
