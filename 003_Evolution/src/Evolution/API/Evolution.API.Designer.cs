using System;
using System.ComponentModel;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Xml.Serialization;
using Evolution.API;

namespace Evolution.API
{
	#region Contexts
	
	/// <summary>
	/// No Metadata Documentation available.
	/// </summary>
	
	public partial class CallatorContainer : ObjectContext
	{
						#region ContactPersonSecondaryRoles
				/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		public ObjectSet<ContactPersonSecondaryRole> ContactPersonSecondaryRoles
		{
			get
			{
				if ((_ContactPersonSecondaryRoles == null))
				{
					_ContactPersonSecondaryRoles = base.CreateObjectSet<ContactPersonSecondaryRole>("ContactPersonSecondaryRoles");
				}
				return _ContactPersonSecondaryRoles;
			}
		}
		#endregion
		#region WebStatistics
				/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		public ObjectSet<WebStatistic> WebStatistics
		{
			get
			{
				if ((_WebStatistics == null))
				{
					_WebStatistics = base.CreateObjectSet<WebStatistic>("WebStatistics");
				}
				return _WebStatistics;
			}
		}
		#endregion
						#region ContactPersonProductOnLoans
				/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		public ObjectSet<ContactPersonProductOnLoan> ContactPersonProductOnLoans
		{
			get
			{
				if ((_ContactPersonProductOnLoans == null))
				{
					_ContactPersonProductOnLoans = base.CreateObjectSet<ContactPersonProductOnLoan>("ContactPersonProductOnLoans");
				}
				return _ContactPersonProductOnLoans;
			}
		}
		#endregion
		#region EmployeeProductOnLoans
				/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		public ObjectSet<EmployeeProductOnLoan> EmployeeProductOnLoans
		{
			get
			{
				if ((_EmployeeProductOnLoans == null))
				{
					_EmployeeProductOnLoans = base.CreateObjectSet<EmployeeProductOnLoan>("EmployeeProductOnLoans");
				}
				return _EmployeeProductOnLoans;
			}
		}
		#endregion
						#region ContactPersonCustomDatas
				/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		public ObjectSet<ContactPersonCustomData> ContactPersonCustomDatas
		{
			get
			{
				if ((_ContactPersonCustomDatas == null))
				{
					_ContactPersonCustomDatas = base.CreateObjectSet<ContactPersonCustomData>("ContactPersonCustomDatas");
				}
				return _ContactPersonCustomDatas;
			}
		}
		#endregion
		#region EmployeeTimeProjections
				/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		public ObjectSet<EmployeeTimeProjection> EmployeeTimeProjections
		{
			get
			{
				if ((_EmployeeTimeProjections == null))
				{
					_EmployeeTimeProjections = base.CreateObjectSet<EmployeeTimeProjection>("EmployeeTimeProjections");
				}
				return _EmployeeTimeProjections;
			}
		}
		#endregion
		#region ChannelPricingMaps
				/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		public ObjectSet<ChannelPricingMap> ChannelPricingMaps
		{
			get
			{
				if ((_ChannelPricingMaps == null))
				{
					_ChannelPricingMaps = base.CreateObjectSet<ChannelPricingMap>("ChannelPricingMaps");
				}
				return _ChannelPricingMaps;
			}
		}
		#endregion
		#region EmailAccountSignatureImages
				/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		public ObjectSet<EmailAccountSignatureImages> EmailAccountSignatureImages
		{
			get
			{
				if ((_EmailAccountSignatureImages == null))
				{
					_EmailAccountSignatureImages = base.CreateObjectSet<EmailAccountSignatureImages>("EmailAccountSignatureImages");
				}
				return _EmailAccountSignatureImages;
			}
		}
		#endregion
		#region EmployeePersonnelFiles
				/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		public ObjectSet<EmployeePersonnelFile> EmployeePersonnelFiles
		{
			get
			{
				if ((_EmployeePersonnelFiles == null))
				{
					_EmployeePersonnelFiles = base.CreateObjectSet<EmployeePersonnelFile>("EmployeePersonnelFiles");
				}
				return _EmployeePersonnelFiles;
			}
		}
		#endregion
		#region EmployeePhotoes
				/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		public ObjectSet<EmployeePhoto> EmployeePhotoes
		{
			get
			{
				if ((_EmployeePhotoes == null))
				{
					_EmployeePhotoes = base.CreateObjectSet<EmployeePhoto>("EmployeePhotoes");
				}
				return _EmployeePhotoes;
			}
		}
		#endregion
		#region CompanyDivisionDepartments
				/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		public ObjectSet<CompanyDivisionDepartment> CompanyDivisionDepartments
		{
			get
			{
				if ((_CompanyDivisionDepartments == null))
				{
					_CompanyDivisionDepartments = base.CreateObjectSet<CompanyDivisionDepartment>("CompanyDivisionDepartments");
				}
				return _CompanyDivisionDepartments;
			}
		}
		#endregion
		#region Nationalities
				/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		public ObjectSet<Nationality> Nationalities
		{
			get
			{
				if ((_Nationalities == null))
				{
					_Nationalities = base.CreateObjectSet<Nationality>("Nationalities");
				}
				return _Nationalities;
			}
		}
		#endregion
		#region PlacesOfStudies
				/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		public ObjectSet<PlacesOfStudy> PlacesOfStudies
		{
			get
			{
				if ((_PlacesOfStudies == null))
				{
					_PlacesOfStudies = base.CreateObjectSet<PlacesOfStudy>("PlacesOfStudies");
				}
				return _PlacesOfStudies;
			}
		}
		#endregion
		#region Religions
				/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		public ObjectSet<Religion> Religions
		{
			get
			{
				if ((_Religions == null))
				{
					_Religions = base.CreateObjectSet<Religion>("Religions");
				}
				return _Religions;
			}
		}
		#endregion
		#region EmployeeWarehouses
				/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		public ObjectSet<EmployeeWarehouse> EmployeeWarehouses
		{
			get
			{
				if ((_EmployeeWarehouses == null))
				{
					_EmployeeWarehouses = base.CreateObjectSet<EmployeeWarehouse>("EmployeeWarehouses");
				}
				return _EmployeeWarehouses;
			}
		}
		#endregion
		#region ShippingCustomPackagings
				/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		public ObjectSet<ShippingCustomPackaging> ShippingCustomPackagings
		{
			get
			{
				if ((_ShippingCustomPackagings == null))
				{
					_ShippingCustomPackagings = base.CreateObjectSet<ShippingCustomPackaging>("ShippingCustomPackagings");
				}
				return _ShippingCustomPackagings;
			}
		}
		#endregion
		#region ShipmentPackageContents
				/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		public ObjectSet<ShipmentPackageContent> ShipmentPackageContents
		{
			get
			{
				if ((_ShipmentPackageContents == null))
				{
					_ShipmentPackageContents = base.CreateObjectSet<ShipmentPackageContent>("ShipmentPackageContents");
				}
				return _ShipmentPackageContents;
			}
		}
		#endregion
		#region ShipmentPackages
				/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		public ObjectSet<ShipmentPackage> ShipmentPackages
		{
			get
			{
				if ((_ShipmentPackages == null))
				{
					_ShipmentPackages = base.CreateObjectSet<ShipmentPackage>("ShipmentPackages");
				}
				return _ShipmentPackages;
			}
		}
		#endregion
		#region KnowledgeBaseTemplates
				/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		public ObjectSet<KnowledgeBaseTemplate> KnowledgeBaseTemplates
		{
			get
			{
				if ((_KnowledgeBaseTemplates == null))
				{
					_KnowledgeBaseTemplates = base.CreateObjectSet<KnowledgeBaseTemplate>("KnowledgeBaseTemplates");
				}
				return _KnowledgeBaseTemplates;
			}
		}
		#endregion
		#region Attributes
				/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		public ObjectSet<Evolution.API.Attribute> Attributes
		{
			get
			{
				if ((_Attributes == null))
				{
					_Attributes = base.CreateObjectSet<Evolution.API.Attribute>("Attributes");
				}
				return _Attributes;
			}
		}
		#endregion
		#region AttributeValues
				/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		public ObjectSet<AttributeValue> AttributeValues
		{
			get
			{
				if ((_AttributeValues == null))
				{
					_AttributeValues = base.CreateObjectSet<AttributeValue>("AttributeValues");
				}
				return _AttributeValues;
			}
		}
		#endregion
		#region EmployeeAttributes
				/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		public ObjectSet<EmployeeAttribute> EmployeeAttributes
		{
			get
			{
				if ((_EmployeeAttributes == null))
				{
					_EmployeeAttributes = base.CreateObjectSet<EmployeeAttribute>("EmployeeAttributes");
				}
				return _EmployeeAttributes;
			}
		}
		#endregion
		#region EmployeeRelationships
				/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		public ObjectSet<EmployeeRelationship> EmployeeRelationships
		{
			get
			{
				if ((_EmployeeRelationships == null))
				{
					_EmployeeRelationships = base.CreateObjectSet<EmployeeRelationship>("EmployeeRelationships");
				}
				return _EmployeeRelationships;
			}
		}
		#endregion
		#region EmployeeQualifications
				/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		public ObjectSet<EmployeeQualification> EmployeeQualifications
		{
			get
			{
				if ((_EmployeeQualifications == null))
				{
					_EmployeeQualifications = base.CreateObjectSet<EmployeeQualification>("EmployeeQualifications");
				}
				return _EmployeeQualifications;
			}
		}
		#endregion
		#region EmployeePasswords
				/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		public ObjectSet<EmployeePassword> EmployeePasswords
		{
			get
			{
				if ((_EmployeePasswords == null))
				{
					_EmployeePasswords = base.CreateObjectSet<EmployeePassword>("EmployeePasswords");
				}
				return _EmployeePasswords;
			}
		}
		#endregion
		#region CompanyDivisionWebSitePaymentTypeOverrides
				/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		public ObjectSet<CompanyDivisionWebSitePaymentTypeOverride> CompanyDivisionWebSitePaymentTypeOverrides
		{
			get
			{
				if ((_CompanyDivisionWebSitePaymentTypeOverrides == null))
				{
					_CompanyDivisionWebSitePaymentTypeOverrides = base.CreateObjectSet<CompanyDivisionWebSitePaymentTypeOverride>("CompanyDivisionWebSitePaymentTypeOverrides");
				}
				return _CompanyDivisionWebSitePaymentTypeOverrides;
			}
		}
		#endregion
		#region ProjectTemplateDetails
				/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		public ObjectSet<ProjectTemplateDetail> ProjectTemplateDetails
		{
			get
			{
				if ((_ProjectTemplateDetails == null))
				{
					_ProjectTemplateDetails = base.CreateObjectSet<ProjectTemplateDetail>("ProjectTemplateDetails");
				}
				return _ProjectTemplateDetails;
			}
		}
		#endregion
		#region ProjectTemplateContactPersons
				/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		public ObjectSet<ProjectTemplateContactPerson> ProjectTemplateContactPersons
		{
			get
			{
				if ((_ProjectTemplateContactPersons == null))
				{
					_ProjectTemplateContactPersons = base.CreateObjectSet<ProjectTemplateContactPerson>("ProjectTemplateContactPersons");
				}
				return _ProjectTemplateContactPersons;
			}
		}
		#endregion
		#region ProjectTemplateProducts
				/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		public ObjectSet<ProjectTemplateProduct> ProjectTemplateProducts
		{
			get
			{
				if ((_ProjectTemplateProducts == null))
				{
					_ProjectTemplateProducts = base.CreateObjectSet<ProjectTemplateProduct>("ProjectTemplateProducts");
				}
				return _ProjectTemplateProducts;
			}
		}
		#endregion
		#region ProjectTemplates
				/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		public ObjectSet<ProjectTemplate> ProjectTemplates
		{
			get
			{
				if ((_ProjectTemplates == null))
				{
					_ProjectTemplates = base.CreateObjectSet<ProjectTemplate>("ProjectTemplates");
				}
				return _ProjectTemplates;
			}
		}
		#endregion
		#region ProjectTemplateEmployees
				/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		public ObjectSet<ProjectTemplateEmployee> ProjectTemplateEmployees
		{
			get
			{
				if ((_ProjectTemplateEmployees == null))
				{
					_ProjectTemplateEmployees = base.CreateObjectSet<ProjectTemplateEmployee>("ProjectTemplateEmployees");
				}
				return _ProjectTemplateEmployees;
			}
		}
		#endregion
		#region EventContactPersons
				/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		public ObjectSet<EventContactPerson> EventContactPersons
		{
			get
			{
				if ((_EventContactPersons == null))
				{
					_EventContactPersons = base.CreateObjectSet<EventContactPerson>("EventContactPersons");
				}
				return _EventContactPersons;
			}
		}
		#endregion
		#region Events
				/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		public ObjectSet<Event> Events
		{
			get
			{
				if ((_Events == null))
				{
					_Events = base.CreateObjectSet<Event>("Events");
				}
				return _Events;
			}
		}
		#endregion
		#region EventEmployees
				/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		public ObjectSet<EventEmployee> EventEmployees
		{
			get
			{
				if ((_EventEmployees == null))
				{
					_EventEmployees = base.CreateObjectSet<EventEmployee>("EventEmployees");
				}
				return _EventEmployees;
			}
		}
		#endregion
		#region EventSchedules
				/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		public ObjectSet<EventSchedule> EventSchedules
		{
			get
			{
				if ((_EventSchedules == null))
				{
					_EventSchedules = base.CreateObjectSet<EventSchedule>("EventSchedules");
				}
				return _EventSchedules;
			}
		}
		#endregion
		#region BudgetItems
				/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		public ObjectSet<BudgetItem> BudgetItems
		{
			get
			{
				if ((_BudgetItems == null))
				{
					_BudgetItems = base.CreateObjectSet<BudgetItem>("BudgetItems");
				}
				return _BudgetItems;
			}
		}
		#endregion
		#region Expenses
				/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		public ObjectSet<Expense> Expenses
		{
			get
			{
				if ((_Expenses == null))
				{
					_Expenses = base.CreateObjectSet<Expense>("Expenses");
				}
				return _Expenses;
			}
		}
		#endregion
		#region ProjectCustomDatas
				/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		public ObjectSet<ProjectCustomData> ProjectCustomDatas
		{
			get
			{
				if ((_ProjectCustomDatas == null))
				{
					_ProjectCustomDatas = base.CreateObjectSet<ProjectCustomData>("ProjectCustomDatas");
				}
				return _ProjectCustomDatas;
			}
		}
		#endregion
		#region EmailTemplates
				/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		public ObjectSet<EmailTemplate> EmailTemplates
		{
			get
			{
				if ((_EmailTemplates == null))
				{
					_EmailTemplates = base.CreateObjectSet<EmailTemplate>("EmailTemplates");
				}
				return _EmailTemplates;
			}
		}
		#endregion
		#region CompanyDivisionAccountingPeriods
				/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		public ObjectSet<CompanyDivisionAccountingPeriod> CompanyDivisionAccountingPeriods
		{
			get
			{
				if ((_CompanyDivisionAccountingPeriods == null))
				{
					_CompanyDivisionAccountingPeriods = base.CreateObjectSet<CompanyDivisionAccountingPeriod>("CompanyDivisionAccountingPeriods");
				}
				return _CompanyDivisionAccountingPeriods;
			}
		}
		#endregion
		#region ARTransactionTemplateDetails
				/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		public ObjectSet<ARTransactionTemplateDetail> ARTransactionTemplateDetails
		{
			get
			{
				if ((_ARTransactionTemplateDetails == null))
				{
					_ARTransactionTemplateDetails = base.CreateObjectSet<ARTransactionTemplateDetail>("ARTransactionTemplateDetails");
				}
				return _ARTransactionTemplateDetails;
			}
		}
		#endregion
		#region ARTransactionTemplates
				/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		public ObjectSet<ARTransactionTemplate> ARTransactionTemplates
		{
			get
			{
				if ((_ARTransactionTemplates == null))
				{
					_ARTransactionTemplates = base.CreateObjectSet<ARTransactionTemplate>("ARTransactionTemplates");
				}
				return _ARTransactionTemplates;
			}
		}
		#endregion
		#region CompanyDivisionWebSiteLogs
				/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		public ObjectSet<CompanyDivisionWebSiteLog> CompanyDivisionWebSiteLogs
		{
			get
			{
				if ((_CompanyDivisionWebSiteLogs == null))
				{
					_CompanyDivisionWebSiteLogs = base.CreateObjectSet<CompanyDivisionWebSiteLog>("CompanyDivisionWebSiteLogs");
				}
				return _CompanyDivisionWebSiteLogs;
			}
		}
		#endregion
		#region ContactPaymentProfiles
				/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		public ObjectSet<ContactPaymentProfile> ContactPaymentProfiles
		{
			get
			{
				if ((_ContactPaymentProfiles == null))
				{
					_ContactPaymentProfiles = base.CreateObjectSet<ContactPaymentProfile>("ContactPaymentProfiles");
				}
				return _ContactPaymentProfiles;
			}
		}
		#endregion
		#region LocationDataIPs
				/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		public ObjectSet<LocationDataIP> LocationDataIPs
		{
			get
			{
				if ((_LocationDataIPs == null))
				{
					_LocationDataIPs = base.CreateObjectSet<LocationDataIP>("LocationDataIPs");
				}
				return _LocationDataIPs;
			}
		}
		#endregion
		#region RecurringInvoiceRunDetails
				/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		public ObjectSet<RecurringInvoiceRunDetail> RecurringInvoiceRunDetails
		{
			get
			{
				if ((_RecurringInvoiceRunDetails == null))
				{
					_RecurringInvoiceRunDetails = base.CreateObjectSet<RecurringInvoiceRunDetail>("RecurringInvoiceRunDetails");
				}
				return _RecurringInvoiceRunDetails;
			}
		}
		#endregion
		#region RecurringInvoiceRuns
				/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		public ObjectSet<RecurringInvoiceRun> RecurringInvoiceRuns
		{
			get
			{
				if ((_RecurringInvoiceRuns == null))
				{
					_RecurringInvoiceRuns = base.CreateObjectSet<RecurringInvoiceRun>("RecurringInvoiceRuns");
				}
				return _RecurringInvoiceRuns;
			}
		}
		#endregion
		#region CustomReports
				/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		public ObjectSet<CustomReport> CustomReports
		{
			get
			{
				if ((_CustomReports == null))
				{
					_CustomReports = base.CreateObjectSet<CustomReport>("CustomReports");
				}
				return _CustomReports;
			}
		}
		#endregion
		#region ChannelShippingMapAlternates
				/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		public ObjectSet<ChannelShippingMapAlternate> ChannelShippingMapAlternates
		{
			get
			{
				if ((_ChannelShippingMapAlternates == null))
				{
					_ChannelShippingMapAlternates = base.CreateObjectSet<ChannelShippingMapAlternate>("ChannelShippingMapAlternates");
				}
				return _ChannelShippingMapAlternates;
			}
		}
		#endregion
		#region AffiliateMatrices
				/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		public ObjectSet<AffiliateMatrix> AffiliateMatrices
		{
			get
			{
				if ((_AffiliateMatrices == null))
				{
					_AffiliateMatrices = base.CreateObjectSet<AffiliateMatrix>("AffiliateMatrices");
				}
				return _AffiliateMatrices;
			}
		}
		#endregion
		#region AffiliateMatrixProducts
				/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		public ObjectSet<AffiliateMatrixProduct> AffiliateMatrixProducts
		{
			get
			{
				if ((_AffiliateMatrixProducts == null))
				{
					_AffiliateMatrixProducts = base.CreateObjectSet<AffiliateMatrixProduct>("AffiliateMatrixProducts");
				}
				return _AffiliateMatrixProducts;
			}
		}
		#endregion
		#region ProductPackagings
				/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		public ObjectSet<ProductPackaging> ProductPackagings
		{
			get
			{
				if ((_ProductPackagings == null))
				{
					_ProductPackagings = base.CreateObjectSet<ProductPackaging>("ProductPackagings");
				}
				return _ProductPackagings;
			}
		}
		#endregion
		#region ContactAssignedEmployees
				/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		public ObjectSet<ContactAssignedEmployee> ContactAssignedEmployees
		{
			get
			{
				if ((_ContactAssignedEmployees == null))
				{
					_ContactAssignedEmployees = base.CreateObjectSet<ContactAssignedEmployee>("ContactAssignedEmployees");
				}
				return _ContactAssignedEmployees;
			}
		}
		#endregion
		#region InventoryAdjustmentDetails
				/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		public ObjectSet<InventoryAdjustmentDetail> InventoryAdjustmentDetails
		{
			get
			{
				if ((_InventoryAdjustmentDetails == null))
				{
					_InventoryAdjustmentDetails = base.CreateObjectSet<InventoryAdjustmentDetail>("InventoryAdjustmentDetails");
				}
				return _InventoryAdjustmentDetails;
			}
		}
		#endregion
		#region InventoryAdjustments
				/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		public ObjectSet<InventoryAdjustment> InventoryAdjustments
		{
			get
			{
				if ((_InventoryAdjustments == null))
				{
					_InventoryAdjustments = base.CreateObjectSet<InventoryAdjustment>("InventoryAdjustments");
				}
				return _InventoryAdjustments;
			}
		}
		#endregion
		#region TaskCheckLists
				/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		public ObjectSet<TaskCheckList> TaskCheckLists
		{
			get
			{
				if ((_TaskCheckLists == null))
				{
					_TaskCheckLists = base.CreateObjectSet<TaskCheckList>("TaskCheckLists");
				}
				return _TaskCheckLists;
			}
		}
		#endregion
		#region RecurringOrderRunDetails
				/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		public ObjectSet<RecurringOrderRunDetail> RecurringOrderRunDetails
		{
			get
			{
				if ((_RecurringOrderRunDetails == null))
				{
					_RecurringOrderRunDetails = base.CreateObjectSet<RecurringOrderRunDetail>("RecurringOrderRunDetails");
				}
				return _RecurringOrderRunDetails;
			}
		}
		#endregion
		#region RecurringOrderRuns
				/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		public ObjectSet<RecurringOrderRun> RecurringOrderRuns
		{
			get
			{
				if ((_RecurringOrderRuns == null))
				{
					_RecurringOrderRuns = base.CreateObjectSet<RecurringOrderRun>("RecurringOrderRuns");
				}
				return _RecurringOrderRuns;
			}
		}
		#endregion
		#region YearEnds
				/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		public ObjectSet<YearEnd> YearEnds
		{
			get
			{
				if ((_YearEnds == null))
				{
					_YearEnds = base.CreateObjectSet<YearEnd>("YearEnds");
				}
				return _YearEnds;
			}
		}
		#endregion
		#region TerritoryPostalCodes
				/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		public ObjectSet<TerritoryPostalCode> TerritoryPostalCodes
		{
			get
			{
				if ((_TerritoryPostalCodes == null))
				{
					_TerritoryPostalCodes = base.CreateObjectSet<TerritoryPostalCode>("TerritoryPostalCodes");
				}
				return _TerritoryPostalCodes;
			}
		}
		#endregion
		#region ShipmentManifestInventoryLocations
				/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		public ObjectSet<ShipmentManifestInventoryLocation> ShipmentManifestInventoryLocations
		{
			get
			{
				if ((_ShipmentManifestInventoryLocations == null))
				{
					_ShipmentManifestInventoryLocations = base.CreateObjectSet<ShipmentManifestInventoryLocation>("ShipmentManifestInventoryLocations");
				}
				return _ShipmentManifestInventoryLocations;
			}
		}
		#endregion
		#region RecurringInvoiceRunLogs
				/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		public ObjectSet<RecurringInvoiceRunLog> RecurringInvoiceRunLogs
		{
			get
			{
				if ((_RecurringInvoiceRunLogs == null))
				{
					_RecurringInvoiceRunLogs = base.CreateObjectSet<RecurringInvoiceRunLog>("RecurringInvoiceRunLogs");
				}
				return _RecurringInvoiceRunLogs;
			}
		}
		#endregion
		#region RecurringOrderRunLogs
				/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		public ObjectSet<RecurringOrderRunLog> RecurringOrderRunLogs
		{
			get
			{
				if ((_RecurringOrderRunLogs == null))
				{
					_RecurringOrderRunLogs = base.CreateObjectSet<RecurringOrderRunLog>("RecurringOrderRunLogs");
				}
				return _RecurringOrderRunLogs;
			}
		}
		#endregion
		#region CompanyDivisionImportExportMappings
				/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		public ObjectSet<CompanyDivisionImportExportMapping> CompanyDivisionImportExportMappings
		{
			get
			{
				if ((_CompanyDivisionImportExportMappings == null))
				{
					_CompanyDivisionImportExportMappings = base.CreateObjectSet<CompanyDivisionImportExportMapping>("CompanyDivisionImportExportMappings");
				}
				return _CompanyDivisionImportExportMappings;
			}
		}
		#endregion
	
