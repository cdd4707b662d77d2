/*
 * Defines the value sets used across the API, plus contracts for warnings, payment profiles,
 * payment responses and record identity. Most enums carry EdmEnumType attributes, which register
 * them by name in the Callator namespace of the entity model. They also carry DataContract and
 * EnumMember attributes, so serializers write members by name. CouponTypes, ReminderTypes,
 * UpdateResults and ValidationResults carry none of these attributes. Underlying types are byte,
 * short or int, which bounds the numbers each enum can hold. Several enums skip numbers or declare
 * members out of numeric order, so a member's value is its explicit number, not its position.
 */
#pragma warning disable 1591

using System;

namespace Evolution.API
{
	
	#region Enumerations
	
	/// <summary>
	/// These names are registered as enum types in the entity model under the Callator namespace,
	/// so renaming a type or member here breaks that mapping.
	/// </summary>
	[global::System.Data.Objects.DataClasses.EdmEnumTypeAttribute(NamespaceName="Callator", Name="AppointmentViews")]
	[global::System.Runtime.Serialization.DataContractAttribute()]
	public enum AppointmentViews : byte
	{
		/// <summary>
		/// Timeline is 0, so a default or zero-initialized AppointmentViews reads as Timeline.
		/// </summary>
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Timeline = 0,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		WeekView = 1,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Daysheet = 2,
		/// <summary>
		/// No member has the number 3: Daysheet is 2 and WorkWeek jumps to 4. A 3 cast to
		/// AppointmentViews is therefore undefined, and DataContractSerializer refuses to write an
		/// enum value that matches no EnumMember.
		/// </summary>
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		WorkWeek = 4,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		MonthView = 5,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Team = 6,
	}
	
	/// <summary>
	/// Values run 0 to 3 in declaration order, so Optional is the default. A comparison such as
	/// value &gt;= Suggested selects Suggested, StronglySuggested and Required.
	/// </summary>
	[global::System.Data.Objects.DataClasses.EdmEnumTypeAttribute(NamespaceName="Callator", Name="BudgetPriorities")]
	[global::System.Runtime.Serialization.DataContractAttribute()]
	public enum BudgetPriorities : byte
	{
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Optional = 0,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Suggested = 1,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		StronglySuggested = 2,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Required = 3,
	}
	
	/// <summary>
	/// Cash is 0 and therefore the default of this two-member byte enum.
	/// </summary>
	[global::System.Data.Objects.DataClasses.EdmEnumTypeAttribute(NamespaceName="Callator", Name="CODPaymentMethods")]
	[global::System.Runtime.Serialization.DataContractAttribute()]
	public enum CODPaymentMethods : byte
	{
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Cash = 0,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Secured = 1,
	}
	
	/// <summary>
	/// Numbering starts at 1, so default(CategoryTypes), which is 0, is not a named member and is
	/// what an uninitialized field holds.
	/// </summary>
	[global::System.Data.Objects.DataClasses.EdmEnumTypeAttribute(NamespaceName="Callator", Name="CategoryTypes")]
	[global::System.Runtime.Serialization.DataContractAttribute()]
	public enum CategoryTypes : byte
	{
		/// <summary>
		/// Suppliers through Leads use 1 to 5, the same numbers as the matching members of
		/// ContactTypes and CustomDataLocations. GlobalContacts, 6, also matches
		/// ContactTypes.GlobalContact, but 6 in CustomDataLocations is Rolodex.
		/// </summary>
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Suppliers = 1,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Competitors = 2,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Resellers = 3,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Customers = 4,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Leads = 5,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		GlobalContacts = 6,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Appointments = 7,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Projects = 8,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		PersonnelAttributes = 9,
		/// <summary>
		/// The number 10 is skipped between PersonnelAttributes at 9 and LeadCallLogs at 11.
		/// </summary>
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		LeadCallLogs = 11,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Products = 12,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Warehouses = 13,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Documents = 14,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Tasks = 15,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		KnowledgeBaseArticle = 16,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		CustomData = 17,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		BudgetExpenses = 18,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		ProductSpecifications = 19,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		PressReleases = 20,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		WorkOrders = 21,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		SupportCustomData = 22,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		EmployeeAttributes = 23,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		WorkOrderCustomData = 24,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		SupplierCallLogs = 25,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		CompetitorCallLogs = 26,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		ResellerCallLogs = 27,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		CustomerCallLogs = 28,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		CompanyContactCallLogs = 29,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Sources = 30,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		ProductOwnedCustomData = 31,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Enquiries = 32,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		SourceListCallLogs = 33,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		ProjectSecondary = 34,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		ProductTypes = 35,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		ProjectCustomData = 36,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		RawMaterials = 37,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		RawMaterialSpecifications = 38,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Opportunities = 39,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Forums = 40,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		PersonnelFiles = 41,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		ContractTypes = 42,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		ContractStatuses = 43,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Qualifications = 44,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		QualificationPrograms = 45,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		RelationshipTypes = 46,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		InsuranceTypes = 47,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		ProductGroups = 48,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		ProductDepartments = 49,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		POSCategories = 50,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		OrderCustomData = 51,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		QuoteCustomData = 52,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		InvoiceCustomData = 53,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		PurchaseOrderCustomData = 54,
		/// <summary>
		/// Help sits apart at 100, leaving 55 to 99 unnamed. Because the underlying type is byte,
		/// no new member can exceed 255.
		/// </summary>
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Help = 100,
	}
	
