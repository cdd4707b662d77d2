/*
 * Defines the entity linking one recurring invoice run to an Invoice and to an
 * ARTransactionTemplate. Each detail holds scalar keys for the run, invoice and template alongside
 * navigation properties for the same three associations, and the scalar setters report each change
 * to the tracker through ReportPropertyChanging and ReportPropertyChanged. The first factory wires
 * the navigation objects and hands the detail to the run's container, while the second only fills
 * in raw key values. The Run association is the one RecurringInvoiceRun.Details reads, so a run
 * reaches its details through that collection.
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
    /// A reference-preserving DataContract lets the detail's Run link and the run's Details
    /// collection serialize together despite the cycle.
    /// </summary>
    [Serializable]
    [DataContract(IsReference = true)]
    [EdmEntityTypeAttribute(NamespaceName="Callator",Name="RecurringInvoiceRunDetail")]
    public class RecurringInvoiceRunDetail : CallatorObject, ICallatorObject
    {
        #region Methods
        /// <summary>
        /// Does nothing; refreshing a detail leaves its values unchanged.
        /// </summary>
        public override void Refresh()
        {
        }

        /// <summary>
        /// No checks; every detail is reported valid on save.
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
        /// Builds a detail for a run, invoice and template, sets the three navigation references
        /// and adds it through the run's DataContext. The run must not be null, since
        /// run.DataContext is read after the references are set; a null invoice or template is
        /// simply stored as no link.
        /// </summary>
        public static RecurringInvoiceRunDetail CreateRecurringInvoiceRunDetail(RecurringInvoiceRun run, Invoice invoice, ARTransactionTemplate Template)
        {
            RecurringInvoiceRunDetail recurringInvoiceRunDetail = new RecurringInvoiceRunDetail();
            // A new key is assigned before the detail reaches the container.
            recurringInvoiceRunDetail.ID = Database.NewGuid();
            recurringInvoiceRunDetail.Invoice = invoice;
            recurringInvoiceRunDetail.ARTransactionTemplate = Template;
            recurringInvoiceRunDetail.Run = run;
            // The container comes from the run, so a null run fails here with
            // NullReferenceException after the three references are already set on the unattached
            // detail.
            run.DataContext.AddToRecurringInvoiceRunDetails(recurringInvoiceRunDetail);
            // _Updating is cleared only after the detail has been populated and added.
            recurringInvoiceRunDetail._Updating = false;
            return recurringInvoiceRunDetail;
        }

        /// <summary>
        /// Builds a detached detail from raw key values only; no navigation objects are set and it
        /// is not added to any container.
        /// </summary>
        public static RecurringInvoiceRunDetail CreateRecurringInvoiceRunDetail(global::System.Guid id, global::System.DateTime modified, global::System.Guid recurringInvoiceRunID, global::System.Guid invoiceID, global::System.Guid aRTransactionTemplateID)
        {
            RecurringInvoiceRunDetail recurringInvoiceRunDetail = new RecurringInvoiceRunDetail();
            recurringInvoiceRunDetail.ID = id;
            recurringInvoiceRunDetail.Modified = modified;
            recurringInvoiceRunDetail.RecurringInvoiceRunID = recurringInvoiceRunID;
            recurringInvoiceRunDetail.InvoiceID = invoiceID;
            recurringInvoiceRunDetail.ARTransactionTemplateID = aRTransactionTemplateID;
            return recurringInvoiceRunDetail;
        } 
        #endregion


        #region Properties
        /// <summary>
        /// Entity key; a same-value assignment skips the notifications, unlike the other scalar
        /// setters.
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
        /// Set directly only by the key-based factory; the context-aware factory sets the Run
        /// navigation instead.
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
        /// Set directly only by the key-based factory; the context-aware factory sets the Invoice
        /// navigation instead.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid InvoiceID
        {
            get
            {
                return _InvoiceID;
            }
            set
            {
                ReportPropertyChanging("InvoiceID");
                _InvoiceID = StructuralObject.SetValidValue(value, "InvoiceID");
                ReportPropertyChanged("InvoiceID");
            }
        }
        private global::System.Guid _InvoiceID;
    
        /// <summary>
        /// Set directly only by the key-based factory; the context-aware factory sets the
        /// ARTransactionTemplate navigation instead.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid ARTransactionTemplateID
        {
            get
            {
                return _ARTransactionTemplateID;
            }
            set
            {
                ReportPropertyChanging("ARTransactionTemplateID");
                _ARTransactionTemplateID = StructuralObject.SetValidValue(value, "ARTransactionTemplateID");
                ReportPropertyChanged("ARTransactionTemplateID");
            }
        }
        private global::System.Guid _ARTransactionTemplateID;
    
        /// <summary>
        /// Gets and sets the Value of InvoiceReference, so assigning null clears the link.
        /// </summary>
        [XmlIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_RecurringInvoiceRunDetails_Invoices", "Invoice")]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public Invoice Invoice
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Invoice>("Callator.FK_RecurringInvoiceRunDetails_Invoices", "Invoice").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Invoice>("Callator.FK_RecurringInvoiceRunDetails_Invoices", "Invoice").Value = value;
            }
        }
    
        /// <summary>
        /// Browsable(false) hides it from property grids; a null assignment is ignored rather than
        /// clearing the reference.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<Invoice> InvoiceReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Invoice>("Callator.FK_RecurringInvoiceRunDetails_Invoices", "Invoice");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Invoice>("Callator.FK_RecurringInvoiceRunDetails_Invoices", "Invoice", value);
                }
            }
        }
    
        /// <summary>
        /// Owning run, through FK_RecurringInvoiceRunDetails_RecurringInvoiceRuns, the other end of
        /// RecurringInvoiceRun.Details; assigning null clears the link.
        /// </summary>
        [XmlIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_RecurringInvoiceRunDetails_RecurringInvoiceRuns", "RecurringInvoiceRun")]
        [SoapIgnoreAttribute()]
        public RecurringInvoiceRun Run
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<RecurringInvoiceRun>("Callator.FK_RecurringInvoiceRunDetails_RecurringInvoiceRuns", "RecurringInvoiceRun").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<RecurringInvoiceRun>("Callator.FK_RecurringInvoiceRunDetails_RecurringInvoiceRuns", "RecurringInvoiceRun").Value = value;
            }
        }
    
        /// <summary>
        /// A null assignment is ignored, as in the other reference setters.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<RecurringInvoiceRun> RunReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<RecurringInvoiceRun>("Callator.FK_RecurringInvoiceRunDetails_RecurringInvoiceRuns", "RecurringInvoiceRun");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<RecurringInvoiceRun>("Callator.FK_RecurringInvoiceRunDetails_RecurringInvoiceRuns", "RecurringInvoiceRun", value);
                }
            }
        }
    
        /// <summary>
        /// Template link through its own association; assigning null clears it, and its scalar
        /// counterpart is ARTransactionTemplateID.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_RecurringInvoiceRunDetails_MemberARTransactionTemplates", "ARTransactionTemplate")]
        [DataMemberAttribute()]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        public ARTransactionTemplate ARTransactionTemplate
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ARTransactionTemplate>("Callator.FK_RecurringInvoiceRunDetails_MemberARTransactionTemplates", "ARTransactionTemplate").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ARTransactionTemplate>("Callator.FK_RecurringInvoiceRunDetails_MemberARTransactionTemplates", "ARTransactionTemplate").Value = value;
            }
        }
    
        /// <summary>
        /// Hidden from property grids; a null assignment is ignored.
        /// </summary>
        [DataMemberAttribute()]
        [BrowsableAttribute(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<ARTransactionTemplate> ARTransactionTemplateReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ARTransactionTemplate>("Callator.FK_RecurringInvoiceRunDetails_MemberARTransactionTemplates", "ARTransactionTemplate");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ARTransactionTemplate>("Callator.FK_RecurringInvoiceRunDetails_MemberARTransactionTemplates", "ARTransactionTemplate", value);
                }
            }
        }
        #endregion

    }
}