		#region AddTo Methods
		
		/// <summary>
		/// Deprecated Method for adding a new object to the QuoteDetailSet EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
		/// </summary>
		public void AddToQuoteDetailSet(QuoteDetail quoteDetail)
		{
			base.AddObject("QuoteDetailSet", quoteDetail);
		}
		
		/// <summary>
		/// Deprecated Method for adding a new object to the QuoteSet EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
		/// </summary>
		public void AddToQuoteSet(Quote quote)
		{
			base.AddObject("QuoteSet", quote);
		}
		
		/// <summary>
		/// Deprecated Method for adding a new object to the ContactSet EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
		/// </summary>
		public void AddToContactSet(Contact contact)
		{
			base.AddObject("ContactSet", contact);
		}
		
		/// <summary>
		/// Deprecated Method for adding a new object to the CompanySet EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
		/// </summary>
		public void AddToCompanySet(Company company)
		{
			base.AddObject("CompanySet", company);
		}
		
		/// <summary>
		/// Deprecated Method for adding a new object to the CompanyDivisionAccountJournalEntrySet EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
		/// </summary>
		public void AddToCompanyDivisionAccountJournalEntrySet(CompanyDivisionAccountJournalEntry companyDivisionAccountJournalEntry)
		{
			base.AddObject("CompanyDivisionAccountJournalEntrySet", companyDivisionAccountJournalEntry);
		}
		
