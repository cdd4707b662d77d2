/*
 * Links an employee to a warehouse as an entity tracked by an object context. There are three
 * factories. The full-argument one assigns every scalar and touches no context. The employee-only
 * one gives the link a new key, points it at the employee, adds it to that employee's DataContext
 * and clears the base class's _Updating flag. The third calls the employee-only one, then sets
 * WarehouseID while briefly raising _Updating again. Scalar setters report changes around each
 * store, and navigation properties reach both related entities through the relationship manager.
 * Saving accepts every state, and Saved always reports success.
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
	[EdmEntityTypeAttribute(NamespaceName="Callator", Name="EmployeeWarehouse")]
	public class EmployeeWarehouse : CallatorObject, ICallatorObject
	{
		#region Factory Method
		
		/// <summary>
		/// Create a new EmployeeWarehouse object.
		/// </summary>
		/// <param name="id">Initial value of the ID property.</param>
		/// <param name="modified">Initial value of the Modified property.</param>
		/// <param name="employeeID">Initial value of the EmployeeID property.</param>
		/// <param name="warehouseID">Initial value of the WarehouseID property.</param>
		public static EmployeeWarehouse CreateEmployeeWarehouse(global::System.Guid id, global::System.DateTime modified, global::System.Guid employeeID, global::System.Guid warehouseID)
		{
			// Each assignment goes through its setter, and nothing is added to a context.
			EmployeeWarehouse employeeWarehouse = new EmployeeWarehouse();
			employeeWarehouse.ID = id;
			employeeWarehouse.Modified = modified;
			employeeWarehouse.EmployeeID = employeeID;
			employeeWarehouse.WarehouseID = warehouseID;
			return employeeWarehouse;
		}

		/// <summary>
		/// The container is taken from the employee, so a null employee throws a
		/// NullReferenceException at the DataContext lookup. WarehouseID and Modified keep their
		/// defaults here.
		/// </summary>
		public static EmployeeWarehouse CreateEmployeeWarehouse(Employee employee)
		{
			EmployeeWarehouse newEmployeeWarehouse = new EmployeeWarehouse();

			// The key goes through the ID setter and is reported when it differs from the initial
			// Guid.Empty.
			newEmployeeWarehouse.ID = Database.NewGuid();

			// The link is made through the Employee navigation property rather than by assigning
			// EmployeeID. At this point the object is not yet in any context.
			newEmployeeWarehouse.Employee = employee;

			// Taking the container from the employee's DataContext places the link in the same
			// container as its employee.
			employee.DataContext.AddToEmployeeWarehouses(newEmployeeWarehouse);

			// Cleared only after the object is registered.
			newEmployeeWarehouse._Updating = false;

			return newEmployeeWarehouse;
		}

		/// <summary>
		/// Builds on the one-argument factory, so the same requirement of a non-null employee with
		/// a DataContext applies.
		/// </summary>
		public static EmployeeWarehouse CreateEmployeeWarehouse(Employee employee, Guid WarehouseID)
		{
			EmployeeWarehouse newEmployeeWarehouse = CreateEmployeeWarehouse(employee);

			// The factory above has already cleared _Updating. The flag is raised again only
			// around the WarehouseID assignment and then cleared, so the returned object ends in
			// the same flag state as one from the one-argument factory.
			newEmployeeWarehouse._Updating = true;
			newEmployeeWarehouse.WarehouseID = WarehouseID;
			newEmployeeWarehouse._Updating = false;

			return newEmployeeWarehouse;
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
				// Reports on every assignment, as do the other non-key setters.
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
		/// Nullable, and no factory here assigns it.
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
		public global::System.Guid WarehouseID
		{
			get
			{
				return _WarehouseID;
			}
			set
			{
				ReportPropertyChanging("WarehouseID");
				_WarehouseID = StructuralObject.SetValidValue(value, "WarehouseID");
				ReportPropertyChanged("WarehouseID");
			}
		}
		private global::System.Guid _WarehouseID;
		#endregion

		/// <summary>
		/// Does nothing for this type.
		/// </summary>
		public override void Refresh()
		{
			
		}

		/// <summary>
		/// Accepts every state, so a WarehouseID left at Guid.Empty by the one-argument factory is
		/// not rejected here.
		/// </summary>
		public override ValidationResults Saving()
		{
			return ValidationResults.Valid;
		}

		public override UpdateResults Saved()
		{
			// Reports success unconditionally.
			return UpdateResults.Successfull;
		}

		#region Navigation Properties
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[XmlIgnore()]
		[SoapIgnore()]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("Callator", "FK_UserWarehouses_Users", "Employee")]
		public Employee Employee
		{
			get
			{
				// Resolves the employee by relationship name and role, using the same strings as
				// EmployeeReference. The object is excluded from XML and SOAP output but kept in
				// data-contract serialization.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.FK_UserWarehouses_Users", "Employee").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.FK_UserWarehouses_Users", "Employee").Value = value;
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
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.FK_UserWarehouses_Users", "Employee");
			}
			set
			{
				// A null reference is ignored, and the current one stays.
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Employee>("Callator.FK_UserWarehouses_Users", "Employee", value);
				}
			}
		}
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[XmlIgnore()]
		[SoapIgnore()]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("Callator", "FK_UserWarehouses_Warehouses", "Warehouse")]
		public Warehouse Warehouse
		{
			get
			{
				// Uses the warehouse relationship, whose name and role must match
				// WarehouseReference.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Warehouse>("Callator.FK_UserWarehouses_Warehouses", "Warehouse").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Warehouse>("Callator.FK_UserWarehouses_Warehouses", "Warehouse").Value = value;
			}
		}

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[BrowsableAttribute(false)]
		[DataMemberAttribute()]
		public EntityReference<Warehouse> WarehouseReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Warehouse>("Callator.FK_UserWarehouses_Warehouses", "Warehouse");
			}
			set
			{
				// A null value is ignored here as well.
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Warehouse>("Callator.FK_UserWarehouses_Warehouses", "Warehouse", value);
				}
			}
		}

		#endregion
	}
}
