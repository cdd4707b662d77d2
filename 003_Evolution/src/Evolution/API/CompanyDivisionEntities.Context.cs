/*
 * Exposes each entity set of an Entity Framework ObjectContext as a typed ObjectSet property that
 * is created on first read and then reused. Each getter tests its own backing field for null,
 * fills it through the context's CreateObjectSet<T> with the quoted set name, and returns the
 * stored instance. All sets come from this one context, so entities handled through any of them
 * share one change tracker, and one SaveChanges writes their pending changes together. No getter
 * reads another, so they can be used in any order, and nothing here resets a field, so each set
 * lives as long as the context.
 */
namespace Evolution.API
{
    using System.Data.Objects;
    using System.Data.EntityClient;
    
    public partial class CallatorContainer : ObjectContext
    {
        /// <summary>
        /// Reading this property never touches the database. ObjectSet&lt;T&gt; implements
        /// IQueryable&lt;T&gt;, so LINQ composed on it becomes a store query only when it is
        /// enumerated. AddObject or DeleteObject on it only stage changes until the context saves.
        /// </summary>
        public ObjectSet<Product> ProductSet
        {
            // All the cost and any exception of this getter fall on the first read for a given
            // context instance. Later reads are only a field test and a return.
            get
            {
                // Null is the only marker for "not created yet". Nothing here assigns null back,
                // so once this branch has stored a set it is skipped for the rest of the context's
                // life.
                if ((_ProductSet == null))
                {
                    // An unqualified name like "ProductSet" is looked up in the context's default
                    // entity container. Product must agree with the type the model gives that set,
                    // or the call throws. The field is written only after the call returns, so a
                    // failed call leaves it null, and the next read repeats the attempt and fails
                    // the same way.
                    _ProductSet = base.CreateObjectSet<Product>("ProductSet");
                }
                // Trace: the first read finds null, creates the set, stores it and returns it. A
                // second read skips the branch and returns the very same instance, so no second
                // lookup happens and both reads are equal by reference.
                return _ProductSet;
            }
        }
        /// <summary>
        /// Each property has its own backing field, so reading OrderDetailSet builds only this set.
        /// Every other set stays uncreated until it is read itself.
        /// </summary>
        public ObjectSet<OrderDetail> OrderDetailSet
        {
            get
            {
                if ((_OrderDetailSet == null))
                {
                    // Entities loaded or added through this set are tracked by the same context as
                    // those in ProductSet and the rest. One SaveChanges therefore commits all of
                    // them together, by default inside a single transaction.
                    _OrderDetailSet = base.CreateObjectSet<OrderDetail>("OrderDetailSet");
                }
                return _OrderDetailSet;
            }
        }
        /// <summary>
        /// The cached set keeps a reference to this context and is only usable while the context
        /// is. After the context is disposed, running a query through it throws instead of opening
        /// a new connection.
        /// </summary>
        public ObjectSet<OrderDetailSerialNo> OrderDetailSerialNoSet
        {
            get
            {
                if ((_OrderDetailSerialNoSet == null))
                {
                    // The property name and the quoted entity set name are independent. Renaming
                    // the property changes only C# callers. Changing the string binds the property
                    // to a different model set, and a typo there still compiles and fails only on
                    // first read.
                    _OrderDetailSerialNoSet = base.CreateObjectSet<OrderDetailSerialNo>("OrderDetailSerialNoSet");
                }
                return _OrderDetailSerialNoSet;
            }
        }
        /// <summary>
        /// Queries through this set use its MergeOption, which is AppendOnly by default. Re-reading
        /// rows for Order entities the context already tracks therefore keeps their in-memory
        /// values rather than overwriting them with store values.
        /// </summary>
        public ObjectSet<Order> OrderSet
        {
            get
            {
                if ((_OrderSet == null))
                {
                    _OrderSet = base.CreateObjectSet<Order>("OrderSet");
                }
                return _OrderSet;
            }
        }
        /// <summary>
        /// There is no setter, so callers cannot replace a set. The null-to-instance change inside
        /// the getter is the only way this property's value ever changes.
        /// </summary>
        public ObjectSet<ShippingMethod> ShippingMethodSet
        {
            get
            {
                if ((_ShippingMethodSet == null))
                {
                    // Calling through base ties the getter to ObjectContext's CreateObjectSet. Any
                    // same-named member this class might declare is not picked up here.
                    _ShippingMethodSet = base.CreateObjectSet<ShippingMethod>("ShippingMethodSet");
                }
                return _ShippingMethodSet;
            }
        }
        /// <summary>
        /// The property returns the concrete ObjectSet&lt;T&gt; rather than IQueryable&lt;T&gt;.
        /// Callers therefore also get AddObject, Attach, DeleteObject and Detach, which the
        /// interface alone does not offer.
        /// </summary>
        public ObjectSet<InvoiceDeduction> InvoiceDeductionSet
        {
            get
            {
                if ((_InvoiceDeductionSet == null))
                {
                    // The named overload binds to the set explicitly. The parameterless
                    // CreateObjectSet<T>() works only when the container holds exactly one set for
                    // T, and naming the set keeps the binding independent of that.
                    _InvoiceDeductionSet = base.CreateObjectSet<InvoiceDeduction>("InvoiceDeductionSet");
                }
                return _InvoiceDeductionSet;
            }
        }
        /// <summary>
        /// Because sets are created on demand, a context that only ever reads InvoiceDetailSet
        /// never builds any other set. A short-lived context pays only for the sets it actually
        /// uses.
        /// </summary>
        public ObjectSet<InvoiceDetail> InvoiceDetailSet
        {
            get
            {
                if ((_InvoiceDetailSet == null))
                {
                    _InvoiceDetailSet = base.CreateObjectSet<InvoiceDetail>("InvoiceDetailSet");
                }
                return _InvoiceDetailSet;
            }
        }
        /// <summary>
        /// Attach on this set adds an existing entity in the Unchanged state. SaveChanges sends no
        /// update for it until a property is changed or its state is set explicitly.
        /// </summary>
        public ObjectSet<InvoiceDetailSerialNo> InvoiceDetailSerialNoSet
        {
            get
            {
                if ((_InvoiceDetailSerialNoSet == null))
                {
                    _InvoiceDetailSerialNoSet = base.CreateObjectSet<InvoiceDetailSerialNo>("InvoiceDetailSerialNoSet");
                }
                return _InvoiceDetailSerialNoSet;
            }
        }
        /// <summary>
        /// DeleteObject on this set only marks a tracked Invoice as Deleted. The row stays in the
        /// database until SaveChanges runs, and queries issued before then can still return it.
        /// </summary>
        public ObjectSet<Invoice> InvoiceSet
        {
            get
            {
                if ((_InvoiceSet == null))
                {
                    _InvoiceSet = base.CreateObjectSet<Invoice>("InvoiceSet");
                }
                return _InvoiceSet;
            }
        }
        /// <summary>
        /// Detach through this set stops tracking an entity. Changes made to it afterwards are
        /// ignored by SaveChanges unless it is attached again.
        /// </summary>
        public ObjectSet<InvoiceTradeIn> InvoiceTradeInSet
        {
            get
            {
                if ((_InvoiceTradeInSet == null))
                {
                    _InvoiceTradeInSet = base.CreateObjectSet<InvoiceTradeIn>("InvoiceTradeInSet");
                }
                return _InvoiceTradeInSet;
            }
        }
        public ObjectSet<ContactShippingAddress> ContactShippingAddressSet
        {
            get
            {
                if ((_ContactShippingAddressSet == null))
                {
                    _ContactShippingAddressSet = base.CreateObjectSet<ContactShippingAddress>("ContactShippingAddressSet");
                }
                return _ContactShippingAddressSet;
            }
        }
        public ObjectSet<PaymentDetail> PaymentDetailSet
        {
            get
            {
                if ((_PaymentDetailSet == null))
                {
                    // After AddObject and a successful SaveChanges, key values the model marks as
                    // store-generated are copied back onto the added PaymentDetail entities.
                    _PaymentDetailSet = base.CreateObjectSet<PaymentDetail>("PaymentDetailSet");
                }
                return _PaymentDetailSet;
            }
        }
        /// <summary>
        /// ObjectSet&lt;T&gt; derives from ObjectQuery&lt;T&gt;, so Include with a navigation path
        /// can be called on this set for eager loading. The path string is checked only when the
        /// query runs.
        /// </summary>
        public ObjectSet<Payment> PaymentSet
        {
            get
            {
                if ((_PaymentSet == null))
                {
                    _PaymentSet = base.CreateObjectSet<Payment>("PaymentSet");
                }
                return _PaymentSet;
            }
        }
        public ObjectSet<PaymentTerm> PaymentTermSet
        {
            get
            {
                if ((_PaymentTermSet == null))
                {
                    _PaymentTermSet = base.CreateObjectSet<PaymentTerm>("PaymentTermSet");
                }
                return _PaymentTermSet;
            }
        }
        /// <summary>
        /// LINQ operators such as Where, called on this cached set, return new query objects. The
        /// set itself is never narrowed, so every later reader starts from all PaymentTypeAccount
        /// rows.
        /// </summary>
        public ObjectSet<PaymentTypeAccount> PaymentTypeAccountSet
        {
            get
            {
                if ((_PaymentTypeAccountSet == null))
                {
                    _PaymentTypeAccountSet = base.CreateObjectSet<PaymentTypeAccount>("PaymentTypeAccountSet");
                }
                return _PaymentTypeAccountSet;
            }
        }
        public ObjectSet<PaymentType> PaymentTypeSet
        {
            get
            {
                if ((_PaymentTypeSet == null))
                {
                    _PaymentTypeSet = base.CreateObjectSet<PaymentType>("PaymentTypeSet");
                }
                return _PaymentTypeSet;
            }
        }
        /// <summary>
        /// The returned set's Context property points back to this container. Code holding only the
        /// set can reach SaveChanges through it.
        /// </summary>
        public ObjectSet<CompanyDivisionEmployee> CompanyDivisionEmployeeSet
        {
            get
            {
                if ((_CompanyDivisionEmployeeSet == null))
                {
                    _CompanyDivisionEmployeeSet = base.CreateObjectSet<CompanyDivisionEmployee>("CompanyDivisionEmployeeSet");
                }
                return _CompanyDivisionEmployeeSet;
            }
        }
        /// <summary>
        /// The set's EntitySet property exposes the model metadata it was bound to, including the
        /// resolved name, so the binding made here can be checked at run time.
        /// </summary>
        public ObjectSet<Employee> EmployeeSet
        {
            get
            {
                if ((_EmployeeSet == null))
                {
                    _EmployeeSet = base.CreateObjectSet<Employee>("EmployeeSet");
                }
                return _EmployeeSet;
            }
        }
        public ObjectSet<SecurityProfileDetail> SecurityProfileDetailSet
        {
            get
            {
                if ((_SecurityProfileDetailSet == null))
                {
                    _SecurityProfileDetailSet = base.CreateObjectSet<SecurityProfileDetail>("SecurityProfileDetailSet");
                }
                return _SecurityProfileDetailSet;
            }
        }
        public ObjectSet<SecurityProfile> SecurityProfileSet
        {
            get
            {
                if ((_SecurityProfileSet == null))
                {
                    _SecurityProfileSet = base.CreateObjectSet<SecurityProfile>("SecurityProfileSet");
                }
                return _SecurityProfileSet;
            }
        }
        public ObjectSet<EmailFolder> EmailFolderSet
        {
            get
            {
                if ((_EmailFolderSet == null))
                {
                    _EmailFolderSet = base.CreateObjectSet<EmailFolder>("EmailFolderSet");
                }
                return _EmailFolderSet;
            }
        }
        public ObjectSet<WebAccessType> WebAccessTypeSet
        {
            get
            {
                if ((_WebAccessTypeSet == null))
                {
                    _WebAccessTypeSet = base.CreateObjectSet<WebAccessType>("WebAccessTypeSet");
                }
                return _WebAccessTypeSet;
            }
        }
        public ObjectSet<Role> RoleSet
        {
            get
            {
                // The doubled parentheses around the test change nothing. It is an ordinary
                // reference comparison against null.
                if ((_RoleSet == null))
                {
                    _RoleSet = base.CreateObjectSet<Role>("RoleSet");
                }
                return _RoleSet;
            }
        }
        public ObjectSet<CompanyDivisionWebSiteLanguage> CompanyDivisionWebSiteLanguageSet
        {
            get
            {
                if ((_CompanyDivisionWebSiteLanguageSet == null))
                {
                    _CompanyDivisionWebSiteLanguageSet = base.CreateObjectSet<CompanyDivisionWebSiteLanguage>("CompanyDivisionWebSiteLanguageSet");
                }
                return _CompanyDivisionWebSiteLanguageSet;
            }
        }
        public ObjectSet<CompanyDivisionWebSite> CompanyDivisionWebSiteSet
        {
            get
            {
                if ((_CompanyDivisionWebSiteSet == null))
                {
                    _CompanyDivisionWebSiteSet = base.CreateObjectSet<CompanyDivisionWebSite>("CompanyDivisionWebSiteSet");
                }
                return _CompanyDivisionWebSiteSet;
            }
        }
        /// <summary>
        /// After the first read the getter is only a field test, so calling
        /// PriceListRevisionDetailSet repeatedly within one method costs almost nothing and always
        /// yields the same set.
        /// </summary>
        public ObjectSet<PriceListRevisionDetail> PriceListRevisionDetailSet
        {
            get
            {
                if ((_PriceListRevisionDetailSet == null))
                {
                    _PriceListRevisionDetailSet = base.CreateObjectSet<PriceListRevisionDetail>("PriceListRevisionDetailSet");
                }
                return _PriceListRevisionDetailSet;
            }
        }
        public ObjectSet<PriceListRevision> PriceListRevisionSet
        {
            get
            {
                if ((_PriceListRevisionSet == null))
                {
                    _PriceListRevisionSet = base.CreateObjectSet<PriceListRevision>("PriceListRevisionSet");
                }
                return _PriceListRevisionSet;
            }
        }
        public ObjectSet<PriceList> PriceListSet
        {
            get
            {
                if ((_PriceListSet == null))
                {
                    _PriceListSet = base.CreateObjectSet<PriceList>("PriceListSet");
                }
                return _PriceListSet;
            }
        }
        /// <summary>
        /// Here the property has the same name as its entity type. In type positions, such as the
        /// generic argument below, Inventory still means the entity class, because type-name lookup
        /// ignores properties. In expressions inside this class the name means this property.
        /// </summary>
        public ObjectSet<Inventory> Inventory
        {
            get
            {
                if ((_Inventory == null))
                {
                    // The set name has no "Set" suffix, unlike most of its neighbours. The string
                    // only has to match the model's entity set name exactly, whatever its form.
                    _Inventory = base.CreateObjectSet<Inventory>("Inventory");
                }
                return _Inventory;
            }
        }
        public ObjectSet<InventoryItem> InventoryItemSet
        {
            get
            {
                if ((_InventoryItemSet == null))
                {
                    _InventoryItemSet = base.CreateObjectSet<InventoryItem>("InventoryItemSet");
                }
                return _InventoryItemSet;
            }
        }
        public ObjectSet<Category> CategorySet
        {
            get
            {
                if ((_CategorySet == null))
                {
                    _CategorySet = base.CreateObjectSet<Category>("CategorySet");
                }
                return _CategorySet;
            }
        }
        public ObjectSet<CategoryLocalized> CategoryLocalizedSet
        {
            get
            {
                if ((_CategoryLocalizedSet == null))
                {
                    _CategoryLocalizedSet = base.CreateObjectSet<CategoryLocalized>("CategoryLocalizedSet");
                }
                return _CategoryLocalizedSet;
            }
        }
        public ObjectSet<CommunicationLocation> CommunicationLocationSet
        {
            get
            {
                if ((_CommunicationLocationSet == null))
                {
                    _CommunicationLocationSet = base.CreateObjectSet<CommunicationLocation>("CommunicationLocationSet");
                }
                return _CommunicationLocationSet;
            }
        }
        public ObjectSet<Communication> CommunicationSet
        {
            get
            {
                if ((_CommunicationSet == null))
                {
                    _CommunicationSet = base.CreateObjectSet<Communication>("CommunicationSet");
                }
                return _CommunicationSet;
            }
        }
        public ObjectSet<CommunicationLocalized> CommunicationLocalizedSet
        {
            get
            {
                if ((_CommunicationLocalizedSet == null))
                {
                    _CommunicationLocalizedSet = base.CreateObjectSet<CommunicationLocalized>("CommunicationLocalizedSet");
                }
                return _CommunicationLocalizedSet;
            }
        }
        public ObjectSet<CompanyDivisionWebSiteURL> CompanyDivisionWebSiteURLSet
        {
            get
            {
                if ((_CompanyDivisionWebSiteURLSet == null))
                {
                    _CompanyDivisionWebSiteURLSet = base.CreateObjectSet<CompanyDivisionWebSiteURL>("CompanyDivisionWebSiteURLSet");
                }
                return _CompanyDivisionWebSiteURLSet;
            }
        }
        public ObjectSet<ContactInteraction> ContactInteractionSet
        {
            get
            {
                if ((_ContactInteractionSet == null))
                {
                    _ContactInteractionSet = base.CreateObjectSet<ContactInteraction>("ContactInteractionSet");
                }
                return _ContactInteractionSet;
            }
        }
        public ObjectSet<ContactPersonCommunication> ContactPersonCommunicationSet
        {
            get
            {
                if ((_ContactPersonCommunicationSet == null))
                {
                    _ContactPersonCommunicationSet = base.CreateObjectSet<ContactPersonCommunication>("ContactPersonCommunicationSet");
                }
                return _ContactPersonCommunicationSet;
            }
        }
        /// <summary>
        /// Like Inventory, this property shares its name with its entity type, and its set name has
        /// no suffix. A search for the type name therefore also lands on this property.
        /// </summary>
        public ObjectSet<CompanyDivisionWebSitePageLanguageInfo> CompanyDivisionWebSitePageLanguageInfo
        {
            get
            {
                if ((_CompanyDivisionWebSitePageLanguageInfo == null))
                {
                    _CompanyDivisionWebSitePageLanguageInfo = base.CreateObjectSet<CompanyDivisionWebSitePageLanguageInfo>("CompanyDivisionWebSitePageLanguageInfo");
                }
                return _CompanyDivisionWebSitePageLanguageInfo;
            }
        }
        public ObjectSet<CompanyDivisionWebSitePage> CompanyDivisionWebSitePageSet
        {
            get
            {
                if ((_CompanyDivisionWebSitePageSet == null))
                {
                    _CompanyDivisionWebSitePageSet = base.CreateObjectSet<CompanyDivisionWebSitePage>("CompanyDivisionWebSitePageSet");
                }
                return _CompanyDivisionWebSitePageSet;
            }
        }
        public ObjectSet<CompanyDivisionWebSitePageText> CompanyDivisionWebSitePageText
        {
            get
            {
                if ((_CompanyDivisionWebSitePageText == null))
                {
                    _CompanyDivisionWebSitePageText = base.CreateObjectSet<CompanyDivisionWebSitePageText>("CompanyDivisionWebSitePageText");
                }
                return _CompanyDivisionWebSitePageText;
            }
        }
        public ObjectSet<CompanyDivisionWebSitePageTemplateKey> CompanyDivisionWebSitePageTemplateKeySet
        {
            get
            {
                if ((_CompanyDivisionWebSitePageTemplateKeySet == null))
                {
                    _CompanyDivisionWebSitePageTemplateKeySet = base.CreateObjectSet<CompanyDivisionWebSitePageTemplateKey>("CompanyDivisionWebSitePageTemplateKeySet");
                }
                return _CompanyDivisionWebSitePageTemplateKeySet;
            }
        }
        public ObjectSet<CompanyDivisionWebSitePageTemplate> CompanyDivisionWebSitePageTemplateSet
        {
            get
            {
                if ((_CompanyDivisionWebSitePageTemplateSet == null))
                {
                    _CompanyDivisionWebSitePageTemplateSet = base.CreateObjectSet<CompanyDivisionWebSitePageTemplate>("CompanyDivisionWebSitePageTemplateSet");
                }
                return _CompanyDivisionWebSitePageTemplateSet;
            }
        }
        public ObjectSet<DocumentLocalAccess> DocumentLocalAccess
        {
            get
            {
                if ((_DocumentLocalAccess == null))
                {
                    _DocumentLocalAccess = base.CreateObjectSet<DocumentLocalAccess>("DocumentLocalAccess");
                }
                return _DocumentLocalAccess;
            }
        }
        public ObjectSet<Document> DocumentSet
        {
            get
            {
                if ((_DocumentSet == null))
                {
                    _DocumentSet = base.CreateObjectSet<Document>("DocumentSet");
                }
                return _DocumentSet;
            }
        }
        public ObjectSet<DocumentWebAccess> DocumentWebAccess
        {
            get
            {
                if ((_DocumentWebAccess == null))
                {
                    _DocumentWebAccess = base.CreateObjectSet<DocumentWebAccess>("DocumentWebAccess");
                }
                return _DocumentWebAccess;
            }
        }
        public ObjectSet<KnowledgeBaseArticle> KnowledgeBaseArticleSet
        {
            get
            {
                if ((_KnowledgeBaseArticleSet == null))
                {
                    _KnowledgeBaseArticleSet = base.CreateObjectSet<KnowledgeBaseArticle>("KnowledgeBaseArticleSet");
                }
                return _KnowledgeBaseArticleSet;
            }
        }
        public ObjectSet<KnowledgeBaseCategory> KnowledgeBaseCategorySet
        {
            get
            {
                if ((_KnowledgeBaseCategorySet == null))
                {
                    _KnowledgeBaseCategorySet = base.CreateObjectSet<KnowledgeBaseCategory>("KnowledgeBaseCategorySet");
                }
                return _KnowledgeBaseCategorySet;
            }
        }
        public ObjectSet<KnowledgeBaseImage> KnowledgeBaseImageSet
        {
            get
            {
                if ((_KnowledgeBaseImageSet == null))
                {
                    _KnowledgeBaseImageSet = base.CreateObjectSet<KnowledgeBaseImage>("KnowledgeBaseImageSet");
                }
                return _KnowledgeBaseImageSet;
            }
        }
        public ObjectSet<KnowledgeBaseLocalizedImages> KnowledgeBaseLocalizedImages
        {
            get
            {
                if ((_KnowledgeBaseLocalizedImages == null))
                {
                    _KnowledgeBaseLocalizedImages = base.CreateObjectSet<KnowledgeBaseLocalizedImages>("KnowledgeBaseLocalizedImages");
                }
                return _KnowledgeBaseLocalizedImages;
            }
        }
        public ObjectSet<KnowledgeBaseProducts> KnowledgeBaseProducts
        {
            get
            {
                if ((_KnowledgeBaseProducts == null))
                {
                    _KnowledgeBaseProducts = base.CreateObjectSet<KnowledgeBaseProducts>("KnowledgeBaseProducts");
                }
                return _KnowledgeBaseProducts;
            }
        }
        public ObjectSet<KnowledgeBaseRelatedArticle> KnowledgeBaseRelatedArticleSet
        {
            get
            {
                if ((_KnowledgeBaseRelatedArticleSet == null))
                {
                    _KnowledgeBaseRelatedArticleSet = base.CreateObjectSet<KnowledgeBaseRelatedArticle>("KnowledgeBaseRelatedArticleSet");
                }
                return _KnowledgeBaseRelatedArticleSet;
            }
        }
        public ObjectSet<KnowledgeBaseSecurityProfile> KnowledgeBaseSecurityProfileSet
        {
            get
            {
                if ((_KnowledgeBaseSecurityProfileSet == null))
                {
                    _KnowledgeBaseSecurityProfileSet = base.CreateObjectSet<KnowledgeBaseSecurityProfile>("KnowledgeBaseSecurityProfileSet");
                }
                return _KnowledgeBaseSecurityProfileSet;
            }
        }
        public ObjectSet<KnowledgeBaseWebAccess> KnowledgeBaseWebAccess
        {
            get
            {
                if ((_KnowledgeBaseWebAccess == null))
                {
                    _KnowledgeBaseWebAccess = base.CreateObjectSet<KnowledgeBaseWebAccess>("KnowledgeBaseWebAccess");
                }
                return _KnowledgeBaseWebAccess;
            }
        }
        public ObjectSet<PressReleaseImages> PressReleaseImages
        {
            get
            {
                if ((_PressReleaseImages == null))
                {
                    _PressReleaseImages = base.CreateObjectSet<PressReleaseImages>("PressReleaseImages");
                }
                return _PressReleaseImages;
            }
        }
        public ObjectSet<PressReleaseLocalized> PressReleaseLocalized
        {
            get
            {
                if ((_PressReleaseLocalized == null))
                {
                    _PressReleaseLocalized = base.CreateObjectSet<PressReleaseLocalized>("PressReleaseLocalized");
                }
                return _PressReleaseLocalized;
            }
        }
        public ObjectSet<PressReleaseLocalizedImage> PressReleaseLocalizedImageSet
        {
            get
            {
                if ((_PressReleaseLocalizedImageSet == null))
                {
                    _PressReleaseLocalizedImageSet = base.CreateObjectSet<PressReleaseLocalizedImage>("PressReleaseLocalizedImageSet");
                }
                return _PressReleaseLocalizedImageSet;
            }
        }
        public ObjectSet<PressReleaseRelated> PressReleaseRelated
        {
            get
            {
                if ((_PressReleaseRelated == null))
                {
                    _PressReleaseRelated = base.CreateObjectSet<PressReleaseRelated>("PressReleaseRelated");
                }
                return _PressReleaseRelated;
            }
        }
        public ObjectSet<PressReleaseRelatedProducts> PressReleaseRelatedProducts
        {
            get
            {
                if ((_PressReleaseRelatedProducts == null))
                {
                    _PressReleaseRelatedProducts = base.CreateObjectSet<PressReleaseRelatedProducts>("PressReleaseRelatedProducts");
                }
                return _PressReleaseRelatedProducts;
            }
        }
        public ObjectSet<PressRelease> PressReleaseSet
        {
            get
            {
                if ((_PressReleaseSet == null))
                {
                    _PressReleaseSet = base.CreateObjectSet<PressRelease>("PressReleaseSet");
                }
                return _PressReleaseSet;
            }
        }
        public ObjectSet<PressReleaseTemplates> PressReleaseTemplates
        {
            get
            {
                if ((_PressReleaseTemplates == null))
                {
                    _PressReleaseTemplates = base.CreateObjectSet<PressReleaseTemplates>("PressReleaseTemplates");
                }
                return _PressReleaseTemplates;
            }
        }
        public ObjectSet<PressReleaseUserTypes> PressReleaseUserTypes
        {
            get
            {
                if ((_PressReleaseUserTypes == null))
                {
                    _PressReleaseUserTypes = base.CreateObjectSet<PressReleaseUserTypes>("PressReleaseUserTypes");
                }
                return _PressReleaseUserTypes;
            }
        }
        public ObjectSet<PressReleaseWebAccess> PressReleaseWebAccess
        {
            get
            {
                if ((_PressReleaseWebAccess == null))
                {
                    _PressReleaseWebAccess = base.CreateObjectSet<PressReleaseWebAccess>("PressReleaseWebAccess");
                }
                return _PressReleaseWebAccess;
            }
        }
        public ObjectSet<ProductPhoto> ProductPhotoSet
        {
            get
            {
                if ((_ProductPhotoSet == null))
                {
                    _ProductPhotoSet = base.CreateObjectSet<ProductPhoto>("ProductPhotoSet");
                }
                return _ProductPhotoSet;
            }
        }
        public ObjectSet<ProductSpecification> ProductSpecificationSet
        {
            get
            {
                if ((_ProductSpecificationSet == null))
                {
                    _ProductSpecificationSet = base.CreateObjectSet<ProductSpecification>("ProductSpecificationSet");
                }
                return _ProductSpecificationSet;
            }
        }
        public ObjectSet<SpecificationDetail> SpecificationDetailSet
        {
            get
            {
                if ((_SpecificationDetailSet == null))
                {
                    _SpecificationDetailSet = base.CreateObjectSet<SpecificationDetail>("SpecificationDetailSet");
                }
                return _SpecificationDetailSet;
            }
        }
        public ObjectSet<SpecificationDetailLocalization> SpecificationDetailLocalizationSet
        {
            get
            {
                if ((_SpecificationDetailLocalizationSet == null))
                {
                    _SpecificationDetailLocalizationSet = base.CreateObjectSet<SpecificationDetailLocalization>("SpecificationDetailLocalizationSet");
                }
                return _SpecificationDetailLocalizationSet;
            }
        }
        public ObjectSet<Specification> SpecificationSet
        {
            get
            {
                if ((_SpecificationSet == null))
                {
                    _SpecificationSet = base.CreateObjectSet<Specification>("SpecificationSet");
                }
                return _SpecificationSet;
            }
        }
        public ObjectSet<SpecificationLocalization> SpecificationLocalizationSet
        {
            get
            {
                if ((_SpecificationLocalizationSet == null))
                {
                    _SpecificationLocalizationSet = base.CreateObjectSet<SpecificationLocalization>("SpecificationLocalizationSet");
                }
                return _SpecificationLocalizationSet;
            }
        }
        /// <summary>
        /// The element type here is ProductWebSite, although the property and the set are named
        /// ProductCompanyDivisionWebSiteSet. Code that needs a set of ProductWebSite entities must
        /// use this name.
        /// </summary>
        public ObjectSet<ProductWebSite> ProductCompanyDivisionWebSiteSet
        {
            get
            {
                if ((_ProductCompanyDivisionWebSiteSet == null))
                {
                    _ProductCompanyDivisionWebSiteSet = base.CreateObjectSet<ProductWebSite>("ProductCompanyDivisionWebSiteSet");
                }
                return _ProductCompanyDivisionWebSiteSet;
            }
        }
        public ObjectSet<ProductCustomPage> ProductCustomPageSet
        {
            get
            {
                if ((_ProductCustomPageSet == null))
                {
                    _ProductCustomPageSet = base.CreateObjectSet<ProductCustomPage>("ProductCustomPageSet");
                }
                return _ProductCustomPageSet;
            }
        }
        public ObjectSet<ProductCustomPageLocalization> ProductCustomPageLocalizationSet
        {
            get
            {
                if ((_ProductCustomPageLocalizationSet == null))
                {
                    _ProductCustomPageLocalizationSet = base.CreateObjectSet<ProductCustomPageLocalization>("ProductCustomPageLocalizationSet");
                }
                return _ProductCustomPageLocalizationSet;
            }
        }
        public ObjectSet<ProductAccessory> ProductAccessorySet
        {
            get
            {
                if ((_ProductAccessorySet == null))
                {
                    _ProductAccessorySet = base.CreateObjectSet<ProductAccessory>("ProductAccessorySet");
                }
                return _ProductAccessorySet;
            }
        }
        public ObjectSet<ProductReview> ProductReviewSet
        {
            get
            {
                if ((_ProductReviewSet == null))
                {
                    _ProductReviewSet = base.CreateObjectSet<ProductReview>("ProductReviewSet");
                }
                return _ProductReviewSet;
            }
        }
        public ObjectSet<ProductWebAccess> ProductWebAccess
        {
            get
            {
                if ((_ProductWebAccess == null))
                {
                    _ProductWebAccess = base.CreateObjectSet<ProductWebAccess>("ProductWebAccess");
                }
                return _ProductWebAccess;
            }
        }
        public ObjectSet<LocationData> LocationData
        {
            get
            {
                if ((_LocationData == null))
                {
                    _LocationData = base.CreateObjectSet<LocationData>("LocationData");
                }
                return _LocationData;
            }
        }
        public ObjectSet<RFQDetail> RFQDetailSet
        {
            get
            {
                if ((_RFQDetailSet == null))
                {
                    _RFQDetailSet = base.CreateObjectSet<RFQDetail>("RFQDetailSet");
                }
                return _RFQDetailSet;
            }
        }
        public ObjectSet<RFQ> RFQSet
        {
            get
            {
                if ((_RFQSet == null))
                {
                    _RFQSet = base.CreateObjectSet<RFQ>("RFQSet");
                }
                return _RFQSet;
            }
        }
        /// <summary>
        /// Setting MergeOption on this cached set, for example to NoTracking, affects every later
        /// reader of the property, since all readers share the one instance for this context.
        /// </summary>
        public ObjectSet<ShippingService> ShippingServiceSet
        {
            get
            {
                if ((_ShippingServiceSet == null))
                {
                    _ShippingServiceSet = base.CreateObjectSet<ShippingService>("ShippingServiceSet");
                }
                return _ShippingServiceSet;
            }
        }
        public ObjectSet<ShippingServiceSetting> ShippingServiceSettingSet
        {
            get
            {
                if ((_ShippingServiceSettingSet == null))
                {
                    _ShippingServiceSettingSet = base.CreateObjectSet<ShippingServiceSetting>("ShippingServiceSettingSet");
                }
                return _ShippingServiceSettingSet;
            }
        }
        public ObjectSet<ProductDepartment> ProductDepartmentSet
        {
            get
            {
                if ((_ProductDepartmentSet == null))
                {
                    _ProductDepartmentSet = base.CreateObjectSet<ProductDepartment>("ProductDepartmentSet");
                }
                return _ProductDepartmentSet;
            }
        }
        public ObjectSet<ProductGroup> ProductGroupSet
        {
            get
            {
                if ((_ProductGroupSet == null))
                {
                    _ProductGroupSet = base.CreateObjectSet<ProductGroup>("ProductGroupSet");
                }
                return _ProductGroupSet;
            }
        }
        public ObjectSet<InventoryLocation> InventoryLocationSet
        {
            get
            {
                if ((_InventoryLocationSet == null))
                {
                    _InventoryLocationSet = base.CreateObjectSet<InventoryLocation>("InventoryLocationSet");
                }
                return _InventoryLocationSet;
            }
        }
        /// <summary>
        /// The property, its entity type and its set name are all Email. Because the property's
        /// type is ObjectSet&lt;Email&gt; and not Email, a bare Email inside an expression in this
        /// class binds to this property, so static members of the Email type need a qualified name
        /// there.
        /// </summary>
        public ObjectSet<Email> Email
        {
            get
            {
                if ((_Email == null))
                {
                    _Email = base.CreateObjectSet<Email>("Email");
                }
                return _Email;
            }
        }
        public ObjectSet<EmailAddress> EmailAddressSet
        {
            get
            {
                if ((_EmailAddressSet == null))
                {
                    _EmailAddressSet = base.CreateObjectSet<EmailAddress>("EmailAddressSet");
                }
                return _EmailAddressSet;
            }
        }
        public ObjectSet<EmailAttachment> EmailAttachmentSet
        {
            get
            {
                if ((_EmailAttachmentSet == null))
                {
                    _EmailAttachmentSet = base.CreateObjectSet<EmailAttachment>("EmailAttachmentSet");
                }
                return _EmailAttachmentSet;
            }
        }
        public ObjectSet<ShipmentManifest> ShipmentManifest
        {
            get
            {
                if ((_ShipmentManifest == null))
                {
                    _ShipmentManifest = base.CreateObjectSet<ShipmentManifest>("ShipmentManifest");
                }
                return _ShipmentManifest;
            }
        }
        public ObjectSet<Shipment> ShipmentSet
        {
            get
            {
                if ((_ShipmentSet == null))
                {
                    _ShipmentSet = base.CreateObjectSet<Shipment>("ShipmentSet");
                }
                return _ShipmentSet;
            }
        }
        public ObjectSet<InventoryItemSerialNo> InventoryItemSerialNoSet
        {
            get
            {
                if ((_InventoryItemSerialNoSet == null))
                {
                    _InventoryItemSerialNoSet = base.CreateObjectSet<InventoryItemSerialNo>("InventoryItemSerialNoSet");
                }
                return _InventoryItemSerialNoSet;
            }
        }
        public ObjectSet<ForumPost> ForumPostSet
        {
            get
            {
                if ((_ForumPostSet == null))
                {
                    _ForumPostSet = base.CreateObjectSet<ForumPost>("ForumPostSet");
                }
                return _ForumPostSet;
            }
        }
        /// <summary>
        /// Reading ForumSet neither needs nor creates any other set, so getters can be read in any
        /// order regardless of how their entity types relate.
        /// </summary>
        public ObjectSet<Forum> ForumSet
        {
            get
            {
                if ((_ForumSet == null))
                {
                    _ForumSet = base.CreateObjectSet<Forum>("ForumSet");
                }
                return _ForumSet;
            }
        }
        public ObjectSet<IncidentStatus> IncidentStatusSet
        {
            get
            {
                if ((_IncidentStatusSet == null))
                {
                    _IncidentStatusSet = base.CreateObjectSet<IncidentStatus>("IncidentStatusSet");
                }
                return _IncidentStatusSet;
            }
        }
        public ObjectSet<ContactInteractionConversation> ContactInteractionConversationSet
        {
            get
            {
                if ((_ContactInteractionConversationSet == null))
                {
                    _ContactInteractionConversationSet = base.CreateObjectSet<ContactInteractionConversation>("ContactInteractionConversationSet");
                }
                return _ContactInteractionConversationSet;
            }
        }
        public ObjectSet<CouponContact> CouponContactSet
        {
            get
            {
                if ((_CouponContactSet == null))
                {
                    _CouponContactSet = base.CreateObjectSet<CouponContact>("CouponContactSet");
                }
                return _CouponContactSet;
            }
        }
        /// <summary>
        /// While a CouponProduct stays tracked, two queries through this set that return the same
        /// key give back the same object, because the context resolves identities across all its
        /// queries.
        /// </summary>
        public ObjectSet<CouponProduct> CouponProductSet
        {
            get
            {
                if ((_CouponProductSet == null))
                {
                    _CouponProductSet = base.CreateObjectSet<CouponProduct>("CouponProductSet");
                }
                return _CouponProductSet;
            }
        }
        public ObjectSet<Coupon> CouponSet
        {
            get
            {
                if ((_CouponSet == null))
                {
                    _CouponSet = base.CreateObjectSet<Coupon>("CouponSet");
                }
                return _CouponSet;
            }
        }
        /// <summary>
        /// Each backing field is typed to its own ObjectSet&lt;T&gt;. Wiring a property to another
        /// property's field therefore fails to compile rather than returning the wrong set at run
        /// time.
        /// </summary>
        public ObjectSet<ProductUnitOfMeasure> ProductUnitOfMeasureSet
        {
            get
            {
                if ((_ProductUnitOfMeasureSet == null))
                {
                    _ProductUnitOfMeasureSet = base.CreateObjectSet<ProductUnitOfMeasure>("ProductUnitOfMeasureSet");
                }
                return _ProductUnitOfMeasureSet;
            }
        }
    }
}