		/// <summary>
		/// Deprecated Method for adding a new object to the CompanyDivisionAccountSet EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
		/// </summary>
		public void AddToCompanyDivisionAccountSet(CompanyDivisionAccount companyDivisionAccount)
		{
			base.AddObject("CompanyDivisionAccountSet", companyDivisionAccount);
		}
		
		/// <summary>
		/// Deprecated Method for adding a new object to the CompanyDivisionSet EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
		/// </summary>
		public void AddToCompanyDivisionSet(CompanyDivision companyDivision)
		{
			base.AddObject("CompanyDivisionSet", companyDivision);
		}
		
		/// <summary>
		/// Deprecated Method for adding a new object to the CompanyDivisionSalesTaxSet EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
		/// </summary>
		public void AddToCompanyDivisionSalesTaxSet(CompanyDivisionSalesTax companyDivisionSalesTax)
		{
			base.AddObject("CompanyDivisionSalesTaxSet", companyDivisionSalesTax);
		}
		
		/// <summary>
		/// Deprecated Method for adding a new object to the ContactPersonSet EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
		/// </summary>
		public void AddToContactPersonSet(ContactPerson contactPerson)
		{
			base.AddObject("ContactPersonSet", contactPerson);
		}
		
		/// <summary>
		/// Deprecated Method for adding a new object to the WarehouseSet EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
		/// </summary>
		public void AddToWarehouseSet(Warehouse warehouse)
		{
			base.AddObject("WarehouseSet", warehouse);
		}
		
