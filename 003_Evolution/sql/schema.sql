-- The program's database (SQL Server T-SQL): every table of the EF store model (Callator.ssdl)
-- with its columns, types and key, the tables that only the raw SQL uses, and the store functions
-- the code calls. Batches are separated by GO. stubs/SqlServer/start.sh applies it through the
-- SQL Server stand-in.
-- Defaults: ID NEWID(), Modified GETDATE(), ModifiedByID the empty Guid, and 0, '' or GETDATE()
-- for the other NOT NULL columns, so that the raw SQL's inserts, which name only some columns, work.

CREATE TABLE [dbo].[MemberQuoteDetails] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [Discount] money NOT NULL DEFAULT 0,
  [MemberQuoteID] uniqueidentifier NOT NULL,
  [Cost] money NOT NULL DEFAULT 0,
  [ProductID] uniqueidentifier NOT NULL,
  [Date] datetime NOT NULL DEFAULT GETDATE(),
  [Units] float NOT NULL DEFAULT 0,
  [PackageID] uniqueidentifier NULL,
  [ProjectID] uniqueidentifier NULL,
  [ServiceProductID] uniqueidentifier NULL,
  [LeadTime] int NULL,
  [Tax1] money NULL,
  [Tax2] money NULL,
  [PriceModified] bit NOT NULL DEFAULT 0,
  [PrintLine] bit NOT NULL DEFAULT 0,
  [ProductUOMID] uniqueidentifier NULL,
  [ImporterSourcePurchaseRef] nvarchar(max) NULL,
  [ParentMemberQuoteDetailID] uniqueidentifier NULL,
  [WarehouseID] uniqueidentifier NULL,
  [InventoryRemoved] float NOT NULL DEFAULT 0,
  [DropShip] bit NOT NULL DEFAULT 0,
  [Note] nvarchar(max) NOT NULL DEFAULT '',
  CONSTRAINT [PK_MemberQuoteDetails] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[MemberQuotes] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [MemberID] uniqueidentifier NOT NULL,
  [DivisionID] uniqueidentifier NOT NULL,
  [Tax2] money NOT NULL DEFAULT 0,
  [Note] nvarchar(max) NOT NULL DEFAULT '',
  [Date] datetime NOT NULL DEFAULT GETDATE(),
  [Message] nvarchar(max) NOT NULL DEFAULT '',
  [DateOfEntry] datetime NOT NULL DEFAULT GETDATE(),
  [QuoteNo] bigint NOT NULL DEFAULT 0,
  [SubTotal] money NOT NULL DEFAULT 0,
  [EnteredBy] uniqueidentifier NULL,
  [GrandTotal] money NOT NULL DEFAULT 0,
  [Tax1] money NOT NULL DEFAULT 0,
  [Status] tinyint NOT NULL DEFAULT 0,
  [ExpiryDate] datetime NOT NULL DEFAULT GETDATE(),
  [Tax1ID] uniqueidentifier NULL,
  [Tax2ID] uniqueidentifier NULL,
  [BDCRepID] uniqueidentifier NULL,
  [SalesRepID] uniqueidentifier NULL,
  [BillToAddress] nvarchar(max) NULL,
  [ShippingCost] money NOT NULL DEFAULT 0,
  [ShippingMethodID] uniqueidentifier NULL,
  [ShipToAddress] nvarchar(max) NULL,
  [ReferredByID] uniqueidentifier NULL,
  [ProjectID] uniqueidentifier NULL,
  [QuoteNoPrefix] nvarchar(max) NOT NULL DEFAULT '',
  [Description] nvarchar(max) NOT NULL DEFAULT '',
  [MemberPersonID] uniqueidentifier NULL,
  [PO] nvarchar(max) NOT NULL DEFAULT '',
  [ShippingAddressAttentionTo] nvarchar(max) NOT NULL DEFAULT '',
  [ShippingAddressIdentifier] nvarchar(max) NOT NULL DEFAULT '',
  [Currency] nvarchar(max) NULL,
  [ExchangeRate] real NOT NULL DEFAULT 0,
  [ShippingAddressIsResidential] bit NULL,
  [WarehouseID] uniqueidentifier NULL,
  [WorkstationID] uniqueidentifier NULL,
  [ImporterSourceCode] nvarchar(max) NULL,
  [ImporterMerchantOrderRef] nvarchar(max) NULL,
  [ImporterStoreMerchantNo] nvarchar(max) NULL,
  [Rounding] money NOT NULL DEFAULT 0,
  [RequireSignature] bit NOT NULL DEFAULT 0,
  [Discount] money NULL,
  [ShippingAddressPhoneNumber] nvarchar(max) NULL,
  CONSTRAINT [PK_MemberQuotes] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[Members] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [OwnerID] uniqueidentifier NULL,
  [TerritoryID] uniqueidentifier NULL,
  [CategoryID] uniqueidentifier NULL,
  [ParentCompanyID] uniqueidentifier NULL,
  [EnquiryID] uniqueidentifier NULL,
  [SourceID] uniqueidentifier NULL,
  [ReferredToID] uniqueidentifier NULL,
  [OfficeTypeID] uniqueidentifier NULL,
  [IdentifierNo] nvarchar(max) NULL,
  [MemberType] tinyint NOT NULL DEFAULT 0,
  [Name] nvarchar(max) NULL,
  [Individual] bit NOT NULL DEFAULT 0,
  [Address] nvarchar(max) NULL,
  [Notes] nvarchar(max) NOT NULL DEFAULT '',
  [Phone1] nvarchar(max) NULL,
  [Phone1Ext] nvarchar(max) NULL,
  [Phone2] nvarchar(max) NULL,
  [Phone2Ext] nvarchar(max) NULL,
  [Fax1] nvarchar(max) NULL,
  [Fax2] nvarchar(max) NULL,
  [Cell] nvarchar(max) NULL,
  [Pager] nvarchar(max) NULL,
  [PagerExt] nvarchar(max) NULL,
  [Email] nvarchar(max) NULL,
  [SiteURL] nvarchar(max) NULL,
  [Private] bit NOT NULL DEFAULT 0,
  [TollFree] nvarchar(max) NULL,
  [SecondaryAddress] nvarchar(max) NULL,
  [SecondaryPhone1] nvarchar(max) NULL,
  [SecondaryPhone1Ext] nvarchar(max) NULL,
  [SecondaryPhone2] nvarchar(max) NULL,
  [SecondaryPhone2Ext] nvarchar(max) NULL,
  [SecondaryFax1] nvarchar(max) NULL,
  [SecondaryFax2] nvarchar(max) NULL,
  [SecondaryCell] nvarchar(max) NULL,
  [SecondaryPager] nvarchar(max) NULL,
  [SecondaryPagerExt] nvarchar(max) NULL,
  [SecondaryTollFree] nvarchar(max) NULL,
  [UseSecondary] bit NOT NULL DEFAULT 0,
  [OpenDate] datetime NOT NULL DEFAULT GETDATE(),
  [CloseDate] datetime NULL,
  [SourceDetails] nvarchar(max) NULL,
  [Processed] bit NOT NULL DEFAULT 0,
  [ProcessDate] datetime NULL,
  [LeadDetails] nvarchar(max) NULL,
  [MassConvert] bit NOT NULL DEFAULT 0,
  [DateOfEntry] datetime NOT NULL DEFAULT GETDATE(),
  [Alias] nvarchar(max) NULL,
  [YearFounded] nvarchar(max) NULL,
  [OwnerShipType] tinyint NOT NULL DEFAULT 0,
  [Owners] nvarchar(max) NOT NULL DEFAULT '',
  [Siblings] nvarchar(max) NOT NULL DEFAULT '',
  [Goals] nvarchar(max) NOT NULL DEFAULT '',
  [AcceptLeads] bit NOT NULL DEFAULT 0,
  [InactivationDate] datetime NULL,
  [EnteredBy] uniqueidentifier NOT NULL,
  [CreditLimit] money NULL,
  [TickerSymbol] nvarchar(max) NULL,
  [ShippingMethodID] uniqueidentifier NULL,
  [LeadRating] tinyint NOT NULL DEFAULT 0,
  [IndustryID] uniqueidentifier NULL,
  [SICCode] int NULL,
  [DiscountPriceListID] uniqueidentifier NULL,
  [PaymentTermsID] uniqueidentifier NULL,
  [NoOfEmployees] int NOT NULL DEFAULT 0,
  [ContactMethod] tinyint NOT NULL DEFAULT 0,
  [PriceListID] uniqueidentifier NULL,
  [EstAnualRevenue] money NOT NULL DEFAULT 0,
  [FreightTermsID] uniqueidentifier NULL,
  [ShippingAccountNo] nvarchar(max) NULL,
  [CompanyDivisionID] uniqueidentifier NULL,
  [ShippingAddress] nvarchar(max) NULL,
  [DefaultCreditCardName] nvarchar(max) NULL,
  [DefaultCreditCardExpiry] nvarchar(max) NULL,
  [DefaultCreditCardNo] nvarchar(max) NULL,
  [CorrespondsAs] nvarchar(max) NULL,
  [PlainTextOnly] bit NOT NULL DEFAULT 0,
  [ContactStatus] uniqueidentifier NULL,
  [NoLocations] int NOT NULL DEFAULT 0,
  [EstAnualLocalRevenue] money NOT NULL DEFAULT 0,
  [CountyGeoCode] int NULL,
  [GeoCode] int NULL,
  [NAICS] int NULL,
  [ThirdNAICS] int NULL,
  [SecondaryNAICS] int NULL,
  [SecondarySICCode] int NULL,
  [ThirdSICCode] int NULL,
  [County] nvarchar(max) NULL,
  [SalesRange] nvarchar(max) NULL,
  [NoOfEmployeesTotal] int NOT NULL DEFAULT 0,
  [MetroData] int NULL,
  [FIPSCode] int NULL,
  [CompanyDescription] nvarchar(max) NOT NULL DEFAULT '',
  [SqFootage] int NULL,
  [BDCRepID] uniqueidentifier NULL,
  [ProbabilityID] uniqueidentifier NULL,
  [SupportStatusID] uniqueidentifier NULL,
  [ReferredByID] uniqueidentifier NULL,
  [ZipCode] nvarchar(max) NULL,
  [Deleted] bit NOT NULL DEFAULT 0,
  [ShippingNo] nvarchar(max) NULL,
  [QualityPreferences] tinyint NOT NULL DEFAULT 0,
  [APCreditLimit] money NULL,
  [APFreightTerms] nvarchar(max) NOT NULL DEFAULT '',
  [APShippingMethodID] uniqueidentifier NULL,
  [InvoiceReportID] uniqueidentifier NULL,
  [OrderReportID] uniqueidentifier NULL,
  [OrderStatusEmail] nvarchar(max) NULL,
  [OrderStatusEmailTemplateID] uniqueidentifier NULL,
  [PackingSlipReportID] uniqueidentifier NULL,
  [QuoteReportID] uniqueidentifier NULL,
  [ShipmentStatusEmail] nvarchar(max) NULL,
  [ShipmentStatusEmailTemplateID] uniqueidentifier NULL,
  [UPSAccountNo] nvarchar(max) NOT NULL DEFAULT '',
  [UPSBillingAddress] nvarchar(max) NOT NULL DEFAULT '',
  [UPSThirdPartyBillingEnabled] bit NOT NULL DEFAULT 0,
  [DefaultCurrency] nvarchar(max) NULL,
  [DefaultWarehouseID] uniqueidentifier NULL,
  [InvoiceReseller] bit NOT NULL DEFAULT 0,
  [ImporterSourceCode] nvarchar(max) NULL,
  [ImporterCustomerRef] nvarchar(max) NULL,
  [SupplierPaymentTypeID] uniqueidentifier NULL,
  [ThirdPartyBillingShippingServiceType] tinyint NULL,
  [CreateBillOnReceiveShipment] bit NULL,
  [SupplierPaymentTermsID] uniqueidentifier NULL,
  [SupplierMinOrderQty] float NULL,
  [SupplierMinOrderWeight] float NULL,
  [SupplierMinOrderValue] money NULL,
  [Twitter] nvarchar(max) NOT NULL DEFAULT '',
  [Facebook] nvarchar(max) NOT NULL DEFAULT '',
  [LinkedIn] nvarchar(max) NOT NULL DEFAULT '',
  [CallLogTemplateID] uniqueidentifier NULL,
  [CallLogEmailAddress] nvarchar(max) NULL,
  [AddToOpenInvoiceOnOrderOrShip] bit NOT NULL DEFAULT 0,
  [BrandShippingLabelsForDropShip] bit NOT NULL DEFAULT 0,
  [AddressCounty] nvarchar(max) NULL,
  [SecondaryAddressCounty] nvarchar(max) NULL,
  CONSTRAINT [PK_Members] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[Companies] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [Name] nvarchar(max) NULL,
  [Logo] varbinary(max) NULL,
  [Address] nvarchar(max) NULL,
  [Phone1] nvarchar(max) NULL,
  [Phone1Ext] nvarchar(max) NULL,
  [Phone2] nvarchar(max) NULL,
  [Phone2Ext] nvarchar(max) NULL,
  [TollFree] nvarchar(max) NULL,
  [Fax1] nvarchar(max) NULL,
  [Fax2] nvarchar(max) NULL,
  [SecondaryAddress] nvarchar(max) NULL,
  [SecondaryPhone1] nvarchar(max) NULL,
  [SecondaryPhone1Ext] nvarchar(max) NULL,
  [SecondaryPhone2] nvarchar(max) NULL,
  [SecondaryPhone2Ext] nvarchar(max) NULL,
  [SecondaryTollFree] nvarchar(max) NULL,
  [SecondaryFax1] nvarchar(max) NULL,
  [SecondaryFax2] nvarchar(max) NULL,
  [TimeZone] smallint NOT NULL DEFAULT 0,
  [Email] nvarchar(max) NULL,
  [WebSite] nvarchar(max) NULL,
  [Notes] nvarchar(max) NOT NULL DEFAULT '',
  [InvoiceCount] bigint NOT NULL DEFAULT 0,
  [SyncWebServiceURL] nvarchar(max) NOT NULL DEFAULT '',
  [QuoteCount] bigint NOT NULL DEFAULT 0,
  [OrderCount] bigint NOT NULL DEFAULT 0,
  [POCount] bigint NOT NULL DEFAULT 0,
  [MainImageMaxWidth] int NOT NULL DEFAULT 0,
  [MainImageMaxHeight] int NOT NULL DEFAULT 0,
  [IGIMaxWidth] int NOT NULL DEFAULT 0,
  [IGIMaxHeight] int NOT NULL DEFAULT 0,
  [ReleaseImageMaxWidth] int NOT NULL DEFAULT 0,
  [ReleaseImageMaxHeight] int NOT NULL DEFAULT 0,
  [CallText] nvarchar(max) NULL,
  [ShowSpecifications] bit NOT NULL DEFAULT 0,
  [ShowAccessories] bit NOT NULL DEFAULT 0,
  [ShowImageGallery] bit NOT NULL DEFAULT 0,
  [ShowDocuments] bit NOT NULL DEFAULT 0,
  [ProductDisplayLayout] tinyint NOT NULL DEFAULT 0,
  [ProductListDisplayLayout] tinyint NOT NULL DEFAULT 0,
  [CategoryImageMaxWidth] int NOT NULL DEFAULT 0,
  [CategoryImageMaxHeight] int NOT NULL DEFAULT 0,
  [YesText] nvarchar(max) NULL,
  [NoText] nvarchar(max) NULL,
  [WorkOrderCount] bigint NOT NULL DEFAULT 0,
  [ContactAccountCount] bigint NOT NULL DEFAULT 0,
  [JournalEntryCount] bigint NOT NULL DEFAULT 0,
  [ShowRequestInfo] bit NOT NULL DEFAULT 0,
  [KnowledgeBaseHomePage] nvarchar(max) NULL,
  [DimensionalUnits] nvarchar(max) NOT NULL DEFAULT '',
  [MassUnits] nvarchar(max) NOT NULL DEFAULT '',
  [BaseImagePath] nvarchar(max) NOT NULL DEFAULT '',
  CONSTRAINT [PK_Companies] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[CompanyDivisionAccountJournal] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [Credit] money NOT NULL DEFAULT 0,
  [Note] nvarchar(max) NULL,
  [Debit] money NOT NULL DEFAULT 0,
  [ItemType] tinyint NOT NULL DEFAULT 0,
  [CompanyDivisionAccountID] uniqueidentifier NULL,
  [Date] datetime NOT NULL DEFAULT GETDATE(),
  [ItemID] uniqueidentifier NULL,
  [ReconciledOn] datetime NULL,
  [BankDescription] nvarchar(max) NULL,
  [BankRefID] nvarchar(max) NULL,
  [ExchangeRate] real NOT NULL DEFAULT 0,
  [PostedOn] datetime NULL,
  [CompanyDivisionTaxReportID] uniqueidentifier NULL,
  CONSTRAINT [PK_CompanyDivisionAccountJournal] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[CompanyDivisionAccounts] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [CompanyDivisionID] uniqueidentifier NOT NULL,
  [ParentAccountID] uniqueidentifier NULL,
  [OpeningDate] datetime NOT NULL DEFAULT GETDATE(),
  [Type] tinyint NOT NULL DEFAULT 0,
  [AccountNo] nvarchar(max) NULL,
  [OpeningBalance] money NOT NULL DEFAULT 0,
  [Description] nvarchar(max) NULL,
  [Name] nvarchar(max) NOT NULL DEFAULT '',
  [Currency] nvarchar(max) NULL,
  CONSTRAINT [PK_CompanyDivisionAccounts] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[CompanyDivisions] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [CompanyID] uniqueidentifier NOT NULL,
  [Name] nvarchar(max) NULL,
  [Address] nvarchar(max) NULL,
  [Phone1] nvarchar(max) NULL,
  [Phone1Ext] nvarchar(max) NULL,
  [Phone2] nvarchar(max) NULL,
  [Phone2Ext] nvarchar(max) NULL,
  [TollFree] nvarchar(max) NULL,
  [Fax1] nvarchar(max) NULL,
  [Fax2] nvarchar(max) NULL,
  [SecondaryAddress] nvarchar(max) NULL,
  [SecondaryPhone1] nvarchar(max) NULL,
  [SecondaryPhone1Ext] nvarchar(max) NULL,
  [SecondaryPhone2] nvarchar(max) NULL,
  [SecondaryPhone2Ext] nvarchar(max) NULL,
  [SecondaryTollFree] nvarchar(max) NULL,
  [SecondaryFax1] nvarchar(max) NULL,
  [SecondaryFax2] nvarchar(max) NULL,
  [TimeZone] smallint NOT NULL DEFAULT 0,
  [Email] nvarchar(max) NULL,
  [WebSite] nvarchar(max) NULL,
  [BillingName] nvarchar(max) NULL,
  [Tax1Name] nvarchar(max) NULL,
  [Tax1Amount] float NOT NULL DEFAULT 0,
  [Tax2Name] nvarchar(max) NULL,
  [Tax2Amount] float NOT NULL DEFAULT 0,
  [Notes] nvarchar(max) NOT NULL DEFAULT '',
  [DefaultAccountID] uniqueidentifier NULL,
  [AutoClear] bit NOT NULL DEFAULT 0,
  [MinPerShipment] tinyint NOT NULL DEFAULT 0,
  [InvoiceOnOrderComplete] bit NOT NULL DEFAULT 0,
  [RequireSerialNosIncoming] bit NOT NULL DEFAULT 0,
  [Logo] varbinary(max) NULL,
  [MailingWebsite] nvarchar(max) NULL,
  [AllowDirectInvoicing] bit NOT NULL DEFAULT 0,
  [SalesRepCategoryID] uniqueidentifier NULL,
  [ContactUsFormEmail] nvarchar(max) NULL,
  [OrderAssignment] tinyint NOT NULL DEFAULT 0,
  [FiscalYearStart] datetime NULL,
  [UseOutsideSalesData] bit NOT NULL DEFAULT 0,
  [UseInventoryOnInvoices] bit NOT NULL DEFAULT 0,
  [AllowMemberBillDetails] bit NOT NULL DEFAULT 0,
  [TrustAccountID] uniqueidentifier NULL,
  [WebsiteTitle] nvarchar(max) NULL,
  [InventoryLiabilityAccountID] uniqueidentifier NULL,
  [APAccountID] uniqueidentifier NULL,
  [ARAccountID] uniqueidentifier NULL,
  [InventoryClearing] tinyint NOT NULL DEFAULT 0,
  [AutoAccountNo] bit NOT NULL DEFAULT 0,
  [DiscountAccountID] uniqueidentifier NULL,
  [RebateAccountID] uniqueidentifier NULL,
  [InventoryOnOrder] bit NOT NULL DEFAULT 0,
  [DamagedGoodsAccountID] uniqueidentifier NULL,
  [COGSAccountID] uniqueidentifier NULL,
  [IncomeAccountID] uniqueidentifier NULL,
  [InventoryAccountID] uniqueidentifier NULL,
  [FiscalYearLabel] tinyint NOT NULL DEFAULT 0,
  [ShippingAccountID] uniqueidentifier NULL,
  [AllowTaxEdit] bit NOT NULL DEFAULT 0,
  [CSS] nvarchar(max) NULL,
  [EmailCSS] nvarchar(max) NULL,
  [TaxShipping] bit NOT NULL DEFAULT 0,
  [AllowUpdatedShippingCost] bit NOT NULL DEFAULT 0,
  [WebLeadCategoryID] uniqueidentifier NULL,
  [WebLeadStatusID] uniqueidentifier NULL,
  [OpenBoxDiscountValuation] real NOT NULL DEFAULT 0,
  [InvoiceOnOrderShipped] bit NOT NULL DEFAULT 0,
  [DefaultWebwarehouse] uniqueidentifier NULL,
  [SuccessfulInvoiceEmailTemplateID] uniqueidentifier NULL,
  [SuccessfulOrderEmailTemplateID] uniqueidentifier NULL,
  [PayrollAccountID] uniqueidentifier NULL,
  [BillOnReceiveShipment] bit NOT NULL DEFAULT 0,
  [DefaultCostingMethod] tinyint NOT NULL DEFAULT 0,
  [DefaultCreditLimit] money NULL,
  [DefaultReferralID] uniqueidentifier NULL,
  [DefaultShipmentStatusEmail] nvarchar(max) NULL,
  [DefaultShipmentStatusEmailID] uniqueidentifier NULL,
  [MinQuantityOveragePercent] real NOT NULL DEFAULT 0,
  [SendShipmentStatusEmail] bit NOT NULL DEFAULT 0,
  [UseAutoMinQuantity] bit NOT NULL DEFAULT 0,
  [AuthorizeOrderPaymentsByDefault] bit NOT NULL DEFAULT 0,
  [DiscountPriceListID] uniqueidentifier NULL,
  [OrderInProductionOnShippingPrint] bit NOT NULL DEFAULT 0,
  [PriceListID] uniqueidentifier NULL,
  [SendOrderStatusEmail] bit NOT NULL DEFAULT 0,
  [DefaultCurrency] nvarchar(max) NULL,
  [ExchangePLAccountID] uniqueidentifier NULL,
  [AccountingStyle] int NOT NULL DEFAULT 0,
  [VacationAccountID] uniqueidentifier NULL,
  [VacationPercent] real NULL,
  [RequireOrderType] bit NOT NULL DEFAULT 0,
  [MileageAccountID] uniqueidentifier NULL,
  [CallLogEmailTemplateID] uniqueidentifier NULL,
  [DisplayDecimalPlaces] int NOT NULL DEFAULT 0,
  [RoundingPLAccountID] uniqueidentifier NULL,
  [ExpenseTaxWithLine] bit NOT NULL DEFAULT 0,
  [DefaultSupplierPaymentTypeID] uniqueidentifier NULL,
  [ValidatePhoneNumbers] bit NOT NULL DEFAULT 0,
  [InventoryTransferAccountID] uniqueidentifier NULL,
  [DropShipServiceProductID] uniqueidentifier NULL,
  [PrintPackingSlipDefault] bit NOT NULL DEFAULT 0,
  [DefaultOrderFulfillmentDirections] tinyint NOT NULL DEFAULT 0,
  [SendInvoiceEmailTemplate] uniqueidentifier NULL,
  [SendInvoiceEmailAddress] nvarchar(max) NULL,
  [RequireSignatureDefault] bit NULL,
  [InvoiceOnFullShipmentOnly] bit NULL,
  CONSTRAINT [PK_CompanyDivisions] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[CompanyDivisionTaxes] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [CountrySpecific] bit NOT NULL DEFAULT 0,
  [Description] nvarchar(max) NULL,
  [CompanyDivisionID] uniqueidentifier NOT NULL,
  [Name] nvarchar(max) NULL,
  [AccountID] uniqueidentifier NULL,
  [StateSpecific] bit NOT NULL DEFAULT 0,
  [Amount] real NOT NULL DEFAULT 0,
  [TaxNumber] nvarchar(max) NULL,
  [State] nvarchar(max) NULL,
  [Expense] bit NOT NULL DEFAULT 0,
  [DoNotChargeTaxID] uniqueidentifier NULL,
  [ExpenseAccountID] uniqueidentifier NULL,
  [Country] nvarchar(max) NULL,
  [IncludeOnShipping] bit NOT NULL DEFAULT 0,
  [RoundTo5s] tinyint NOT NULL DEFAULT 0,
  [TaxIdentifier] nvarchar(max) NULL,
  [TaxServiceID] uniqueidentifier NULL,
  CONSTRAINT [PK_CompanyDivisionTaxes] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[MemberPersons] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [MemberID] uniqueidentifier NOT NULL,
  [OwnerID] uniqueidentifier NULL,
  [RoleID] uniqueidentifier NULL,
  [CategoryID] uniqueidentifier NULL,
  [PersonType] tinyint NOT NULL DEFAULT 0,
  [Name] nvarchar(max) NULL,
  [Sex] nvarchar(max) NULL,
  [Address] nvarchar(max) NULL,
  [Active] bit NOT NULL DEFAULT 0,
  [Notes] nvarchar(max) NOT NULL DEFAULT '',
  [Phone1] nvarchar(max) NULL,
  [Phone1Ext] nvarchar(max) NULL,
  [Phone2] nvarchar(max) NULL,
  [Phone2Ext] nvarchar(max) NULL,
  [Fax1] nvarchar(max) NULL,
  [Fax2] nvarchar(max) NULL,
  [Cell] nvarchar(max) NULL,
  [Pager] nvarchar(max) NULL,
  [PagerExt] nvarchar(max) NULL,
  [Email] nvarchar(max) NULL,
  [SiteURL] nvarchar(max) NULL,
  [KeyPersonnel] bit NOT NULL DEFAULT 0,
  [JobTitle] nvarchar(max) NULL,
  [Spouse] nvarchar(max) NULL,
  [Birthday] datetime NULL,
  [Anniversary] datetime NULL,
  [Manager] nvarchar(max) NULL,
  [Assistant] nvarchar(max) NULL,
  [HomeAddress] nvarchar(max) NULL,
  [HomePhone1] nvarchar(max) NULL,
  [HomePhone2] nvarchar(max) NULL,
  [HomeFax] nvarchar(max) NULL,
  [HomeEmail] nvarchar(max) NULL,
  [TollFree] nvarchar(max) NULL,
  [SIN] nvarchar(max) NULL,
  [PrimaryContact] bit NOT NULL DEFAULT 0,
  [WebLogin] nvarchar(max) NULL,
  [WebPassword] nvarchar(max) NULL,
  [WebAccess] bit NOT NULL DEFAULT 0,
  [WebForum] int NOT NULL DEFAULT 0,
  [MailNews] bit NOT NULL DEFAULT 0,
  [MailPrice] bit NOT NULL DEFAULT 0,
  [Spiff] bit NOT NULL DEFAULT 0,
  [FamilyStatus] tinyint NULL,
  [Department] nvarchar(max) NULL,
  [WebAccessTypeID] uniqueidentifier NULL,
  [CorrespondsAs] nvarchar(max) NULL,
  [PlainTextOnly] bit NOT NULL DEFAULT 0,
  [BusinessCard] varbinary(max) NULL,
  [DriverLicence] nvarchar(max) NULL,
  [KeepContactEmailRecordDefault] bit NOT NULL DEFAULT 0,
  [MobileEmail] nvarchar(max) NOT NULL DEFAULT '',
  [SendInvoices] bit NOT NULL DEFAULT 0,
  [Photo] varbinary(max) NULL,
  [Twitter] nvarchar(max) NOT NULL DEFAULT '',
  [Facebook] nvarchar(max) NOT NULL DEFAULT '',
  [LinkedIn] nvarchar(max) NOT NULL DEFAULT '',
  [Skype] nvarchar(max) NOT NULL DEFAULT '',
  [MSN] nvarchar(max) NOT NULL DEFAULT '',
  [GTalk] nvarchar(max) NOT NULL DEFAULT '',
  [FaceTime] nvarchar(max) NOT NULL DEFAULT '',
  CONSTRAINT [PK_MemberPersons] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[Warehouses] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [Name] nvarchar(max) NULL,
  [Address] nvarchar(max) NULL,
  [Notes] nvarchar(max) NOT NULL DEFAULT '',
  [Phone1] nvarchar(max) NULL,
  [Phone1Ext] nvarchar(max) NULL,
  [Phone2] nvarchar(max) NULL,
  [Phone2Ext] nvarchar(max) NULL,
  [Fax1] nvarchar(max) NULL,
  [Fax2] nvarchar(max) NULL,
  [Cell] nvarchar(max) NULL,
  [Pager] nvarchar(max) NULL,
  [PagerExt] nvarchar(max) NULL,
  [Email] nvarchar(max) NULL,
  [SiteURL] nvarchar(max) NULL,
  [Private] bit NOT NULL DEFAULT 0,
  [TollFree] nvarchar(max) NULL,
  [Active] bit NOT NULL DEFAULT 0,
  [SecondaryAddress] nvarchar(max) NULL,
  [SecondaryPhone1] nvarchar(max) NULL,
  [SecondaryPhone1Ext] nvarchar(max) NULL,
  [SecondaryPhone2] nvarchar(max) NULL,
  [SecondaryPhone2Ext] nvarchar(max) NULL,
  [SecondaryFax1] nvarchar(max) NULL,
  [SecondaryFax2] nvarchar(max) NULL,
  [SecondaryCell] nvarchar(max) NULL,
  [SecondaryPager] nvarchar(max) NULL,
  [SecondaryPagerExt] nvarchar(max) NULL,
  [SecondaryTollFree] nvarchar(max) NULL,
  [UseSecondary] bit NOT NULL DEFAULT 0,
  [OverheadYearly] money NULL,
  [OverheadPerItem] money NULL,
  [SqFootage] int NULL,
  [DeliveryTime] int NULL,
  [OwnerID] uniqueidentifier NULL,
  CONSTRAINT [PK_Warehouses] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[ProductAccounting] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [TaxLineID] uniqueidentifier NULL,
  [ProductID] uniqueidentifier NOT NULL,
  [CompanyDivisionID] uniqueidentifier NOT NULL,
  [IncomeAccountID] uniqueidentifier NULL,
  [InventoryAccountID] uniqueidentifier NULL,
  [COGSAccountID] uniqueidentifier NULL,
  [ListPrice] money NULL,
  [ExpenseAccountID] uniqueidentifier NULL,
  CONSTRAINT [PK_ProductAccounting] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[ProductAccountTaxes] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [ProductAccountingID] uniqueidentifier NOT NULL,
  [CompanyDivisionTaxID] uniqueidentifier NOT NULL,
  CONSTRAINT [PK_ProductAccountTaxes] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[Products] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [Name] nvarchar(max) NULL,
  [Description] nvarchar(max) NOT NULL DEFAULT '',
  [Model] nvarchar(max) NULL,
  [ListPrice] money NOT NULL DEFAULT 0,
  [Cost] money NOT NULL DEFAULT 0,
  [DiscountPrice] money NOT NULL DEFAULT 0,
  [MinimumPrice] money NOT NULL DEFAULT 0,
  [CategoryID] uniqueidentifier NULL,
  [Active] bit NOT NULL DEFAULT 0,
  [DefaultPriceList] uniqueidentifier NULL,
  [CompanyID] uniqueidentifier NOT NULL,
  [SecondaryCategoryID] uniqueidentifier NULL,
  [AvailableDate] datetime NOT NULL DEFAULT GETDATE(),
  [DiscontinuationDate] datetime NULL,
  [ShortDescription] nvarchar(max) NOT NULL DEFAULT '',
  [AllowSaleOnWebSite] bit NOT NULL DEFAULT 0,
  [ShowSpecifications] bit NOT NULL DEFAULT 0,
  [ShowAccessories] bit NOT NULL DEFAULT 0,
  [ShowImageGallery] bit NOT NULL DEFAULT 0,
  [ShowDocuments] bit NOT NULL DEFAULT 0,
  [ProductDisplayLayout] tinyint NOT NULL DEFAULT 0,
  [CanSellWithoutInventory] bit NOT NULL DEFAULT 0,
  [ShowOnWebSite] bit NOT NULL DEFAULT 0,
  [Product] bit NOT NULL DEFAULT 0,
  [RequiresSerialNumber] int NOT NULL DEFAULT 0,
  [Deleted] bit NOT NULL DEFAULT 0,
  [WebDescription] nvarchar(max) NULL,
  [WebKeywords] nvarchar(max) NULL,
  [WebPageTitle] nvarchar(max) NULL,
  [RequiresShipping] bit NOT NULL DEFAULT 0,
  [AllowAnyone] bit NOT NULL DEFAULT 0,
  [ShowRequestInformation] bit NOT NULL DEFAULT 0,
  [AddtoProductsOwned] bit NOT NULL DEFAULT 0,
  [ShowSupport] bit NOT NULL DEFAULT 0,
  [StockWeight] real NOT NULL DEFAULT 0,
  [StockVolume] real NOT NULL DEFAULT 0,
  [BarCode] nvarchar(max) NULL,
  [DropShip] bit NOT NULL DEFAULT 0,
  [AssemblyType] tinyint NOT NULL DEFAULT 0,
  [Notes] nvarchar(max) NOT NULL DEFAULT '',
  [Featured] bit NOT NULL DEFAULT 0,
  [ShowSuggestedItems] bit NOT NULL DEFAULT 0,
  [ShowReviews] bit NOT NULL DEFAULT 0,
  [HarmonizationCode] nvarchar(max) NOT NULL DEFAULT '',
  [StockHeight] real NOT NULL DEFAULT 0,
  [StockLength] real NOT NULL DEFAULT 0,
  [StockWidth] real NOT NULL DEFAULT 0,
  [ManufacturerID] uniqueidentifier NULL,
  [TertiaryCategoryID] uniqueidentifier NULL,
  [CostingModel] tinyint NOT NULL DEFAULT 0,
  [CountryOfOrigin] nvarchar(max) NOT NULL DEFAULT '',
  [DiscountSchedule] nvarchar(max) NULL,
  [Identifier] nvarchar(max) NULL,
  [MAP] money NULL,
  [MRP] money NULL,
  [MSRP] money NULL,
  [PriceCategory] nvarchar(max) NULL,
  [ServiceDuration] int NULL,
  [URL] nvarchar(max) NULL,
  [PurchasingNotes] nvarchar(max) NULL,
  [RequireServiceType] bit NOT NULL DEFAULT 0,
  [SalesNotes] nvarchar(max) NULL,
  [GiftCardPaymentTypeiD] uniqueidentifier NULL,
  [DefaultPurchaseProductUOMID] uniqueidentifier NULL,
  [DefaultStockProductUOMID] uniqueidentifier NULL,
  [DefaultSellingProductUOMID] uniqueidentifier NULL,
  [POLinePerUnit] bit NOT NULL DEFAULT 0,
  [FourthCategoryID] uniqueidentifier NULL,
  [FifthCategoryID] uniqueidentifier NULL,
  [ReplacesProductID] uniqueidentifier NULL,
  [NoFreeShipping] bit NOT NULL DEFAULT 0,
  [Clearance] bit NOT NULL DEFAULT 0,
  [ManufacturerRebate] bit NOT NULL DEFAULT 0,
  [DealOfTheDay] bit NOT NULL DEFAULT 0,
  [Hazardous] bit NOT NULL DEFAULT 0,
  [Oversized] bit NOT NULL DEFAULT 0,
  [RebateDetails] nvarchar(max) NULL,
  [ParentProductID] uniqueidentifier NULL,
  CONSTRAINT [PK_Products] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[MemberOrderDetails] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [Units] float NOT NULL DEFAULT 0,
  [ProductID] uniqueidentifier NOT NULL,
  [Discount] money NOT NULL DEFAULT 0,
  [Cost] money NOT NULL DEFAULT 0,
  [Date] datetime NOT NULL DEFAULT GETDATE(),
  [MemberOrderID] uniqueidentifier NOT NULL,
  [ShipmentID] uniqueidentifier NULL,
  [QuoteID] uniqueidentifier NULL,
  [FulFilledByID] uniqueidentifier NULL,
  [InventoryRemoved] float NOT NULL DEFAULT 0,
  [Note] nvarchar(max) NULL,
  [PackageID] uniqueidentifier NULL,
  [isLabour] bit NOT NULL DEFAULT 0,
  [DropShip] bit NOT NULL DEFAULT 0,
  [ResponsibleID] uniqueidentifier NULL,
  [ProjectID] uniqueidentifier NULL,
  [ServiceProductID] uniqueidentifier NULL,
  [Tax1] money NULL,
  [Tax2] money NULL,
  [Printed] bit NULL,
  [CustomerModelNo] nvarchar(max) NULL,
  [PriceModified] bit NOT NULL DEFAULT 0,
  [PrintLine] bit NOT NULL DEFAULT 0,
  [ProductUOMID] uniqueidentifier NULL,
  [ImporterSourcePurchaseRef] nvarchar(max) NULL,
  [ParentMemberOrderDetailID] uniqueidentifier NULL,
  [WarehouseID] uniqueidentifier NULL,
  [ImporterSourceCommission] money NOT NULL DEFAULT 0,
  [POSTableSeatID] uniqueidentifier NULL,
  [InventoryLocationID] uniqueidentifier NULL,
  CONSTRAINT [PK_MemberOrderDetails] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[MemberOrderDetailSerialNos] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [MemberOrderDetailID] uniqueidentifier NULL,
  [SerialNo] nvarchar(max) NULL,
  CONSTRAINT [PK_MemberOrderDetailSerialNos] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[MemberOrders] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [CompanyDivisionID] uniqueidentifier NOT NULL,
  [MemberID] uniqueidentifier NOT NULL,
  [ShippingMethodID] uniqueidentifier NULL,
  [FullFillmentDirections] tinyint NOT NULL DEFAULT 0,
  [Message] nvarchar(max) NOT NULL DEFAULT '',
  [GrandTotal] money NOT NULL DEFAULT 0,
  [Tax1] money NOT NULL DEFAULT 0,
  [Tax2] money NOT NULL DEFAULT 0,
  [Note] nvarchar(max) NOT NULL DEFAULT '',
  [OrderNo] bigint NOT NULL DEFAULT 0,
  [SubTotal] money NOT NULL DEFAULT 0,
  [OrderDate] datetime NOT NULL DEFAULT GETDATE(),
  [EnteredBy] uniqueidentifier NULL,
  [PO] nvarchar(max) NULL,
  [FulFilledByID] uniqueidentifier NULL,
  [WarehouseID] uniqueidentifier NULL,
  [CreditCardExpiry] nvarchar(max) NULL,
  [CreditCardNo] nvarchar(max) NOT NULL DEFAULT '',
  [BillToAddress] nvarchar(max) NULL,
  [ShipToAddress] nvarchar(max) NULL,
  [Status] tinyint NOT NULL DEFAULT 0,
  [NameOnCard] nvarchar(max) NULL,
  [ShippingCharges] money NOT NULL DEFAULT 0,
  [DueDate] datetime NULL,
  [FreightTermID] uniqueidentifier NULL,
  [Tax1ID] uniqueidentifier NULL,
  [Tax2ID] uniqueidentifier NULL,
  [PaymentTermsID] uniqueidentifier NULL,
  [SalesRepID] uniqueidentifier NULL,
  [BDCRepID] uniqueidentifier NULL,
  [AuthorizationCode] nvarchar(max) NULL,
  [CardVerificationNo] nvarchar(max) NULL,
  [ReferredByID] uniqueidentifier NULL,
  [Description] nvarchar(max) NULL,
  [MemberProductID] uniqueidentifier NULL,
  [Priority] tinyint NOT NULL DEFAULT 0,
  [ProductDetails] nvarchar(max) NULL,
  [ProductSerialNo] nvarchar(max) NOT NULL DEFAULT '',
  [RepairNotes] nvarchar(max) NOT NULL DEFAULT '',
  [DateOfEntry] datetime NOT NULL DEFAULT GETDATE(),
  [ParentID] uniqueidentifier NULL,
  [AssignedToID] uniqueidentifier NULL,
  [ReceivedOn] datetime NULL,
  [OrderNoPrefix] nvarchar(max) NOT NULL DEFAULT '',
  [DropShip] bit NOT NULL DEFAULT 0,
  [PaymentCleared] bit NULL,
  [PaymentTypeID] uniqueidentifier NULL,
  [PaymentTrxResponse] nvarchar(max) NOT NULL DEFAULT '',
  [WebOrder] bit NOT NULL DEFAULT 0,
  [WorkCompletedOn] datetime NULL,
  [MemberPersonID] uniqueidentifier NULL,
  [PaymentAmountCleared] money NULL,
  [ShippingAddressAttentionTo] nvarchar(max) NOT NULL DEFAULT '',
  [ShippingAddressIdentifier] nvarchar(max) NOT NULL DEFAULT '',
  [Currency] nvarchar(max) NULL,
  [ExchangeRate] real NOT NULL DEFAULT 0,
  [ShippingAddressIsResidential] bit NULL,
  [Type] int NOT NULL DEFAULT 0,
  [EnteredOn] datetime NOT NULL DEFAULT GETDATE(),
  [WorkstationID] uniqueidentifier NULL,
  [UPSAccountNo] nvarchar(max) NULL,
  [UPSBillingAddress] nvarchar(max) NULL,
  [UPSThirdPartyBillingEnabled] bit NOT NULL DEFAULT 0,
  [ImporterSourceCode] nvarchar(max) NULL,
  [ImporterMerchantOrderRef] nvarchar(max) NULL,
  [ImporterStoreMerchantNo] nvarchar(max) NULL,
  [CompanyDivisionWebSiteID] uniqueidentifier NULL,
  [Rounding] money NOT NULL DEFAULT 0,
  [ThirdPartyBillingServiceType] tinyint NULL,
  [RequireSignature] bit NOT NULL DEFAULT 0,
  [ChannelID] uniqueidentifier NULL,
  [Discount] money NULL,
  [ShippingAddressPhoneNumber] nvarchar(max) NULL,
  [POSTableID] uniqueidentifier NULL,
  [ShippingAddressCounty] nvarchar(max) NULL,
  CONSTRAINT [PK_MemberOrders] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[ShippingMethods] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [CompanyDivisionID] uniqueidentifier NOT NULL,
  [Description] nvarchar(max) NULL,
  [Name] nvarchar(max) NULL,
  [MaxChargableOrderAmount] money NULL,
  [ServiceTypeID] uniqueidentifier NULL,
  [ShippingServiceID] uniqueidentifier NULL,
  [ShippingServiceMarkupPercentage] real NOT NULL DEFAULT 0,
  [WebsiteEnabled] bit NOT NULL DEFAULT 0,
  [WillCall] bit NOT NULL DEFAULT 0,
  [CODPaymentTermID] uniqueidentifier NULL,
  [CODPaymentMethod] tinyint NULL,
  [UseBillingTableOnlyForRate] bit NOT NULL DEFAULT 0,
  [SaturdayDelivery] bit NOT NULL DEFAULT 0,
  CONSTRAINT [PK_ShippingMethods] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[InvoiceDeductions] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [Amount] money NOT NULL DEFAULT 0,
  [Type] tinyint NOT NULL DEFAULT 0,
  [Description] nvarchar(max) NULL,
  [InvoiceID] uniqueidentifier NOT NULL,
  [GLAccountID] uniqueidentifier NOT NULL,
  CONSTRAINT [PK_InvoiceDeductions] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[InvoiceDetails] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [InvoiceID] uniqueidentifier NOT NULL,
  [ProductID] uniqueidentifier NOT NULL,
  [WarehouseID] uniqueidentifier NULL,
  [ShipDate] datetime NULL,
  [ShippingReferenceNo] nvarchar(max) NULL,
  [Date] datetime NOT NULL DEFAULT GETDATE(),
  [Units] float NOT NULL DEFAULT 0,
  [Cost] money NOT NULL DEFAULT 0,
  [Discount] money NOT NULL DEFAULT 0,
  [ShipmentID] uniqueidentifier NULL,
  [OrderID] uniqueidentifier NULL,
  [AppointmentID] uniqueidentifier NULL,
  [CustomerModelNo] nvarchar(max) NULL,
  [InventoryRemoved] float NOT NULL DEFAULT 0,
  [Note] nvarchar(max) NULL,
  [PackageID] uniqueidentifier NULL,
  [MemberBillingCycleID] uniqueidentifier NULL,
  [ProjectID] uniqueidentifier NULL,
  [DropShip] bit NOT NULL DEFAULT 0,
  [MemberOrderDetailID] uniqueidentifier NULL,
  [ServiceProductID] uniqueidentifier NULL,
  [Tax1] money NULL,
  [Tax2] money NULL,
  [Printed] bit NULL,
  [PriceModified] bit NOT NULL DEFAULT 0,
  [PrintLine] bit NOT NULL DEFAULT 0,
  [ProductUOMID] uniqueidentifier NULL,
  [ImporterSourcePurchaseRef] nvarchar(max) NULL,
  [ParentInvoiceDetailID] uniqueidentifier NULL,
  [POSTableSeatID] uniqueidentifier NULL,
  [InventoryLocationID] uniqueidentifier NULL,
  CONSTRAINT [PK_InvoiceDetails] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[InvoiceDetailSerialNos] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [InvoiceDetailID] uniqueidentifier NOT NULL,
  [SerialNo] nvarchar(max) NULL,
  CONSTRAINT [PK_InvoiceDetailSerialNos] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[Invoices] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [CompanyDivisionID] uniqueidentifier NOT NULL,
  [BillToMemberID] uniqueidentifier NOT NULL,
  [UserID] uniqueidentifier NOT NULL,
  [Invoice#] bigint NOT NULL DEFAULT 0,
  [InvoiceDate] datetime NOT NULL DEFAULT GETDATE(),
  [EntryDate] datetime NOT NULL DEFAULT GETDATE(),
  [SubTotal] money NOT NULL DEFAULT 0,
  [Tax1] money NOT NULL DEFAULT 0,
  [Tax2] money NOT NULL DEFAULT 0,
  [GrandTotal] money NOT NULL DEFAULT 0,
  [InterestAssigned] money NOT NULL DEFAULT 0,
  [Complete] bit NOT NULL DEFAULT 0,
  [Message] nvarchar(max) NOT NULL DEFAULT '',
  [ShippingCost] money NOT NULL DEFAULT 0,
  [WarehouseID] uniqueidentifier NULL,
  [PO] nvarchar(max) NULL,
  [PaymentTermID] uniqueidentifier NULL,
  [Tax2ID] uniqueidentifier NULL,
  [Tax1ID] uniqueidentifier NULL,
  [DeductionsPre] money NOT NULL DEFAULT 0,
  [DeductionsPost] money NOT NULL DEFAULT 0,
  [BDCRepID] uniqueidentifier NULL,
  [SalesRepID] uniqueidentifier NULL,
  [TradeIns] money NOT NULL DEFAULT 0,
  [BillToAddress] nvarchar(max) NULL,
  [ShippingMethodID] uniqueidentifier NULL,
  [ShipToAddress] nvarchar(max) NULL,
  [ReferredByID] uniqueidentifier NULL,
  [MemberProductID] uniqueidentifier NULL,
  [MemberBillingCycleID] uniqueidentifier NULL,
  [InvoiceNoPrefix] nvarchar(max) NOT NULL DEFAULT '',
  [AuthorizationCode] nvarchar(max) NULL,
  [CardVerificationNo] nvarchar(max) NULL,
  [CreditCardExpiry] nvarchar(max) NULL,
  [CreditCardNo] nvarchar(max) NOT NULL DEFAULT '',
  [NameOnCard] nvarchar(max) NULL,
  [PaymentCleared] bit NULL,
  [PaymentTypeID] uniqueidentifier NULL,
  [PaymentTrxResponse] nvarchar(max) NOT NULL DEFAULT '',
  [MemberPersonID] uniqueidentifier NULL,
  [ShippingAddressAttentionTo] nvarchar(max) NOT NULL DEFAULT '',
  [ShippingAddressIdentifier] nvarchar(max) NOT NULL DEFAULT '',
  [Currency] nvarchar(max) NULL,
  [ExchangeRate] real NOT NULL DEFAULT 0,
  [ShippingAddressIsResidential] bit NULL,
  [WorkstationID] uniqueidentifier NULL,
  [FreightTermID] uniqueidentifier NULL,
  [ImporterSourceCode] nvarchar(max) NULL,
  [ImporterMerchantOrderRef] nvarchar(max) NULL,
  [ImporterStoreMerchantNo] nvarchar(max) NULL,
  [CompanyDivisionWebSiteID] uniqueidentifier NULL,
  [UPSAccountNo] nvarchar(max) NULL,
  [UPSBillingAddress] nvarchar(max) NULL,
  [UPSThirdPartyBillingEnabled] bit NOT NULL DEFAULT 0,
  [Rounding] money NOT NULL DEFAULT 0,
  [Note] nvarchar(max) NULL,
  [RequireSignature] bit NOT NULL DEFAULT 0,
  [Discount] money NULL,
  [ShippingAddressPhoneNumber] nvarchar(max) NULL,
  [POSTableID] uniqueidentifier NULL,
  [ShippingAddressCounty] nvarchar(max) NULL,
  CONSTRAINT [PK_Invoices] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[InvoiceTradeIns] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [WarehouseID] uniqueidentifier NULL,
  [ProductID] uniqueidentifier NOT NULL,
  [Price] money NOT NULL DEFAULT 0,
  [InvoiceID] uniqueidentifier NOT NULL,
  [SerialNo] nvarchar(max) NULL,
  CONSTRAINT [PK_InvoiceTradeIns] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[MemberShippingAddresses] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [MemberID] uniqueidentifier NOT NULL,
  [Address] nvarchar(max) NULL,
  [Identifier] nvarchar(max) NULL,
  [AttentionTo] nvarchar(max) NOT NULL DEFAULT '',
  [AddressIsResidential] bit NULL,
  [UPSAccountNo] nvarchar(max) NULL,
  [UPSBillingAddress] nvarchar(max) NULL,
  [UPSThirdPartyBillingEnabled] bit NOT NULL DEFAULT 0,
  [ThirdPartyBillingServiceType] tinyint NULL,
  [isDefault] bit NOT NULL DEFAULT 0,
  [PhoneNumber] nvarchar(max) NULL,
  [ShippingMethodID] uniqueidentifier NULL,
  [County] nvarchar(max) NULL,
  CONSTRAINT [PK_MemberShippingAddresses] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[PaymentDetails] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [PaymentID] uniqueidentifier NOT NULL,
  [ItemID] uniqueidentifier NOT NULL,
  [Date] datetime NOT NULL DEFAULT GETDATE(),
  [Amount] money NOT NULL DEFAULT 0,
  [EntryDate] datetime NOT NULL DEFAULT GETDATE(),
  [ItemType] int NOT NULL DEFAULT 0,
  [POSStatusDetailID] uniqueidentifier NULL,
  [ExchangeDelta] money NOT NULL DEFAULT 0,
  CONSTRAINT [PK_PaymentDetails] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[Payments] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [PaymentTypeID] uniqueidentifier NOT NULL,
  [MemberID] uniqueidentifier NULL,
  [UserID] uniqueidentifier NOT NULL,
  [EntryDate] datetime NOT NULL DEFAULT GETDATE(),
  [DateOfPayment] datetime NOT NULL DEFAULT GETDATE(),
  [CheckNo] nvarchar(max) NOT NULL DEFAULT '',
  [NameOnPayment] nvarchar(max) NULL,
  [Amount] money NOT NULL DEFAULT 0,
  [TotalAllocated] money NOT NULL DEFAULT 0,
  [Status] tinyint NULL,
  [ClearedOn] datetime NULL,
  [DepositAccountID] uniqueidentifier NULL,
  [CompanyDivisionID] uniqueidentifier NOT NULL,
  [Expiry] nvarchar(max) NULL,
  [Note] nvarchar(max) NOT NULL DEFAULT '',
  [ReconciledOn] datetime NULL,
  [BankAccountType] nvarchar(max) NULL,
  [BankName] nvarchar(max) NULL,
  [BankRoutingNo] nvarchar(max) NULL,
  [CCVerificationNo] nvarchar(max) NULL,
  [AuthorizationCode] nvarchar(max) NULL,
  [PaymentTrxResponse] nvarchar(max) NOT NULL DEFAULT '',
  [PayedUserID] uniqueidentifier NULL,
  [Currency] nvarchar(max) NULL,
  [ExchangeRate] real NOT NULL DEFAULT 0,
  [Prompt1] nvarchar(max) NULL,
  [Prompt2] nvarchar(max) NULL,
  [Prompt3] nvarchar(max) NULL,
  [Prompt4] nvarchar(max) NULL,
  [Prompt5] nvarchar(max) NULL,
  [Prompt6] nvarchar(max) NULL,
  [Entry1] nvarchar(max) NULL,
  [Entry2] nvarchar(max) NULL,
  [Entry3] nvarchar(max) NULL,
  [Entry4] nvarchar(max) NULL,
  [Entry5] nvarchar(max) NULL,
  [Entry6] nvarchar(max) NULL,
  [CreditHoldOnly] bit NOT NULL DEFAULT 0,
  [MemberReturnID] uniqueidentifier NULL,
  [AmountTendered] money NULL,
  [ChangeDue] money NULL,
  [ExchangePL] money NOT NULL DEFAULT 0,
  CONSTRAINT [PK_Payments] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[PaymentTypeAccounts] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [CompanyDivisionAccountID] uniqueidentifier NULL,
  [CompanyDivisionID] uniqueidentifier NOT NULL,
  [PaymentServiceID] uniqueidentifier NULL,
  [PaymentTypeID] uniqueidentifier NOT NULL,
  [WebsiteEnabled] bit NOT NULL DEFAULT 0,
  [AuthorizeTrxOnly] bit NOT NULL DEFAULT 0,
  [CustomCtrlArgs] nvarchar(max) NOT NULL DEFAULT '',
  [WebCtrlSrc] nvarchar(max) NULL,
  [WebsiteDisplayRank] int NOT NULL DEFAULT 0,
  CONSTRAINT [PK_PaymentTypeAccounts] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[PaymentTypes] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [Name] nvarchar(max) NULL,
  [Description] nvarchar(max) NULL,
  [ItemType] tinyint NOT NULL DEFAULT 0,
  [AccountID] uniqueidentifier NULL,
  [MapType] tinyint NULL,
  [OpenDrawer] bit NOT NULL DEFAULT 0,
  [AllowOverPayment] bit NULL,
  [Prompt1] nvarchar(max) NULL,
  [Prompt2] nvarchar(max) NULL,
  [Prompt3] nvarchar(max) NULL,
  [Prompt4] nvarchar(max) NULL,
  [Prompt5] nvarchar(max) NULL,
  [Prompt6] nvarchar(max) NULL,
  CONSTRAINT [PK_PaymentTypes] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[CompanyDivisionUsers] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [CompanyDivisionID] uniqueidentifier NOT NULL,
  [UserID] uniqueidentifier NOT NULL,
  [Extension] nvarchar(max) NULL,
  CONSTRAINT [PK_CompanyDivisionUsers] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[Users] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [OwnerID] uniqueidentifier NULL,
  [UserName] nvarchar(max) NULL,
  [Password] nvarchar(max) NULL,
  [FullName] nvarchar(max) NULL,
  [UserTypeID] uniqueidentifier NULL,
  [Sex] nvarchar(max) NULL,
  [Address] nvarchar(max) NULL,
  [Note] nvarchar(max) NOT NULL DEFAULT '',
  [ProductWebsite] bit NOT NULL DEFAULT 0,
  [checkEmailInterval] tinyint NOT NULL DEFAULT 0,
  [Email] nvarchar(max) NULL,
  [TerritoryID] nvarchar(max) NULL,
  [Signature] nvarchar(max) NOT NULL DEFAULT '',
  [SignatureAlways] bit NOT NULL DEFAULT 0,
  [isManager] bit NOT NULL DEFAULT 0,
  [ActivationDate] datetime NOT NULL DEFAULT GETDATE(),
  [DeactivationDate] datetime NULL,
  [HomePhone] nvarchar(max) NULL,
  [BusinessPhone] nvarchar(max) NULL,
  [BusinessExt] nvarchar(max) NULL,
  [Fax] nvarchar(max) NULL,
  [Pager] nvarchar(max) NULL,
  [PagerExt] nvarchar(max) NULL,
  [Cell] nvarchar(max) NULL,
  [ConfirmDeletions] bit NOT NULL DEFAULT 0,
  [MillageReembursement] money NOT NULL DEFAULT 0,
  [checkEmailOnStart] bit NOT NULL DEFAULT 0,
  [DefaultAppointmentView] tinyint NOT NULL DEFAULT 0,
  [FamilyStatus] tinyint NULL,
  [JobTitle] nvarchar(max) NULL,
  [RoleID] uniqueidentifier NULL,
  [Department] nvarchar(max) NULL,
  [BirthDay] datetime NULL,
  [SIN] nvarchar(max) NULL,
  [Assistant] nvarchar(max) NULL,
  [Anniversary] datetime NULL,
  [HomeEmail] nvarchar(max) NULL,
  [Manager] nvarchar(max) NULL,
  [Spouse] nvarchar(max) NULL,
  [CollabrativeDays] int NOT NULL DEFAULT 0,
  [PlanningDays] int NOT NULL DEFAULT 0,
  [ConfirmAdditions] bit NOT NULL DEFAULT 0,
  [ConfirmUpdates] bit NOT NULL DEFAULT 0,
  [DefaultTerritoryID] uniqueidentifier NULL,
  [DefaultSendPlainText] bit NOT NULL DEFAULT 0,
  [DefaultAppointmentCategoryID] uniqueidentifier NULL,
  [DefaultTaskCategoryID] uniqueidentifier NULL,
  [NotifyNewIncident] bit NOT NULL DEFAULT 0,
  [NotifyNewOrder] bit NOT NULL DEFAULT 0,
  [BillingProductID] uniqueidentifier NULL,
  [ShowToday] bit NOT NULL DEFAULT 0,
  [ProfileID] uniqueidentifier NULL,
  [ShowFullDayUnavailable] bit NOT NULL DEFAULT 0,
  [ShowSelfOnly] bit NOT NULL DEFAULT 0,
  [UseOutlookSync] bit NOT NULL DEFAULT 0,
  [OutlookAppointmentsImport] bit NOT NULL DEFAULT 0,
  [OutlookAppointmentsPush] bit NOT NULL DEFAULT 0,
  [OutlookAppointmentsPushDate] datetime NULL,
  [OutlookContactImport] bit NOT NULL DEFAULT 0,
  [OutlookContactPushDate] datetime NULL,
  [OutlookContactPushType] tinyint NOT NULL DEFAULT 0,
  [OutlookContactSaveNew] bit NOT NULL DEFAULT 0,
  [OutlookEmployeePush] bit NOT NULL DEFAULT 0,
  [OutlookSyncDate] datetime NULL,
  [OutlookTaskImport] bit NOT NULL DEFAULT 0,
  [OutlookTaskPush] bit NOT NULL DEFAULT 0,
  [OutlookTaskPushDate] datetime NULL,
  [CheckSpellingOnSend] bit NOT NULL DEFAULT 0,
  [AppointmentOrder] nvarchar(max) NULL,
  [CollabrativeCalendar] nvarchar(max) NOT NULL DEFAULT '',
  [DayCalendar] nvarchar(max) NOT NULL DEFAULT '',
  [MonthCalendar] nvarchar(max) NOT NULL DEFAULT '',
  [PopupEmailErrors] bit NOT NULL DEFAULT 0,
  [PopupSyncErrors] bit NOT NULL DEFAULT 0,
  [PopupUpdateErrors] bit NOT NULL DEFAULT 0,
  [RespondToReadReceipts] bit NULL,
  [DefaultEmailTaskCategoryID] uniqueidentifier NULL,
  [DefaultNotifyAppointments] bit NOT NULL DEFAULT 0,
  [SyncEmail] bit NOT NULL DEFAULT 0,
  [KeepContactEmailRecordDefault] bit NOT NULL DEFAULT 0,
  [NotifyInvoiceReminders] bit NOT NULL DEFAULT 0,
  [NotifyPOL] bit NOT NULL DEFAULT 0,
  [AREntryType] tinyint NOT NULL DEFAULT 0,
  [ExchangeDomain] nvarchar(max) NOT NULL DEFAULT '',
  [ExchangeLogin] nvarchar(max) NOT NULL DEFAULT '',
  [ExchangePassword] nvarchar(max) NOT NULL DEFAULT '',
  [ExchangeServiceUrl] nvarchar(max) NOT NULL DEFAULT '',
  [ExchangeSyncInterval] int NOT NULL DEFAULT 0,
  [UseExchangeSync] bit NOT NULL DEFAULT 0,
  [DefaultContactIndividual] bit NOT NULL DEFAULT 0,
  [BloodType] nvarchar(max) NOT NULL DEFAULT '',
  [CountryIdentID] nvarchar(max) NOT NULL DEFAULT '',
  [MaritalStatusChanged] datetime NULL,
  [NationalityID] uniqueidentifier NULL,
  [PreviousNationalityID] uniqueidentifier NULL,
  [ReceivesSocialSecurity] bit NOT NULL DEFAULT 0,
  [ReligionID] uniqueidentifier NULL,
  [Status] bit NOT NULL DEFAULT 0,
  [WebAccessTypeID] uniqueidentifier NULL,
  [WeekCalendar] nvarchar(max) NOT NULL DEFAULT '',
  [WorkWeekCalendar] nvarchar(max) NOT NULL DEFAULT '',
  [NotifyPOs] bit NOT NULL DEFAULT 0,
  [ADDomain] nvarchar(max) NULL,
  CONSTRAINT [PK_Users] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[UserTypeDetails] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [Value] tinyint NOT NULL DEFAULT 0,
  [UserTypeID] uniqueidentifier NOT NULL,
  [Name] nvarchar(max) NULL,
  CONSTRAINT [PK_UserTypeDetails] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[UserTypes] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [Name] nvarchar(max) NULL,
  [Description] nvarchar(max) NULL,
  [isAdmin] bit NOT NULL DEFAULT 0,
  [Notes] nvarchar(max) NOT NULL DEFAULT '',
  CONSTRAINT [PK_UserTypes] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[EmailFolders] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [UserID] uniqueidentifier NOT NULL,
  [ParentID] uniqueidentifier NULL,
  [Name] nvarchar(max) NULL,
  [Description] nvarchar(max) NULL,
  [isStartUpFolder] bit NOT NULL DEFAULT 0,
  [Type] tinyint NOT NULL DEFAULT 0,
  [LastUid] int NOT NULL DEFAULT 0,
  [LastChecked] datetime NULL,
  [Criteria] nvarchar(max) NULL,
  CONSTRAINT [PK_EmailFolders] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[WebAccessTypes] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [Name] nvarchar(max) NULL,
  [Description] nvarchar(max) NULL,
  [isDefault] bit NOT NULL DEFAULT 0,
  [CanModifyBusinessContactInfo] bit NOT NULL DEFAULT 0,
  [CanModifyPersonnel] bit NOT NULL DEFAULT 0,
  [CanRequestBillLater] bit NOT NULL DEFAULT 0,
  CONSTRAINT [PK_WebAccessTypes] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[Roles] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [Name] nvarchar(max) NULL,
  [Description] nvarchar(max) NULL,
  [WorkmansCompRate] real NULL,
  [WormansCompAveAll] bit NOT NULL DEFAULT 0,
  CONSTRAINT [PK_Roles] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[CompanyDivisionWebSiteLanguages] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [CompanyDivisionWebSiteID] uniqueidentifier NOT NULL,
  [RegionID] int NOT NULL DEFAULT 0,
  [ContactUsEmailTemplateID] uniqueidentifier NULL,
  CONSTRAINT [PK_CompanyDivisionWebSiteLanguages] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[CompanyDivisionWebSites] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [CompanyDivisionID] uniqueidentifier NOT NULL,
  [Name] nvarchar(max) NOT NULL DEFAULT '',
  [PriceListID] uniqueidentifier NULL,
  [SSLURL] nvarchar(max) NULL,
  [URL] nvarchar(max) NOT NULL DEFAULT '',
  [WarehouseID] uniqueidentifier NULL,
  [WebAccessTypeID] uniqueidentifier NULL,
  [SendMailLogin] nvarchar(max) NULL,
  [SendMailPassword] nvarchar(max) NULL,
  [SendMailPort] int NOT NULL DEFAULT 0,
  [SendMailServer] nvarchar(max) NULL,
  [SendMailSSL] bit NOT NULL DEFAULT 0,
  [ContactUsCategoryID] uniqueidentifier NULL,
  [ContactUsStatusID] uniqueidentifier NULL,
  [RequestInformationCategoryID] uniqueidentifier NULL,
  [RequestInformationStatusID] uniqueidentifier NULL,
  [SupportCategoryID] uniqueidentifier NULL,
  [SupportStatusID] uniqueidentifier NULL,
  [SupportDocumentCategoryID] uniqueidentifier NULL,
  [WebSiteAdminEmail] nvarchar(max) NULL,
  [FacebookAppID] nvarchar(max) NULL,
  [GoogleConnectID] nvarchar(max) NULL,
  [GoogleAdwordsID] nvarchar(max) NULL,
  [GoogleAnalyticsID] nvarchar(max) NULL,
  [CartAbandonedEmailTemplateID] uniqueidentifier NULL,
  [GenericSendEmailAddress] nvarchar(max) NULL,
  [TwitterAPIKey] nvarchar(max) NULL,
  [LinkedInAPIKey] nvarchar(max) NULL,
  [TwitterAccount] nvarchar(max) NULL,
  [GoogleAPIKey] nvarchar(max) NULL,
  [GoogleAPISecret] nvarchar(max) NULL,
  [LinkedInAPISecret] nvarchar(max) NULL,
  [FacebookAppSecret] nvarchar(max) NULL,
  [TwitterAPISecret] nvarchar(max) NULL,
  [MSNAPIKey] nvarchar(max) NULL,
  [MSNAPISecret] nvarchar(max) NULL,
  [YahooAPIKey] nvarchar(max) NULL,
  [YahooAPISecret] nvarchar(max) NULL,
  [MaxMindLicenseKey] nvarchar(max) NULL,
  [MaxMindMaximumRiskScore] money NULL,
  CONSTRAINT [PK_CompanyDivisionWebSites] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[PriceListRevisionDetails] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [Price] money NOT NULL DEFAULT 0,
  [PriceListRevisionID] uniqueidentifier NOT NULL,
  [ProductID] uniqueidentifier NOT NULL,
  [Alias] nvarchar(max) NULL,
  [MinUnits] real NULL,
  [MaxUnits] real NULL,
  [PackageID] uniqueidentifier NULL,
  CONSTRAINT [PK_PriceListRevisionDetails] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[PriceListRevisions] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [PriceListID] uniqueidentifier NOT NULL,
  [StartDate] datetime NOT NULL DEFAULT GETDATE(),
  [Description] nvarchar(max) NULL,
  [EndDate] datetime NULL,
  [Type] tinyint NOT NULL DEFAULT 0,
  [MarkDownPercent] float NULL,
  CONSTRAINT [PK_PriceListRevisions] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[PriceLists] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [Name] nvarchar(max) NULL,
  [Description] nvarchar(max) NULL,
  [CompanyID] uniqueidentifier NOT NULL,
  [Notes] nvarchar(max) NOT NULL DEFAULT '',
  [ParentPriceList] uniqueidentifier NOT NULL,
  CONSTRAINT [PK_PriceLists] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[Inventory] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [WarehouseID] uniqueidentifier NOT NULL,
  [ProductID] uniqueidentifier NOT NULL,
  [MinQuantity] int NOT NULL DEFAULT 0,
  [MaxQuantity] int NOT NULL DEFAULT 0,
  [Product] nvarchar(max) NULL,
  [PackageID] uniqueidentifier NULL,
  [ReplenishmentMethod] int NOT NULL DEFAULT 0,
  [TransferWarehouseID] uniqueidentifier NULL,
  [Location] nvarchar(max) NOT NULL DEFAULT '',
  CONSTRAINT [PK_Inventory] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[InventoryItems] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [SerialNo] nvarchar(max) NULL,
  [InventoryID] uniqueidentifier NOT NULL,
  [Valuation] money NOT NULL DEFAULT 0,
  [Date] datetime NOT NULL DEFAULT GETDATE(),
  [ShipmentID] uniqueidentifier NULL,
  [BatchNo] nvarchar(max) NOT NULL DEFAULT '',
  [InventoryAdjustmentInID] uniqueidentifier NULL,
  [InventoryAdjustmentOutID] uniqueidentifier NULL,
  [MemberOrderID] uniqueidentifier NULL,
  [RemovedOn] datetime NULL,
  [Quantity] float NOT NULL DEFAULT 0,
  [Quality] tinyint NOT NULL DEFAULT 0,
  CONSTRAINT [PK_InventoryItems] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[Categories] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [ParentCategoryID] uniqueidentifier NULL,
  [CategoryType] tinyint NOT NULL DEFAULT 0,
  [Name] nvarchar(max) NULL,
  [Colour] int NOT NULL DEFAULT 0,
  [Rank] int NOT NULL DEFAULT 0,
  [Photo] varbinary(max) NULL,
  [MemberType] tinyint NOT NULL DEFAULT 0,
  [Private] bit NOT NULL DEFAULT 0,
  [DefaultCategory] bit NOT NULL DEFAULT 0,
  [SourceName] nvarchar(max) NULL,
  [Description] nvarchar(max) NOT NULL DEFAULT '',
  [URL] nvarchar(max) NULL,
  [Keywords] nvarchar(max) NULL,
  [PageTitle] nvarchar(max) NULL,
  [SendNotification] bit NOT NULL DEFAULT 0,
  [GoogleCategory] nvarchar(max) NULL,
  CONSTRAINT [PK_Categories] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[CategoriesLocalized] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [CategoryID] uniqueidentifier NOT NULL,
  [Name] nvarchar(max) NULL,
  [Description] nvarchar(max) NULL,
  [RegionID] int NOT NULL DEFAULT 0,
  [Photo] varbinary(max) NULL,
  [URL] nvarchar(max) NULL,
  [Keywords] nvarchar(max) NULL,
  [PageTitle] nvarchar(max) NULL,
  CONSTRAINT [PK_CategoriesLocalized] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[CommunicationLocations] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [CommunicationID] uniqueidentifier NULL,
  [Location] tinyint NOT NULL DEFAULT 0,
  CONSTRAINT [PK_CommunicationLocations] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[Communications] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [Description] nvarchar(max) NULL,
  [Name] nvarchar(max) NULL,
  [ShowOnWebsite] bit NOT NULL DEFAULT 0,
  CONSTRAINT [PK_Communications] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[CommunicationsLocalized] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [CommunicationID] uniqueidentifier NULL,
  [Description] nvarchar(max) NULL,
  [Name] nvarchar(max) NULL,
  [RegionID] int NOT NULL DEFAULT 0,
  [ShowOnWebSite] bit NOT NULL DEFAULT 0,
  CONSTRAINT [PK_CommunicationsLocalized] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[CompanyDivisionWebSiteURLs] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [CompanyDivisionWebSiteID] uniqueidentifier NOT NULL,
  [URL] nvarchar(max) NOT NULL DEFAULT '',
  CONSTRAINT [PK_CompanyDivisionWebSiteURLs] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[MemberContacts] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [MemberID] uniqueidentifier NOT NULL,
  [UserID] uniqueidentifier NULL,
  [CategoryID] uniqueidentifier NOT NULL,
  [Description] nvarchar(max) NOT NULL DEFAULT '',
  [Date] datetime NOT NULL DEFAULT GETDATE(),
  [Notes] nvarchar(max) NOT NULL DEFAULT '',
  [Duration] bigint NOT NULL DEFAULT 0,
  [ContactName] nvarchar(max) NULL,
  [Priority] tinyint NOT NULL DEFAULT 0,
  [Reminder] datetime NULL,
  [Complete] bit NOT NULL DEFAULT 0,
  [ContactedBy] tinyint NOT NULL DEFAULT 0,
  [Direction] tinyint NOT NULL DEFAULT 0,
  [ScreenGrab] varbinary(max) NULL,
  [ContactID] uniqueidentifier NULL,
  [Directions] nvarchar(max) NOT NULL DEFAULT '',
  [StackTrace] nvarchar(max) NOT NULL DEFAULT '',
  [InnerError] nvarchar(max) NOT NULL DEFAULT '',
  [DeveloperComments] nvarchar(max) NOT NULL DEFAULT '',
  [Expected] nvarchar(max) NOT NULL DEFAULT '',
  [EnteredBy] uniqueidentifier NULL,
  [IncidentStatus] uniqueidentifier NOT NULL,
  [MemberProductID] uniqueidentifier NULL,
  [FileNo] nvarchar(max) NOT NULL DEFAULT '',
  [SupervisorID] uniqueidentifier NULL,
  [MemberOpertunityID] uniqueidentifier NULL,
  [ProjectID] uniqueidentifier NULL,
  CONSTRAINT [PK_MemberContacts] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[MemberPersonCommunications] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [MemberPersonID] uniqueidentifier NOT NULL,
  [CommunicationID] uniqueidentifier NOT NULL,
  CONSTRAINT [PK_MemberPersonCommunications] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[CompanyDivisionWebSitePageLanguageInfo] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [CompanyDivisionWebSiteLanguageID] uniqueidentifier NOT NULL,
  [CompanyDivisionWebSitePageID] uniqueidentifier NOT NULL,
  [Description] nvarchar(max) NULL,
  [Keywords] nvarchar(max) NULL,
  [PageTitle] nvarchar(max) NULL,
  CONSTRAINT [PK_CompanyDivisionWebSitePageLanguageInfo] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[CompanyDivisionWebSitePages] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [CompanyDivisionWebSiteID] uniqueidentifier NOT NULL,
  [ExistingPage] bit NULL,
  [RealPagePath] nvarchar(max) NULL,
  [URL] nvarchar(max) NULL,
  CONSTRAINT [PK_CompanyDivisionWebSitePages] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[CompanyDivisionWebSitePageText] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [CompanyDivisionWebSiteLanguageID] uniqueidentifier NOT NULL,
  [CompanyDivisionWebSitePageID] uniqueidentifier NOT NULL,
  [Value] nvarchar(max) NULL,
  [ValueKey] nvarchar(max) NOT NULL DEFAULT '',
  CONSTRAINT [PK_CompanyDivisionWebSitePageText] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[CompanyDivisionWebSitePageTemplateKeys] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [CompanyDivisionWebSitePageTemplateID] uniqueidentifier NOT NULL,
  [ValueKey] nvarchar(max) NOT NULL DEFAULT '',
  CONSTRAINT [PK_CompanyDivisionWebSitePageTemplateKeys] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[CompanyDivisionWebSitePageTemplates] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [CompanyDivisionWebSiteID] uniqueidentifier NOT NULL,
  [Name] nvarchar(max) NOT NULL DEFAULT '',
  [RealPagePath] nvarchar(max) NOT NULL DEFAULT '',
  CONSTRAINT [PK_CompanyDivisionWebSitePageTemplates] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[Documents] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [CategoryID] uniqueidentifier NULL,
  [FileName] nvarchar(max) NULL,
  [Description] nvarchar(max) NULL,
  [CreationDate] datetime NOT NULL DEFAULT GETDATE(),
  [DocumentType] tinyint NOT NULL DEFAULT 0,
  [ItemID] uniqueidentifier NULL,
  [ParentDocumentID] uniqueidentifier NULL,
  [DocumentID] uniqueidentifier NULL,
  [Keywords] nvarchar(max) NULL,
  [Notes] nvarchar(max) NOT NULL DEFAULT '',
  [Path] nvarchar(max) NULL,
  [Document] varbinary(max) NULL,
  CONSTRAINT [PK_Documents] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[DocumentWebAccess] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [DocumentID] uniqueidentifier NOT NULL,
  [WebAccessTypeID] uniqueidentifier NOT NULL,
  CONSTRAINT [PK_DocumentWebAccess] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[KnowledgeBase] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [Subject] nvarchar(max) NULL,
  [Article] nvarchar(max) NOT NULL DEFAULT '',
  [CreatedBy] uniqueidentifier NOT NULL,
  [Date] datetime NOT NULL DEFAULT GETDATE(),
  [Private] bit NOT NULL DEFAULT 0,
  [ArticleDate] datetime NOT NULL DEFAULT GETDATE(),
  [ShortDescription] nvarchar(max) NOT NULL DEFAULT '',
  [ParentID] uniqueidentifier NULL,
  [ShowInHelp] bit NOT NULL DEFAULT 0,
  [ShowInHelpIndex] bit NOT NULL DEFAULT 0,
  [Rank] int NOT NULL DEFAULT 0,
  [Keywords] nvarchar(max) NULL,
  [WebDescription] nvarchar(max) NULL,
  CONSTRAINT [PK_KnowledgeBase] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[KnowledgeBaseCategories] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [KnowledgeBaseID] uniqueidentifier NOT NULL,
  [CategoryID] uniqueidentifier NOT NULL,
  [Rank] int NOT NULL DEFAULT 0,
  CONSTRAINT [PK_KnowledgeBaseCategories] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[KnowledgeBaseImages] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [ContentID] nvarchar(max) NULL,
  [FileName] nvarchar(max) NULL,
  [Image] varbinary(max) NULL,
  [KnowledgeBaseID] uniqueidentifier NULL,
  CONSTRAINT [PK_KnowledgeBaseImages] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[KnowledgeBaseLocalizedImages] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [ContentID] nvarchar(max) NULL,
  [FileName] nvarchar(max) NULL,
  [Image] varbinary(max) NULL,
  [KnowledgeBaseLocalizedID] uniqueidentifier NOT NULL,
  CONSTRAINT [PK_KnowledgeBaseLocalizedImages] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[KnowledgeBaseProducts] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [KnowledgeBaseID] uniqueidentifier NOT NULL,
  [ProductID] uniqueidentifier NOT NULL,
  [Comment] nvarchar(max) NULL,
  CONSTRAINT [PK_KnowledgeBaseProducts] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[KnowledgeBaseRelatedArticles] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [KnowledgeBaseID] uniqueidentifier NOT NULL,
  [RelatedKnowledgeBaseID] uniqueidentifier NOT NULL,
  [Comment] nvarchar(max) NULL,
  CONSTRAINT [PK_KnowledgeBaseRelatedArticles] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[KnowledgeBaseUserTypes] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [KnowledgeBaseID] uniqueidentifier NOT NULL,
  [UserTypeID] uniqueidentifier NOT NULL,
  CONSTRAINT [PK_KnowledgeBaseUserTypes] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[KnowledgeBaseWebAccess] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [WebAccessTypeID] uniqueidentifier NOT NULL,
  [KnowledgeBaseID] uniqueidentifier NOT NULL,
  CONSTRAINT [PK_KnowledgeBaseWebAccess] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[PressReleaseImages] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [ContentID] nvarchar(max) NULL,
  [FileName] nvarchar(max) NULL,
  [Image] varbinary(max) NULL,
  [PressReleaseID] uniqueidentifier NOT NULL,
  CONSTRAINT [PK_PressReleaseImages] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[PressReleaseLocalized] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [PressReleaseID] uniqueidentifier NOT NULL,
  [CompanyDivisionID] uniqueidentifier NOT NULL,
  [RegionID] int NOT NULL DEFAULT 0,
  [Subject] nvarchar(max) NULL,
  [ShortRelease] nvarchar(max) NOT NULL DEFAULT '',
  [Release] nvarchar(max) NOT NULL DEFAULT '',
  [Photo] varbinary(max) NULL,
  [Date] datetime NOT NULL DEFAULT GETDATE(),
  [Keywords] nvarchar(max) NULL,
  [WebDescription] nvarchar(max) NULL,
  CONSTRAINT [PK_PressReleaseLocalized] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[PressReleaseLocalizedImages] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [ContentID] nvarchar(max) NULL,
  [FileName] nvarchar(max) NULL,
  [Image] varbinary(max) NULL,
  [PressReleaseLocalizedID] uniqueidentifier NOT NULL,
  CONSTRAINT [PK_PressReleaseLocalizedImages] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[PressReleaseRelated] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [PressReleaseID] uniqueidentifier NOT NULL,
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [RelatedReleaseID] uniqueidentifier NOT NULL,
  CONSTRAINT [PK_PressReleaseRelated] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[PressReleaseRelatedProducts] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [PressReleaseID] uniqueidentifier NOT NULL,
  [ProductID] uniqueidentifier NOT NULL,
  CONSTRAINT [PK_PressReleaseRelatedProducts] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[PressReleases] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [WrittenByID] uniqueidentifier NOT NULL,
  [Date] datetime NOT NULL DEFAULT GETDATE(),
  [Subject] nvarchar(max) NULL,
  [PrimaryCategoryID] uniqueidentifier NOT NULL,
  [SecondaryCategoryID] uniqueidentifier NULL,
  [AddToWelcomeRotation] bit NOT NULL DEFAULT 0,
  [AddToPressRelationRotation] bit NOT NULL DEFAULT 0,
  [AddToMemberServicesRotation] bit NOT NULL DEFAULT 0,
  [AddToEvolutionUserTodayPage] bit NOT NULL DEFAULT 0,
  [AllowUnregisteredUsers] bit NOT NULL DEFAULT 0,
  [ShortRelease] nvarchar(max) NOT NULL DEFAULT '',
  [Release] nvarchar(max) NOT NULL DEFAULT '',
  [Photo] varbinary(max) NULL,
  [Code] nvarchar(max) NULL,
  [Keywords] nvarchar(max) NULL,
  [WebDescription] nvarchar(max) NULL,
  CONSTRAINT [PK_PressReleases] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[PressReleaseUserTypes] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [UserTypeID] uniqueidentifier NOT NULL,
  [PressReleaseID] uniqueidentifier NOT NULL,
  CONSTRAINT [PK_PressReleaseUserTypes] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[PressReleaseWebAccess] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [PressReleaseID] uniqueidentifier NOT NULL,
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [WebAccessTypeID] uniqueidentifier NOT NULL,
  CONSTRAINT [PK_PressReleaseWebAccess] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[ProductPhotos] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [Caption] nvarchar(max) NULL,
  [ProductID] uniqueidentifier NOT NULL,
  [Photo] varbinary(max) NULL,
  [FileName] nvarchar(max) NULL,
  [Thumbnail] varbinary(max) NULL,
  [DefaultImage] bit NOT NULL DEFAULT 0,
  CONSTRAINT [PK_ProductPhotos] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[ProductSpecs] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [ProductID] uniqueidentifier NOT NULL,
  [SpecDescID] uniqueidentifier NOT NULL,
  [Value] nvarchar(max) NULL,
  CONSTRAINT [PK_ProductSpecs] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[SpecificationDetails] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [SpecificationID] uniqueidentifier NOT NULL,
  [ValueItem] nvarchar(max) NULL,
  CONSTRAINT [PK_SpecificationDetails] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[SpecificationDetailsLocalized] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [SpecID] uniqueidentifier NOT NULL,
  [SpecDetailID] uniqueidentifier NOT NULL,
  [RegionID] int NOT NULL DEFAULT 0,
  [ValueItem] nvarchar(max) NULL,
  CONSTRAINT [PK_SpecificationDetailsLocalized] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[Specifications] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [Name] nvarchar(max) NULL,
  [Description] nvarchar(max) NOT NULL DEFAULT '',
  [Type] tinyint NOT NULL DEFAULT 0,
  [Format] nvarchar(max) NULL,
  [CategoryID] uniqueidentifier NOT NULL,
  [Rank] int NOT NULL DEFAULT 0,
  [ShowInProductComparison] bit NOT NULL DEFAULT 0,
  [ShowOnWebSite] bit NOT NULL DEFAULT 0,
  [ShowInGuidedSearch] bit NOT NULL DEFAULT 0,
  CONSTRAINT [PK_Specifications] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[SpecificationsLocalized] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [Description] nvarchar(max) NOT NULL DEFAULT '',
  [Name] nvarchar(max) NULL,
  [SpecID] uniqueidentifier NOT NULL,
  [RegionID] int NOT NULL DEFAULT 0,
  CONSTRAINT [PK_SpecificationsLocalized] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[ProductCompanyDivisionWebSites] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [CompanyDivisionWebSiteID] uniqueidentifier NOT NULL,
  [ProductID] uniqueidentifier NOT NULL,
  [Visible] bit NOT NULL DEFAULT 0,
  [ListingMultiplier] real NULL,
  [URL] nvarchar(max) NULL,
  [PageTitle] nvarchar(max) NULL,
  [PageDescription] nvarchar(max) NULL,
  [PageKeywords] nvarchar(max) NULL,
  CONSTRAINT [PK_ProductCompanyDivisionWebSites] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[ProductCustomPages] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [ProductID] uniqueidentifier NOT NULL,
  [Type] tinyint NOT NULL DEFAULT 0,
  [MenuText] nvarchar(max) NULL,
  [CustomPage] nvarchar(max) NULL,
  [PresentationXML] nvarchar(max) NULL,
  [Rank] int NOT NULL DEFAULT 0,
  [LinkFolder] nvarchar(max) NULL,
  [Image] varbinary(max) NULL,
  [PageTitle] nvarchar(max) NULL,
  [Keywords] nvarchar(max) NULL,
  [Description] nvarchar(max) NULL,
  [ExternalLink] nvarchar(max) NULL,
  [Public] bit NOT NULL DEFAULT 0,
  CONSTRAINT [PK_ProductCustomPages] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[ProductCustomPagesLocalized] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [ProductCustomPageID] uniqueidentifier NOT NULL,
  [MenuText] nvarchar(max) NULL,
  [CustomPage] nvarchar(max) NULL,
  [PresentationXML] nvarchar(max) NULL,
  [LinkFolder] nvarchar(max) NULL,
  [Image] varbinary(max) NULL,
  [PageTitle] nvarchar(max) NULL,
  [Keywords] nvarchar(max) NULL,
  [Description] nvarchar(max) NULL,
  [RegionID] int NOT NULL DEFAULT 0,
  [ExternalLink] nvarchar(max) NULL,
  CONSTRAINT [PK_ProductCustomPagesLocalized] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[ProductRelatedProducts] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [Description] nvarchar(max) NULL,
  [RelatedProductID] uniqueidentifier NOT NULL,
  [ProductID] uniqueidentifier NOT NULL,
  [Price] money NULL,
  CONSTRAINT [PK_ProductRelatedProducts] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[ProductReviews] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [Authorized] bit NOT NULL DEFAULT 0,
  [Date] datetime NOT NULL DEFAULT GETDATE(),
  [Rating] tinyint NOT NULL DEFAULT 0,
  [Review] nvarchar(max) NOT NULL DEFAULT '',
  [ReviewByID] uniqueidentifier NOT NULL,
  [ProductID] uniqueidentifier NOT NULL,
  CONSTRAINT [PK_ProductReviews] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[ProductWebAccess] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [ProductID] uniqueidentifier NOT NULL,
  [WebAccessTypeID] uniqueidentifier NOT NULL,
  CONSTRAINT [PK_ProductWebAccess] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[MemberRFQDetails] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [MemberRFQID] uniqueidentifier NOT NULL,
  [Item] nvarchar(max) NULL,
  [Units] int NOT NULL DEFAULT 0,
  [CompetitivePrice] money NOT NULL DEFAULT 0,
  CONSTRAINT [PK_MemberRFQDetails] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[MemberRFQs] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [MemberID] uniqueidentifier NOT NULL,
  [CompanyDivisionID] uniqueidentifier NOT NULL,
  [Date] datetime NOT NULL DEFAULT GETDATE(),
  [DateOfEntry] datetime NOT NULL DEFAULT GETDATE(),
  [EnteredByID] uniqueidentifier NULL,
  [SalesRepID] uniqueidentifier NULL,
  [Organization] nvarchar(max) NULL,
  [Address] nvarchar(max) NULL,
  [Phone] nvarchar(max) NULL,
  [ContactPersonID] uniqueidentifier NULL,
  [DueDate] datetime NOT NULL DEFAULT GETDATE(),
  [DeliveryRequirements] tinyint NOT NULL DEFAULT 0,
  [PreviousPerchaseInfo] nvarchar(max) NOT NULL DEFAULT '',
  [RequestTotal] money NOT NULL DEFAULT 0,
  [Notes] nvarchar(max) NOT NULL DEFAULT '',
  [Fax] nvarchar(max) NULL,
  [Email] nvarchar(max) NULL,
  [WebSite] nvarchar(max) NULL,
  [ReferenceNo] nvarchar(max) NULL,
  [HoldPriceUntil] datetime NULL,
  [ContactName] nvarchar(max) NULL,
  [HoldPriceDays] smallint NOT NULL DEFAULT 0,
  [Complete] bit NOT NULL DEFAULT 0,
  CONSTRAINT [PK_MemberRFQs] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[ShippingServices] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [CompanyDivisionID] uniqueidentifier NOT NULL,
  [ServiceName] nvarchar(max) NOT NULL DEFAULT '',
  [ServiceObjectType] nvarchar(max) NOT NULL DEFAULT '',
  CONSTRAINT [PK_ShippingServices] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[ShippingServiceSettings] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [DataType] smallint NOT NULL DEFAULT 0,
  [FriendlyName] nvarchar(max) NOT NULL DEFAULT '',
  [PropertyName] nvarchar(max) NOT NULL DEFAULT '',
  [ShippingServiceID] uniqueidentifier NOT NULL,
  [UserEditable] bit NOT NULL DEFAULT 0,
  [Value] nvarchar(max) NOT NULL DEFAULT '',
  CONSTRAINT [PK_ShippingServiceSettings] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[ProductDepartments] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [ProductID] uniqueidentifier NOT NULL,
  [CategoryID] uniqueidentifier NOT NULL,
  CONSTRAINT [PK_ProductDepartments] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[ProductGroups] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [ProductID] uniqueidentifier NOT NULL,
  [CategoryID] uniqueidentifier NOT NULL,
  CONSTRAINT [PK_ProductGroups] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[InventoryLocations] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [Name] nvarchar(max) NOT NULL DEFAULT '',
  [Quantity] float NOT NULL DEFAULT 0,
  [ExpiresOn] datetime NULL,
  [InventoryID] uniqueidentifier NOT NULL,
  CONSTRAINT [PK_InventoryLocations] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[ShipmentManifest] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [Units] float NOT NULL DEFAULT 0,
  [UnitPrice] money NOT NULL DEFAULT 0,
  [SerialNo] nvarchar(max) NULL,
  [ReceivedOn] datetime NULL,
  [ItemID] uniqueidentifier NULL,
  [WarehouseID] uniqueidentifier NULL,
  [ProductID] uniqueidentifier NULL,
  [DropShipped] bit NOT NULL DEFAULT 0,
  [MemberPurchaseOrderDetailID] uniqueidentifier NULL,
  [PackageID] uniqueidentifier NULL,
  [ShipmentID] uniqueidentifier NOT NULL,
  [Notes] nvarchar(max) NULL,
  [ProductUOMID] uniqueidentifier NULL,
  CONSTRAINT [PK_ShipmentManifest] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[Shipments] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [CustomsFinalCost] money NOT NULL DEFAULT 0,
  [Notes] nvarchar(max) NOT NULL DEFAULT '',
  [DutiesEstCost] money NOT NULL DEFAULT 0,
  [CurrencyFinalCost] money NOT NULL DEFAULT 0,
  [Status] tinyint NOT NULL DEFAULT 0,
  [CreationDate] datetime NOT NULL DEFAULT GETDATE(),
  [DateOrdered] datetime NULL,
  [ReceivedOn] datetime NULL,
  [DueDate] datetime NULL,
  [ReferenceNo] nvarchar(max) NOT NULL DEFAULT '',
  [InvoicedOn] datetime NULL,
  [Shipping] money NOT NULL DEFAULT 0,
  [MemberPurchaseOrderID] uniqueidentifier NULL,
  [Total] money NOT NULL DEFAULT 0,
  [ProcessedOn] datetime NULL,
  [Description] nvarchar(max) NOT NULL DEFAULT '',
  [Tax1Amount] money NOT NULL DEFAULT 0,
  [Tax2Amount] money NOT NULL DEFAULT 0,
  [Tax1ID] uniqueidentifier NULL,
  [Tax2ID] uniqueidentifier NULL,
  [BoxCount] int NULL,
  [ShippingServiceTrxResponse] nvarchar(max) NULL,
  [ShipmentWeight] real NULL,
  [ShipmentWeightUnits] nvarchar(max) NULL,
  [ThirdPartyBillingAccountNo] nvarchar(max) NULL,
  [ThirdPartyBillingMemberID] uniqueidentifier NULL,
  [MemberOrderID] uniqueidentifier NULL,
  [ReceivedByID] uniqueidentifier NULL,
  [ShippingMethodID] uniqueidentifier NOT NULL,
  [WarehouseID] uniqueidentifier NULL,
  [RequireSignature] bit NOT NULL DEFAULT 0,
  [Discount] money NULL,
  [ChannelRefNo] nvarchar(max) NULL,
  [ChannelPostDate] datetime NULL,
  [ChannelConfirmed] bit NOT NULL DEFAULT 0,
  CONSTRAINT [PK_Shipments] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[InventoryItemSerialNos] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [SerialNo] nvarchar(max) NOT NULL DEFAULT '',
  [InventoryLocationID] uniqueidentifier NULL,
  [InventoryItemID] uniqueidentifier NOT NULL,
  CONSTRAINT [PK_InventoryItemSerialNos] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[ForumPosts] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [Post] nvarchar(max) NOT NULL DEFAULT '',
  [PostedOn] datetime NOT NULL DEFAULT GETDATE(),
  [Subject] nvarchar(max) NOT NULL DEFAULT '',
  [MemberPersonID] uniqueidentifier NOT NULL,
  [ForumID] uniqueidentifier NOT NULL,
  [ParentPostID] uniqueidentifier NULL,
  CONSTRAINT [PK_ForumPosts] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[Forums] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [Description] nvarchar(max) NOT NULL DEFAULT '',
  [Name] nvarchar(max) NOT NULL DEFAULT '',
  [CategoryID] uniqueidentifier NULL,
  CONSTRAINT [PK_Forums] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[IncidentStatuses] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [Description] nvarchar(max) NOT NULL DEFAULT '',
  [ShortName] nvarchar(max) NULL,
  [CompletesIncident] bit NOT NULL DEFAULT 0,
  [Name] nvarchar(max) NULL,
  [isDefault] bit NOT NULL DEFAULT 0,
  [CategoryID] uniqueidentifier NOT NULL,
  CONSTRAINT [PK_IncidentStatuses] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[MemberContactConversation] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [EnteredByID] uniqueidentifier NOT NULL,
  [EnteredOn] datetime NOT NULL DEFAULT GETDATE(),
  [Note] nvarchar(max) NOT NULL DEFAULT '',
  [MemberContactID] uniqueidentifier NOT NULL,
  [Internal] bit NOT NULL DEFAULT 0,
  CONSTRAINT [PK_MemberContactConversation] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[CouponMembers] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [CouponID] uniqueidentifier NOT NULL,
  [MemberID] uniqueidentifier NOT NULL,
  CONSTRAINT [PK_CouponMembers] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[CouponProducts] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [PackageID] uniqueidentifier NULL,
  [ProductID] uniqueidentifier NOT NULL,
  [CouponID] uniqueidentifier NOT NULL,
  CONSTRAINT [PK_CouponProducts] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[Coupons] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [CouponCode] nvarchar(max) NOT NULL DEFAULT '',
  [StartDate] datetime NOT NULL DEFAULT GETDATE(),
  [EndDate] datetime NULL,
  [Description] nvarchar(max) NULL,
  [PercentOff] real NULL,
  [AmountOff] money NULL,
  [PercentOffAnother] real NULL,
  [MinimumTotal] money NULL,
  [NumUses] int NULL,
  [Type] int NOT NULL DEFAULT 0,
  [NumUsesPerOrder] int NULL,
  [CurNumUses] int NULL,
  [AmountOffAnother] money NULL,
  [ShippingMethodID] uniqueidentifier NULL,
  [AllProducts] bit NOT NULL DEFAULT 0,
  [AllContacts] bit NOT NULL DEFAULT 0,
  CONSTRAINT [PK_Coupons] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[ProductUOMs] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [Name] nvarchar(max) NOT NULL DEFAULT '',
  [QuantityOfDefault] float NOT NULL DEFAULT 0,
  [Weight] float NULL,
  [Length] float NULL,
  [Width] float NULL,
  [Height] float NULL,
  [BarCode] nvarchar(max) NULL,
  [ProductID] uniqueidentifier NOT NULL,
  CONSTRAINT [PK_ProductUOMs] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[ProductDivisionInfo] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [CompanyDivisionID] uniqueidentifier NOT NULL,
  [ProductID] uniqueidentifier NOT NULL,
  [ModelLabel] nvarchar(max) NULL,
  [StockVolumeLabel] nvarchar(max) NULL,
  [Cost] money NOT NULL DEFAULT 0,
  [Name] nvarchar(max) NULL,
  [ListPrice] money NOT NULL DEFAULT 0,
  [AvailableDate] datetime NOT NULL DEFAULT GETDATE(),
  [StockVolume] nvarchar(max) NULL,
  [NameLabel] nvarchar(max) NULL,
  [DiscontinuationDate] datetime NULL,
  [StockWeight] nvarchar(max) NULL,
  [ListPriceLabel] nvarchar(max) NULL,
  [DescriptionLabel] nvarchar(max) NULL,
  [StockWeightLabel] nvarchar(max) NULL,
  [AvailableDateLabel] nvarchar(max) NULL,
  [Model] nvarchar(max) NULL,
  [DefaultPriceList] uniqueidentifier NULL,
  [DiscontinuationDateLabel] nvarchar(max) NULL,
  [RegionID] int NOT NULL DEFAULT 0,
  [ShortDescription] nvarchar(max) NOT NULL DEFAULT '',
  [AllowSaleOnWebSite] bit NOT NULL DEFAULT 0,
  [ShowOnWebSite] bit NOT NULL DEFAULT 0,
  [WebDescription] nvarchar(max) NULL,
  [WebKeywords] nvarchar(max) NULL,
  [WebPageTitle] nvarchar(max) NULL,
  [Description] nvarchar(max) NOT NULL DEFAULT '',
  CONSTRAINT [PK_ProductDivisionInfo] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[ProductDivisionInfoPhotos] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [Caption] nvarchar(max) NULL,
  [ProductDivisionInfoID] uniqueidentifier NOT NULL,
  [Show] bit NOT NULL DEFAULT 0,
  [ProductImageID] uniqueidentifier NOT NULL,
  [CompanyDivisionID] uniqueidentifier NOT NULL,
  [RegionID] int NOT NULL DEFAULT 0,
  CONSTRAINT [PK_ProductDivisionInfoPhotos] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[ProductDivisionInfoSpecs] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [SpecDescID] uniqueidentifier NULL,
  [ProductDivisionInfoID] uniqueidentifier NOT NULL,
  [Value] nvarchar(max) NULL,
  [Label] nvarchar(max) NULL,
  [CompanyDivisionID] uniqueidentifier NOT NULL,
  [ProductSpecID] uniqueidentifier NOT NULL,
  [RegionID] int NOT NULL DEFAULT 0,
  CONSTRAINT [PK_ProductDivisionInfoSpecs] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[MemberProducts] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [MemberID] uniqueidentifier NOT NULL,
  [PurchaseDate] datetime NOT NULL DEFAULT GETDATE(),
  [SerialNumber] nvarchar(max) NULL,
  [Note] nvarchar(max) NOT NULL DEFAULT '',
  [ProductID] uniqueidentifier NOT NULL,
  [LeadProduct] bit NOT NULL DEFAULT 0,
  [SoldDate] datetime NULL,
  [InvoiceID] uniqueidentifier NULL,
  [ServiceEndDate] datetime NULL,
  [ServiceProductID] uniqueidentifier NULL,
  [ShipToAddress] nvarchar(max) NOT NULL DEFAULT '',
  [PackageID] uniqueidentifier NULL,
  [InventoryLocationID] uniqueidentifier NULL,
  CONSTRAINT [PK_MemberProducts] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[JournalEntries] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [Note] nvarchar(max) NULL,
  [EntryNo] nvarchar(max) NULL,
  [CompanyDivisionID] uniqueidentifier NOT NULL,
  [Date] datetime NOT NULL DEFAULT GETDATE(),
  [Reconciled] bit NOT NULL DEFAULT 0,
  [ReconciledOn] datetime NULL,
  [CaseID] uniqueidentifier NULL,
  CONSTRAINT [PK_JournalEntries] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[JournalEntryDetails] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [JournalEntryID] uniqueidentifier NOT NULL,
  [Debit] money NOT NULL DEFAULT 0,
  [AccountID] uniqueidentifier NOT NULL,
  [Credit] money NOT NULL DEFAULT 0,
  CONSTRAINT [PK_JournalEntryDetails] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[CompanyDivisionTaxReports] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [CompanyDivisionTaxID] uniqueidentifier NOT NULL,
  [FilingDate] datetime NULL,
  [EnteredByID] uniqueidentifier NOT NULL,
  [FiledByID] uniqueidentifier NULL,
  [TotalAR] money NOT NULL DEFAULT 0,
  [TotalAP] money NOT NULL DEFAULT 0,
  [Notes] nvarchar(max) NOT NULL DEFAULT '',
  [TaxAR] money NOT NULL DEFAULT 0,
  [TaxAP] money NOT NULL DEFAULT 0,
  [PeriodEnding] datetime NOT NULL DEFAULT GETDATE(),
  [TotalJournalCredits] money NOT NULL DEFAULT 0,
  [TotalJournalDebits] money NOT NULL DEFAULT 0,
  CONSTRAINT [PK_CompanyDivisionTaxReports] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[MemberBillDetails] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [MemberBillID] uniqueidentifier NOT NULL,
  [Cost] money NOT NULL DEFAULT 0,
  [Description] nvarchar(max) NULL,
  [Product] nvarchar(max) NULL,
  [Units] float NOT NULL DEFAULT 0,
  [CompanyDivisionAccountID] uniqueidentifier NOT NULL,
  [CompanyDepartmentID] uniqueidentifier NULL,
  [CaseID] uniqueidentifier NULL,
  [Tax1Amount] money NULL,
  [Tax2Amount] money NULL,
  [Taxes] tinyint NOT NULL DEFAULT 0,
  [ProductID] uniqueidentifier NULL,
  [PackageID] uniqueidentifier NULL,
  [ProductUOMID] uniqueidentifier NULL,
  [ShipmentManifestID] uniqueidentifier NULL,
  [ResponsibleUserID] uniqueidentifier NULL,
  [InventoryLocationID] uniqueidentifier NULL,
  CONSTRAINT [PK_MemberBillDetails] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[MemberBills] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [Tax2] money NOT NULL DEFAULT 0,
  [Tax1] money NOT NULL DEFAULT 0,
  [UserID] uniqueidentifier NULL,
  [GrandTotal] money NOT NULL DEFAULT 0,
  [MemberID] uniqueidentifier NOT NULL,
  [Complete] bit NOT NULL DEFAULT 0,
  [EntryDate] datetime NOT NULL DEFAULT GETDATE(),
  [SubTotal] money NOT NULL DEFAULT 0,
  [Bill#] nvarchar(max) NULL,
  [CompanyDivisionID] uniqueidentifier NOT NULL,
  [BillDate] datetime NOT NULL DEFAULT GETDATE(),
  [Message] nvarchar(max) NULL,
  [ShipmentID] uniqueidentifier NULL,
  [CompanyDepartmentID] uniqueidentifier NULL,
  [Tax2ID] uniqueidentifier NULL,
  [AdditionalAmount] money NOT NULL DEFAULT 0,
  [AdditionalAmountAccountID] uniqueidentifier NULL,
  [Tax1ID] uniqueidentifier NULL,
  [InvoiceID] uniqueidentifier NULL,
  [Tax1Expense] bit NOT NULL DEFAULT 0,
  [Tax2Expense] bit NOT NULL DEFAULT 0,
  [Note] nvarchar(max) NULL,
  [Currency] nvarchar(max) NULL,
  [ExchangeRate] real NOT NULL DEFAULT 0,
  [MemberPersonID] uniqueidentifier NULL,
  [Rounding] money NOT NULL DEFAULT 0,
  [PaymentTermsID] uniqueidentifier NULL,
  CONSTRAINT [PK_MemberBills] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[ProductSuppliers] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [ProductID] uniqueidentifier NOT NULL,
  [MemberID] uniqueidentifier NOT NULL,
  [Cost] money NOT NULL DEFAULT 0,
  [Model] nvarchar(max) NULL,
  [DaysToReorder] int NOT NULL DEFAULT 0,
  [Quality] tinyint NOT NULL DEFAULT 0,
  [Inventory] int NULL,
  [CostingRatio] real NULL,
  [Description] nvarchar(max) NOT NULL DEFAULT '',
  [MinOrderUnits] int NULL,
  [OrderUnitIncrement] int NULL,
  [DropShip] tinyint NOT NULL DEFAULT 0,
  [MinQuantity] int NULL,
  [MinWeight] real NULL,
  [RequireAuthOnDropShip] bit NOT NULL DEFAULT 0,
  [PackageID] uniqueidentifier NULL,
  CONSTRAINT [PK_ProductSuppliers] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[ProductValuations] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [Duties] money NOT NULL DEFAULT 0,
  [StartDate] datetime NOT NULL DEFAULT GETDATE(),
  [CompanyDivisionID] uniqueidentifier NULL,
  [SupplierID] uniqueidentifier NULL,
  [ProductID] uniqueidentifier NULL,
  [Cost] money NOT NULL DEFAULT 0,
  [Taxes] money NOT NULL DEFAULT 0,
  [Total] money NOT NULL DEFAULT 0,
  [EndDate] datetime NULL,
  [Shipping] money NOT NULL DEFAULT 0,
  [CurrencyExchange] money NOT NULL DEFAULT 0,
  [Customs] money NOT NULL DEFAULT 0,
  CONSTRAINT [PK_ProductValuations] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[CompanyDivisionLayouts] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [CompanyDivisionID] uniqueidentifier NOT NULL,
  [UserID] uniqueidentifier NULL,
  [FormName] nvarchar(max) NOT NULL DEFAULT '',
  [Layout] nvarchar(max) NOT NULL DEFAULT '',
  [Name] nvarchar(max) NOT NULL DEFAULT '',
  [DivisionDefault] bit NOT NULL DEFAULT 0,
  [Share] bit NOT NULL DEFAULT 0,
  CONSTRAINT [PK_CompanyDivisionLayouts] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[CompanyExchangeRates] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [CompanyID] uniqueidentifier NOT NULL,
  [Currency] nvarchar(max) NOT NULL DEFAULT '',
  [DateFrom] datetime NOT NULL DEFAULT GETDATE(),
  [ExchangeRate] real NOT NULL DEFAULT 0,
  [DateTo] datetime NULL,
  CONSTRAINT [PK_CompanyExchangeRates] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[KnowledgeBaseLocalized] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [KnowledgebaseID] uniqueidentifier NOT NULL,
  [CompanyDivisionID] uniqueidentifier NOT NULL,
  [RegionID] int NOT NULL DEFAULT 0,
  [Subject] nvarchar(max) NULL,
  [Article] nvarchar(max) NOT NULL DEFAULT '',
  [Description] nvarchar(max) NOT NULL DEFAULT '',
  [ShortDescription] nvarchar(max) NOT NULL DEFAULT '',
  [Keywords] nvarchar(max) NULL,
  [WebDescription] nvarchar(max) NULL,
  CONSTRAINT [PK_KnowledgeBaseLocalized] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[CustomData] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [CategoryID] uniqueidentifier NOT NULL,
  [CustomDataType] tinyint NOT NULL DEFAULT 0,
  [Name] nvarchar(max) NULL,
  [Description] nvarchar(max) NULL,
  [DataType] tinyint NOT NULL DEFAULT 0,
  [Format] nvarchar(max) NULL,
  CONSTRAINT [PK_CustomData] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[CustomDataValues] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [CustomDataID] uniqueidentifier NOT NULL,
  [Value] nvarchar(max) NOT NULL DEFAULT '',
  CONSTRAINT [PK_CustomDataValues] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[MemberReturnDetails] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [Exchanged] bit NOT NULL DEFAULT 0,
  [MemberReturnID] uniqueidentifier NOT NULL,
  [Note] nvarchar(max) NOT NULL DEFAULT '',
  [PackageID] uniqueidentifier NULL,
  [ProductID] uniqueidentifier NOT NULL,
  [Reason] tinyint NOT NULL DEFAULT 0,
  [Returned] bit NOT NULL DEFAULT 0,
  [SerialNo] nvarchar(max) NOT NULL DEFAULT '',
  [Value] money NOT NULL DEFAULT 0,
  [ExchangeDifference] money NULL,
  [ExchangedPackageID] uniqueidentifier NULL,
  [ExchangedProductID] uniqueidentifier NULL,
  [ExchangedProductListPrice] money NULL,
  [Tax1] money NULL,
  [Tax2] money NULL,
  [ExchangeUnits] float NULL,
  [Units] float NOT NULL DEFAULT 0,
  [Type] tinyint NOT NULL DEFAULT 0,
  [ProductUOMID] uniqueidentifier NULL,
  [ExchangeProductUOMID] uniqueidentifier NULL,
  CONSTRAINT [PK_MemberReturnDetails] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[MemberReturns] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [BillingAddress] nvarchar(max) NOT NULL DEFAULT '',
  [CheckNo] nvarchar(max) NOT NULL DEFAULT '',
  [CompanyDivisionID] uniqueidentifier NOT NULL,
  [Date] datetime NOT NULL DEFAULT GETDATE(),
  [EnteredByID] uniqueidentifier NOT NULL,
  [EntryDate] datetime NOT NULL DEFAULT GETDATE(),
  [FileNo] nvarchar(max) NOT NULL DEFAULT '',
  [GrandTotal] money NOT NULL DEFAULT 0,
  [InvoiceID] uniqueidentifier NULL,
  [MemberID] uniqueidentifier NOT NULL,
  [NameOnPayment] nvarchar(max) NOT NULL DEFAULT '',
  [Notes] nvarchar(max) NOT NULL DEFAULT '',
  [PaymentTypeID] uniqueidentifier NOT NULL,
  [Reason] nvarchar(max) NOT NULL DEFAULT '',
  [ReturnCharge] money NOT NULL DEFAULT 0,
  [ReturnType] tinyint NOT NULL DEFAULT 0,
  [Shipping] money NOT NULL DEFAULT 0,
  [ShippingAddress] nvarchar(max) NOT NULL DEFAULT '',
  [SubTotal] money NOT NULL DEFAULT 0,
  [Tax1] money NOT NULL DEFAULT 0,
  [Tax1ID] uniqueidentifier NULL,
  [Tax2] money NOT NULL DEFAULT 0,
  [Tax2ID] uniqueidentifier NULL,
  [WithdrawlAccountID] uniqueidentifier NULL,
  [AuthorizationCode] nvarchar(max) NULL,
  [BankAccountType] nvarchar(max) NULL,
  [BankName] nvarchar(max) NULL,
  [BankRoutingNo] nvarchar(max) NULL,
  [CCVerificationNo] nvarchar(max) NOT NULL DEFAULT '',
  [Expiry] nvarchar(max) NOT NULL DEFAULT '',
  [TrxResponse] nvarchar(max) NULL,
  [ExchangeOrderID] uniqueidentifier NULL,
  [WorkstationID] uniqueidentifier NULL,
  [ExchangeRate] float NOT NULL DEFAULT 0,
  [Complete] bit NOT NULL DEFAULT 0,
  [Rounding] money NOT NULL DEFAULT 0,
  [WarehouseID] uniqueidentifier NULL,
  [ShippingCost] money NOT NULL DEFAULT 0,
  [ShippingAddressIsResidential] bit NULL,
  [Discount] money NULL,
  [SalesRepID] uniqueidentifier NULL,
  CONSTRAINT [PK_MemberReturns] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[AppointmentAttendees] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [AppointmentID] uniqueidentifier NOT NULL,
  [UserStreamID] uniqueidentifier NOT NULL,
  [Aftermath] nvarchar(max) NOT NULL DEFAULT '',
  [AftermathEntryDate] datetime NULL,
  [Confirmed] bit NULL,
  [isNew] bit NOT NULL DEFAULT 0,
  [LastViewedOn] datetime NULL,
  [DateFrom] datetime NULL,
  [DateTo] datetime NULL,
  [Attendance] tinyint NOT NULL DEFAULT 0,
  CONSTRAINT [PK_AppointmentAttendees] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[AppointmentMemberStaffAttendees] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [AppointmentID] uniqueidentifier NOT NULL,
  [MemberStaffID] uniqueidentifier NOT NULL,
  [Confirmed] bit NULL,
  [Notify] bit NOT NULL DEFAULT 0,
  [DateFrom] datetime NULL,
  [DateTo] datetime NULL,
  [Attendance] tinyint NOT NULL DEFAULT 0,
  CONSTRAINT [PK_AppointmentMemberStaffAttendees] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[Appointments] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [Booked] bit NOT NULL DEFAULT 0,
  [DateFrom] datetime NOT NULL DEFAULT GETDATE(),
  [Location] nvarchar(max) NULL,
  [Subject] nvarchar(max) NULL,
  [Notes] nvarchar(max) NOT NULL DEFAULT '',
  [Reminder] smallint NULL,
  [ShowAs] tinyint NOT NULL DEFAULT 0,
  [CategoryID] uniqueidentifier NOT NULL,
  [TaskID] uniqueidentifier NULL,
  [ProjectID] uniqueidentifier NULL,
  [Confirmed] bit NOT NULL DEFAULT 0,
  [DateTo] datetime NULL,
  [Minutes] nvarchar(max) NOT NULL DEFAULT '',
  [MinutesDate] datetime NULL,
  [MinutesTakenByID] uniqueidentifier NULL,
  [Type] tinyint NOT NULL DEFAULT 0,
  [ParentAppointmentID] uniqueidentifier NULL,
  [NumRepeats] int NULL,
  [Status] tinyint NOT NULL DEFAULT 0,
  [OrganizerID] uniqueidentifier NULL,
  [RefID] nvarchar(max) NULL,
  [AllDay] bit NOT NULL DEFAULT 0,
  CONSTRAINT [PK_Appointments] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[UserHolidays] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [UserStreamID] uniqueidentifier NOT NULL,
  [FromDate] datetime NOT NULL DEFAULT GETDATE(),
  [ToDate] datetime NOT NULL DEFAULT GETDATE(),
  [Description] nvarchar(max) NOT NULL DEFAULT '',
  [TimeTo] int NOT NULL DEFAULT 0,
  [TimeFrom] int NOT NULL DEFAULT 0,
  CONSTRAINT [PK_UserHolidays] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[UserSpecialDays] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [UserStreamID] uniqueidentifier NULL,
  [FromDate] datetime NOT NULL DEFAULT GETDATE(),
  [ToDate] datetime NOT NULL DEFAULT GETDATE(),
  [Description] nvarchar(max) NULL,
  [TimeTo] int NOT NULL DEFAULT 0,
  [TimeFrom] int NOT NULL DEFAULT 0,
  CONSTRAINT [PK_UserSpecialDays] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[UserStreams] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [UserID] uniqueidentifier NOT NULL,
  [Name] nvarchar(max) NOT NULL DEFAULT '',
  [Description] nvarchar(max) NULL,
  [TimeFrom] int NOT NULL DEFAULT 0,
  [TimeTo] int NOT NULL DEFAULT 0,
  [DefaultStream] bit NOT NULL DEFAULT 0,
  CONSTRAINT [PK_UserStreams] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[UserViews] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [UserID] uniqueidentifier NOT NULL,
  [UserStreamViewID] uniqueidentifier NOT NULL,
  [Edit] bit NOT NULL DEFAULT 0,
  [OrderNo] tinyint NOT NULL DEFAULT 0,
  CONSTRAINT [PK_UserViews] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[ProductCustomPageWebAccessTypes] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [ProductCustomPageID] uniqueidentifier NOT NULL,
  [WebAccessTypeID] uniqueidentifier NOT NULL,
  CONSTRAINT [PK_ProductCustomPageWebAccessTypes] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[ProductBarCodes] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [ProductID] uniqueidentifier NOT NULL,
  [PackageID] uniqueidentifier NULL,
  [ProductUOMID] uniqueidentifier NULL,
  [BarCode] nvarchar(max) NOT NULL DEFAULT '',
  CONSTRAINT [PK_ProductBarCodes] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[CompanyDivisionTaxTables] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [CompanyDivisionTaxID] uniqueidentifier NOT NULL,
  [PostalCode] nvarchar(max) NOT NULL DEFAULT '',
  [TaxRate] real NOT NULL DEFAULT 0,
  [City] nvarchar(max) NULL,
  CONSTRAINT [PK_CompanyDivisionTaxTables] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[MemberPurchaseOrderDetails] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [MemberPurchaseOrderID] uniqueidentifier NOT NULL,
  [WarehouseID] uniqueidentifier NULL,
  [ProductID] uniqueidentifier NOT NULL,
  [Units] float NOT NULL DEFAULT 0,
  [Price] money NOT NULL DEFAULT 0,
  [PackageID] uniqueidentifier NULL,
  [UnitsReceived] float NOT NULL DEFAULT 0,
  [Notes] nvarchar(max) NOT NULL DEFAULT '',
  [Address] nvarchar(max) NULL,
  [DropShip] bit NOT NULL DEFAULT 0,
  [MemberID] uniqueidentifier NULL,
  [MemberOrderID] uniqueidentifier NULL,
  [CaseID] uniqueidentifier NULL,
  [ExpectedDate] datetime NULL,
  [EntryDate] datetime NOT NULL DEFAULT GETDATE(),
  [PriceModified] bit NOT NULL DEFAULT 0,
  [ProductUOMID] uniqueidentifier NULL,
  [InventoryLocationID] uniqueidentifier NULL,
  [MemberPersonID] uniqueidentifier NULL,
  CONSTRAINT [PK_MemberPurchaseOrderDetails] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[MemberPurchaseOrders] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [MemberID] uniqueidentifier NOT NULL,
  [ShippingMethodID] uniqueidentifier NULL,
  [PONo] bigint NOT NULL DEFAULT 0,
  [Status] tinyint NOT NULL DEFAULT 0,
  [Terms] nvarchar(max) NULL,
  [Description] nvarchar(max) NOT NULL DEFAULT '',
  [CreatedOn] datetime NOT NULL DEFAULT GETDATE(),
  [AuthorizedOn] datetime NULL,
  [ReceiptStartedOn] datetime NULL,
  [CompletedOn] datetime NULL,
  [CompanyDivisionID] uniqueidentifier NOT NULL,
  [TaxesEstCost] money NOT NULL DEFAULT 0,
  [ShippingEstCost] money NOT NULL DEFAULT 0,
  [OrderedOn] datetime NULL,
  [ProductEstCost] money NOT NULL DEFAULT 0,
  [GrandTotalEstCost] money NOT NULL DEFAULT 0,
  [Notes] nvarchar(max) NOT NULL DEFAULT '',
  [CustomsEstCost] money NOT NULL DEFAULT 0,
  [DiscountsEstCost] money NOT NULL DEFAULT 0,
  [PONoPrefix] nvarchar(max) NOT NULL DEFAULT '',
  [RequiredBy] datetime NULL,
  [AuthorizedByID] uniqueidentifier NULL,
  [CreatedByID] uniqueidentifier NULL,
  [OrderedByID] uniqueidentifier NULL,
  [MemberOrderID] uniqueidentifier NULL,
  [Currency] nvarchar(max) NULL,
  [ExchangeRate] real NOT NULL DEFAULT 0,
  [Rounding] money NOT NULL DEFAULT 0,
  [CompletedByID] uniqueidentifier NULL,
  [CancelledByID] uniqueidentifier NULL,
  [CancelledOn] datetime NULL,
  [PaymentTermID] uniqueidentifier NULL,
  [PaymentTypeID] uniqueidentifier NULL,
  [PaymentAmount] money NULL,
  [PaymentDate] datetime NULL,
  CONSTRAINT [PK_MemberPurchaseOrders] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[UserPunch] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [UserID] uniqueidentifier NOT NULL,
  [Out] datetime NULL,
  [Date] datetime NOT NULL DEFAULT GETDATE(),
  [InTime] datetime NOT NULL DEFAULT GETDATE(),
  [CompanyDivisionID] uniqueidentifier NULL,
  [CaseID] uniqueidentifier NULL,
  [Complete] bit NULL,
  [InvoiceID] uniqueidentifier NULL,
  [Note] nvarchar(max) NULL,
  [Payrate] money NULL,
  CONSTRAINT [PK_UserPunch] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[ProductDivisionInfoDocuments] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [ProductDivisionInfoID] uniqueidentifier NULL,
  [FileName] nvarchar(max) NULL,
  [Description] nvarchar(max) NULL,
  [DocumentID] uniqueidentifier NULL,
  [Show] bit NOT NULL DEFAULT 0,
  [CompanyDivisionID] uniqueidentifier NULL,
  [RegionID] int NOT NULL DEFAULT 0,
  CONSTRAINT [PK_ProductDivisionInfoDocuments] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[ProductDivisionInfoPackaging] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [ProductPackagingID] uniqueidentifier NOT NULL,
  [Name] nvarchar(max) NULL,
  [PackageID] nvarchar(max) NULL,
  [CustomField1] nvarchar(max) NULL,
  [CustomField2] nvarchar(max) NULL,
  [CustomField3] nvarchar(max) NULL,
  [CustomField4] nvarchar(max) NULL,
  [CustomField5] nvarchar(max) NULL,
  [CustomField6] nvarchar(max) NULL,
  [RegionID] int NOT NULL DEFAULT 0,
  CONSTRAINT [PK_ProductDivisionInfoPackaging] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[ProductDivisionInfoRelatedProducts] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [CompanyDivisionID] uniqueidentifier NULL,
  [Description] nvarchar(max) NULL,
  [ProductRelatedProductID] uniqueidentifier NULL,
  [RegionID] int NOT NULL DEFAULT 0,
  [Price] money NULL,
  CONSTRAINT [PK_ProductDivisionInfoRelatedProducts] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[MemberCustomData] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [CustomDataID] uniqueidentifier NOT NULL,
  [MemberID] uniqueidentifier NOT NULL,
  [Value] nvarchar(max) NULL,
  CONSTRAINT [PK_MemberCustomData] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[WarehouseStockCountDetails] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [WarehouseStockCountID] uniqueidentifier NOT NULL,
  [InventoryID] uniqueidentifier NOT NULL,
  [OriginalQuantity] float NOT NULL DEFAULT 0,
  [NewQuantity] float NULL,
  [UpdatedByID] uniqueidentifier NULL,
  [UpdatedOn] datetime NULL,
  [InventoryLocationID] uniqueidentifier NULL,
  CONSTRAINT [PK_WarehouseStockCountDetails] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[WarehouseStockCounts] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [WarehouseID] uniqueidentifier NOT NULL,
  [Started] datetime NOT NULL DEFAULT GETDATE(),
  [Completed] datetime NULL,
  [StartedByID] uniqueidentifier NOT NULL,
  [CompletedByID] uniqueidentifier NULL,
  [AccountingStyle] int NOT NULL DEFAULT 0,
  CONSTRAINT [PK_WarehouseStockCounts] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[ProjectDetails] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [ProjectID] uniqueidentifier NOT NULL,
  [ItemID] uniqueidentifier NOT NULL,
  [ParentID] uniqueidentifier NULL,
  [ItemType] tinyint NOT NULL DEFAULT 0,
  [Rank] int NOT NULL DEFAULT 0,
  [ItemDate] datetime NULL,
  CONSTRAINT [PK_ProjectDetails] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[ProjectMembers] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [MemberID] uniqueidentifier NOT NULL,
  [ProjectID] uniqueidentifier NOT NULL,
  [Type] tinyint NOT NULL DEFAULT 0,
  CONSTRAINT [PK_ProjectMembers] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[ProjectMemos] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [UserID] uniqueidentifier NOT NULL,
  [ProjectID] uniqueidentifier NOT NULL,
  [Date] datetime NOT NULL DEFAULT GETDATE(),
  [Message] nvarchar(max) NULL,
  [New] bit NOT NULL DEFAULT 0,
  [Internal] bit NOT NULL DEFAULT 0,
  CONSTRAINT [PK_ProjectMemos] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[ProjectProducts] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [Note] nvarchar(max) NULL,
  [ProductID] uniqueidentifier NULL,
  [ProjectID] uniqueidentifier NULL,
  [Units] float NOT NULL DEFAULT 0,
  CONSTRAINT [PK_ProjectProducts] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[Projects] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [UserID] uniqueidentifier NULL,
  [Name] nvarchar(max) NULL,
  [Description] nvarchar(max) NULL,
  [StartDate] datetime NULL,
  [EndDate] datetime NULL,
  [CompleteDate] datetime NULL,
  [Likelihood] int NULL,
  [Notes] nvarchar(max) NULL,
  [Profit] money NULL,
  [CategoryID] uniqueidentifier NULL,
  [Status] tinyint NOT NULL DEFAULT 0,
  [EstEndDate] datetime NULL,
  [LeadID] uniqueidentifier NULL,
  [PotentialCustomerID] uniqueidentifier NULL,
  [FileNo] nvarchar(max) NULL,
  [SecondaryCategoryID] uniqueidentifier NULL,
  CONSTRAINT [PK_Projects] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[ProjectUsers] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [ProjectID] uniqueidentifier NOT NULL,
  [UserID] uniqueidentifier NOT NULL,
  [Type] tinyint NOT NULL DEFAULT 0,
  [BillRate] money NOT NULL DEFAULT 0,
  [EstTime] float NULL,
  CONSTRAINT [PK_ProjectUsers] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[UserAvailability] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [UserStreamID] uniqueidentifier NOT NULL,
  [FromDate] datetime NOT NULL DEFAULT GETDATE(),
  [ToDate] datetime NULL,
  [PayRate] money NULL,
  [BillRate] money NULL,
  [Salary] money NULL,
  [Commission] tinyint NULL,
  [BillableIncrement] tinyint NOT NULL DEFAULT 0,
  [MileageReembursement] money NOT NULL DEFAULT 0,
  [ProductID] uniqueidentifier NULL,
  [FromSunday] int NULL,
  [ToSunday] int NULL,
  [LunchFromSunday] int NULL,
  [LunchToSunday] int NULL,
  [FromMonday] int NULL,
  [ToMonday] int NULL,
  [LunchFromMonday] int NULL,
  [LunchToMonday] int NULL,
  [FromTuesday] int NULL,
  [ToTuesday] int NULL,
  [LunchFromTuesday] int NULL,
  [LunchToTuesday] int NULL,
  [FromWednesday] int NULL,
  [ToWednesday] int NULL,
  [LunchFromWednesday] int NULL,
  [LunchToWednesday] int NULL,
  [FromThursday] int NULL,
  [ToThursday] int NULL,
  [LunchFromThursday] int NULL,
  [LunchToThursday] int NULL,
  [FromFriday] int NULL,
  [ToFriday] int NULL,
  [LunchFromFriday] int NULL,
  [LunchToFriday] int NULL,
  [FromSaturday] int NULL,
  [ToSaturday] int NULL,
  [LunchFromSaturday] int NULL,
  [LunchToSaturday] int NULL,
  [PayType] tinyint NULL,
  CONSTRAINT [PK_UserAvailability] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[CompanyDivisionWebSiteRedirects] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [CompanyDivisionWebSiteID] uniqueidentifier NOT NULL,
  [OriginalURL] nvarchar(max) NOT NULL DEFAULT '',
  [NewURL] nvarchar(max) NOT NULL DEFAULT '',
  CONSTRAINT [PK_CompanyDivisionWebSiteRedirects] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[UserEmailSettings] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [UserID] uniqueidentifier NOT NULL,
  [Name] nvarchar(max) NULL,
  [pop3Server] nvarchar(max) NULL,
  [smtpServer] nvarchar(max) NULL,
  [pop3Login] nvarchar(max) NULL,
  [pop3Password] nvarchar(max) NULL,
  [RequiresSMTPLogin] bit NOT NULL DEFAULT 0,
  [LeaveOnServer] bit NOT NULL DEFAULT 0,
  [isDefault] bit NOT NULL DEFAULT 0,
  [SMTPLogin] nvarchar(max) NULL,
  [SMTPPassword] nvarchar(max) NULL,
  [Active] bit NOT NULL DEFAULT 0,
  [SpamPrefix] nvarchar(max) NULL,
  [EmailAddress] nvarchar(max) NULL,
  [SecurePOP] bit NOT NULL DEFAULT 0,
  [Signature] nvarchar(max) NOT NULL DEFAULT '',
  [SecureSMTP] bit NOT NULL DEFAULT 0,
  [RemoveDeleted] bit NOT NULL DEFAULT 0,
  [RemoveAfter] bit NOT NULL DEFAULT 0,
  [SMTPPort] int NOT NULL DEFAULT 0,
  [Timeout] int NOT NULL DEFAULT 0,
  [POP3Port] int NOT NULL DEFAULT 0,
  [RemoveAfterDays] int NOT NULL DEFAULT 0,
  [AccountType] tinyint NOT NULL DEFAULT 0,
  [LastChecked] datetime NOT NULL DEFAULT GETDATE(),
  [LastUID] int NOT NULL DEFAULT 0,
  CONSTRAINT [PK_UserEmailSettings] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[TaskMembers] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [MemberID] uniqueidentifier NOT NULL,
  [TaskID] uniqueidentifier NOT NULL,
  [Type] tinyint NOT NULL DEFAULT 0,
  [Notify] bit NOT NULL DEFAULT 0,
  CONSTRAINT [PK_TaskMembers] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[TaskMemos] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [UserID] uniqueidentifier NOT NULL,
  [TaskID] uniqueidentifier NOT NULL,
  [Date] datetime NOT NULL DEFAULT GETDATE(),
  [Message] nvarchar(max) NOT NULL DEFAULT '',
  [New] bit NOT NULL DEFAULT 0,
  CONSTRAINT [PK_TaskMemos] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[Tasks] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [CategoryID] uniqueidentifier NULL,
  [Subject] nvarchar(max) NULL,
  [Priority] tinyint NOT NULL DEFAULT 0,
  [Status] tinyint NOT NULL DEFAULT 0,
  [PercentComplete] tinyint NOT NULL DEFAULT 0,
  [DueDate] datetime NULL,
  [StartDate] datetime NULL,
  [CompletedOn] datetime NULL,
  [Notes] nvarchar(max) NULL,
  [ProjectID] uniqueidentifier NULL,
  [EstCompleteDate] datetime NULL,
  [Script] nvarchar(max) NULL,
  CONSTRAINT [PK_Tasks] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[TaskUsers] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [TaskID] uniqueidentifier NOT NULL,
  [UserID] uniqueidentifier NOT NULL,
  [Type] tinyint NOT NULL DEFAULT 0,
  [isNew] bit NOT NULL DEFAULT 0,
  [LastViewedOn] datetime NULL,
  [EstTime] float NULL,
  CONSTRAINT [PK_TaskUsers] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[Reminders] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [UserID] uniqueidentifier NOT NULL,
  [ItemID] uniqueidentifier NOT NULL,
  [TableName] nvarchar(max) NULL,
  [Reminder] datetime NULL,
  CONSTRAINT [PK_Reminders] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[MemberOpertunities] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [ActualCloseDate] datetime NULL,
  [CategoryID] uniqueidentifier NULL,
  [ManagerID] uniqueidentifier NULL,
  [MemberID] uniqueidentifier NOT NULL,
  [OpenDate] datetime NOT NULL DEFAULT GETDATE(),
  [SalesRepID] uniqueidentifier NOT NULL,
  CONSTRAINT [PK_MemberOpertunities] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[MemberOpertunityPersonnel] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [MemberOpertunityID] uniqueidentifier NOT NULL,
  [MemberPersonnelID] uniqueidentifier NOT NULL,
  CONSTRAINT [PK_MemberOpertunityPersonnel] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[MemberOpertunityRevisionDetails] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [ManagerAmount] money NOT NULL DEFAULT 0,
  [ManagerNotes] nvarchar(max) NOT NULL DEFAULT '',
  [MemberOpertunityRevisionID] uniqueidentifier NOT NULL,
  [PackageID] uniqueidentifier NULL,
  [ProductID] uniqueidentifier NOT NULL,
  [SalesAmount] money NOT NULL DEFAULT 0,
  [SalesNotes] nvarchar(max) NOT NULL DEFAULT '',
  [Units] float NOT NULL DEFAULT 0,
  CONSTRAINT [PK_MemberOpertunityRevisionDetails] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[MemberOpertunityRevisions] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [ManagerCloseDate] datetime NULL,
  [ManagerTotal] money NOT NULL DEFAULT 0,
  [MemberOpertunityID] uniqueidentifier NOT NULL,
  [Name] nvarchar(max) NOT NULL DEFAULT '',
  [NextStep] nvarchar(max) NOT NULL DEFAULT '',
  [Ninety] money NULL,
  [Notes] nvarchar(max) NOT NULL DEFAULT '',
  [OpertunityStatusID] uniqueidentifier NULL,
  [RevisionDate] datetime NOT NULL DEFAULT GETDATE(),
  [SalesCloseDate] datetime NULL,
  [SalesRepTotal] money NOT NULL DEFAULT 0,
  [Sixty] money NULL,
  [Thirty] money NULL,
  CONSTRAINT [PK_MemberOpertunityRevisions] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[MemberTaxExemptions] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [MemberID] uniqueidentifier NOT NULL,
  [CompanyDivisionTaxID] uniqueidentifier NOT NULL,
  [Description] nvarchar(max) NULL,
  [ExemptionNumber] nvarchar(max) NULL,
  CONSTRAINT [PK_MemberTaxExemptions] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[MemberTaxNumbers] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [MemberID] uniqueidentifier NOT NULL,
  [CompanyDivisionTaxID] uniqueidentifier NULL,
  [ValidUntil] datetime NULL,
  [TaxNo] nvarchar(max) NULL,
  CONSTRAINT [PK_MemberTaxNumbers] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[InventoryTransferDetails] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [InventoryTransferID] uniqueidentifier NULL,
  [Units] float NOT NULL DEFAULT 0,
  [ProductID] uniqueidentifier NULL,
  [SerialNo] nvarchar(max) NULL,
  [StockValue] money NOT NULL DEFAULT 0,
  [PackageID] uniqueidentifier NULL,
  CONSTRAINT [PK_InventoryTransferDetails] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[InventoryTransfers] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [Date] datetime NOT NULL DEFAULT GETDATE(),
  [TotalValue] money NOT NULL DEFAULT 0,
  [SourceWarehouseID] uniqueidentifier NULL,
  [DestinationWarehouseID] uniqueidentifier NULL,
  [Sent] bit NOT NULL DEFAULT 0,
  [Received] bit NOT NULL DEFAULT 0,
  CONSTRAINT [PK_InventoryTransfers] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[Channels] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [CompanyDivisionID] uniqueidentifier NOT NULL,
  [Name] nvarchar(max) NOT NULL DEFAULT '',
  [ChannelType] nvarchar(max) NOT NULL DEFAULT '',
  [LastImportSalesOrders] datetime NULL,
  [LastUpdateSalesOrders] datetime NULL,
  [LastUpdateProducts] datetime NULL,
  [LastImportContacts] datetime NULL,
  [DefaultWarehouseID] uniqueidentifier NULL,
  [LastUpdateInventory] datetime NULL,
  [SyncInterval] int NULL,
  [DefaultOrderReferralContactID] uniqueidentifier NULL,
  CONSTRAINT [PK_Channels] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[ChannelSettings] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [ChannelID] uniqueidentifier NOT NULL,
  [Tag] nvarchar(max) NOT NULL DEFAULT '',
  [Value] nvarchar(max) NULL,
  CONSTRAINT [PK_ChannelSettings] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[ChannelShippingMap] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [ChannelID] uniqueidentifier NOT NULL,
  [Descriptor] nvarchar(max) NOT NULL DEFAULT '',
  [ShippingMethodID] uniqueidentifier NULL,
  [Class] nvarchar(max) NULL,
  CONSTRAINT [PK_ChannelShippingMap] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[ChannelPaymentMap] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [ChannelID] uniqueidentifier NOT NULL,
  [Name] nvarchar(max) NOT NULL DEFAULT '',
  [PaymentTypeID] uniqueidentifier NOT NULL,
  CONSTRAINT [PK_ChannelPaymentMap] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[ChannelLog] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [ChannelID] uniqueidentifier NOT NULL,
  [IncidentDate] datetime NOT NULL DEFAULT GETDATE(),
  [ItemID] uniqueidentifier NOT NULL,
  [ItemType] int NOT NULL DEFAULT 0,
  [Description] nvarchar(max) NULL,
  CONSTRAINT [PK_ChannelLog] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[ChannelProducts] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [ChannelID] uniqueidentifier NOT NULL,
  [ProductID] uniqueidentifier NOT NULL,
  [PackageID] uniqueidentifier NULL,
  [Price] money NULL,
  [ActivationDate] datetime NULL,
  [DeactivationDate] datetime NULL,
  CONSTRAINT [PK_ChannelProducts] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[ChannelProductSettings] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [ChannelProductID] uniqueidentifier NOT NULL,
  [SettingName] nvarchar(max) NOT NULL DEFAULT '',
  [Value] nvarchar(max) NULL,
  CONSTRAINT [PK_ChannelProductSettings] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[MemberNotes] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [Date] datetime NOT NULL DEFAULT GETDATE(),
  [MemberID] uniqueidentifier NOT NULL,
  [Message] nvarchar(max) NOT NULL DEFAULT '',
  [UserID] uniqueidentifier NULL,
  [Priority] tinyint NOT NULL DEFAULT 0,
  CONSTRAINT [PK_MemberNotes] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[InvoiceCoupons] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [InvoiceID] uniqueidentifier NOT NULL,
  [CouponID] uniqueidentifier NOT NULL,
  [AppliedOn] datetime NOT NULL DEFAULT GETDATE(),
  CONSTRAINT [PK_InvoiceCoupons] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[MemberOrderCoupons] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [MemberOrderID] uniqueidentifier NOT NULL,
  [CouponID] uniqueidentifier NOT NULL,
  [AppliedOn] datetime NOT NULL DEFAULT GETDATE(),
  CONSTRAINT [PK_MemberOrderCoupons] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[MemberQuoteCoupons] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [MemberQuoteID] uniqueidentifier NOT NULL,
  [CouponID] uniqueidentifier NOT NULL,
  [AppliedOn] datetime NOT NULL DEFAULT GETDATE(),
  CONSTRAINT [PK_MemberQuoteCoupons] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[Sources] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [Name] nvarchar(max) NULL,
  CONSTRAINT [PK_Sources] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[ChannelTaxMap] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [CompanyDivisionTaxID] uniqueidentifier NOT NULL,
  [ChannelID] uniqueidentifier NOT NULL,
  [Descriptor] nvarchar(max) NULL,
  CONSTRAINT [PK_ChannelTaxMap] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[PaymentServices] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [CompanyDivisionID] uniqueidentifier NULL,
  [ServiceName] nvarchar(max) NOT NULL DEFAULT '',
  [ServiceObjectType] nvarchar(max) NOT NULL DEFAULT '',
  [Currency] nvarchar(max) NULL,
  CONSTRAINT [PK_PaymentServices] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[PaymentServiceSettings] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [DataType] smallint NOT NULL DEFAULT 0,
  [FriendlyName] nvarchar(max) NOT NULL DEFAULT '',
  [Name] nvarchar(max) NOT NULL DEFAULT '',
  [PaymentServiceID] uniqueidentifier NOT NULL,
  [UserEditable] bit NOT NULL DEFAULT 0,
  [Value] nvarchar(max) NOT NULL DEFAULT '',
  CONSTRAINT [PK_PaymentServiceSettings] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[MemberProductsCustomData] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [MemberProductID] uniqueidentifier NULL,
  [CustomDataID] uniqueidentifier NULL,
  [Value] nvarchar(max) NULL,
  CONSTRAINT [PK_MemberProductsCustomData] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[POSTables] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [Name] nvarchar(max) NOT NULL DEFAULT '',
  [WarehouseID] uniqueidentifier NOT NULL,
  CONSTRAINT [PK_POSTables] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[POSTableSeats] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [Name] nvarchar(max) NOT NULL DEFAULT '',
  [TableID] uniqueidentifier NOT NULL,
  CONSTRAINT [PK_POSTableSeats] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[ShippingMethodBillingTables] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [ShipmentMethodID] uniqueidentifier NOT NULL,
  [EndUserCost] money NOT NULL DEFAULT 0,
  [WeightBottom] real NOT NULL DEFAULT 0,
  [WeightTop] real NOT NULL DEFAULT 0,
  [Cost] money NOT NULL DEFAULT 0,
  [Location] tinyint NOT NULL DEFAULT 0,
  [Name] nvarchar(max) NULL,
  CONSTRAINT [PK_ShippingMethodBillingTables] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[AddressType] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [Type] nvarchar(max) NULL,
  [Description] nvarchar(max) NOT NULL DEFAULT '',
  CONSTRAINT [PK_AddressType] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[Territories] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [Name] nvarchar(max) NULL,
  [Description] nvarchar(max) NOT NULL DEFAULT '',
  [UserID] uniqueidentifier NULL,
  [AssistantID] uniqueidentifier NULL,
  [ManagerID] uniqueidentifier NULL,
  CONSTRAINT [PK_Territories] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[MemberContactUserInfo] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [LastViewedOn] datetime NULL,
  [MemberContactID] uniqueidentifier NULL,
  [UserID] uniqueidentifier NULL,
  CONSTRAINT [PK_MemberContactUserInfo] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[EnquiryMethods] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [Name] nvarchar(max) NULL,
  [Description] nvarchar(max) NULL,
  CONSTRAINT [PK_EnquiryMethods] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[MemberPersonRoles] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [Note] nvarchar(max) NULL,
  [MemberPersonID] uniqueidentifier NOT NULL,
  [RoleID] uniqueidentifier NOT NULL,
  CONSTRAINT [PK_MemberPersonRoles] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[MemberPersonProductsOnLoan] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [MemberPersonID] uniqueidentifier NOT NULL,
  [UserProductOnLoanID] uniqueidentifier NOT NULL,
  [LoanedOn] datetime NOT NULL DEFAULT GETDATE(),
  [Returned] datetime NULL,
  [Notes] nvarchar(max) NULL,
  [DueDate] datetime NULL,
  [LoanedCondition] nvarchar(max) NULL,
  [LoanedShippingMethodID] uniqueidentifier NULL,
  [LoanedShippingNo] nvarchar(max) NULL,
  [ReferenceNo] nvarchar(max) NULL,
  [ReturnedCondition] nvarchar(max) NULL,
  [ReturnedShippingMethodID] uniqueidentifier NULL,
  [ReturnedShippingNo] nvarchar(max) NULL,
  CONSTRAINT [PK_MemberPersonProductsOnLoan] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[UserProductsOnLoan] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [ProductID] uniqueidentifier NOT NULL,
  [UserID] uniqueidentifier NOT NULL,
  [LoanedOn] datetime NOT NULL DEFAULT GETDATE(),
  [ReturnedOn] datetime NULL,
  [SerialNumber] nvarchar(max) NULL,
  [Notes] nvarchar(max) NULL,
  [DueDate] datetime NULL,
  [LoanedCondition] nvarchar(max) NULL,
  [LoanedShippingMethodID] uniqueidentifier NULL,
  [LoanedShippingNo] nvarchar(max) NULL,
  [ReferenceNo] nvarchar(max) NULL,
  [ReturnedCondition] nvarchar(max) NULL,
  [ReturnedShippingMethodID] uniqueidentifier NULL,
  [ReturnedShippingNo] nvarchar(max) NULL,
  CONSTRAINT [PK_UserProductsOnLoan] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[MemberPersonCustomData] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [CustomDataID] uniqueidentifier NOT NULL,
  [MemberPersonID] uniqueidentifier NOT NULL,
  [Value] nvarchar(max) NULL,
  CONSTRAINT [PK_MemberPersonCustomData] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[UserTimeProjections] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [Hours] float NOT NULL DEFAULT 0,
  [ProjectID] uniqueidentifier NOT NULL,
  [UserID] uniqueidentifier NOT NULL,
  [WeekDate] datetime NOT NULL DEFAULT GETDATE(),
  CONSTRAINT [PK_UserTimeProjections] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[ChannelPricingMap] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [ChannelID] uniqueidentifier NOT NULL,
  [SubSetType] int NOT NULL DEFAULT 0,
  [SubSetID] uniqueidentifier NULL,
  [PriceFrom] money NULL,
  [PriceTo] money NULL,
  [TextFilter] nvarchar(max) NULL,
  [AdjType] int NOT NULL DEFAULT 0,
  [Amount] money NULL,
  [Percentage] real NULL,
  CONSTRAINT [PK_ChannelPricingMap] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[UserEmailSettingImages] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [ContentID] nvarchar(max) NULL,
  [FileName] nvarchar(max) NULL,
  [Image] varbinary(max) NULL,
  [UserEmailSettingsID] uniqueidentifier NULL,
  CONSTRAINT [PK_UserEmailSettingImages] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[UserPersonnelFiles] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [Date] datetime NOT NULL DEFAULT GETDATE(),
  [ByID] uniqueidentifier NOT NULL,
  [UserID] uniqueidentifier NOT NULL,
  [Note] nvarchar(max) NOT NULL DEFAULT '',
  [CategoryID] uniqueidentifier NULL,
  CONSTRAINT [PK_UserPersonnelFiles] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[UserPhoto] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [UserID] uniqueidentifier NOT NULL,
  [Photo] varbinary(max) NULL,
  CONSTRAINT [PK_UserPhoto] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[CompanyDivisionDepartments] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [CompanyDivisionID] uniqueidentifier NULL,
  [AccountSuffix] nvarchar(max) NULL,
  [Name] nvarchar(max) NULL,
  [UserID] uniqueidentifier NULL,
  CONSTRAINT [PK_CompanyDivisionDepartments] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[PlacesOfStudy] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [Description] nvarchar(max) NULL,
  [Name] nvarchar(max) NOT NULL DEFAULT '',
  CONSTRAINT [PK_PlacesOfStudy] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[UserWarehouses] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [UserID] uniqueidentifier NOT NULL,
  [WarehouseID] uniqueidentifier NOT NULL,
  CONSTRAINT [PK_UserWarehouses] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[ShippingCustomPackaging] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [CompanyDivisionID] uniqueidentifier NOT NULL,
  [Height] real NOT NULL DEFAULT 0,
  [Length] real NOT NULL DEFAULT 0,
  [Machinable] bit NOT NULL DEFAULT 0,
  [Title] nvarchar(max) NOT NULL DEFAULT '',
  [Width] real NOT NULL DEFAULT 0,
  CONSTRAINT [PK_ShippingCustomPackaging] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[ShipmentPackageContents] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [ShipmentPackageID] uniqueidentifier NOT NULL,
  [ShipmentManifestID] uniqueidentifier NOT NULL,
  [Units] real NOT NULL DEFAULT 0,
  CONSTRAINT [PK_ShipmentPackageContents] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[ShipmentPackages] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [ShipmentID] uniqueidentifier NOT NULL,
  [ShippingCustomPackagingID] uniqueidentifier NULL,
  [Length] real NOT NULL DEFAULT 0,
  [Width] real NOT NULL DEFAULT 0,
  [Height] real NOT NULL DEFAULT 0,
  [Weight] real NOT NULL DEFAULT 0,
  [Machinable] bit NOT NULL DEFAULT 0,
  [Oversize] bit NOT NULL DEFAULT 0,
  [ReferenceNumber] nvarchar(max) NULL,
  CONSTRAINT [PK_ShipmentPackages] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[Attributes] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [Name] nvarchar(max) NULL,
  [DataType] tinyint NOT NULL DEFAULT 0,
  [Description] nvarchar(max) NULL,
  [CategoryID] uniqueidentifier NULL,
  CONSTRAINT [PK_Attributes] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[AttributeValues] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [AttributeID] uniqueidentifier NOT NULL,
  [Value] nvarchar(max) NULL,
  CONSTRAINT [PK_AttributeValues] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[UserAttributes] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [AttributeID] uniqueidentifier NOT NULL,
  [UserID] uniqueidentifier NOT NULL,
  [Value] nvarchar(max) NULL,
  CONSTRAINT [PK_UserAttributes] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[UserMemberPersonRelations] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [ChildNumber] int NULL,
  [MemberPersonID] uniqueidentifier NOT NULL,
  [RelationTypeID] uniqueidentifier NOT NULL,
  [UserID] uniqueidentifier NOT NULL,
  CONSTRAINT [PK_UserMemberPersonRelations] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[UserQualifications] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [CategoryID] uniqueidentifier NOT NULL,
  [Country] nvarchar(max) NULL,
  [Grade] nvarchar(max) NULL,
  [GraduationYear] int NULL,
  [Notes] nvarchar(max) NULL,
  [ProgramID] uniqueidentifier NOT NULL,
  [SecondaryProgramID] uniqueidentifier NULL,
  [StudyPlaceID] uniqueidentifier NULL,
  [UserID] uniqueidentifier NOT NULL,
  CONSTRAINT [PK_UserQualifications] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[UserPasswords] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [Password] nvarchar(max) NOT NULL DEFAULT '',
  [UserID] uniqueidentifier NULL,
  [Description] nvarchar(max) NOT NULL DEFAULT '',
  [Login] nvarchar(max) NULL,
  [Name] nvarchar(max) NULL,
  CONSTRAINT [PK_UserPasswords] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[CompanyDivisionWebSitePaymentTypeOverrides] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [CompanyDivisionWebsiteID] uniqueidentifier NOT NULL,
  [CustomCtrlArgs] nvarchar(max) NULL,
  [DisplayName] nvarchar(max) NOT NULL DEFAULT '',
  [PaymentTypeID] uniqueidentifier NOT NULL,
  [WebCtrlSrc] nvarchar(max) NULL,
  [WebsiteDisplayRank] int NOT NULL DEFAULT 0,
  [WebsiteEnabled] bit NOT NULL DEFAULT 0,
  CONSTRAINT [PK_CompanyDivisionWebSitePaymentTypeOverrides] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[ProjectTemplateDetails] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [ParentID] uniqueidentifier NULL,
  [ProjectTemplateID] uniqueidentifier NULL,
  [Rank] int NOT NULL DEFAULT 0,
  [TemplateItemID] uniqueidentifier NULL,
  CONSTRAINT [PK_ProjectTemplateDetails] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[ProjectTemplateMemberPersons] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [MemberPersonID] uniqueidentifier NULL,
  [ProjectTemplateID] uniqueidentifier NULL,
  [Type] tinyint NOT NULL DEFAULT 0,
  CONSTRAINT [PK_ProjectTemplateMemberPersons] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[ProjectTemplateProducts] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [Note] nvarchar(max) NULL,
  [ProductID] uniqueidentifier NULL,
  [ProjectTemplateID] uniqueidentifier NULL,
  CONSTRAINT [PK_ProjectTemplateProducts] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[ProjectTemplates] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [CategoryID] uniqueidentifier NULL,
  [Description] nvarchar(max) NULL,
  [Name] nvarchar(max) NULL,
  [Subject] nvarchar(max) NULL,
  CONSTRAINT [PK_ProjectTemplates] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[ProjectTemplateUsers] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [ProjectTemplateID] uniqueidentifier NULL,
  [Type] tinyint NOT NULL DEFAULT 0,
  [UserID] uniqueidentifier NULL,
  CONSTRAINT [PK_ProjectTemplateUsers] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[EventMemberPersons] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [MemberPersonID] uniqueidentifier NULL,
  [TimeFrom] int NOT NULL DEFAULT 0,
  [EventID] uniqueidentifier NULL,
  [TimeTo] int NOT NULL DEFAULT 0,
  [Role] tinyint NOT NULL DEFAULT 0,
  CONSTRAINT [PK_EventMemberPersons] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[Events] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [Priority] tinyint NULL,
  [Prompt] bit NOT NULL DEFAULT 0,
  [Direction] tinyint NULL,
  [Duration] int NULL,
  [StatusID] uniqueidentifier NULL,
  [Subject] nvarchar(max) NULL,
  [IncludeOriginalAttendees] bit NOT NULL DEFAULT 0,
  [Location] nvarchar(max) NULL,
  [Type] tinyint NOT NULL DEFAULT 0,
  [CategoryID] uniqueidentifier NULL,
  [Confirmed] bit NULL,
  [Notes] nvarchar(max) NOT NULL DEFAULT '',
  [ContactedBy] tinyint NOT NULL DEFAULT 0,
  [ReminderTime] int NULL,
  [ItemID] uniqueidentifier NULL,
  [Script] nvarchar(max) NOT NULL DEFAULT '',
  [DueDate] int NULL,
  [EstCompleteDate] int NULL,
  [ReminderDate] int NULL,
  [StartDate] int NULL,
  [EndDate] int NULL,
  [AddContactManager] bit NOT NULL DEFAULT 0,
  [Complete] bit NOT NULL DEFAULT 0,
  [AddBDCRep] bit NOT NULL DEFAULT 0,
  [TimeFrom] int NULL,
  [TimeTo] int NULL,
  CONSTRAINT [PK_Events] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[EventUsers] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [Type] tinyint NOT NULL DEFAULT 0,
  [EventID] uniqueidentifier NULL,
  [UserID] uniqueidentifier NULL,
  CONSTRAINT [PK_EventUsers] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[EventUserStreams] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [EventID] uniqueidentifier NULL,
  [UserStreamID] uniqueidentifier NOT NULL,
  [TimeFrom] int NOT NULL DEFAULT 0,
  [TimeTo] int NOT NULL DEFAULT 0,
  [Role] tinyint NOT NULL DEFAULT 0,
  CONSTRAINT [PK_EventUserStreams] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[BudgetItems] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [EnteredByID] uniqueidentifier NULL,
  [CategoryID] uniqueidentifier NULL,
  [AuthorizationID] uniqueidentifier NULL,
  [ItemID] uniqueidentifier NULL,
  [Description] nvarchar(max) NULL,
  [Authorized] bit NOT NULL DEFAULT 0,
  [Cost] money NOT NULL DEFAULT 0,
  [EnteredOn] datetime NOT NULL DEFAULT GETDATE(),
  [Priority] tinyint NOT NULL DEFAULT 0,
  [Hours] float NOT NULL DEFAULT 0,
  [Company] nvarchar(max) NULL,
  CONSTRAINT [PK_BudgetItems] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[Expenses] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [Cost] money NOT NULL DEFAULT 0,
  [PreviouslyAuthorized] bit NOT NULL DEFAULT 0,
  [EnteredByID] uniqueidentifier NOT NULL,
  [ItemID] uniqueidentifier NULL,
  [ReferenceID] uniqueidentifier NULL,
  [PaymentTypeID] uniqueidentifier NULL,
  [Description] nvarchar(max) NULL,
  [ReemburseToID] uniqueidentifier NULL,
  [ReferenceType] tinyint NOT NULL DEFAULT 0,
  [PersonallyPaid] bit NOT NULL DEFAULT 0,
  [EnteredOn] datetime NOT NULL DEFAULT GETDATE(),
  [FinalAuthorizationID] uniqueidentifier NULL,
  [Hours] float NOT NULL DEFAULT 0,
  [PercentTax] float NOT NULL DEFAULT 0,
  [NonreimbursableAmount] money NOT NULL DEFAULT 0,
  [NonreimbursableReason] nvarchar(max) NOT NULL DEFAULT '',
  [CategoryID] uniqueidentifier NULL,
  [Company] nvarchar(max) NULL,
  [Notes] nvarchar(max) NOT NULL DEFAULT '',
  [CompanyDivisionAccountID] uniqueidentifier NULL,
  [UserExpenseReportID] uniqueidentifier NULL,
  [Date] datetime NOT NULL DEFAULT GETDATE(),
  CONSTRAINT [PK_Expenses] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[CompanyDivisionAccountingPeriods] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [CompanyDivisionID] uniqueidentifier NOT NULL,
  [PeriodEnding] datetime NOT NULL DEFAULT GETDATE(),
  [Status] tinyint NOT NULL DEFAULT 0,
  CONSTRAINT [PK_CompanyDivisionAccountingPeriods] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[MemberARTransactionTemplateDetails] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [MemberARTransactionTemplateID] uniqueidentifier NOT NULL,
  [ProductID] uniqueidentifier NOT NULL,
  [ProductUOMID] uniqueidentifier NULL,
  [WarehouseID] uniqueidentifier NULL,
  [Units] float NOT NULL DEFAULT 0,
  [Cost] money NULL,
  [Discount] money NULL,
  [CustomerModelNo] nvarchar(max) NULL,
  [Note] nvarchar(max) NULL,
  [DropShip] bit NULL,
  [ParentDetailID] uniqueidentifier NULL,
  [PackageID] uniqueidentifier NULL,
  CONSTRAINT [PK_MemberARTransactionTemplateDetails] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[MemberARTransactionTemplates] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [MemberID] uniqueidentifier NOT NULL,
  [TemplateType] tinyint NOT NULL DEFAULT 0,
  [CreationDate] datetime NOT NULL DEFAULT GETDATE(),
  [StartDate] datetime NOT NULL DEFAULT GETDATE(),
  [EndDate] datetime NULL,
  [Cycle] int NOT NULL DEFAULT 0,
  [CompanyDivisionID] uniqueidentifier NOT NULL,
  [Note] nvarchar(max) NOT NULL DEFAULT '',
  [SubTotal] money NOT NULL DEFAULT 0,
  [Rounding] money NOT NULL DEFAULT 0,
  [ShippingCost] money NULL,
  [ExchangeRate] real NOT NULL DEFAULT 0,
  [Currency] nvarchar(max) NULL,
  [BillToAddress] nvarchar(max) NOT NULL DEFAULT '',
  [ShipToAddress] nvarchar(max) NULL,
  [ShipToAttention] nvarchar(max) NOT NULL DEFAULT '',
  [ShipToIdentifier] nvarchar(max) NOT NULL DEFAULT '',
  [ShipToResidential] bit NOT NULL DEFAULT 0,
  [ShipToRequireSignature] bit NOT NULL DEFAULT 0,
  [ShipToPhoneNo] nvarchar(max) NOT NULL DEFAULT '',
  [PO] nvarchar(max) NULL,
  [WarehouseID] uniqueidentifier NULL,
  [MemberPersonID] uniqueidentifier NULL,
  [FreightTermID] uniqueidentifier NULL,
  [PaymentTermID] uniqueidentifier NULL,
  [ThirdPartyBilling] bit NOT NULL DEFAULT 0,
  [ThirdPartyBillingAccountNo] nvarchar(max) NULL,
  [ThirdPartyBillingAddress] nvarchar(max) NULL,
  [FulFillmentDirections] tinyint NOT NULL DEFAULT 0,
  [ShippingMethodID] uniqueidentifier NULL,
  [MemberPaymentProfileID] uniqueidentifier NULL,
  [PaymentTypeID] uniqueidentifier NULL,
  [PaymentNote] nvarchar(max) NOT NULL DEFAULT '',
  [SendMethod] tinyint NOT NULL DEFAULT 0,
  [SendEmailAddress] nvarchar(max) NULL,
  [RequireSignature] bit NOT NULL DEFAULT 0,
  CONSTRAINT [PK_MemberARTransactionTemplates] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[CompanyDivisionWebSiteLogs] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [CompanyDivisionWebsiteID] uniqueidentifier NOT NULL,
  [MemberPersonID] uniqueidentifier NULL,
  [IPAddress] varbinary(max) NULL,
  [SessionID] nvarchar(max) NULL,
  [HostName] nvarchar(max) NULL,
  [Referrer] nvarchar(max) NULL,
  [SearchString] nvarchar(max) NULL,
  [LogType] int NOT NULL DEFAULT 0,
  [ErrorNumber] int NULL,
  [Note] nvarchar(max) NULL,
  [ItemID] uniqueidentifier NULL,
  [PaidSearch] bit NOT NULL DEFAULT 0,
  [AdGroup] nvarchar(max) NULL,
  [AdPosition] int NULL,
  [MatchType] tinyint NULL,
  [Network] nvarchar(max) NULL,
  CONSTRAINT [PK_CompanyDivisionWebSiteLogs] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[MemberPaymentProfiles] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [PaymentServiceID] uniqueidentifier NOT NULL,
  [MemberID] uniqueidentifier NOT NULL,
  [MemberPersonID] uniqueidentifier NULL,
  [Description] nvarchar(max) NOT NULL DEFAULT '',
  [MapType] tinyint NOT NULL DEFAULT 0,
  [Custom1] nvarchar(max) NULL,
  [Custom2] nvarchar(max) NULL,
  [Storage1] nvarchar(max) NULL,
  [ExpiresOn] datetime NULL,
  CONSTRAINT [PK_MemberPaymentProfiles] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[RecurringInvoiceRunDetails] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [RecurringInvoiceRunID] uniqueidentifier NOT NULL,
  [InvoiceID] uniqueidentifier NOT NULL,
  [MemberARTransactionTemplateID] uniqueidentifier NOT NULL,
  CONSTRAINT [PK_RecurringInvoiceRunDetails] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[RecurringInvoiceRuns] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [RunDate] datetime NOT NULL DEFAULT GETDATE(),
  [AsOf] datetime NOT NULL DEFAULT GETDATE(),
  [RunByID] uniqueidentifier NOT NULL,
  [InvoiceDate] datetime NOT NULL DEFAULT GETDATE(),
  [Notes] nvarchar(max) NULL,
  CONSTRAINT [PK_RecurringInvoiceRuns] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[CustomReports] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [UserID] uniqueidentifier NULL,
  [Name] nvarchar(max) NULL,
  [Private] bit NOT NULL DEFAULT 0,
  [Report] varbinary(max) NULL,
  [SelectedTemplate] nvarchar(max) NULL,
  [SQLQuery] nvarchar(max) NOT NULL DEFAULT '',
  [Filter] nvarchar(max) NOT NULL DEFAULT '',
  [OrderBy] nvarchar(max) NOT NULL DEFAULT '',
  [Override] bit NOT NULL DEFAULT 0,
  [CompanyDivisionID] uniqueidentifier NULL,
  [Description] nvarchar(max) NULL,
  CONSTRAINT [PK_CustomReports] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[ChannelShippingMapAlternates] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [ChannelShippingMapID] uniqueidentifier NOT NULL,
  [Descriptor] nvarchar(max) NOT NULL DEFAULT '',
  [Class] nvarchar(max) NULL,
  CONSTRAINT [PK_ChannelShippingMapAlternates] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[AffiliateMatrix] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [CompanyDivisionID] uniqueidentifier NULL,
  [Fee] money NULL,
  [LevelName] nvarchar(max) NOT NULL DEFAULT '',
  [MaxParticipants] int NOT NULL DEFAULT 0,
  [Percentage] float NULL,
  [ReferralLevel] int NULL,
  CONSTRAINT [PK_AffiliateMatrix] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[AffiliateMatrixProducts] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [AffiliateMatrixID] uniqueidentifier NOT NULL,
  [ProductID] uniqueidentifier NOT NULL,
  [Fee] money NULL,
  [Percentage] float NULL,
  CONSTRAINT [PK_AffiliateMatrixProducts] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[ProductPackaging] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [Name] nvarchar(max) NULL,
  [PackageID] nvarchar(max) NULL,
  [ProductID] uniqueidentifier NOT NULL,
  [NoOfProducts] int NOT NULL DEFAULT 0,
  [Cost] money NOT NULL DEFAULT 0,
  [NoOfProductsMax] int NOT NULL DEFAULT 0,
  [ParentPackageID] uniqueidentifier NULL,
  [ModelGroup] nvarchar(max) NOT NULL DEFAULT '',
  [CustomField1] nvarchar(max) NULL,
  [CustomField2] nvarchar(max) NULL,
  [CustomField3] nvarchar(max) NULL,
  [CustomField4] nvarchar(max) NULL,
  [CustomField5] nvarchar(max) NULL,
  [URL] nvarchar(max) NULL,
  [CustomField6] nvarchar(max) NULL,
  [Rank] int NOT NULL DEFAULT 0,
  [DiscontinuationDate] datetime NULL,
  [AvailableDate] datetime NULL,
  [Weight] float NULL,
  [Height] float NULL,
  [Length] float NULL,
  [Width] float NULL,
  CONSTRAINT [PK_ProductPackaging] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[MemberAssignedStaff] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [MemberID] uniqueidentifier NOT NULL,
  [UserID] uniqueidentifier NOT NULL,
  [Note] nvarchar(max) NULL,
  CONSTRAINT [PK_MemberAssignedStaff] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[TaskCheckList] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [TaskID] uniqueidentifier NOT NULL,
  [Subject] nvarchar(max) NOT NULL DEFAULT '',
  [EnteredByID] uniqueidentifier NOT NULL,
  [EnteredOn] datetime NOT NULL DEFAULT GETDATE(),
  [CompletedByID] uniqueidentifier NULL,
  [CompletedOn] datetime NULL,
  CONSTRAINT [PK_TaskCheckList] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[RecurringOrderRunDetails] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [RecurringOrderRunID] uniqueidentifier NOT NULL,
  [MemberOrderID] uniqueidentifier NOT NULL,
  [MemberARTransactionTemplateID] uniqueidentifier NOT NULL,
  CONSTRAINT [PK_RecurringOrderRunDetails] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[RecurringOrderRuns] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [RunDate] datetime NOT NULL DEFAULT GETDATE(),
  [AsOf] datetime NOT NULL DEFAULT GETDATE(),
  [RunByID] uniqueidentifier NOT NULL,
  [OrderDate] datetime NOT NULL DEFAULT GETDATE(),
  [Notes] nvarchar(max) NULL,
  CONSTRAINT [PK_RecurringOrderRuns] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[TerritoryPostalCodes] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [TerritoryID] uniqueidentifier NOT NULL,
  [Country] nvarchar(max) NOT NULL DEFAULT '',
  [PostalCode] nvarchar(max) NOT NULL DEFAULT '',
  CONSTRAINT [PK_TerritoryPostalCodes] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[ShipmentManifestInventoryLocations] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [ShipmentManifestID] uniqueidentifier NOT NULL,
  [InventoryLocationID] uniqueidentifier NOT NULL,
  [Quantity] float NOT NULL DEFAULT 0,
  CONSTRAINT [PK_ShipmentManifestInventoryLocations] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[RecurringInvoiceRunLogs] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [RecurringInvoiceRunID] uniqueidentifier NOT NULL,
  [ItemID] uniqueidentifier NOT NULL,
  [LogType] int NOT NULL DEFAULT 0,
  [Description] nvarchar(max) NULL,
  CONSTRAINT [PK_RecurringInvoiceRunLogs] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[RecurringOrderRunLogs] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [RecurringOrderRunID] uniqueidentifier NOT NULL,
  [ItemID] uniqueidentifier NOT NULL,
  [LogType] int NOT NULL DEFAULT 0,
  [Description] nvarchar(max) NULL,
  CONSTRAINT [PK_RecurringOrderRunLogs] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[CompanyDivisionImportExportMappings] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [CompanyDivisionID] uniqueidentifier NOT NULL,
  [ImportExportName] nvarchar(max) NOT NULL DEFAULT '',
  [MapName] nvarchar(max) NOT NULL DEFAULT '',
  [Map] nvarchar(max) NOT NULL DEFAULT '',
  CONSTRAINT [PK_CompanyDivisionImportExportMappings] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[PaymentTerms] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [Name] nvarchar(max) NULL,
  [Description] nvarchar(max) NULL,
  [NoDays] int NOT NULL DEFAULT 0,
  [DueDate] datetime NULL,
  [DiscountDays] int NOT NULL DEFAULT 0,
  [DiscountPercent] real NOT NULL DEFAULT 0,
  [GraceDays] int NOT NULL DEFAULT 0,
  [DiscountType] int NOT NULL DEFAULT 0,
  [ApplyTo] int NOT NULL DEFAULT 0,
  CONSTRAINT [PK_PaymentTerms] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[DocumentLocalAccess] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [DocumentID] uniqueidentifier NOT NULL,
  [UserTypeID] uniqueidentifier NOT NULL,
  CONSTRAINT [PK_DocumentLocalAccess] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[PressReleaseTemplates] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [Name] nvarchar(max) NULL,
  [Template] nvarchar(max) NOT NULL DEFAULT '',
  CONSTRAINT [PK_PressReleaseTemplates] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[LocationData] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Code] nvarchar(max) NULL,
  [CodeType] nvarchar(max) NULL,
  [City] nvarchar(max) NULL,
  [CityType] nvarchar(max) NULL,
  [State] nvarchar(max) NULL,
  [StateCode] nvarchar(max) NULL,
  [AreaCode] nvarchar(max) NULL,
  [Latitude] money NULL,
  [Longitude] money NULL,
  [Country] nvarchar(max) NULL,
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  CONSTRAINT [PK_LocationData] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[Email] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [UserID] uniqueidentifier NULL,
  [FolderID] uniqueidentifier NOT NULL,
  [LocationType] tinyint NOT NULL DEFAULT 0,
  [ServerID] nvarchar(max) NULL,
  [Message] nvarchar(max) NOT NULL DEFAULT '',
  [Date] datetime NOT NULL DEFAULT GETDATE(),
  [DueDate] datetime NULL,
  [Importance] tinyint NOT NULL DEFAULT 0,
  [Subject] nvarchar(max) NULL,
  [MessageType] smallint NULL,
  [New] bit NOT NULL DEFAULT 0,
  [Flag] tinyint NULL,
  [Attachments] bit NOT NULL DEFAULT 0,
  [Status] tinyint NOT NULL DEFAULT 0,
  [FromAddress] nvarchar(max) NULL,
  [Personal] bit NOT NULL DEFAULT 0,
  [RepliedOn] datetime NULL,
  [FromName] nvarchar(max) NULL,
  [ReceiptType] tinyint NOT NULL DEFAULT 0,
  [ResponseType] tinyint NOT NULL DEFAULT 0,
  [ReadReceiptAddress] nvarchar(max) NULL,
  [DeleteOriginal] bit NOT NULL DEFAULT 0,
  [ForwardedOn] datetime NULL,
  [NoSendLog] bit NOT NULL DEFAULT 0,
  [UserEmailSettingsID] uniqueidentifier NULL,
  [DeletedOn] datetime NULL,
  [MovedOn] datetime NULL,
  [RestoredOn] datetime NULL,
  [ViewedOn] datetime NULL,
  [Keywords] nvarchar(max) NULL,
  CONSTRAINT [PK_Email] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[EmailAddresses] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [Address] nvarchar(max) NOT NULL DEFAULT '',
  [EmailID] uniqueidentifier NOT NULL,
  [Name] nvarchar(max) NOT NULL DEFAULT '',
  [Type] tinyint NOT NULL DEFAULT 0,
  CONSTRAINT [PK_EmailAddresses] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[EmailAttachments] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [EmailID] uniqueidentifier NOT NULL,
  [FileName] nvarchar(max) NULL,
  [HTMLAttachment] bit NOT NULL DEFAULT 0,
  [ContentID] nvarchar(max) NULL,
  [Attachment] varbinary(max) NULL,
  CONSTRAINT [PK_EmailAttachments] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[ProductAssemblies] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [AssemblyPackageID] uniqueidentifier NULL,
  [AssemblyProductID] uniqueidentifier NOT NULL,
  [Note] nvarchar(max) NOT NULL DEFAULT '',
  [PackageID] uniqueidentifier NULL,
  [ProductID] uniqueidentifier NOT NULL,
  [Units] float NOT NULL DEFAULT 0,
  CONSTRAINT [PK_ProductAssemblies] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[History] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [UserID] uniqueidentifier NULL,
  [Description] nvarchar(max) NOT NULL DEFAULT '',
  [ItemID] uniqueidentifier NOT NULL,
  [Reason] nvarchar(max) NULL,
  [WorkstationID] uniqueidentifier NULL,
  [ReasonID] uniqueidentifier NULL,
  CONSTRAINT [PK_History] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[ProductSupplierDiscountSchedules] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [Cost] money NOT NULL DEFAULT 0,
  [FromUnits] int NOT NULL DEFAULT 0,
  [ProductSupplierID] uniqueidentifier NOT NULL,
  [ToUnits] int NOT NULL DEFAULT 0,
  CONSTRAINT [PK_ProductSupplierDiscountSchedules] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[TaxServices] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [CompanyDivisionID] uniqueidentifier NOT NULL,
  [ServiceName] nvarchar(max) NOT NULL DEFAULT '',
  [ServiceObjectType] nvarchar(max) NOT NULL DEFAULT '',
  CONSTRAINT [PK_TaxServices] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[TaxServiceSettings] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [DataType] smallint NOT NULL DEFAULT 0,
  [FriendlyName] nvarchar(max) NOT NULL DEFAULT '',
  [PropertyName] nvarchar(max) NOT NULL DEFAULT '',
  [TaxServiceID] uniqueidentifier NOT NULL,
  [UserEditable] bit NOT NULL DEFAULT 0,
  [Value] nvarchar(max) NOT NULL DEFAULT '',
  CONSTRAINT [PK_TaxServiceSettings] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[DistributionListDetails] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [DistributionListID] uniqueidentifier NOT NULL,
  [EmailAddress] nvarchar(max) NULL,
  [Name] nvarchar(max) NULL,
  [Type] tinyint NOT NULL DEFAULT 0,
  [ItemID] uniqueidentifier NULL,
  CONSTRAINT [PK_DistributionListDetails] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[DistributionLists] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [UserID] uniqueidentifier NULL,
  [Name] nvarchar(max) NULL,
  CONSTRAINT [PK_DistributionLists] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[ContactStatuses] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [ShouldActivate] bit NOT NULL DEFAULT 0,
  [ShortName] nvarchar(max) NULL,
  [ShouldInactivate] bit NOT NULL DEFAULT 0,
  [MemberType] tinyint NOT NULL DEFAULT 0,
  [Name] nvarchar(max) NULL,
  [Description] nvarchar(max) NOT NULL DEFAULT '',
  [CategoryID] uniqueidentifier NULL,
  [PromptChangeReason] bit NOT NULL DEFAULT 0,
  [isDefault] bit NOT NULL DEFAULT 0,
  [Type] tinyint NOT NULL DEFAULT 0,
  [Step] int NOT NULL DEFAULT 0,
  CONSTRAINT [PK_ContactStatuses] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[OpertunityStatuses] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [CategoryID] uniqueidentifier NOT NULL,
  [CloseRatio] real NOT NULL DEFAULT 0,
  [Description] nvarchar(max) NOT NULL DEFAULT '',
  [Name] nvarchar(max) NOT NULL DEFAULT '',
  [Step] int NOT NULL DEFAULT 0,
  CONSTRAINT [PK_OpertunityStatuses] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[UserEmploymentContractInsurance] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [CategoryID] uniqueidentifier NOT NULL,
  [ExpirationDate] datetime NULL,
  [InsuranceCompanyID] uniqueidentifier NOT NULL,
  [PolicyNo] nvarchar(max) NOT NULL DEFAULT '',
  [SubscriberNo] nvarchar(max) NOT NULL DEFAULT '',
  [UserEmploymentContractID] uniqueidentifier NOT NULL,
  [Value] money NULL,
  CONSTRAINT [PK_UserEmploymentContractInsurance] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[UserEmploymentContractPayrollDeductions] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [Amount] money NULL,
  [CompanyDivisionPayrollDeductionID] uniqueidentifier NOT NULL,
  [DateFrom] datetime NOT NULL DEFAULT GETDATE(),
  [DateTo] datetime NULL,
  [Percentage] real NULL,
  [UserEmploymentContractID] uniqueidentifier NOT NULL,
  [Floor] money NULL,
  [FloorPercent] real NULL,
  [BankID] uniqueidentifier NULL,
  [BankBranchID] uniqueidentifier NULL,
  [AccountNo] nvarchar(max) NULL,
  CONSTRAINT [PK_UserEmploymentContractPayrollDeductions] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[UserEmploymentContracts] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [BankAccountNo] nvarchar(max) NOT NULL DEFAULT '',
  [BankBranchID] uniqueidentifier NULL,
  [BankID] uniqueidentifier NULL,
  [BankTransfer] bit NOT NULL DEFAULT 0,
  [CategoryID] uniqueidentifier NOT NULL,
  [ChildrenReceiveAllowance] bit NOT NULL DEFAULT 0,
  [CompanyDivisionDepartmentID] uniqueidentifier NULL,
  [CompanyDivisionID] uniqueidentifier NOT NULL,
  [ContractEnd] datetime NULL,
  [ContractNumber] nvarchar(max) NOT NULL DEFAULT '',
  [ContractStart] datetime NOT NULL DEFAULT GETDATE(),
  [DateContractSigned] datetime NULL,
  [HousingAllowance] money NULL,
  [MaxOvertimeAllowable] real NOT NULL DEFAULT 0,
  [NegotiatedPay] money NULL,
  [RoleID] uniqueidentifier NOT NULL,
  [StatusCategoryID] uniqueidentifier NOT NULL,
  [TransportationAllowance] money NULL,
  [UserID] uniqueidentifier NOT NULL,
  [VacationDays] int NOT NULL DEFAULT 0,
  [VacationPay] money NULL,
  [VacationPercent] real NULL,
  [PayType] int NOT NULL DEFAULT 0,
  [ScopeType] int NOT NULL DEFAULT 0,
  [CommissionType] int NOT NULL DEFAULT 0,
  [OvertimeNegotiatedPay] money NULL,
  [RegularHours] real NULL,
  CONSTRAINT [PK_UserEmploymentContracts] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[UserEmploymentContractTickets] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [FromAirport] nvarchar(max) NULL,
  [FromCountry] nvarchar(max) NOT NULL DEFAULT '',
  [TicketValue] money NOT NULL DEFAULT 0,
  [ToAirport] nvarchar(max) NULL,
  [ToCountry] nvarchar(max) NULL,
  [UserEmploymentContractID] uniqueidentifier NOT NULL,
  CONSTRAINT [PK_UserEmploymentContractTickets] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[UserEmployementContractScopeItems] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [UserEmploymentContractID] uniqueidentifier NOT NULL,
  [ScopeItemID] uniqueidentifier NULL,
  [SalePercentage] real NULL,
  [SaleAmount] money NULL,
  [ReferPercentage] real NULL,
  [ReferAmount] money NULL,
  CONSTRAINT [PK_UserEmployementContractScopeItems] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[UserEmploymentContractScopeItemScales] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [UserEmploymentContractScopeItemID] uniqueidentifier NOT NULL,
  [SalePercentage] real NULL,
  [SaleAmount] money NULL,
  [ReferPercentage] real NULL,
  [ReferAmount] money NULL,
  [FromAmount] money NOT NULL DEFAULT 0,
  [ToAmount] money NULL,
  CONSTRAINT [PK_UserEmploymentContractScopeItemScales] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[BankBranches] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [Address] nvarchar(max) NOT NULL DEFAULT '',
  [BankID] uniqueidentifier NOT NULL,
  [Description] nvarchar(max) NULL,
  [Name] nvarchar(max) NOT NULL DEFAULT '',
  [PhoneNo] nvarchar(max) NOT NULL DEFAULT '',
  CONSTRAINT [PK_BankBranches] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[Banks] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [Address] nvarchar(max) NOT NULL DEFAULT '',
  [Description] nvarchar(max) NULL,
  [Name] nvarchar(max) NOT NULL DEFAULT '',
  [PhoneNo] nvarchar(max) NOT NULL DEFAULT '',
  CONSTRAINT [PK_Banks] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[POSWorkstations] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [Name] nvarchar(max) NOT NULL DEFAULT '',
  [WarehouseID] uniqueidentifier NULL,
  CONSTRAINT [PK_POSWorkstations] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[EmailDisplay] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [EmployeeID] uniqueidentifier NULL,
  [FolderID] uniqueidentifier NOT NULL,
  [LocationType] tinyint NOT NULL DEFAULT 0,
  [ServerID] nvarchar(max) NULL,
  [Date] datetime NOT NULL DEFAULT GETDATE(),
  [Importance] tinyint NOT NULL DEFAULT 0,
  [Subject] nvarchar(max) NULL,
  [New] bit NOT NULL DEFAULT 0,
  [Flag] tinyint NULL,
  [HasAttachments] bit NOT NULL DEFAULT 0,
  [Status] tinyint NOT NULL DEFAULT 0,
  [FromAddress] nvarchar(max) NULL,
  [Personal] bit NOT NULL DEFAULT 0,
  [FromName] nvarchar(max) NULL,
  [RepliedOn] datetime NULL,
  [ResponseType] tinyint NOT NULL DEFAULT 0,
  [ForwardedOn] datetime NULL,
  [DeletedOn] datetime NULL,
  [ViewedOn] datetime NULL,
  [Keywords] nvarchar(max) NULL,
  [EmailAccount] nvarchar(max) NULL,
  [ToAddresses] nvarchar(max) NULL,
  [CCAddresses] nvarchar(max) NULL,
  [BCCAddresses] nvarchar(max) NULL,
  [Attachments] nvarchar(max) NULL,
  CONSTRAINT [PK_EmailDisplay] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[TaskDisplay] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [Subject] nvarchar(max) NULL,
  [Category] nvarchar(max) NULL,
  [DueDate] datetime NULL,
  [StartDate] datetime NULL,
  [CompletedOn] datetime NULL,
  [EstCompleteDate] datetime NULL,
  [PercentComplete] tinyint NOT NULL DEFAULT 0,
  [Status] tinyint NOT NULL DEFAULT 0,
  [Employees] nvarchar(max) NULL,
  [Guests] nvarchar(max) NULL,
  [Projects] nvarchar(max) NULL,
  [Priority] tinyint NOT NULL DEFAULT 0,
  [Rank] money NULL,
  [isNew] bit NOT NULL DEFAULT 0,
  [EmployeeID] uniqueidentifier NOT NULL,
  [LastViewedOn] datetime NULL,
  [Role] tinyint NOT NULL DEFAULT 0,
  CONSTRAINT [PK_TaskDisplay] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[CollaborationDisplay] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [ContactID] uniqueidentifier NOT NULL,
  [ContactPersonID] uniqueidentifier NULL,
  [Type] int NULL,
  [Subject] nvarchar(max) NULL,
  [Start] datetime NULL,
  [End] datetime NULL,
  [DueDate] datetime NULL,
  [PercentComplete] int NULL,
  [EstCompleteDate] datetime NULL,
  [Employees] nvarchar(max) NULL,
  [Guests] nvarchar(max) NULL,
  [Priority] int NOT NULL DEFAULT 0,
  [Attachment] bit NULL,
  CONSTRAINT [PK_CollaborationDisplay] PRIMARY KEY ([ID], [Modified], [Priority])
)
GO

