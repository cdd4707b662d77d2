/*
 * Entity Framework entity for a manual journal entry: a dated, numbered header in a company
 * division whose JournalEntryDetails lines carry the debits and credits.
 * CreateJournalEntry(CallatorContainer) builds a new entry with defaults and registers it in the
 * container. Saving requires the lines to balance and the entry to still be in the Added state, so
 * an entry passes validation only while it is new. Saved then posts each line as a
 * CompanyDivisionAccountJournalEntry row, tagged with this entry's ID and the JournalEntry item
 * type.
 */
#pragma warning disable 1591
namespace Evolution.API
{
    using System;
    using System.Linq;
    using Caltanex;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="Callator", Name="JournalEntry")]
    public class JournalEntry : CallatorObject, ICallatorObject
    {
        #region Primitive Properties
        
        private System.Guid _ID;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        public System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Assigning the current key again returns without any change calls. The other
                // setters always report.
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }
        
        private System.DateTime _Modified;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public System.DateTime Modified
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
        
        private Nullable<System.Guid> _ModifiedByID;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<System.Guid> ModifiedByID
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
        
        private string _Note;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public string Note
        {
            get
            {
                return _Note;
            }
            set
            {
                ReportPropertyChanging("Note");
                // Passing true lets Note be null, matching its IsNullable mapping. The DataContext
                // factory starts it as an empty string.
                _Note = StructuralObject.SetValidValue(value, true, "Note");
                ReportPropertyChanged("Note");
            }
        }
        
        private string _EntryNo;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public string EntryNo
        {
            get
            {
                return _EntryNo;
            }
            set
            {
                ReportPropertyChanging("EntryNo");
                _EntryNo = StructuralObject.SetValidValue(value, true, "EntryNo");
                ReportPropertyChanged("EntryNo");
            }
        }
        
        /// <summary>
        /// Date keeps the time of day, but Saved posts only its date part.
        /// </summary>
        private System.DateTime _Date;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public System.DateTime Date
        {
            get
            {
                return _Date;
            }
            set
            {
                ReportPropertyChanging("Date");
                _Date = StructuralObject.SetValidValue(value, "Date");
                ReportPropertyChanged("Date");
            }
        }
        
        /// <summary>
        /// Reconciled and ReconciledOn are separate columns, and nothing in this class sets
        /// ReconciledOn or ties it to Reconciled.
        /// </summary>
        private bool _Reconciled;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public bool Reconciled
        {
            get
            {
                return _Reconciled;
            }
            set
            {
                ReportPropertyChanging("Reconciled");
                _Reconciled = StructuralObject.SetValidValue(value, "Reconciled");
                ReportPropertyChanged("Reconciled");
            }
        }
        
        private Nullable<System.DateTime> _ReconciledOn;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<System.DateTime> ReconciledOn
        {
            get
            {
                return _ReconciledOn;
            }
            set
            {
                ReportPropertyChanging("ReconciledOn");
                _ReconciledOn = StructuralObject.SetValidValue(value, "ReconciledOn");
                ReportPropertyChanged("ReconciledOn");
            }
        }
        
        private Nullable<System.Guid> _CaseID;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<System.Guid> CaseID
        {
            get
            {
                return _CaseID;
            }
            set
            {
                ReportPropertyChanging("CaseID");
                _CaseID = StructuralObject.SetValidValue(value, "CaseID");
                ReportPropertyChanged("CaseID");
            }
        }
        
        private System.Guid _CompanyDivisionID;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public System.Guid CompanyDivisionID
        {
            get
            {
                return _CompanyDivisionID;
            }
            set
            {
                ReportPropertyChanging("CompanyDivisionID");
                _CompanyDivisionID = StructuralObject.SetValidValue(value, "CompanyDivisionID");
                ReportPropertyChanged("CompanyDivisionID");
            }
        }

        #endregion

        #region Navigation Properties
        
        [DataMember()]
        [SoapIgnore()]
        [XmlIgnore()]
        [EdmRelationshipNavigationProperty("Callator", "FK_JournalEntries_CompanyDivisions", "CompanyDivision")]
        public CompanyDivision CompanyDivision
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.
                    GetRelatedReference<CompanyDivision>("Callator.FK_JournalEntries_CompanyDivisions", "CompanyDivision").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.
                    GetRelatedReference<CompanyDivision>("Callator.FK_JournalEntries_CompanyDivisions", "CompanyDivision").Value = value;
            }
        }
        [DataMember()]
        [System.ComponentModel.Browsable(false)]
        public EntityReference<CompanyDivision> CompanyDivisionReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivision>("Callator.FK_JournalEntries_CompanyDivisions", "CompanyDivision");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CompanyDivision>("Callator.FK_JournalEntries_CompanyDivisions", "CompanyDivision", value);
                }
            }
        }
        
        /// <summary>
        /// Saving and Saved both iterate these lines, so the lines must be added before either
        /// runs. The setter ignores null and otherwise installs the collection through
        /// InitializeRelatedCollection.
        /// </summary>
        [DataMember()]
        [EdmRelationshipNavigationProperty("Callator", "FK_JournalEntryDetails_JournalEntries", "JournalEntryDetails")]
        [XmlIgnore()]
        [SoapIgnore()]
        public EntityCollection<JournalEntryDetail> Details
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.
                    GetRelatedCollection<JournalEntryDetail>("Callator.FK_JournalEntryDetails_JournalEntries", "JournalEntryDetails");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.
                        InitializeRelatedCollection<JournalEntryDetail>("Callator.FK_JournalEntryDetails_JournalEntries", "JournalEntryDetails", value);
                }
            }
        }

        #endregion

		#region C'tors
    	
        public JournalEntry() { }

        #endregion

        #region Extension Methods
        
        /// <summary>
        /// Create a new JournalEntry object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="date">Initial value of the Date property.</param>
        /// <param name="reconciled">Initial value of the Reconciled property.</param>
        /// <param name="companyDivisionID">Initial value of the CompanyDivisionID property.</param>
        public static JournalEntry CreateJournalEntry(System.Guid id, System.DateTime modified, System.DateTime date, bool reconciled, System.Guid companyDivisionID)
        {
            // Uses the public setters, so every value goes through SetValidValue and the change
            // calls. Note and EntryNo stay null and the entry joins no data context.
            return new JournalEntry()
                   {
                       ID = id,
                       Modified = modified,
                       Date = date,
                       Reconciled = reconciled,
                       CompanyDivisionID = companyDivisionID
                   };
        }

		/// <summary>
		/// Sets defaults straight on the backing fields, skipping the setters: a fresh key, the
		/// current UTC time as Date, an empty Note and Reconciled false. EntryNo comes from
		/// StringEx.Hash of the new key, so the number is derived from the ID. CompanyDivisionID is
		/// not set here.
		/// </summary>
		public static JournalEntry CreateJournalEntry(CallatorContainer DataContext)
		{
			var value = new JournalEntry();
			value._ID = Database.NewGuid();
			// Because this is UTC, a caller in another time zone can see a different calendar day
			// once Saved takes Date.Date.
			value._Date = DateTime.UtcNow;
			value._Note = string.Empty;
			value._EntryNo = Caltanex.Text.StringEx.Hash(value._ID);
			value._Reconciled = false;
			// Registers the entry in the given container. A null container throws at this call.
			DataContext.AddToJournalEntrySet(value);
            value._Updating = false;
			return value;
		}
        #endregion

        #region ICallatorObject Members

		public override void Refresh() { }

		public override ValidationResults Saving()
		{
			// Both checks run and add their errors independently, so an unbalanced entry that is
			// no longer Added reports two errors.
			ValidationResults result = ValidationResults.Valid;
			// Sums Credit minus Debit over all lines and requires exactly zero, with no rounding
			// tolerance. Lines of 100 credit and 100 debit give 0 and pass; 100 credit against 90
			// debit gives 10 and fails. An entry with no lines sums to 0 and passes.
			if (this.Details.Sum(d => d.Credit - d.Debit) != 0.00m)
			{
				AddError("Debits must equal credits.");
				result = ValidationResults.Invalid;
			}
			// Any state other than Added, such as Modified, fails. An entry that has already been
			// saved therefore never passes validation again.
			if (EntityState != System.Data.EntityState.Added)
			{
				AddError("A journal entry cannot be altered.");
				result = ValidationResults.Invalid;
			}
			return result;
		}

		public override UpdateResults Saved()
		{
			// Posts one CompanyDivisionAccountJournalEntry per line, each created through that
			// type's factory in this entry's DataContext. Every call adds a new set of rows, and
			// nothing here checks for rows posted by an earlier call.
			foreach (JournalEntryDetail detail in Details)
			{
				var entry = CompanyDivisionAccountJournalEntry.CreateCompanyDivisionAccountJournalEntry(DataContext);
				// ItemID carries this entry's key and ItemType marks the row as coming from a
				// journal entry, which links each posted row back to this entry.
				entry.ItemID = ID;
				entry.Credit = detail.Credit;
				entry.Debit = detail.Debit;
				// Date.Date drops the time, so an entry stamped at 14:30 posts at midnight of the
				// same day.
				entry.Date = Date.Date;
				entry.ItemType = JournalEntryTypes.JournalEntry;
				// The line's AccountID becomes the division account the amounts post to. Credit
				// and Debit are copied unchanged, so the posted rows balance exactly as the lines
				// did.
				entry.CompanyDivisionAccountID = detail.AccountID;
			}
			return UpdateResults.Successfull;
		}

        #endregion
	}
}
#pragma warning restore 1591