	/// <summary>
	/// It keeps the default int underlying type, unlike most enums here; BaseCost is 0 and the
	/// default.
	/// </summary>
	[global::System.Data.Objects.DataClasses.EdmEnumTypeAttribute(NamespaceName="Callator", Name="ChannelPriceMapAdjustmentTypes")]
	[global::System.Runtime.Serialization.DataContractAttribute()]
	public enum ChannelPriceMapAdjustmentTypes
	{
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		BaseCost = 0,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		RetailPrice = 1,
	}
	
	[global::System.Data.Objects.DataClasses.EdmEnumTypeAttribute(NamespaceName="Callator", Name="ChannelPriceSubsetTypes")]
	[global::System.Runtime.Serialization.DataContractAttribute()]
	public enum ChannelPriceSubsetTypes
	{
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		DiscountCode = 1,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		PriceCategory = 2,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Category = 3,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Group = 4,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Department = 5,
		/// <summary>
		/// AllProducts is declared last but holds 0, so it is the default value. Enum.GetValues
		/// lists it first, because that method orders members by value, not by declaration.
		/// </summary>
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		AllProducts = 0,
	}
	
	/// <summary>
	/// Any is 0 and the default, and the named kinds run from 1 to 14 without a gap.
	/// </summary>
	[global::System.Data.Objects.DataClasses.EdmEnumTypeAttribute(NamespaceName="Callator", Name="ContactTypes")]
	[global::System.Runtime.Serialization.DataContractAttribute()]
	public enum ContactTypes : byte
	{
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Any = 0,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Supplier = 1,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Competitor = 2,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reseller = 3,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Customer = 4,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Lead = 5,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		GlobalContact = 6,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		PersonalContact = 7,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Enquiry = 8,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Source = 9,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Employee = 10,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		InvitedCallatorUser = 11,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		CreditVerificationPending = 12,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		EmailedCustomer = 13,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		ContactPerson = 14,
	}
	
	/// <summary>
	/// Valuation is 0, so a costing model left unset reads as Valuation.
	/// </summary>
	[global::System.Data.Objects.DataClasses.EdmEnumTypeAttribute(NamespaceName="Callator", Name="CostingModels")]
	[global::System.Runtime.Serialization.DataContractAttribute()]
	public enum CostingModels : byte
	{
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Valuation = 0,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Average = 1,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		PurchaseOrder = 2,
	}
	
	/// <summary>
	/// Without the EdmEnumType attribute this enum is not mapped into the Callator entity model.
	/// Its int members run 0 to 6 without gaps.
	/// </summary>
	public enum CouponTypes
	{
		PercentEntireOrder = 0,
		AmountEntireOrder = 1,
		PercentItem = 2,
		AmountItem = 3,
		FreeShipping = 4,
		BOGOPercent = 5,
		BOGOAmount = 6,
	}
	
