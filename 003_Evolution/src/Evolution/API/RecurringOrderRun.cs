using System;
using System.Data.SqlClient;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Data.Objects;

namespace Evolution.API
{
	/// <summary>
	/// Data type to represent an Evolution RecurringOrderRun.
	/// </summary>
	[DataContract( IsReference = true )]
	[EdmEntityType( NamespaceName = "Callator", Name = "RecurringOrderRun" )]
	[Serializable()]
	public class RecurringOrderRun : CallatorObject, ICallatorObject
	{
		/// <summary>
		/// Occurs when AsOf changes
		/// </summary>
		public event EventHandler<EventArgs> AsOfChanged;
		private void OnAsOfChanged()
		{
			// The event is suppressed while _Updating is true or when nothing is subscribed, so
			// property loads during materialisation or bulk updates raise no AsOfChanged.
			if(_Updating || AsOfChanged == null) return;
			AsOfChanged( this, EventArgs.Empty );
		}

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
			// No business rules run before write, so every run is accepted as valid whatever its
			// dates or notes hold.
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
		/// Creates a new RecurringOrderRun object.
		/// </summary>
		/// <param name="DataContext">The extenal data context for the object.</param>
		/// <returns></returns>
		public static RecurringOrderRun CreateRecurringOrderRun(CallatorContainer DataContext)
		{
			// Factory for a new run attached to the given context, with defaults for the current
			// user and today. DataContext must not be null, or the add call below throws.
			RecurringOrderRun newRecurringOrderRun = new RecurringOrderRun();
			newRecurringOrderRun.ID = Database.NewGuid();
			// The three dates use different clocks. OrderDate is the local date at midnight,
			// RunDate is the full UTC instant, and AsOf is DateTime.Today (local). Comparing
			// RunDate to the other two across a day boundary can differ by a day.
			newRecurringOrderRun.OrderDate = System.DateTime.Now.Date;
			newRecurringOrderRun.Notes = string.Empty;
			newRecurringOrderRun.RunDate = System.DateTime.UtcNow;
			newRecurringOrderRun.AsOf = DateTime.Today;
			// With no current employee, RunByID stays Guid.Empty. The column is non-nullable, so
			// the run still saves, but it links to no employee.
			if(CurrentUser.Employee!= null)
				newRecurringOrderRun.RunByID = CurrentUser.Employee.ID;
			// The object is added to the context before _Updating is cleared, so the defaults
			// above are set while the object is still flagged as updating. This means AsOfChanged
			// does not fire for the initial AsOf.
			DataContext.AddToRecurringOrderRuns(newRecurringOrderRun);
			
			// This is so that audit fields are not populated for new objects and so the 
			// Automatic Database Context Saving process does not attempt to save before updates
			// being given a chace to update properties in this file
			newRecurringOrderRun._Updating = false;	
		
			return newRecurringOrderRun;
		}
		
		/// <summary>
		/// Creates a new RecurringOrderRun object.
		/// </summary>
		/// <param name="id">Initial value of the ID property.</param>
		/// <param name="modified">Initial value of the Modified property.</param>
		/// <param name="runDate">Initial value of the RunDate property.</param>
		/// <param name="asOf">Initial value of the AsOf property.</param>
		/// <param name="runByID">Initial value of the RunByID property.</param>
		/// <param name="orderDate">Initial value of the OrderDate property.</param>
		public static RecurringOrderRun CreateRecurringOrderRun(System.Guid id, global::System.DateTime modified, global::System.DateTime runDate, global::System.DateTime asOf, global::System.Guid runByID, global::System.DateTime orderDate)
		{
			// Unlike the context-taking overload, this one attaches to no context, leaves Notes
			// null and Details empty, and does not touch _Updating. The caller must add the object
			// to a context before it can be saved.
			RecurringOrderRun recurringOrderRun = new RecurringOrderRun();
			recurringOrderRun.ID = id;
			recurringOrderRun.Modified = modified;
			recurringOrderRun.RunDate = runDate;
			recurringOrderRun.AsOf = asOf;
			recurringOrderRun.RunByID = runByID;
			recurringOrderRun.OrderDate = orderDate;
			return recurringOrderRun;
		}
		
