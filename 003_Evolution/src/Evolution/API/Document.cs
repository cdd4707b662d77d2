/*
 * Represents a stored document as an Entity Framework entity whose file bytes sit in Content in
 * the form produced by Compression.CompressToBytes. ContentUncompressed, LoadFile and the
 * CreateDocument overloads compress data on the way in, and ContentUncompressed and ReturnDocument
 * decompress it on the way out. New documents come from CreateDocument, which registers them in a
 * CallatorContainer and grants local access to the current employee's security profile.
 * ReviseDocument builds on that to make a child copy of an existing document together with its
 * access entries. Saving checks that a category and either a file name or a description are
 * present, and every property setter reports its change through ReportPropertyChanging and
 * ReportPropertyChanged.
 */
using System;
using System.IO;

namespace Evolution.API
{
  using System;
  using System.ComponentModel;
  using System.Data.Objects.DataClasses;
  using System.Runtime.Serialization;
  using System.Xml.Serialization;
  using Evolution.API.IO;
  using System.Linq;
  using Caltanex;

  [DataContract(IsReference = true)]
  [EdmEntityTypeAttribute(NamespaceName = "Callator", Name = "Document")]
  [Serializable()]
  public class Document : CallatorObject, ICallatorObject
  {
    /// <summary>
    /// Entity key, filled from Database.NewGuid by CreateDocument.
    /// </summary>
    private Guid _ID;
    private DateTime _Modified;
    private Nullable<Guid> _ModifiedByID;
    private string _FileName;
    private string _Description;
    private DateTime _CreationDate;
    /// <summary>
    /// Held as the enum, but the DocumentType setter passes it through SetValidValue as a byte and
    /// casts it back.
    /// </summary>
    private DocumentTypes _DocumentType;
    private Nullable<Guid> _ItemID;
    private Nullable<Guid> _ParentDocumentID;
    private Nullable<Guid> _DocumentID;
    private string _Keywords;
    private string _Notes;
    private string _Path;
    /// <summary>
    /// Holds compressed bytes. ContentUncompressed, the content-taking CreateDocument and LoadFile
    /// all write compressed data here, and ReviseDocument copies the original's bytes as they are.
    /// </summary>
    private byte[] _Content;
    private Nullable<Guid> _CategoryID;

    public override void Refresh()
    {

    }

    public override UpdateResults Saved()
    {
      return UpdateResults.Successfull;
    }

    public override ValidationResults Saving()
    {
      // Both checks always run, so a document missing a category and both names gets all three
      // errors at once. With CategoryID set, FileName empty and Description "Spec", outcome stays
      // Valid.
      ValidationResults outcome = ValidationResults.Valid;

      if (!CategoryID.HasValue)
      {
        AddError("CategoryID", "Please select a category before continuing.");
        outcome = ValidationResults.Invalid;
      }

      // Either field is enough on its own, so the same error is attached to both fields.
      if (Validation.Empty(FileName) && Validation.Empty(Description))
      {
        AddError("FileName", "Please enter a file name or description.");
        AddError("Description", "Please enter a file name or description.");
        outcome = ValidationResults.Invalid;
      }

      return outcome;
    }

    public byte[] ContentUncompressed
    {
      // Decompresses on every read, so a caller that needs the bytes repeatedly should keep the
      // result.
      get { return Evolution.API.IO.Compression.DecompressToBytes(_Content); }
      set
      {
        // Null is stored as null rather than compressed. Any other array is compressed and written
        // through the Content setter, which reports the change.
        if (value == null)
          Content = null;
        else
          Content = Evolution.API.IO.Compression.CompressToBytes(value);
      }
    }

    public override string ToString()
    {
      // Prefers Description and falls back to FileName. With Description empty and FileName
      // "a.pdf", the result is "a.pdf".
      return Validation.Empty(Description) ? FileName : Description;
    }

    /// <summary>
    /// Compresses the file at the given path into Content. The parameter hides the FileName
    /// property, and this method leaves that property unchanged.
    /// </summary>
    public void LoadFile(string FileName)
    {
      try
      {
        Content = Evolution.API.IO.Compression.CompressToBytes(FileName);
      }
      catch
      {
        // If compressing straight from the path throws for any reason, the file is copied to a
        // temporary file and compressed from there. GetTempFileName has already created that file,
        // which is why File.Copy is told to overwrite it.
        string tempFile = System.IO.Path.GetTempFileName();
        try
        {
          File.Copy(FileName, tempFile, true);
          Content = Evolution.API.IO.Compression.CompressToBytes(tempFile);
        }
        finally
        {
          // The temporary copy is removed whether or not compression succeeded, and a failed
          // delete is swallowed. An exception from the copy or from the second compression still
          // reaches the caller.
          try { File.Delete(tempFile); } catch { }
        }
      }
    }