CREATE TABLE [dbo].[FreightTerms] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [Name] nvarchar(max) NULL,
  [Description] nvarchar(max) NULL,
  CONSTRAINT [PK_FreightTerms] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[Industries] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [Name] nvarchar(max) NULL,
  [Description] nvarchar(max) NULL,
  CONSTRAINT [PK_Industries] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[Probabilities] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [Description] nvarchar(max) NULL,
  [Name] nvarchar(max) NULL,
  CONSTRAINT [PK_Probabilities] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[MailingStatistics] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [ContactID] uniqueidentifier NOT NULL,
  [Details] nvarchar(max) NULL,
  [Type] int NOT NULL DEFAULT 0,
  [Date] datetime NOT NULL DEFAULT GETDATE(),
  CONSTRAINT [PK_MailingStatistics] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[Nationalities] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [Description] nvarchar(max) NULL,
  [Name] nvarchar(max) NOT NULL DEFAULT '',
  CONSTRAINT [PK_Nationalities] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[Religions] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [Description] nvarchar(max) NULL,
  [Name] nvarchar(max) NOT NULL DEFAULT '',
  CONSTRAINT [PK_Religions] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[KnowledgeBaseTemplates] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [Name] nvarchar(max) NULL,
  [Template] nvarchar(max) NOT NULL DEFAULT '',
  CONSTRAINT [PK_KnowledgeBaseTemplates] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[ProjectCustomData] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [Value] nvarchar(max) NULL,
  [CustomDataID] uniqueidentifier NOT NULL,
  [ProjectID] uniqueidentifier NOT NULL,
  CONSTRAINT [PK_ProjectCustomData] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[EmailTemplates] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [Subject] nvarchar(max) NULL,
  [Email] nvarchar(max) NOT NULL DEFAULT '',
  CONSTRAINT [PK_EmailTemplates] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[LocationDataIP] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [BeginIP] nvarchar(max) NOT NULL DEFAULT '',
  [EndIP] nvarchar(max) NOT NULL DEFAULT '',
  [Netmask] int NOT NULL DEFAULT 0,
  [BeginIPNum] bigint NOT NULL DEFAULT 0,
  [EndIPNum] bigint NOT NULL DEFAULT 0,
  [CountryCode] nvarchar(max) NOT NULL DEFAULT '',
  [CountryName] nvarchar(max) NOT NULL DEFAULT '',
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [City] nvarchar(max) NULL,
  [Region] nvarchar(max) NULL,
  [PostalCode] nvarchar(max) NULL,
  [MetroCode] int NULL,
  [AreaCode] int NULL,
  [Latitude] money NULL,
  [Longitude] money NULL,
  CONSTRAINT [PK_LocationDataIP] PRIMARY KEY ([BeginIPNum], [EndIPNum])
)
GO