	/// <summary>
	/// Text is 0, so a custom-data field with no type assigned reads as Text. Every value from 0 to
	/// 12 is named.
	/// </summary>
	[global::System.Data.Objects.DataClasses.EdmEnumTypeAttribute(NamespaceName="Callator", Name="CustomDataDataTypes")]
	[global::System.Runtime.Serialization.DataContractAttribute()]
	public enum CustomDataDataTypes : byte
	{
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Text = 0,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		DateNoTime = 1,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		DateTime = 2,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		YesNo = 3,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Percentage = 4,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		List = 5,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Currency = 6,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Number = 7,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Measurement = 8,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Volume = 9,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Mass = 10,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Temperature = 11,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Decimal = 12,
	}
	
	/// <summary>
	/// AnyContact is 0 and the default location.
	/// </summary>
	[global::System.Data.Objects.DataClasses.EdmEnumTypeAttribute(NamespaceName="Callator", Name="CustomDataLocations")]
	[global::System.Runtime.Serialization.DataContractAttribute()]
	public enum CustomDataLocations : byte
	{
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		AnyContact = 0,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Suppliers = 1,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Competitors = 2,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Resellers = 3,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Customers = 4,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Leads = 5,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Rolodex = 6,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Personnel = 7,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		CallLogs = 8,
		/// <summary>
		/// No member has the number 9: CallLogs is 8 and ContactProducts jumps to 10, so a stored 9
		/// is undefined.
		/// </summary>
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		ContactProducts = 10,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Projects = 11,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Orders = 12,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Quotes = 13,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Invoices = 14,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		PurchaseOrders = 15,
	}
	
	/// <summary>
	/// NA is 0, so a default Directions value means neither Incoming nor Outgoing.
	/// </summary>
	[global::System.Data.Objects.DataClasses.EdmEnumTypeAttribute(NamespaceName="Callator", Name="Directions")]
	[global::System.Runtime.Serialization.DataContractAttribute()]
	public enum Directions : byte
	{
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		NA = 0,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Incoming = 1,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Outgoing = 2,
	}
	
	/// <summary>
	/// Numbering starts at 1, so 0 is unnamed. ContactPerson is 1 here but 14 in ContactTypes, so a
	/// numeric cast between the two enums does not carry the member across.
	/// </summary>
	[global::System.Data.Objects.DataClasses.EdmEnumTypeAttribute(NamespaceName="Callator", Name="DistributionListTypes")]
	[global::System.Runtime.Serialization.DataContractAttribute()]
	public enum DistributionListTypes : byte
	{
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		ContactPerson = 1,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Employee = 2,
	}
	
	/// <summary>
	/// Numbering starts at 1, as in DistributionListTypes, so 0 is not a defined member.
	/// </summary>
	[global::System.Data.Objects.DataClasses.EdmEnumTypeAttribute(NamespaceName="Callator", Name="DocumentTypes")]
	[global::System.Runtime.Serialization.DataContractAttribute()]
	public enum DocumentTypes : byte
	{
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Templates = 1,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Documents = 2,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		ScannedDocuments = 3,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		LinkedDocument = 4,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		FileSystem = 5,
	}
	
	/// <summary>
	/// POP3 is 0 and therefore the default account type.
	/// </summary>
	[global::System.Data.Objects.DataClasses.EdmEnumTypeAttribute(NamespaceName="Callator", Name="EmailAccountTypes")]
	[global::System.Runtime.Serialization.DataContractAttribute()]
	public enum EmailAccountTypes : byte
	{
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		POP3 = 0,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		IMAP = 1,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Exchange = 2,
	}
	
	/// <summary>
	/// To is 0 and the default, and the five address roles use 0 to 4.
	/// </summary>
	[global::System.Data.Objects.DataClasses.EdmEnumTypeAttribute(NamespaceName="Callator", Name="EmailAddressTypes")]
	[global::System.Runtime.Serialization.DataContractAttribute()]
	public enum EmailAddressTypes : byte
	{
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		To = 0,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		CC = 1,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		BCC = 2,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		From = 3,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		ReplyTo = 4,
	}
	
