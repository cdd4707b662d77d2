/*
 * Entity Framework object context for the CallatorContainer model. It opens the data store through
 * one of three constructors, turns on lazy loading, then calls an optional OnContextCreated hook.
 * Each exposed ObjectSet property creates its set through CreateObjectSet on first read and caches
 * it in a private field, so every later read on the same context returns that one instance. Those
 * cached sets, and the entities they track, belong to one context instance, so queries, change
 * tracking and lazy loads all need that context to stay alive. The rest of the class holds further
 * ObjectSet fields for the model's other entity types.
 */
using System;
using System.Data.Objects;
using System.Data.EntityClient;

namespace Evolution.API
{
    public partial class CallatorContainer : ObjectContext
    {
        #region Public Constructors
        
        /// <summary>
        /// Default constructor: resolves the connection through the named connection string
        /// "CallatorContainer" in the application configuration file, so construction depends on
        /// that entry being present and valid.
        /// </summary>
        public CallatorContainer()
            : base("name=CallatorContainer", "CallatorContainer")
        {
            // Set before OnContextCreated runs, so the hook sees the final option. With it on, a
            // navigation property of an entity tracked by this context loads from the store the
            // first time it is read, which needs the context still undisposed at that moment.
            this.ContextOptions.LazyLoadingEnabled = true;
            // Called last so that an implementation can rely on the base connection and the
            // context options already being in place; if no other part of this partial class
            // implements the hook, the call does nothing.
            OnContextCreated();
        }
    
        /// <summary>
        /// Accepts either a full EntityClient connection string (metadata, provider and provider
        /// connection string parts) or a name=... reference into configuration; a malformed or
        /// unknown value makes the base constructor throw. The second base argument,
        /// CallatorContainer, is the default container used to resolve unqualified entity set names
        /// such as QuoteSet.
        /// </summary>
        public CallatorContainer(string connectionString)
            : base(connectionString, "CallatorContainer")
        {
            // Same two setup steps as the default constructor, repeated because no constructor
            // chains to another; a new constructor that leaves them out keeps the base
            // lazy-loading default and never runs the hook.
            this.ContextOptions.LazyLoadingEnabled = true;
            OnContextCreated();
        }
    
        /// <summary>
        /// Uses a caller-built EntityConnection. The context does not take ownership of a
        /// connection passed in this way, so disposing the context leaves that connection for the
        /// caller to close and dispose.
        /// </summary>
        public CallatorContainer(EntityConnection connection)
            : base(connection, "CallatorContainer")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
            OnContextCreated();
        }
        #endregion
        #region Partial Methods
    
        /// <summary>
        /// Partial method: it returns void and is implicitly private, so any implementation lives
        /// in another file of this partial class and can't be called from outside it; with no
        /// implementation, the declaration and the calls in the three constructors are removed.
        /// </summary>
        partial void OnContextCreated();

        #endregion
        #region ObjectSet Properties
    
        /// <summary>
        /// Cache for the set below: null until the first read of QuoteDetailSet, then kept for the
        /// life of this context.
        /// </summary>
        private ObjectSet<QuoteDetail> _QuoteDetailSet;
        /// <summary>
        /// Lazily created. First read: the field is null, so
        /// CreateObjectSet&lt;QuoteDetail&gt;("QuoteDetailSet") builds the set and stores it; a
        /// second read finds the field set and returns the same instance. The string must match an
        /// entity set of QuoteDetail in the model's CallatorContainer, or creation throws.
        /// </summary>
        public ObjectSet<QuoteDetail> QuoteDetailSet
        {
            get
            {
                if ((_QuoteDetailSet == null))
                {
                    _QuoteDetailSet = base.CreateObjectSet<QuoteDetail>("QuoteDetailSet");
                }
                return _QuoteDetailSet;
            }
        }
    
        /// <summary>
        /// Same lazy pattern. Entities that queries on this set return, or that are added through
        /// it, are tracked by this context, so SaveChanges on the context writes their changes.
        /// </summary>
        private ObjectSet<Quote> _QuoteSet;
        public ObjectSet<Quote> QuoteSet
        {
            get
            {
                if ((_QuoteSet == null))
                {
                    _QuoteSet = base.CreateObjectSet<Quote>("QuoteSet");
                }
                return _QuoteSet;
            }
        }
    
