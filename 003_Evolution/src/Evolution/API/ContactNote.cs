/*
 * Defines an Entity Framework entity for a note on a Contact, with a date, text, a byte priority
 * and an optional link to the Employee who wrote it. Each scalar setter reports changing and
 * changed events around its write so the object context tracks it, and the ID setter returns early
 * on an unchanged value. Four factory overloads create notes: from a loaded Contact, from a
 * Contact plus text, from a context and a bare contact ID, and from full scalar values with no
 * context. The Contact and WrittenBy navigation properties read and write through EntityReference
 * objects obtained from the RelationshipManager.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Evolution.API
{
  [Serializable]
  [DataContract( IsReference = true )]
  [EdmEntityType( NamespaceName = "Callator", Name = "ContactNote" )]
  public class ContactNote : CallatorObject, ICallatorObject
  {
    /// <summary>
    /// Relationship names and roles passed to the RelationshipManager; each pair must match the
    /// EdmRelationshipNavigationProperty attribute on its navigation property.
    /// </summary>
    private const string ContactRelationship = "Callator.FK_MemberNotes_Members";
    private const string ContactRole = "Contact";
    private const string WrittenByRelationship = "Callator.EmployeeContactNote";
    private const string WrittenByRole = "Employee";

    private Guid _ID;
    private DateTime _Modified;
    private Guid? _ModifiedByID;
    private DateTime _Date;
    private Guid _ContactID;
    private string _Note;
    private Guid? _WrittenByID;
    private byte _Priority;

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
    /// Links the note through the Contact navigation property and adds it to the contact's
    /// DataContext, so Contact must be non-null and have a context. Note is not set here and stays
    /// null.
    /// </summary>
    public static ContactNote CreateContactNote( Contact Contact )
    {
      ContactNote n = new ContactNote();
      n.ID = Database.NewGuid();
      n.Contact = Contact;
      n.Date = DateTime.UtcNow;
      Contact.DataContext.AddToContactNotes( n );
      n._Updating = false;
      return n;
    }

    /// <summary>
    /// Reuses the overload above, then raises _Updating around the Note assignment and clears it
    /// again, leaving the flag as the first overload left it.
    /// </summary>
    public static ContactNote CreateContactNote( Contact Contact, string Note )
    {
      ContactNote n = CreateContactNote( Contact );
      n._Updating = true;
      n.Note = Note;
      n._Updating = false;
      return n;
    }

    /// <summary>
    /// Sets the foreign key ContactID directly instead of the navigation property, so the Contact
    /// entity need not be loaded. The note is added to the given Context.
    /// </summary>
    public static ContactNote CreateContactNote( CallatorContainer Context, Guid ContactID, string Note )
    {
      ContactNote n = new ContactNote();
      n.ID = Database.NewGuid();
      n.ContactID = ContactID;
      n.Note = Note;
      n.Date = DateTime.UtcNow;
      Context.AddToContactNotes( n );
      n._Updating = false;
      return n;
    }

    /// <summary>
    /// Assigns scalars through their setters without touching a context; WrittenByID and
    /// ModifiedByID stay null.
    /// </summary>
    public static ContactNote CreateContactNote( Guid id, DateTime modified, DateTime date, Guid contactID, string note, byte priority )
    {
      ContactNote n = new ContactNote();
      n.ID = id;
      n.Modified = modified;
      n.Date = date;
      n.ContactID = contactID;
      n.Note = note;
      n.Priority = priority;
      return n;
    }

    [EdmScalarProperty( EntityKeyProperty = true, IsNullable = false )]
    [DataMember]
    public Guid ID
    {
      get { return _ID; }
      set
      {
        // An unchanged key value produces no change notifications.
        if( _ID == value )
          return;

        ReportPropertyChanging( "ID" );
        _ID = StructuralObject.SetValidValue( value, "ID" );
        ReportPropertyChanged( "ID" );
      }
    }

    [EdmScalarProperty( EntityKeyProperty = false, IsNullable = false )]
    [DataMember]
    public DateTime Modified
    {
      get { return _Modified; }
      set
      {
        ReportPropertyChanging( "Modified" );
        _Modified = StructuralObject.SetValidValue( value, "Modified" );
        ReportPropertyChanged( "Modified" );
      }
    }

    [EdmScalarProperty( EntityKeyProperty = false, IsNullable = true )]
    [DataMember]
    public Guid? ModifiedByID
    {
      get { return _ModifiedByID; }
      set
      {
        ReportPropertyChanging( "ModifiedByID" );
        _ModifiedByID = StructuralObject.SetValidValue( value, "ModifiedByID" );
        ReportPropertyChanged( "ModifiedByID" );
      }
    }

    [EdmScalarProperty( EntityKeyProperty = false, IsNullable = false )]
    [DataMember]
    public DateTime Date
    {
      get { return _Date; }
      set
      {
        ReportPropertyChanging( "Date" );
        _Date = StructuralObject.SetValidValue( value, "Date" );
        ReportPropertyChanged( "Date" );
      }
    }

    [EdmScalarProperty( EntityKeyProperty = false, IsNullable = false )]
    [DataMember]
    public Guid ContactID
    {
      get { return _ContactID; }
      set
      {
        ReportPropertyChanging( "ContactID" );
        _ContactID = StructuralObject.SetValidValue( value, "ContactID" );
        ReportPropertyChanged( "ContactID" );
      }
    }

    [EdmScalarProperty( EntityKeyProperty = false, IsNullable = false )]
    [DataMember]
    public string Note
    {
      get { return _Note; }
      set
      {
        ReportPropertyChanging( "Note" );
        // Passing false marks the value as non-nullable, so assigning null throws instead of
        // storing it.
        _Note = StructuralObject.SetValidValue( value, false, "Note" );
        ReportPropertyChanged( "Note" );
      }
    }

    [EdmScalarProperty( EntityKeyProperty = false, IsNullable = true )]
    [DataMember]
    public Guid? WrittenByID
    {
      get { return _WrittenByID; }
      set
      {
        ReportPropertyChanging( "WrittenByID" );
        _WrittenByID = StructuralObject.SetValidValue( value, "WrittenByID" );
        ReportPropertyChanged( "WrittenByID" );
      }
    }

    /// <summary>
    /// Stored as a byte, so priority ranges from 0 to 255.
    /// </summary>
    [EdmScalarProperty( EntityKeyProperty = false, IsNullable = false )]
    [DataMember]
    public byte Priority
    {
      get { return _Priority; }
      set
      {
        ReportPropertyChanging( "Priority" );
        _Priority = StructuralObject.SetValidValue( value, "Priority" );
        ReportPropertyChanged( "Priority" );
      }
    }

    [EdmRelationshipNavigationProperty( "Callator", "FK_MemberNotes_Members", "Contact" )]
    [DataMember]
    [XmlIgnore]
    [SoapIgnore]
    public Contact Contact
    {
      get { return ContactReference.Value; }
      set { ContactReference.Value = value; }
    }

    [Browsable( false )]
    [DataMember]
    public EntityReference<Contact> ContactReference
    {
      get
      {
        return ( (IEntityWithRelationships)this ).RelationshipManager.GetRelatedReference<Contact>( ContactRelationship, ContactRole );
      }
      set
      {
        // A null assignment is ignored and leaves the current reference in place.
        if( value != null )
          ( (IEntityWithRelationships)this ).RelationshipManager.InitializeRelatedReference<Contact>( ContactRelationship, ContactRole, value );
      }
    }

    [EdmRelationshipNavigationProperty( "Callator", "EmployeeContactNote", "Employee" )]
    [DataMember]
    [XmlIgnore]
    [SoapIgnore]
    public Employee WrittenBy
    {
      get { return WrittenByReference.Value; }
      set { WrittenByReference.Value = value; }
    }

    [Browsable( false )]
    [DataMember]
    public EntityReference<Employee> WrittenByReference
    {
      get
      {
        return ( (IEntityWithRelationships)this ).RelationshipManager.GetRelatedReference<Employee>( WrittenByRelationship, WrittenByRole );
      }
      set
      {
        // Same rule as ContactReference: null is ignored.
        if( value != null )
          ( (IEntityWithRelationships)this ).RelationshipManager.InitializeRelatedReference<Employee>( WrittenByRelationship, WrittenByRole, value );
      }
    }
  }
}