    /// <summary>
    /// Builds a revision as a new document in the same context, with ParentDocumentID pointing at
    /// the given document, and copies its descriptive fields, content and access entries.
    /// </summary>
    public static Document ReviseDocument(CallatorContainer DataContext, Guid ParentDocumentID)
    {
      // CreateDocument supplies a fresh ID and creation time and lowers _Updating before
      // returning, so the flag is raised again for the copy block.
      Document doc = CreateDocument(DataContext);
      doc._Updating = true;

      var orginalDoc = DataContext.DocumentSet.Where(docs => docs.ID == ParentDocumentID).FirstOrDefault();
      // FirstOrDefault yields null when no document has that ID. The revision that CreateDocument
      // already added to the context is still there when this throws.
      if (orginalDoc == null) throw new ArgumentOutOfRangeException("Original Document does not exist.");

      // FileName, Description and CategoryID go through their setters and report changes, while
      // the remaining fields are written directly. The copied DocumentType replaces the Documents
      // default set by CreateDocument.
      doc.FileName = orginalDoc.FileName;
      doc.Description = orginalDoc.Description;
      doc.CategoryID = orginalDoc.CategoryID;
      // The content is copied in its compressed form, with no decompress and recompress step.
      doc._Content = orginalDoc.Content;
      doc._DocumentID = orginalDoc._DocumentID;
      doc._DocumentType = orginalDoc.DocumentType;
      doc._ItemID = orginalDoc.ItemID;
      doc._Keywords = orginalDoc.Keywords;
      doc._Notes = orginalDoc.Notes;
      doc._Path = orginalDoc.Path;
      // Taken from the fetched row's ID, which equals the ParentDocumentID argument.
      doc.ParentDocumentID = orginalDoc.ID;

      // One local access entry is made for each security profile of the original and one web
      // access entry for each of its web access types. These come on top of any entry
      // CreateDocument already added for the current employee.
      orginalDoc.SecurityProfiles.ForEach(sp => DocumentLocalAccess.CreateDocumentLocalAccess(doc, sp.SecurityProfileID));
      orginalDoc.WebAccessTypes.ForEach(wt => DocumentWebAccess.CreateDocumentWebAccess(doc, wt.WebAccessTypeID));

      doc._Updating = false;

      return doc;
    }

    /// <summary>
    /// Creates a new document already added to the context, with type Documents, a UTC creation time
    /// and empty Notes, since Notes may not be null.
    /// </summary>
    public static Document CreateDocument(CallatorContainer DataContext)
    {
      Document doc = new Document();
      doc._ID = Database.NewGuid();
      doc._DocumentType = DocumentTypes.Documents;
      doc._CreationDate = DateTime.UtcNow;
      doc._Notes = String.Empty;

      // The document joins the context before its access entry is made, because
      // CreateDocumentLocalAccess registers the entry through d.DataContext.
      DataContext.AddToDocumentSet(doc);

      // No entry is created when there is no current employee or the employee has no security
      // profile, which leaves the document with no local access rows.
      if (CurrentUser.Employee != null && CurrentUser.Employee.SecurityProfileID.HasValue)
        DocumentLocalAccess.CreateDocumentLocalAccess(doc, CurrentUser.Employee.SecurityProfileID.Value);

      doc._Updating = false;

      return doc;
    }

    /// <summary>
    /// Compresses the raw bytes passed in. CategoryID is left unset, so Saving reports it unless
    /// the caller assigns a category first.
    /// </summary>
    public static Document CreateDocument(CallatorContainer DataContext, Guid ItemID, byte[] Content, string FileName)
    {
      Document doc = CreateDocument(DataContext);
      // Raised again because CreateDocument lowers it before returning.
      doc._Updating = true;

      doc._ItemID = ItemID;
      doc._Content = Compression.CompressToBytes(Content);
      doc._FileName = FileName;

      doc._Updating = false;

      return doc;
    }