		#region layer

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
				// Only a real change is reported, so reassigning the same key does not mark the
				// entity modified. An attached entity's key still must not be changed.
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
				// Unlike ID, this reports a change even when the value is the same, so any
				// assignment can mark the entity modified.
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
				// Null is allowed here; for the other Guid columns an unset value means
				// Guid.Empty, not null.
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
		public global::System.DateTime RunDate
		{
			get
			{
				return _RunDate;
			}
			set
			{
				this.ReportPropertyChanging("RunDate");
				_RunDate = StructuralObject.SetValidValue(value, "RunDate");
				this.ReportPropertyChanged("RunDate");
			}
		}
		private global::System.DateTime _RunDate;

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMember]
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		public global::System.DateTime AsOf
		{
			get
			{
				return _AsOf;
			}
			set
			{
				// The change is reported to the entity framework first and only then to
				// AsOfChanged listeners. Listeners therefore see the new value already stored.
				this.ReportPropertyChanging("AsOf");
				_AsOf = StructuralObject.SetValidValue(value, "AsOf");
				this.ReportPropertyChanged("AsOf");
				
				// This call is to inform that this AsOf has changed and will
				// inform any event listeners to that change
				OnAsOfChanged();
			}
		}
		private global::System.DateTime _AsOf;

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMember]
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		public global::System.Guid RunByID
		{
			get
			{
				return _RunByID;
			}
			set
			{
				this.ReportPropertyChanging("RunByID");
				_RunByID = StructuralObject.SetValidValue(value, "RunByID");
				this.ReportPropertyChanged("RunByID");
			}
		}
		private global::System.Guid _RunByID;

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMember]
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		public global::System.DateTime OrderDate
		{
			get
			{
				return _OrderDate;
			}
			set
			{
				this.ReportPropertyChanging("OrderDate");
				_OrderDate = StructuralObject.SetValidValue(value, "OrderDate");
				this.ReportPropertyChanged("OrderDate");
			}
		}
		private global::System.DateTime _OrderDate;

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMember]
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		public string Notes
		{
			get
			{
				return _Notes;
			}
			set
			{
				this.ReportPropertyChanging("Notes");
				// The true argument lets Notes be null, which matches IsNullable=true. The
				// context-taking factory still starts it as an empty string rather than null.
				_Notes = StructuralObject.SetValidValue(value, true, "Notes");
				this.ReportPropertyChanged("Notes");
			}
		}
		private string _Notes;

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[SoapIgnore()]
		[XmlIgnoreAttribute()]
		[DataMember]
		[EdmRelationshipNavigationProperty("Callator", "FK_RecurringOrderRunDetails_RecurringOrderRuns", "RecurringOrderRunDetail")]
		public EntityCollection<global::Evolution.API.RecurringOrderRunDetail> Details
		{
			get
			{
				// The collection comes from the relationship manager on each call, so a detached
				// run only returns details that were added in memory or loaded explicitly.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Evolution.API.RecurringOrderRunDetail>("Callator.FK_RecurringOrderRunDetails_RecurringOrderRuns", "RecurringOrderRunDetail");
			}
			set
			{
				// Assigning null is silently ignored, so the collection cannot be cleared by
				// setting it to null.
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Evolution.API.RecurringOrderRunDetail>("Callator.FK_RecurringOrderRunDetails_RecurringOrderRuns", "RecurringOrderRunDetail", value);
				}
			}
		}

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[SoapIgnore()]
		[XmlIgnoreAttribute()]
		[DataMember]
		[EdmRelationshipNavigationProperty("Callator", "FK_RecurringOrderRunLogs_RecurringOrderRuns", "RecurringOrderRunLog")]
		public EntityCollection<global::Evolution.API.RecurringOrderRunLog> RecurringOrderRunLogs
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Evolution.API.RecurringOrderRunLog>("Callator.FK_RecurringOrderRunLogs_RecurringOrderRuns", "RecurringOrderRunLog");
			}
			set
			{
				// As with Details, a null assignment leaves the existing log collection in place.
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Evolution.API.RecurringOrderRunLog>("Callator.FK_RecurringOrderRunLogs_RecurringOrderRuns", "RecurringOrderRunLog", value);
				}
			}
		}

		#endregion
	}
}
