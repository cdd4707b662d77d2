/*
 * Represents one packaging of a product as an Entity Framework entity, and adds pricing and stock
 * lookups that run SQL against the database. Scalar properties wrap private fields and raise
 * ReportPropertyChanging and ReportPropertyChanged around each write, which lets the object
 * context track edits. Navigation properties resolve related rows through the RelationshipManager
 * by association and role name. The Price and Quantity methods bypass the context: instance
 * overloads pass this.ID to static overloads, which take a connection from
 * ApplicationSettings.Connection when none is given and run their query through
 * Database.DecimalValue. Two factories create instances, one attached to a product's data context
 * and one detached.
 */
namespace Evolution.API 
{
    using System;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using System.Data;
    using System.ComponentModel;
    
    /// <summary>
    /// DataContract with IsReference=true serializes object references instead of copies, so the
    /// parent and child package links can form a cycle without breaking serialization.
    /// EdmEntityType maps the class to the ProductPackaging type in the Callator model namespace,
    /// and every relationship name below must be qualified with that same namespace.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="Callator", Name="ProductPackaging")]
    public class ProductPackaging : CallatorObject, ICallatorObject
    {
        /// <summary>
        /// _ID backs the entity key. Only the ID setter compares the new value before writing, so
        /// assigning the current ID raises no change notifications.
        /// </summary>
        private Guid _ID;
        private DateTime _Modified;
        private Nullable<global::System.Guid> _ModifiedByID;
        private string _Name;
        private string _ModelSuffix;
        private Guid _ProductID;
        private int _MinProducts;
        /// <summary>
        /// _Cost is the stored package cost. Price(PriceList, Units) also returns it directly when
        /// no price list is supplied.
        /// </summary>
        private decimal _Cost;
        private int _MaxProducts;
        /// <summary>
        /// _ParentPackageID holds the parent key as a plain nullable scalar, separate from the
        /// ParentPackage navigation over the self-referencing association.
        /// </summary>
        private Nullable<global::System.Guid> _ParentPackageID;
        private string _BarCode;
        private string _CustomField1;
        private string _CustomField2;
        private string _CustomField3;
        private string _CustomField4;
        private string _CustomField5;
        private string _URL;
        private string _CustomField6;
        private int _Rank;
        private Nullable<DateTime> _DiscontinuationDate;
        private Nullable<DateTime> _AvailableDate;
        /// <summary>
        /// Weight and the three dimensions may be null, which is distinct from a stored zero, and
        /// no range is enforced on them here.
        /// </summary>
        private Nullable<Double> _Weight;
        private Nullable<double> _Height;
        private Nullable<double> _Length;
        private Nullable<double> _Width;