		/// <summary>
		/// Deprecated Method for adding a new object to the ProductAccounting EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
		/// </summary>
		public void AddToProductAccounting(ProductAccounting productAccounting)
		{
			base.AddObject("ProductAccounting", productAccounting);
		}
		
		/// <summary>
		/// Deprecated Method for adding a new object to the ProductAccountTaxSet EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
		/// </summary>
		public void AddToProductAccountTaxSet(ProductAccountTax productAccountTax)
		{
			base.AddObject("ProductAccountTaxSet", productAccountTax);
		}
		
		/// <summary>
		/// Deprecated Method for adding a new object to the ProductSet EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
		/// </summary>
		public void AddToProductSet(Product product)
		{
			base.AddObject("ProductSet", product);
		}
		
		/// <summary>
		/// Deprecated Method for adding a new object to the OrderDetailSet EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
		/// </summary>
		public void AddToOrderDetailSet(OrderDetail orderDetail)
		{
			base.AddObject("OrderDetailSet", orderDetail);
		}
		
		/// <summary>
		/// Deprecated Method for adding a new object to the OrderDetailSerialNoSet EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
		/// </summary>
		public void AddToOrderDetailSerialNoSet(OrderDetailSerialNo orderDetailSerialNo)
		{
			base.AddObject("OrderDetailSerialNoSet", orderDetailSerialNo);
		}
		