        /// <summary>
        /// Creating the set sends no query to the store; a query runs only when the set, or a LINQ
        /// expression built on it, is enumerated.
        /// </summary>
        private ObjectSet<Contact> _ContactSet;
        public ObjectSet<Contact> ContactSet
        {
            get
            {
                if ((_ContactSet == null))
                {
                    _ContactSet = base.CreateObjectSet<Contact>("ContactSet");
                }
                return _ContactSet;
            }
        }
    
        /// <summary>
        /// Queries on this set resolve rows to tracked entities by key, so two queries that return
        /// the same Company row yield the same object within one context.
        /// </summary>
        private ObjectSet<Company> _CompanySet;
        public ObjectSet<Company> CompanySet
        {
            get
            {
                if ((_CompanySet == null))
                {
                    _CompanySet = base.CreateObjectSet<Company>("CompanySet");
                }
                return _CompanySet;
            }
        }
    
        /// <summary>
        /// Under the set's default AppendOnly merge option, re-querying doesn't overwrite property
        /// values of entities this context already tracks; changes made in the store after the
        /// first load stay unseen until those entities are refreshed or the context is recreated.
        /// </summary>
        private ObjectSet<CompanyDivisionAccountJournalEntry> _CompanyDivisionAccountJournalEntrySet;
        public ObjectSet<CompanyDivisionAccountJournalEntry> CompanyDivisionAccountJournalEntrySet
        {
            get
            {
                if ((_CompanyDivisionAccountJournalEntrySet == null))
                {
                    _CompanyDivisionAccountJournalEntrySet = base.CreateObjectSet<CompanyDivisionAccountJournalEntry>("CompanyDivisionAccountJournalEntrySet");
                }
                return _CompanyDivisionAccountJournalEntrySet;
            }
        }
    
        /// <summary>
        /// AddObject on this set puts a new entity in the Added state; nothing reaches the store
        /// until SaveChanges is called on the context.
        /// </summary>
        private ObjectSet<CompanyDivisionAccount> _CompanyDivisionAccountSet;
        public ObjectSet<CompanyDivisionAccount> CompanyDivisionAccountSet
        {
            get
            {
                if ((_CompanyDivisionAccountSet == null))
                {
                    _CompanyDivisionAccountSet = base.CreateObjectSet<CompanyDivisionAccount>("CompanyDivisionAccountSet");
                }
                return _CompanyDivisionAccountSet;
            }
        }
    
        /// <summary>
        /// Same null-check-then-create getter; the cached set stays bound to this context, so
        /// entities from it can't be attached to another context while still tracked here.
        /// </summary>
        private ObjectSet<CompanyDivision> _CompanyDivisionSet;
        public ObjectSet<CompanyDivision> CompanyDivisionSet
        {
            get
            {
                if ((_CompanyDivisionSet == null))
                {
                    _CompanyDivisionSet = base.CreateObjectSet<CompanyDivision>("CompanyDivisionSet");
                }
                return _CompanyDivisionSet;
            }
        }
    
        /// <summary>
        /// DeleteObject through this set only marks a tracked entity Deleted; the row is removed at
        /// the next SaveChanges.
        /// </summary>
        private ObjectSet<CompanyDivisionSalesTax> _CompanyDivisionSalesTaxSet;
        public ObjectSet<CompanyDivisionSalesTax> CompanyDivisionSalesTaxSet
        {
            get
            {
                if ((_CompanyDivisionSalesTaxSet == null))
                {
                    _CompanyDivisionSalesTaxSet = base.CreateObjectSet<CompanyDivisionSalesTax>("CompanyDivisionSalesTaxSet");
                }
                return _CompanyDivisionSalesTaxSet;
            }
        }
    
        /// <summary>
        /// Same lazy getter; the set name string and the element type must both agree with the
        /// model.
        /// </summary>
        private ObjectSet<ContactPerson> _ContactPersonSet;
        public ObjectSet<ContactPerson> ContactPersonSet
        {
            get
            {
                if ((_ContactPersonSet == null))
                {
                    _ContactPersonSet = base.CreateObjectSet<ContactPerson>("ContactPersonSet");
                }
                return _ContactPersonSet;
            }
        }
    
