/*
 * Gives the context one typed entry point per entity set of its model, each created the first time
 * it is read and reused after that. Every getter reads its own backing field. When that field is
 * null, the getter calls ObjectContext.CreateObjectSet with the element type and an entity set
 * name string, stores the result, and returns it, so later reads on the same context skip the
 * call. All returned sets share the context's change tracking, so adds, attaches and deletes made
 * through different properties are saved together by one SaveChanges on that context. No call
 * order is needed beyond the context having its model metadata available before the first property
 * read.
 */
using System.Data.Objects;

namespace Evolution.API {
    public partial class CallatorContainer : ObjectContext {
        /// <summary>
        /// Stays null until ProductLocalizedSet is first read. Code inside this class should go
        /// through the property rather than the field, or it may see null.
        /// </summary>
        /// <summary>
        /// CreateObjectSet resolves the string against the entity container of the loaded model. If
        /// no entity set by that name exists for the given type, the first read of the property
        /// throws. A rename in the model must be matched in this string.
        /// </summary>
        public ObjectSet<ProductLocalized> ProductLocalizedSet
        {
            // On the first read the field is null, so the right side of ?? runs: the assignment
            // stores the new set and its value is returned. On the second read the field is
            // non-null and comes back without another CreateObjectSet call. Because the assignment
            // sits inside the expression, creating and caching happen in one step with no separate
            // null check.
            get { return _ProductLocalizedSet ?? (_ProductLocalizedSet = CreateObjectSet<ProductLocalized>("ProductLocalizedSet")); }
        }

        /// <summary>
        /// As in every property here, the set name has no container prefix. CreateObjectSet
        /// therefore resolves it in the container named by DefaultContainerName, and the first read
        /// fails if that name is not set on the context.
        /// </summary>
        public ObjectSet<ProductLocalizedPhoto> ProductLocalizedPhotoSet
        {
            // Creating the ObjectSet sends nothing to the database. A query runs only when the
            // set, or a query composed on it, is enumerated or executed.
            get { return _ProductLocalizedPhotoSet ?? (_ProductLocalizedPhotoSet = CreateObjectSet<ProductLocalizedPhoto>("ProductLocalizedPhotoSet")); }
        }

        public ObjectSet<ProductLocalizedSpecification> ProductLocalizedSpecificationSet
        {
            // ObjectSet derives from ObjectQuery, so a setting changed on the returned instance,
            // such as MergeOption, stays on the cached object. It then applies to every later read
            // of this property on the same context.
            get { return _ProductLocalizedSpecificationSet ?? (_ProductLocalizedSpecificationSet = CreateObjectSet<ProductLocalizedSpecification>("ProductLocalizedSpecificationSet")); }
        }

        public ObjectSet<ContactProduct> ContactProductSet
        {
            // Operators such as Where or Include return new query objects and leave the cached set
            // unchanged. Composing a query on this property therefore never alters what the next
            // caller of the getter receives.
            get { return _ContactProductSet ?? (_ContactProductSet = CreateObjectSet<ContactProduct>("ContactProductSet")); }
        }

        public ObjectSet<JournalEntry> JournalEntrySet
        {
            // With the default AppendOnly merge option, rows whose keys are already tracked by the
            // context keep their tracked values when queried again. A second query through this
            // set does not overwrite in-memory edits made since the first load.
            get { return _JournalEntrySet ?? (_JournalEntrySet = CreateObjectSet<JournalEntry>("JournalEntrySet")); }
        }

        public ObjectSet<JournalEntryDetail> JournalEntryDetailSet
        {
            // The caching is per context instance. A new CallatorContainer starts with every
            // backing field null and creates each of its sets again on first read.
            get { return _JournalEntryDetailSet ?? (_JournalEntryDetailSet = CreateObjectSet<JournalEntryDetail>("JournalEntryDetailSet")); }
        }

        public ObjectSet<CompanyDivisionSalesTaxReport> CompanyDivisionSalesTaxReportSet
        {
            // The string is the model's entity set name, not the CLR type name. Here both follow
            // the pattern of type name plus Set, but only the set name decides the lookup, and the
            // set's element type must match the generic argument.
            get { return _CompanyDivisionSalesTaxReportSet ?? (_CompanyDivisionSalesTaxReportSet = CreateObjectSet<CompanyDivisionSalesTaxReport>("CompanyDivisionSalesTaxReportSet")); }
        }

