/*
 * Maps one row tying a knowledge base article to a product onto an Entity Framework entity. Scalar
 * properties hold the key, the audit fields, an optional comment and the two foreign keys.
 * Navigation properties reach the article and the product through the relationship manager by
 * association name, so those strings must match the model. Each scalar setter wraps its write in
 * changing/changed reports so the context's change tracker records it. The save hooks inherited
 * from CallatorObject are overridden to do nothing but report success.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Evolution.API
{
    /// <summary>
    /// Links a knowledge base article to a product it covers.
    /// </summary>
    [Serializable, DataContract(IsReference = true), EdmEntityType(NamespaceName = "Callator", Name = "KnowledgeBaseProducts")]
    public partial class KnowledgeBaseProducts : CallatorObject, ICallatorObject
    {
        #region Primitive Properties

        /// <summary>
        /// Entity key. The setter reports a change only when the value differs, so assigning the
        /// same key again raises no notification. Change tracking does not accept key edits on an
        /// entity it already tracks, so this guard keeps a same-value assignment harmless.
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
            // Unlike the key, this setter has no equality check, so assigning the current value
            // still raises both reports. For value types SetValidValue hands the value back
            // unchanged.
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
                // The true argument marks the column as nullable, so null is stored as given; with
                // false, SetValidValue would throw on null.
                this._Comment = StructuralObject.SetValidValue(value, true, "Comment");
                this.ReportPropertyChanged("Comment");
            }
        }
        private string _Comment;

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public global::System.Guid ProductID
        {
            get
            {
                return this._ProductID;
            }
            set
            {
                this.ReportPropertyChanging("ProductID");
                this._ProductID = StructuralObject.SetValidValue(value, "ProductID");
                this.ReportPropertyChanged("ProductID");
            }
        }
        private global::System.Guid _ProductID;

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
        #endregion

        #region Navigation Properties

        /// <summary>
        /// XmlIgnore and SoapIgnore keep the XML and SOAP serializers from following this link,
        /// while DataMember lets the data contract serializer include it. IsReference = true on the
        /// class makes that serializer write each object once, so an article pointing back to this
        /// link does not loop.
        /// </summary>
        [XmlIgnore, SoapIgnore, DataMember]
        [EdmRelationshipNavigationProperty("Callator", "FK_KnowledgeBaseProducts_KnowledgeBase", "KnowledgeBaseArticle")]
        public KnowledgeBaseArticle Article
        {
            get
            {
                // The relationship name joins the attribute's namespace and association with a
                // dot: "Callator" + "." + "FK_KnowledgeBaseProducts_KnowledgeBase". The second
                // argument is the target role. The getter returns the reference's current Value
                // and makes no Load call itself.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<KnowledgeBaseArticle>("Callator.FK_KnowledgeBaseProducts_KnowledgeBase", "KnowledgeBaseArticle").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<KnowledgeBaseArticle>("Callator.FK_KnowledgeBaseProducts_KnowledgeBase", "KnowledgeBaseArticle").Value = value;
            }
        }
        [Browsable(false), DataMember]
        public EntityReference<KnowledgeBaseArticle> ArticleReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<KnowledgeBaseArticle>("Callator.FK_KnowledgeBaseProducts_KnowledgeBase", "KnowledgeBaseArticle");
            }
            set
            {
                // A null value is ignored and the existing reference stays. A non-null one goes to
                // InitializeRelatedReference, which is how a deserialized EntityReference is bound
                // back to this entity.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<KnowledgeBaseArticle>("Callator.FK_KnowledgeBaseProducts_KnowledgeBase", "KnowledgeBaseArticle", value);
                }
            }
        }

        [XmlIgnore, SoapIgnore, DataMember]
        [EdmRelationshipNavigationProperty("Callator", "FK_KnowledgeBaseProducts_Products", "Product")]
        public Product Product
        {
            get
            {
                // This follows the same pattern as Article, keyed by the products association and
                // the Product role.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("Callator.FK_KnowledgeBaseProducts_Products", "Product").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("Callator.FK_KnowledgeBaseProducts_Products", "Product").Value = value;
            }
        }
        [Browsable(false), DataMember]
        public EntityReference<Product> ProductReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("Callator.FK_KnowledgeBaseProducts_Products", "Product");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Product>("Callator.FK_KnowledgeBaseProducts_Products", "Product", value);
                }
            }
        }
        #endregion

        /// <summary>
        /// All three CallatorObject hooks are no-ops here. Refresh changes nothing, Saving always
        /// returns Valid and Saved always returns Successfull, so this class never blocks a save of
        /// the link or does follow-up work.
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