	/// <summary>
	/// This is the only enum here with a short underlying type. Values start at 1, so 0 is not a
	/// named message format.
	/// </summary>
	[global::System.Data.Objects.DataClasses.EdmEnumTypeAttribute(NamespaceName="Callator", Name="EmailMessageTypes")]
	[global::System.Runtime.Serialization.DataContractAttribute()]
	public enum EmailMessageTypes : short
	{
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Text = 1,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		HTML = 2,
	}
	
	/// <summary>
	/// Numbers here do not line up with ReminderTypes. Task is 1 here but 0 there, Appointment is 2
	/// here but 1 there, and CallLog is 4 here but 2 there. A numeric cast between them shifts
	/// every member, so map them by name.
	/// </summary>
	[global::System.Data.Objects.DataClasses.EdmEnumTypeAttribute(NamespaceName="Callator", Name="EventTypes")]
	[global::System.Runtime.Serialization.DataContractAttribute()]
	public enum EventTypes : byte
	{
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Task = 1,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Appointment = 2,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Email = 3,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		CallLog = 4,
	}
	
	/// <summary>
	/// NA is 0 and the default, so an unset family status never reads as Single.
	/// </summary>
	[global::System.Data.Objects.DataClasses.EdmEnumTypeAttribute(NamespaceName="Callator", Name="FamilyStatuses")]
	[global::System.Runtime.Serialization.DataContractAttribute()]
	public enum FamilyStatuses : byte
	{
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		NA = 0,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Single = 1,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Married = 2,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Divorced = 3,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Widowed = 4,
	}
	
	/// <summary>
	/// AsReady is 0 and the default fulfillment direction.
	/// </summary>
	[global::System.Data.Objects.DataClasses.EdmEnumTypeAttribute(NamespaceName="Callator", Name="FulfillmentDirections")]
	[global::System.Runtime.Serialization.DataContractAttribute()]
	public enum FulfillmentDirections : byte
	{
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		AsReady = 0,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		FewAsPossible = 1,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		EntireOrder = 2,
	}
	#endregion/
	
	#region Interfaces
	
	/// <summary>
	/// Pairs a Warning event carrying WarningEventArgs with ProcessWarnings, which returns a bool.
	/// As C# requires for out parameters, every implementation must assign Warnings on every return
	/// path.
	/// </summary>
	public interface IObjectWarnings
	{
		event EventHandler<WarningEventArgs> Warning;		
		bool ProcessWarnings( out string Warnings );
		
	}
	
	/// <summary>
	/// Enabled is read-only, so callers can check it but not switch it through this interface.
	/// Profiles are registered against a member ID and deleted by profile ID.
	/// </summary>
	public interface IPaymentProfileService
    {
		
        bool Enabled { get;  }
        void RegisterNewProfile( Guid memberID, NewCreditCardProfile cardInformation );
        void DeleteProfile( Guid profileID );
        /// <summary>
        /// The two ProcessPayment overloads differ only in their first parameter, an Order or a
        /// Payment. Both take the stored profile ID, the ccv string, a payment type ID and an
        /// authorizeOnly flag, and both return an IPaymentResponse.
        /// </summary>
        IPaymentResponse ProcessPayment( Order order, Guid profileID, string ccv, Guid paymentTypeID, bool authorizeOnly );
        IPaymentResponse ProcessPayment( Payment payment, Guid profileID, string ccv, Guid paymentTypeID, bool authorizeOnly );
		
    }
	
    /// <summary>
    /// Apart from IsSuccess, every detail of the response is a string, including the codes and the
    /// transaction ID. SerializeResponseProperties and ResponseSummary return two further text
    /// renderings.
    /// </summary>
    public interface IPaymentResponse
    {
		
        bool IsSuccess { get; }
        string ReasonCode { get; }
        string ReasonText { get; }
        string ApprovalCode { get; }
        string TransactionId { get; }
		
        string SerializeResponseProperties();
        string ResponseSummary();
		
    }
	
