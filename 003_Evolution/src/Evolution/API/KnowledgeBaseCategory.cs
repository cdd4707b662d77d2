/*
 * Maps one entity row that links a knowledge-base article to a category with a rank, for use with
 * the Entity Framework object services in System.Data.Objects.DataClasses. Scalar properties hold
 * the key, the audit fields, the rank and two foreign-key Guids. Each setter calls a partial
 * Changing hook, reports the change, writes through StructuralObject.SetValidValue, reports
 * completion and calls a Changed hook. Navigation properties reach the linked Category and
 * KnowledgeBaseArticle through the relationship manager, by relationship name and role name. A
 * second partial part adds factories that build the link for an existing article, give it a key
 * from Database.NewGuid and pass it to the article's DataContext.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;


namespace Evolution.API
{
    [EdmEntityType(NamespaceName="Callator", Name="KnowledgeBaseCategory")]
    [Serializable()]
    [DataContract(IsReference=true)]
    public partial class KnowledgeBaseCategory : CallatorObject, ICallatorObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new KnowledgeBaseCategory object.
        /// </summary>
        public static KnowledgeBaseCategory CreateKnowledgeBaseCategory(global::System.Guid id, global::System.DateTime modified, global::System.Int32 rank, global::System.Guid categoryID, global::System.Guid articleID)
        {
            // Each required value goes through its property setter, so the hooks and change
            // notifications fire for each field, and ModifiedByID stays null. A new object already
            // holds Guid.Empty in _ID, so passing Guid.Empty as id skips the body of the ID setter
            // entirely.
            KnowledgeBaseCategory knowledgeBaseCategory = new KnowledgeBaseCategory();
            knowledgeBaseCategory.ID = id;
            knowledgeBaseCategory.Modified = modified;
            knowledgeBaseCategory.Rank = rank;
            knowledgeBaseCategory.CategoryID = categoryID;
            knowledgeBaseCategory.ArticleID = articleID;
            return knowledgeBaseCategory;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// The key setter acts only when the value differs. Changing Guid.Empty to a new Guid runs
        /// OnIDChanging, ReportPropertyChanging, the write, ReportPropertyChanged and OnIDChanged
        /// in that order. Assigning the Guid it already holds does nothing.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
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
                    OnIDChanging(value);
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                    OnIDChanged();
                }
            }
        }
        private global::System.Guid _ID;
        /// <summary>
        /// These are partial methods. If no part of the class gives them a body, calls to them have
        /// no effect, and the setter only reports and writes.
        /// </summary>
        partial void OnIDChanging(global::System.Guid value);
        partial void OnIDChanged();
    
        /// <summary>
        /// Unlike ID, this setter has no equality check. Assigning the current value still runs
        /// both hooks and both notifications.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.DateTime Modified
        {
            get
            {
                return _Modified;
            }
            set
            {
                OnModifiedChanging(value);
                ReportPropertyChanging("Modified");
                _Modified = StructuralObject.SetValidValue(value, "Modified");
                ReportPropertyChanged("Modified");
                OnModifiedChanged();
            }
        }
        private global::System.DateTime _Modified;
        partial void OnModifiedChanging(global::System.DateTime value);
        partial void OnModifiedChanged();
    
        /// <summary>
        /// The Guid is nullable to match IsNullable=true in the attribute, so null is stored as no
        /// value.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Guid> ModifiedByID
        {
            get
            {
                return _ModifiedByID;
            }
            set
            {
                OnModifiedByIDChanging(value);
                ReportPropertyChanging("ModifiedByID");
                _ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
                ReportPropertyChanged("ModifiedByID");
                OnModifiedByIDChanged();
            }
        }
        private Nullable<global::System.Guid> _ModifiedByID;
        partial void OnModifiedByIDChanging(Nullable<global::System.Guid> value);
        partial void OnModifiedByIDChanged();
    
        /// <summary>
        /// Any Int32 is stored as given, including zero and negative values. There is no range
        /// check here.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 Rank
        {
            get
            {
                return _Rank;
            }
            set
            {
                OnRankChanging(value);
                ReportPropertyChanging("Rank");
                _Rank = StructuralObject.SetValidValue(value, "Rank");
                ReportPropertyChanged("Rank");
                OnRankChanged();
            }
        }
        private global::System.Int32 _Rank;
        partial void OnRankChanging(global::System.Int32 value);
        partial void OnRankChanged();
    
        /// <summary>
        /// The CategoryID and ArticleID setters write only their own fields. They do not touch the
        /// Category or Article references below.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Guid CategoryID
        {
            get
            {
                return _CategoryID;
            }
            set
            {
                OnCategoryIDChanging(value);
                ReportPropertyChanging("CategoryID");
                _CategoryID = StructuralObject.SetValidValue(value, "CategoryID");
                ReportPropertyChanged("CategoryID");
                OnCategoryIDChanged();
            }
        }
        private global::System.Guid _CategoryID;
        partial void OnCategoryIDChanging(global::System.Guid value);
        partial void OnCategoryIDChanged();
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Guid ArticleID
        {
            get
            {
                return _ArticleID;
            }
            set
            {
                OnArticleIDChanging(value);
                ReportPropertyChanging("ArticleID");
                _ArticleID = StructuralObject.SetValidValue(value, "ArticleID");
                ReportPropertyChanged("ArticleID");
                OnArticleIDChanged();
            }
        }
        private global::System.Guid _ArticleID;
        partial void OnArticleIDChanging(global::System.Guid value);
        partial void OnArticleIDChanged();

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// XmlIgnore and SoapIgnore keep this navigation out of XML and SOAP serialization, while
        /// DataMember keeps it in data-contract serialization. Because the class has
        /// IsReference=true, links back and forth between entities serialize as references. The
        /// getter returns the Value of the EntityReference, which is null when no Category is
        /// linked or loaded.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Callator", "FK_KnowledgeBaseCategories_Categories", "Category")]
        public global::Evolution.API.Category Category
        {
            get
            {
                // GetRelatedReference looks up the relationship by the qualified name and the role
                // name. These strings must agree with the attribute above, or the lookup fails at
                // run time.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.Category>("Callator.FK_KnowledgeBaseCategories_Categories", "Category").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.Category>("Callator.FK_KnowledgeBaseCategories_Categories", "Category").Value = value;
            }
        }
        /// <summary>
        /// Exposes the EntityReference itself rather than its Value. The setter initializes the
        /// relationship only when given a non-null reference, so assigning null is silently
        /// ignored.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<global::Evolution.API.Category> CategoryReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.Category>("Callator.FK_KnowledgeBaseCategories_Categories", "Category");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Evolution.API.Category>("Callator.FK_KnowledgeBaseCategories_Categories", "Category", value);
                }
            }
        }
    
        /// <summary>
        /// The property is called Article, but its role in the relationship is KnowledgeBase. Any
        /// lookup of this end by role must use KnowledgeBase.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Callator", "FK_KnowledgeBaseCategories_KnowledgeBase", "KnowledgeBase")]
        public global::Evolution.API.KnowledgeBaseArticle Article
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.KnowledgeBaseArticle>("Callator.FK_KnowledgeBaseCategories_KnowledgeBase", "KnowledgeBase").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.KnowledgeBaseArticle>("Callator.FK_KnowledgeBaseCategories_KnowledgeBase", "KnowledgeBase").Value = value;
            }
        }
        /// <summary>
        /// Same null rule as CategoryReference: null is ignored, and a non-null reference goes to
        /// InitializeRelatedReference.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<global::Evolution.API.KnowledgeBaseArticle> ArticleReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.KnowledgeBaseArticle>("Callator.FK_KnowledgeBaseCategories_KnowledgeBase", "KnowledgeBase");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Evolution.API.KnowledgeBaseArticle>("Callator.FK_KnowledgeBaseCategories_KnowledgeBase", "KnowledgeBase", value);
                }
            }
        }

        #endregion

        #region Implimentation of ICallatorObject Interface

        /// <summary>
        /// Refresh has no body, and Saved and Saving return fixed results without reading any field
        /// of the link.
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

        #endregion        
    }

    #region EntityObjects

    public partial class KnowledgeBaseCategory
    {
        /// <summary>
        /// The key is written straight to _ID, which bypasses the ID setter, its hooks and its
        /// notifications. Article is linked first, and then the object is passed to
        /// AddToKnowledgeBaseCategorySet on article.DataContext. A null article therefore fails
        /// with a NullReferenceException at that call. Rank and CategoryID keep their defaults of 0
        /// and Guid.Empty.
        /// </summary>
        public static KnowledgeBaseCategory CreateKnowledgeBaseCategory(Evolution.API.KnowledgeBaseArticle article)
        {
            KnowledgeBaseCategory knowledgeBaseCategory = new KnowledgeBaseCategory();
            knowledgeBaseCategory._ID = Database.NewGuid();
            knowledgeBaseCategory.Article = article;
            article.DataContext.AddToKnowledgeBaseCategorySet(knowledgeBaseCategory);
            knowledgeBaseCategory._Updating = false;
            return knowledgeBaseCategory;
        }

        /// <summary>
        /// Reuses the single-argument factory, so CategoryID is assigned only after
        /// AddToKnowledgeBaseCategorySet has run. _Updating is raised to true around that
        /// assignment and lowered back to false, so the object comes back in the same _Updating
        /// state as from the other overload.
        /// </summary>
        public static KnowledgeBaseCategory CreateKnowledgeBaseCategory(Evolution.API.KnowledgeBaseArticle article, Guid CategoryID)
        {
            KnowledgeBaseCategory knowledgeBaseCategory = CreateKnowledgeBaseCategory(article);
            knowledgeBaseCategory._Updating = true;
            knowledgeBaseCategory.CategoryID = CategoryID;
            knowledgeBaseCategory._Updating = false;
            return knowledgeBaseCategory;
        }
    }

    #endregion
}