CREATE TABLE [dbo].[InventoryAdjustmentDetails] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [UnitChange] float NOT NULL DEFAULT 0,
  [InventoryID] uniqueidentifier NULL,
  [InventoryAdjustmentID] uniqueidentifier NULL,
  [ValueChange] money NOT NULL DEFAULT 0,
  [InventoryLocationID] uniqueidentifier NULL,
  CONSTRAINT [PK_InventoryAdjustmentDetails] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[InventoryAdjustments] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [Reason] nvarchar(max) NULL,
  [ItemID] uniqueidentifier NULL,
  [UserID] uniqueidentifier NULL,
  [Date] datetime NOT NULL DEFAULT GETDATE(),
  CONSTRAINT [PK_InventoryAdjustments] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[YearEnd] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NULL,
  [CompanyDivisionID] uniqueidentifier NOT NULL,
  [YearEndingDate] datetime NOT NULL DEFAULT GETDATE(),
  [RunByID] uniqueidentifier NOT NULL,
  [RunOn] datetime NOT NULL DEFAULT GETDATE(),
  [CompanyDivisionAccountID] uniqueidentifier NOT NULL,
  [Notes] nvarchar(max) NULL,
  CONSTRAINT [PK_YearEnd] PRIMARY KEY ([ID])
)
GO