        /// <summary>
        /// Passes the contact's ID as MemberID when there is a contact, and Guid.Empty when there
        /// is not. The five-argument static overload then decides, through
        /// Caltanex.Validation.Null, whether the SQL receives a NULL literal. Discount pricing is
        /// always off from this overload.
        /// </summary>
        public decimal Price(Contact Contact, double Quantity)
        {
            if (Contact == null)
                return Price(this.ID, Guid.Empty, false, Quantity);
            return Price(this.ID, Contact.ID, false, Quantity);
        }
        /// <summary>
        /// Behaves like the contact overload with no contact: MemberID is Guid.Empty and discount
        /// pricing is off.
        /// </summary>
        public decimal Price(double Quantity)
        {
            return Price(this.ID, Guid.Empty, false, Quantity);
        }
        /// <summary>
        /// A null price list returns the in-memory Cost without touching the database. Any other
        /// list has its ID passed to the static price-list query with this package's ID.
        /// </summary>
        public decimal Price(PriceList PriceList, double Units)
        {
            if (PriceList == null) return this.Cost;
            return Price(this.ID, PriceList.ID, Units);
        }
        /// <summary>
        /// Takes the list by ID, so there is no null shortcut, and the ID goes to the query as
        /// given.
        /// </summary>
        public decimal Price(Guid PriceListID, double Units)
        {
            return Price(this.ID, PriceListID, Units);
        }
        /// <summary>
        /// Opens its own connection and disposes it when the query returns. Callers pricing many
        /// packages can pass one IDbConnection to the next overload instead, which avoids opening a
        /// connection per call.
        /// </summary>
        public static decimal Price(Guid TypeID, Guid PriceListID, double Units)
        {
            using (IDbConnection con = ApplicationSettings.Connection)
                return Price(TypeID, PriceListID, Units, con);
        }
        /// <summary>
        /// Works out the price inside the current price-list revision in this order. First, a
        /// PriceListRevisionDetails price for the package. Otherwise, the base price (the package
        /// Cost, or the product ListPrice where Cost is NULL) minus MarkDownPercent of it, rounded
        /// to two places. If that expression is NULL, for example because MarkDownPercent is NULL,
        /// the plain base price. Example: a base of 20.00 with MarkDownPercent 15.00 gives 20.00 -
        /// ROUND(0.15 * 20.00, 2) = 17.00.
        /// </summary>
        public static decimal Price(Guid TypeID, Guid PriceListID, double Units, IDbConnection con)
        {
            // Rows come from PriceLists joined to their revisions. They are kept only for the
            // requested list, and only for revisions whose StartDate is on or before today and
            // whose EndDate is on or after today or is NULL. getdate() is converted with style 111
            // so that only the date part takes part in the comparison.
            return Database.DecimalValue(@"SELECT ISNULL((SELECT TOP 1 PriceListRevisionDetails.Price FROM PriceListRevisionDetails WHERE PriceListRevisionDetails.PriceListRevisionID = PriceListRevisions.ID AND PackageID = @PackageID), 

ISNULL((SELECT TOP 1 ISNULL(ProductPackaging.Cost, Products.ListPrice) FROM ProductPackaging INNER JOIN Products ON ProductPackaging.ProductID = Products.ID WHERE ProductPackaging.ID = @PackageID) - ROUND((PriceListRevisions.MarkDownPercent / 100) * (SELECT TOP 1 ISNULL(ProductPackaging.Cost, Products.ListPrice) FROM ProductPackaging INNER JOIN Products ON ProductPackaging.ProductID = Products.ID WHERE ProductPackaging.ID = @PackageID), 2), (SELECT TOP 1 ISNULL(ProductPackaging.Cost, Products.ListPrice) 

FROM Products INNER JOIN ProductPackaging ON Products.ID = ProductPackaging.ProductID WHERE ProductPackaging.ID = @PackageID))) AS Price FROM PriceLists LEFT OUTER JOIN PriceListRevisions ON PriceLists.ID = PriceListRevisions.PriceListID WHERE PriceLists.ID = @PriceListID AND PriceListRevisions.StartDate <= (convert(varchar,getdate(),111)) AND (PriceListRevisions.EndDate >= (convert(varchar,getdate(),111)) OR PriceListRevisions.EndDate IS NULL)", con,
               new DBParam("PackageID", TypeID),
               new DBParam("PriceListID", PriceListID));
        }

