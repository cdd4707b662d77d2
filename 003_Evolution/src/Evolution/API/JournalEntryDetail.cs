/*
 * JournalEntryDetail is an entity for one line of a journal entry: an account, a debit and a
 * credit amount, tied to its parent JournalEntry through the FK_JournalEntryDetails_JournalEntries
 * relationship. The first factory gives the line a fresh id, links it to the parent and registers
 * it in the parent's data context. The second factory only fills in scalar values and does not
 * attach the object to any context or set the parent navigation. Each property setter reports
 * changing and changed notifications to the change tracker. Before a save, Saving checks that an
 * account is chosen and that some amount was entered; Saved then reports success.
 */
using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
namespace Evolution.API {
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="Callator", Name="JournalEntryDetail")]
    [DataContractAttribute(IsReference=true)]
    public class JournalEntryDetail : CallatorObject, ICallatorObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new JournalEntryDetail object.
        /// </summary>
        public static JournalEntryDetail CreateJournalEntryDetail(JournalEntry je)
        {
            
            // The parent must be non-null, because its DataContext is read below to register the
            // new line.
            var obj = new JournalEntryDetail();
            // Assigning the backing field directly skips the change notifications, which is fine
            // because the object is not yet tracked by any context.
            obj._ID = Database.NewGuid();
            // Linking the parent through the relationship manager happens before the object is
            // added to the set, so the line enters the context already attached to its journal
            // entry.
            obj.JournalEntry = je;
            // Adding the line to the parent's context is what makes it part of the next save of
            // that context.
            je.DataContext.AddToJournalEntryDetailSet(obj);
            obj._Updating = false;
            return obj;
        }

        /// <summary>
        /// Create a new JournalEntryDetail object.
        /// </summary>
        public static JournalEntryDetail CreateJournalEntryDetail(global::System.Guid id, global::System.DateTime modified, decimal credit, global::System.Guid accountID, decimal debit, global::System.Guid journalEntryID)
        {
            // Unlike the first factory, this one assigns every value through its public setter, so
            // change notifications are raised. It links the parent only through the JournalEntryID
            // scalar and leaves the JournalEntry navigation unset.
            JournalEntryDetail journalEntryDetail = new JournalEntryDetail();
            journalEntryDetail.ID = id;
            journalEntryDetail.Modified = modified;
            journalEntryDetail.Credit = credit;
            journalEntryDetail.AccountID = accountID;
            journalEntryDetail.Debit = debit;
            journalEntryDetail.JournalEntryID = journalEntryID;
            return journalEntryDetail;
        }
        #endregion

        #region Simple Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Only the key setter compares values first, so assigning the same ID raises no
                // notifications. The other setters report a change even when the value is
                // unchanged.
                if (_ID != value)
                {
                    
                    
                    
                        ReportPropertyChanging("ID");
                    
                    // The value is routed through StructuralObject.SetValidValue, as every scalar
                    // setter here does.
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Guid _ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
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
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Guid> ModifiedByID
        {
            get
            {
                return _ModifiedByID;
            }
            set
            {
                    ReportPropertyChanging("ModifiedByID");
                // ModifiedByID is the only nullable scalar on this entity, so null is a legal
                // value here, while the other fields must always hold a value.
                _ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
                ReportPropertyChanged("ModifiedByID");
            }
        }
        private global::System.Nullable<global::System.Guid> _ModifiedByID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public decimal Credit
        {
            get
            {
                return _Credit;
            }
            set
            {
                    ReportPropertyChanging("Credit");
                _Credit = StructuralObject.SetValidValue(value, "Credit");
                ReportPropertyChanged("Credit");
            }
        }
        private decimal _Credit;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Guid AccountID
        {
            get
            {
                return _AccountID;
            }
            set
            {
                    ReportPropertyChanging("AccountID");
                _AccountID = StructuralObject.SetValidValue(value, "AccountID");
                ReportPropertyChanged("AccountID");
            }
        }
        private global::System.Guid _AccountID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public decimal Debit
        {
            get
            {
                return _Debit;
            }
            set
            {
                    ReportPropertyChanging("Debit");
                _Debit = StructuralObject.SetValidValue(value, "Debit");
                ReportPropertyChanged("Debit");
            }
        }
        private decimal _Debit;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Guid JournalEntryID
        {
            get
            {
                return _JournalEntryID;
            }
            set
            {
                    ReportPropertyChanging("JournalEntryID");
                _JournalEntryID = StructuralObject.SetValidValue(value, "JournalEntryID");
                ReportPropertyChanged("JournalEntryID");
            }
        }
        private global::System.Guid _JournalEntryID;

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_JournalEntryDetails_JournalEntries", "JournalEntries")]
        public JournalEntry JournalEntry
        {
            get
            {
                // This returns the Value of the entity reference, which is null when no parent is
                // attached or the reference has not been loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<JournalEntry>("Callator.FK_JournalEntryDetails_JournalEntries", "JournalEntries").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<JournalEntry>("Callator.FK_JournalEntryDetails_JournalEntries", "JournalEntries").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<JournalEntry> JournalEntryReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<JournalEntry>("Callator.FK_JournalEntryDetails_JournalEntries", "JournalEntries");
            }
            set
            {
                // A null assignment is ignored and leaves the current reference in place. A
                // non-null reference is attached through InitializeRelatedReference instead of
                // being copied.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<JournalEntry>("Callator.FK_JournalEntryDetails_JournalEntries", "JournalEntries", value);
                }
            }
        }

        #endregion
        /// <summary>
        /// Refresh has no work to do for a journal line.
        /// </summary>
        public override void Refresh()
        {
            
        }
        /// <summary>
        /// Both checks always run, so every problem is collected in a single pass rather than
        /// stopping at the first one. For example, an empty AccountID with Debit 0 and Credit 0
        /// adds three errors and returns Invalid, while Debit 0 and Credit 5 passes the amount
        /// check.
        /// </summary>
        public override ValidationResults Saving()
        {
            ValidationResults result = ValidationResults.Valid;
            // Guid.Empty is treated as "no account selected", since AccountID cannot be null.
            if (this._AccountID == Guid.Empty)
            {
                AddError("AccountID", "Please select an account");
                result = ValidationResults.Invalid;
            }
            // The line is rejected only when both amounts are exactly zero. A line that has just a
            // debit or just a credit is accepted.
            if (this.Debit == 0.0M && this.Credit == 0.0M)
            {
                // The message is added to both fields, so either input can show the error.
                AddError("Credit", "Please enter a debit or credit amount.");
                AddError("Debit", "Please enter a debit or credit amount.");
                result = ValidationResults.Invalid;
            }
            return result;
        }

        /// <summary>
        /// Saved returns Successfull unconditionally.
        /// </summary>
        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }
    }
    
    #endregion
    
}