		/// <summary>
		/// Deprecated Method for adding a new object to the OrderSet EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
		/// </summary>
		public void AddToOrderSet(Order order)
		{
			base.AddObject("OrderSet", order);
		}
		
		/// <summary>
		/// Deprecated Method for adding a new object to the ShippingMethodSet EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
		/// </summary>
		public void AddToShippingMethodSet(ShippingMethod shippingMethod)
		{
			base.AddObject("ShippingMethodSet", shippingMethod);
		}
		
		/// <summary>
		/// Deprecated Method for adding a new object to the InvoiceDeductionSet EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
		/// </summary>
		public void AddToInvoiceDeductionSet(InvoiceDeduction invoiceDeduction)
		{
			base.AddObject("InvoiceDeductionSet", invoiceDeduction);
		}
		
		/// <summary>
		/// Deprecated Method for adding a new object to the InvoiceDetailSet EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
		/// </summary>
		public void AddToInvoiceDetailSet(InvoiceDetail invoiceDetail)
		{
			base.AddObject("InvoiceDetailSet", invoiceDetail);
		}
		
		/// <summary>
		/// Deprecated Method for adding a new object to the InvoiceDetailSerialNoSet EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
		/// </summary>
		public void AddToInvoiceDetailSerialNoSet(InvoiceDetailSerialNo invoiceDetailSerialNo)
		{
			base.AddObject("InvoiceDetailSerialNoSet", invoiceDetailSerialNo);
		}
		