    public static byte[] ReturnDocument(Guid ID, System.Data.IDbConnection con)
    {
      using (MemoryStream ms = new MemoryStream())
      {
        // Reads the Document column directly through the given connection, without loading the
        // entity or using a context.
        Object retDoc = Database.Value("SELECT Document FROM Documents WHERE ID = '" + ID + "'", con);

        // A missing row or a null column returns null. Otherwise the bytes are decompressed, so
        // callers receive the uncompressed file.
        if (Validation.Null(retDoc)) return null;

        return Compression.DecompressToBytes((byte[])retDoc);
      }
    }

    /// <summary>
    /// Builds a detached instance from the non-nullable values only. It is not added to any
    /// context, gets no access entries, and each value goes through its property setter.
    /// </summary>
    public static Document CreateDocument(Guid id,
      DateTime modified,
      DateTime creationDate,
      DocumentTypes documentType,
      String notes)
    {
      return new Document { ID = id, Modified = modified, CreationDate = creationDate, DocumentType = documentType, Notes = notes };
    }

    [DataMemberAttribute()]
    [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
    public Guid ID
    {
      get { return _ID; }
      set
      {
        // Only the key setter skips the change report when the value is unchanged. The other
        // setters report on every assignment, even of an equal value.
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
    [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
    public string FileName
    {
      get { return _FileName; }
      set
      {
        ReportPropertyChanging("FileName");
        // The true argument lets FileName be null; Description, Keywords, Path and Content do the
        // same.
        _FileName = StructuralObject.SetValidValue(value, true, "FileName");
        ReportPropertyChanged("FileName");
      }
    }

    [DataMemberAttribute()]
    [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
    public string Description
    {
      get { return _Description; }
      set
      {
        ReportPropertyChanging("Description");
        _Description = StructuralObject.SetValidValue(value, true, "Description");
        ReportPropertyChanged("Description");
      }
    }

    [DataMemberAttribute()]
    [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
    public DateTime CreationDate
    {
      get { return _CreationDate; }
      set
      {
        ReportPropertyChanging("CreationDate");
        _CreationDate = StructuralObject.SetValidValue(value, "CreationDate");
        ReportPropertyChanged("CreationDate");
      }
    }

    [DataMemberAttribute()]
    [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
    public DocumentTypes DocumentType
    {
      get { return _DocumentType; }
      set
      {
        ReportPropertyChanging("DocumentType");
        _DocumentType = (DocumentTypes)StructuralObject.SetValidValue((byte)value, "DocumentType");
        ReportPropertyChanged("DocumentType");
      }
    }

    [DataMemberAttribute()]
    [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
    public Nullable<Guid> ItemID
    {
      get { return _ItemID; }
      set
      {
        ReportPropertyChanging("ItemID");
        _ItemID = StructuralObject.SetValidValue(value, "ItemID");
        ReportPropertyChanged("ItemID");
      }
    }

    [DataMemberAttribute()]
    [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
    public Nullable<Guid> ParentDocumentID
    {
      get { return _ParentDocumentID; }
      set
      {
        ReportPropertyChanging("ParentDocumentID");
        _ParentDocumentID = StructuralObject.SetValidValue(value, "ParentDocumentID");
        ReportPropertyChanged("ParentDocumentID");
      }
    }

    [DataMemberAttribute()]
    [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
    public Nullable<Guid> DocumentID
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
    [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
    public string Keywords
    {
      get { return _Keywords; }
      set
      {
        ReportPropertyChanging("Keywords");
        _Keywords = StructuralObject.SetValidValue(value, true, "Keywords");
        ReportPropertyChanged("Keywords");
      }
    }

    [DataMemberAttribute()]
    [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
    public string Notes
    {
      get { return _Notes; }
      set
      {
        ReportPropertyChanging("Notes");
        // Passing false makes SetValidValue reject a null value here, unlike the other string
        // properties.
        _Notes = StructuralObject.SetValidValue(value, false, "Notes");
        ReportPropertyChanged("Notes");
      }
    }

    [DataMemberAttribute()]
    [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
    public string Path
    {
      get { return _Path; }
      set
      {
        ReportPropertyChanging("Path");
        _Path = StructuralObject.SetValidValue(value, true, "Path");
        ReportPropertyChanged("Path");
      }
    }

    [DataMemberAttribute()]
    [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
    public byte[] Content
    {
      // Reads go through StructuralObject.GetValidValue, whereas ContentUncompressed and
      // ReviseDocument read the _Content field directly.
      get { return StructuralObject.GetValidValue(_Content); }
      set
      {
        ReportPropertyChanging("Content");
        _Content = StructuralObject.SetValidValue(value, true, "Content");
        ReportPropertyChanged("Content");
      }
    }

    [DataMemberAttribute()]
    [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
    public Nullable<Guid> CategoryID
    {
      get { return _CategoryID; }
      set
      {
        ReportPropertyChanging("CategoryID");
        _CategoryID = StructuralObject.SetValidValue(value, "CategoryID");
        ReportPropertyChanged("CategoryID");
      }
    }

    [XmlIgnoreAttribute()]
    [SoapIgnoreAttribute()]
    [DataMemberAttribute()]
    [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_DocumentWebAccess_Documents", "DocumentWebAccess")]
    public EntityCollection<DocumentWebAccess> WebAccessTypes
    {
      get
      {
        // Related collections and references are resolved by relationship and role name through
        // the relationship manager; no field on this class holds them.
        return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DocumentWebAccess>("Callator.FK_DocumentWebAccess_Documents", "DocumentWebAccess");
      }
      set
      {
        // A null assignment is ignored, so setting null cannot clear or replace the collection.
        if (value != null)
          ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DocumentWebAccess>("Callator.FK_DocumentWebAccess_Documents", "DocumentWebAccess", value);
      }
    }

    [XmlIgnoreAttribute()]
    [SoapIgnoreAttribute()]
    [DataMemberAttribute()]
    [EdmRelationshipNavigationPropertyAttribute("Callator", "DocumentsDocumentLocalAccess", "DocumentLocalAccess")]
    public EntityCollection<DocumentLocalAccess> SecurityProfiles
    {
      get
      {
        // Shares the DocumentsDocumentLocalAccess relationship with DocumentLocalAccess.Document;
        // ReviseDocument reads it to copy access entries.
        return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DocumentLocalAccess>("Callator.DocumentsDocumentLocalAccess", "DocumentLocalAccess");
      }
      set
      {
        if (value != null)
          ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DocumentLocalAccess>("Callator.DocumentsDocumentLocalAccess", "DocumentLocalAccess", value);
      }
    }

    [XmlIgnoreAttribute()]
    [SoapIgnoreAttribute()]
    [DataMemberAttribute()]
    [EdmRelationshipNavigationPropertyAttribute("Callator", "CategoryDocuments", "Category")]
    public Category Category
    {
      get
      {
        return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("Callator.CategoryDocuments", "Category").Value;
      }
      // Unlike the collection setters, this assigns Value directly, so setting null removes the
      // link to the category.
      set
      {
        ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("Callator.CategoryDocuments", "Category").Value = value;
      }
    }

    [BrowsableAttribute(false)]
    [DataMemberAttribute()]
    public EntityReference<Category> CategoryReference
    {
      get
      {
        return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("Callator.CategoryDocuments", "Category");
      }
      set
      {
        if (value != null)
          ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Category>("Callator.CategoryDocuments", "Category", value);
      }
    }

    [XmlIgnoreAttribute()]
    [SoapIgnoreAttribute()]
    [DataMemberAttribute()]
    [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_ProductDivisionInfoDocuments_Documents", "ProductDivisionInfoDocument")]
    public EntityCollection<ProductLocalizedDocument> ProductDivisionInfoDocuments
    {
      get
      {
        return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ProductLocalizedDocument>("Callator.FK_ProductDivisionInfoDocuments_Documents", "ProductDivisionInfoDocument");
      }
      set
      {
        if (value != null)
          ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ProductLocalizedDocument>("Callator.FK_ProductDivisionInfoDocuments_Documents", "ProductDivisionInfoDocument", value);
      }
    }

    [XmlIgnoreAttribute()]
    [SoapIgnoreAttribute()]
    [DataMemberAttribute()]
    [EdmRelationshipNavigationPropertyAttribute("Callator", "EmployeeDocument", "Employee")]
    public Employee ModifiedBy
    {
      get
      {
        return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.EmployeeDocument", "Employee").Value;
      }
      // As with Category, a null assignment removes the link to the employee.
      set
      {
        ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.EmployeeDocument", "Employee").Value = value;
      }
    }

    [BrowsableAttribute(false)]
    [DataMemberAttribute()]
    public EntityReference<Employee> ModifiedByReference
    {
      get
      {
        return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.EmployeeDocument", "Employee");
      }
      set
      {
        if (value != null)
          ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Employee>("Callator.EmployeeDocument", "Employee", value);
      }
    }
  }
}
