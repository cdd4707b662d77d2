/*
 * Records that an employee can view a schedule, with an Editable flag and a byte Position counted
 * per employee, as an entity tracked by an object context. The full-argument factory assigns every
 * scalar through the setters and touches no context. The short factory sets a new key, the
 * employee, Editable and a Position one past the employee's current entry count, then adds the
 * object to the container and clears the base class's _Updating flag. Scalar setters report
 * changes around each store, and navigation properties reach the employee and the schedule through
 * the relationship manager. Saving accepts every state, and Saved always reports success.
 */
namespace Evolution.API
{
	using System;
	using System.ComponentModel;
	using System.Data.Objects.DataClasses;
	using System.Linq;
	using System.Runtime.Serialization;
	using System.Xml.Serialization;
	using Caltanex;

	/// <summary>
	/// No Metadata Documentation available.
	/// </summary>
	[DataContract(IsReference = true)]
	[Serializable()]
	[EdmEntityTypeAttribute(NamespaceName="Callator", Name="EmployeeViewableSchedule")]
	public class EmployeeViewableSchedule : CallatorObject, ICallatorObject
	{
		#region Factory Method
		
		/// <summary>
		/// Create a new EmployeeViewableSchedule object.
		/// </summary>
		/// <param name="id">Initial value of the ID property.</param>
		/// <param name="modified">Initial value of the Modified property.</param>
		/// <param name="employeeID">Initial value of the EmployeeID property.</param>
		/// <param name="editable">Initial value of the Editable property.</param>
		/// <param name="position">Initial value of the Position property.</param>
		/// <param name="scheduleID">Initial value of the ScheduleID property.</param>
		public static EmployeeViewableSchedule CreateEmployeeViewableSchedule(global::System.Guid id, global::System.DateTime modified, global::System.Guid employeeID, global::System.Boolean editable, global::System.Byte position, global::System.Guid scheduleID)
		{
			// Every value passes through its setter, and the object is not registered with any
			// context.
			EmployeeViewableSchedule employeeViewableSchedule = new EmployeeViewableSchedule();
			employeeViewableSchedule.ID = id;
			employeeViewableSchedule.Modified = modified;
			employeeViewableSchedule.EmployeeID = employeeID;
			employeeViewableSchedule.Editable = editable;
			employeeViewableSchedule.Position = position;
			employeeViewableSchedule.ScheduleID = scheduleID;
			return employeeViewableSchedule;
		}

		/// <summary>
		/// ScheduleID and Modified are not set here, so they keep Guid.Empty and DateTime.MinValue
		/// unless they are assigned afterwards.
		/// </summary>
		public static EmployeeViewableSchedule CreateEmployeeViewableSchedule(CallatorContainer DataContext, Guid EmployeeID)
		{
			EmployeeViewableSchedule newEmployeeViewableSchedule = new EmployeeViewableSchedule();

			// The key goes through the ID setter here. Change reports are therefore raised
			// whenever the new value differs from the initial Guid.Empty.
			newEmployeeViewableSchedule.ID = Database.NewGuid();

			newEmployeeViewableSchedule.EmployeeID = EmployeeID;

			// New entries always start as editable.
			newEmployeeViewableSchedule.Editable = true;

			// Position is one more than the number of entries stored for this employee. The count
			// is taken before this object is added below, so it does not count itself. For
			// example, an employee with 2 existing entries gets Position 3, and an employee with
			// none gets 1. Selecting the IDs does not change the count. The int result is
			// converted to a byte through ConvertEx.ToByte.
			newEmployeeViewableSchedule.Position = Caltanex.ConvertEx.ToByte(
				DataContext.EmployeeViewableSchedules
				.Where(v => v.EmployeeID == EmployeeID)
				.Select(v => v.ID)
				.Count() + 1);

			// The object joins the container only after all of its fields, including Position, are
			// set.
			DataContext.AddToEmployeeViewableSchedules(newEmployeeViewableSchedule);

			// Cleared last, after the object is registered.
			newEmployeeViewableSchedule._Updating = false;

			return newEmployeeViewableSchedule;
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
				// Reports on every assignment, equal value or not, as do the scalar setters after
				// it.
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
		/// <summary>
		/// Nullable, and left null by both factories.
		/// </summary>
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
		public global::System.Boolean Editable
		{
			get
			{
				return _Editable;
			}
			set
			{
				ReportPropertyChanging("Editable");
				_Editable = StructuralObject.SetValidValue(value, "Editable");
				ReportPropertyChanged("Editable");
			}
		}
		private global::System.Boolean _Editable;
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Byte Position
		{
			// A byte, so positions fit in 0 to 255. The short factory starts numbering at 1.
			get
			{
				return _Position;
			}
			set
			{
				ReportPropertyChanging("Position");
				_Position = StructuralObject.SetValidValue(value, "Position");
				ReportPropertyChanged("Position");
			}
		}
		private global::System.Byte _Position;
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Guid ScheduleID
		{
			get
			{
				return _ScheduleID;
			}
			set
			{
				ReportPropertyChanging("ScheduleID");
				_ScheduleID = StructuralObject.SetValidValue(value, "ScheduleID");
				ReportPropertyChanged("ScheduleID");
			}
		}
		private global::System.Guid _ScheduleID;
		#endregion
		#region Navigation Properties

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[XmlIgnore()]
		[SoapIgnore()]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("Callator", "FK_UserViews_Users", "Employee")]
		public Employee Employee
		{
			get
			{
				// Resolves the employee by relationship name and role. These strings must match
				// EmployeeReference. This object is excluded from XML and SOAP output but kept for
				// data-contract serialization.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.FK_UserViews_Users", "Employee").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.FK_UserViews_Users", "Employee").Value = value;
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
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.FK_UserViews_Users", "Employee");
			}
			set
			{
				// A null reference is ignored, and the existing one stays in place.
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Employee>("Callator.FK_UserViews_Users", "Employee", value);
				}
			}
		}
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[XmlIgnore()]
		[SoapIgnore()]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("Callator", "ScheduleEmployeeViewableSchedule", "Schedule")]
		public Schedule Schedule
		{
			get
			{
				// The schedule relationship name must match the one used by ScheduleReference
				// below.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Schedule>("Callator.ScheduleEmployeeViewableSchedule", "Schedule").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Schedule>("Callator.ScheduleEmployeeViewableSchedule", "Schedule").Value = value;
			}
		}

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[BrowsableAttribute(false)]
		[DataMemberAttribute()]
		public EntityReference<Schedule> ScheduleReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Schedule>("Callator.ScheduleEmployeeViewableSchedule", "Schedule");
			}
			set
			{
				// A null value is ignored here too.
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Schedule>("Callator.ScheduleEmployeeViewableSchedule", "Schedule", value);
				}
			}
		}

		/// <summary>
		/// Does nothing for this type.
		/// </summary>
		public override void Refresh()
		{
			
		}

		/// <summary>
		/// Reports success unconditionally.
		/// </summary>
		public override UpdateResults Saved()
		{
			return UpdateResults.Successfull;
		}

		/// <summary>
		/// Accepts every state, so no field, not even ScheduleID, is checked before saving.
		/// </summary>
		public override ValidationResults Saving()
		{
			return ValidationResults.Valid;
		}

		#endregion
	}
}