        /// <summary>
        /// Delegates member pricing to the database function dbo.ProductTypePrice. This overload
        /// only supplies a connection and disposes it afterwards.
        /// </summary>
        public static decimal Price(Guid TypeID, Guid? MemberID, bool DiscountPrice, double Quantity)
        {
            using (IDbConnection con = ApplicationSettings.Connection)
                return Price(TypeID, MemberID, DiscountPrice, Quantity, con);
        }
        public static decimal Price(Guid TypeID, Guid? MemberID, bool DiscountPrice, double Quantity, IDbConnection con)
        {
            return Database.DecimalValue("SELECT dbo.ProductTypePrice(@TypeID, " + (Caltanex.Validation.Null(MemberID) ? "NULL" : "@MemberID") + ", @DiscountPrice, (convert(varchar,getdate(),112)), @Quantity)", con,
                new DBParam("TypeID", TypeID),
                new DBParam("MemberID", MemberID.GetValueOrDefault()),
                new DBParam("DiscountPrice", Caltanex.ConvertEx.ToZeroOne(DiscountPrice)),
                new DBParam("Quantity", Quantity));
        }
        /// <summary>
        /// Warehouse must not be null, because its ID is read at once. Only that ID reaches the
        /// query.
        /// </summary>
        public double Quantity(Warehouse Warehouse)
        {
            return this.Quantity(Warehouse.ID);
        }
        /// <summary>
        /// Returns the stock available for this package in one warehouse. That is the sum of
        /// InventoryItems.Quantity for the matching Inventory row, minus the units still
        /// outstanding (Units - InventoryRemoved) on member orders for the same product, package
        /// and warehouse. Each sum counts as 0 when it has no rows. Example: items totalling 50 and
        /// one order line with Units 10 and InventoryRemoved 4 give 50 - 6 = 44.
        /// </summary>
        public double Quantity(Guid WarehouseID)
        {
            using (IDbConnection con = ApplicationSettings.Connection)
            {
                // An order line matches a package when both PackageIDs are NULL or when they are
                // equal. The Product navigation must be loaded, because Product.ID is read to
                // build a parameter. The decimal result is converted to double for the caller.
                return Caltanex.ConvertEx.ToDouble(Database.DecimalValue(@"SELECT ISNULL((SELECT SUM(Quantity) FROM InventoryItems WHERE InventoryItems.InventoryID = Inventory.ID), 0) - ISNULL((SELECT SUM(Units - InventoryRemoved) FROM MemberOrderDetails INNER JOIN MemberOrders ON MemberOrders.ID = MemberOrderDetails.MemberOrderID WHERE MemberOrderDetails.ProductID = Inventory.ProductID AND ((MemberOrderDetails.PackageID IS NULL AND Inventory.PackageID IS NULL) OR Inventory.PackageID = MemberOrderDetails.PackageID) AND MemberOrders.WarehouseID = Inventory.WarehouseID), 0) AS CurrentInventory
FROM         Inventory  WHERE WarehouseID = @WarehouseID AND PackageID = @PackageID", con,
                    new DBParam("WarehouseID", WarehouseID),
                    new DBParam("ProductID", Product.ID),
                    new DBParam("PackageID", this.ID)));
            }
        }
        /// <summary>
        /// Empty override: calling Refresh leaves the entity's current values untouched.
        /// </summary>
        public override void Refresh()
        {
        }
        /// <summary>
        /// Reports success without doing any work after a save.
        /// </summary>
        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }
        /// <summary>
        /// Accepts every state, so no field is checked before saving. The only checks are the ones
        /// inside the property setters, such as BarCode rejecting null.
        /// </summary>
        public override ValidationResults Saving()
        {
            return ValidationResults.Valid;
        }
        /// <summary>
        /// Returns the string that dbo.ProductTypeName produces for the package ID, using the
        /// caller's open connection.
        /// </summary>
        public static string GetPackageName(Guid PackageID, IDbConnection con)
        {
            return Database.StringValue("SELECT dbo.ProductTypeName(@PackageID)", con,
                new DBParam("PackageID", PackageID));
        }
        /// <summary>
        /// Builds a new packaging for product and registers it with product.DataContext. ID and
        /// MaxProducts go through their setters. The other defaults are written straight to fields
        /// and raise no change notifications. Strings start as empty rather than null, which keeps
        /// BarCode valid for its non-nullable setter. product must be non-null and must have a
        /// DataContext.
        /// </summary>
        public static ProductPackaging CreateProductPackaging(Product product)
        {
            ProductPackaging productPackaging = new ProductPackaging();
            // Database.NewGuid supplies the key on the client side, before the entity is added to
            // the context.
            productPackaging.ID = Database.NewGuid();
            // Assigning Product sets the FK_ProductPackaging_Products relationship through the
            // RelationshipManager; the ProductID scalar is not assigned here. Modified and the
            // nullable fields keep their default values.
            productPackaging.Product = product;
            productPackaging._MinProducts = 0;
            productPackaging.MaxProducts = 0;
            productPackaging._Name = string.Empty;
            productPackaging._ModelSuffix = string.Empty;
            productPackaging._BarCode = string.Empty;
            productPackaging._Cost = 0;
            productPackaging._CustomField1 = string.Empty;
            productPackaging._CustomField2 = string.Empty;
            productPackaging._CustomField3 = string.Empty;
            productPackaging._CustomField4 = string.Empty;
            productPackaging._CustomField5 = string.Empty;
            productPackaging._CustomField6 = string.Empty;
            productPackaging._URL = string.Empty;
            productPackaging._Rank = 0;

            // Adding to the context comes after all defaults are in place, so the context receives
            // the fully initialised entity.
            product.DataContext.AddToProductPackagings(productPackaging);
            // _Updating is a flag from the base class, cleared last once the entity has been
            // added.
            productPackaging._Updating = false;
            return productPackaging;
        }
        /// <summary>
        /// Detached factory. Every value goes through its setter, so each one raises change
        /// notifications and passes through SetValidValue; a null barCode therefore throws because
        /// BarCode is non-nullable. Name, ModelSuffix, URL and the custom fields stay null. The
        /// result is added to no context and has only ProductID set, with no Product navigation.
        /// </summary>
        public static ProductPackaging CreateProductPackaging(Guid id, DateTime modified, Guid productID, int minProducts, decimal cost, int maxProducts, string barCode, int rank)
        {
            return new ProductPackaging 
            {
               ID = id,
               Modified = modified,
               ProductID = productID,
               MinProducts = minProducts,
               Cost = cost,
               MaxProducts = maxProducts,
               BarCode = barCode,
               Rank = rank
            };
        }
        /// <summary>
        /// Entity key. Unlike the other scalar setters, which report a change on every write, this
        /// setter returns early when the value is unchanged.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public Guid ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                if (this._ID != value)
                {
                    this.ReportPropertyChanging("ID");
                    this._ID = StructuralObject.SetValidValue(value, "ID");
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        /// <summary>
        /// Raises both change notifications on every assignment, even when the value is equal to
        /// the current one.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public DateTime Modified
        {
            get
            {
                return this._Modified;
            }
            set
            {
                this.ReportPropertyChanging("Modified");
                this._Modified = StructuralObject.SetValidValue(value, "Modified");
                this.ReportPropertyChanged("Modified");
            }
        }
        /// <summary>
        /// Null is accepted; both factories leave this unset.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Guid> ModifiedByID
        {
            get
            {
                return this._ModifiedByID;
            }
            set
            {
                this.ReportPropertyChanging("ModifiedByID");
                this._ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
                this.ReportPropertyChanged("ModifiedByID");
            }
        }
        /// <summary>
        /// The true passed to SetValidValue permits null. The product-bound factory starts Name as
        /// empty, while the detached factory leaves it null.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                this.ReportPropertyChanging("Name");
                this._Name = StructuralObject.SetValidValue(value, true, "Name");
                this.ReportPropertyChanged("Name");
            }
        }
        /// <summary>
        /// Same null rule as Name; CreateProductPackaging(Product) starts it as string.Empty.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string ModelSuffix
        {
            get
            {
                return this._ModelSuffix;
            }
            set
            {
                this.ReportPropertyChanging("ModelSuffix");
                this._ModelSuffix = StructuralObject.SetValidValue(value, true, "ModelSuffix");
                this.ReportPropertyChanged("ModelSuffix");
            }
        }
        /// <summary>
        /// Scalar foreign key for the owning product, set by the detached factory. The
        /// product-bound factory sets the Product navigation instead.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public Guid ProductID
        {
            get
            {
                return this._ProductID;
            }
            set
            {
                this.ReportPropertyChanging("ProductID");
                this._ProductID = StructuralObject.SetValidValue(value, "ProductID");
                this.ReportPropertyChanged("ProductID");
            }
        }
        /// <summary>
        /// MinProducts and MaxProducts carry no range check and no check that one is at most the
        /// other. CreateProductPackaging(Product) starts both at 0.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public int MinProducts
        {
            get
            {
                return this._MinProducts;
            }
            set
            {
                this.ReportPropertyChanging("MinProducts");
                this._MinProducts = StructuralObject.SetValidValue(value, "MinProducts");
                this.ReportPropertyChanged("MinProducts");
            }
        }
        /// <summary>
        /// Non-nullable decimal, returned as is by Price(PriceList, Units) when the list is null.
        /// In the price-list SQL the column is read again through ISNULL, falling back to the
        /// product ListPrice.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public decimal Cost
        {
            get
            {
                return this._Cost;
            }
            set
            {
                this.ReportPropertyChanging("Cost");
                this._Cost = StructuralObject.SetValidValue(value, "Cost");
                this.ReportPropertyChanged("Cost");
            }
        }
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public int MaxProducts
        {
            get
            {
                return this._MaxProducts;
            }
            set
            {
                this.ReportPropertyChanging("MaxProducts");
                this._MaxProducts = StructuralObject.SetValidValue(value, "MaxProducts");
                this.ReportPropertyChanged("MaxProducts");
            }
        }
        /// <summary>
        /// A nullable scalar kept beside the ParentPackage navigation; null is accepted and means
        /// the package has no parent key.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Guid> ParentPackageID
        {
            get
            {
                return this._ParentPackageID;
            }
            set
            {
                this.ReportPropertyChanging("ParentPackageID");
                this._ParentPackageID = StructuralObject.SetValidValue(value, "ParentPackageID");
                this.ReportPropertyChanged("ParentPackageID");
            }
        }
        /// <summary>
        /// Passing false to SetValidValue makes null throw, which is why
        /// CreateProductPackaging(Product) starts BarCode as string.Empty.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public string BarCode
        {
            get
            {
                return this._BarCode;
            }
            set
            {
                this.ReportPropertyChanging("BarCode");
                this._BarCode = StructuralObject.SetValidValue(value, false, "BarCode");
                this.ReportPropertyChanged("BarCode");
            }
        }
        /// <summary>
        /// The six custom fields accept null and have no other validation.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string CustomField1
        {
            get
            {
                return this._CustomField1;
            }
            set
            {
                this.ReportPropertyChanging("CustomField1");
                this._CustomField1 = StructuralObject.SetValidValue(value, true, "CustomField1");
                this.ReportPropertyChanged("CustomField1");
            }
        }
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string CustomField2
        {
            get
            {
                return this._CustomField2;
            }
            set
            {
                this.ReportPropertyChanging("CustomField2");
                this._CustomField2 = StructuralObject.SetValidValue(value, true, "CustomField2");
                this.ReportPropertyChanged("CustomField2");
            }
        }
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string CustomField3
        {
            get
            {
                return this._CustomField3;
            }
            set
            {
                this.ReportPropertyChanging("CustomField3");
                this._CustomField3 = StructuralObject.SetValidValue(value, true, "CustomField3");
                this.ReportPropertyChanged("CustomField3");
            }
        }
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string CustomField4
        {
            get
            {
                return this._CustomField4;
            }
            set
            {
                this.ReportPropertyChanging("CustomField4");
                this._CustomField4 = StructuralObject.SetValidValue(value, true, "CustomField4");
                this.ReportPropertyChanged("CustomField4");
            }
        }
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string CustomField5
        {
            get
            {
                return this._CustomField5;
            }
            set
            {
                this.ReportPropertyChanging("CustomField5");
                this._CustomField5 = StructuralObject.SetValidValue(value, true, "CustomField5");
                this.ReportPropertyChanged("CustomField5");
            }
        }
        /// <summary>
        /// Accepts null and stores the text as given, with no format check.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string URL
        {
            get
            {
                return this._URL;
            }
            set
            {
                this.ReportPropertyChanging("URL");
                this._URL = StructuralObject.SetValidValue(value, true, "URL");
                this.ReportPropertyChanged("URL");
            }
        }
         [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string CustomField6
        {
            get
            {
                return this._CustomField6;
            }
            set
            {
                this.ReportPropertyChanging("CustomField6");
                this._CustomField6 = StructuralObject.SetValidValue(value, true, "CustomField6");
                this.ReportPropertyChanged("CustomField6");
            }
        }
        /// <summary>
        /// A non-nullable int; CreateProductPackaging(Product) starts it at 0.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public int Rank
        {
            get
            {
                return this._Rank;
            }
            set
            {
                this.ReportPropertyChanging("Rank");
                this._Rank = StructuralObject.SetValidValue(value, "Rank");
                this.ReportPropertyChanged("Rank");
            }
        }
        /// <summary>
        /// DiscontinuationDate and AvailableDate may both be null, and nothing in this class
        /// compares them with each other or with today.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<System.DateTime> DiscontinuationDate
        {
            get
            {
                return this._DiscontinuationDate;
            }
            set
            {
                this.ReportPropertyChanging("DiscontinuationDate");
                this._DiscontinuationDate = StructuralObject.SetValidValue(value, "DiscontinuationDate");
                this.ReportPropertyChanged("DiscontinuationDate");
            }
        }
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<System.DateTime> AvailableDate
        {
            get
            {
                return this._AvailableDate;
            }
            set
            {
                this.ReportPropertyChanging("AvailableDate");
                this._AvailableDate = StructuralObject.SetValidValue(value, "AvailableDate");
                this.ReportPropertyChanged("AvailableDate");
            }
        }
        /// <summary>
        /// SetValidValue checks nullability only, so any double, including zero or negative, is
        /// stored as given.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<double> Weight
        {
            get
            {
                return this._Weight;
            }
            set
            {
                this.ReportPropertyChanging("Weight");
                this._Weight = StructuralObject.SetValidValue(value, "Weight");
                this.ReportPropertyChanged("Weight");
            }
        }
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<double> Height
        {
            get
            {
                return this._Height;
            }
            set
            {
                this.ReportPropertyChanging("Height");
                this._Height = StructuralObject.SetValidValue(value, "Height");
                this.ReportPropertyChanged("Height");
            }
        }
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<double> Length
        {
            get
            {
                return this._Length;
            }
            set
            {
                this.ReportPropertyChanging("Length");
                this._Length = StructuralObject.SetValidValue(value, "Length");
                this.ReportPropertyChanged("Length");
            }
        }
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<double> Width
        {
            get
            {
                return this._Width;
            }
            set
            {
                this.ReportPropertyChanging("Width");
                this._Width = StructuralObject.SetValidValue(value, "Width");
                this.ReportPropertyChanged("Width");
            }
        }
     
        /// <summary>
        /// Navigation setters on collections ignore null, so assigning null cannot detach an
        /// existing collection. The relationship and role names must match the Callator model
        /// exactly, or RelationshipManager throws.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Callator", "FK_ProductDivisionInfoPackaging_ProductPackaging", "ProductLocalizedPackage")]
        public EntityCollection<ProductLocalizedPackage> Localizations
        {
            // Reads the related end from the RelationshipManager on each call, and keeps no field
            // for it.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ProductLocalizedPackage>("Callator.FK_ProductDivisionInfoPackaging_ProductPackaging", "ProductLocalizedPackage");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ProductLocalizedPackage>("Callator.FK_ProductDivisionInfoPackaging_ProductPackaging", "ProductLocalizedPackage", value);
                }
            }
        }
        /// <summary>
        /// Reads and writes Value on the same related end that ProductReference exposes. Unlike the
        /// collection setters, this setter passes null through, which clears the reference.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]       
        [EdmRelationshipNavigationProperty("Callator", "FK_ProductPackaging_Products", "Product")]
        public Product Product
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("Callator.FK_ProductPackaging_Products", "Product").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("Callator.FK_ProductPackaging_Products", "Product").Value = value;
            }
        }
        /// <summary>
        /// Exposes the EntityReference itself for callers that need members such as Load or
        /// IsLoaded. Browsable(false) hides it from property grids.
        /// </summary>
        [DataMember()]
        [Browsable(false)]
        public EntityReference<Product> ProductReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("Callator.FK_ProductPackaging_Products", "Product");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Product>("Callator.FK_ProductPackaging_Products", "Product", value);
                }
            }
        }

        /// <summary>
        /// Both ends of the self-referencing ProductPackagingProductPackaging association live on
        /// this class. The role ProductPackaging1 is this child collection, and the role
        /// ProductPackaging is the parent read by ParentPackage.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Callator", "ProductPackagingProductPackaging", "ProductPackaging1")]
        public EntityCollection<ProductPackaging> ChildPackages
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ProductPackaging>("Callator.ProductPackagingProductPackaging", "ProductPackaging1");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ProductPackaging>("Callator.ProductPackagingProductPackaging", "ProductPackaging1", value);
                }
            }
        }
        /// <summary>
        /// Shares its related end with ParentPackageReference. Assigning null removes the parent
        /// link, as it does for Product.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]     
        [EdmRelationshipNavigationProperty("Callator", "ProductPackagingProductPackaging", "ProductPackaging")]
        public ProductPackaging ParentPackage
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProductPackaging>("Callator.ProductPackagingProductPackaging", "ProductPackaging").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProductPackaging>("Callator.ProductPackagingProductPackaging", "ProductPackaging").Value = value;
            }
        }
        /// <summary>
        /// The reference object for the parent role, for callers that need Load or IsLoaded.
        /// </summary>
        [DataMember()]
        [Browsable(false)]
        public EntityReference<ProductPackaging> ParentPackageReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProductPackaging>("Callator.ProductPackagingProductPackaging", "ProductPackaging");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ProductPackaging>("Callator.ProductPackagingProductPackaging", "ProductPackaging", value);
                }
            }
        }
        /// <summary>
        /// This collection and every one below it follow the same pattern as Localizations, each
        /// tied to one association name and one role of the related type.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()] 
        [EdmRelationshipNavigationProperty("Callator", "ProductPackagingPurchaseOrderDetail", "PurchaseOrderDetail")]
        public EntityCollection<PurchaseOrderDetail> PurchaseOrders
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<PurchaseOrderDetail>("Callator.ProductPackagingPurchaseOrderDetail", "PurchaseOrderDetail");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<PurchaseOrderDetail>("Callator.ProductPackagingPurchaseOrderDetail", "PurchaseOrderDetail", value);
                }
            }
        }
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]     
        [EdmRelationshipNavigationProperty("Callator", "ProductPackagingInventory", "Inventory")]
        public EntityCollection<Inventory> Inventory
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Inventory>("Callator.ProductPackagingInventory", "Inventory");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Inventory>("Callator.ProductPackagingInventory", "Inventory", value);
                }
            }
        }
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]      
        [EdmRelationshipNavigationProperty("Callator", "ProductPackagingShipmentManifest", "ShipmentManifest")]
        public EntityCollection<ShipmentManifest> Shipments
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ShipmentManifest>("Callator.ProductPackagingShipmentManifest", "ShipmentManifest");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ShipmentManifest>("Callator.ProductPackagingShipmentManifest", "ShipmentManifest", value);
                }
            }
        }
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Callator", "ProductPackagingOpportunityRevisionDetail", "OpportunityRevisionDetail")]
        public EntityCollection<OpportunityRevisionDetail> OpportunityRevisions
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<OpportunityRevisionDetail>("Callator.ProductPackagingOpportunityRevisionDetail", "OpportunityRevisionDetail");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<OpportunityRevisionDetail>("Callator.ProductPackagingOpportunityRevisionDetail", "OpportunityRevisionDetail", value);
                }
            }
        }
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]      
        [EdmRelationshipNavigationProperty("Callator", "ProductPackagingCouponProduct", "CouponProduct")]
        public EntityCollection<CouponProduct> Coupons
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<CouponProduct>("Callator.ProductPackagingCouponProduct", "CouponProduct");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<CouponProduct>("Callator.ProductPackagingCouponProduct", "CouponProduct", value);
                }
            }
        }
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]      
        [EdmRelationshipNavigationProperty("Callator", "ProductPackagingQuoteDetail", "QuoteDetail")]
        public EntityCollection<QuoteDetail> Quotes
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<QuoteDetail>("Callator.ProductPackagingQuoteDetail", "QuoteDetail");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<QuoteDetail>("Callator.ProductPackagingQuoteDetail", "QuoteDetail", value);
                }
            }
        }
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]      
        [EdmRelationshipNavigationProperty("Callator", "ProductPackagingOrderDetail", "OrderDetail")]
        public EntityCollection<OrderDetail> Orders
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<OrderDetail>("Callator.ProductPackagingOrderDetail", "OrderDetail");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<OrderDetail>("Callator.ProductPackagingOrderDetail", "OrderDetail", value);
                }
            }
        }
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]     
        [EdmRelationshipNavigationProperty("Callator", "ProductPackagingInvoiceDetail", "InvoiceDetail")]
        public EntityCollection<InvoiceDetail> Invoices
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<InvoiceDetail>("Callator.ProductPackagingInvoiceDetail", "InvoiceDetail");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<InvoiceDetail>("Callator.ProductPackagingInvoiceDetail", "InvoiceDetail", value);
                }
            }
        }
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]       
        [EdmRelationshipNavigationProperty("Callator", "ProductPackagingBillDetail", "BillDetail")]
        public EntityCollection<BillDetail> Bills
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<BillDetail>("Callator.ProductPackagingBillDetail", "BillDetail");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<BillDetail>("Callator.ProductPackagingBillDetail", "BillDetail", value);
                }
            }
        }
        /// <summary>
        /// ReturnedPackages and ExchangePackages both hold CreditMemoDetail rows, but through two
        /// separate associations, ProductPackagingCreditMemoDetail and
        /// ProductPackagingCreditMemoDetail1. A credit memo detail can therefore reference this
        /// package in either role independently.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]      
        [EdmRelationshipNavigationProperty("Callator", "ProductPackagingCreditMemoDetail", "CreditMemoDetail")]
        public EntityCollection<CreditMemoDetail> ReturnedPackages
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<CreditMemoDetail>("Callator.ProductPackagingCreditMemoDetail", "CreditMemoDetail");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<CreditMemoDetail>("Callator.ProductPackagingCreditMemoDetail", "CreditMemoDetail", value);
                }
            }
        }
        /// <summary>
        /// Uses the association with suffix 1; swapping the association names between the two
        /// properties would swap their contents.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]      
        [EdmRelationshipNavigationProperty("Callator", "ProductPackagingCreditMemoDetail1", "CreditMemoDetail")]
        public EntityCollection<CreditMemoDetail> ExchangePackages
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<CreditMemoDetail>("Callator.ProductPackagingCreditMemoDetail1", "CreditMemoDetail");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<CreditMemoDetail>("Callator.ProductPackagingCreditMemoDetail1", "CreditMemoDetail", value);
                }
            }
        }
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]     
        [EdmRelationshipNavigationProperty("Callator", "ProductPackagingARTransactionTemplateDetail", "ARTransactionTemplateDetail")]
        public EntityCollection<ARTransactionTemplateDetail> ARTransactionTemplateDetails
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ARTransactionTemplateDetail>("Callator.ProductPackagingARTransactionTemplateDetail", "ARTransactionTemplateDetail");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ARTransactionTemplateDetail>("Callator.ProductPackagingARTransactionTemplateDetail", "ARTransactionTemplateDetail", value);
                }
            }
        }
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Callator", "ProductPackagingProductSupplier", "ProductSupplier")]
        public EntityCollection<ProductSupplier> ProductSuppliers
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ProductSupplier>("Callator.ProductPackagingProductSupplier", "ProductSupplier");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ProductSupplier>("Callator.ProductPackagingProductSupplier", "ProductSupplier", value);
                }
            }
        }
        /// <summary>
        /// ProductAssemblyItems and ProductAssemblyItems1 likewise reach ProductAssemblyItem over
        /// two separate associations. The model's mapping decides which foreign key each one
        /// follows.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]      
        [EdmRelationshipNavigationProperty("Callator", "ProductPackagingProductAssemblyItem", "ProductAssemblyItem")]
        public EntityCollection<ProductAssemblyItem> ProductAssemblyItems
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ProductAssemblyItem>("Callator.ProductPackagingProductAssemblyItem", "ProductAssemblyItem");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ProductAssemblyItem>("Callator.ProductPackagingProductAssemblyItem", "ProductAssemblyItem", value);
                }
            }
        }
        /// <summary>
        /// Tied to ProductPackagingProductAssemblyItem1. Its role name is the same as the previous
        /// property's, so only the association name tells the two apart.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]     
        [EdmRelationshipNavigationProperty("Callator", "ProductPackagingProductAssemblyItem1", "ProductAssemblyItem")]
        public EntityCollection<ProductAssemblyItem> ProductAssemblyItems1
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ProductAssemblyItem>("Callator.ProductPackagingProductAssemblyItem1", "ProductAssemblyItem");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ProductAssemblyItem>("Callator.ProductPackagingProductAssemblyItem1", "ProductAssemblyItem", value);
                }
            }
        }
    }
}