        public ObjectSet<BillDetail> BillDetailSet
        {
            // AddObject on this set puts the entity into the shared context in the Added state. No
            // insert reaches the database until SaveChanges is called on the context.
            get { return _BillDetailSet ?? (_BillDetailSet = CreateObjectSet<BillDetail>("BillDetailSet")); }
        }

        public ObjectSet<Bill> BillSet
        {
            // Attach on this set adds an existing entity to the context in the Unchanged state.
            // Only changes made after attaching are sent by the next SaveChanges.
            get { return _BillSet ?? (_BillSet = CreateObjectSet<Bill>("BillSet")); }
        }

        public ObjectSet<ProductSupplier> ProductSupplierSet
        {
            // DeleteObject on this set marks a tracked entity as Deleted. The row is removed only
            // when SaveChanges runs on the context that owns this cached set.
            get { return _ProductSupplierSet ?? (_ProductSupplierSet = CreateObjectSet<ProductSupplier>("ProductSupplierSet")); }
        }

        public ObjectSet<ProductValuation> ProductValuationSet
        {
            // Each enumeration of the set executes a new query. Enumerating this property twice
            // costs two round trips, although tracked entities are resolved to the same objects.
            get { return _ProductValuationSet ?? (_ProductValuationSet = CreateObjectSet<ProductValuation>("ProductValuationSet")); }
        }

        public ObjectSet<ScreenLayout> ScreenLayoutSet
        {
            // ApplyCurrentValues on this set copies scalar values from a detached object onto the
            // tracked entity with the same key. It throws if no entity with that key is tracked by
            // the context.
            get { return _ScreenLayoutSet ?? (_ScreenLayoutSet = CreateObjectSet<ScreenLayout>("ScreenLayoutSet")); }
        }

        public ObjectSet<CompanyExchangeRate> CompanyExchangeRateSet
        {
            // CreateObject on this set builds a new instance of the element type without adding it
            // to the context. AddObject or Attach is still needed before SaveChanges sees it.
            get { return _CompanyExchangeRateSet ?? (_CompanyExchangeRateSet = CreateObjectSet<CompanyExchangeRate>("CompanyExchangeRateSet")); }
        }

        public ObjectSet<KnowledgeBaseLocalized> KnowledgeBaseLocalizeds
        {
            // From here on the set names drop the Set suffix and use plural forms. The lookup uses
            // only the string, so it must match the model's spelling exactly, while renaming the
            // property alone leaves the lookup unaffected.
            get { return _KnowledgeBaseLocalizeds ?? (_KnowledgeBaseLocalizeds = CreateObjectSet<KnowledgeBaseLocalized>("KnowledgeBaseLocalizeds")); }
        }

        public ObjectSet<ProductAssemblyItem> ProductAssemblyItems
        {
            get { return _ProductAssemblyItems ?? (_ProductAssemblyItems = CreateObjectSet<ProductAssemblyItem>("ProductAssemblyItems")); }
        }

        public ObjectSet<CustomDataField> CustomDataFields
        {
            get { return _CustomDataFields ?? (_CustomDataFields = CreateObjectSet<CustomDataField>("CustomDataFields")); }
        }

        public ObjectSet<CustomDataListValue> CustomDataListValues
        {
            // The EntitySet property of the returned set exposes the model metadata that
            // CreateObjectSet resolved from this name, including the container it came from.
            get { return _CustomDataListValues ?? (_CustomDataListValues = CreateObjectSet<CustomDataListValue>("CustomDataListValues")); }
        }

        public ObjectSet<History> Histories
        {
            get { return _Histories ?? (_Histories = CreateObjectSet<History>("Histories")); }
        }

        public ObjectSet<CreditMemoDetail> CreditMemoDetails
        {
            get { return _CreditMemoDetails ?? (_CreditMemoDetails = CreateObjectSet<CreditMemoDetail>("CreditMemoDetails")); }
        }

        public ObjectSet<CreditMemo> CreditMemoes
        {
            // The lookup uses the spelling CreditMemoes as given. Changing this string requires a
            // set of that exact name in the model, or the first read of the property throws.
            get { return _CreditMemoes ?? (_CreditMemoes = CreateObjectSet<CreditMemo>("CreditMemoes")); }
        }