    /// <summary>
    /// ICallatorObject is the common identity and audit contract for persisted records.
    /// ModifiedByID can be null when no user is recorded.
    /// </summary>
    public interface ICallatorObject
    {

        Guid ID { get; set; }
        DateTime Modified { get; set; }
        Guid? ModifiedByID { get; set; }

        /// <summary>
        /// Saved reports through UpdateResults, whose 0 member is Successfull, so a default
        /// UpdateResults value already reads as success.
        /// </summary>
        UpdateResults Saved();
		
    }
	
	/// <summary>
	/// Members are declared out of numeric order. Deposit, 7, comes before InventoryTransfer, 4,
	/// while APCreditMemo, 6, and JournalEntry, 5, come near the end. Only 10 of the range 0 to 14
	/// has no member, and Enum.GetValues returns the members sorted by number.
	/// </summary>
	[global::System.Data.Objects.DataClasses.EdmEnumTypeAttribute(NamespaceName="Callator", Name="JournalEntryTypes")]
	[global::System.Runtime.Serialization.DataContractAttribute()]
	public enum JournalEntryTypes : byte
	{
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Invoice = 0,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Payment = 1,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Shipment = 2,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Bill = 3,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Deposit = 7,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		InventoryTransfer = 4,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		ARCreditMemo = 8,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		ExpenseReport = 9,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		InventoryAdjustment = 11,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		EmployeeBill = 12,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		APCreditMemo = 6,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		JournalEntry = 5,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		StockCount = 13,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		YearEnd = 14,
	}
	
	/// <summary>
	/// Exact is 0 and the default match type.
	/// </summary>
	[global::System.Data.Objects.DataClasses.EdmEnumTypeAttribute(NamespaceName="Callator", Name="LogMatchTypes")]
	[global::System.Runtime.Serialization.DataContractAttribute()]
	public enum LogMatchTypes : byte
	{
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Exact = 0,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Phrase = 1,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Broad = 2,
	}
	
	/// <summary>
	/// This enum keeps an int underlying type, with Invoice at 0 as the default. Its Bill is 2,
	/// while Bill in JournalEntryTypes is 3, so the two enums are not numerically interchangeable.
	/// </summary>
	[global::System.Data.Objects.DataClasses.EdmEnumTypeAttribute(NamespaceName="Callator", Name="PaymentDetailTypes")]
	[global::System.Runtime.Serialization.DataContractAttribute()]
	public enum PaymentDetailTypes
	{
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Invoice = 0,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		CreditMemo = 1,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Bill = 2,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Order = 3,
	}
	
	/// <summary>
	/// AR members use 1 to 6 and AP members use 100 to 105, so the single test value &gt;= 100
	/// tells the two groups apart. The number 0 is unnamed.
	/// </summary>
	[global::System.Data.Objects.DataClasses.EdmEnumTypeAttribute(NamespaceName="Callator", Name="PaymentItemType")]
	[global::System.Runtime.Serialization.DataContractAttribute()]
	public enum PaymentItemType : byte
	{
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		ARPayment = 1,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		ARInvoiceAdjustment = 2,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		ARPaymentAdjustment = 3,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		ARCreditMemo = 4,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		ARPaymentAdjustmentAdjustment = 5,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		ARInvoiceAdjustmentAdjustment = 6,
		/// <summary>
		/// To keep the AR and AP split, new AR members must stay below 100 and new AP members at or
		/// above it. The byte underlying type caps both groups at 255.
		/// </summary>
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		APPayment = 100,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		APPaymentAdjustment = 101,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		APPaymentAdjustmentAdjustment = 102,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		APBillAdjustment = 103,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		APBillAdjustmentAdjustment = 104,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		APCreditMemo = 105,
	}
	
