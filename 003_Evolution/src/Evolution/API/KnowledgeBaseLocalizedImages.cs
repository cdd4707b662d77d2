/*
 * Maps an image row that belongs to a localized version of a knowledge-base article. It holds the
 * same key, audit, content id, file name and byte fields as the article-level image entity. Scalar
 * setters run the partial Changing hook, ReportPropertyChanging, SetValidValue,
 * ReportPropertyChanged and the Changed hook in that order. The KnowledgeBaseLocalization
 * navigation is the single-reference end of the association whose collection end is Images on
 * KnowledgeBaseLocalized, and both ends use the same relationship name. The CallatorObject
 * overrides return fixed results.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;


namespace Evolution.API
{
    [EdmEntityType(NamespaceName="Callator", Name="KnowledgeBaseLocalizedImages")]
    [Serializable()]
    [DataContract(IsReference=true)]
    public partial class KnowledgeBaseLocalizedImages : CallatorObject, ICallatorObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new KnowledgeBaseLocalizedImages object.
        /// </summary>
        public static KnowledgeBaseLocalizedImages CreateKnowledgeBaseLocalizedImages(global::System.Guid id, global::System.DateTime modified)
        {
            // Sets only ID and Modified. The strings, the bytes, ModifiedByID and the localization
            // link all start empty.
            KnowledgeBaseLocalizedImages knowledgeBaseLocalizedImages = new KnowledgeBaseLocalizedImages();
            knowledgeBaseLocalizedImages.ID = id;
            knowledgeBaseLocalizedImages.Modified = modified;
            return knowledgeBaseLocalizedImages;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// The equality check means that assigning the key a second time with the same Guid raises
        /// no hooks or notifications.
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
        /// Unlike ID, every assignment here notifies, even when the timestamp is unchanged.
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
        /// Null is accepted, because the property is declared nullable in its attribute.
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
        /// The true flag lets SetValidValue accept null. Any non-null string is stored as given,
        /// with no check on its content.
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
        /// Nullable like ContentID. Null passes, and no length or format rule is applied here.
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
        /// The getter goes through StructuralObject.GetValidValue rather than returning _Image
        /// directly. Because the setter takes null, a row with no image bytes is allowed.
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
        /// The relationship name and the KnowledgeBaseLocalized role must pair with the
        /// KnowledgeBaseLocalizedImages role used by the Images collection on
        /// KnowledgeBaseLocalized. If the two disagree, the two ends no longer name one
        /// association.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Callator", "KnowledgeBaseLocalizedKnowledgeBaseLocalizedImages", "KnowledgeBaseLocalized")]
        public global::Evolution.API.KnowledgeBaseLocalized KnowledgeBaseLocalization
        {
            get
            {
                // Returns the Value of the reference, which is null when no localized article is
                // linked or loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.KnowledgeBaseLocalized>("Callator.KnowledgeBaseLocalizedKnowledgeBaseLocalizedImages", "KnowledgeBaseLocalized").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.KnowledgeBaseLocalized>("Callator.KnowledgeBaseLocalizedKnowledgeBaseLocalizedImages", "KnowledgeBaseLocalized").Value = value;
            }
        }
        /// <summary>
        /// Assigning null does nothing, and a non-null reference initializes the relationship.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<global::Evolution.API.KnowledgeBaseLocalized> KnowledgeBaseLocalizationReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.KnowledgeBaseLocalized>("Callator.KnowledgeBaseLocalizedKnowledgeBaseLocalizedImages", "KnowledgeBaseLocalized");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Evolution.API.KnowledgeBaseLocalized>("Callator.KnowledgeBaseLocalizedKnowledgeBaseLocalizedImages", "KnowledgeBaseLocalized", value);
                }
            }
        }

        #endregion

        #region Implimentation of ICallatorObject Interface

        /// <summary>
        /// These overrides do no work on the entity. Saved and Saving return constants regardless
        /// of field values.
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
