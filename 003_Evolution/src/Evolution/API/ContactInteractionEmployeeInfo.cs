/*
 * Defines an Entity Framework entity that records when a ContactInteraction was last viewed, with
 * nullable columns for the interaction and employee IDs. Scalar setters report changes to the
 * object context around each write, except that the ID setter does nothing when the value is
 * unchanged. The first factory gives the row a new ID, links it to an interaction, adds it to that
 * interaction's DataContext and stamps LastViewedOn. The second factory only sets ID and Modified
 * and attaches nothing.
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
  [EdmEntityType( NamespaceName = "Callator", Name = "ContactInteractionEmployeeInfo" )]
  public class ContactInteractionEmployeeInfo : CallatorObject, ICallatorObject
  {
    /// <summary>
    /// Relationship name and role for the link to ContactInteraction; they must agree with the
    /// attribute on the ContactInteraction property below, which uses the same association name
    /// without the namespace prefix.
    /// </summary>
    private const string InteractionRelationship = "Callator.FK_MemberContactUserInfo_MemberContacts";
    private const string InteractionRole = "ContactInteraction";

    private Guid _ID;
    private DateTime _Modified;
    private Guid? _ModifiedByID;
    private DateTime? _LastViewedOn;
    private Guid? _ContacdtInteractionID;
    private Guid? _EmployeeID;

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
    /// ci must not be null and needs a DataContext. LastViewedOn is set after the row is added to
    /// the context, so that write goes through change reporting on a tracked entity. EmployeeID is
    /// not set here and stays null.
    /// </summary>
    public static ContactInteractionEmployeeInfo CreateContactInteractionEmployeeInfo( ContactInteraction ci )
    {
      ContactInteractionEmployeeInfo EmpInfo = new ContactInteractionEmployeeInfo();
      EmpInfo.ID = Database.NewGuid();
      EmpInfo.ContactInteraction = ci;
      ci.DataContext.AddToContactInteractionEmployeeInfoes( EmpInfo );
      EmpInfo.LastViewedOn = DateTime.UtcNow;
      EmpInfo._Updating = false;
      return EmpInfo;
    }

    /// <summary>
    /// Sets only the key and Modified through their setters; every nullable column stays null and
    /// no context or interaction is attached.
    /// </summary>
    public static ContactInteractionEmployeeInfo CreateContactInteractionEmployeeInfo( Guid id, DateTime modified )
    {
      ContactInteractionEmployeeInfo EmpInfo = new ContactInteractionEmployeeInfo();
      EmpInfo.ID = id;
      EmpInfo.Modified = modified;
      return EmpInfo;
    }

    [EdmScalarProperty( EntityKeyProperty = true, IsNullable = false )]
    [DataMember]
    public Guid ID
    {
      get { return _ID; }
      set
      {
        // Skips change reporting when the key is reassigned to its current value.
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

    /// <summary>
    /// Nullable, so a row built by the second factory has no view time until one is assigned.
    /// </summary>
    [EdmScalarProperty( EntityKeyProperty = false, IsNullable = true )]
    [DataMember]
    public DateTime? LastViewedOn
    {
      get { return _LastViewedOn; }
      set
      {
        ReportPropertyChanging( "LastViewedOn" );
        _LastViewedOn = StructuralObject.SetValidValue( value, "LastViewedOn" );
        ReportPropertyChanged( "LastViewedOn" );
      }
    }

    [EdmScalarProperty( EntityKeyProperty = false, IsNullable = true )]
    [DataMember]
    public Guid? ContacdtInteractionID
    {
      get { return _ContacdtInteractionID; }
      set
      {
        ReportPropertyChanging( "ContacdtInteractionID" );
        _ContacdtInteractionID = StructuralObject.SetValidValue( value, "ContacdtInteractionID" );
        ReportPropertyChanged( "ContacdtInteractionID" );
      }
    }

    [EdmScalarProperty( EntityKeyProperty = false, IsNullable = true )]
    [DataMember]
    public Guid? EmployeeID
    {
      get { return _EmployeeID; }
      set
      {
        ReportPropertyChanging( "EmployeeID" );
        _EmployeeID = StructuralObject.SetValidValue( value, "EmployeeID" );
        ReportPropertyChanged( "EmployeeID" );
      }
    }

    [EdmRelationshipNavigationProperty( "Callator", "FK_MemberContactUserInfo_MemberContacts", "ContactInteraction" )]
    [DataMember]
    [XmlIgnore]
    [SoapIgnore]
    public ContactInteraction ContactInteraction
    {
      get { return ContactInteractionReference.Value; }
      set { ContactInteractionReference.Value = value; }
    }

    [Browsable( false )]
    [DataMember]
    public EntityReference<ContactInteraction> ContactInteractionReference
    {
      get
      {
        return ( (IEntityWithRelationships)this ).RelationshipManager.GetRelatedReference<ContactInteraction>( InteractionRelationship, InteractionRole );
      }
      set
      {
        // Null assignments are dropped rather than clearing the reference.
        if( value != null )
          ( (IEntityWithRelationships)this ).RelationshipManager.InitializeRelatedReference<ContactInteraction>( InteractionRelationship, InteractionRole, value );
      }
    }
  }
}
