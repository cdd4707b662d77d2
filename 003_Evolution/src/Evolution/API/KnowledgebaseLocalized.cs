/*
 * Maps one localized version of a knowledge-base article. It holds key and audit fields, the
 * owning article's Guid, a company division Guid and an integer region. It also holds the subject,
 * the article text, the descriptions, the keywords and a web description. Scalar setters run the
 * partial Changing hook, ReportPropertyChanging, StructuralObject.SetValidValue,
 * ReportPropertyChanged and the Changed hook, and for the three strings flagged non-nullable,
 * SetValidValue rejects null. Navigation properties link to the CompanyDivision, the owning
 * KnowledgeBaseArticle and a collection of KnowledgeBaseLocalizedImages, each through the
 * relationship manager by relationship and role name.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;


namespace Evolution.API
{
    [EdmEntityType(NamespaceName="Callator", Name="KnowledgeBaseLocalized")]
    [Serializable()]
    [DataContract(IsReference=true)]
    public partial class KnowledgeBaseLocalized : CallatorObject, ICallatorObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new KnowledgeBaseLocalized object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="knowledgebaseID">Initial value of the KnowledgebaseID property.</param>
        /// <param name="companyDivisionID">Initial value of the CompanyDivisionID property.</param>
        /// <param name="regionID">Initial value of the RegionID property.</param>
        /// <param name="article">Initial value of the Article property.</param>
        /// <param name="description">Initial value of the Description property.</param>
        /// <param name="shortDescription">Initial value of the ShortDescription property.</param>
        public static KnowledgeBaseLocalized CreateKnowledgeBaseLocalized(global::System.Guid id, global::System.DateTime modified, global::System.Guid knowledgebaseID, global::System.Guid companyDivisionID, global::System.Int32 regionID, global::System.String article, global::System.String description, global::System.String shortDescription)
        {
            // Every argument goes through its setter in the order shown. For example, passing null
            // as description writes ID, Modified, the two Guids, RegionID and Article first. It
            // then runs OnDescriptionChanging and ReportPropertyChanging, and SetValidValue throws
            // a ConstraintException, so no object is returned. Subject, Keywords, WebDescription
            // and ModifiedByID are not parameters and stay null.
            KnowledgeBaseLocalized knowledgeBaseLocalized = new KnowledgeBaseLocalized();
            knowledgeBaseLocalized.ID = id;
            knowledgeBaseLocalized.Modified = modified;
            knowledgeBaseLocalized.KnowledgebaseID = knowledgebaseID;
            knowledgeBaseLocalized.CompanyDivisionID = companyDivisionID;
            knowledgeBaseLocalized.RegionID = regionID;
            knowledgeBaseLocalized.Article = article;
            knowledgeBaseLocalized.Description = description;
            knowledgeBaseLocalized.ShortDescription = shortDescription;
            return knowledgeBaseLocalized;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// The key setter skips all work when the Guid is unchanged. Assigning a new Guid runs both
        /// hooks and both notifications around the write.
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
        partial void OnIDChanging(global::System.Guid value);
        partial void OnIDChanged();
    
        /// <summary>
        /// There is no equality check here, so repeated assignment of the same time still notifies
        /// each time.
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
        /// Nullable Guid, so null is stored as no modifier.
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
        /// Holds the owning article's Guid as a plain scalar. The setter writes only this field and
        /// leaves the KnowledgeBaseArticle reference below untouched.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Guid KnowledgebaseID
        {
            get
            {
                return _KnowledgebaseID;
            }
            set
            {
                OnKnowledgebaseIDChanging(value);
                ReportPropertyChanging("KnowledgebaseID");
                _KnowledgebaseID = StructuralObject.SetValidValue(value, "KnowledgebaseID");
                ReportPropertyChanged("KnowledgebaseID");
                OnKnowledgebaseIDChanged();
            }
        }
        private global::System.Guid _KnowledgebaseID;
        partial void OnKnowledgebaseIDChanging(global::System.Guid value);
        partial void OnKnowledgebaseIDChanged();
    
        /// <summary>
        /// Written independently of the CompanyDivision navigation property. Setting this Guid does
        /// not load or change that reference here.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Guid CompanyDivisionID
        {
            get
            {
                return _CompanyDivisionID;
            }
            set
            {
                OnCompanyDivisionIDChanging(value);
                ReportPropertyChanging("CompanyDivisionID");
                _CompanyDivisionID = StructuralObject.SetValidValue(value, "CompanyDivisionID");
                ReportPropertyChanged("CompanyDivisionID");
                OnCompanyDivisionIDChanged();
            }
        }
        private global::System.Guid _CompanyDivisionID;
        partial void OnCompanyDivisionIDChanging(global::System.Guid value);
        partial void OnCompanyDivisionIDChanged();
    
        /// <summary>
        /// Unlike the other keys, the region is an Int32, and any int value is stored without a
        /// range check.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 RegionID
        {
            get
            {
                return _RegionID;
            }
            set
            {
                OnRegionIDChanging(value);
                ReportPropertyChanging("RegionID");
                _RegionID = StructuralObject.SetValidValue(value, "RegionID");
                ReportPropertyChanged("RegionID");
                OnRegionIDChanged();
            }
        }
        private global::System.Int32 _RegionID;
        partial void OnRegionIDChanging(global::System.Int32 value);
        partial void OnRegionIDChanged();
    
        /// <summary>
        /// Optional text. The true flag lets null through SetValidValue.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String Subject
        {
            get
            {
                return _Subject;
            }
            set
            {
                OnSubjectChanging(value);
                ReportPropertyChanging("Subject");
                _Subject = StructuralObject.SetValidValue(value, true, "Subject");
                ReportPropertyChanged("Subject");
                OnSubjectChanged();
            }
        }
        private global::System.String _Subject;
        partial void OnSubjectChanging(global::System.String value);
        partial void OnSubjectChanged();
    
        /// <summary>
        /// Despite the name, this is text, not the KnowledgeBaseArticle entity. The false flag
        /// makes SetValidValue throw a ConstraintException on null. Because OnArticleChanging and
        /// ReportPropertyChanging have already run by then, _Article keeps its old value.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String Article
        {
            get
            {
                return _Article;
            }
            set
            {
                OnArticleChanging(value);
                ReportPropertyChanging("Article");
                _Article = StructuralObject.SetValidValue(value, false, "Article");
                ReportPropertyChanged("Article");
                OnArticleChanged();
            }
        }
        private global::System.String _Article;
        partial void OnArticleChanging(global::System.String value);
        partial void OnArticleChanged();
    
        /// <summary>
        /// Required like Article. Only null is refused, and no length check is made in this setter.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String Description
        {
            get
            {
                return _Description;
            }
            set
            {
                OnDescriptionChanging(value);
                ReportPropertyChanging("Description");
                _Description = StructuralObject.SetValidValue(value, false, "Description");
                ReportPropertyChanged("Description");
                OnDescriptionChanged();
            }
        }
        private global::System.String _Description;
        partial void OnDescriptionChanging(global::System.String value);
        partial void OnDescriptionChanged();
    
        /// <summary>
        /// Also required: a null value throws from SetValidValue after the Changing hook and
        /// ReportPropertyChanging have run.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String ShortDescription
        {
            get
            {
                return _ShortDescription;
            }
            set
            {
                OnShortDescriptionChanging(value);
                ReportPropertyChanging("ShortDescription");
                _ShortDescription = StructuralObject.SetValidValue(value, false, "ShortDescription");
                ReportPropertyChanged("ShortDescription");
                OnShortDescriptionChanged();
            }
        }
        private global::System.String _ShortDescription;
        partial void OnShortDescriptionChanging(global::System.String value);
        partial void OnShortDescriptionChanged();
    
        /// <summary>
        /// Optional. Null is stored as given, and the string is kept as one value without any
        /// splitting or parsing here.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String Keywords
        {
            get
            {
                return _Keywords;
            }
            set
            {
                OnKeywordsChanging(value);
                ReportPropertyChanging("Keywords");
                _Keywords = StructuralObject.SetValidValue(value, true, "Keywords");
                ReportPropertyChanged("Keywords");
                OnKeywordsChanged();
            }
        }
        private global::System.String _Keywords;
        partial void OnKeywordsChanging(global::System.String value);
        partial void OnKeywordsChanged();
    
        /// <summary>
        /// Optional, with the same nullable handling as Subject and Keywords.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String WebDescription
        {
            get
            {
                return _WebDescription;
            }
            set
            {
                OnWebDescriptionChanging(value);
                ReportPropertyChanging("WebDescription");
                _WebDescription = StructuralObject.SetValidValue(value, true, "WebDescription");
                ReportPropertyChanged("WebDescription");
                OnWebDescriptionChanged();
            }
        }
        private global::System.String _WebDescription;
        partial void OnWebDescriptionChanging(global::System.String value);
        partial void OnWebDescriptionChanged();

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// Returns the Value of the EntityReference, or null when no division is linked or loaded.
        /// XmlIgnore and SoapIgnore drop it from XML and SOAP output, while DataMember keeps it for
        /// data-contract serialization.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Callator", "FK_KnowledgeBaseLocalized_CompanyDivisions", "CompanyDivision")]
        public global::Evolution.API.CompanyDivision CompanyDivision
        {
            get
            {
                // The qualified relationship name and the CompanyDivision role must match the
                // attribute, or the lookup fails at run time.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.CompanyDivision>("Callator.FK_KnowledgeBaseLocalized_CompanyDivisions", "CompanyDivision").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.CompanyDivision>("Callator.FK_KnowledgeBaseLocalized_CompanyDivisions", "CompanyDivision").Value = value;
            }
        }
        /// <summary>
        /// The setter only initializes the relationship from a non-null reference. Assigning null
        /// leaves it as it was.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<global::Evolution.API.CompanyDivision> CompanyDivisionReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.CompanyDivision>("Callator.FK_KnowledgeBaseLocalized_CompanyDivisions", "CompanyDivision");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Evolution.API.CompanyDivision>("Callator.FK_KnowledgeBaseLocalized_CompanyDivisions", "CompanyDivision", value);
                }
            }
        }
    
        /// <summary>
        /// The property shares its name with the KnowledgeBaseArticle type, and the role name is
        /// KnowledgeBaseArticle. The relationship here is FK_KnowledgeBaseLocalized_KnowledgeBase,
        /// not the one the Article navigation on KnowledgeBaseCategory uses.
        /// </summary>
        [SoapIgnore()]
        [XmlIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Callator", "FK_KnowledgeBaseLocalized_KnowledgeBase", "KnowledgeBaseArticle")]
        public global::Evolution.API.KnowledgeBaseArticle KnowledgeBaseArticle
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.KnowledgeBaseArticle>("Callator.FK_KnowledgeBaseLocalized_KnowledgeBase", "KnowledgeBaseArticle").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.KnowledgeBaseArticle>("Callator.FK_KnowledgeBaseLocalized_KnowledgeBase", "KnowledgeBaseArticle").Value = value;
            }
        }
        /// <summary>
        /// A null assignment is ignored, and a non-null reference is handed to
        /// InitializeRelatedReference.
        /// </summary>
        [DataMember()]
        [BrowsableAttribute(false)]
        public EntityReference<global::Evolution.API.KnowledgeBaseArticle> KnowledgeBaseArticleReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.KnowledgeBaseArticle>("Callator.FK_KnowledgeBaseLocalized_KnowledgeBase", "KnowledgeBaseArticle");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Evolution.API.KnowledgeBaseArticle>("Callator.FK_KnowledgeBaseLocalized_KnowledgeBase", "KnowledgeBaseArticle", value);
                }
            }
        }
    
        /// <summary>
        /// GetRelatedCollection returns the EntityCollection of images on this end of the
        /// association. Its KnowledgeBaseLocalizedImages role pairs with the KnowledgeBaseLocalized
        /// role read by KnowledgeBaseLocalization on each image.
        /// </summary>
        [SoapIgnore()]
        [XmlIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Callator", "KnowledgeBaseLocalizedKnowledgeBaseLocalizedImages", "KnowledgeBaseLocalizedImages")]
        public EntityCollection<global::Evolution.API.KnowledgeBaseLocalizedImages> Images
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Evolution.API.KnowledgeBaseLocalizedImages>("Callator.KnowledgeBaseLocalizedKnowledgeBaseLocalizedImages", "KnowledgeBaseLocalizedImages");
            }
            set
            {
                // A null collection is ignored, and a non-null one is passed to
                // InitializeRelatedCollection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Evolution.API.KnowledgeBaseLocalizedImages>("Callator.KnowledgeBaseLocalizedKnowledgeBaseLocalizedImages", "KnowledgeBaseLocalizedImages", value);
                }
            }
        }

        #endregion

        #region Implimentation of ICallatorObject Interface

        /// <summary>
        /// Refresh has no body, and Saved and Saving return fixed results without checking the
        /// required strings or any other field.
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
}
