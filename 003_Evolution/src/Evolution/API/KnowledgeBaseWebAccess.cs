/*
 * Maps a row granting one web access type access to a knowledge base article onto an Entity
 * Framework entity. Scalar properties carry the key, the audit fields and both foreign keys.
 * Navigation properties reach the article and the web access type through the relationship manager
 * using association strings that must match the model. Setters wrap each write in changing/changed
 * reports for the change tracker. The inherited save hooks are overridden to report success
 * without checks.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Evolution.API
{
    /// <summary>
    /// Gives one web access type access to a knowledge base article.
    /// </summary>
    [Serializable, DataContract(IsReference = true), EdmEntityType(NamespaceName = "Callator", Name = "KnowledgeBaseWebAccess")]
    public partial class KnowledgeBaseWebAccess : CallatorObject, ICallatorObject
    {
        #region Primitive Properties

        /// <summary>
        /// Guarded key setter: an assignment equal to the current key is skipped, so no key change
        /// is reported to the tracker.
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
            // This setter always reports, even for an unchanged value. That is the difference from
            // the key setter above.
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
        /// Foreign key to the web access type. It pairs with the WebAccessType navigation below.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public global::System.Guid WebAccessTypeID
        {
            get
            {
                return this._WebAccessTypeID;
            }
            set
            {
                this.ReportPropertyChanging("WebAccessTypeID");
                this._WebAccessTypeID = StructuralObject.SetValidValue(value, "WebAccessTypeID");
                this.ReportPropertyChanged("WebAccessTypeID");
            }
        }
        private global::System.Guid _WebAccessTypeID;
        #endregion

        #region Navigation Properties

        /// <summary>
        /// This reference is not followed by the XML or SOAP serializers, but the data contract
        /// serializer includes it. The class-level IsReference = true keeps shared objects from
        /// being written twice.
        /// </summary>
        [XmlIgnore, SoapIgnore, DataMember]
        [EdmRelationshipNavigationProperty("Callator", "FK_KnowledgeBaseWebAccess_KnowledgeBase", "KnowledgeBaseArticle")]
        public KnowledgeBaseArticle Article
        {
            get
            {
                // The string is "Callator." plus the association
                // FK_KnowledgeBaseWebAccess_KnowledgeBase, with role KnowledgeBaseArticle. The
                // getter reads the current Value without loading it.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<KnowledgeBaseArticle>("Callator.FK_KnowledgeBaseWebAccess_KnowledgeBase", "KnowledgeBaseArticle").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<KnowledgeBaseArticle>("Callator.FK_KnowledgeBaseWebAccess_KnowledgeBase", "KnowledgeBaseArticle").Value = value;
            }
        }
        [Browsable(false), DataMember]
        public EntityReference<KnowledgeBaseArticle> ArticleReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<KnowledgeBaseArticle>("Callator.FK_KnowledgeBaseWebAccess_KnowledgeBase", "KnowledgeBaseArticle");
            }
            set
            {
                // A null reference is ignored. Any other is bound to this entity with
                // InitializeRelatedReference, as happens for a deserialized DataMember.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<KnowledgeBaseArticle>("Callator.FK_KnowledgeBaseWebAccess_KnowledgeBase", "KnowledgeBaseArticle", value);
                }
            }
        }

        [XmlIgnore, SoapIgnore, DataMember]
        [EdmRelationshipNavigationProperty("Callator", "FK_KnowledgeBaseWebAccess_WebAccessTypes", "WebAccessType")]
        public WebAccessType WebAccessType
        {
            get
            {
                // Resolved under "Callator.FK_KnowledgeBaseWebAccess_WebAccessTypes" with role
                // WebAccessType, matching the attribute above.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WebAccessType>("Callator.FK_KnowledgeBaseWebAccess_WebAccessTypes", "WebAccessType").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WebAccessType>("Callator.FK_KnowledgeBaseWebAccess_WebAccessTypes", "WebAccessType").Value = value;
            }
        }
        [Browsable(false), DataMember]
        public EntityReference<WebAccessType> WebAccessTypeReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WebAccessType>("Callator.FK_KnowledgeBaseWebAccess_WebAccessTypes", "WebAccessType");
            }
            set
            {
                // Same rule as ArticleReference: null keeps the current reference, and a non-null
                // value is initialized under the web access association.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<WebAccessType>("Callator.FK_KnowledgeBaseWebAccess_WebAccessTypes", "WebAccessType", value);
                }
            }
        }
        #endregion

        /// <summary>
        /// Nothing is refreshed, validated or done after saving. Saving always returns Valid and
        /// Saved always returns Successfull, so this class never stops a save.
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
    }
}
