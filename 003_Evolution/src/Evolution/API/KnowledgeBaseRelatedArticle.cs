/*
 * Maps a row pairing a knowledge base article with another article it relates to onto an Entity
 * Framework entity. Scalar properties carry the key, the audit fields, an optional comment and
 * both article keys. Two navigation properties reach the two articles through the relationship
 * manager. Both navigations target KnowledgeBaseArticle under the same role name, so only their
 * association strings tell them apart. Setters notify the change tracker around each write, and
 * the inherited save hooks are overridden as no-ops.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Evolution.API
{
    /// <summary>
    /// Links a knowledge base article to a related article.
    /// </summary>
    [Serializable, DataContract(IsReference = true), EdmEntityType(NamespaceName = "Callator", Name = "KnowledgeBaseRelatedArticle")]
    public partial class KnowledgeBaseRelatedArticle : CallatorObject, ICallatorObject
    {
        #region Primitive Properties

        /// <summary>
        /// The inequality check skips a repeated assignment of the current key entirely, with no
        /// changing/changed report. This matters because key edits on a tracked entity are not
        /// accepted by change tracking.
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
            // Every assignment is reported, equal or not, so the tracker can treat the property as
            // modified even when the value is unchanged.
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
        public string Comment
        {
            get
            {
                return this._Comment;
            }
            set
            {
                this.ReportPropertyChanging("Comment");
                // For this nullable string, SetValidValue with true accepts null. The Guid and
                // DateTime overloads above simply return their input.
                this._Comment = StructuralObject.SetValidValue(value, true, "Comment");
                this.ReportPropertyChanged("Comment");
            }
        }
        private string _Comment;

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
        /// Key of the second article. It pairs with the RelatedArticle navigation below, not with
        /// Article.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public global::System.Guid RelatedArticleID
        {
            get
            {
                return this._RelatedArticleID;
            }
            set
            {
                this.ReportPropertyChanging("RelatedArticleID");
                this._RelatedArticleID = StructuralObject.SetValidValue(value, "RelatedArticleID");
                this.ReportPropertyChanged("RelatedArticleID");
            }
        }
        private global::System.Guid _RelatedArticleID;
        #endregion

        #region Navigation Properties

        [XmlIgnore, SoapIgnore, DataMember]
        [EdmRelationshipNavigationProperty("Callator", "FK_KnowledgeBaseRelatedArticles_KnowledgeBase", "KnowledgeBaseArticle")]
        public KnowledgeBaseArticle Article
        {
            get
            {
                // The relationship string is "Callator" plus a dot plus the association named in
                // the attribute, FK_KnowledgeBaseRelatedArticles_KnowledgeBase, with role
                // KnowledgeBaseArticle. The getter only reads the reference's current Value.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<KnowledgeBaseArticle>("Callator.FK_KnowledgeBaseRelatedArticles_KnowledgeBase", "KnowledgeBaseArticle").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<KnowledgeBaseArticle>("Callator.FK_KnowledgeBaseRelatedArticles_KnowledgeBase", "KnowledgeBaseArticle").Value = value;
            }
        }
        [Browsable(false), DataMember]
        public EntityReference<KnowledgeBaseArticle> ArticleReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<KnowledgeBaseArticle>("Callator.FK_KnowledgeBaseRelatedArticles_KnowledgeBase", "KnowledgeBaseArticle");
            }
            set
            {
                // A null reference is dropped and the current one kept. Otherwise
                // InitializeRelatedReference binds the given reference, such as one produced by
                // deserializing this DataMember, to this entity.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<KnowledgeBaseArticle>("Callator.FK_KnowledgeBaseRelatedArticles_KnowledgeBase", "KnowledgeBaseArticle", value);
                }
            }
        }

        /// <summary>
        /// This navigation uses the association KnowledgeBaseArticleKnowledgeBaseRelatedArticle.
        /// Its role name equals the one Article uses, so a string copied from Article would
        /// silently point RelatedArticle at the first article instead.
        /// </summary>
        [XmlIgnore, SoapIgnore, DataMember]
        [EdmRelationshipNavigationProperty("Callator", "KnowledgeBaseArticleKnowledgeBaseRelatedArticle", "KnowledgeBaseArticle")]
        public KnowledgeBaseArticle RelatedArticle
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<KnowledgeBaseArticle>("Callator.KnowledgeBaseArticleKnowledgeBaseRelatedArticle", "KnowledgeBaseArticle").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<KnowledgeBaseArticle>("Callator.KnowledgeBaseArticleKnowledgeBaseRelatedArticle", "KnowledgeBaseArticle").Value = value;
            }
        }
        [Browsable(false), DataMember]
        public EntityReference<KnowledgeBaseArticle> RelatedArticleReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<KnowledgeBaseArticle>("Callator.KnowledgeBaseArticleKnowledgeBaseRelatedArticle", "KnowledgeBaseArticle");
            }
            set
            {
                // Same null rule as ArticleReference: null leaves the current reference in place,
                // and anything else is initialized under the second association.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<KnowledgeBaseArticle>("Callator.KnowledgeBaseArticleKnowledgeBaseRelatedArticle", "KnowledgeBaseArticle", value);
                }
            }
        }
        #endregion

        /// <summary>
        /// No reload, validation or post-save work is done for this link. Saving always answers
        /// Valid and Saved always answers Successfull.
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