        /// <summary>
        /// Same pattern as the sets above: built once per context on first read.
        /// </summary>
        private ObjectSet<Warehouse> _WarehouseSet;
        public ObjectSet<Warehouse> WarehouseSet
        {
            get
            {
                if ((_WarehouseSet == null))
                {
                    _WarehouseSet = base.CreateObjectSet<Warehouse>("WarehouseSet");
                }
                return _WarehouseSet;
            }
        }
    
        /// <summary>
        /// Cache for the ProductAccounting set; unlike its neighbours, the field and property carry
        /// no Set suffix.
        /// </summary>
        private ObjectSet<ProductAccounting> _ProductAccounting;
        public ObjectSet<ProductAccounting> ProductAccounting
        {
            get
            {
                if ((_ProductAccounting == null))
                {
                    // The entity set name passed here is ProductAccounting, without the Set suffix
                    // the other sets use. It must still equal the name in the model, so renaming
                    // either the string or the model's set alone makes CreateObjectSet throw.
                    _ProductAccounting = base.CreateObjectSet<ProductAccounting>("ProductAccounting");
                }
                return _ProductAccounting;
            }
        }
    
        /// <summary>
        /// Last of the exposed set properties; it uses the same once-per-context creation as the
        /// others.
        /// </summary>
        private ObjectSet<ProductAccountTax> _ProductAccountTaxSet;
        public ObjectSet<ProductAccountTax> ProductAccountTaxSet
        {
            get
            {
                if ((_ProductAccountTaxSet == null))
                {
                    _ProductAccountTaxSet = base.CreateObjectSet<ProductAccountTax>("ProductAccountTaxSet");
                }
                return _ProductAccountTaxSet;
            }
        }
    
