/*
 * Links a Document to a security profile through an entity of its own, and Document.CreateDocument
 * and ReviseDocument create these links through the factory that takes a Document. That factory
 * gives the link a new key, attaches it to the document through the Document navigation property,
 * records the profile by ID and adds the link to the document's DataContext. The other factory
 * builds a detached instance from scalar values only. Saving always reports the link as valid and
 * Saved always reports success, so no checks run at save time.
 */
namespace Evolution.API
{
  using System;
  using System.ComponentModel;
  using System.Data.EntityClient;
  using System.Data.Objects;
  using System.Data.Objects.DataClasses;
  using System.Runtime.Serialization;
  using System.Xml.Serialization;

  [Serializable()]
  [DataContract(IsReference = true)]
  [EdmEntityTypeAttribute(NamespaceName = "Callator", Name = "DocumentLocalAccess")]
  public class DocumentLocalAccess : CallatorObject, ICallatorObject
  {
    private Guid _ID;
    private DateTime _Modified;
    private Nullable<Guid> _ModifiedByID;
    private Guid _DocumentID;
    /// <summary>
    /// Written as a plain ID; neither factory assigns the SecurityProfile navigation property.
    /// </summary>
    private Guid _SecurityProfileID;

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
    /// The document must already belong to a context, because the new link is added through
    /// d.DataContext. Passing the same profile twice produces two separate links.
    /// </summary>
    public static DocumentLocalAccess CreateDocumentLocalAccess(Document d, Guid SecurityProfileID)
    {
      DocumentLocalAccess dlaccess = new DocumentLocalAccess();
      dlaccess.ID = Database.NewGuid();
      // The document is attached through the relationship, and DocumentID is not written here.
      dlaccess.Document = d;
      dlaccess.SecurityProfileID = SecurityProfileID;

      d.DataContext.AddToDocumentLocalAccess(dlaccess);

      // Lowered once all values are in place, as Document.CreateDocument also does.
      dlaccess._Updating = false;

      return dlaccess;
    }
    /// <summary>
    /// Builds a detached link that carries both IDs as scalars, with no navigation properties set
    /// and no context.
    /// </summary>
    public static DocumentLocalAccess CreateDocumentLocalAccess(Guid id, DateTime modified, global::System.Guid documentID, global::System.Guid securityProfileID)
    {
      return new DocumentLocalAccess { ID = id, Modified = modified, DocumentID = documentID, SecurityProfileID = securityProfileID };
    }

    [DataMemberAttribute()]
    [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
    public Guid ID
    {
      get { return _ID; }
      set
      {
        // The key setter reports a change only when the value actually differs.
        if (_ID != value)
        {
          ReportPropertyChanging("ID");
          _ID = StructuralObject.SetValidValue(value, "ID");
          ReportPropertyChanged("ID");
        }
      }
    }

    [DataMemberAttribute()]
    [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
    public DateTime Modified
    {
      get { return _Modified; }
      set
      {
        ReportPropertyChanging("Modified");
        _Modified = StructuralObject.SetValidValue(value, "Modified");
        ReportPropertyChanged("Modified");
      }
    }

    [DataMemberAttribute()]
    [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
    public Nullable<Guid> ModifiedByID
    {
      get { return _ModifiedByID; }
      set
      {
        ReportPropertyChanging("ModifiedByID");
        _ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
        ReportPropertyChanged("ModifiedByID");
      }
    }

    [DataMemberAttribute()]
    [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
    public Guid DocumentID
    {
      get { return _DocumentID; }
      set
      {
        ReportPropertyChanging("DocumentID");
        _DocumentID = StructuralObject.SetValidValue(value, "DocumentID");
        ReportPropertyChanged("DocumentID");
      }
    }

    [DataMemberAttribute()]
    [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
    public Guid SecurityProfileID
    {
      get { return _SecurityProfileID; }
      set
      {
        ReportPropertyChanging("SecurityProfileID");
        _SecurityProfileID = StructuralObject.SetValidValue(value, "SecurityProfileID");
        ReportPropertyChanged("SecurityProfileID");
      }
    }

    [XmlIgnoreAttribute()]
    [SoapIgnoreAttribute()]
    [DataMemberAttribute()]
    [EdmRelationshipNavigationPropertyAttribute("Callator", "DocumentsDocumentLocalAccess", "Documents")]
    public Document Document
    {
      get
      {
        // Resolved through the DocumentsDocumentLocalAccess relationship, whose other end is
        // Document.SecurityProfiles. Setting it therefore ties this link into that document's
        // collection.
        return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Document>("Callator.DocumentsDocumentLocalAccess", "Documents").Value;
      }
      // Assigns Value directly, so a null assignment detaches the link from its document.
      set
      {
        ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Document>("Callator.DocumentsDocumentLocalAccess", "Documents").Value = value;
      }
    }

    [BrowsableAttribute(false)]
    [DataMemberAttribute()]
    public EntityReference<Document> DocumentReference
    {
      get
      {
        return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Document>("Callator.DocumentsDocumentLocalAccess", "Documents");
      }
      set
      {
        // A null assignment is ignored here, unlike the Document setter.
        if (value != null)
          ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Document>("Callator.DocumentsDocumentLocalAccess", "Documents", value);
      }
    }

    [XmlIgnoreAttribute()]
    [SoapIgnoreAttribute()]
    [DataMemberAttribute()]
    [EdmRelationshipNavigationPropertyAttribute("Callator", "SecurityProfileDocumentLocalAccess", "SecurityProfile")]
    public SecurityProfile SecurityProfile
    {
      get
      {
        // Resolved through the SecurityProfileDocumentLocalAccess relationship, separately from
        // the SecurityProfileID scalar.
        return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SecurityProfile>("Callator.SecurityProfileDocumentLocalAccess", "SecurityProfile").Value;
      }
      // A null assignment removes the link to the profile without touching SecurityProfileID.
      set
      {
        ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SecurityProfile>("Callator.SecurityProfileDocumentLocalAccess", "SecurityProfile").Value = value;
      }
    }

    [BrowsableAttribute(false)]
    [DataMemberAttribute()]
    public EntityReference<SecurityProfile> SecurityProfileReference
    {
      get
      {
        return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SecurityProfile>("Callator.SecurityProfileDocumentLocalAccess", "SecurityProfile");
      }
      set
      {
        // Ignores null, so the reference object cannot be cleared this way.
        if (value != null)
          ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SecurityProfile>("Callator.SecurityProfileDocumentLocalAccess", "SecurityProfile", value);
      }
    }
  }
}
