/*
 * Defines a named list entity that may belong to an Employee and owns a collection of
 * DistributionListDetail rows. Scalar setters notify change tracking before and after each
 * assignment, and only the key setter skips equal values. Details and Employee have no backing
 * fields: each call fetches the collection or reference from the relationship manager by
 * association and role name. Details here and DistributionList on the detail side are the two ends
 * of one association. The save hooks are empty and always succeed.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;

using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

namespace Evolution.API
{
	[Serializable()]
	[DataContract(IsReference=true)]
	[EdmEntityType(NamespaceName="Callator", Name="DistributionList")]
	public class DistributionList: CallatorObject, ICallatorObject
	{
		#region Primitive Properties
		[EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
		[DataMember()]
		public global::System.Guid ID
		{
			get
			{
				return _ID;
			}
			set
			{
				// Comparing first means an unchanged key, including Guid.Empty on a new object,
				// raises no change events; the other setters notify on every assignment.
				if (_ID != value)
				{
					this.ReportPropertyChanging("ID");
					this._ID = StructuralObject.SetValidValue(value, "ID");
					this.ReportPropertyChanged("ID");
				}
			}
		}
		private global::System.Guid _ID;
	
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		[DataMember()]
		public global::System.DateTime Modified
		{
			get
			{
				return _Modified;
			}
			set
			{
				this.ReportPropertyChanging("Modified");
				this._Modified = StructuralObject.SetValidValue(value, "Modified");
				this.ReportPropertyChanged("Modified");
			}
		}
		private global::System.DateTime _Modified;
	
		[DataMember()]
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		public Nullable<global::System.Guid> ModifiedByID
		{
			get
			{
				return _ModifiedByID;
			}
			set
			{
				this.ReportPropertyChanging("ModifiedByID");
				this._ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
				this.ReportPropertyChanged("ModifiedByID");
			}
		}
		private Nullable<global::System.Guid> _ModifiedByID;
	
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public Nullable<global::System.Guid> EmployeeID
		{
			get
			{
				return _EmployeeID;
			}
			set
			{
				// EmployeeID is nullable, so a list need not belong to any employee, and null
				// passes through SetValidValue as null.
				this.ReportPropertyChanging("EmployeeID");
				this._EmployeeID = StructuralObject.SetValidValue(value, "EmployeeID");
				this.ReportPropertyChanged("EmployeeID");
			}
		}
		private Nullable<global::System.Guid> _EmployeeID;
	
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public global::System.String Name
		{
			get
			{
				return _Name;
			}
			set
			{
				this.ReportPropertyChanging("Name");
				this._Name = StructuralObject.SetValidValue(value, true, "Name");
				this.ReportPropertyChanged("Name");
			}
		}
		private global::System.String _Name;
		#endregion
		#region Navigation Properties
		
		/// <summary>
		/// XmlIgnore and SoapIgnore drop the collection from XML and SOAP output, while DataMember
		/// keeps it in data contract serialization, where IsReference=true lets details point back
		/// at this list.
		/// </summary>
		[SoapIgnore()]
		[XmlIgnore()]
		[DataMember()]
		[EdmRelationshipNavigationProperty("Callator", "FK_DistributionListDetails_DistributionLists", "DistributionListDetail")]
		public EntityCollection<DistributionListDetail> Details
		{
			get
			{
				// The collection comes from the relationship manager on each call; adding a detail
				// to it links that detail to this list through the association.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DistributionListDetail>("Callator.FK_DistributionListDetails_DistributionLists", "DistributionListDetail");
			}
			set
			{
				// Null is ignored; a non-null collection goes to InitializeRelatedCollection,
				// which attaches it as this end of the association.
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DistributionListDetail>("Callator.FK_DistributionListDetails_DistributionLists", "DistributionListDetail", value);
				}
			}
		}

		[EdmRelationshipNavigationProperty("Callator", "EmployeeDistributionList", "Employee")]
		[DataMember()]
		[SoapIgnore()]
		[XmlIgnore()]
		public Employee Employee
		{
			get
			{
				// Value is null when no employee is related or loaded.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.EmployeeDistributionList", "Employee").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.EmployeeDistributionList", "Employee").Value = value;
			}
		}
	
		[Browsable(false)]
		[DataMember()]
		public EntityReference<Employee> EmployeeReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.EmployeeDistributionList", "Employee");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Employee>("Callator.EmployeeDistributionList", "Employee", value);
				}
			}
		}
		#endregion
		#region ICallatorObject Members
		public override void Refresh()
		{
		}
	
		/// <summary>
		/// Saved and Saving return fixed results, so these hooks never block a save or react to
		/// one.
		/// </summary>
		public override UpdateResults Saved()
		{
			return UpdateResults.Successfull;
		}
	
		public override ValidationResults Saving()
		{
			return ValidationResults.Valid;
		}
		#endregion

		#region Factory Method
		/// <summary>
		/// Create a new DistributionList object.
		/// </summary>
		/// <param name="id">Initial value of the ID property.</param>
		/// <param name="modified">Initial value of the Modified property.</param>
		public static DistributionList CreateDistributionList(global::System.Guid id, global::System.DateTime modified)
		{
			// Only ID and Modified are required; EmployeeID, ModifiedByID and Name start null, and
			// the Details collection starts empty.
			return new DistributionList()
			{
				ID = id,
				Modified = modified,
			};
		}
		#endregion
	}
}