	/// <summary>
	/// Other is declared last but holds 9, between Wire at 8 and Cash at 10. Every value from 0 to
	/// 12 is named.
	/// </summary>
	[global::System.Data.Objects.DataClasses.EdmEnumTypeAttribute(NamespaceName="Callator", Name="PaymentMapTypes")]
	[global::System.Runtime.Serialization.DataContractAttribute()]
	public enum PaymentMapTypes : byte
	{
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Visa = 0,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		MasterCard = 1,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Amex = 2,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Discover = 3,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		OtherCreditCard = 4,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Check = 5,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		eCheck = 6,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Debit = 7,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Wire = 8,
		/// <summary>
		/// Cash is 10 here but 0 in CODPaymentMethods, and GiftCard is 11 here but 4 in
		/// ProductTypes, so same-named members across these enums do not share numbers.
		/// </summary>
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Cash = 10,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		GiftCard = 11,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		DebitCardWithIssueNo = 12,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Other = 9,
	}
	
	/// <summary>
	/// Unreconciled is 0 and the default payment status.
	/// </summary>
	[global::System.Data.Objects.DataClasses.EdmEnumTypeAttribute(NamespaceName="Callator", Name="PaymentStatuses")]
	[global::System.Runtime.Serialization.DataContractAttribute()]
	public enum PaymentStatuses : byte
	{
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Unreconciled = 0,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reconciled = 1,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Cleared = 2,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		NSF = 3,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Authorized = 4,
	}
	
	/// <summary>
	/// Individual is 0 and the default person type.
	/// </summary>
	[global::System.Data.Objects.DataClasses.EdmEnumTypeAttribute(NamespaceName="Callator", Name="PersonTypes")]
	[global::System.Runtime.Serialization.DataContractAttribute()]
	public enum PersonTypes : byte
	{
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Individual = 0,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Personnel = 1,
	}
	
	/// <summary>
	/// Values rise from 0 to 3 in declaration order, so a comparison such as value &gt;= High
	/// selects High and Urget.
	/// </summary>
	[global::System.Data.Objects.DataClasses.EdmEnumTypeAttribute(NamespaceName="Callator", Name="Priorities")]
	[global::System.Runtime.Serialization.DataContractAttribute()]
	public enum Priorities : byte
	{
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Low = 0,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Medium = 1,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		High = 2,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Urget = 3,
	}
	
	/// <summary>
	/// Members are declared out of numeric order. By number they run Inventoried 0, Assembled 1,
	/// Kit 2, BillOfMaterials 3, GiftCard 4, ServiceContract 5, MatrixTemplate 6, Service 7,
	/// RawMaterial 8 and Asset 9, so every value from 0 to 9 is named.
	/// </summary>
	[global::System.Data.Objects.DataClasses.EdmEnumTypeAttribute(NamespaceName="Callator", Name="ProductTypes")]
	[global::System.Runtime.Serialization.DataContractAttribute()]
	public enum ProductTypes : byte
	{
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Inventoried = 0,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Service = 7,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		MatrixTemplate = 6,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Kit = 2,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		BillOfMaterials = 3,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Assembled = 1,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		GiftCard = 4,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		ServiceContract = 5,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		RawMaterial = 8,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Asset = 9,
	}
	
	/// <summary>
	/// Numbering starts at 1, so 0 is not a defined log type.
	/// </summary>
	[global::System.Data.Objects.DataClasses.EdmEnumTypeAttribute(NamespaceName="Callator", Name="RecurringLogTypes")]
	[global::System.Runtime.Serialization.DataContractAttribute()]
	public enum RecurringLogTypes
	{
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Success = 1,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Failure = 2,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Warning = 3,
	}
	
	/// <summary>
	/// This is a plain int enum without entity-model attributes, numbered from 0. Unlike EventTypes
	/// it has no Email member, and its numbers differ from that enum's.
	/// </summary>
	public enum ReminderTypes
	{
		Task = 0,
		Appointment = 1,
		CallLog = 2,
	}
	
	/// <summary>
	/// The value 4 is unused, and a numeric comparison does not give the progress of an
	/// order.
	/// </summary>
	[global::System.Data.Objects.DataClasses.EdmEnumTypeAttribute(NamespaceName="Callator", Name="SalesOrderStatuses")]
	[global::System.Runtime.Serialization.DataContractAttribute()]
	public enum SalesOrderStatuses : byte
	{
		/// <summary>
		/// Submitted is 0, so a zero-initialized status reads as Submitted.
		/// </summary>
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Submitted = 0,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		CreditCleared = 1,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		InProduction = 2,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		BackOrder = 3,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		PartiallyShipped = 5,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Complete = 6,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		OnHold = 7,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		UnderReview = 8,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Cancelled = 9,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Abandoned = 10,
	}
	