-- Tables that only the raw SQL names

CREATE TABLE [dbo].[Settings] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NOT NULL DEFAULT '00000000-0000-0000-0000-000000000000',
  [Name] nvarchar(max) NOT NULL DEFAULT '',
  [Value] nvarchar(max) NULL,
  CONSTRAINT [PK_Settings] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[MemberBalances] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NOT NULL DEFAULT '00000000-0000-0000-0000-000000000000',
  [MemberID] uniqueidentifier NOT NULL,
  [CompanyDivisionID] uniqueidentifier NULL,
  [Balance] money NOT NULL DEFAULT 0,
  CONSTRAINT [PK_MemberBalances] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[MemberPurchaseOrderDetailsBackOrders] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NOT NULL DEFAULT '00000000-0000-0000-0000-000000000000',
  [MemberPurchaseOrderDetailID] uniqueidentifier NOT NULL,
  [ItemID] uniqueidentifier NOT NULL,
  [Units] float NOT NULL DEFAULT 0,
  [Complete] bit NOT NULL DEFAULT 0,
  CONSTRAINT [PK_MemberPurchaseOrderDetailsBackOrders] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[MemberOutboundWebReferrals] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NOT NULL DEFAULT '00000000-0000-0000-0000-000000000000',
  [MemberID] uniqueidentifier NOT NULL,
  [MemberPersonID] uniqueidentifier NULL,
  [ReferringPage] nvarchar(max) NULL,
  [ReferredToURL] nvarchar(max) NULL,
  CONSTRAINT [PK_MemberOutboundWebReferrals] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[MemberBillingCycles] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NOT NULL DEFAULT '00000000-0000-0000-0000-000000000000',
  [MemberID] uniqueidentifier NOT NULL,
  CONSTRAINT [PK_MemberBillingCycles] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[MemberCompetitors] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NOT NULL DEFAULT '00000000-0000-0000-0000-000000000000',
  [MemberID] uniqueidentifier NOT NULL,
  CONSTRAINT [PK_MemberCompetitors] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[MemberLeadProducts] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NOT NULL DEFAULT '00000000-0000-0000-0000-000000000000',
  [MemberID] uniqueidentifier NOT NULL,
  CONSTRAINT [PK_MemberLeadProducts] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[MemberSalesFigures] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NOT NULL DEFAULT '00000000-0000-0000-0000-000000000000',
  [MemberID] uniqueidentifier NOT NULL,
  CONSTRAINT [PK_MemberSalesFigures] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[MemberSalesForecasts] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NOT NULL DEFAULT '00000000-0000-0000-0000-000000000000',
  [MemberID] uniqueidentifier NOT NULL,
  CONSTRAINT [PK_MemberSalesForecasts] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[SyncOrder] (
  [ID] uniqueidentifier NOT NULL DEFAULT NEWID(),
  [Modified] datetime NOT NULL DEFAULT GETDATE(),
  [ModifiedByID] uniqueidentifier NOT NULL DEFAULT '00000000-0000-0000-0000-000000000000',
  [TableName] nvarchar(max) NOT NULL DEFAULT '',
  [Rank] int NOT NULL DEFAULT 0,
  CONSTRAINT [PK_SyncOrder] PRIMARY KEY ([ID])
)
GO