        public ObjectSet<AppointmentAttendee> AppointmentAttendees
        {
            get { return _AppointmentAttendees ?? (_AppointmentAttendees = CreateObjectSet<AppointmentAttendee>("AppointmentAttendees")); }
        }

        public ObjectSet<AppointmentGuest> AppointmentGuests
        {
            get { return _AppointmentGuests ?? (_AppointmentGuests = CreateObjectSet<AppointmentGuest>("AppointmentGuests")); }
        }

        public ObjectSet<Appointment> Appointments
        {
            // Detach on this set stops the context tracking an entity. Changes made to that object
            // afterwards are ignored by SaveChanges until it is attached again.
            get { return _Appointments ?? (_Appointments = CreateObjectSet<Appointment>("Appointments")); }
        }

        public ObjectSet<ScheduleHoliday> ScheduleHolidays
        {
            get { return _ScheduleHolidays ?? (_ScheduleHolidays = CreateObjectSet<ScheduleHoliday>("ScheduleHolidays")); }
        }

        public ObjectSet<ScheduleSpecialDay> ScheduleSpecialDays
        {
            get { return _ScheduleSpecialDays ?? (_ScheduleSpecialDays = CreateObjectSet<ScheduleSpecialDay>("ScheduleSpecialDays")); }
        }

        public ObjectSet<Schedule> Schedules
        {
            get { return _Schedules ?? (_Schedules = CreateObjectSet<Schedule>("Schedules")); }
        }

        public ObjectSet<EmployeeViewableSchedule> EmployeeViewableSchedules
        {
            get { return _EmployeeViewableSchedules ?? (_EmployeeViewableSchedules = CreateObjectSet<EmployeeViewableSchedule>("EmployeeViewableSchedules")); }
        }

        public ObjectSet<ProductCustomPageWebAccessType> ProductCustomPageWebAccessTypes
        {
            get { return _ProductCustomPageWebAccessTypes ?? (_ProductCustomPageWebAccessTypes = CreateObjectSet<ProductCustomPageWebAccessType>("ProductCustomPageWebAccessTypes")); }
        }

        public ObjectSet<ProductBarCode> ProductBarCodes
        {
            // Because the set is cached, references held by callers stay valid across later reads
            // of this property on the same context. They all point to the one instance stored in
            // the backing field.
            get { return _ProductBarCodes ?? (_ProductBarCodes = CreateObjectSet<ProductBarCode>("ProductBarCodes")); }
        }

        public ObjectSet<CompanyDivisionTaxTable> CompanyDivisionTaxTables
        {
            get { return _CompanyDivisionTaxTables ?? (_CompanyDivisionTaxTables = CreateObjectSet<CompanyDivisionTaxTable>("CompanyDivisionTaxTables")); }
        }

        public ObjectSet<PurchaseOrderDetail> PurchaseOrderDetails
        {
            get { return _PurchaseOrderDetails ?? (_PurchaseOrderDetails = CreateObjectSet<PurchaseOrderDetail>("PurchaseOrderDetails")); }
        }

        public ObjectSet<PurchaseOrder> PurchaseOrders
        {
            get { return _PurchaseOrders ?? (_PurchaseOrders = CreateObjectSet<PurchaseOrder>("PurchaseOrders")); }
        }

        public ObjectSet<EmployeeTime> EmployeeTimes
        {
            get { return _EmployeeTimes ?? (_EmployeeTimes = CreateObjectSet<EmployeeTime>("EmployeeTimes")); }
        }

        public ObjectSet<ProductSupplierDiscount> ProductSupplierDiscounts
        {
            get { return _ProductSupplierDiscounts ?? (_ProductSupplierDiscounts = CreateObjectSet<ProductSupplierDiscount>("ProductSupplierDiscounts")); }
        }

        public ObjectSet<ProductLocalizedDocument> ProductLocalizedDocuments
        {
            get { return _ProductLocalizedDocuments ?? (_ProductLocalizedDocuments = CreateObjectSet<ProductLocalizedDocument>("ProductLocalizedDocuments")); }
        }

