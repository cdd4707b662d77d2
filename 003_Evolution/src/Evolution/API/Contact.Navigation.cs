/*
 * Exposes the Contact entity's Entity Framework relationships as properties, each a thin wrapper
 * over the RelationshipManager that the entity reaches through IEntityWithRelationships. To-many
 * ends come back as EntityCollection objects from GetRelatedCollection. To-one ends usually appear
 * twice: once as the related entity, read and written through the EntityReference's Value, and
 * once as the EntityReference object itself. Every lookup is keyed by a relationship name in the
 * Callator namespace plus a target role, so two properties that share a target type are told apart
 * only by the relationship name. Setters that take a collection or reference object pass it to the
 * Initialize methods and ignore null.
 */
using System.ComponentModel;

namespace Evolution.API
{
	using System.Data.Objects.DataClasses;
	using System.Runtime.Serialization;
	using System.Xml.Serialization;

	public partial class Contact : CallatorObject, ICallatorObject
	{
		/// <summary>
		/// Exposes the to-one Category end as its EntityReference rather than as a Category value,
		/// so callers can call Load, check IsLoaded or read the EntityKey. Browsable(false) keeps
		/// it out of designer property grids, and DataMember lets DataContract serialization carry
		/// it.
		/// </summary>
		[Browsable(false)]
		[DataMember]
		public EntityReference<Category> CategoryReference
		{
			// The relationship and role names must match the Callator model exactly. A mismatch
			// is only detected at run time, when the RelationshipManager lookup fails.
			get
			{
				// Each read asks the RelationshipManager again, which hands back the related end
				// it already tracks for this relationship and role, so repeated reads see the same
				// state.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("Callator.CategoryContact", "Category");
			}
			set
			{
				// Assigning null does nothing here; it does not clear the relationship. To drop
				// the Category, set Value on the returned reference to null. A non-null reference,
				// such as one rebuilt by a DataContract deserializer, is attached through
				// InitializeRelatedReference.
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Category>("Callator.CategoryContact", "Category", value);
				}
			}
		}
		/// <summary>
		/// To-many end of FK_MemberRFQs_Members with role MemberRFQs. XmlIgnore and SoapIgnore stop
		/// XmlSerializer and SOAP formatting from walking into the related RFQs, while DataMember
		/// still includes them in DataContract serialization. EdmRelationshipNavigationProperty
		/// must name the same relationship and role as the accessors, so change all three strings
		/// together.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		[DataMember]
		[EdmRelationshipNavigationProperty("Callator", "FK_MemberRFQs_Members", "MemberRFQs")]
		public EntityCollection<RFQ> RFQs
		{
			get
			{
				// The collection holds only what the context has materialized or the caller has
				// added; reading it does not query the store.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<RFQ>("Callator.FK_MemberRFQs_Members", "MemberRFQs");
			}
			set
			{
				// A null value leaves the current collection in place. A non-null collection is
				// attached to this entity through InitializeRelatedCollection.
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<RFQ>("Callator.FK_MemberRFQs_Members", "MemberRFQs", value);
				}
			}
		}

		/// <summary>
		/// The elements are CouponContact entities under role CouponMembers of
		/// FK_CouponMembers_Members. The property name matches neither string, so search by
		/// relationship name when tracing it in the model.
		/// </summary>
		[EdmRelationshipNavigationProperty("Callator", "FK_CouponMembers_Members", "CouponMembers")]
		[XmlIgnore]
		[SoapIgnore]
		[DataMember]
		public EntityCollection<CouponContact> Coupons
		{
			get
			{
				return ((IEntityWithRelationships) this).RelationshipManager.GetRelatedCollection<CouponContact>(
					"Callator.FK_CouponMembers_Members", "CouponMembers");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships) this).RelationshipManager.InitializeRelatedCollection
						<CouponContact>("Callator.FK_CouponMembers_Members", "CouponMembers", value);
				}
			}
		}
		/// <summary>
		/// Holds ContactProduct entities through FK_MemberProducts_Members. It is separate from
		/// Products further down, which reaches Product entities through ContactProduct1. The
		/// manager tracks the two relationships independently, so adding to one does not change the
		/// other.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		[DataMember]
		[EdmRelationshipNavigationProperty("Callator", "FK_MemberProducts_Members", "MemberProducts")]
		public EntityCollection<ContactProduct> ProductsOwned
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ContactProduct>("Callator.FK_MemberProducts_Members", "MemberProducts");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ContactProduct>("Callator.FK_MemberProducts_Members", "MemberProducts", value);
				}
			}
		}
		/// <summary>
		/// ProductSupplier entities under role ProductSuppliers of FK_ProductSuppliers_Members. The
		/// attribute and both accessors name the same pair.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		[DataMember]
		[EdmRelationshipNavigationProperty("Callator", "FK_ProductSuppliers_Members", "ProductSuppliers")]
		public EntityCollection<ProductSupplier> ProductSuppliers
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ProductSupplier>("Callator.FK_ProductSuppliers_Members", "ProductSuppliers");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ProductSupplier>("Callator.FK_ProductSuppliers_Members", "ProductSuppliers", value);
				}
			}
		}
		/// <summary>
		/// ProductValuation entities under role ProductValuations of FK_ProductValuations_Members.
		/// Null assignments are ignored, as with every collection setter here.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		[DataMember]
		[EdmRelationshipNavigationProperty("Callator", "FK_ProductValuations_Members", "ProductValuations")]
		public EntityCollection<ProductValuation> ProductValuations
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ProductValuation>("Callator.FK_ProductValuations_Members", "ProductValuations");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ProductValuation>("Callator.FK_ProductValuations_Members", "ProductValuations", value);
				}
			}
		}
		/// <summary>
		/// The element type is CreditMemo, but the relationship is FK_MemberReturns_Members and the
		/// role is MemberReturn. The RelationshipManager matches on these strings, not on the
		/// property or type name.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		[DataMember]
		[EdmRelationshipNavigationProperty("Callator", "FK_MemberReturns_Members", "MemberReturn")]
		public EntityCollection<CreditMemo> CreditMemos
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<CreditMemo>("Callator.FK_MemberReturns_Members", "MemberReturn");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<CreditMemo>("Callator.FK_MemberReturns_Members", "MemberReturn", value);
				}
			}
		}
		/// <summary>
		/// The role name Bill is singular although this end is a collection. Multiplicity comes
		/// from the model, and GetRelatedCollection fails at run time if the model declares this
		/// end as to-one.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		[DataMember]
		[EdmRelationshipNavigationProperty("Callator", "FK_MemberBills_Members", "Bill")]
		public EntityCollection<Bill> Bills
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Bill>("Callator.FK_MemberBills_Members", "Bill");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Bill>("Callator.FK_MemberBills_Members", "Bill", value);
				}
			}
		}
		/// <summary>
		/// PurchaseOrder entities under role MemberPurchaseOrder of
		/// FK_MemberPurchaseOrders_Members. These are whole orders, whereas DropShips below yields
		/// detail rows.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		[DataMember]
		[EdmRelationshipNavigationProperty("Callator", "FK_MemberPurchaseOrders_Members", "MemberPurchaseOrder")]
		public EntityCollection<PurchaseOrder> PurchaseOrders
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<PurchaseOrder>("Callator.FK_MemberPurchaseOrders_Members", "MemberPurchaseOrder");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<PurchaseOrder>("Callator.FK_MemberPurchaseOrders_Members", "MemberPurchaseOrder", value);
				}
			}
		}
		/// <summary>
		/// Despite its name, this holds PurchaseOrderDetail entities linked through
		/// ContactPurchaseOrderDetail. That gives order lines tied directly to this contact,
		/// independent of the lines reachable through PurchaseOrders.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		[DataMember]
		[EdmRelationshipNavigationProperty("Callator", "ContactPurchaseOrderDetail", "PurchaseOrderDetail")]
		public EntityCollection<PurchaseOrderDetail> DropShips
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<PurchaseOrderDetail>("Callator.ContactPurchaseOrderDetail", "PurchaseOrderDetail");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<PurchaseOrderDetail>("Callator.ContactPurchaseOrderDetail", "PurchaseOrderDetail", value);
				}
			}
		}
		/// <summary>
		/// ContactCustomData entities under role MemberCustomData of FK_MemberCustomData_Members.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		[DataMember]
		[EdmRelationshipNavigationProperty("Callator", "FK_MemberCustomData_Members", "MemberCustomData")]
		public EntityCollection<ContactCustomData> CustomData
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ContactCustomData>("Callator.FK_MemberCustomData_Members", "MemberCustomData");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ContactCustomData>("Callator.FK_MemberCustomData_Members", "MemberCustomData", value);
				}
			}
		}
		/// <summary>
		/// Value view of the to-one ContactStatus end. Reading returns the reference's Value, which
		/// is null when no status is loaded or assigned. Unlike the Reference setters, assigning
		/// null here goes through and clears the relationship.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		[DataMember]
		[EdmRelationshipNavigationProperty("Callator", "ContactStatusContact", "ContactStatus")]
		public ContactStatus ContactStatus
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContactStatus>("Callator.ContactStatusContact", "ContactStatus").Value;
			}
			// The setter fetches the same EntityReference that ContactStatusReference returns and
			// changes its Value, so the two properties always show the same related status.
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContactStatus>("Callator.ContactStatusContact", "ContactStatus").Value = value;
			}
		}
		/// <summary>
		/// Same relationship and role as ContactStatus, but returns the EntityReference itself so
		/// callers can Load it or read its EntityKey. Assigning null is ignored.
		/// </summary>
		[Browsable(false)]
		[DataMember]
		public EntityReference<ContactStatus> ContactStatusReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContactStatus>("Callator.ContactStatusContact", "ContactStatus");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ContactStatus>("Callator.ContactStatusContact", "ContactStatus", value);
				}
			}
		}
		/// <summary>
		/// Reaches Product entities directly through ContactProduct1 with role Product,
		/// independently of ProductsOwned. The attribute and both accessors must keep the trailing
		/// 1 in the relationship name.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		[DataMember]
		[EdmRelationshipNavigationProperty("Callator", "ContactProduct1", "Product")]
		public EntityCollection<Product> Products
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Product>("Callator.ContactProduct1", "Product");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Product>("Callator.ContactProduct1", "Product", value);
				}
			}
		}
		/// <summary>
		/// ContactTaxExemption entities under role MemberTaxExemption of
		/// FK_MemberTaxExemptions_Members.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		[DataMember]
		[EdmRelationshipNavigationProperty("Callator", "FK_MemberTaxExemptions_Members", "MemberTaxExemption")]
		public EntityCollection<ContactTaxExemption> TaxExemptions
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ContactTaxExemption>("Callator.FK_MemberTaxExemptions_Members", "MemberTaxExemption");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ContactTaxExemption>("Callator.FK_MemberTaxExemptions_Members", "MemberTaxExemption", value);
				}
			}
		}
		/// <summary>
		/// ContactTaxNumber entities under role MemberTaxNumber of FK_MemberTaxNumbers_Members.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		[DataMember]
		[EdmRelationshipNavigationProperty("Callator", "FK_MemberTaxNumbers_Members", "MemberTaxNumber")]
		public EntityCollection<ContactTaxNumber> TaxNumbers
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ContactTaxNumber>("Callator.FK_MemberTaxNumbers_Members", "MemberTaxNumber");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ContactTaxNumber>("Callator.FK_MemberTaxNumbers_Members", "MemberTaxNumber", value);
				}
			}
		}
		/// <summary>
		/// Same value-and-reference pattern as ContactStatus, over PaymentTermContact. Assigning
		/// null here clears the payment term, while assigning null to PaymentTermReference does
		/// nothing.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		[DataMember]
		[EdmRelationshipNavigationProperty("Callator", "PaymentTermContact", "PaymentTerm")]
		public PaymentTerm PaymentTerm
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PaymentTerm>("Callator.PaymentTermContact", "PaymentTerm").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PaymentTerm>("Callator.PaymentTermContact", "PaymentTerm").Value = value;
			}
		}
		/// <summary>
		/// Reference form of PaymentTerm. Calling Load on it fills the value that PaymentTerm then
		/// returns.
		/// </summary>
		[Browsable(false)]
		[DataMember]
		public EntityReference<PaymentTerm> PaymentTermReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PaymentTerm>("Callator.PaymentTermContact", "PaymentTerm");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<PaymentTerm>("Callator.PaymentTermContact", "PaymentTerm", value);
				}
			}
		}
		/// <summary>
		/// ContactNote entities under role MemberNote of FK_MemberNotes_Members.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		[DataMember]
		[EdmRelationshipNavigationProperty("Callator", "FK_MemberNotes_Members", "MemberNote")]
		public EntityCollection<ContactNote> ContactNotes
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ContactNote>("Callator.FK_MemberNotes_Members", "MemberNote");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ContactNote>("Callator.FK_MemberNotes_Members", "MemberNote", value);
				}
			}
		}
		/// <summary>
		/// To-one Source end over FK_Members_Sources. The getter returns null when no Source is
		/// loaded or assigned, and the setter writes through the shared EntityReference.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		[DataMember]
		[EdmRelationshipNavigationProperty("Callator", "FK_Members_Sources", "Source")]
		public Source Source
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Source>("Callator.FK_Members_Sources", "Source").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Source>("Callator.FK_Members_Sources", "Source").Value = value;
			}
		}
		/// <summary>
		/// Reference form of Source, sharing the relationship and role strings with the property
		/// above. A null assignment is ignored.
		/// </summary>
		[Browsable(false)]
		[DataMember]
		public EntityReference<Source> SourceReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Source>("Callator.FK_Members_Sources", "Source");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Source>("Callator.FK_Members_Sources", "Source", value);
				}
			}
		}
		/// <summary>
		/// EmployeeContractInsurance entities under role EmployeeContractInsurance of
		/// ContactEmployeeContractInsurance.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		[DataMember]
		[EdmRelationshipNavigationProperty("Callator", "ContactEmployeeContractInsurance", "EmployeeContractInsurance")]
		public EntityCollection<EmployeeContractInsurance> ContractInsurance
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<EmployeeContractInsurance>("Callator.ContactEmployeeContractInsurance", "EmployeeContractInsurance");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<EmployeeContractInsurance>("Callator.ContactEmployeeContractInsurance", "EmployeeContractInsurance", value);
				}
			}
		}
		/// <summary>
		/// Channel entities under role Channel of ContactChannel. The name ReferralChannels appears
		/// in none of the mapping strings.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		[DataMember]
		[EdmRelationshipNavigationProperty("Callator", "ContactChannel", "Channel")]
		public EntityCollection<Channel> ReferralChannels
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Channel>("Callator.ContactChannel", "Channel");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Channel>("Callator.ContactChannel", "Channel", value);
				}
			}
		}

		/// <summary>
		/// BDCRep and SalesRep both point at Employee with role Employee. Only the relationship
		/// name, EmployeeContact here and EmployeeContact1 below, tells them apart, so swapping
		/// those strings would silently swap the two employees.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		[DataMember]
		[EdmRelationshipNavigationProperty("Callator", "EmployeeContact", "Employee")]
		public Employee BDCRep
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.EmployeeContact", "Employee").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.EmployeeContact", "Employee").Value = value;
			}
		}
		/// <summary>
		/// Reference form of BDCRep over EmployeeContact. Loading it fills BDCRep without touching
		/// SalesRep.
		/// </summary>
		[Browsable(false)]
		[DataMember]
		public EntityReference<Employee> BDCRepReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.EmployeeContact", "Employee");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Employee>("Callator.EmployeeContact", "Employee", value);
				}
			}
		}

		/// <summary>
		/// Uses EmployeeContact1. Assigning the same Employee here and to BDCRep creates two
		/// separate relationships, one under each name.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		[DataMember]
		[EdmRelationshipNavigationProperty("Callator", "EmployeeContact1", "Employee")]
		public Employee SalesRep
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.EmployeeContact1", "Employee").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.EmployeeContact1", "Employee").Value = value;
			}
		}
		/// <summary>
		/// Reference form of SalesRep. It must use EmployeeContact1 like the property above, or the
		/// two would read different ends.
		/// </summary>
		[Browsable(false)]
		[DataMember]
		public EntityReference<Employee> SalesRepReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.EmployeeContact1", "Employee");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Employee>("Callator.EmployeeContact1", "Employee", value);
				}
			}
		}
		/// <summary>
		/// To-one AddressType end over FK_Members_AddressType. It uses the same value pattern,
		/// where null clears the relationship.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		[DataMember]
		[EdmRelationshipNavigationProperty("Callator", "FK_Members_AddressType", "AddressType")]
		public AddressType AddressType
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<AddressType>("Callator.FK_Members_AddressType", "AddressType").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<AddressType>("Callator.FK_Members_AddressType", "AddressType").Value = value;
			}
		}
		/// <summary>
		/// Reference form of AddressType. A null assignment is ignored.
		/// </summary>
		[Browsable(false)]
		[DataMember]
		public EntityReference<AddressType> AddressTypeReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<AddressType>("Callator.FK_Members_AddressType", "AddressType");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<AddressType>("Callator.FK_Members_AddressType", "AddressType", value);
				}
			}
		}
		/// <summary>
		/// To-one Territory end over FK_Members_Territories. The getter returns null until a
		/// Territory is loaded or assigned.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		[DataMember]
		[EdmRelationshipNavigationProperty("Callator", "FK_Members_Territories", "Territory")]
		public Territory Territory
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Territory>("Callator.FK_Members_Territories", "Territory").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Territory>("Callator.FK_Members_Territories", "Territory").Value = value;
			}
		}
		/// <summary>
		/// Reference form of Territory, sharing the same relationship and role.
		/// </summary>
		[Browsable(false)]
		[DataMember]
		public EntityReference<Territory> TerritoryReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Territory>("Callator.FK_Members_Territories", "Territory");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Territory>("Callator.FK_Members_Territories", "Territory", value);
				}
			}
		}
		
		/// <summary>
		/// To-one Industry end over IndustryContact. Setting Value to null removes the
		/// relationship.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		[DataMember]
		[EdmRelationshipNavigationProperty("Callator", "IndustryContact", "Industry")]
		public Industry Industry
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Industry>("Callator.IndustryContact", "Industry").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Industry>("Callator.IndustryContact", "Industry").Value = value;
			}
		}
		/// <summary>
		/// Reference form of Industry. A non-null value is attached through
		/// InitializeRelatedReference, and null is ignored.
		/// </summary>
		[Browsable(false)]
		[DataMember]
		public EntityReference<Industry> IndustryReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Industry>("Callator.IndustryContact", "Industry");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Industry>("Callator.IndustryContact", "Industry", value);
				}
			}
		}
		
		/// <summary>
		/// To-one Probability end over ProbabilityContact, using the same value pattern as the
		/// other single ends.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		[DataMember]
		[EdmRelationshipNavigationProperty("Callator", "ProbabilityContact", "Probability")]
		public Probability Probability
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Probability>("Callator.ProbabilityContact", "Probability").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Probability>("Callator.ProbabilityContact", "Probability").Value = value;
			}
		}
		/// <summary>
		/// Reference form of Probability, for Load, IsLoaded and EntityKey access.
		/// </summary>
		[Browsable(false)]
		[DataMember]
		public EntityReference<Probability> ProbabilityReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Probability>("Callator.ProbabilityContact", "Probability");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Probability>("Callator.ProbabilityContact", "Probability", value);
				}
			}
		}
		
		/// <summary>
		/// The property and its reference are named FreightTerms, but the type, role and
		/// relationship all use FreightTerm. Only the strings matter to the RelationshipManager.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		[DataMember]
		[EdmRelationshipNavigationProperty("Callator", "FreightTermContact", "FreightTerm")]
		public FreightTerm FreightTerms
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<FreightTerm>("Callator.FreightTermContact", "FreightTerm").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<FreightTerm>("Callator.FreightTermContact", "FreightTerm").Value = value;
			}
		}
		/// <summary>
		/// Reference form of FreightTerms over FreightTermContact. A null assignment is ignored.
		/// </summary>
		[Browsable(false)]
		[DataMember]
		public EntityReference<FreightTerm> FreightTermsReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<FreightTerm>("Callator.FreightTermContact", "FreightTerm");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<FreightTerm>("Callator.FreightTermContact", "FreightTerm", value);
				}
			}
		}
		/// <summary>
		/// To-one EnquiryMethod end over FK_Members_EnquiryMethods. Reading yields null when
		/// nothing is loaded or assigned.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		[DataMember]
		[EdmRelationshipNavigationProperty("Callator", "FK_Members_EnquiryMethods", "EnquiryMethod")]
		public EnquiryMethod EnquiryMethod
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<EnquiryMethod>("Callator.FK_Members_EnquiryMethods", "EnquiryMethod").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<EnquiryMethod>("Callator.FK_Members_EnquiryMethods", "EnquiryMethod").Value = value;
			}
		}
		/// <summary>
		/// Reference form of EnquiryMethod, sharing its relationship and role with the property
		/// above.
		/// </summary>
		[Browsable(false)]
		[DataMember]
		public EntityReference<EnquiryMethod> EnquiryMethodReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<EnquiryMethod>("Callator.FK_Members_EnquiryMethods", "EnquiryMethod");
			}
			set
			{
				// Only a non-null reference reaches InitializeRelatedReference. A null leaves the
				// existing relationship untouched, as in every Reference setter here.
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<EnquiryMethod>("Callator.FK_Members_EnquiryMethods", "EnquiryMethod", value);
				}
			}
		}
	}
}