-- Store functions. Each is worked out from its name, its callers and the tables it reads; an AsOf of
-- NULL means "no date limit". Each body is a single RETURN.

-- What the invoice still owes: its grand total less the payments allocated to it up to AsOf.
CREATE FUNCTION [dbo].[InvoiceBalance] (@InvoiceID uniqueidentifier, @AsOf datetime)
RETURNS money
AS
BEGIN
  RETURN ISNULL((SELECT GrandTotal FROM Invoices WHERE ID = @InvoiceID), 0)
    - ISNULL((SELECT SUM(Amount) FROM PaymentDetails WHERE ItemID = @InvoiceID AND (@AsOf IS NULL OR [Date] <= @AsOf)), 0)
END
GO
-- The same with every allocated payment, post-dated ones included.
CREATE FUNCTION [dbo].[InvoiceBalanceWithPD] (@InvoiceID uniqueidentifier)
RETURNS money
AS
BEGIN
  RETURN ISNULL((SELECT GrandTotal FROM Invoices WHERE ID = @InvoiceID), 0)
    - ISNULL((SELECT SUM(Amount) FROM PaymentDetails WHERE ItemID = @InvoiceID), 0)
END
GO
-- What is still owed on a supplier's bill.
CREATE FUNCTION [dbo].[BillBalance] (@MemberBillID uniqueidentifier, @AsOf datetime)
RETURNS money
AS
BEGIN
  RETURN ISNULL((SELECT GrandTotal FROM MemberBills WHERE ID = @MemberBillID), 0)
    - ISNULL((SELECT SUM(Amount) FROM PaymentDetails WHERE ItemID = @MemberBillID AND (@AsOf IS NULL OR [Date] <= @AsOf)), 0)
