/*
 * Maps an image row tied to a knowledge-base article: its key, audit fields, an optional content
 * id and file name, and the image bytes. Each scalar setter runs a partial Changing hook,
 * ReportPropertyChanging, StructuralObject.SetValidValue, ReportPropertyChanged and a Changed
 * hook, in that order. The Article navigation reaches the owning KnowledgeBaseArticle through the
 * relationship manager, and the CallatorObject overrides return fixed results.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;


namespace Evolution.API
{
    [EdmEntityType(NamespaceName="Callator", Name="KnowledgeBaseImage")]
    [Serializable()]
    [DataContract(IsReference=true)]
    public partial class KnowledgeBaseImage : CallatorObject, ICallatorObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new KnowledgeBaseImage object.
        /// </summary>
        public static KnowledgeBaseImage CreateKnowledgeBaseImage(global::System.Guid id, global::System.DateTime modified)
        {
            // Only the two non-nullable scalars are set. ContentID, FileName, Image and
            // ModifiedByID start null, and the Article reference starts empty.
            KnowledgeBaseImage knowledgeBaseImage = new KnowledgeBaseImage();
            knowledgeBaseImage.ID = id;
            knowledgeBaseImage.Modified = modified;
            return knowledgeBaseImage;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// Only a different Guid triggers the hooks and notifications, so assigning the same key
        /// twice raises change events just once.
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
        /// There is no equality check here. Every assignment, even of the value already held, runs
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
        /// Null is a valid value and means no modifier Guid is recorded.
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
        /// The true argument marks the string as nullable, so SetValidValue stores null without
        /// error. By that point the Changing hook and ReportPropertyChanging have already run.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String ContentID
        {
            get
            {
                return _ContentID;
            }
            set
            {
                OnContentIDChanging(value);
                ReportPropertyChanging("ContentID");
                _ContentID = StructuralObject.SetValidValue(value, true, "ContentID");
                ReportPropertyChanged("ContentID");
                OnContentIDChanged();
            }
        }
        private global::System.String _ContentID;
        partial void OnContentIDChanging(global::System.String value);
        partial void OnContentIDChanged();
    
        /// <summary>
        /// Uses the same nullable handling as ContentID. No length or format check is made on the
        /// name.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String FileName
        {
            get
            {
                return _FileName;
            }
            set
            {
                OnFileNameChanging(value);
                ReportPropertyChanging("FileName");
                _FileName = StructuralObject.SetValidValue(value, true, "FileName");
                ReportPropertyChanged("FileName");
                OnFileNameChanged();
            }
        }
        private global::System.String _FileName;
        partial void OnFileNameChanging(global::System.String value);
        partial void OnFileNameChanged();
    
        /// <summary>
        /// The getter returns the field through StructuralObject.GetValidValue rather than
        /// directly. The setter accepts null because of the true flag, so an image row may carry no
        /// bytes at all.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Byte[] Image
        {
            get
            {
                return StructuralObject.GetValidValue(_Image);
            }
            set
            {
                OnImageChanging(value);
                ReportPropertyChanging("Image");
                _Image = StructuralObject.SetValidValue(value, true, "Image");
                ReportPropertyChanged("Image");
                OnImageChanged();
            }
        }
        private global::System.Byte[] _Image;
        partial void OnImageChanging(global::System.Byte[] value);
        partial void OnImageChanged();

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// The relationship name and the KnowledgeBase role must match the attribute. The getter
        /// yields null when no article is linked or loaded.
        /// </summary>
        [XmlIgnore()]
        [DataMember()]
        [SoapIgnore()]
        [EdmRelationshipNavigationProperty("Callator", "FK_KnowledgeBaseImages_KnowledgeBase", "KnowledgeBase")]
        public global::Evolution.API.KnowledgeBaseArticle Article
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.KnowledgeBaseArticle>("Callator.FK_KnowledgeBaseImages_KnowledgeBase", "KnowledgeBase").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.KnowledgeBaseArticle>("Callator.FK_KnowledgeBaseImages_KnowledgeBase", "KnowledgeBase").Value = value;
            }
        }
        /// <summary>
        /// A null assignment is ignored, and a non-null EntityReference is handed to
        /// InitializeRelatedReference.
        /// </summary>
        [DataMember()]
        [BrowsableAttribute(false)]
        public EntityReference<global::Evolution.API.KnowledgeBaseArticle> ArticleReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.KnowledgeBaseArticle>("Callator.FK_KnowledgeBaseImages_KnowledgeBase", "KnowledgeBase");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Evolution.API.KnowledgeBaseArticle>("Callator.FK_KnowledgeBaseImages_KnowledgeBase", "KnowledgeBase", value);
                }
            }
        }

        #endregion

        #region Implimentation of ICallatorObject Interface

        /// <summary>
        /// Refresh is empty, and Saved and Saving return fixed values, so none of the three read
        /// the image's fields.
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
