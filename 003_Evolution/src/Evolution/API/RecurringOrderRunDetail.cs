using System;
using System.Data.SqlClient;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Data.Objects;
using System.ComponentModel;

namespace Evolution.API
{
	/// <summary>
	/// Data type to represent an Evolution RecurringOrderRunDetail.
	/// </summary>
	[DataContract( IsReference = true )]
	[EdmEntityType( NamespaceName = "Callator", Name = "RecurringOrderRunDetail" )]
	[Serializable()]
	public class RecurringOrderRunDetail : CallatorObject, ICallatorObject
	{
		/// <summary>
		/// Implements an ICallatorObject required interface and is a do nothing method on this type
		/// </summary>
		public override void Refresh() {  }
		
		/// <summary>
		/// Implements an ICallatorObject required interface and is used to execute business logic before write
		/// </summary>
		/// <returns></returns>
		public override ValidationResults Saving()
		{
			// No validation runs, so a detail with an unset order or template reaches the database
			// constraints as is.
			return ValidationResults.Valid;
		}
	
		/// <summary>
		/// Implements an ICallatorObject required interface
		/// </summary>
		/// <returns></returns>
		public override UpdateResults Saved()
		{
			return UpdateResults.Successfull;
		}

		/// <summary>
		/// Creates a new RecurringOrderRunDetail object.
		/// </summary>
		/// <param name="run">The run the detail belongs to; its data context receives the object.</param>
		/// <param name="order">The order of the detail.</param>
		/// <param name="Template">The transaction template of the detail.</param>
		/// <returns></returns>
		public static RecurringOrderRunDetail CreateRecurringOrderRunDetail(RecurringOrderRun run, Order order, ARTransactionTemplate Template)
		{
			// Factory that ties one generated order and its billing template to a run. run must be
			// non-null and attached to a context, because the context is taken from it.
			RecurringOrderRunDetail newRecurringOrderRunDetail = new RecurringOrderRunDetail();
			newRecurringOrderRunDetail.ID = Database.NewGuid();
			// The navigation properties are set instead of the ID columns. The framework fills
			// OrderID, ARTransactionTemplateID and RunID from the related entities when they are
			// tracked by the same context.
			newRecurringOrderRunDetail.Order = order;
			newRecurringOrderRunDetail.ARTransactionTemplate = Template;
			// Setting Run also adds this detail to run.Details on the in-memory relationship, so
			// the run sees it before any save.
			newRecurringOrderRunDetail.Run = run;
			// If order or Template belong to a different context than run, adding the detail here
			// fails. All three must share run.DataContext.
			run.DataContext.AddToRecurringOrderRunDetails(newRecurringOrderRunDetail);
			
			// This is so that audit fields are not populated for new objects and so the 
			// Automatic Database Context Saving process does not attempt to save before updates
			// being given a chace to update properties in this file
			newRecurringOrderRunDetail._Updating = false;	
		
			return newRecurringOrderRunDetail;
		}
		
		/// <summary>
		/// Creates a new RecurringOrderRunDetail object.
		/// </summary>
		/// <param name="id">Initial value of the ID property.</param>
		/// <param name="modified">Initial value of the Modified property.</param>
		/// <param name="runID">Initial value of the RunID property.</param>
		/// <param name="orderID">Initial value of the OrderID property.</param>
		/// <param name="aRTransactionTemplateID">Initial value of the ARTransactionTemplateID property.</param>
		public static RecurringOrderRunDetail CreateRecurringOrderRunDetail(System.Guid id, global::System.DateTime modified, global::System.Guid runID, global::System.Guid orderID, global::System.Guid aRTransactionTemplateID)
		{
			// This overload sets only the foreign-key IDs. Order, ARTransactionTemplate and Run
			// stay unloaded until the object is attached and the references are loaded.
			RecurringOrderRunDetail recurringOrderRunDetail = new RecurringOrderRunDetail();
			recurringOrderRunDetail.ID = id;
			recurringOrderRunDetail.Modified = modified;
			recurringOrderRunDetail.RunID = runID;
			recurringOrderRunDetail.OrderID = orderID;
			recurringOrderRunDetail.ARTransactionTemplateID = aRTransactionTemplateID;
			return recurringOrderRunDetail;
		}
		
		#region layer

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMember]
		[EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
		public global::System.Guid ID
		{
			get
			{
				return _ID;
			}
			set
			{
				// Same-value assignments are skipped so the key is not reported as changed.
				if (_ID != value)
				{
					this.ReportPropertyChanging("ID");
					_ID = StructuralObject.SetValidValue(value, "ID");
					this.ReportPropertyChanged("ID");
				}
			}
		}
		private global::System.Guid _ID;

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMember]
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		public global::System.DateTime Modified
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
		private global::System.DateTime _Modified;