		/// <summary>
		/// Deprecated Method for adding a new object to the InvoiceSet EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
		/// </summary>
		public void AddToInvoiceSet(Invoice invoice)
		{
			base.AddObject("InvoiceSet", invoice);
		}
		
		/// <summary>
		/// Deprecated Method for adding a new object to the InvoiceTradeInSet EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
		/// </summary>
		public void AddToInvoiceTradeInSet(InvoiceTradeIn invoiceTradeIn)
		{
			base.AddObject("InvoiceTradeInSet", invoiceTradeIn);
		}
		
		/// <summary>
		/// Deprecated Method for adding a new object to the ContactShippingAddressSet EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
		/// </summary>
		public void AddToContactShippingAddressSet(ContactShippingAddress contactShippingAddress)
		{
			base.AddObject("ContactShippingAddressSet", contactShippingAddress);
		}
		
		/// <summary>
		/// Deprecated Method for adding a new object to the PaymentDetailSet EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
		/// </summary>
		public void AddToPaymentDetailSet(PaymentDetail paymentDetail)
		{
			base.AddObject("PaymentDetailSet", paymentDetail);
		}
		
		/// <summary>
		/// Deprecated Method for adding a new object to the PaymentSet EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
		/// </summary>
		public void AddToPaymentSet(Payment payment)
		{
			base.AddObject("PaymentSet", payment);
		}
		
		/// <summary>
		/// Deprecated Method for adding a new object to the PaymentTermSet EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
		/// </summary>
		public void AddToPaymentTermSet(PaymentTerm paymentTerm)
		{
			base.AddObject("PaymentTermSet", paymentTerm);
		}
		
		/// <summary>
		/// Deprecated Method for adding a new object to the PaymentTypeAccountSet EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
		/// </summary>
		public void AddToPaymentTypeAccountSet(PaymentTypeAccount paymentTypeAccount)
		{
			base.AddObject("PaymentTypeAccountSet", paymentTypeAccount);
		}
		
		/// <summary>
		/// Deprecated Method for adding a new object to the PaymentTypeSet EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
		/// </summary>
		public void AddToPaymentTypeSet(PaymentType paymentType)
		{
			base.AddObject("PaymentTypeSet", paymentType);
		}
		
		/// <summary>
		/// Deprecated Method for adding a new object to the CompanyDivisionEmployeeSet EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
		/// </summary>
		public void AddToCompanyDivisionEmployeeSet(CompanyDivisionEmployee companyDivisionEmployee)
		{
			base.AddObject("CompanyDivisionEmployeeSet", companyDivisionEmployee);
		}
		