        public ObjectSet<ProductLocalizedPackage> ProductLocalizedPackages
        {
            get { return _ProductLocalizedPackages ?? (_ProductLocalizedPackages = CreateObjectSet<ProductLocalizedPackage>("ProductLocalizedPackages")); }
        }

        public ObjectSet<ProductLocalizedAccessory> ProductLocalizedAccessories
        {
            get { return _ProductLocalizedAccessories ?? (_ProductLocalizedAccessories = CreateObjectSet<ProductLocalizedAccessory>("ProductLocalizedAccessories")); }
        }

        public ObjectSet<ContactCustomData> ContactCustomDatas
        {
            get { return _ContactCustomDatas ?? (_ContactCustomDatas = CreateObjectSet<ContactCustomData>("ContactCustomDatas")); }
        }

        public ObjectSet<TaxService> TaxServices
        {
            get { return _TaxServices ?? (_TaxServices = CreateObjectSet<TaxService>("TaxServices")); }
        }

        public ObjectSet<TaxServiceSetting> TaxServiceSettings
        {
            get { return _TaxServiceSettings ?? (_TaxServiceSettings = CreateObjectSet<TaxServiceSetting>("TaxServiceSettings")); }
        }

        public ObjectSet<StockCountDetail> StockCountDetails
        {
            get { return _StockCountDetails ?? (_StockCountDetails = CreateObjectSet<StockCountDetail>("StockCountDetails")); }
        }

        public ObjectSet<StockCount> StockCounts
        {
            get { return _StockCounts ?? (_StockCounts = CreateObjectSet<StockCount>("StockCounts")); }
        }

        public ObjectSet<ProjectDetail> ProjectDetails
        {
            get { return _ProjectDetails ?? (_ProjectDetails = CreateObjectSet<ProjectDetail>("ProjectDetails")); }
        }

        public ObjectSet<ProjectContact> ProjectContacts
        {
            get { return _ProjectContacts ?? (_ProjectContacts = CreateObjectSet<ProjectContact>("ProjectContacts")); }
        }

        public ObjectSet<ProjectChatLog> ProjectMemos
        {
            // Here the set name and the element type name differ. The lookup needs a set named
            // exactly ProjectMemos whose element type is ProjectChatLog, or CreateObjectSet throws
            // on first read.
            get { return _ProjectMemos ?? (_ProjectMemos = CreateObjectSet<ProjectChatLog>("ProjectMemos")); }
        }

        public ObjectSet<ProjectProduct> ProjectProducts
        {
            get { return _ProjectProducts ?? (_ProjectProducts = CreateObjectSet<ProjectProduct>("ProjectProducts")); }
        }

        public ObjectSet<Project> Projects
        {
            get { return _Projects ?? (_Projects = CreateObjectSet<Project>("Projects")); }
        }

        public ObjectSet<ProjectEmployee> ProjectEmployees
        {
            get { return _ProjectEmployees ?? (_ProjectEmployees = CreateObjectSet<ProjectEmployee>("ProjectEmployees")); }
        }

        public ObjectSet<ScheduleAvailability> ScheduleAvailabilities
        {
            get { return _ScheduleAvailabilities ?? (_ScheduleAvailabilities = CreateObjectSet<ScheduleAvailability>("ScheduleAvailabilities")); }
        }

        public ObjectSet<CompanyDivisionWebSiteRedirect> CompanyDivisionWebSiteRedirects
        {
            get { return _CompanyDivisionWebSiteRedirects ?? (_CompanyDivisionWebSiteRedirects = CreateObjectSet<CompanyDivisionWebSiteRedirect>("CompanyDivisionWebSiteRedirects")); }
        }

        public ObjectSet<DistributionListDetail> DistributionListDetails
        {
            get { return _DistributionListDetails ?? (_DistributionListDetails = CreateObjectSet<DistributionListDetail>("DistributionListDetails")); }
        }

        public ObjectSet<DistributionList> DistributionLists
        {
            get { return _DistributionLists ?? (_DistributionLists = CreateObjectSet<DistributionList>("DistributionLists")); }
        }

        public ObjectSet<EmailAccount> EmailAccounts
        {
            get { return _EmailAccounts ?? (_EmailAccounts = CreateObjectSet<EmailAccount>("EmailAccounts")); }
        }

