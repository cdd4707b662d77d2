/*
 * Defines the entity for one log entry of a recurring invoice run, carrying the run's key, an item
 * key, a RecurringLogTypes value and an optional description. Its scalar setters report each
 * change to the tracker, and the RecurringInvoiceRun navigation shares its association with
 * RecurringInvoiceRun.RecurringInvoiceRunLogs. The only factory copies raw key values into a
 * detached entry; it adds nothing to a container and sets no navigation property.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.Runtime.Serialization;
namespace Evolution.API
{
    /// <summary>
    /// A reference-preserving DataContract handles the cycle between a log entry and its run's log
    /// collection.
    /// </summary>
    [Serializable]
    [DataContract(IsReference = true)]
    [EdmEntityTypeAttribute(NamespaceName="Callator",Name="RecurringInvoiceRunLog")]
    public class RecurringInvoiceRunLog : CallatorObject, ICallatorObject
    {
        #region Methods
        /// <summary>
        /// Does nothing; refreshing a log entry leaves its values unchanged.
        /// </summary>
        public override void Refresh()
        {
        }

        /// <summary>
        /// No checks; every log entry is reported valid on save.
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
        /// Key-based factory: sets the required values, leaves Description and ModifiedByID null,
        /// does not add the entry to any container and does not touch _Updating.
        /// </summary>
        public static RecurringInvoiceRunLog CreateRecurringInvoiceRunLog(global::System.Guid id, global::System.DateTime modified, global::System.Guid recurringInvoiceRunID, global::System.Guid itemID, RecurringLogTypes logType)
        {
            RecurringInvoiceRunLog recurringInvoiceRunLog = new RecurringInvoiceRunLog();
            recurringInvoiceRunLog.ID = id;
            recurringInvoiceRunLog.Modified = modified;
            recurringInvoiceRunLog.RecurringInvoiceRunID = recurringInvoiceRunID;
            recurringInvoiceRunLog.ItemID = itemID;
            recurringInvoiceRunLog.LogType = logType;
            return recurringInvoiceRunLog;
        } 
        #endregion


        #region Properties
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
                // Entity key; a same-value assignment skips both notifications, unlike the other
                // scalar setters.
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Guid _ID;
    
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
        /// Nullable, so null is accepted.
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
        /// Scalar key of the owning run; the factory sets this rather than the RecurringInvoiceRun
        /// navigation.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid RecurringInvoiceRunID
        {
            get
            {
                return _RecurringInvoiceRunID;
            }
            set
            {
                ReportPropertyChanging("RecurringInvoiceRunID");
                _RecurringInvoiceRunID = StructuralObject.SetValidValue(value, "RecurringInvoiceRunID");
                ReportPropertyChanged("RecurringInvoiceRunID");
            }
        }
        private global::System.Guid _RecurringInvoiceRunID;
    
        /// <summary>
        /// No navigation property is declared for ItemID, so nothing here ties it to another entity
        /// type.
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
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public RecurringLogTypes LogType
        {
            get
            {
                return _LogType;
            }
            set
            {
                ReportPropertyChanging("LogType");
                // SetValidValue has no enum overload, so the value goes through int and back; any
                // int, including one with no named RecurringLogTypes member, is stored unchanged.
                _LogType = (RecurringLogTypes)StructuralObject.SetValidValue((int)value, "LogType");
                ReportPropertyChanged("LogType");
            }
        }
        private RecurringLogTypes _LogType;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                ReportPropertyChanging("Description");
                // Passing true to SetValidValue allows a null description.
                _Description = StructuralObject.SetValidValue(value, true, "Description");
                ReportPropertyChanged("Description");
            }
        }
        private string _Description;
    
        /// <summary>
        /// Gets and sets the Value of RecurringInvoiceRunReference, so assigning null clears the
        /// link.
        /// </summary>
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_RecurringInvoiceRunLogs_RecurringInvoiceRuns", "RecurringInvoiceRun")]
        [XmlIgnoreAttribute()]
        [DataMemberAttribute()]
        public RecurringInvoiceRun RecurringInvoiceRun
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<RecurringInvoiceRun>("Callator.FK_RecurringInvoiceRunLogs_RecurringInvoiceRuns", "RecurringInvoiceRun").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<RecurringInvoiceRun>("Callator.FK_RecurringInvoiceRunLogs_RecurringInvoiceRuns", "RecurringInvoiceRun").Value = value;
            }
        }
    
        /// <summary>
        /// Hidden from property grids; a null assignment is ignored rather than clearing the
        /// reference.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<RecurringInvoiceRun> RecurringInvoiceRunReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<RecurringInvoiceRun>("Callator.FK_RecurringInvoiceRunLogs_RecurringInvoiceRuns", "RecurringInvoiceRun");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<RecurringInvoiceRun>("Callator.FK_RecurringInvoiceRunLogs_RecurringInvoiceRuns", "RecurringInvoiceRun", value);
                }
            }
        }
        #endregion

    }
}