		/// <summary>
		/// ID of employee who modified record
		/// </summary>
		[DataMember]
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
				_ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
				this.ReportPropertyChanged("ModifiedByID");
			}
		}
		private Nullable<global::System.Guid> _ModifiedByID;

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMember]
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		public global::System.Guid RunID
		{
			get
			{
				return _RunID;
			}
			set
			{
				// RunID and Run describe the same link. When both are set on an attached entity,
				// the framework keeps them in step, and the last write wins.
				this.ReportPropertyChanging("RunID");
				_RunID = StructuralObject.SetValidValue(value, "RunID");
				this.ReportPropertyChanged("RunID");
			}
		}
		private global::System.Guid _RunID;

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMember]
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		public global::System.Guid OrderID
		{
			get
			{
				return _OrderID;
			}
			set
			{
				this.ReportPropertyChanging("OrderID");
				_OrderID = StructuralObject.SetValidValue(value, "OrderID");
				this.ReportPropertyChanged("OrderID");
			}
		}
		private global::System.Guid _OrderID;

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMember]
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		public global::System.Guid ARTransactionTemplateID
		{
			get
			{
				return _ARTransactionTemplateID;
			}
			set
			{
				this.ReportPropertyChanging("ARTransactionTemplateID");
				_ARTransactionTemplateID = StructuralObject.SetValidValue(value, "ARTransactionTemplateID");
				this.ReportPropertyChanged("ARTransactionTemplateID");
			}
		}
		private global::System.Guid _ARTransactionTemplateID;

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[XmlIgnoreAttribute()]
		[DataMember]
		[SoapIgnore()]
		[EdmRelationshipNavigationProperty("Callator", "FK_RecurringOrderRunDetails_MemberARTransactionTemplates", "ARTransactionTemplate")]
		public global::Evolution.API.ARTransactionTemplate ARTransactionTemplate
		{
			get
			{
				// Returns null when the reference is not loaded, even if ARTransactionTemplateID
				// is set.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.ARTransactionTemplate>("Callator.FK_RecurringOrderRunDetails_MemberARTransactionTemplates", "ARTransactionTemplate").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.ARTransactionTemplate>("Callator.FK_RecurringOrderRunDetails_MemberARTransactionTemplates", "ARTransactionTemplate").Value = value;
			}
		}

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[BrowsableAttribute(false)]
		[DataMember]
		public EntityReference<global::Evolution.API.ARTransactionTemplate> ARTransactionTemplateReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.ARTransactionTemplate>("Callator.FK_RecurringOrderRunDetails_MemberARTransactionTemplates", "ARTransactionTemplate");
			}
			set
			{
				// A null assignment is ignored, so the reference object itself is never replaced
				// by null.
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Evolution.API.ARTransactionTemplate>("Callator.FK_RecurringOrderRunDetails_MemberARTransactionTemplates", "ARTransactionTemplate", value);
				}
			}
		}

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[XmlIgnoreAttribute()]
		[DataMember]
		[SoapIgnore()]
		[EdmRelationshipNavigationProperty("Callator", "FK_RecurringOrderRunDetails_MemberOrders", "Order")]
		public global::Evolution.API.Order Order
		{
			get
			{
				// As with the template, this returns null until the reference is loaded or the
				// order is assigned.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.Order>("Callator.FK_RecurringOrderRunDetails_MemberOrders", "Order").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.Order>("Callator.FK_RecurringOrderRunDetails_MemberOrders", "Order").Value = value;
			}
		}

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[BrowsableAttribute(false)]
		[DataMember]
		public EntityReference<global::Evolution.API.Order> OrderReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.Order>("Callator.FK_RecurringOrderRunDetails_MemberOrders", "Order");
			}
			set
			{
				// A null assignment is ignored here as well.
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Evolution.API.Order>("Callator.FK_RecurringOrderRunDetails_MemberOrders", "Order", value);
				}
			}
		}

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[XmlIgnoreAttribute()]
		[DataMember]
		[SoapIgnore()]
		[EdmRelationshipNavigationProperty("Callator", "FK_RecurringOrderRunDetails_RecurringOrderRuns", "RecurringOrderRun")]
		public global::Evolution.API.RecurringOrderRun Run
		{
			get
			{
				// Setting this to null on an attached detail removes the link, but RunID is
				// non-nullable, so saving such a detail fails.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.RecurringOrderRun>("Callator.FK_RecurringOrderRunDetails_RecurringOrderRuns", "RecurringOrderRun").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.RecurringOrderRun>("Callator.FK_RecurringOrderRunDetails_RecurringOrderRuns", "RecurringOrderRun").Value = value;
			}
		}

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[BrowsableAttribute(false)]
		[DataMember]
		public EntityReference<global::Evolution.API.RecurringOrderRun> RunReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.RecurringOrderRun>("Callator.FK_RecurringOrderRunDetails_RecurringOrderRuns", "RecurringOrderRun");
			}
			set
			{
				// A null assignment is ignored.
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Evolution.API.RecurringOrderRun>("Callator.FK_RecurringOrderRunDetails_RecurringOrderRuns", "RecurringOrderRun", value);
				}
			}
		}

		#endregion
	}
}