        public ObjectSet<ContactStatus> ContactStatuses
        {
            get { return _ContactStatuses ?? (_ContactStatuses = CreateObjectSet<ContactStatus>("ContactStatuses")); }
        }

        public ObjectSet<TaskContact> TaskContacts
        {
            get { return _TaskContacts ?? (_TaskContacts = CreateObjectSet<TaskContact>("TaskContacts")); }
        }

        public ObjectSet<TaskChat> TaskMemos
        {
            // The same split applies here: the set is looked up as TaskMemos and must hold
            // TaskChat entities for the first read to succeed.
            get { return _TaskMemos ?? (_TaskMemos = CreateObjectSet<TaskChat>("TaskMemos")); }
        }

        public ObjectSet<Task> Tasks
        {
            get { return _Tasks ?? (_Tasks = CreateObjectSet<Task>("Tasks")); }
        }

        public ObjectSet<TaskEmployee> TaskEmployees
        {
            get { return _TaskEmployees ?? (_TaskEmployees = CreateObjectSet<TaskEmployee>("TaskEmployees")); }
        }

        public ObjectSet<Reminder> Reminders
        {
            get { return _Reminders ?? (_Reminders = CreateObjectSet<Reminder>("Reminders")); }
        }

        public ObjectSet<Opportunity> Opportunities
        {
            get { return _Opportunities ?? (_Opportunities = CreateObjectSet<Opportunity>("Opportunities")); }
        }

        public ObjectSet<OpportunityPerson> OpportunityPersons
        {
            get { return _OpportunityPersons ?? (_OpportunityPersons = CreateObjectSet<OpportunityPerson>("OpportunityPersons")); }
        }

        public ObjectSet<OpportunityRevisionDetail> OpportunityRevisionDetails
        {
            get { return _OpportunityRevisionDetails ?? (_OpportunityRevisionDetails = CreateObjectSet<OpportunityRevisionDetail>("OpportunityRevisionDetails")); }
        }

        public ObjectSet<OpportunityRevision> OpportunityRevisions
        {
            get { return _OpportunityRevisions ?? (_OpportunityRevisions = CreateObjectSet<OpportunityRevision>("OpportunityRevisions")); }
        }

        public ObjectSet<OpportunityStage> OpertunityStatuses
        {
            // The set name and the element type are matched separately. This lookup needs a set
            // spelled exactly OpertunityStatuses whose element type is OpportunityStage, so
            // correcting the spelling in the string alone would break the first read.
            get { return _OpertunityStatuses ?? (_OpertunityStatuses = CreateObjectSet<OpportunityStage>("OpertunityStatuses")); }
        }

        public ObjectSet<ContactTaxExemption> ContactTaxExemptions
        {
            get { return _ContactTaxExemptions ?? (_ContactTaxExemptions = CreateObjectSet<ContactTaxExemption>("ContactTaxExemptions")); }
        }

        public ObjectSet<ContactTaxNumber> ContactTaxNumbers
        {
            get { return _ContactTaxNumbers ?? (_ContactTaxNumbers = CreateObjectSet<ContactTaxNumber>("ContactTaxNumbers")); }
        }

        public ObjectSet<InventoryTransferDetail> InventoryTransferDetails
        {
            get { return _InventoryTransferDetails ?? (_InventoryTransferDetails = CreateObjectSet<InventoryTransferDetail>("InventoryTransferDetails")); }
        }

        public ObjectSet<InventoryTransfer> InventoryTransfers
        {
            get { return _InventoryTransfers ?? (_InventoryTransfers = CreateObjectSet<InventoryTransfer>("InventoryTransfers")); }
        }

        public ObjectSet<Channel> Channels
        {
            // Setting MergeOption to NoTracking on this cached set makes later queries through it
            // return entities the context does not track. Changes to them are then not saved
            // unless they are attached.
            get { return _Channels ?? (_Channels = CreateObjectSet<Channel>("Channels")); }
        }

        public ObjectSet<ChannelSetting> ChannelSettings
        {
            get { return _ChannelSettings ?? (_ChannelSettings = CreateObjectSet<ChannelSetting>("ChannelSettings")); }
        }

        public ObjectSet<ChannelShippingMap> ChannelShippingMaps
        {
            get { return _ChannelShippingMaps ?? (_ChannelShippingMaps = CreateObjectSet<ChannelShippingMap>("ChannelShippingMaps")); }
        }