		/// <summary>
		/// Deprecated Method for adding a new object to the EmployeeSet EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
		/// </summary>
		public void AddToEmployeeSet(Employee employee)
		{
			base.AddObject("EmployeeSet", employee);
		}
		
		/// <summary>
		/// Deprecated Method for adding a new object to the SecurityProfileDetailSet EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
		/// </summary>
		public void AddToSecurityProfileDetailSet(SecurityProfileDetail securityProfileDetail)
		{
			base.AddObject("SecurityProfileDetailSet", securityProfileDetail);
		}
		
		/// <summary>
		/// Deprecated Method for adding a new object to the SecurityProfileSet EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
		/// </summary>
		public void AddToSecurityProfileSet(SecurityProfile securityProfile)
		{
			base.AddObject("SecurityProfileSet", securityProfile);
		}
		
		/// <summary>
		/// Deprecated Method for adding a new object to the EmailFolderSet EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
		/// </summary>
		public void AddToEmailFolderSet(EmailFolder emailFolder)
		{
			base.AddObject("EmailFolderSet", emailFolder);
		}
		
		/// <summary>
		/// Deprecated Method for adding a new object to the WebAccessTypeSet EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
		/// </summary>
		public void AddToWebAccessTypeSet(WebAccessType webAccessType)
		{
			base.AddObject("WebAccessTypeSet", webAccessType);
		}
		
		/// <summary>
		/// Deprecated Method for adding a new object to the RoleSet EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
		/// </summary>
		public void AddToRoleSet(Role role)
		{
			base.AddObject("RoleSet", role);
		}
		
		/// <summary>
		/// Deprecated Method for adding a new object to the CompanyDivisionWebSiteLanguageSet EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
		/// </summary>
		public void AddToCompanyDivisionWebSiteLanguageSet(CompanyDivisionWebSiteLanguage companyDivisionWebSiteLanguage)
		{
			base.AddObject("CompanyDivisionWebSiteLanguageSet", companyDivisionWebSiteLanguage);
		}
		
		/// <summary>
		/// Deprecated Method for adding a new object to the CompanyDivisionWebSiteSet EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
		/// </summary>
		public void AddToCompanyDivisionWebSiteSet(CompanyDivisionWebSite companyDivisionWebSite)
		{
			base.AddObject("CompanyDivisionWebSiteSet", companyDivisionWebSite);
		}
		
		/// <summary>
		/// Deprecated Method for adding a new object to the PriceListRevisionDetailSet EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
		/// </summary>
		public void AddToPriceListRevisionDetailSet(PriceListRevisionDetail priceListRevisionDetail)
		{
			base.AddObject("PriceListRevisionDetailSet", priceListRevisionDetail);
		}
		
		/// <summary>
		/// Deprecated Method for adding a new object to the PriceListRevisionSet EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
		/// </summary>
		public void AddToPriceListRevisionSet(PriceListRevision priceListRevision)
		{
			base.AddObject("PriceListRevisionSet", priceListRevision);
		}
		
		/// <summary>
		/// Deprecated Method for adding a new object to the PriceListSet EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
		/// </summary>
		public void AddToPriceListSet(PriceList priceList)
		{
			base.AddObject("PriceListSet", priceList);
		}
		
		/// <summary>
		/// Deprecated Method for adding a new object to the Inventory EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
		/// </summary>
		public void AddToInventory(Inventory inventory)
		{
			base.AddObject("Inventory", inventory);
		}
		
		/// <summary>
		/// Deprecated Method for adding a new object to the InventoryItemSet EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
		/// </summary>
		public void AddToInventoryItemSet(InventoryItem inventoryItem)
		{
			base.AddObject("InventoryItemSet", inventoryItem);
		}
		
		/// <summary>
		/// Deprecated Method for adding a new object to the CategorySet EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
		/// </summary>
		public void AddToCategorySet(Category category)
		{
			base.AddObject("CategorySet", category);
		}
		
		/// <summary>
		/// Deprecated Method for adding a new object to the CategoryLocalizedSet EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
		/// </summary>
		public void AddToCategoryLocalizedSet(CategoryLocalized categoryLocalized)
		{
			base.AddObject("CategoryLocalizedSet", categoryLocalized);
		}
		
		/// <summary>
		/// Deprecated Method for adding a new object to the CommunicationLocationSet EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
		/// </summary>
		public void AddToCommunicationLocationSet(CommunicationLocation communicationLocation)
		{
			base.AddObject("CommunicationLocationSet", communicationLocation);
		}
		
		/// <summary>
		/// Deprecated Method for adding a new object to the CommunicationSet EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
		/// </summary>
		public void AddToCommunicationSet(Communication communication)
		{
			base.AddObject("CommunicationSet", communication);
		}
		
		/// <summary>
		/// Deprecated Method for adding a new object to the CommunicationLocalizedSet EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
		/// </summary>
		public void AddToCommunicationLocalizedSet(CommunicationLocalized communicationLocalized)
		{
			base.AddObject("CommunicationLocalizedSet", communicationLocalized);
		}
		
		/// <summary>
		/// Deprecated Method for adding a new object to the CompanyDivisionWebSiteURLSet EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
		/// </summary>
		public void AddToCompanyDivisionWebSiteURLSet(CompanyDivisionWebSiteURL companyDivisionWebSiteURL)
		{
			base.AddObject("CompanyDivisionWebSiteURLSet", companyDivisionWebSiteURL);
		}
		
		/// <summary>
		/// Deprecated Method for adding a new object to the ContactInteractionSet EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
		/// </summary>
		public void AddToContactInteractionSet(ContactInteraction contactInteraction)
		{
			base.AddObject("ContactInteractionSet", contactInteraction);
		}
		