END
GO
-- A customer's balance: what was invoiced, less what was paid and credited, up to AsOf, in one
-- division or one company when given. Receivables only: the payments counted are those whose type is
-- a receivables one (item type below 100); what is owed to a supplier is ContactOwed's.
CREATE FUNCTION [dbo].[ContactBalance] (@ContactID uniqueidentifier, @AsOf datetime, @DivisionID uniqueidentifier, @CompanyID uniqueidentifier)
RETURNS money
AS
BEGIN
  RETURN ISNULL((SELECT SUM(i.GrandTotal) FROM Invoices i INNER JOIN CompanyDivisions d ON d.ID = i.CompanyDivisionID
      WHERE i.BillToMemberID = @ContactID AND (@AsOf IS NULL OR i.InvoiceDate <= @AsOf)
      AND (@DivisionID IS NULL OR i.CompanyDivisionID = @DivisionID) AND (@CompanyID IS NULL OR d.CompanyID = @CompanyID)), 0)
    - ISNULL((SELECT SUM(p.Amount) FROM Payments p INNER JOIN CompanyDivisions d ON d.ID = p.CompanyDivisionID
      INNER JOIN PaymentTypes t ON t.ID = p.PaymentTypeID
      WHERE p.MemberID = @ContactID AND t.ItemType < 100 AND (@AsOf IS NULL OR p.DateOfPayment <= @AsOf)
      AND (@DivisionID IS NULL OR p.CompanyDivisionID = @DivisionID) AND (@CompanyID IS NULL OR d.CompanyID = @CompanyID)), 0)
    - ISNULL((SELECT SUM(r.GrandTotal) FROM MemberReturns r INNER JOIN CompanyDivisions d ON d.ID = r.CompanyDivisionID
      WHERE r.MemberID = @ContactID AND (@AsOf IS NULL OR r.[Date] <= @AsOf)
      AND (@DivisionID IS NULL OR r.CompanyDivisionID = @DivisionID) AND (@CompanyID IS NULL OR d.CompanyID = @CompanyID)), 0)
