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
	/// Data type to represent an Evolution RecurringOrderRunLog.
	/// </summary>
	[DataContract( IsReference = true )]
	[EdmEntityType( NamespaceName = "Callator", Name = "RecurringOrderRunLog" )]
	[Serializable()]
	public class RecurringOrderRunLog : CallatorObject, ICallatorObject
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
			// Log entries are saved without checks on LogType or ItemID.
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
		/// Creates a new RecurringOrderRunLog object.
		/// </summary>
		/// <param name="id">Initial value of the ID property.</param>
		/// <param name="modified">Initial value of the Modified property.</param>
		/// <param name="recurringOrderRunID">Initial value of the RecurringOrderRunID property.</param>
		/// <param name="itemID">Initial value of the ItemID property.</param>
		/// <param name="logType">Initial value of the LogType property.</param>
		public static RecurringOrderRunLog CreateRecurringOrderRunLog(System.Guid id, global::System.DateTime modified, global::System.Guid recurringOrderRunID, global::System.Guid itemID, global::Evolution.API.RecurringLogTypes logType)
		{
			// This is the only factory for a log entry, and it attaches to no context. The caller
			// must add the entry, and RecurringOrderRunID must name an existing run for the
			// foreign key to hold.
			RecurringOrderRunLog recurringOrderRunLog = new RecurringOrderRunLog();
			recurringOrderRunLog.ID = id;
			recurringOrderRunLog.Modified = modified;
			recurringOrderRunLog.RecurringOrderRunID = recurringOrderRunID;
			// ItemID has no navigation property here, so what it points to depends on how LogType
			// is interpreted by callers.
			recurringOrderRunLog.ItemID = itemID;
			recurringOrderRunLog.LogType = logType;
			return recurringOrderRunLog;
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
				// Same-value key assignments are not reported.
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
				// Every assignment is reported as a change, even when the value is unchanged.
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
		public global::System.Guid RecurringOrderRunID
		{
			get
			{
				return _RecurringOrderRunID;
			}
			set
			{
				this.ReportPropertyChanging("RecurringOrderRunID");
				_RecurringOrderRunID = StructuralObject.SetValidValue(value, "RecurringOrderRunID");
				this.ReportPropertyChanged("RecurringOrderRunID");
			}
		}
		private global::System.Guid _RecurringOrderRunID;

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMember]
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		public global::System.Guid ItemID
		{
			get
			{
				return _ItemID;
			}
			set
			{
				this.ReportPropertyChanging("ItemID");
				_ItemID = StructuralObject.SetValidValue(value, "ItemID");
				this.ReportPropertyChanged("ItemID");
			}
		}
		private global::System.Guid _ItemID;

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMember]
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		public global::Evolution.API.RecurringLogTypes LogType
		{
			get
			{
				return _LogType;
			}
			set
			{
				this.ReportPropertyChanging("LogType");
				// The enum is stored as its int value. Any int passes, including values that are
				// not defined members of RecurringLogTypes, and they round-trip unchanged.
				_LogType = (global::Evolution.API.RecurringLogTypes)StructuralObject.SetValidValue((int)value, "LogType");
				this.ReportPropertyChanged("LogType");
			}
		}
		private global::Evolution.API.RecurringLogTypes _LogType;

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMember]
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		public string Description
		{
			get
			{
				return _Description;
			}
			set
			{
				this.ReportPropertyChanging("Description");
				// The true argument permits null, so an entry may have no description.
				_Description = StructuralObject.SetValidValue(value, true, "Description");
				this.ReportPropertyChanged("Description");
			}
		}
		private string _Description;

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[XmlIgnoreAttribute()]
		[DataMember]
		[SoapIgnore()]
		[EdmRelationshipNavigationProperty("Callator", "FK_RecurringOrderRunLogs_RecurringOrderRuns", "RecurringOrderRun")]
		public global::Evolution.API.RecurringOrderRun RecurringOrderRun
		{
			get
			{
				// Returns null until the run reference is loaded or assigned, even when
				// RecurringOrderRunID is set.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.RecurringOrderRun>("Callator.FK_RecurringOrderRunLogs_RecurringOrderRuns", "RecurringOrderRun").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.RecurringOrderRun>("Callator.FK_RecurringOrderRunLogs_RecurringOrderRuns", "RecurringOrderRun").Value = value;
			}
		}

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[BrowsableAttribute(false)]
		[DataMember]
		public EntityReference<global::Evolution.API.RecurringOrderRun> RecurringOrderRunReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.RecurringOrderRun>("Callator.FK_RecurringOrderRunLogs_RecurringOrderRuns", "RecurringOrderRun");
			}
			set
			{
				// A null assignment is ignored, so the reference cannot be cleared this way.
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Evolution.API.RecurringOrderRun>("Callator.FK_RecurringOrderRunLogs_RecurringOrderRuns", "RecurringOrderRun", value);
				}
			}
		}

		#endregion
	}
}
