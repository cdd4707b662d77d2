namespace Evolution.API
{
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Data.Objects;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Data.Common;
using System.Data.EntityClient;
using System.Diagnostics.CodeAnalysis;

	/// <summary>
	/// There are no comments for Callator.ContactPersonSecondaryRole in the schema.
	/// </summary>
	[Serializable()]
	[DataContract(IsReference = true)]
	[EdmEntityTypeAttribute(NamespaceName="Callator", Name="ContactPersonSecondaryRole")]
	public class ContactPersonSecondaryRole : CallatorObject, ICallatorObject
	{
		#region Public Members

		public override void Refresh() 
		{
		} 

		/// <summary>
		/// The Saved and Saving overrides always report success and validity, so nothing about the
		/// role or note is checked before saving.
		/// </summary>
		public override UpdateResults Saved() 
		{
            return UpdateResults.Successfull;
		} 

		public override ValidationResults Saving() 
		{
            return ValidationResults.Valid;
		} 

		/// <summary>
		/// Create a new ContactPersonSecondaryRole object.
		/// </summary>
		public static ContactPersonSecondaryRole CreateContactPersonSecondaryRole(ContactPerson person)
		{
			ContactPersonSecondaryRole o = new ContactPersonSecondaryRole();
			// This overload writes the backing field directly, so no change notification is raised
			// for the key, and it draws the new key from Database.NewGuid.
			o._ID = Database.NewGuid();
			// The person is linked through the navigation property, not ContactPersonID, so the
			// foreign key value comes from the relationship once the context applies it.
			o.ContactPerson = person;
			// The new role is added to the person's own DataContext, so person must already be
			// attached to a context; a null person, or one without a context, fails on this line
			// or the one above.
			person.DataContext.AddToContactPersonSecondaryRoles(o);
			// Adding to the context comes before clearing _Updating; the flag is reset only after
			// the object is fully attached and linked.
			o._Updating = false;
			return o;
		}

		/// <summary>
		/// Create a new 'ContactPersonSecondaryRole' object.
		/// </summary>
		public static ContactPersonSecondaryRole CreateContactPersonSecondaryRole(System.Guid id, System.DateTime modified, System.Guid contactPersonID, System.Guid roleID) 
		{
			// Unlike the overload above, this one sets only the scalar values and neither attaches
			// the object to a context nor links the navigation properties.
			ContactPersonSecondaryRole cpSecondaryRole = new ContactPersonSecondaryRole();
			cpSecondaryRole.ID = id;
			cpSecondaryRole.Modified = modified;
			cpSecondaryRole.ContactPersonID = contactPersonID;
			cpSecondaryRole.RoleID = roleID;
			return cpSecondaryRole;
		}

		#endregion

		#region Generated Code

		private System.Guid _ID;
		private System.DateTime _Modified;
		private Nullable<System.Guid> _ModifiedByID;
		private string _Note;
		private System.Guid _ContactPersonID;
		private System.Guid _RoleID;

		/// <summary>
		/// There are no comments for Callator.ContactPersonSecondaryRole.ID in the schema.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
		[DataMemberAttribute()]
		public System.Guid ID
		{
			get
			{
				return _ID;
			}
			set
			{
				// The equality check stops the key from being reported as changed when the same
				// value is assigned again, since the key of a tracked entity must not change.
				if (_ID != value)
				{
					this.ReportPropertyChanging("ID");
					_ID = StructuralObject.SetValidValue(value, "ID");
					this.ReportPropertyChanged("ID");
				}
			}
		}
		/// <summary>
		/// There are no comments for Modified in the schema.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public System.DateTime Modified
		{
			get
			{
				return _Modified;
			}
			set
			{
				this.ReportPropertyChanging("Modified");
				_Modified = StructuralObject.SetValidValue(value, "Modified");
				this.ReportPropertyChanged("Modified");
			}
		}
		/// <summary>
		/// There are no comments for ModifiedByID in the schema.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public Nullable<System.Guid> ModifiedByID
		{
			get
			{
				return _ModifiedByID;
			}
			set
			{
				this.ReportPropertyChanging("ModifiedByID");
				_ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
				this.ReportPropertyChanged("ModifiedByID");
			}
		}
		/// <summary>
		/// There are no comments for Note in the schema.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public string Note
		{
			get
			{
				return _Note;
			}
			set
			{
				this.ReportPropertyChanging("Note");
				// Null is allowed for Note, as IsNullable = true on this column states.
				_Note = StructuralObject.SetValidValue(value, true, "Note");
				this.ReportPropertyChanged("Note");
			}
		}
		/// <summary>
		/// There are no comments for ContactPersonID in the schema.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public System.Guid ContactPersonID
		{
			get
			{
				return _ContactPersonID;
			}
			set
			{
				this.ReportPropertyChanging("ContactPersonID");
				_ContactPersonID = StructuralObject.SetValidValue(value, "ContactPersonID");
				this.ReportPropertyChanged("ContactPersonID");
			}
		}
		/// <summary>
		/// There are no comments for RoleID in the schema.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public System.Guid RoleID
		{
			get
			{
				return _RoleID;
			}
			set
			{
				this.ReportPropertyChanging("RoleID");
				_RoleID = StructuralObject.SetValidValue(value, "RoleID");
				this.ReportPropertyChanged("RoleID");
			}
		}
		/// <summary>
		/// There are no comments for ContactPerson in the schema.
		/// </summary>
		[XmlIgnore()]
		[SoapIgnore()]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("Callator", "FK_MemberPersonRoles_MemberPersons", "ContactPerson")]
		public ContactPerson ContactPerson
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContactPerson>("Callator.FK_MemberPersonRoles_MemberPersons", "ContactPerson").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContactPerson>("Callator.FK_MemberPersonRoles_MemberPersons", "ContactPerson").Value = value;
			}
		}
		/// <summary>
		/// There are no comments for ContactPerson in the schema.
		/// </summary>
		[BrowsableAttribute(false)]
		[DataMemberAttribute()]
		public EntityReference<ContactPerson> ContactPersonReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContactPerson>("Callator.FK_MemberPersonRoles_MemberPersons", "ContactPerson");
			}
			set
			{
              	// Null values are skipped, so this setter can never detach the current contact
              	// person; only a non-null reference is initialized.
              	if ((value != null))
              	{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ContactPerson>("Callator.FK_MemberPersonRoles_MemberPersons", "ContactPerson", value);
              	}
			}
		}
		/// <summary>
		/// There are no comments for Role in the schema.
		/// </summary>
		[XmlIgnore()]
		[SoapIgnore()]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("Callator", "FK_MemberPersonRoles_Roles", "Role")]
		public Role Role
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Role>("Callator.FK_MemberPersonRoles_Roles", "Role").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Role>("Callator.FK_MemberPersonRoles_Roles", "Role").Value = value;
			}
		}
		/// <summary>
		/// There are no comments for Role in the schema.
		/// </summary>
		[BrowsableAttribute(false)]
		[DataMemberAttribute()]
		public EntityReference<Role> RoleReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Role>("Callator.FK_MemberPersonRoles_Roles", "Role");
			}
			set
			{
              	// As with the contact person reference, a null reference is ignored here instead
              	// of clearing the role link.
              	if ((value != null))
              	{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Role>("Callator.FK_MemberPersonRoles_Roles", "Role", value);
              	}
			}
		}

		#endregion
	}
}
