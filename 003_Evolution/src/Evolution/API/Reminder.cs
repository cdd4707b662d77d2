/*
 * Stores a reminder for an employee as an entity tracked by an object context. The reminder holds
 * an ItemID together with a TableName chosen from the reminder type, plus an optional reminder
 * time. The short factory writes the key, item, time and table name straight to the backing
 * fields, sets EmployeeID through its setter, adds the reminder to the container and clears the
 * base class's _Updating flag. Scalar setters report changes around each store, and the navigation
 * property reaches the employee through the relationship manager. Saving accepts every state, and
 * Saved always reports success.
 */
namespace Evolution.API
{
	using System;
	using System.ComponentModel;
	using System.Data.Objects.DataClasses;
	using System.Runtime.Serialization;
	using System.Xml.Serialization;
	using Caltanex;

	/// <summary>
	/// No Metadata Documentation available.
	/// </summary>
	[DataContract(IsReference = true)]
	[Serializable()]
	[EdmEntityTypeAttribute(NamespaceName="Callator", Name="Reminder")]
	public class Reminder : CallatorObject, ICallatorObject
	{
		#region Factory Method
		
		/// <summary>
		/// Create a new Reminder object.
		/// </summary>
		/// <param name="id">Initial value of the ID property.</param>
		/// <param name="modified">Initial value of the Modified property.</param>
		/// <param name="employeeID">Initial value of the EmployeeID property.</param>
		/// <param name="itemID">Initial value of the ItemID property.</param>
		public static Reminder CreateReminder(global::System.Guid id, global::System.DateTime modified, global::System.Guid employeeID, global::System.Guid itemID)
		{
			// Assigns through the setters and never registers the object with a context. TableName
			// and ReminderTime stay null.
			Reminder reminder = new Reminder();
			reminder.ID = id;
			reminder.Modified = modified;
			reminder.EmployeeID = employeeID;
			reminder.ItemID = itemID;
			return reminder;
		}

		/// <summary>
		/// Modified keeps DateTime.MinValue, and ModifiedByID stays null. ReminderTime is always
		/// filled from the non-nullable argument.
		/// </summary>
		public static Reminder CreateReminder(CallatorContainer DataContext, Guid EmployeeID, Guid ItemID, ReminderTypes Type, DateTime ReminderTime)
		{
			Reminder newReminder = new Reminder();

			// The key, time and item are written to fields, which skips their change reports. Only
			// EmployeeID goes through its setter.
			newReminder._ID = Database.NewGuid();
			newReminder.EmployeeID = EmployeeID;
			newReminder._ReminderTime = ReminderTime;
			newReminder._ItemID = ItemID;
			
			// Maps the type to a table name: Task gives "Tasks", Appointment gives "Appointments"
			// and CallLog gives "MemberContacts". The switch has no default, so any other type
			// value leaves TableName null, which the nullable column permits.
			switch(Type)
			{
				case ReminderTypes.Task:
					newReminder._TableName = "Tasks";
					break;
				case ReminderTypes.Appointment:

					newReminder._TableName = "Appointments";
					break;
				case ReminderTypes.CallLog:

					newReminder._TableName = "MemberContacts";
					break;
			}

			// Added only after every field has been set.
			DataContext.AddToReminders(newReminder);

			// Cleared last, once the reminder is registered.
			newReminder._Updating = false;

			return newReminder;

		}
		#endregion
		#region Primitive Properties
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Guid ID
		{
			get
			{
				return _ID;
			}
			set
			{
				// Reports and stores only when the key actually changes.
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
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.DateTime Modified
		{
			get
			{
				return _Modified;
			}
			set
			{
				// Reports on every assignment, equal value or not, as do the setters below.
				ReportPropertyChanging("Modified");
				_Modified = StructuralObject.SetValidValue(value, "Modified");
				ReportPropertyChanged("Modified");
			}
		}
		private global::System.DateTime _Modified;
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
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
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Guid EmployeeID
		{
			get
			{
				return _EmployeeID;
			}
			set
			{
				ReportPropertyChanging("EmployeeID");
				_EmployeeID = StructuralObject.SetValidValue(value, "EmployeeID");
				ReportPropertyChanged("EmployeeID");
			}
		}
		private global::System.Guid _EmployeeID;
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Guid ItemID
		{
			get
			{
				return _ItemID;
			}
			set
			{
				ReportPropertyChanging("ItemID");
				_ItemID = StructuralObject.SetValidValue(value, "ItemID");
				ReportPropertyChanged("ItemID");
			}
		}
		private global::System.Guid _ItemID;
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public global::System.String TableName
		{
			get
			{
				return _TableName;
			}
			set
			{
				ReportPropertyChanging("TableName");
				// The extra true argument lets this string be null, matching IsNullable=true on
				// the attribute.
				_TableName = StructuralObject.SetValidValue(value, true, "TableName");
				ReportPropertyChanged("TableName");
			}
		}
		private global::System.String _TableName;
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public Nullable<global::System.DateTime> ReminderTime
		{
			get
			{
				return _ReminderTime;
			}
			set
			{
				ReportPropertyChanging("ReminderTime");
				_ReminderTime = StructuralObject.SetValidValue(value, "ReminderTime");
				ReportPropertyChanged("ReminderTime");
			}
		}
		/// <summary>
		/// Null means no time is set. The short factory always fills it from its argument.
		/// </summary>
		private Nullable<global::System.DateTime> _ReminderTime;

		/// <summary>
		/// Does nothing for this type.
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
			// Accepts every state, including a null TableName.
			return ValidationResults.Valid;
		}

		#endregion
		#region Navigation Properties
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[XmlIgnore()]
		[SoapIgnore()]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("Callator", "FK_Reminders_Users", "Employee")]
		public Employee Employee
		{
			get
			{
				// Resolves the employee by relationship name and role, using the same strings as
				// EmployeeReference. The object is excluded from XML and SOAP output but kept in
				// data-contract serialization.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.FK_Reminders_Users", "Employee").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.FK_Reminders_Users", "Employee").Value = value;
			}
		}

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[BrowsableAttribute(false)]
		[DataMemberAttribute()]
		public EntityReference<Employee> EmployeeReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.FK_Reminders_Users", "Employee");
			}
			set
			{
				// A null reference is ignored, leaving the existing one in place.
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Employee>("Callator.FK_Reminders_Users", "Employee", value);
				}
			}
		}

		#endregion
	}
}