        public ObjectSet<ChannelPaymentMap> ChannelPaymentMaps
        {
            get { return _ChannelPaymentMaps ?? (_ChannelPaymentMaps = CreateObjectSet<ChannelPaymentMap>("ChannelPaymentMaps")); }
        }

        public ObjectSet<ChannelLog> ChannelLogs
        {
            get { return _ChannelLogs ?? (_ChannelLogs = CreateObjectSet<ChannelLog>("ChannelLogs")); }
        }

        public ObjectSet<ChannelProduct> ChannelProducts
        {
            get { return _ChannelProducts ?? (_ChannelProducts = CreateObjectSet<ChannelProduct>("ChannelProducts")); }
        }

        public ObjectSet<ChannelProductSetting> ChannelProductSettings
        {
            get { return _ChannelProductSettings ?? (_ChannelProductSettings = CreateObjectSet<ChannelProductSetting>("ChannelProductSettings")); }
        }

        public ObjectSet<ContactNote> ContactNotes
        {
            get { return _ContactNotes ?? (_ContactNotes = CreateObjectSet<ContactNote>("ContactNotes")); }
        }

        public ObjectSet<InvoiceCoupon> InvoiceCoupons
        {
            get { return _InvoiceCoupons ?? (_InvoiceCoupons = CreateObjectSet<InvoiceCoupon>("InvoiceCoupons")); }
        }

        public ObjectSet<OrderCoupon> OrderCoupons
        {
            get { return _OrderCoupons ?? (_OrderCoupons = CreateObjectSet<OrderCoupon>("OrderCoupons")); }
        }

        public ObjectSet<QuoteCoupon> QuoteCoupons
        {
            get { return _QuoteCoupons ?? (_QuoteCoupons = CreateObjectSet<QuoteCoupon>("QuoteCoupons")); }
        }

        public ObjectSet<Source> Sources
        {
            // Entities loaded through this set carry navigation properties whose related rows come
            // from the other sets of the same context. Objects from different contexts are tracked
            // separately.
            get { return _Sources ?? (_Sources = CreateObjectSet<Source>("Sources")); }
        }

        public ObjectSet<ChannelTaxMap> ChannelTaxMaps
        {
            get { return _ChannelTaxMaps ?? (_ChannelTaxMaps = CreateObjectSet<ChannelTaxMap>("ChannelTaxMaps")); }
        }

        public ObjectSet<PaymentService> PaymentServices
        {
            get { return _PaymentServices ?? (_PaymentServices = CreateObjectSet<PaymentService>("PaymentServices")); }
        }

        public ObjectSet<PaymentServiceSetting> PaymentServiceSettings
        {
            get { return _PaymentServiceSettings ?? (_PaymentServiceSettings = CreateObjectSet<PaymentServiceSetting>("PaymentServiceSettings")); }
        }

        public ObjectSet<EmployeeContractInsurance> EmployeeContractInsurances
        {
            get { return _EmployeeContractInsurances ?? (_EmployeeContractInsurances = CreateObjectSet<EmployeeContractInsurance>("EmployeeContractInsurances")); }
        }

        public ObjectSet<EmployeeContractDeduction> EmployeeContractDeductions
        {
            get { return _EmployeeContractDeductions ?? (_EmployeeContractDeductions = CreateObjectSet<EmployeeContractDeduction>("EmployeeContractDeductions")); }
        }

        public ObjectSet<EmployeeContract> EmployeeContracts
        {
            get { return _EmployeeContracts ?? (_EmployeeContracts = CreateObjectSet<EmployeeContract>("EmployeeContracts")); }
        }

        public ObjectSet<EmployeeContractTicket> EmployeeContractTickets
        {
            get { return _EmployeeContractTickets ?? (_EmployeeContractTickets = CreateObjectSet<EmployeeContractTicket>("EmployeeContractTickets")); }
        }

        public ObjectSet<BankBranch> BankBranches
        {
            get { return _BankBranches ?? (_BankBranches = CreateObjectSet<BankBranch>("BankBranches")); }
        }

        public ObjectSet<Bank> Banks
        {
            get { return _Banks ?? (_Banks = CreateObjectSet<Bank>("Banks")); }
        }

