using System;
using System.Linq.Expressions;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Evolution.API
{
    /// <summary>
    /// Entity mapped to the Callator DocumentWebAccess set. IsReference on the data contract
    /// keeps object identity, so the links between a document and its web access entries serialize
    /// without looping.
    /// </summary>
    [Serializable]
    [EdmEntityType(NamespaceName = "Callator", Name = "DocumentWebAccess")]
    [DataContract(IsReference = true)]
    public class DocumentWebAccess : CallatorObject, ICallatorObject
    {
        /// <summary>
        /// Does nothing, so refreshing this entity never reloads any state.
        /// </summary>
        public override void Refresh() { }

        /// <summary>Called after entity is Saved to data source.</summary>
        public override UpdateResults Saved() {
            // Always reports success; nothing follows a save of this entity.
            return UpdateResults.Successfull;
        }

        /// <summary>Called before entity is saved to data source.</summary>
        public override ValidationResults Saving()
        {
            // Always valid, so this entity never blocks a save.
            return ValidationResults.Valid;
        }

        #region Factory Method
        
        /// <summary>
        /// Create a new DocumentWebAccess object for a document and add it to the document's data context.
        /// </summary>
        /// <param name="d">The document the web access belongs to.</param>
        /// <param name="WebAccessTypeID">Initial value of the WebAccessTypeID property.</param>
        public static DocumentWebAccess CreateDocumentWebAccess(Document d, Guid WebAccessTypeID)
        {
            // Modified is not set here and keeps the default DateTime value.
            DocumentWebAccess documentWebAccess = new DocumentWebAccess();
            documentWebAccess.ID = Database.NewGuid();
            documentWebAccess.Document = d;
            documentWebAccess.WebAccessTypeID = WebAccessTypeID;
            // The document must not be null and must belong to a data context. The new entity
            // joins that same context, so it is saved together with the document.
            d.DataContext.AddToDocumentWebAccess(documentWebAccess);
            return documentWebAccess;
        }

        /// <summary>
        /// Create a new DocumentWebAccess object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="documentID">Initial value of the DocumentID property.</param>
        /// <param name="webAccessTypeID">Initial value of the WebAccessTypeID property.</param>
        public static DocumentWebAccess CreateDocumentWebAccess(System.Guid id, System.DateTime modified, System.Guid documentID, System.Guid webAccessTypeID)
        {
            // Unlike the overload above, this one attaches to no context. The caller must add it,
            // and the document is linked only through its ID value.
            DocumentWebAccess documentWebAccess = new DocumentWebAccess();
            documentWebAccess.ID = id;
            documentWebAccess.Modified = modified;
            documentWebAccess.DocumentID = documentID;
            documentWebAccess.WebAccessTypeID = webAccessTypeID;
            return documentWebAccess;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// There are no comments for ID in the schema.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember()]
        public global::System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Change notifications are raised only when the key really changes. Assigning an
                // equal ID therefore never marks the key as modified, which the change tracker
                // rejects on a tracked entity.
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
        /// There are no comments for Modified in the schema.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.DateTime Modified
        {
            get
            {
                return _Modified;
            }
            set
            {
                // Changing must be reported before the field is written and Changed after it, so
                // the tracker records the property as modified. Unlike ID, this runs even when the
                // value is equal.
                ReportPropertyChanging("Modified");
                _Modified = StructuralObject.SetValidValue(value, "Modified");
                ReportPropertyChanged("Modified");
            }
        }
        private global::System.DateTime _Modified;
        
        /// <summary>
        /// There are no comments for ModifiedByID in the schema.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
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
        /// There are no comments for DocumentID in the schema.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.Guid DocumentID
        {
            get
            {
                return _DocumentID;
            }
            set
            {
                ReportPropertyChanging("DocumentID");
                _DocumentID = StructuralObject.SetValidValue(value, "DocumentID");
                ReportPropertyChanged("DocumentID");
            }
        }
        private global::System.Guid _DocumentID;
        
        /// <summary>
        /// There are no comments for WebAccessTypeID in the schema.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.Guid WebAccessTypeID
        {
            get
            {
                return _WebAccessTypeID;
            }
            set
            {
                ReportPropertyChanging("WebAccessTypeID");
                _WebAccessTypeID = StructuralObject.SetValidValue(value, "WebAccessTypeID");
                ReportPropertyChanged("WebAccessTypeID");
            }
        }
        private global::System.Guid _WebAccessTypeID;

        #endregion Primitive Properties
        #region Navigation Properties
        
        /// <summary>
        /// There are no comments for Documents in the schema.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Callator", "FK_DocumentWebAccess_Documents", "Documents")]
        public Document Document
        {
            get
            {
                // Returns null when no document has been related or loaded. DocumentID can still
                // hold a value in that case.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Document>("Callator.FK_DocumentWebAccess_Documents", "Documents").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Document>("Callator.FK_DocumentWebAccess_Documents", "Documents").Value = value;
            }
        }
        /// <summary>
        /// Gets or sets the reference to the related document.
        /// </summary>
        [Browsable(false)]
        [DataMember()]
        public EntityReference<Document> DocumentReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Document>("Callator.FK_DocumentWebAccess_Documents", "Documents");
            }
            set
            {
                // A null assignment is ignored, so the existing reference is kept. Only a non-null
                // reference is bound to this entity's relationship.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Document>("Callator.FK_DocumentWebAccess_Documents", "Documents", value);
                }
            }
        }
        
        /// <summary>
        /// There are no comments for WebAccessType in the schema.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Callator", "FK_DocumentWebAccess_WebAccessTypes", "WebAccessType")]
        public WebAccessType WebAccessType
        {
            get
            {
                // Returns null when the web access type has not been related or loaded, even if
                // WebAccessTypeID is set.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WebAccessType>("Callator.FK_DocumentWebAccess_WebAccessTypes", "WebAccessType").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WebAccessType>("Callator.FK_DocumentWebAccess_WebAccessTypes", "WebAccessType").Value = value;
            }
        }
        /// <summary>
        /// Gets or sets the reference to the related web access type.
        /// </summary>
        [Browsable(false)]
        [DataMember()]
        public EntityReference<WebAccessType> WebAccessTypeReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WebAccessType>("Callator.FK_DocumentWebAccess_WebAccessTypes", "WebAccessType");
            }
            set
            {
                // A null assignment is ignored, as with DocumentReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<WebAccessType>("Callator.FK_DocumentWebAccess_WebAccessTypes", "WebAccessType", value);
                }
            }
        }

        #endregion
    }
}
