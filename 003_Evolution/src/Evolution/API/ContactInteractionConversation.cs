/*
 * Defines an Entity Framework entity for a conversation entry that belongs to a
 * ContactInteraction. It holds scalar columns plus one navigation reference back to that
 * interaction. Each scalar setter wraps its write in ReportPropertyChanging and
 * ReportPropertyChanged so the object context can track the change; only the ID setter skips this
 * when the value is unchanged. The first factory links a new entry to an interaction and adds it
 * to that interaction's DataContext, while the second only fills scalars and attaches nothing.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Data.SqlClient;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Evolution.API
{
  [Serializable]
  [DataContract( IsReference = true )]
  [EdmEntityType( NamespaceName = "Callator", Name = "ContactInteractionConversation" )]
  public class ContactInteractionConversation : CallatorObject, ICallatorObject
  {
    /// <summary>
    /// Relationship name and role passed to the RelationshipManager; they must match the
    /// EdmRelationshipNavigationProperty attribute on Interaction, which gives the same association
    /// without the namespace prefix.
    /// </summary>
    private const string InteractionRelationship = "Callator.ContactInteractionContactInteractionConversation";
    private const string InteractionRole = "ContactInteraction";

    private Guid _ID;
    private DateTime _Modified;
    private Guid? _ModifiedByID;
    private Guid _EnteredByID;
    private DateTime _EnteredOn;
    private string _Note;
    private Guid _InteractionID;
    private bool _Internal;

    /// <summary>
    /// Empty override, and Saving and Saved below return fixed success values, so these overrides
    /// add no validation or post-save work of their own.
    /// </summary>
    public override void Refresh()
    {
    }

    public override ValidationResults Saving()
    {
      return ValidationResults.Valid;
    }

    public override UpdateResults Saved()
    {
      return UpdateResults.Successfull;
    }

    /// <summary>
    /// Builds a new entry for the given interaction and registers it in ci's DataContext, so ci
    /// must not be null and must have a context. Defaults are written straight into the backing
    /// fields, which raises no property-change notifications.
    /// </summary>
    public static ContactInteractionConversation CreateContactInteractionConversation( ContactInteraction ci )
    {
      ContactInteractionConversation Conv = new ContactInteractionConversation();
      Conv.Interaction = ci;
      Conv._EnteredOn = DateTime.UtcNow;

      // With no current employee, EnteredByID keeps its default Guid value.
      if( CurrentUser.Employee != null )
        Conv._EnteredByID = CurrentUser.Employee.ID;

      // Note is non-nullable because its setter passes false to SetValidValue, which rejects null,
      // so it starts as an empty string rather than null.
      Conv._Note = string.Empty;
      Conv._Internal = false;

      ci.DataContext.AddToContactInteractionConversationSet( Conv );
      // Clears the inherited _Updating flag once setup is done.
      Conv._Updating = false;
      return Conv;
    }

    /// <summary>
    /// Fills every scalar through its property setter, so each assignment reports a change.
    /// ModifiedByID is left null, and the entry is neither linked to an interaction nor added to a
    /// context.
    /// </summary>
    public static ContactInteractionConversation CreateContactInteractionConversation( Guid id, DateTime modified, Guid enteredByID, DateTime enteredOn, string note, Guid interactionID, bool @internal )
    {
      ContactInteractionConversation Conv = new ContactInteractionConversation();
      Conv.ID = id;
      Conv.Modified = modified;
      Conv.EnteredByID = enteredByID;
      Conv.EnteredOn = enteredOn;
      Conv.Note = note;
      Conv.InteractionID = interactionID;
      Conv.Internal = @internal;
      return Conv;
    }

    [EdmScalarProperty( EntityKeyProperty = true, IsNullable = false )]
    [DataMember]
    public Guid ID
    {
      get { return _ID; }
      set
      {
        // Returning early on an equal value avoids reporting a change to the key; the other
        // setters report even when the value is the same.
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
    public Guid EnteredByID
    {
      get { return _EnteredByID; }
      set
      {
        ReportPropertyChanging( "EnteredByID" );
        _EnteredByID = StructuralObject.SetValidValue( value, "EnteredByID" );
        ReportPropertyChanged( "EnteredByID" );
      }
    }

    [EdmScalarProperty( EntityKeyProperty = false, IsNullable = false )]
    [DataMember]
    public DateTime EnteredOn
    {
      get { return _EnteredOn; }
      set
      {
        ReportPropertyChanging( "EnteredOn" );
        _EnteredOn = StructuralObject.SetValidValue( value, "EnteredOn" );
        ReportPropertyChanged( "EnteredOn" );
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
        _Note = StructuralObject.SetValidValue( value, false, "Note" );
        ReportPropertyChanged( "Note" );
      }
    }

    [EdmScalarProperty( EntityKeyProperty = false, IsNullable = false )]
    [DataMember]
    public Guid InteractionID
    {
      get { return _InteractionID; }
      set
      {
        ReportPropertyChanging( "InteractionID" );
        _InteractionID = StructuralObject.SetValidValue( value, "InteractionID" );
        ReportPropertyChanged( "InteractionID" );
      }
    }

    [EdmScalarProperty( EntityKeyProperty = false, IsNullable = false )]
    [DataMember]
    public bool Internal
    {
      get { return _Internal; }
      set
      {
        ReportPropertyChanging( "Internal" );
        _Internal = StructuralObject.SetValidValue( value, "Internal" );
        ReportPropertyChanged( "Internal" );
      }
    }

    [EdmRelationshipNavigationProperty( "Callator", "ContactInteractionContactInteractionConversation", "ContactInteraction" )]
    [DataMember]
    [XmlIgnore]
    [SoapIgnore]
    public ContactInteraction Interaction
    {
      get { return InteractionReference.Value; }
      set { InteractionReference.Value = value; }
    }

    [Browsable( false )]
    [DataMember]
    public EntityReference<ContactInteraction> InteractionReference
    {
      get
      {
        return ( (IEntityWithRelationships)this ).RelationshipManager.GetRelatedReference<ContactInteraction>( InteractionRelationship, InteractionRole );
      }
      set
      {
        // A null assignment is ignored, so the existing reference stays in place; a non-null one
        // is handed to InitializeRelatedReference.
        if( value != null )
          ( (IEntityWithRelationships)this ).RelationshipManager.InitializeRelatedReference<ContactInteraction>( InteractionRelationship, InteractionRole, value );
      }
    }
  }
}
