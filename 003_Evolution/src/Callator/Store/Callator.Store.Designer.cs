namespace Callator.Store
{
    
    #region Contexts
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    public partial class CallatorStoreContainer : global::System.Data.Objects.ObjectContext
    {
        #region Partial Methods
    
        partial void OnContextCreated();
    
        #endregion
        #region Constructors
    
        /// <summary>
        /// Initializes a new CallatorStoreContainer object using the connection string found in the 'CallatorStoreContainer' section of the application configuration file.
        /// </summary>
        public CallatorStoreContainer() : 
                base("name=CallatorStoreContainer", "CallatorStoreContainer")
        {
            this.OnContextCreated();
        }
    
        /// <summary>
        /// Initialize a new CallatorStoreContainer object.
        /// </summary>
        public CallatorStoreContainer(string connectionString) : 
                base(connectionString, "CallatorStoreContainer")
        {
            this.OnContextCreated();
        }
    
        /// <summary>
        /// Initialize a new CallatorStoreContainer object.
        /// </summary>
        public CallatorStoreContainer(global::System.Data.EntityClient.EntityConnection connection) : 
                base(connection, "CallatorStoreContainer")
        {
            this.OnContextCreated();
        }
        #endregion
        #region ObjectSet Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public global::System.Data.Objects.ObjectSet<ProductDepartments> ProductDepartments
        {
            get
            {
                if ((this._ProductDepartments == null))
                {
                    this._ProductDepartments = base.CreateObjectSet<ProductDepartments>("ProductDepartments");
                }
                return this._ProductDepartments;
            }
        }
        private global::System.Data.Objects.ObjectSet<ProductDepartments> _ProductDepartments;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public global::System.Data.Objects.ObjectSet<ProductGroups> ProductGroups
        {
            get
            {
                if ((this._ProductGroups == null))
                {
                    this._ProductGroups = base.CreateObjectSet<ProductGroups>("ProductGroups");
                }
                return this._ProductGroups;
            }
        }
        private global::System.Data.Objects.ObjectSet<ProductGroups> _ProductGroups;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public global::System.Data.Objects.ObjectSet<InventoryLocations> InventoryLocations
        {
            get
            {
                if ((this._InventoryLocations == null))
                {
                    this._InventoryLocations = base.CreateObjectSet<InventoryLocations>("InventoryLocations");
                }
                return this._InventoryLocations;
            }
        }
        private global::System.Data.Objects.ObjectSet<InventoryLocations> _InventoryLocations;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public global::System.Data.Objects.ObjectSet<ShipmentManifest> ShipmentManifest
        {
            get
            {
                if ((this._ShipmentManifest == null))
                {
                    this._ShipmentManifest = base.CreateObjectSet<ShipmentManifest>("ShipmentManifest");
                }
                return this._ShipmentManifest;
            }
        }
        private global::System.Data.Objects.ObjectSet<ShipmentManifest> _ShipmentManifest;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public global::System.Data.Objects.ObjectSet<Shipments> Shipments
        {
            get
            {
                if ((this._Shipments == null))
                {
                    this._Shipments = base.CreateObjectSet<Shipments>("Shipments");
                }
                return this._Shipments;
            }
        }
        private global::System.Data.Objects.ObjectSet<Shipments> _Shipments;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public global::System.Data.Objects.ObjectSet<InventoryItemSerialNos> InventoryItemSerialNos
        {
            get
            {
                if ((this._InventoryItemSerialNos == null))
                {
                    this._InventoryItemSerialNos = base.CreateObjectSet<InventoryItemSerialNos>("InventoryItemSerialNos");
                }
                return this._InventoryItemSerialNos;
            }
        }
        private global::System.Data.Objects.ObjectSet<InventoryItemSerialNos> _InventoryItemSerialNos;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public global::System.Data.Objects.ObjectSet<ForumPosts> ForumPosts
        {
            get
            {
                if ((this._ForumPosts == null))
                {
                    this._ForumPosts = base.CreateObjectSet<ForumPosts>("ForumPosts");
                }
                return this._ForumPosts;
            }
        }
        private global::System.Data.Objects.ObjectSet<ForumPosts> _ForumPosts;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public global::System.Data.Objects.ObjectSet<Forums> Forums
        {
            get
            {
                if ((this._Forums == null))
                {
                    this._Forums = base.CreateObjectSet<Forums>("Forums");
                }
                return this._Forums;
            }
        }
        private global::System.Data.Objects.ObjectSet<Forums> _Forums;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public global::System.Data.Objects.ObjectSet<IncidentStatuses> IncidentStatuses
        {
            get
            {
                if ((this._IncidentStatuses == null))
                {
                    this._IncidentStatuses = base.CreateObjectSet<IncidentStatuses>("IncidentStatuses");
                }
                return this._IncidentStatuses;
            }
        }
        private global::System.Data.Objects.ObjectSet<IncidentStatuses> _IncidentStatuses;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public global::System.Data.Objects.ObjectSet<MemberContactConversation> MemberContactConversation
        {
            get
            {
                if ((this._MemberContactConversation == null))
                {
                    this._MemberContactConversation = base.CreateObjectSet<MemberContactConversation>("MemberContactConversation");
                }
                return this._MemberContactConversation;
            }
        }
        private global::System.Data.Objects.ObjectSet<MemberContactConversation> _MemberContactConversation;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public global::System.Data.Objects.ObjectSet<CouponMembers> CouponMembers
        {
            get
            {
                if ((this._CouponMembers == null))
                {
                    this._CouponMembers = base.CreateObjectSet<CouponMembers>("CouponMembers");
                }
                return this._CouponMembers;
            }
        }
        private global::System.Data.Objects.ObjectSet<CouponMembers> _CouponMembers;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public global::System.Data.Objects.ObjectSet<CouponProducts> CouponProducts
        {
            get
            {
                if ((this._CouponProducts == null))
                {
                    this._CouponProducts = base.CreateObjectSet<CouponProducts>("CouponProducts");
                }
                return this._CouponProducts;
            }
        }
        private global::System.Data.Objects.ObjectSet<CouponProducts> _CouponProducts;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public global::System.Data.Objects.ObjectSet<Coupons> Coupons
        {
            get
            {
                if ((this._Coupons == null))
                {
                    this._Coupons = base.CreateObjectSet<Coupons>("Coupons");
                }
                return this._Coupons;
            }
        }
        private global::System.Data.Objects.ObjectSet<Coupons> _Coupons;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public global::System.Data.Objects.ObjectSet<ProductUOMs> ProductUOMs
        {
            get
            {
                if ((this._ProductUOMs == null))
                {
                    this._ProductUOMs = base.CreateObjectSet<ProductUOMs>("ProductUOMs");
                }
                return this._ProductUOMs;
            }
        }
        private global::System.Data.Objects.ObjectSet<ProductUOMs> _ProductUOMs;
        #endregion
    }

    #endregion
}