	/// <summary>
	/// Any is 0 and the default, and the four concrete order kinds use 1 to 4.
	/// </summary>
	[global::System.Data.Objects.DataClasses.EdmEnumTypeAttribute(NamespaceName="Callator", Name="SalesOrderTypes")]
	[global::System.Runtime.Serialization.DataContractAttribute()]
	public enum SalesOrderTypes
	{
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Any = 0,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Parts = 1,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Equipment = 2,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Service = 3,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Repair = 4,
	}
	
	/// <summary>
	/// None is 0 and the default serial-number rule.
	/// </summary>
	[global::System.Data.Objects.DataClasses.EdmEnumTypeAttribute(NamespaceName="Callator", Name="SerialNumberRules")]
	[global::System.Runtime.Serialization.DataContractAttribute()]
	public enum SerialNumberRules
	{
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		None = 0,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Required = 1,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		ShippingOnly = 2,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		ReceivingOnly = 3,
	}
	
	/// <summary>
	/// Worker is 0 and the default assignee type.
	/// </summary>
	[global::System.Data.Objects.DataClasses.EdmEnumTypeAttribute(NamespaceName="Callator", Name="TaskAssigneeTypes")]
	[global::System.Runtime.Serialization.DataContractAttribute()]
	public enum TaskAssigneeTypes : byte
	{
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Worker = 0,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Administrator = 1,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Supervisor = 2,
	}
	
	/// <summary>
	/// NotStarted is 0 and the default. Complete is 3, but Deferred at 4 and AwaitingConfirmation
	/// at 5 follow it, so value &gt;= Complete also selects those two.
	/// </summary>
	[global::System.Data.Objects.DataClasses.EdmEnumTypeAttribute(NamespaceName="Callator", Name="TaskStatuses")]
	[global::System.Runtime.Serialization.DataContractAttribute()]
	public enum TaskStatuses : byte
	{
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		NotStarted = 0,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		InProgress = 1,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Waiting = 2,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Complete = 3,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Deferred = 4,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		AwaitingConfirmation = 5,
	}
	
	/// <summary>
	/// This enum carries no entity-model or data-contract attributes. Successfull is 0, so
	/// default(UpdateResults) equals Successfull, and an unassigned result cannot be told apart
	/// from a success.
	/// </summary>
	public enum UpdateResults
	{
		Successfull = 0,
		Failed = 1,
		NoUpdate = 2,
		NoConnection = 3,
	}
	
	/// <summary>
	/// Valid is 0, so an unassigned result reads as Valid. NoChange, 2, is separate from both Valid
	/// and Invalid.
	/// </summary>
	public enum ValidationResults
	{
		Valid = 0,
		Invalid = 1,
		NoChange = 2,
	}
	
	/// <summary>
	/// This enum keeps an int underlying type, with Visit at 0 as the default, and its eight
	/// members run 0 to 7 without gaps.
	/// </summary>
	[global::System.Data.Objects.DataClasses.EdmEnumTypeAttribute(NamespaceName="Callator", Name="WebSiteLogTypes")]
	[global::System.Runtime.Serialization.DataContractAttribute()]
	public enum WebSiteLogTypes
	{
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Visit = 0,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Checkout = 1,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		FailedCheckout = 2,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Error = 3,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Login = 4,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		LoginFailed = 5,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		ChatRequest = 6,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		AccountCreated = 7,
	}
	
	/// <summary>
	/// Download is 0 and the default statistic type.
	/// </summary>
	[global::System.Data.Objects.DataClasses.EdmEnumTypeAttribute(NamespaceName="Callator", Name="WebStatisticTypes")]
	[global::System.Runtime.Serialization.DataContractAttribute()]
	public enum WebStatisticTypes
	{
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Download = 0,
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		SiteVisit = 1,
	}
	#endregion
}

#pragma warning restore 1591
