/*
 * Defines an Entity Framework entity for one recurring invoice run: scalar properties for its key,
 * audit fields, run and invoice dates, the running employee's ID and notes, plus navigation
 * properties to its detail rows, log rows and employee. Every scalar setter passes the value
 * through SetValidValue between ReportPropertyChanging and ReportPropertyChanged so the change
 * tracker sees the edit, and the AsOf setter also raises AsOfChanged for subscribers. The first
 * CreateRecurringInvoiceRun fills in defaults, hands the run to the given container and clears
 * _Updating, while the second only copies the supplied required values. The detail and log
 * entities point back to a run through the same association names used here.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects.DataClasses;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.Runtime.Serialization;
namespace Evolution.API
{
    /// <summary>
    /// Serializable plus a reference-preserving DataContract lets a run and its Details, which
    /// point back at it through Run, serialize as one graph despite the cycle.
    /// </summary>
    [Serializable]
    [DataContract(IsReference = true)]
    [EdmEntityTypeAttribute(NamespaceName="Callator",Name="RecurringInvoiceRun")]
    public class RecurringInvoiceRun : CallatorObject, ICallatorObject
    {
        #region AsOf - Event
/// <summary>
/// Backing delegate for AsOfChanged; it is null while nobody is subscribed, which OnAsOfChanged
/// treats as nothing to raise.
/// </summary>
private EventHandler<EventArgs> AsOfChangedEvent;
        public event EventHandler<EventArgs> AsOfChanged
        {
            add
            {
                // Lock-free subscribe: read the current list, build a combined one, and publish it
                // only if the field still holds what was read. If thread A reads list L while
                // thread B publishes L+b, A's CompareExchange returns L+b, which differs from L,
                // so A loops and combines onto L+b and neither subscription is lost.
                EventHandler<EventArgs> handler = AsOfChangedEvent;
	            EventHandler<EventArgs> oldHandler;
	            do
	            {
	                oldHandler = handler;
	                EventHandler<EventArgs> newHandler = (EventHandler<EventArgs>)System.Delegate.Combine(oldHandler, value);
	                handler = System.Threading.Interlocked.CompareExchange(ref AsOfChangedEvent, newHandler, oldHandler);
	            } while (handler != oldHandler);
            }
            remove
            {
                // Unsubscribe uses the same compare-and-retry loop with Delegate.Remove; removing
                // a handler that is not subscribed leaves the list as it was, and removing the
                // last one sets the field back to null.
                EventHandler<EventArgs> handler = AsOfChangedEvent;
	            EventHandler<EventArgs> oldHandler;
	            do
	            {
	                oldHandler = handler;
	                EventHandler<EventArgs> newHandler = (EventHandler<EventArgs>)System.Delegate.Remove(oldHandler, value);
	                handler = System.Threading.Interlocked.CompareExchange(ref AsOfChangedEvent, newHandler, oldHandler);
	            } while (handler != oldHandler);
            }
        }

        /// <summary>
        /// Raises AsOfChanged with empty args, but returns early while the inherited _Updating flag
        /// is true; it is called only from the AsOf setter, after the tracker has been told of the
        /// change.
        /// </summary>
        private void OnAsOfChanged()
        {
        if (_Updating || AsOfChangedEvent == null) return;
            AsOfChangedEvent(this, EventArgs.Empty);
        } 
        #endregion


        #region Methods
        /// <summary>
        /// The override does no work, so refreshing a run leaves its values as they are.
        /// </summary>
        public override void Refresh()
        {
        }

        /// <summary>
        /// Adds no checks: a run is always reported valid when saving.
        /// </summary>
        public override ValidationResults Saving()
        {
            return ValidationResults.Valid;
        }

        /// <summary>
        /// Post-save hook with nothing to do; it always reports success.
        /// </summary>
        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }

        /// <summary>
        /// Builds a new run with defaults and passes it to DataContext through
        /// AddToRecurringInvoiceRuns. InvoiceDate and AsOf are local midnight while RunDate keeps
        /// the UTC time of day: at 23:30 local on the 3rd in a zone five hours behind UTC,
        /// InvoiceDate and AsOf are the 3rd at 00:00 and RunDate is the 4th at 04:30.
        /// </summary>
        public static RecurringInvoiceRun CreateRecurringInvoiceRun(CallatorContainer DataContext)
        {
            RecurringInvoiceRun recurringInvoiceRun = new RecurringInvoiceRun();
            // The entity key is filled from Database.NewGuid before the run reaches the container.
            recurringInvoiceRun.ID = Database.NewGuid();
            recurringInvoiceRun.InvoiceDate = DateTime.Now.Date;
            recurringInvoiceRun.Notes = string.Empty;
            recurringInvoiceRun.RunDate = DateTime.UtcNow;
            recurringInvoiceRun.AsOf = DateTime.Today;
            // With no current employee, RunByID is left at its default Guid.Empty.
            if (CurrentUser.Employee != null) recurringInvoiceRun.RunByID = CurrentUser.Employee.ID;
            DataContext.AddToRecurringInvoiceRuns(recurringInvoiceRun);
            // _Updating is cleared only after every default is set; AsOf was already assigned
            // above, but a fresh run has no subscribers yet, so no AsOfChanged is raised either
            // way.
            recurringInvoiceRun._Updating = false;
            return recurringInvoiceRun;
        }

        /// <summary>
        /// Builds a detached run from required values only: it is not added to any container, Notes
        /// and ModifiedByID stay null, and _Updating is not touched here.
        /// </summary>
        public static RecurringInvoiceRun CreateRecurringInvoiceRun(global::System.Guid id, global::System.DateTime modified, global::System.DateTime runDate, global::System.DateTime asOf, global::System.Guid runByID, global::System.DateTime invoiceDate)
        {
            RecurringInvoiceRun recurringInvoiceRun = new RecurringInvoiceRun();
            recurringInvoiceRun.ID = id;
            recurringInvoiceRun.Modified = modified;
            recurringInvoiceRun.RunDate = runDate;
            recurringInvoiceRun.AsOf = asOf;
            recurringInvoiceRun.RunByID = runByID;
            recurringInvoiceRun.InvoiceDate = invoiceDate;
            return recurringInvoiceRun;
        } 
        #endregion


        #region Properties
        /// <summary>
        /// Entity key. Unlike the other setters, this one skips both notifications when the new
        /// value equals the current one, so reassigning the same key does nothing.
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
        /// Always reports a change, even when the same timestamp is assigned again.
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
                ReportPropertyChanging("Modified");
                _Modified = StructuralObject.SetValidValue(value, "Modified");
                ReportPropertyChanged("Modified");
            }
        }
        private global::System.DateTime _Modified;
    
        /// <summary>
        /// Nullable, so null is accepted and stored as is.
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
        /// The context-aware factory sets this from DateTime.UtcNow, so there it holds the UTC
        /// moment of creation including the time of day.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime RunDate
        {
            get
            {
                return _RunDate;
            }
            set
            {
                ReportPropertyChanging("RunDate");
                _RunDate = StructuralObject.SetValidValue(value, "RunDate");
                ReportPropertyChanged("RunDate");
            }
        }
        private global::System.DateTime _RunDate;
    
        /// <summary>
        /// Only scalar property that also raises AsOfChanged; the tracker is told first, then
        /// subscribers, and subscribers only when _Updating is false.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime AsOf
        {
            get
            {
                return _AsOf;
            }
            set
            {
                ReportPropertyChanging("AsOf");
                _AsOf = StructuralObject.SetValidValue(value, "AsOf");
                ReportPropertyChanged("AsOf");
                OnAsOfChanged();
            }
        }
        private global::System.DateTime _AsOf;
    
        /// <summary>
        /// Scalar ID of the employee who ran it; the Employee navigation below goes through
        /// FK_RecurringInvoiceRuns_Users.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid RunByID
        {
            get
            {
                return _RunByID;
            }
            set
            {
                ReportPropertyChanging("RunByID");
                _RunByID = StructuralObject.SetValidValue(value, "RunByID");
                ReportPropertyChanged("RunByID");
            }
        }
        private global::System.Guid _RunByID;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime InvoiceDate
        {
            get
            {
                return _InvoiceDate;
            }
            set
            {
                ReportPropertyChanging("InvoiceDate");
                _InvoiceDate = StructuralObject.SetValidValue(value, "InvoiceDate");
                ReportPropertyChanged("InvoiceDate");
            }
        }
        private global::System.DateTime _InvoiceDate;
    
        /// <summary>
        /// Passing true to SetValidValue allows null; the context-aware factory stores an empty
        /// string instead.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Notes
        {
            get
            {
                return _Notes;
            }
            set
            {
                ReportPropertyChanging("Notes");
                _Notes = StructuralObject.SetValidValue(value, true, "Notes");
                ReportPropertyChanged("Notes");
            }
        }
        private string _Notes;
    
        /// <summary>
        /// Detail rows are fetched from the relationship manager on each get; the setter only
        /// initializes the collection and ignores null.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_RecurringInvoiceRunDetails_RecurringInvoiceRuns", "RecurringInvoiceRunDetail")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<RecurringInvoiceRunDetail> Details
        {
            get
            {
                return 
((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<RecurringInvoiceRunDetail>("Callator.FK_RecurringInvoiceRunDetails_RecurringInvoiceRuns", "RecurringInvoiceRunDetail");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<RecurringInvoiceRunDetail>("Callator.FK_RecurringInvoiceRunDetails_RecurringInvoiceRuns", "RecurringInvoiceRunDetail", value);
                }
            }
        }
    
        /// <summary>
        /// Reads and writes the Value of the EmployeeReference, so assigning null clears the link.
        /// </summary>
        [XmlIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_RecurringInvoiceRuns_Users", "Employee")]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public Employee Employee
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.FK_RecurringInvoiceRuns_Users", "Employee").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.FK_RecurringInvoiceRuns_Users", "Employee").Value = value;
            }
        }
    
        /// <summary>
        /// Browsable(false) hides it from property grids; as with Details, a null assignment is
        /// ignored.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<Employee> EmployeeReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.FK_RecurringInvoiceRuns_Users", "Employee");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Employee>("Callator.FK_RecurringInvoiceRuns_Users", "Employee", value);
                }
            }
        }
    
        /// <summary>
        /// Log rows for this run, through the association that
        /// RecurringInvoiceRunLog.RecurringInvoiceRun also uses.
        /// </summary>
        [XmlIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_RecurringInvoiceRunLogs_RecurringInvoiceRuns", "RecurringInvoiceRunLog")]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<RecurringInvoiceRunLog> RecurringInvoiceRunLogs
        {
            get
            {
                return 
((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<RecurringInvoiceRunLog>("Callator.FK_RecurringInvoiceRunLogs_RecurringInvoiceRuns", "RecurringInvoiceRunLog");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<RecurringInvoiceRunLog>("Callator.FK_RecurringInvoiceRunLogs_RecurringInvoiceRuns", "RecurringInvoiceRunLog", value);
                }
            }
        }
        #endregion

    }
}