        public ObjectSet<ContactProductCustomData> ContactProductCustomDatas
        {
            get { return _ContactProductCustomDatas ?? (_ContactProductCustomDatas = CreateObjectSet<ContactProductCustomData>("ContactProductCustomDatas")); }
        }

        public ObjectSet<POSTable> POSTables
        {
            // The property name and the set name string are identical here, but only the string
            // takes part in the model lookup.
            get { return _POSTables ?? (_POSTables = CreateObjectSet<POSTable>("POSTables")); }
        }

        public ObjectSet<POSTableSeat> POSTableSeats
        {
            get { return _POSTableSeats ?? (_POSTableSeats = CreateObjectSet<POSTableSeat>("POSTableSeats")); }
        }

        public ObjectSet<POSWorkstation> POSWorkstations
        {
            get { return _POSWorkstations ?? (_POSWorkstations = CreateObjectSet<POSWorkstation>("POSWorkstations")); }
        }

        public ObjectSet<ShippingMethodBillingTable> ShippingMethodBillingTables
        {
            get { return _ShippingMethodBillingTables ?? (_ShippingMethodBillingTables = CreateObjectSet<ShippingMethodBillingTable>("ShippingMethodBillingTables")); }
        }

        public ObjectSet<EmployeeContractCommissionScope> EmployeeContractCommissionScopes
        {
            get { return _EmployeeContractCommissionScopes ?? (_EmployeeContractCommissionScopes = CreateObjectSet<EmployeeContractCommissionScope>("EmployeeContractCommissionScopes")); }
        }

        public ObjectSet<EmployeeContractCommissionScopeScale> EmployeeContractCommissionScopeScales
        {
            get { return _EmployeeContractCommissionScopeScales ?? (_EmployeeContractCommissionScopeScales = CreateObjectSet<EmployeeContractCommissionScopeScale>("EmployeeContractCommissionScopeScales")); }
        }

        public ObjectSet<AddressType> AddressTypes
        {
            get { return _AddressTypes ?? (_AddressTypes = CreateObjectSet<AddressType>("AddressTypes")); }
        }

        public ObjectSet<Territory> Territories
        {
            get { return _Territories ?? (_Territories = CreateObjectSet<Territory>("Territories")); }
        }

        public ObjectSet<EmailDisplay> EmailDisplays
        {
            get { return _EmailDisplays ?? (_EmailDisplays = CreateObjectSet<EmailDisplay>("EmailDisplays")); }
        }

        public ObjectSet<TaskDisplay> TaskDisplays
        {
            get { return _TaskDisplays ?? (_TaskDisplays = CreateObjectSet<TaskDisplay>("TaskDisplays")); }
        }

        public ObjectSet<ContactInteractionEmployeeInfo> ContactInteractionEmployeeInfoes
        {
            // The lookup uses the spelling ContactInteractionEmployeeInfoes as given. A change to
            // it must be matched by an entity set of that name in the model.
            get { return _ContactInteractionEmployeeInfoes ?? (_ContactInteractionEmployeeInfoes = CreateObjectSet<ContactInteractionEmployeeInfo>("ContactInteractionEmployeeInfoes")); }
        }

        public ObjectSet<CollaborationDisplay> CollaborationDisplays
        {
            get { return _CollaborationDisplays ?? (_CollaborationDisplays = CreateObjectSet<CollaborationDisplay>("CollaborationDisplays")); }
        }

        public ObjectSet<FreightTerm> FreightTerms
        {
            get { return _FreightTerms ?? (_FreightTerms = CreateObjectSet<FreightTerm>("FreightTerms")); }
        }

        public ObjectSet<Industry> Industries
        {
            get { return _Industries ?? (_Industries = CreateObjectSet<Industry>("Industries")); }
        }

        public ObjectSet<Probability> Probabilities
        {
            get { return _Probabilities ?? (_Probabilities = CreateObjectSet<Probability>("Probabilities")); }
        }

        public ObjectSet<EnquiryMethod> EnquiryMethods
        {
            // As with every set here, the returned instance belongs to this context. A query run
            // through it after the context is disposed throws instead of reaching the database.
            get { return _EnquiryMethods ?? (_EnquiryMethods = CreateObjectSet<EnquiryMethod>("EnquiryMethods")); }
        }
    }
}