END
GO
-- What is owed to a supplier: its bills less the payments allocated to them.
CREATE FUNCTION [dbo].[ContactOwed] (@ContactID uniqueidentifier, @AsOf datetime, @DivisionID uniqueidentifier, @CompanyID uniqueidentifier)
RETURNS money
AS
BEGIN
  RETURN ISNULL((SELECT SUM(b.GrandTotal - ISNULL((SELECT SUM(pd.Amount) FROM PaymentDetails pd WHERE pd.ItemID = b.ID AND (@AsOf IS NULL OR pd.[Date] <= @AsOf)), 0))
      FROM MemberBills b INNER JOIN CompanyDivisions d ON d.ID = b.CompanyDivisionID
      WHERE b.MemberID = @ContactID AND (@AsOf IS NULL OR b.BillDate <= @AsOf)
      AND (@DivisionID IS NULL OR b.CompanyDivisionID = @DivisionID) AND (@CompanyID IS NULL OR d.CompanyID = @CompanyID)), 0)
END
GO
-- An account's balance on a date: its opening balance and its journal's debits less credits up to the
-- end of that day, with its child accounts when asked. The model stores a journal entry's debit in the
-- Credit column and its credit in the Debit column (Callator.msl), so a debit is read from Credit. The
-- raw SQL passes a fourth argument, always 1: every journal row counts; 0 would count only the posted ones.
CREATE FUNCTION [dbo].[AccountBalance] (@AccountID uniqueidentifier, @AsOf datetime, @IncludeSubAccounts bit, @IncludeUnposted bit = 1)
RETURNS money
AS
BEGIN
  RETURN ISNULL((SELECT SUM(OpeningBalance) FROM CompanyDivisionAccounts
      WHERE ID = @AccountID OR (@IncludeSubAccounts = 1 AND ParentAccountID = @AccountID)), 0)
    + ISNULL((SELECT SUM(j.Credit - j.Debit) FROM CompanyDivisionAccountJournal j INNER JOIN CompanyDivisionAccounts a ON a.ID = j.CompanyDivisionAccountID
      WHERE (a.ID = @AccountID OR (@IncludeSubAccounts = 1 AND a.ParentAccountID = @AccountID))
      AND (@AsOf IS NULL OR DATEDIFF(day, j.[Date], @AsOf) >= 0) AND (@IncludeUnposted = 1 OR j.PostedOn IS NOT NULL)), 0)