		/// <summary>
		/// Deprecated Method for adding a new object to the ContactPersonCommunicationSet EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
		/// </summary>
		public void AddToContactPersonCommunicationSet(ContactPersonCommunication contactPersonCommunication)
		{
			base.AddObject("ContactPersonCommunicationSet", contactPersonCommunication);
		}
		
		/// <summary>
		/// Deprecated Method for adding a new object to the CompanyDivisionWebSitePageLanguageInfo EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
		/// </summary>
		public void AddToCompanyDivisionWebSitePageLanguageInfo(CompanyDivisionWebSitePageLanguageInfo companyDivisionWebSitePageLanguageInfo)
		{
			base.AddObject("CompanyDivisionWebSitePageLanguageInfo", companyDivisionWebSitePageLanguageInfo);
		}
		
		/// <summary>
		/// Deprecated Method for adding a new object to the CompanyDivisionWebSitePageSet EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
		/// </summary>
		public void AddToCompanyDivisionWebSitePageSet(CompanyDivisionWebSitePage companyDivisionWebSitePage)
		{
			base.AddObject("CompanyDivisionWebSitePageSet", companyDivisionWebSitePage);
		}
		
		/// <summary>
		/// Deprecated Method for adding a new object to the CompanyDivisionWebSitePageText EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
		/// </summary>
		public void AddToCompanyDivisionWebSitePageText(CompanyDivisionWebSitePageText companyDivisionWebSitePageText)
		{
			base.AddObject("CompanyDivisionWebSitePageText", companyDivisionWebSitePageText);
		}
		
		/// <summary>
		/// Deprecated Method for adding a new object to the CompanyDivisionWebSitePageTemplateKeySet EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
		/// </summary>
		public void AddToCompanyDivisionWebSitePageTemplateKeySet(CompanyDivisionWebSitePageTemplateKey companyDivisionWebSitePageTemplateKey)
		{
			base.AddObject("CompanyDivisionWebSitePageTemplateKeySet", companyDivisionWebSitePageTemplateKey);
		}
		
		/// <summary>
		/// Deprecated Method for adding a new object to the CompanyDivisionWebSitePageTemplateSet EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
		/// </summary>
		public void AddToCompanyDivisionWebSitePageTemplateSet(CompanyDivisionWebSitePageTemplate companyDivisionWebSitePageTemplate)
		{
			base.AddObject("CompanyDivisionWebSitePageTemplateSet", companyDivisionWebSitePageTemplate);
		}
		
		/// <summary>
		/// Deprecated Method for adding a new object to the DocumentLocalAccess EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
		/// </summary>
		public void AddToDocumentLocalAccess(DocumentLocalAccess documentLocalAccess)
		{
			base.AddObject("DocumentLocalAccess", documentLocalAccess);
		}
		
		/// <summary>
		/// Deprecated Method for adding a new object to the DocumentSet EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
		/// </summary>
		public void AddToDocumentSet(Document document)
		{
			base.AddObject("DocumentSet", document);
		}
		
		/// <summary>
		/// Deprecated Method for adding a new object to the DocumentWebAccess EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
		/// </summary>
		public void AddToDocumentWebAccess(DocumentWebAccess documentWebAccess)
		{
			base.AddObject("DocumentWebAccess", documentWebAccess);
		}
		
		/// <summary>
		/// Deprecated Method for adding a new object to the KnowledgeBaseArticleSet EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
		/// </summary>
		public void AddToKnowledgeBaseArticleSet(KnowledgeBaseArticle knowledgeBaseArticle)
		{
			base.AddObject("KnowledgeBaseArticleSet", knowledgeBaseArticle);
		}
		
		/// <summary>
		/// Deprecated Method for adding a new object to the KnowledgeBaseCategorySet EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
		/// </summary>
		public void AddToKnowledgeBaseCategorySet(KnowledgeBaseCategory knowledgeBaseCategory)
		{
			base.AddObject("KnowledgeBaseCategorySet", knowledgeBaseCategory);
		}
		
		/// <summary>
		/// Deprecated Method for adding a new object to the KnowledgeBaseImageSet EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
		/// </summary>
		public void AddToKnowledgeBaseImageSet(KnowledgeBaseImage knowledgeBaseImage)
		{
			base.AddObject("KnowledgeBaseImageSet", knowledgeBaseImage);
		}
		
		/// <summary>
		/// Deprecated Method for adding a new object to the KnowledgeBaseLocalizedImages EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
		/// </summary>
		public void AddToKnowledgeBaseLocalizedImages(KnowledgeBaseLocalizedImages knowledgeBaseLocalizedImages)
		{
			base.AddObject("KnowledgeBaseLocalizedImages", knowledgeBaseLocalizedImages);
		}
		
		/// <summary>
		/// Deprecated Method for adding a new object to the KnowledgeBaseProducts EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
		/// </summary>
		public void AddToKnowledgeBaseProducts(KnowledgeBaseProducts knowledgeBaseProducts)
		{
			base.AddObject("KnowledgeBaseProducts", knowledgeBaseProducts);
		}
		
		/// <summary>
		/// Deprecated Method for adding a new object to the KnowledgeBaseRelatedArticleSet EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
		/// </summary>
		public void AddToKnowledgeBaseRelatedArticleSet(KnowledgeBaseRelatedArticle knowledgeBaseRelatedArticle)
		{
			base.AddObject("KnowledgeBaseRelatedArticleSet", knowledgeBaseRelatedArticle);
		}

		#endregion

	}

	#endregion

	
	#region Entities
	
	#endregion
	
	#region ComplexTypes
	
	#endregion
	

}
