#pragma warning disable 1591

using System.Data.Objects;

namespace Evolution.API
{
    #region Contexts
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    public partial class CallatorContainer : ObjectContext
    {
        #region Metadata

		/// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToKnowledgeBaseSecurityProfileSet(KnowledgeBaseSecurityProfile knowledgeBaseSecurityProfile)
		{
			// AddObject only marks the entity as Added in this context. Nothing reaches the
			// database until SaveChanges runs on the same context instance.
			base.AddObject("KnowledgeBaseSecurityProfileSet", knowledgeBaseSecurityProfile);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToKnowledgeBaseWebAccess(KnowledgeBaseWebAccess knowledgeBaseWebAccess)
		{
			// The string names the entity set in the model, not the CLR type. It is checked only
			// at run time, so a typo compiles but throws when the method is called.
			base.AddObject("KnowledgeBaseWebAccess", knowledgeBaseWebAccess);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToPressReleaseImages(PressReleaseImages pressReleaseImages)
		{
			// A null argument makes AddObject throw, so nothing is queued. The same happens with
			// an entity already tracked by another context.
			base.AddObject("PressReleaseImages", pressReleaseImages);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToPressReleaseLocalized(PressReleaseLocalized pressReleaseLocalized)
		{
			// Related entities reachable through navigation properties are added along with this
			// one. Do not add them again through their own AddTo method.
			base.AddObject("PressReleaseLocalized", pressReleaseLocalized);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToPressReleaseLocalizedImageSet(PressReleaseLocalizedImage pressReleaseLocalizedImage)
		{
			// This set name ends in "Set" while the parameter type is PressReleaseLocalizedImage.
			// The string must stay exactly as the model declares it, whatever the type is called.
			base.AddObject("PressReleaseLocalizedImageSet", pressReleaseLocalizedImage);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToPressReleaseRelated(PressReleaseRelated pressReleaseRelated)
		{
			base.AddObject("PressReleaseRelated", pressReleaseRelated);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToPressReleaseRelatedProducts(PressReleaseRelatedProducts pressReleaseRelatedProducts)
		{
			base.AddObject("PressReleaseRelatedProducts", pressReleaseRelatedProducts);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToPressReleaseSet(PressRelease pressRelease)
		{
			// PressRelease entities go into "PressReleaseSet". The other press release sets above
			// carry no "Set" suffix, so keep each string as written rather than making them
			// uniform.
			base.AddObject("PressReleaseSet", pressRelease);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToPressReleaseTemplates(PressReleaseTemplates pressReleaseTemplates)
		{
			base.AddObject("PressReleaseTemplates", pressReleaseTemplates);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToPressReleaseUserTypes(PressReleaseUserTypes pressReleaseUserTypes)
		{
			base.AddObject("PressReleaseUserTypes", pressReleaseUserTypes);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToPressReleaseWebAccess(PressReleaseWebAccess pressReleaseWebAccess)
		{
			base.AddObject("PressReleaseWebAccess", pressReleaseWebAccess);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToProductPhotoSet(ProductPhoto productPhoto)
		{
			base.AddObject("ProductPhotoSet", productPhoto);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToProductSpecificationSet(ProductSpecification productSpecification)
		{
			base.AddObject("ProductSpecificationSet", productSpecification);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToSpecificationDetailSet(SpecificationDetail specificationDetail)
		{
			base.AddObject("SpecificationDetailSet", specificationDetail);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToSpecificationDetailLocalizationSet(SpecificationDetailLocalization specificationDetailLocalization)
		{
			base.AddObject("SpecificationDetailLocalizationSet", specificationDetailLocalization);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToSpecificationSet(Specification specification)
		{
			base.AddObject("SpecificationSet", specification);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToSpecificationLocalizationSet(SpecificationLocalization specificationLocalization)
		{
			base.AddObject("SpecificationLocalizationSet", specificationLocalization);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToProductCompanyDivisionWebSiteSet(ProductWebSite productWebSite)
		{
			// This set's name differs from its entity type ProductWebSite. Renaming either side
			// breaks the mapping at run time.
			base.AddObject("ProductCompanyDivisionWebSiteSet", productWebSite);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToProductCustomPageSet(ProductCustomPage productCustomPage)
		{
			base.AddObject("ProductCustomPageSet", productCustomPage);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToProductCustomPageLocalizationSet(ProductCustomPageLocalization productCustomPageLocalization)
		{
			base.AddObject("ProductCustomPageLocalizationSet", productCustomPageLocalization);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToProductAccessorySet(ProductAccessory productAccessory)
		{
			base.AddObject("ProductAccessorySet", productAccessory);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToProductReviewSet(ProductReview productReview)
		{
			base.AddObject("ProductReviewSet", productReview);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToProductWebAccess(ProductWebAccess productWebAccess)
		{
			base.AddObject("ProductWebAccess", productWebAccess);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToLocationData(LocationData locationData)
		{
			// "LocationData" has no suffix. Its companion method for LocationDataIP uses
			// "LocationDataIPs".
			base.AddObject("LocationData", locationData);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToRFQDetailSet(RFQDetail rFQDetail)
		{
			base.AddObject("RFQDetailSet", rFQDetail);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToRFQSet(RFQ rFQ)
		{
			base.AddObject("RFQSet", rFQ);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToShippingServiceSet(ShippingService shippingService)
		{
			base.AddObject("ShippingServiceSet", shippingService);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToShippingServiceSettingSet(ShippingServiceSetting shippingServiceSetting)
		{
			base.AddObject("ShippingServiceSettingSet", shippingServiceSetting);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToProductDepartmentSet(ProductDepartment productDepartment)
		{
			base.AddObject("ProductDepartmentSet", productDepartment);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToProductGroupSet(ProductGroup productGroup)
		{
			base.AddObject("ProductGroupSet", productGroup);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToInventoryLocationSet(InventoryLocation inventoryLocation)
		{
			base.AddObject("InventoryLocationSet", inventoryLocation);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToEmail(Email email)
		{
			// The set is named "Email", the same as the type. AddToEmailAddressSet and
			// AddToEmailAttachmentSet below use the "Set" suffix.
			base.AddObject("Email", email);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToEmailAddressSet(EmailAddress emailAddress)
		{
			base.AddObject("EmailAddressSet", emailAddress);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToEmailAttachmentSet(EmailAttachment emailAttachment)
		{
			base.AddObject("EmailAttachmentSet", emailAttachment);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToShipmentManifest(ShipmentManifest shipmentManifest)
		{
			base.AddObject("ShipmentManifest", shipmentManifest);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToShipmentSet(Shipment shipment)
		{
			base.AddObject("ShipmentSet", shipment);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToInventoryItemSerialNoSet(InventoryItemSerialNo inventoryItemSerialNo)
		{
			base.AddObject("InventoryItemSerialNoSet", inventoryItemSerialNo);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToForumPostSet(ForumPost forumPost)
		{
			base.AddObject("ForumPostSet", forumPost);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToForumSet(Forum forum)
		{
			base.AddObject("ForumSet", forum);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToIncidentStatusSet(IncidentStatus incidentStatus)
		{
			base.AddObject("IncidentStatusSet", incidentStatus);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToContactInteractionConversationSet(ContactInteractionConversation contactInteractionConversation)
		{
			base.AddObject("ContactInteractionConversationSet", contactInteractionConversation);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToCouponContactSet(CouponContact couponContact)
		{
			base.AddObject("CouponContactSet", couponContact);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToCouponProductSet(CouponProduct couponProduct)
		{
			base.AddObject("CouponProductSet", couponProduct);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToCouponSet(Coupon coupon)
		{
			base.AddObject("CouponSet", coupon);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToProductUnitOfMeasureSet(ProductUnitOfMeasure productUnitOfMeasure)
		{
			base.AddObject("ProductUnitOfMeasureSet", productUnitOfMeasure);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToProductLocalizedSet(ProductLocalized productLocalized)
		{
			base.AddObject("ProductLocalizedSet", productLocalized);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToProductLocalizedPhotoSet(ProductLocalizedPhoto productLocalizedPhoto)
		{
			base.AddObject("ProductLocalizedPhotoSet", productLocalizedPhoto);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToProductLocalizedSpecificationSet(ProductLocalizedSpecification productLocalizedSpecification)
		{
			base.AddObject("ProductLocalizedSpecificationSet", productLocalizedSpecification);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToContactProductSet(ContactProduct contactProduct)
		{
			base.AddObject("ContactProductSet", contactProduct);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToJournalEntrySet(JournalEntry journalEntry)
		{
			// JournalEntry and JournalEntryDetail sit in separate sets. If a detail holds a
			// reference to its entry, adding either one also queues the other.
			base.AddObject("JournalEntrySet", journalEntry);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToJournalEntryDetailSet(JournalEntryDetail journalEntryDetail)
		{
			base.AddObject("JournalEntryDetailSet", journalEntryDetail);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToCompanyDivisionSalesTaxReportSet(CompanyDivisionSalesTaxReport companyDivisionSalesTaxReport)
		{
			base.AddObject("CompanyDivisionSalesTaxReportSet", companyDivisionSalesTaxReport);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToBillDetailSet(BillDetail billDetail)
		{
			base.AddObject("BillDetailSet", billDetail);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToBillSet(Bill bill)
		{
			base.AddObject("BillSet", bill);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToProductSupplierSet(ProductSupplier productSupplier)
		{
			base.AddObject("ProductSupplierSet", productSupplier);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToProductValuationSet(ProductValuation productValuation)
		{
			base.AddObject("ProductValuationSet", productValuation);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToScreenLayoutSet(ScreenLayout screenLayout)
		{
			base.AddObject("ScreenLayoutSet", screenLayout);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToCompanyExchangeRateSet(CompanyExchangeRate companyExchangeRate)
		{
			base.AddObject("CompanyExchangeRateSet", companyExchangeRate);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToKnowledgeBaseLocalizeds(KnowledgeBaseLocalized knowledgeBaseLocalized)
		{
			base.AddObject("KnowledgeBaseLocalizeds", knowledgeBaseLocalized);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToProductAssemblyItems(ProductAssemblyItem productAssemblyItem)
		{
			base.AddObject("ProductAssemblyItems", productAssemblyItem);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToCustomDataFields(CustomDataField customDataField)
		{
			base.AddObject("CustomDataFields", customDataField);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToCustomDataListValues(CustomDataListValue customDataListValue)
		{
			base.AddObject("CustomDataListValues", customDataListValue);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToHistories(History history)
		{
			base.AddObject("Histories", history);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToCreditMemoDetails(CreditMemoDetail creditMemoDetail)
		{
			base.AddObject("CreditMemoDetails", creditMemoDetail);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToCreditMemoes(CreditMemo creditMemo)
		{
			// "CreditMemoes" is the set name as declared in the model. Changing its spelling here
			// alone makes AddObject fail.
			base.AddObject("CreditMemoes", creditMemo);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToAppointmentAttendees(AppointmentAttendee appointmentAttendee)
		{
			base.AddObject("AppointmentAttendees", appointmentAttendee);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToAppointmentGuests(AppointmentGuest appointmentGuest)
		{
			base.AddObject("AppointmentGuests", appointmentGuest);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToAppointments(Appointment appointment)
		{
			base.AddObject("Appointments", appointment);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToScheduleHolidays(ScheduleHoliday scheduleHoliday)
		{
			base.AddObject("ScheduleHolidays", scheduleHoliday);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToScheduleSpecialDays(ScheduleSpecialDay scheduleSpecialDay)
		{
			base.AddObject("ScheduleSpecialDays", scheduleSpecialDay);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToSchedules(Schedule schedule)
		{
			base.AddObject("Schedules", schedule);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToEmployeeViewableSchedules(EmployeeViewableSchedule employeeViewableSchedule)
		{
			base.AddObject("EmployeeViewableSchedules", employeeViewableSchedule);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToProductCustomPageWebAccessTypes(ProductCustomPageWebAccessType productCustomPageWebAccessType)
		{
			base.AddObject("ProductCustomPageWebAccessTypes", productCustomPageWebAccessType);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToProductBarCodes(ProductBarCode productBarCode)
		{
			base.AddObject("ProductBarCodes", productBarCode);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToCompanyDivisionTaxTables(CompanyDivisionTaxTable companyDivisionTaxTable)
		{
			base.AddObject("CompanyDivisionTaxTables", companyDivisionTaxTable);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToPurchaseOrderDetails(PurchaseOrderDetail purchaseOrderDetail)
		{
			base.AddObject("PurchaseOrderDetails", purchaseOrderDetail);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToPurchaseOrders(PurchaseOrder purchaseOrder)
		{
			base.AddObject("PurchaseOrders", purchaseOrder);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToEmployeeTimes(EmployeeTime employeeTime)
		{
			base.AddObject("EmployeeTimes", employeeTime);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToProductSupplierDiscounts(ProductSupplierDiscount productSupplierDiscount)
		{
			base.AddObject("ProductSupplierDiscounts", productSupplierDiscount);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToProductLocalizedDocuments(ProductLocalizedDocument productLocalizedDocument)
		{
			base.AddObject("ProductLocalizedDocuments", productLocalizedDocument);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToProductLocalizedPackages(ProductLocalizedPackage productLocalizedPackage)
		{
			base.AddObject("ProductLocalizedPackages", productLocalizedPackage);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToProductLocalizedAccessories(ProductLocalizedAccessory productLocalizedAccessory)
		{
			base.AddObject("ProductLocalizedAccessories", productLocalizedAccessory);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToContactCustomDatas(ContactCustomData contactCustomData)
		{
			base.AddObject("ContactCustomDatas", contactCustomData);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToTaxServices(TaxService taxService)
		{
			base.AddObject("TaxServices", taxService);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToTaxServiceSettings(TaxServiceSetting taxServiceSetting)
		{
			base.AddObject("TaxServiceSettings", taxServiceSetting);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToStockCountDetails(StockCountDetail stockCountDetail)
		{
			base.AddObject("StockCountDetails", stockCountDetail);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToStockCounts(StockCount stockCount)
		{
			base.AddObject("StockCounts", stockCount);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToProjectDetails(ProjectDetail projectDetail)
		{
			base.AddObject("ProjectDetails", projectDetail);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToProjectContacts(ProjectContact projectContact)
		{
			base.AddObject("ProjectContacts", projectContact);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToProjectMemos(ProjectChatLog projectChatLog)
		{
			// ProjectChatLog entities are stored in the set named "ProjectMemos". The set name and
			// the type name are independent.
			base.AddObject("ProjectMemos", projectChatLog);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToProjectProducts(ProjectProduct projectProduct)
		{
			base.AddObject("ProjectProducts", projectProduct);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToProjects(Project project)
		{
			base.AddObject("Projects", project);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToProjectEmployees(ProjectEmployee projectEmployee)
		{
			base.AddObject("ProjectEmployees", projectEmployee);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToScheduleAvailabilities(ScheduleAvailability scheduleAvailability)
		{
			base.AddObject("ScheduleAvailabilities", scheduleAvailability);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToCompanyDivisionWebSiteRedirects(CompanyDivisionWebSiteRedirect companyDivisionWebSiteRedirect)
		{
			base.AddObject("CompanyDivisionWebSiteRedirects", companyDivisionWebSiteRedirect);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToDistributionListDetails(DistributionListDetail distributionListDetail)
		{
			base.AddObject("DistributionListDetails", distributionListDetail);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToDistributionLists(DistributionList distributionList)
		{
			base.AddObject("DistributionLists", distributionList);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToEmailAccounts(EmailAccount emailAccount)
		{
			base.AddObject("EmailAccounts", emailAccount);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToContactStatuses(ContactStatus contactStatus)
		{
			base.AddObject("ContactStatuses", contactStatus);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToTaskContacts(TaskContact taskContact)
		{
			base.AddObject("TaskContacts", taskContact);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToTaskMemos(TaskChat taskChat)
		{
			// TaskChat entities are stored in the set named "TaskMemos". The set name does not
			// follow from the type.
			base.AddObject("TaskMemos", taskChat);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToTasks(Task task)
		{
			// Task resolves to the entity type in this namespace. A using for
			// System.Threading.Tasks in this file would make the name ambiguous.
			base.AddObject("Tasks", task);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToTaskEmployees(TaskEmployee taskEmployee)
		{
			base.AddObject("TaskEmployees", taskEmployee);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToReminders(Reminder reminder)
		{
			base.AddObject("Reminders", reminder);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToOpportunities(Opportunity opportunity)
		{
			base.AddObject("Opportunities", opportunity);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToOpportunityPersons(OpportunityPerson opportunityPerson)
		{
			base.AddObject("OpportunityPersons", opportunityPerson);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToOpportunityRevisionDetails(OpportunityRevisionDetail opportunityRevisionDetail)
		{
			base.AddObject("OpportunityRevisionDetails", opportunityRevisionDetail);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToOpportunityRevisions(OpportunityRevision opportunityRevision)
		{
			base.AddObject("OpportunityRevisions", opportunityRevision);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToOpertunityStatuses(OpportunityStage opportunityStage)
		{
			// "OpertunityStatuses" is spelled as the model declares it and holds OpportunityStage
			// entities. Keep the spelling, or the lookup fails.
			base.AddObject("OpertunityStatuses", opportunityStage);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToContactTaxExemptions(ContactTaxExemption contactTaxExemption)
		{
			base.AddObject("ContactTaxExemptions", contactTaxExemption);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToContactTaxNumbers(ContactTaxNumber contactTaxNumber)
		{
			base.AddObject("ContactTaxNumbers", contactTaxNumber);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToInventoryTransferDetails(InventoryTransferDetail inventoryTransferDetail)
		{
			base.AddObject("InventoryTransferDetails", inventoryTransferDetail);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToInventoryTransfers(InventoryTransfer inventoryTransfer)
		{
			base.AddObject("InventoryTransfers", inventoryTransfer);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToChannels(Channel channel)
		{
			base.AddObject("Channels", channel);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToChannelSettings(ChannelSetting channelSetting)
		{
			base.AddObject("ChannelSettings", channelSetting);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToChannelShippingMaps(ChannelShippingMap channelShippingMap)
		{
			base.AddObject("ChannelShippingMaps", channelShippingMap);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToChannelPaymentMaps(ChannelPaymentMap channelPaymentMap)
		{
			base.AddObject("ChannelPaymentMaps", channelPaymentMap);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToChannelLogs(ChannelLog channelLog)
		{
			base.AddObject("ChannelLogs", channelLog);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToChannelProducts(ChannelProduct channelProduct)
		{
			base.AddObject("ChannelProducts", channelProduct);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToChannelProductSettings(ChannelProductSetting channelProductSetting)
		{
			base.AddObject("ChannelProductSettings", channelProductSetting);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToContactNotes(ContactNote contactNote)
		{
			base.AddObject("ContactNotes", contactNote);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToInvoiceCoupons(InvoiceCoupon invoiceCoupon)
		{
			base.AddObject("InvoiceCoupons", invoiceCoupon);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToOrderCoupons(OrderCoupon orderCoupon)
		{
			base.AddObject("OrderCoupons", orderCoupon);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToQuoteCoupons(QuoteCoupon quoteCoupon)
		{
			base.AddObject("QuoteCoupons", quoteCoupon);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToSources(Source source)
		{
			base.AddObject("Sources", source);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToChannelTaxMaps(ChannelTaxMap channelTaxMap)
		{
			base.AddObject("ChannelTaxMaps", channelTaxMap);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToPaymentServices(PaymentService paymentService)
		{
			base.AddObject("PaymentServices", paymentService);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToPaymentServiceSettings(PaymentServiceSetting paymentServiceSetting)
		{
			base.AddObject("PaymentServiceSettings", paymentServiceSetting);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToEmployeeContractInsurances(EmployeeContractInsurance employeeContractInsurance)
		{
			base.AddObject("EmployeeContractInsurances", employeeContractInsurance);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToEmployeeContractDeductions(EmployeeContractDeduction employeeContractDeduction)
		{
			base.AddObject("EmployeeContractDeductions", employeeContractDeduction);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToEmployeeContracts(EmployeeContract employeeContract)
		{
			base.AddObject("EmployeeContracts", employeeContract);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToEmployeeContractTickets(EmployeeContractTicket employeeContractTicket)
		{
			base.AddObject("EmployeeContractTickets", employeeContractTicket);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToBankBranches(BankBranch bankBranch)
		{
			base.AddObject("BankBranches", bankBranch);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToBanks(Bank bank)
		{
			base.AddObject("Banks", bank);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToContactProductCustomDatas(ContactProductCustomData contactProductCustomData)
		{
			base.AddObject("ContactProductCustomDatas", contactProductCustomData);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToPOSTables(POSTable pOSTable)
		{
			// The parameter name pOSTable lowercases only the first letter of the type name. The
			// set name keeps the type's "POS" capitals.
			base.AddObject("POSTables", pOSTable);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToPOSTableSeats(POSTableSeat pOSTableSeat)
		{
			base.AddObject("POSTableSeats", pOSTableSeat);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToPOSWorkstations(POSWorkstation pOSWorkstation)
		{
			base.AddObject("POSWorkstations", pOSWorkstation);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToShippingMethodBillingTables(ShippingMethodBillingTable shippingMethodBillingTable)
		{
			base.AddObject("ShippingMethodBillingTables", shippingMethodBillingTable);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToEmployeeContractCommissionScopes(EmployeeContractCommissionScope employeeContractCommissionScope)
		{
			base.AddObject("EmployeeContractCommissionScopes", employeeContractCommissionScope);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToEmployeeContractCommissionScopeScales(EmployeeContractCommissionScopeScale employeeContractCommissionScopeScale)
		{
			base.AddObject("EmployeeContractCommissionScopeScales", employeeContractCommissionScopeScale);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToAddressTypes(AddressType addressType)
		{
			base.AddObject("AddressTypes", addressType);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToTerritories(Territory territory)
		{
			base.AddObject("Territories", territory);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToEmailDisplays(EmailDisplay emailDisplay)
		{
			base.AddObject("EmailDisplays", emailDisplay);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToTaskDisplays(TaskDisplay taskDisplay)
		{
			base.AddObject("TaskDisplays", taskDisplay);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToContactInteractionEmployeeInfoes(ContactInteractionEmployeeInfo contactInteractionEmployeeInfo)
		{
			base.AddObject("ContactInteractionEmployeeInfoes", contactInteractionEmployeeInfo);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToCollaborationDisplays(CollaborationDisplay collaborationDisplay)
		{
			base.AddObject("CollaborationDisplays", collaborationDisplay);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToFreightTerms(FreightTerm freightTerm)
		{
			base.AddObject("FreightTerms", freightTerm);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToIndustries(Industry industry)
		{
			base.AddObject("Industries", industry);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToProbabilities(Probability probability)
		{
			base.AddObject("Probabilities", probability);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToEnquiryMethods(EnquiryMethod enquiryMethod)
		{
			base.AddObject("EnquiryMethods", enquiryMethod);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToContactPersonSecondaryRoles(ContactPersonSecondaryRole contactPersonSecondaryRole)
		{
			base.AddObject("ContactPersonSecondaryRoles", contactPersonSecondaryRole);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToWebStatistics(WebStatistic webStatistic)
		{
			base.AddObject("WebStatistics", webStatistic);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToContactPersonProductOnLoans(ContactPersonProductOnLoan contactPersonProductOnLoan)
		{
			base.AddObject("ContactPersonProductOnLoans", contactPersonProductOnLoan);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToEmployeeProductOnLoans(EmployeeProductOnLoan employeeProductOnLoan)
		{
			base.AddObject("EmployeeProductOnLoans", employeeProductOnLoan);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToContactPersonCustomDatas(ContactPersonCustomData contactPersonCustomData)
		{
			base.AddObject("ContactPersonCustomDatas", contactPersonCustomData);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToEmployeeTimeProjections(EmployeeTimeProjection employeeTimeProjection)
		{
			base.AddObject("EmployeeTimeProjections", employeeTimeProjection);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToChannelPricingMaps(ChannelPricingMap channelPricingMap)
		{
			base.AddObject("ChannelPricingMaps", channelPricingMap);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToEmailAccountSignatureImages(EmailAccountSignatureImages emailAccountSignatureImages)
		{
			base.AddObject("EmailAccountSignatureImages", emailAccountSignatureImages);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToEmployeePersonnelFiles(EmployeePersonnelFile employeePersonnelFile)
		{
			base.AddObject("EmployeePersonnelFiles", employeePersonnelFile);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToEmployeePhotoes(EmployeePhoto employeePhoto)
		{
			// "EmployeePhotoes" must match the model's set name exactly.
			base.AddObject("EmployeePhotoes", employeePhoto);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToCompanyDivisionDepartments(CompanyDivisionDepartment companyDivisionDepartment)
		{
			base.AddObject("CompanyDivisionDepartments", companyDivisionDepartment);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToNationalities(Nationality nationality)
		{
			base.AddObject("Nationalities", nationality);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToPlacesOfStudies(PlacesOfStudy placesOfStudy)
		{
			base.AddObject("PlacesOfStudies", placesOfStudy);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToReligions(Religion religion)
		{
			base.AddObject("Religions", religion);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToEmployeeWarehouses(EmployeeWarehouse employeeWarehouse)
		{
			base.AddObject("EmployeeWarehouses", employeeWarehouse);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToShippingCustomPackagings(ShippingCustomPackaging shippingCustomPackaging)
		{
			base.AddObject("ShippingCustomPackagings", shippingCustomPackaging);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToShipmentPackageContents(ShipmentPackageContent shipmentPackageContent)
		{
			base.AddObject("ShipmentPackageContents", shipmentPackageContent);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToShipmentPackages(ShipmentPackage shipmentPackage)
		{
			base.AddObject("ShipmentPackages", shipmentPackage);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToKnowledgeBaseTemplates(KnowledgeBaseTemplate knowledgeBaseTemplate)
		{
			base.AddObject("KnowledgeBaseTemplates", knowledgeBaseTemplate);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToAttributes(Attribute attribute)
		{
			// Attribute here binds to the entity type in Evolution.API. This works because the
			// file has no using for System, where System.Attribute would clash.
			base.AddObject("Attributes", attribute);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToAttributeValues(AttributeValue attributeValue)
		{
			base.AddObject("AttributeValues", attributeValue);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToEmployeeAttributes(EmployeeAttribute employeeAttribute)
		{
			base.AddObject("EmployeeAttributes", employeeAttribute);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToEmployeeRelationships(EmployeeRelationship employeeRelationship)
		{
			base.AddObject("EmployeeRelationships", employeeRelationship);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToEmployeeQualifications(EmployeeQualification employeeQualification)
		{
			base.AddObject("EmployeeQualifications", employeeQualification);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToEmployeePasswords(EmployeePassword employeePassword)
		{
			// The entity is queued exactly as passed in. This method does not change any of its
			// values.
			base.AddObject("EmployeePasswords", employeePassword);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToCompanyDivisionWebSitePaymentTypeOverrides(CompanyDivisionWebSitePaymentTypeOverride companyDivisionWebSitePaymentTypeOverride)
		{
			base.AddObject("CompanyDivisionWebSitePaymentTypeOverrides", companyDivisionWebSitePaymentTypeOverride);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToProjectTemplateDetails(ProjectTemplateDetail projectTemplateDetail)
		{
			base.AddObject("ProjectTemplateDetails", projectTemplateDetail);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToProjectTemplateContactPersons(ProjectTemplateContactPerson projectTemplateContactPerson)
		{
			base.AddObject("ProjectTemplateContactPersons", projectTemplateContactPerson);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToProjectTemplateProducts(ProjectTemplateProduct projectTemplateProduct)
		{
			base.AddObject("ProjectTemplateProducts", projectTemplateProduct);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToProjectTemplates(ProjectTemplate projectTemplate)
		{
			base.AddObject("ProjectTemplates", projectTemplate);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToProjectTemplateEmployees(ProjectTemplateEmployee projectTemplateEmployee)
		{
			base.AddObject("ProjectTemplateEmployees", projectTemplateEmployee);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToEventContactPersons(EventContactPerson eventContactPerson)
		{
			base.AddObject("EventContactPersons", eventContactPerson);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToEvents(Event @event)
		{
			// event is a C# keyword, so the parameter needs the @ prefix. The entity type itself
			// is Event.
			base.AddObject("Events", @event);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToEventEmployees(EventEmployee eventEmployee)
		{
			base.AddObject("EventEmployees", eventEmployee);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToEventSchedules(EventSchedule eventSchedule)
		{
			base.AddObject("EventSchedules", eventSchedule);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToBudgetItems(BudgetItem budgetItem)
		{
			base.AddObject("BudgetItems", budgetItem);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToExpenses(Expense expense)
		{
			base.AddObject("Expenses", expense);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToProjectCustomDatas(ProjectCustomData projectCustomData)
		{
			base.AddObject("ProjectCustomDatas", projectCustomData);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToEmailTemplates(EmailTemplate emailTemplate)
		{
			base.AddObject("EmailTemplates", emailTemplate);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToCompanyDivisionAccountingPeriods(CompanyDivisionAccountingPeriod companyDivisionAccountingPeriod)
		{
			base.AddObject("CompanyDivisionAccountingPeriods", companyDivisionAccountingPeriod);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToARTransactionTemplateDetails(ARTransactionTemplateDetail aRTransactionTemplateDetail)
		{
			base.AddObject("ARTransactionTemplateDetails", aRTransactionTemplateDetail);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToARTransactionTemplates(ARTransactionTemplate aRTransactionTemplate)
		{
			base.AddObject("ARTransactionTemplates", aRTransactionTemplate);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToCompanyDivisionWebSiteLogs(CompanyDivisionWebSiteLog companyDivisionWebSiteLog)
		{
			base.AddObject("CompanyDivisionWebSiteLogs", companyDivisionWebSiteLog);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToContactPaymentProfiles(ContactPaymentProfile contactPaymentProfile)
		{
			base.AddObject("ContactPaymentProfiles", contactPaymentProfile);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToLocationDataIPs(LocationDataIP locationDataIP)
		{
			base.AddObject("LocationDataIPs", locationDataIP);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToRecurringInvoiceRunDetails(RecurringInvoiceRunDetail recurringInvoiceRunDetail)
		{
			base.AddObject("RecurringInvoiceRunDetails", recurringInvoiceRunDetail);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToRecurringInvoiceRuns(RecurringInvoiceRun recurringInvoiceRun)
		{
			base.AddObject("RecurringInvoiceRuns", recurringInvoiceRun);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToCustomReports(CustomReport customReport)
		{
			base.AddObject("CustomReports", customReport);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToChannelShippingMapAlternates(ChannelShippingMapAlternate channelShippingMapAlternate)
		{
			base.AddObject("ChannelShippingMapAlternates", channelShippingMapAlternate);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToAffiliateMatrices(AffiliateMatrix affiliateMatrix)
		{
			base.AddObject("AffiliateMatrices", affiliateMatrix);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToAffiliateMatrixProducts(AffiliateMatrixProduct affiliateMatrixProduct)
		{
			base.AddObject("AffiliateMatrixProducts", affiliateMatrixProduct);
		}
            
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		public void AddToProductPackagings(ProductPackaging productPackaging)
		{
			// The last set in this region. A new entity set in the model needs its own AddTo
			// method with the matching set name string.
			base.AddObject("ProductPackagings", productPackaging);
		}

        #endregion
    }

    #endregion
    
}

#pragma warning restore 1591
