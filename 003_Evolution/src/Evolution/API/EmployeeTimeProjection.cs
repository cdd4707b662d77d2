/*
 * Represents one employee's projected hours on one project for a given week, as an entity tracked
 * by an object context. There are two factories. One fills every scalar through the public setters
 * and touches no context. The other gives the object a fresh key, registers it with the given
 * container, sets the employee and then clears the base class's _Updating flag. Scalar setters
 * report the change before and after storing the value, and the navigation properties reach the
 * project and the employee through the relationship manager. Saving checks hours, employee and
 * project, and returns Invalid with one error for each failed check.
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
	[EdmEntityTypeAttribute(NamespaceName="Callator", Name="EmployeeTimeProjection")]
	public class EmployeeTimeProjection : CallatorObject, ICallatorObject
	{
		#region Factory Method
		
		/// <summary>
		/// Create a new EmployeeTimeProjection object.
		/// </summary>
		/// <param name="id">Initial value of the ID property.</param>
		/// <param name="modified">Initial value of the Modified property.</param>
		/// <param name="hours">Initial value of the Hours property.</param>
		/// <param name="projectID">Initial value of the ProjectID property.</param>
		/// <param name="employeeID">Initial value of the EmployeeID property.</param>
		/// <param name="weekDate">Initial value of the WeekDate property.</param>
		public static EmployeeTimeProjection CreateEmployeeTimeProjection(global::System.Guid id, global::System.DateTime modified, global::System.Double hours, global::System.Guid projectID, global::System.Guid employeeID, global::System.DateTime weekDate)
		{
			// Each value goes through its public setter, so each assignment raises change reports.
			// This overload never adds the object to a context.
			EmployeeTimeProjection employeeTimeProjection = new EmployeeTimeProjection();
			employeeTimeProjection.ID = id;
			employeeTimeProjection.Modified = modified;
			employeeTimeProjection.Hours = hours;
			employeeTimeProjection.ProjectID = projectID;
			employeeTimeProjection.EmployeeID = employeeID;
			employeeTimeProjection.WeekDate = weekDate;
			return employeeTimeProjection;
		}

		/// <summary>
		/// Builds a projection that is already attached to DataContext. ProjectID, Hours, Modified
		/// and WeekDate keep their defaults (Guid.Empty, 0 and DateTime.MinValue). Because
		/// ProjectID is still Guid.Empty, Saving returns Invalid until a project is assigned.
		/// </summary>
		public static EmployeeTimeProjection CreateEmployeeTimeProjection(Guid EmployeeID, CallatorContainer DataContext)
		{
			EmployeeTimeProjection newEmployeeTimeProjection = new EmployeeTimeProjection();

			// The key is written straight to the backing field, which skips the ID setter and its
			// change reports. It is set before the object is added to the container.
			newEmployeeTimeProjection._ID = Database.NewGuid();

			// The object is registered before EmployeeID is assigned, so that assignment goes
			// through the setter while the object already belongs to the container.
			DataContext.AddToEmployeeTimeProjections(newEmployeeTimeProjection);

			newEmployeeTimeProjection.EmployeeID = EmployeeID;

			// _Updating belongs to the base class and is cleared only after the object is fully
			// set up and registered.
			newEmployeeTimeProjection._Updating = false;

			return newEmployeeTimeProjection;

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
				// Unlike the other setters, this one reports and stores only when the value
				// actually differs. Assigning the same key again does nothing.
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
				// Reports and stores on every assignment, even when the value is equal. The same
				// holds for every scalar setter below.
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
		/// The only nullable scalar on this type. It stays null unless it is assigned, and neither
		/// factory assigns it.
		/// </summary>
		private Nullable<global::System.Guid> _ModifiedByID;
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Double Hours
		{
			get
			{
				return _Hours;
			}
			set
			{
				ReportPropertyChanging("Hours");
				_Hours = StructuralObject.SetValidValue(value, "Hours");
				ReportPropertyChanged("Hours");
			}
		}
		/// <summary>
		/// Read by Saving: any negative value fails, while exactly 0 passes.
		/// </summary>
		private global::System.Double _Hours;
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Guid ProjectID
		{
			get
			{
				return _ProjectID;
			}
			set
			{
				ReportPropertyChanging("ProjectID");
				_ProjectID = StructuralObject.SetValidValue(value, "ProjectID");
				ReportPropertyChanged("ProjectID");
			}
		}
		private global::System.Guid _ProjectID;
		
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
		public global::System.DateTime WeekDate
		{
			get
			{
				return _WeekDate;
			}
			set
			{
				ReportPropertyChanging("WeekDate");
				_WeekDate = StructuralObject.SetValidValue(value, "WeekDate");
				ReportPropertyChanged("WeekDate");
			}
		}
		private global::System.DateTime _WeekDate;

		/// <summary>
		/// Does nothing for this type.
		/// </summary>
		public override void Refresh()
		{
			
		}

		/// <summary>
		/// Reports success unconditionally; no work follows a save of this type.
		/// </summary>
		public override UpdateResults Saved()
		{
			return UpdateResults.Successfull;
		}

		/// <summary>
		/// Runs every check without stopping at the first failure, so one call can record several
		/// errors through AddError. For example, Hours = -1 together with ProjectID = Guid.Empty
		/// records two errors and returns Invalid. Hours = 0 with both IDs set returns Valid.
		/// </summary>
		public override ValidationResults Saving()
		{
			// Starts as Valid and can only move to Invalid, never back.
			ValidationResults Result = ValidationResults.Valid;

			if(Hours < 0)
			{
				AddError("Hours", "Hours must be positive.");
				Result = ValidationResults.Invalid;
			}

			if(EmployeeID == Guid.Empty)
			{
				AddError("EmployeeID", "Employee must be specified.");
				Result = ValidationResults.Invalid;
			}

			if(ProjectID == Guid.Empty)
			{
				AddError("ProjectID", "Project must be specified.");
				Result = ValidationResults.Invalid;
			}

			return Result;
		}

		#endregion
		#region Navigation Properties
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[XmlIgnore()]
		[SoapIgnore()]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("Callator", "FK_UserTimeProjections_Projects", "Project")]
		public Project Project
		{
			get
			{
				// Resolves the related project by relationship name and role. ProjectReference
				// uses the same two strings, and the two must stay identical. XmlIgnore and
				// SoapIgnore keep this object out of XML and SOAP output, while DataMember keeps
				// it in data-contract serialization.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Project>("Callator.FK_UserTimeProjections_Projects", "Project").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Project>("Callator.FK_UserTimeProjections_Projects", "Project").Value = value;
			}
		}

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[BrowsableAttribute(false)]
		[DataMemberAttribute()]
		public EntityReference<Project> ProjectReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Project>("Callator.FK_UserTimeProjections_Projects", "Project");
			}
			set
			{
				// A null reference is ignored and leaves the current one in place.
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Project>("Callator.FK_UserTimeProjections_Projects", "Project", value);
				}
			}
		}
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[XmlIgnore()]
		[SoapIgnore()]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("Callator", "FK_UserTimeProjections_Users", "Employee")]
		public Employee Employee
		{
			get
			{
				// Same pattern as Project, but through the employee relationship, whose strings
				// must match EmployeeReference.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.FK_UserTimeProjections_Users", "Employee").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.FK_UserTimeProjections_Users", "Employee").Value = value;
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
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.FK_UserTimeProjections_Users", "Employee");
			}
			set
			{
				// A null value is ignored here as well.
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Employee>("Callator.FK_UserTimeProjections_Users", "Employee", value);
				}
			}
		}

		#endregion
	}
}