        /// <summary>
        /// From here to the end, each field is typed to the ObjectSet of one more entity in the
        /// model and keeps the leading-underscore naming of the fields above; the element type, not
        /// the field name, says which entity a field holds.
        /// </summary>
        private ObjectSet<Product> _ProductSet;
        private ObjectSet<OrderDetail> _OrderDetailSet;
        private ObjectSet<OrderDetailSerialNo> _OrderDetailSerialNoSet;
        private ObjectSet<Order> _OrderSet;
        private ObjectSet<ShippingMethod> _ShippingMethodSet;
        private ObjectSet<InvoiceDeduction> _InvoiceDeductionSet;
        private ObjectSet<InvoiceDetail> _InvoiceDetailSet;
        private ObjectSet<InvoiceDetailSerialNo> _InvoiceDetailSerialNoSet;
        private ObjectSet<Invoice> _InvoiceSet;
        private ObjectSet<InvoiceTradeIn> _InvoiceTradeInSet;
        private ObjectSet<ContactShippingAddress> _ContactShippingAddressSet;
        private ObjectSet<PaymentDetail> _PaymentDetailSet;
        private ObjectSet<Payment> _PaymentSet;
        private ObjectSet<PaymentTerm> _PaymentTermSet;
        private ObjectSet<PaymentTypeAccount> _PaymentTypeAccountSet;
        private ObjectSet<PaymentType> _PaymentTypeSet;
        private ObjectSet<CompanyDivisionEmployee> _CompanyDivisionEmployeeSet;
        private ObjectSet<Employee> _EmployeeSet;
        private ObjectSet<SecurityProfileDetail> _SecurityProfileDetailSet;
        private ObjectSet<SecurityProfile> _SecurityProfileSet;
        private ObjectSet<EmailFolder> _EmailFolderSet;
        private ObjectSet<WebAccessType> _WebAccessTypeSet;
        private ObjectSet<Role> _RoleSet;
        private ObjectSet<CompanyDivisionWebSiteLanguage> _CompanyDivisionWebSiteLanguageSet;
        private ObjectSet<CompanyDivisionWebSite> _CompanyDivisionWebSiteSet;
        private ObjectSet<PriceListRevisionDetail> _PriceListRevisionDetailSet;
        private ObjectSet<PriceListRevision> _PriceListRevisionSet;
        private ObjectSet<PriceList> _PriceListSet;
        /// <summary>
        /// Holds the Inventory set. Like _ProductAccounting, its name has no Set suffix.
        /// </summary>
        private ObjectSet<Inventory> _Inventory;
        private ObjectSet<InventoryItem> _InventoryItemSet;
        private ObjectSet<Category> _CategorySet;
        private ObjectSet<CategoryLocalized> _CategoryLocalizedSet;
        private ObjectSet<CommunicationLocation> _CommunicationLocationSet;
        private ObjectSet<Communication> _CommunicationSet;
        private ObjectSet<CommunicationLocalized> _CommunicationLocalizedSet;
        private ObjectSet<CompanyDivisionWebSiteURL> _CompanyDivisionWebSiteURLSet;
        private ObjectSet<ContactInteraction> _ContactInteractionSet;
        private ObjectSet<ContactPersonCommunication> _ContactPersonCommunicationSet;
        private ObjectSet<CompanyDivisionWebSitePageLanguageInfo> _CompanyDivisionWebSitePageLanguageInfo;
        private ObjectSet<CompanyDivisionWebSitePage> _CompanyDivisionWebSitePageSet;
        private ObjectSet<CompanyDivisionWebSitePageText> _CompanyDivisionWebSitePageText;
        private ObjectSet<CompanyDivisionWebSitePageTemplateKey> _CompanyDivisionWebSitePageTemplateKeySet;
        private ObjectSet<CompanyDivisionWebSitePageTemplate> _CompanyDivisionWebSitePageTemplateSet;
        private ObjectSet<DocumentLocalAccess> _DocumentLocalAccess;
        private ObjectSet<Document> _DocumentSet;
        private ObjectSet<DocumentWebAccess> _DocumentWebAccess;
        private ObjectSet<KnowledgeBaseArticle> _KnowledgeBaseArticleSet;
        private ObjectSet<KnowledgeBaseCategory> _KnowledgeBaseCategorySet;
        private ObjectSet<KnowledgeBaseImage> _KnowledgeBaseImageSet;
        private ObjectSet<KnowledgeBaseLocalizedImages> _KnowledgeBaseLocalizedImages;
        private ObjectSet<KnowledgeBaseProducts> _KnowledgeBaseProducts;
        private ObjectSet<KnowledgeBaseRelatedArticle> _KnowledgeBaseRelatedArticleSet;
        private ObjectSet<KnowledgeBaseSecurityProfile> _KnowledgeBaseSecurityProfileSet;
        private ObjectSet<KnowledgeBaseWebAccess> _KnowledgeBaseWebAccess;
        private ObjectSet<PressReleaseImages> _PressReleaseImages;
        private ObjectSet<PressReleaseLocalized> _PressReleaseLocalized;
        private ObjectSet<PressReleaseLocalizedImage> _PressReleaseLocalizedImageSet;
        private ObjectSet<PressReleaseRelated> _PressReleaseRelated;
        private ObjectSet<PressReleaseRelatedProducts> _PressReleaseRelatedProducts;
        private ObjectSet<PressRelease> _PressReleaseSet;
        private ObjectSet<PressReleaseTemplates> _PressReleaseTemplates;
        private ObjectSet<PressReleaseUserTypes> _PressReleaseUserTypes;
        private ObjectSet<PressReleaseWebAccess> _PressReleaseWebAccess;
        private ObjectSet<ProductPhoto> _ProductPhotoSet;
        private ObjectSet<ProductSpecification> _ProductSpecificationSet;
        private ObjectSet<SpecificationDetail> _SpecificationDetailSet;
        private ObjectSet<SpecificationDetailLocalization> _SpecificationDetailLocalizationSet;
        private ObjectSet<Specification> _SpecificationSet;
        private ObjectSet<SpecificationLocalization> _SpecificationLocalizationSet;
        /// <summary>
        /// Element type is ProductWebSite although the field name reads
        /// ProductCompanyDivisionWebSiteSet; look for this set by its type.
        /// </summary>
        private ObjectSet<ProductWebSite> _ProductCompanyDivisionWebSiteSet;
        private ObjectSet<ProductCustomPage> _ProductCustomPageSet;
        private ObjectSet<ProductCustomPageLocalization> _ProductCustomPageLocalizationSet;
        private ObjectSet<ProductAccessory> _ProductAccessorySet;
        private ObjectSet<ProductReview> _ProductReviewSet;
        private ObjectSet<ProductWebAccess> _ProductWebAccess;
        private ObjectSet<LocationData> _LocationData;
        private ObjectSet<RFQDetail> _RFQDetailSet;
        private ObjectSet<RFQ> _RFQSet;
        private ObjectSet<ShippingService> _ShippingServiceSet;
        private ObjectSet<ShippingServiceSetting> _ShippingServiceSettingSet;
        private ObjectSet<ProductDepartment> _ProductDepartmentSet;
        private ObjectSet<ProductGroup> _ProductGroupSet;
        private ObjectSet<InventoryLocation> _InventoryLocationSet;
        private ObjectSet<Email> _Email;
        private ObjectSet<EmailAddress> _EmailAddressSet;
        private ObjectSet<EmailAttachment> _EmailAttachmentSet;
        private ObjectSet<ShipmentManifest> _ShipmentManifest;
        private ObjectSet<Shipment> _ShipmentSet;
        private ObjectSet<InventoryItemSerialNo> _InventoryItemSerialNoSet;
        private ObjectSet<ForumPost> _ForumPostSet;
        private ObjectSet<Forum> _ForumSet;
        private ObjectSet<IncidentStatus> _IncidentStatusSet;
        private ObjectSet<ContactInteractionConversation> _ContactInteractionConversationSet;
        private ObjectSet<CouponContact> _CouponContactSet;
        private ObjectSet<CouponProduct> _CouponProductSet;
        private ObjectSet<Coupon> _CouponSet;
        private ObjectSet<ProductUnitOfMeasure> _ProductUnitOfMeasureSet;
        private ObjectSet<ProductLocalized> _ProductLocalizedSet;
        private ObjectSet<ProductLocalizedPhoto> _ProductLocalizedPhotoSet;
        private ObjectSet<ProductLocalizedSpecification> _ProductLocalizedSpecificationSet;
        private ObjectSet<ContactProduct> _ContactProductSet;
        /// <summary>
        /// JournalEntry and JournalEntryDetail sit next to each other here, the same way the header
        /// and detail sets are paired elsewhere in this block, for example Order and OrderDetail or
        /// Bill and BillDetail.
        /// </summary>
        private ObjectSet<JournalEntry> _JournalEntrySet;
        private ObjectSet<JournalEntryDetail> _JournalEntryDetailSet;
        private ObjectSet<CompanyDivisionSalesTaxReport> _CompanyDivisionSalesTaxReportSet;
        private ObjectSet<BillDetail> _BillDetailSet;
        private ObjectSet<Bill> _BillSet;
        private ObjectSet<ProductSupplier> _ProductSupplierSet;
        private ObjectSet<ProductValuation> _ProductValuationSet;
        private ObjectSet<ScreenLayout> _ScreenLayoutSet;
        private ObjectSet<CompanyExchangeRate> _CompanyExchangeRateSet;
        /// <summary>
        /// From this field on, most names use the plural of the entity type instead of a Set
        /// suffix, for example _CreditMemoes for CreditMemo and _Histories for History.
        /// </summary>
        private ObjectSet<KnowledgeBaseLocalized> _KnowledgeBaseLocalizeds;
        private ObjectSet<ProductAssemblyItem> _ProductAssemblyItems;
        private ObjectSet<CustomDataField> _CustomDataFields;
        private ObjectSet<CustomDataListValue> _CustomDataListValues;
        private ObjectSet<History> _Histories;
        private ObjectSet<CreditMemoDetail> _CreditMemoDetails;
        private ObjectSet<CreditMemo> _CreditMemoes;
        private ObjectSet<AppointmentAttendee> _AppointmentAttendees;
        private ObjectSet<AppointmentGuest> _AppointmentGuests;
        private ObjectSet<Appointment> _Appointments;
        private ObjectSet<ScheduleHoliday> _ScheduleHolidays;
        private ObjectSet<ScheduleSpecialDay> _ScheduleSpecialDays;
        private ObjectSet<Schedule> _Schedules;
        private ObjectSet<EmployeeViewableSchedule> _EmployeeViewableSchedules;
        private ObjectSet<ProductCustomPageWebAccessType> _ProductCustomPageWebAccessTypes;
        private ObjectSet<ProductBarCode> _ProductBarCodes;
        private ObjectSet<CompanyDivisionTaxTable> _CompanyDivisionTaxTables;
        private ObjectSet<PurchaseOrderDetail> _PurchaseOrderDetails;
        private ObjectSet<PurchaseOrder> _PurchaseOrders;
        private ObjectSet<EmployeeTime> _EmployeeTimes;
        private ObjectSet<ProductSupplierDiscount> _ProductSupplierDiscounts;
        private ObjectSet<ProductLocalizedDocument> _ProductLocalizedDocuments;
        private ObjectSet<ProductLocalizedPackage> _ProductLocalizedPackages;
        private ObjectSet<ProductLocalizedAccessory> _ProductLocalizedAccessories;
        private ObjectSet<ContactCustomData> _ContactCustomDatas;
        private ObjectSet<TaxService> _TaxServices;
        private ObjectSet<TaxServiceSetting> _TaxServiceSettings;
        private ObjectSet<StockCountDetail> _StockCountDetails;
        private ObjectSet<StockCount> _StockCounts;
        private ObjectSet<ProjectDetail> _ProjectDetails;
        private ObjectSet<ProjectContact> _ProjectContacts;
        /// <summary>
        /// Holds ProjectChatLog entities; the name _ProjectMemos does not name the element type.
        /// </summary>
        private ObjectSet<ProjectChatLog> _ProjectMemos;
        private ObjectSet<ProjectProduct> _ProjectProducts;
        private ObjectSet<Project> _Projects;
        private ObjectSet<ProjectEmployee> _ProjectEmployees;
        private ObjectSet<ScheduleAvailability> _ScheduleAvailabilities;
        private ObjectSet<CompanyDivisionWebSiteRedirect> _CompanyDivisionWebSiteRedirects;
        private ObjectSet<DistributionListDetail> _DistributionListDetails;
        private ObjectSet<DistributionList> _DistributionLists;
        private ObjectSet<EmailAccount> _EmailAccounts;
        private ObjectSet<ContactStatus> _ContactStatuses;
        private ObjectSet<TaskContact> _TaskContacts;
        /// <summary>
        /// Holds TaskChat entities; the name _TaskMemos does not name the element type.
        /// </summary>
        private ObjectSet<TaskChat> _TaskMemos;
        /// <summary>
        /// Task binds to a type of that name in Evolution.API or an enclosing namespace, since
        /// System.Threading.Tasks is not imported here; types in the namespace chain take
        /// precedence over ones brought in by using directives.
        /// </summary>
        private ObjectSet<Task> _Tasks;
        private ObjectSet<TaskEmployee> _TaskEmployees;
        private ObjectSet<Reminder> _Reminders;
        private ObjectSet<Opportunity> _Opportunities;
        private ObjectSet<OpportunityPerson> _OpportunityPersons;
        private ObjectSet<OpportunityRevisionDetail> _OpportunityRevisionDetails;
        private ObjectSet<OpportunityRevision> _OpportunityRevisions;
        /// <summary>
        /// Element type is OpportunityStage; the field name _OpertunityStatuses stands as written
        /// and does not name that type.
        /// </summary>
        private ObjectSet<OpportunityStage> _OpertunityStatuses;
        private ObjectSet<ContactTaxExemption> _ContactTaxExemptions;
        private ObjectSet<ContactTaxNumber> _ContactTaxNumbers;
        private ObjectSet<InventoryTransferDetail> _InventoryTransferDetails;
        private ObjectSet<InventoryTransfer> _InventoryTransfers;
        private ObjectSet<Channel> _Channels;
        private ObjectSet<ChannelSetting> _ChannelSettings;
        private ObjectSet<ChannelShippingMap> _ChannelShippingMaps;
        private ObjectSet<ChannelPaymentMap> _ChannelPaymentMaps;
        private ObjectSet<ChannelLog> _ChannelLogs;
        private ObjectSet<ChannelProduct> _ChannelProducts;
        private ObjectSet<ChannelProductSetting> _ChannelProductSettings;
        private ObjectSet<ContactNote> _ContactNotes;
        private ObjectSet<InvoiceCoupon> _InvoiceCoupons;
        private ObjectSet<OrderCoupon> _OrderCoupons;
        private ObjectSet<QuoteCoupon> _QuoteCoupons;
        private ObjectSet<Source> _Sources;
        private ObjectSet<ChannelTaxMap> _ChannelTaxMaps;
        private ObjectSet<PaymentService> _PaymentServices;
        private ObjectSet<PaymentServiceSetting> _PaymentServiceSettings;
        private ObjectSet<EmployeeContractInsurance> _EmployeeContractInsurances;
        private ObjectSet<EmployeeContractDeduction> _EmployeeContractDeductions;
        private ObjectSet<EmployeeContract> _EmployeeContracts;
        private ObjectSet<EmployeeContractTicket> _EmployeeContractTickets;
        private ObjectSet<BankBranch> _BankBranches;
        private ObjectSet<Bank> _Banks;
        private ObjectSet<ContactProductCustomData> _ContactProductCustomDatas;
        private ObjectSet<POSTable> _POSTables;
        private ObjectSet<POSTableSeat> _POSTableSeats;
        private ObjectSet<POSWorkstation> _POSWorkstations;
        private ObjectSet<ShippingMethodBillingTable> _ShippingMethodBillingTables;
        private ObjectSet<EmployeeContractCommissionScope> _EmployeeContractCommissionScopes;
        private ObjectSet<EmployeeContractCommissionScopeScale> _EmployeeContractCommissionScopeScales;
        private ObjectSet<AddressType> _AddressTypes;
        private ObjectSet<Territory> _Territories;
        private ObjectSet<EmailDisplay> _EmailDisplays;
        private ObjectSet<TaskDisplay> _TaskDisplays;
        private ObjectSet<ContactInteractionEmployeeInfo> _ContactInteractionEmployeeInfoes;
        private ObjectSet<CollaborationDisplay> _CollaborationDisplays;
        private ObjectSet<FreightTerm> _FreightTerms;
        private ObjectSet<Industry> _Industries;
        private ObjectSet<Probability> _Probabilities;
        private ObjectSet<EnquiryMethod> _EnquiryMethods;
        private ObjectSet<ContactPersonSecondaryRole> _ContactPersonSecondaryRoles;
        private ObjectSet<WebStatistic> _WebStatistics;
        private ObjectSet<ContactPersonProductOnLoan> _ContactPersonProductOnLoans;
        private ObjectSet<EmployeeProductOnLoan> _EmployeeProductOnLoans;
        private ObjectSet<ContactPersonCustomData> _ContactPersonCustomDatas;
        private ObjectSet<EmployeeTimeProjection> _EmployeeTimeProjections;
        private ObjectSet<ChannelPricingMap> _ChannelPricingMaps;
        private ObjectSet<EmailAccountSignatureImages> _EmailAccountSignatureImages;
        private ObjectSet<EmployeePersonnelFile> _EmployeePersonnelFiles;
        private ObjectSet<EmployeePhoto> _EmployeePhotoes;
        private ObjectSet<CompanyDivisionDepartment> _CompanyDivisionDepartments;
        private ObjectSet<Nationality> _Nationalities;
        private ObjectSet<PlacesOfStudy> _PlacesOfStudies;
        private ObjectSet<Religion> _Religions;
        private ObjectSet<EmployeeWarehouse> _EmployeeWarehouses;
        private ObjectSet<ShippingCustomPackaging> _ShippingCustomPackagings;
        private ObjectSet<ShipmentPackageContent> _ShipmentPackageContents;
        private ObjectSet<ShipmentPackage> _ShipmentPackages;
        private ObjectSet<KnowledgeBaseTemplate> _KnowledgeBaseTemplates;
        /// <summary>
        /// With using System in scope, Attribute binds to a type of that name in Evolution.API or
        /// an enclosing namespace if one exists, because those take precedence over imported types;
        /// otherwise it would bind to System.Attribute.
        /// </summary>
        private ObjectSet<Attribute> _Attributes;
        private ObjectSet<AttributeValue> _AttributeValues;
        private ObjectSet<EmployeeAttribute> _EmployeeAttributes;
        private ObjectSet<EmployeeRelationship> _EmployeeRelationships;
        private ObjectSet<EmployeeQualification> _EmployeeQualifications;
        private ObjectSet<EmployeePassword> _EmployeePasswords;
        private ObjectSet<CompanyDivisionWebSitePaymentTypeOverride> _CompanyDivisionWebSitePaymentTypeOverrides;
        private ObjectSet<ProjectTemplateDetail> _ProjectTemplateDetails;
        private ObjectSet<ProjectTemplateContactPerson> _ProjectTemplateContactPersons;
        private ObjectSet<ProjectTemplateProduct> _ProjectTemplateProducts;
        private ObjectSet<ProjectTemplate> _ProjectTemplates;
        private ObjectSet<ProjectTemplateEmployee> _ProjectTemplateEmployees;
        private ObjectSet<EventContactPerson> _EventContactPersons;
        /// <summary>
        /// Event, EventEmployee, EventContactPerson and EventSchedule are separate entity types,
        /// each with its own set field.
        /// </summary>
        private ObjectSet<Event> _Events;
        private ObjectSet<EventEmployee> _EventEmployees;
        private ObjectSet<EventSchedule> _EventSchedules;
        private ObjectSet<BudgetItem> _BudgetItems;
        private ObjectSet<Expense> _Expenses;
        private ObjectSet<ProjectCustomData> _ProjectCustomDatas;
        private ObjectSet<EmailTemplate> _EmailTemplates;
        private ObjectSet<CompanyDivisionAccountingPeriod> _CompanyDivisionAccountingPeriods;
        private ObjectSet<ARTransactionTemplateDetail> _ARTransactionTemplateDetails;
        private ObjectSet<ARTransactionTemplate> _ARTransactionTemplates;
        private ObjectSet<CompanyDivisionWebSiteLog> _CompanyDivisionWebSiteLogs;
        private ObjectSet<ContactPaymentProfile> _ContactPaymentProfiles;
        private ObjectSet<LocationDataIP> _LocationDataIPs;
        private ObjectSet<RecurringInvoiceRunDetail> _RecurringInvoiceRunDetails;
        private ObjectSet<RecurringInvoiceRun> _RecurringInvoiceRuns;
        private ObjectSet<CustomReport> _CustomReports;
        private ObjectSet<ChannelShippingMapAlternate> _ChannelShippingMapAlternates;
        private ObjectSet<AffiliateMatrix> _AffiliateMatrices;
        private ObjectSet<AffiliateMatrixProduct> _AffiliateMatrixProducts;
        private ObjectSet<ProductPackaging> _ProductPackagings;
        private ObjectSet<ContactAssignedEmployee> _ContactAssignedEmployees;
        private ObjectSet<InventoryAdjustmentDetail> _InventoryAdjustmentDetails;
        private ObjectSet<InventoryAdjustment> _InventoryAdjustments;
        private ObjectSet<TaskCheckList> _TaskCheckLists;
        private ObjectSet<RecurringOrderRunDetail> _RecurringOrderRunDetails;
        private ObjectSet<RecurringOrderRun> _RecurringOrderRuns;
        private ObjectSet<YearEnd> _YearEnds;
        private ObjectSet<TerritoryPostalCode> _TerritoryPostalCodes;
        private ObjectSet<ShipmentManifestInventoryLocation> _ShipmentManifestInventoryLocations;
        private ObjectSet<RecurringInvoiceRunLog> _RecurringInvoiceRunLogs;
        private ObjectSet<RecurringOrderRunLog> _RecurringOrderRunLogs;
        /// <summary>
        /// Last set field. Each entity set exposed as a property above pairs a field like this one
        /// with a null-check-then-CreateObjectSet getter that passes the model's exact set name.
        /// </summary>
        private ObjectSet<CompanyDivisionImportExportMapping> _CompanyDivisionImportExportMappings;

        #endregion
    }
}