END
GO
-- An account's debits less credits between two dates (a debit is in the Credit column, as above).
CREATE FUNCTION [dbo].[AccountActivity] (@AccountID uniqueidentifier, @dtFrom datetime, @dtTo datetime, @IncludeSubAccounts bit)
RETURNS money
AS
BEGIN
  RETURN ISNULL((SELECT SUM(j.Credit - j.Debit) FROM CompanyDivisionAccountJournal j INNER JOIN CompanyDivisionAccounts a ON a.ID = j.CompanyDivisionAccountID
      WHERE (a.ID = @AccountID OR (@IncludeSubAccounts = 1 AND a.ParentAccountID = @AccountID))
      AND (@dtFrom IS NULL OR j.[Date] >= @dtFrom) AND (@dtTo IS NULL OR j.[Date] <= @dtTo)), 0)
END
GO
-- Units on hand of an inventory record: the sum of its items (shipments and adjustments out are
-- negative rows) dated up to AsOf.
CREATE FUNCTION [dbo].[InventoryQuantity] (@InventoryID uniqueidentifier, @AsOf datetime)
RETURNS float
AS
BEGIN
  RETURN ISNULL((SELECT SUM(Quantity) FROM InventoryItems WHERE InventoryID = @InventoryID AND (@AsOf IS NULL OR [Date] <= @AsOf)), 0)
END
GO
-- The value of Units taken from an inventory record: the average unit valuation of its stock.
CREATE FUNCTION [dbo].[InventoryValuation] (@InventoryID uniqueidentifier, @Units float, @CompanyDivisionID uniqueidentifier)
RETURNS money
AS
BEGIN
  RETURN ISNULL(@Units * (SELECT SUM(Valuation * Quantity) / NULLIF(SUM(Quantity), 0) FROM InventoryItems WHERE InventoryID = @InventoryID AND Quantity > 0), 0)
END
GO
-- A product's selling price: its discount price when asked for and set, else its list price.
CREATE FUNCTION [dbo].[ProductPrice] (@ProductID uniqueidentifier, @CompanyDivisionID uniqueidentifier, @RegionID int, @MemberID uniqueidentifier, @DiscountPrice bit, @AsOf datetime, @Quantity int)
RETURNS money
AS
BEGIN
  RETURN (SELECT CASE WHEN @DiscountPrice = 1 AND ISNULL(DiscountPrice, 0) > 0 THEN DiscountPrice ELSE ListPrice END FROM Products WHERE ID = @ProductID)
END
GO
-- A package's price: the product's price times the units in the package.
CREATE FUNCTION [dbo].[ProductTypePrice] (@PackageID uniqueidentifier, @MemberID uniqueidentifier, @DiscountPrice bit, @AsOf datetime, @Quantity int)
RETURNS money
AS
BEGIN
  RETURN (SELECT dbo.ProductPrice(pp.ProductID, NULL, NULL, @MemberID, @DiscountPrice, @AsOf, @Quantity) * ISNULL(NULLIF(pp.NoOfProducts, 0), 1)
    FROM ProductPackaging pp WHERE pp.ID = @PackageID)
END
GO
CREATE FUNCTION [dbo].[ProductTypeName] (@PackageID uniqueidentifier)
RETURNS nvarchar(max)
AS
BEGIN
  RETURN (SELECT Name FROM ProductPackaging WHERE ID = @PackageID)
END
GO
CREATE FUNCTION [dbo].[ProductTypeModel] (@PackageID uniqueidentifier)
RETURNS nvarchar(max)
AS
BEGIN
  RETURN (SELECT PackageID FROM ProductPackaging WHERE ID = @PackageID)
END
GO
-- A product's (or package's) cost.
CREATE FUNCTION [dbo].[ProductValuation] (@ProductID uniqueidentifier, @PackageID uniqueidentifier, @CompanyDivisionID uniqueidentifier, @Region int, @AsOf datetime, @PurchaseOrderID uniqueidentifier)
RETURNS money
AS
BEGIN
  RETURN ISNULL((SELECT pp.Cost FROM ProductPackaging pp WHERE pp.ID = @PackageID AND pp.Cost > 0),
    (SELECT p.Cost * ISNULL((SELECT NULLIF(pp.NoOfProducts, 0) FROM ProductPackaging pp WHERE pp.ID = @PackageID), 1) FROM Products p WHERE p.ID = @ProductID))
END
GO
CREATE FUNCTION [dbo].[RealToMoney] (@FromReal real)
RETURNS money
AS
BEGIN
  RETURN CAST(ROUND(@FromReal, 4) AS money)
END
GO
CREATE FUNCTION [dbo].[MoneyToString] (@FromMoney money)
RETURNS nvarchar(max)
AS
BEGIN
  RETURN CONVERT(nvarchar(max), CAST(ROUND(@FromMoney, 2) AS decimal(19, 2)))
END
GO
-- A UTC date in local time, by the difference between the local and UTC clocks given.
CREATE FUNCTION [dbo].[LocalDate] (@Date datetime, @LocalDate datetime, @UTCDate datetime)
RETURNS datetime
AS
BEGIN
  RETURN DATEADD(minute, DATEDIFF(minute, @UTCDate, @LocalDate), @Date)
END
GO
-- A document number with its prefix, as the lists show it.
CREATE FUNCTION [dbo].[GetItemIdentifier] (@Prefix nvarchar(max), @Number bigint)
RETURNS nvarchar(max)
AS
BEGIN
  RETURN ISNULL(@Prefix, '') + CAST(@Number AS nvarchar(max))
END
GO
-- What was applied to a payment as an item (the payments whose details name it) up to the end of AsOf,
-- payments of item type 4 left out as Contact's totals leave them out: Contact.APPaymentTotalWithPostDates
-- adds it to each allocation of a bill.
CREATE FUNCTION [dbo].[PaymentTotal] (@PaymentID uniqueidentifier, @AsOf datetime)
RETURNS money
AS
BEGIN
  RETURN ISNULL((SELECT SUM(pd.Amount) FROM PaymentDetails pd INNER JOIN Payments p ON p.ID = pd.PaymentID
      INNER JOIN PaymentTypes t ON t.ID = p.PaymentTypeID
      WHERE pd.ItemID = @PaymentID AND t.ItemType <> 4 AND (@AsOf IS NULL OR DATEDIFF(day, pd.[Date], @AsOf) >= 0)), 0)
END
GO
-- The exchange adjustment booked on a payment allocation up to AsOf.
CREATE FUNCTION [dbo].[PaymentAdjustmentsTotal] (@PaymentDetailID uniqueidentifier, @AsOf datetime)
RETURNS money
AS
BEGIN
  RETURN ISNULL((SELECT SUM(ExchangeDelta) FROM PaymentDetails WHERE ID = @PaymentDetailID AND (@AsOf IS NULL OR [Date] <= @AsOf)), 0)
END
GO

-- Full-text search: each Search function finds the records of its table whose text holds any of the
-- keywords (FREETEXTTABLE: the words and their inflections) with SQL Server's rank of the match (KEY is the
-- table's ID). The catalog and one full-text index per searched table, keyed by its primary key.
CREATE FULLTEXT CATALOG [Callator] AS DEFAULT
GO
CREATE FULLTEXT INDEX ON [dbo].[Products] ([Name], [Model], [Description], [ShortDescription], [WebKeywords], [Identifier], [BarCode]) KEY INDEX [PK_Products]
GO
CREATE FULLTEXT INDEX ON [dbo].[Members] ([Name], [Alias], [IdentifierNo], [Address], [Email], [Phone1], [Notes]) KEY INDEX [PK_Members]
GO
CREATE FULLTEXT INDEX ON [dbo].[MemberPersons] ([Name], [JobTitle], [Address], [Email], [Phone1], [Cell], [Notes]) KEY INDEX [PK_MemberPersons]
GO
CREATE FULLTEXT INDEX ON [dbo].[KnowledgeBase] ([Subject], [ShortDescription], [Article], [Keywords]) KEY INDEX [PK_KnowledgeBase]
GO
CREATE FULLTEXT INDEX ON [dbo].[PressReleases] ([Subject], [ShortRelease], [Release], [Keywords]) KEY INDEX [PK_PressReleases]
GO
CREATE FULLTEXT INDEX ON [dbo].[Email] ([Subject], [Message], [FromName], [FromAddress], [Keywords]) KEY INDEX [PK_Email]
GO
CREATE FULLTEXT INDEX ON [dbo].[EmailAddresses] ([Name], [Address]) KEY INDEX [PK_EmailAddresses]
GO
CREATE FULLTEXT INDEX ON [dbo].[Users] ([FullName], [UserName], [JobTitle], [Department], [Email]) KEY INDEX [PK_Users]
GO
CREATE FULLTEXT INDEX ON [dbo].[MemberContacts] ([ContactName], [Description], [Notes]) KEY INDEX [PK_MemberContacts]
GO
CREATE FULLTEXT INDEX ON [dbo].[Projects] ([Name], [FileNo], [Description], [Notes]) KEY INDEX [PK_Projects]
GO
CREATE FULLTEXT INDEX ON [dbo].[Tasks] ([Subject], [Notes]) KEY INDEX [PK_Tasks]
GO
CREATE FULLTEXT INDEX ON [dbo].[CompanyDivisionWebSites] ([Name], [URL], [SSLURL]) KEY INDEX [PK_CompanyDivisionWebSites]
GO
CREATE FULLTEXT INDEX ON [dbo].[Warehouses] ([Name], [Address], [Email], [Phone1], [Notes]) KEY INDEX [PK_Warehouses]
GO
CREATE FULLTEXT INDEX ON [dbo].[Channels] ([Name], [ChannelType]) KEY INDEX [PK_Channels]
GO
CREATE FULLTEXT INDEX ON [dbo].[Documents] ([FileName], [Description], [Keywords], [Notes]) KEY INDEX [PK_Documents]
GO
CREATE FULLTEXT INDEX ON [dbo].[Appointments] ([Subject], [Location], [Notes]) KEY INDEX [PK_Appointments]
GO
CREATE FULLTEXT INDEX ON [dbo].[Companies] ([Name], [Address], [Email], [Phone1], [Notes]) KEY INDEX [PK_Companies]
GO
CREATE FULLTEXT INDEX ON [dbo].[CompanyDivisions] ([Name], [Address], [Email], [Phone1], [Notes]) KEY INDEX [PK_CompanyDivisions]
GO
CREATE FUNCTION [dbo].[SearchProducts] (@Keywords nvarchar(max))
RETURNS TABLE
AS
RETURN (SELECT ft.[KEY] AS ID, ft.[RANK] AS [Rank] FROM FREETEXTTABLE([dbo].[Products], ([Name], [Model], [Description], [ShortDescription], [WebKeywords], [Identifier], [BarCode]), @Keywords) AS ft)
GO
CREATE FUNCTION [dbo].[SearchContacts] (@Keywords nvarchar(max))
RETURNS TABLE
AS
RETURN (SELECT ft.[KEY] AS ID, ft.[RANK] AS [Rank] FROM FREETEXTTABLE([dbo].[Members], ([Name], [Alias], [IdentifierNo], [Address], [Email], [Phone1], [Notes]), @Keywords) AS ft)
GO
CREATE FUNCTION [dbo].[SearchContactPersons] (@Keywords nvarchar(max))
RETURNS TABLE
AS
RETURN (SELECT ft.[KEY] AS ID, ft.[RANK] AS [Rank] FROM FREETEXTTABLE([dbo].[MemberPersons], ([Name], [JobTitle], [Address], [Email], [Phone1], [Cell], [Notes]), @Keywords) AS ft)
GO
CREATE FUNCTION [dbo].[SearchKB] (@Keywords nvarchar(max))
RETURNS TABLE
AS
RETURN (SELECT ft.[KEY] AS ID, ft.[RANK] AS [Rank] FROM FREETEXTTABLE([dbo].[KnowledgeBase], ([Subject], [ShortDescription], [Article], [Keywords]), @Keywords) AS ft)
GO
CREATE FUNCTION [dbo].[SearchPR] (@Keywords nvarchar(max))
RETURNS TABLE
AS
RETURN (SELECT ft.[KEY] AS ID, ft.[RANK] AS [Rank] FROM FREETEXTTABLE([dbo].[PressReleases], ([Subject], [ShortRelease], [Release], [Keywords]), @Keywords) AS ft)
GO
CREATE FUNCTION [dbo].[SearchEmail] (@Keywords nvarchar(max))
RETURNS TABLE
AS
RETURN (SELECT ft.[KEY] AS ID, ft.[RANK] AS [Rank] FROM FREETEXTTABLE([dbo].[Email], ([Subject], [Message], [FromName], [FromAddress], [Keywords]), @Keywords) AS ft)
GO
CREATE FUNCTION [dbo].[SearchEmailAddresses] (@Keywords nvarchar(max))
RETURNS TABLE
AS
RETURN (SELECT ft.[KEY] AS ID, ft.[RANK] AS [Rank] FROM FREETEXTTABLE([dbo].[EmailAddresses], ([Name], [Address]), @Keywords) AS ft)
GO
CREATE FUNCTION [dbo].[SearchEmployees] (@Keywords nvarchar(max))
RETURNS TABLE
AS
RETURN (SELECT ft.[KEY] AS ID, ft.[RANK] AS [Rank] FROM FREETEXTTABLE([dbo].[Users], ([FullName], [UserName], [JobTitle], [Department], [Email]), @Keywords) AS ft)
GO
CREATE FUNCTION [dbo].[SearchCallLogs] (@Keywords nvarchar(max))
RETURNS TABLE
AS
RETURN (SELECT ft.[KEY] AS ID, ft.[RANK] AS [Rank] FROM FREETEXTTABLE([dbo].[MemberContacts], ([ContactName], [Description], [Notes]), @Keywords) AS ft)
GO
CREATE FUNCTION [dbo].[SearchProjects] (@Keywords nvarchar(max))
RETURNS TABLE
AS
RETURN (SELECT ft.[KEY] AS ID, ft.[RANK] AS [Rank] FROM FREETEXTTABLE([dbo].[Projects], ([Name], [FileNo], [Description], [Notes]), @Keywords) AS ft)
GO
CREATE FUNCTION [dbo].[SearchTasks] (@Keywords nvarchar(max))
RETURNS TABLE
AS
RETURN (SELECT ft.[KEY] AS ID, ft.[RANK] AS [Rank] FROM FREETEXTTABLE([dbo].[Tasks], ([Subject], [Notes]), @Keywords) AS ft)
GO
CREATE FUNCTION [dbo].[SearchWebsites] (@Keywords nvarchar(max))
RETURNS TABLE
AS
RETURN (SELECT ft.[KEY] AS ID, ft.[RANK] AS [Rank] FROM FREETEXTTABLE([dbo].[CompanyDivisionWebSites], ([Name], [URL], [SSLURL]), @Keywords) AS ft)
GO
CREATE FUNCTION [dbo].[SearchWarehouses] (@Keywords nvarchar(max))
RETURNS TABLE
AS
RETURN (SELECT ft.[KEY] AS ID, ft.[RANK] AS [Rank] FROM FREETEXTTABLE([dbo].[Warehouses], ([Name], [Address], [Email], [Phone1], [Notes]), @Keywords) AS ft)
GO
CREATE FUNCTION [dbo].[SearchChannels] (@Keywords nvarchar(max))
RETURNS TABLE
AS
RETURN (SELECT ft.[KEY] AS ID, ft.[RANK] AS [Rank] FROM FREETEXTTABLE([dbo].[Channels], ([Name], [ChannelType]), @Keywords) AS ft)
GO
CREATE FUNCTION [dbo].[SearchDocuments] (@Keywords nvarchar(max))
RETURNS TABLE
AS
RETURN (SELECT ft.[KEY] AS ID, ft.[RANK] AS [Rank] FROM FREETEXTTABLE([dbo].[Documents], ([FileName], [Description], [Keywords], [Notes]), @Keywords) AS ft)
GO
CREATE FUNCTION [dbo].[SearchAppointments] (@Keywords nvarchar(max))
RETURNS TABLE
AS
RETURN (SELECT ft.[KEY] AS ID, ft.[RANK] AS [Rank] FROM FREETEXTTABLE([dbo].[Appointments], ([Subject], [Location], [Notes]), @Keywords) AS ft)
GO
CREATE FUNCTION [dbo].[SearchCompanies] (@Keywords nvarchar(max))
RETURNS TABLE
AS
RETURN (SELECT ft.[KEY] AS ID, ft.[RANK] AS [Rank] FROM FREETEXTTABLE([dbo].[Companies], ([Name], [Address], [Email], [Phone1], [Notes]), @Keywords) AS ft)
GO
CREATE FUNCTION [dbo].[SearchDivisions] (@Keywords nvarchar(max))
RETURNS TABLE
AS
RETURN (SELECT ft.[KEY] AS ID, ft.[RANK] AS [Rank] FROM FREETEXTTABLE([dbo].[CompanyDivisions], ([Name], [Address], [Email], [Phone1], [Notes]), @Keywords) AS ft)
GO
-- The pieces of Text between its Delimiters, in order; with Index, the piece at that place alone (counted
-- from 0, as String.Split's). The delimiter's length counts its trailing spaces, which LEN leaves out.
CREATE FUNCTION [dbo].[StringSplit] (@Text nvarchar(max), @Delimiter nvarchar(max), @Index int)
RETURNS TABLE
AS
RETURN (
  WITH Pieces (Piece, Start, Stop) AS (
    SELECT 0, 1, CHARINDEX(@Delimiter, @Text)
    UNION ALL
    SELECT Piece + 1, Stop + LEN(@Delimiter + 'x') - 1, CHARINDEX(@Delimiter, @Text, Stop + LEN(@Delimiter + 'x') - 1) FROM Pieces WHERE Stop > 0)
  SELECT SUBSTRING(@Text, Start, CASE WHEN Stop > 0 THEN Stop - Start ELSE LEN(@Text + 'x') - Start END) AS [Value]
  FROM Pieces WHERE @Index IS NULL OR Piece = @Index)
GO
-- The orders of the employee's divisions (CompanyDivisionUsers) that are not complete, cancelled or abandoned,
-- with the names their lists show: the order's products, its units (Units: those on no shipment yet) and
-- its fulfilment (0 nothing shipped, 1 part, 2 all).
CREATE FUNCTION [dbo].[OrderFulfillmentList] (@EmployeeID uniqueidentifier)
RETURNS TABLE
AS
RETURN (SELECT o.ID, o.CompanyDivisionID, o.ModifiedByID, sm.Name AS ShippingMethod, dbo.GetItemIdentifier(o.OrderNoPrefix, o.OrderNo) AS OrderNo,
    o.Modified, o.EnteredOn, o.DueDate, o.Priority, m.Name AS Contact, o.GrandTotal, o.OrderDate AS [Date], o.Status AS OrderStatus,
    o.FullFillmentDirections AS Directions, o.FulFilledByID, d.Name AS Division, d.MinPerShipment, ft.Name AS FreightTerms,
    pt.Name AS PaymentTerms, u.FullName AS EnteredBy, w.Name AS Warehouse, r.Name AS ReferredBy, l.Products, l.TotalUnits, l.Units,
    CASE WHEN l.TotalUnits IS NULL OR l.Units = l.TotalUnits THEN 0 WHEN l.Units > 0 THEN 1 ELSE 2 END AS FulfillmentStatus, o.[Type], o.WarehouseID, o.ImporterSourceCode
  FROM MemberOrders o
  INNER JOIN CompanyDivisions d ON d.ID = o.CompanyDivisionID
  INNER JOIN CompanyDivisionUsers du ON du.CompanyDivisionID = o.CompanyDivisionID AND du.UserID = @EmployeeID
  LEFT JOIN Members m ON m.ID = o.MemberID
  LEFT JOIN ShippingMethods sm ON sm.ID = o.ShippingMethodID
  LEFT JOIN FreightTerms ft ON ft.ID = o.FreightTermID
  LEFT JOIN PaymentTerms pt ON pt.ID = o.PaymentTermsID
  LEFT JOIN Users u ON u.ID = o.EnteredBy
  LEFT JOIN Warehouses w ON w.ID = o.WarehouseID
  LEFT JOIN Members r ON r.ID = o.ReferredByID
  OUTER APPLY (SELECT STRING_AGG(p.Name, ', ') AS Products, SUM(od.Units) AS TotalUnits,
      SUM(CASE WHEN od.ShipmentID IS NULL THEN od.Units ELSE 0 END) AS Units
    FROM MemberOrderDetails od INNER JOIN Products p ON p.ID = od.ProductID WHERE od.MemberOrderID = o.ID) l
  WHERE o.Status NOT IN (6, 9, 10))
GO
-- The orders of a division (of all the employee's divisions when none is given), as OrderFulfillmentList
-- gives them, for the employee given.
CREATE PROCEDURE [dbo].[OrderList] @EmployeeID uniqueidentifier, @CompanyDivisionID uniqueidentifier
AS
BEGIN
  SET NOCOUNT ON;
  SELECT o.ID, o.ModifiedByID, sm.Name AS ShippingMethod, dbo.GetItemIdentifier(o.OrderNoPrefix, o.OrderNo) AS OrderNo,
    o.Modified, o.EnteredOn, o.DueDate, o.Priority, m.Name AS Contact, o.GrandTotal, o.OrderDate AS [Date], o.Status AS OrderStatus,
    o.FullFillmentDirections AS Directions, o.FulFilledByID, d.Name AS Division, d.MinPerShipment, ft.Name AS FreightTerms,
    pt.Name AS PaymentTerms, u.FullName AS EnteredBy, w.Name AS Warehouse, r.Name AS ReferredBy, l.Products, l.TotalUnits, l.Units,
    CASE WHEN l.TotalUnits IS NULL OR l.Units = l.TotalUnits THEN 0 WHEN l.Units > 0 THEN 1 ELSE 2 END AS FulfillmentStatus
  FROM MemberOrders o
  INNER JOIN CompanyDivisions d ON d.ID = o.CompanyDivisionID
  INNER JOIN CompanyDivisionUsers du ON du.CompanyDivisionID = o.CompanyDivisionID AND du.UserID = @EmployeeID
  LEFT JOIN Members m ON m.ID = o.MemberID
  LEFT JOIN ShippingMethods sm ON sm.ID = o.ShippingMethodID
  LEFT JOIN FreightTerms ft ON ft.ID = o.FreightTermID
  LEFT JOIN PaymentTerms pt ON pt.ID = o.PaymentTermsID
  LEFT JOIN Users u ON u.ID = o.EnteredBy
  LEFT JOIN Warehouses w ON w.ID = o.WarehouseID
  LEFT JOIN Members r ON r.ID = o.ReferredByID
  OUTER APPLY (SELECT STRING_AGG(p.Name, ', ') AS Products, SUM(od.Units) AS TotalUnits,
      SUM(CASE WHEN od.ShipmentID IS NULL THEN od.Units ELSE 0 END) AS Units
    FROM MemberOrderDetails od INNER JOIN Products p ON p.ID = od.ProductID WHERE od.MemberOrderID = o.ID) l
  WHERE @CompanyDivisionID IS NULL OR o.CompanyDivisionID = @CompanyDivisionID
END
GO

-- The office's licence (its user and key, encrypted) and its expiry date are extended properties of the
-- Settings table: the updater and the error reporter read them (fn_listextendedproperty), the updater
-- writes the expiry date (sp_updateextendedproperty). Empty until the office registers.
EXEC sp_addextendedproperty 'Licience', '', 'user', 'dbo', 'table', 'Settings'
GO
EXEC sp_addextendedproperty 'Key', '', 'user', 'dbo', 'table', 'Settings'
GO
EXEC sp_addextendedproperty 'ExpiryDate', '', 'user', 'dbo', 'table', 'Settings'
GO
