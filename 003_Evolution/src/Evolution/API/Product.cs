/*
 * Defines the Product entity for an Entity Framework object context: scalar properties backed by
 * private fields that report each change, navigation properties that reach related entities
 * through the RelationshipManager, save hooks, and SQL helpers for stock and price.
 * CreateProduct(DataContext) writes defaults straight into the backing fields and adds the product
 * to ProductSet, and the Name and CompanyID overloads build on it. When Saved runs on a product
 * still in the Added state, it walks the divisions of CompanyID and creates any ProductAccounting
 * (with tax lines) and ProductValuation children the product lacks. Quantity nets warehouse stock
 * against open order lines in SQL. The Price overloads narrow down to two queries, one over a
 * price list's current revision and one calling dbo.ProductPrice, each run on a caller's
 * connection or on one taken from ApplicationSettings.Connection and disposed afterwards.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Xml.Serialization;
using System.Linq;
using System.Data;
using System.Data.Objects;
using System.Runtime.Serialization;

namespace Evolution.API
{
    /// <summary>
    /// Cataloged item
    /// </summary>
    [Serializable()]
    [DataContract(IsReference = true)]
    [EdmEntityTypeAttribute(NamespaceName = "Callator", Name = "Product")]
    public class Product : CallatorObject, ICallatorObject
    {
        #region Factory Method

        /// <summary>
        /// Create a new Product object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="overview">Initial value of the Overview property.</param>
        /// <param name="listPrice">Initial value of the ListPrice property.</param>
        /// <param name="cost">Initial value of the Cost property.</param>
        /// <param name="discountPrice">Initial value of the DiscountPrice property.</param>
        /// <param name="minimumPrice">Initial value of the MinimumPrice property.</param>
        /// <param name="active">Initial value of the Active property.</param>
        /// <param name="companyID">Initial value of the CompanyID property.</param>
        /// <param name="availableDate">Initial value of the AvailableDate property.</param>
        /// <param name="teaser">Initial value of the Teaser property.</param>
        /// <param name="allowSaleOnWebSite">Initial value of the AllowSaleOnWebSite property.</param>
        /// <param name="showSpecifications">Initial value of the ShowSpecifications property.</param>
        /// <param name="showAccessories">Initial value of the ShowAccessories property.</param>
        /// <param name="showImageGallery">Initial value of the ShowImageGallery property.</param>
        /// <param name="showDocuments">Initial value of the ShowDocuments property.</param>
        /// <param name="productDisplayLayout">Initial value of the ProductDisplayLayout property.</param>
        /// <param name="canSellWithoutInventory">Initial value of the CanSellWithoutInventory property.</param>
        /// <param name="showOnWebSite">Initial value of the ShowOnWebSite property.</param>
        /// <param name="isProduct">Initial value of the isProduct property.</param>
        /// <param name="deleted">Initial value of the Deleted property.</param>
        /// <param name="requiresShipping">Initial value of the RequiresShipping property.</param>
        /// <param name="allowAnyone">Initial value of the AllowAnyone property.</param>
        /// <param name="showRequestInformation">Initial value of the ShowRequestInformation property.</param>
        /// <param name="addtoProductsOwned">Initial value of the AddtoProductsOwned property.</param>
        /// <param name="showSupport">Initial value of the ShowSupport property.</param>
        /// <param name="stockWeight">Initial value of the StockWeight property.</param>
        /// <param name="stockVolume">Initial value of the StockVolume property.</param>
        /// <param name="dropShip">Initial value of the DropShip property.</param>
        /// <param name="notes">Initial value of the Notes property.</param>
        /// <param name="featured">Initial value of the Featured property.</param>
        /// <param name="showSuggestedItems">Initial value of the ShowSuggestedItems property.</param>
        /// <param name="showReviews">Initial value of the ShowReviews property.</param>
        /// <param name="harmonizationCode">Initial value of the HarmonizationCode property.</param>
        /// <param name="stockHeight">Initial value of the StockHeight property.</param>
        /// <param name="stockLength">Initial value of the StockLength property.</param>
        /// <param name="stockWidth">Initial value of the StockWidth property.</param>
        /// <param name="costingModel">Initial value of the CostingModel property.</param>
        /// <param name="countryOfOrigin">Initial value of the CountryOfOrigin property.</param>
        /// <param name="type">Initial value of the Type property.</param>
        /// <param name="requireServiceType">Initial value of the RequireServiceType property.</param>
        /// <param name="pOLinePerUnit">Initial value of the POLinePerUnit property.</param>
        /// <param name="noFreeShipping">Initial value of the NoFreeShipping property.</param>
        /// <param name="clearance">Initial value of the Clearance property.</param>
        /// <param name="manufacturerRebate">Initial value of the ManufacturerRebate property.</param>
        /// <param name="dealOfTheDay">Initial value of the DealOfTheDay property.</param>
        /// <param name="hazardous">Initial value of the Hazardous property.</param>
        /// <param name="oversized">Initial value of the Oversized property.</param>
        /// <param name="serialNumberRule">Initial value of the SerialNumberRule property.</param>
        public static Product CreateProduct(global::System.Guid id, global::System.DateTime modified, global::System.String overview, global::System.Decimal listPrice, global::System.Decimal cost, global::System.Decimal discountPrice, global::System.Decimal minimumPrice, global::System.Boolean active, global::System.Guid companyID, global::System.DateTime availableDate, global::System.String teaser, global::System.Boolean allowSaleOnWebSite, global::System.Boolean showSpecifications, global::System.Boolean showAccessories, global::System.Boolean showImageGallery, global::System.Boolean showDocuments, global::System.Byte productDisplayLayout, global::System.Boolean canSellWithoutInventory, global::System.Boolean showOnWebSite, global::System.Boolean isProduct, global::System.Boolean deleted, global::System.Boolean requiresShipping, global::System.Boolean allowAnyone, global::System.Boolean showRequestInformation, global::System.Boolean addtoProductsOwned, global::System.Boolean showSupport, global::System.Single stockWeight, global::System.Single stockVolume, global::System.Boolean dropShip, global::System.String notes, global::System.Boolean featured, global::System.Boolean showSuggestedItems, global::System.Boolean showReviews, global::System.String harmonizationCode, global::System.Single stockHeight, global::System.Single stockLength, global::System.Single stockWidth, global::Evolution.API.CostingModels costingModel, global::System.String countryOfOrigin, global::Evolution.API.ProductTypes type, global::System.Boolean requireServiceType, global::System.Boolean pOLinePerUnit, global::System.Boolean noFreeShipping, global::System.Boolean clearance, global::System.Boolean manufacturerRebate, global::System.Boolean dealOfTheDay, global::System.Boolean hazardous, global::System.Boolean oversized, global::Evolution.API.SerialNumberRules serialNumberRule)
        {
            // Each value goes through its public setter, so every assignment raises the change
            // reports and gets the setter's validation. A null overview, teaser, notes,
            // harmonizationCode or countryOfOrigin therefore makes StructuralObject.SetValidValue
            // throw partway through construction. Unlike CreateProduct(DataContext), this factory
            // adds the instance to no context, takes its ID from the caller and leaves every
            // nullable property (Name, Model, the category IDs, MAP, URL and the rest) at null.
            Product product = new Product();
            product.ID = id;
            product.Modified = modified;
            product.Overview = overview;
            product.ListPrice = listPrice;
            product.Cost = cost;
            product.DiscountPrice = discountPrice;
            product.MinimumPrice = minimumPrice;
            product.Active = active;
            product.CompanyID = companyID;
            product.AvailableDate = availableDate;
            product.Teaser = teaser;
            product.AllowSaleOnWebSite = allowSaleOnWebSite;
            product.ShowSpecifications = showSpecifications;
            product.ShowAccessories = showAccessories;
            product.ShowImageGallery = showImageGallery;
            product.ShowDocuments = showDocuments;
            product.ProductDisplayLayout = productDisplayLayout;
            product.CanSellWithoutInventory = canSellWithoutInventory;
            product.ShowOnWebSite = showOnWebSite;
            product.isProduct = isProduct;
            product.Deleted = deleted;
            product.RequiresShipping = requiresShipping;
            product.AllowAnyone = allowAnyone;
            product.ShowRequestInformation = showRequestInformation;
            product.AddtoProductsOwned = addtoProductsOwned;
            product.ShowSupport = showSupport;
            product.StockWeight = stockWeight;
            product.StockVolume = stockVolume;
            product.DropShip = dropShip;
            product.Notes = notes;
            product.Featured = featured;
            product.ShowSuggestedItems = showSuggestedItems;
            product.ShowReviews = showReviews;
            product.HarmonizationCode = harmonizationCode;
            product.StockHeight = stockHeight;
            product.StockLength = stockLength;
            product.StockWidth = stockWidth;
            // The three enum values go through setters that first narrow them to Byte
            // (CostingModel, Type) or Int32 (SerialNumberRule) for SetValidValue and then cast
            // back to the enum for the backing field.
            product.CostingModel = costingModel;
            product.CountryOfOrigin = countryOfOrigin;
            product.Type = type;
            product.RequireServiceType = requireServiceType;
            product.POLinePerUnit = pOLinePerUnit;
            product.NoFreeShipping = noFreeShipping;
            product.Clearance = clearance;
            product.ManufacturerRebate = manufacturerRebate;
            product.DealOfTheDay = dealOfTheDay;
            product.Hazardous = hazardous;
            product.Oversized = oversized;
            product.SerialNumberRule = serialNumberRule;
            // The returned entity is tracked by no context until the caller adds or attaches it,
            // so its Saved hook has nothing to act on before then.
            return product;
        }

        #endregion

        #region Primitive Properties

        /// <summary>
        /// Entity key of the product, marked by EntityKeyProperty = true.
        /// CreateProduct(DataContext) fills it from Database.NewGuid by writing _ID directly, while
        /// the full-argument factory takes whatever id the caller passes.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember()]
        public global::System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // This is the only setter in the class that compares first: assigning the ID it
                // already holds raises no ReportPropertyChanging/ReportPropertyChanged pair and
                // leaves the field alone. Every other scalar setter reports even when the same
                // value is written again.
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                }
            }
        }
        /// <summary>
        /// Written directly by CreateProduct(DataContext), which skips the setter and its change
        /// reports for the generated Guid.
        /// </summary>
        private global::System.Guid _ID;
        #endregion

        /// <summary>
        /// Required timestamp. None of the creation helpers in this class assign it, so a product
        /// built by CreateProduct(DataContext) holds default(DateTime) until other code sets it.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.DateTime Modified
        {
            get
            {
                return _Modified;
            }
            set
            {
                // No equality check here, unlike ID: reassigning the current value still raises
                // both change reports.
                ReportPropertyChanging("Modified");
                _Modified = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Modified");
            }
        }
        private global::System.DateTime _Modified;

        /// <summary>
        /// Nullable Guid; null means no modifying user is recorded, and SetValidValue passes null
        /// through for Guid?.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.Guid? ModifiedByID
        {
            get
            {
                return _ModifiedByID;
            }
            set
            {
                ReportPropertyChanging("ModifiedByID");
                _ModifiedByID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ModifiedByID");
            }
        }
        private global::System.Guid? _ModifiedByID;

        /// <summary>
        /// Optional name text. CreateProduct(DataContext) starts it as string.Empty, and the Name
        /// overloads overwrite _Name directly while _Updating is true, so those writes raise no
        /// change report.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                ReportPropertyChanging("Name");
                // The true argument tells SetValidValue that null is allowed, matching IsNullable
                // = true on the attribute. The non-nullable string properties pass false here
                // instead.
                _Name = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Name");
            }
        }
        private global::System.String _Name;

        /// <summary>
        /// Required text: IsNullable = false on the attribute and false passed to SetValidValue.
        /// CreateProduct(DataContext) gives it string.Empty so a product made there never starts
        /// with null.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.String Overview
        {
            get
            {
                return _Overview;
            }
            set
            {
                ReportPropertyChanging("Overview");
                // With false, StructuralObject.SetValidValue throws on null before the field
                // changes. By then ReportPropertyChanging has already run, but
                // ReportPropertyChanged is never reached for that call.
                _Overview = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Overview");
            }
        }
        private global::System.String _Overview;

        /// <summary>
        /// Optional; no creation helper here assigns it, so it starts null.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.String Model
        {
            get
            {
                return _Model;
            }
            set
            {
                ReportPropertyChanging("Model");
                _Model = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Model");
            }
        }
        private global::System.String _Model;

        /// <summary>
        /// Non-nullable base price, 0 after CreateProduct(DataContext). Price(PriceList, Units)
        /// returns this in-memory value when the list is null, while the price-list SQL reads the
        /// stored Products.ListPrice column, so unsaved edits here only affect the null-list path.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.Decimal ListPrice
        {
            get
            {
                return _ListPrice;
            }
            set
            {
                ReportPropertyChanging("ListPrice");
                _ListPrice = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ListPrice");
            }
        }
        private global::System.Decimal _ListPrice;

        /// <summary>
        /// Non-nullable, 0 after CreateProduct(DataContext). When Saved runs for an Added product,
        /// each ProductValuation it creates copies the Cost held at that moment into both its Cost
        /// and Total.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.Decimal Cost
        {
            get
            {
                return _Cost;
            }
            set
            {
                ReportPropertyChanging("Cost");
                _Cost = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Cost");
            }
        }
        private global::System.Decimal _Cost;

        /// <summary>
        /// Stored discount amount, 0 after CreateProduct(DataContext). The boolean DiscountPrice
        /// arguments of the static Price overloads are a separate flag handed to the SQL, not this
        /// value.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.Decimal DiscountPrice
        {
            get
            {
                return _DiscountPrice;
            }
            set
            {
                ReportPropertyChanging("DiscountPrice");
                _DiscountPrice = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DiscountPrice");
            }
        }
        private global::System.Decimal _DiscountPrice;

        /// <summary>
        /// Non-nullable decimal. CreateProduct(DataContext) does not assign it, so it starts at the
        /// decimal default of 0.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.Decimal MinimumPrice
        {
            get
            {
                return _MinimumPrice;
            }
            set
            {
                ReportPropertyChanging("MinimumPrice");
                _MinimumPrice = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MinimumPrice");
            }
        }
        private global::System.Decimal _MinimumPrice;

        /// <summary>
        /// CreateProduct(DataContext) starts products with Active = true. The full-argument factory
        /// takes the caller's value.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.Boolean Active
        {
            get
            {
                return _Active;
            }
            set
            {
                ReportPropertyChanging("Active");
                _Active = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Active");
            }
        }
        private global::System.Boolean _Active;

        /// <summary>
        /// Nullable Guid; null means none is set. It is distinct from the PriceList object or ID
        /// passed to the Price overloads, which never read it.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.Guid? DefaultPriceList
        {
            get
            {
                return _DefaultPriceList;
            }
            set
            {
                ReportPropertyChanging("DefaultPriceList");
                _DefaultPriceList = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DefaultPriceList");
            }
        }
        private global::System.Guid? _DefaultPriceList;

        /// <summary>
        /// Owning company. Saved selects the CompanyDivisionSet rows whose ParentCompany.ID equals
        /// this value, so it decides which divisions get default accounting and valuation rows.
        /// CreateProduct(DataContext) leaves it at Guid.Empty, and only the overload with a
        /// CompanyID argument fills it.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.Guid CompanyID
        {
            get
            {
                return _CompanyID;
            }
            set
            {
                ReportPropertyChanging("CompanyID");
                _CompanyID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CompanyID");
            }
        }
        /// <summary>
        /// Written directly by CreateProduct(Name, CompanyID, DataContext) after the entity is
        /// already in the context, bypassing the setter.
        /// </summary>
        private global::System.Guid _CompanyID;

        /// <summary>
        /// Required. CreateProduct(DataContext) sets it to DateTime.Today, the local date with a
        /// zero time part.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.DateTime AvailableDate
        {
            get
            {
                return _AvailableDate;
            }
            set
            {
                ReportPropertyChanging("AvailableDate");
                _AvailableDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AvailableDate");
            }
        }
        private global::System.DateTime _AvailableDate;

        /// <summary>
        /// Nullable; null means no discontinuation date is recorded. No creation helper here
        /// assigns it.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.DateTime? DiscontinuationDate
        {
            get
            {
                return _DiscontinuationDate;
            }
            set
            {
                ReportPropertyChanging("DiscontinuationDate");
                _DiscontinuationDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DiscontinuationDate");
            }
        }
        private global::System.DateTime? _DiscontinuationDate;

        /// <summary>
        /// Required text like Overview: false is passed to SetValidValue, and
        /// CreateProduct(DataContext) seeds it with string.Empty.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.String Teaser
        {
            get
            {
                return _Teaser;
            }
            set
            {
                ReportPropertyChanging("Teaser");
                _Teaser = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Teaser");
            }
        }
        private global::System.String _Teaser;

        /// <summary>
        /// This flag and the display flags after it (ShowSpecifications, ShowAccessories,
        /// ShowImageGallery, ShowDocuments) are non-nullable booleans. All of them start false in
        /// CreateProduct(DataContext), and each setter reports, validates and reports again in that
        /// order.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.Boolean AllowSaleOnWebSite
        {
            get
            {
                return _AllowSaleOnWebSite;
            }
            set
            {
                ReportPropertyChanging("AllowSaleOnWebSite");
                _AllowSaleOnWebSite = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AllowSaleOnWebSite");
            }
        }
        private global::System.Boolean _AllowSaleOnWebSite;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.Boolean ShowSpecifications
        {
            get
            {
                return _ShowSpecifications;
            }
            set
            {
                ReportPropertyChanging("ShowSpecifications");
                _ShowSpecifications = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ShowSpecifications");
            }
        }
        private global::System.Boolean _ShowSpecifications;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.Boolean ShowAccessories
        {
            get
            {
                return _ShowAccessories;
            }
            set
            {
                ReportPropertyChanging("ShowAccessories");
                _ShowAccessories = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ShowAccessories");
            }
        }
        private global::System.Boolean _ShowAccessories;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.Boolean ShowImageGallery
        {
            get
            {
                return _ShowImageGallery;
            }
            set
            {
                ReportPropertyChanging("ShowImageGallery");
                _ShowImageGallery = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ShowImageGallery");
            }
        }
        private global::System.Boolean _ShowImageGallery;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.Boolean ShowDocuments
        {
            get
            {
                return _ShowDocuments;
            }
            set
            {
                ReportPropertyChanging("ShowDocuments");
                _ShowDocuments = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ShowDocuments");
            }
        }
        private global::System.Boolean _ShowDocuments;

        /// <summary>
        /// Raw byte, so it holds 0 to 255 with no mapping to named values in this class.
        /// CreateProduct(DataContext) starts it at 0.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.Byte ProductDisplayLayout
        {
            get
            {
                return _ProductDisplayLayout;
            }
            set
            {
                ReportPropertyChanging("ProductDisplayLayout");
                _ProductDisplayLayout = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ProductDisplayLayout");
            }
        }
        private global::System.Byte _ProductDisplayLayout;

        /// <summary>
        /// Non-nullable, false after CreateProduct(DataContext). Quantity does not read it.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.Boolean CanSellWithoutInventory
        {
            get
            {
                return _CanSellWithoutInventory;
            }
            set
            {
                ReportPropertyChanging("CanSellWithoutInventory");
                _CanSellWithoutInventory = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CanSellWithoutInventory");
            }
        }
        private global::System.Boolean _CanSellWithoutInventory;

        /// <summary>
        /// Non-nullable, false after CreateProduct(DataContext), the same as AllowSaleOnWebSite.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.Boolean ShowOnWebSite
        {
            get
            {
                return _ShowOnWebSite;
            }
            set
            {
                ReportPropertyChanging("ShowOnWebSite");
                _ShowOnWebSite = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ShowOnWebSite");
            }
        }
        private global::System.Boolean _ShowOnWebSite;

        /// <summary>
        /// The lower-case name appears in the property, the field and both strings passed to
        /// ReportPropertyChanging and ReportPropertyChanged, so a rename has to change all of them
        /// together. CreateProduct(DataContext) starts it as true.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.Boolean isProduct
        {
            get
            {
                return _isProduct;
            }
            set
            {
                ReportPropertyChanging("isProduct");
                _isProduct = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("isProduct");
            }
        }
        private global::System.Boolean _isProduct;

        /// <summary>
        /// Boolean flag, false after CreateProduct(DataContext). Neither Quantity nor the Price
        /// queries filter on it.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.Boolean Deleted
        {
            get
            {
                return _Deleted;
            }
            set
            {
                ReportPropertyChanging("Deleted");
                _Deleted = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Deleted");
            }
        }
        private global::System.Boolean _Deleted;

        /// <summary>
        /// WebDescription, WebKeywords and WebPageTitle are nullable strings, but
        /// CreateProduct(DataContext) seeds all three with string.Empty. A product made there
        /// therefore holds empty text, not null, until these are set.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.String WebDescription
        {
            get
            {
                return _WebDescription;
            }
            set
            {
                ReportPropertyChanging("WebDescription");
                _WebDescription = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("WebDescription");
            }
        }
        private global::System.String _WebDescription;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.String WebKeywords
        {
            get
            {
                return _WebKeywords;
            }
            set
            {
                ReportPropertyChanging("WebKeywords");
                _WebKeywords = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("WebKeywords");
            }
        }
        private global::System.String _WebKeywords;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.String WebPageTitle
        {
            get
            {
                return _WebPageTitle;
            }
            set
            {
                ReportPropertyChanging("WebPageTitle");
                _WebPageTitle = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("WebPageTitle");
            }
        }
        private global::System.String _WebPageTitle;

        /// <summary>
        /// Non-nullable, false after CreateProduct(DataContext).
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.Boolean RequiresShipping
        {
            get
            {
                return _RequiresShipping;
            }
            set
            {
                ReportPropertyChanging("RequiresShipping");
                _RequiresShipping = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RequiresShipping");
            }
        }
        private global::System.Boolean _RequiresShipping;

        /// <summary>
        /// Non-nullable, false after CreateProduct(DataContext).
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.Boolean AllowAnyone
        {
            get
            {
                return _AllowAnyone;
            }
            set
            {
                ReportPropertyChanging("AllowAnyone");
                _AllowAnyone = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AllowAnyone");
            }
        }
        private global::System.Boolean _AllowAnyone;

        /// <summary>
        /// Non-nullable, false after CreateProduct(DataContext).
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.Boolean ShowRequestInformation
        {
            get
            {
                return _ShowRequestInformation;
            }
            set
            {
                ReportPropertyChanging("ShowRequestInformation");
                _ShowRequestInformation = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ShowRequestInformation");
            }
        }
        private global::System.Boolean _ShowRequestInformation;

        /// <summary>
        /// Non-nullable, false after CreateProduct(DataContext).
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.Boolean AddtoProductsOwned
        {
            get
            {
                return _AddtoProductsOwned;
            }
            set
            {
                ReportPropertyChanging("AddtoProductsOwned");
                _AddtoProductsOwned = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AddtoProductsOwned");
            }
        }
        private global::System.Boolean _AddtoProductsOwned;

        /// <summary>
        /// Non-nullable, false after CreateProduct(DataContext).
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.Boolean ShowSupport
        {
            get
            {
                return _ShowSupport;
            }
            set
            {
                ReportPropertyChanging("ShowSupport");
                _ShowSupport = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ShowSupport");
            }
        }
        private global::System.Boolean _ShowSupport;

        /// <summary>
        /// StockWeight, StockVolume, StockHeight, StockLength and StockWidth are non-nullable
        /// Single values that start at 0 in CreateProduct(DataContext). This class fixes no unit
        /// for them.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.Single StockWeight
        {
            get
            {
                return _StockWeight;
            }
            set
            {
                ReportPropertyChanging("StockWeight");
                _StockWeight = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("StockWeight");
            }
        }
        private global::System.Single _StockWeight;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.Single StockVolume
        {
            get
            {
                return _StockVolume;
            }
            set
            {
                ReportPropertyChanging("StockVolume");
                _StockVolume = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("StockVolume");
            }
        }
        private global::System.Single _StockVolume;

        /// <summary>
        /// Nullable single code text, seeded with string.Empty by CreateProduct(DataContext). The
        /// BarCodes collection further down holds ProductBarCode rows through its own relationship,
        /// independent of this field.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.String BarCode
        {
            get
            {
                return _BarCode;
            }
            set
            {
                ReportPropertyChanging("BarCode");
                _BarCode = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("BarCode");
            }
        }
        private global::System.String _BarCode;

        /// <summary>
        /// Non-nullable, false after CreateProduct(DataContext). The DropShipProductDivisions
        /// collection is a separate relationship and is not touched by setting this.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.Boolean DropShip
        {
            get
            {
                return _DropShip;
            }
            set
            {
                ReportPropertyChanging("DropShip");
                _DropShip = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DropShip");
            }
        }
        private global::System.Boolean _DropShip;

        /// <summary>
        /// Required like Overview and Teaser: SetValidValue gets false, and
        /// CreateProduct(DataContext) seeds string.Empty. SalesNotes and PurchasingNotes, by
        /// contrast, are nullable and start null.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.String Notes
        {
            get
            {
                return _Notes;
            }
            set
            {
                ReportPropertyChanging("Notes");
                _Notes = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Notes");
            }
        }
        private global::System.String _Notes;

        /// <summary>
        /// Non-nullable, false after CreateProduct(DataContext), as are ShowSuggestedItems and
        /// ShowReviews below.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.Boolean Featured
        {
            get
            {
                return _Featured;
            }
            set
            {
                ReportPropertyChanging("Featured");
                _Featured = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Featured");
            }
        }
        private global::System.Boolean _Featured;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.Boolean ShowSuggestedItems
        {
            get
            {
                return _ShowSuggestedItems;
            }
            set
            {
                ReportPropertyChanging("ShowSuggestedItems");
                _ShowSuggestedItems = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ShowSuggestedItems");
            }
        }
        private global::System.Boolean _ShowSuggestedItems;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.Boolean ShowReviews
        {
            get
            {
                return _ShowReviews;
            }
            set
            {
                ReportPropertyChanging("ShowReviews");
                _ShowReviews = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ShowReviews");
            }
        }
        private global::System.Boolean _ShowReviews;

        /// <summary>
        /// Required text, seeded with string.Empty by CreateProduct(DataContext). A null assignment
        /// throws in SetValidValue.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.String HarmonizationCode
        {
            get
            {
                return _HarmonizationCode;
            }
            set
            {
                ReportPropertyChanging("HarmonizationCode");
                _HarmonizationCode = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("HarmonizationCode");
            }
        }
        private global::System.String _HarmonizationCode;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.Single StockHeight
        {
            get
            {
                return _StockHeight;
            }
            set
            {
                ReportPropertyChanging("StockHeight");
                _StockHeight = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("StockHeight");
            }
        }
        private global::System.Single _StockHeight;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.Single StockLength
        {
            get
            {
                return _StockLength;
            }
            set
            {
                ReportPropertyChanging("StockLength");
                _StockLength = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("StockLength");
            }
        }
        private global::System.Single _StockLength;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.Single StockWidth
        {
            get
            {
                return _StockWidth;
            }
            set
            {
                ReportPropertyChanging("StockWidth");
                _StockWidth = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("StockWidth");
            }
        }
        private global::System.Single _StockWidth;

        /// <summary>
        /// Nullable Guid; null means none is set. The Manufacturer navigation property further down
        /// reaches a Contact through the ContactProduct1 relationship.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.Guid? ManufacturerID
        {
            get
            {
                return _ManufacturerID;
            }
            set
            {
                ReportPropertyChanging("ManufacturerID");
                _ManufacturerID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ManufacturerID");
            }
        }
        private global::System.Guid? _ManufacturerID;

        /// <summary>
        /// Enum stored over a byte value. The setter casts to Byte so the Byte overload of
        /// SetValidValue runs, then casts back to CostingModels. CreateProduct(DataContext) writes
        /// CostingModels.Valuation into the field directly and skips this setter.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::Evolution.API.CostingModels CostingModel
        {
            get
            {
                // The field already holds the enum type, so this cast changes nothing at run time.
                return (Evolution.API.CostingModels)_CostingModel;
            }
            set
            {
                ReportPropertyChanging("CostingModel");
                // A value outside the byte range is truncated by the unchecked (Byte) cast before
                // validation, so it does not come back unchanged.
                _CostingModel = (Evolution.API.CostingModels)StructuralObject.SetValidValue((Byte)value);
                ReportPropertyChanged("CostingModel");
            }
        }
        private global::Evolution.API.CostingModels _CostingModel;

        /// <summary>
        /// Required text. SetValidValue gets false, and CreateProduct(DataContext) seeds
        /// string.Empty.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.String CountryOfOrigin
        {
            get
            {
                return _CountryOfOrigin;
            }
            set
            {
                ReportPropertyChanging("CountryOfOrigin");
                _CountryOfOrigin = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("CountryOfOrigin");
            }
        }
        private global::System.String _CountryOfOrigin;

        /// <summary>
        /// Nullable, yet seeded with string.Empty by CreateProduct(DataContext), like Identifier
        /// and PriceCategory.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.String DiscountSchedule
        {
            get
            {
                return _DiscountSchedule;
            }
            set
            {
                ReportPropertyChanging("DiscountSchedule");
                _DiscountSchedule = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("DiscountSchedule");
            }
        }
        private global::System.String _DiscountSchedule;

        /// <summary>
        /// Nullable string, string.Empty after CreateProduct(DataContext).
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.String Identifier
        {
            get
            {
                return _Identifier;
            }
            set
            {
                ReportPropertyChanging("Identifier");
                _Identifier = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Identifier");
            }
        }
        private global::System.String _Identifier;

        /// <summary>
        /// MAP, MRP and MSRP are nullable decimals; null means no value is held. None of the
        /// creation helpers here assign them.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.Decimal? MAP
        {
            get
            {
                return _MAP;
            }
            set
            {
                ReportPropertyChanging("MAP");
                _MAP = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MAP");
            }
        }
        private global::System.Decimal? _MAP;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.Decimal? MRP
        {
            get
            {
                return _MRP;
            }
            set
            {
                ReportPropertyChanging("MRP");
                _MRP = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MRP");
            }
        }
        private global::System.Decimal? _MRP;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.Decimal? MSRP
        {
            get
            {
                return _MSRP;
            }
            set
            {
                ReportPropertyChanging("MSRP");
                _MSRP = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MSRP");
            }
        }
        private global::System.Decimal? _MSRP;

        /// <summary>
        /// Nullable string, string.Empty after CreateProduct(DataContext).
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.String PriceCategory
        {
            get
            {
                return _PriceCategory;
            }
            set
            {
                ReportPropertyChanging("PriceCategory");
                _PriceCategory = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("PriceCategory");
            }
        }
        private global::System.String _PriceCategory;

        /// <summary>
        /// Nullable int; null means no duration is set, and no creation helper here assigns it.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.Int32? ServiceDuration
        {
            get
            {
                return _ServiceDuration;
            }
            set
            {
                ReportPropertyChanging("ServiceDuration");
                _ServiceDuration = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ServiceDuration");
            }
        }
        private global::System.Int32? _ServiceDuration;

        /// <summary>
        /// Nullable and, unlike the Web* strings, not seeded by CreateProduct(DataContext), so it
        /// starts null.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.String URL
        {
            get
            {
                return _URL;
            }
            set
            {
                ReportPropertyChanging("URL");
                _URL = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("URL");
            }
        }
        private global::System.String _URL;

        /// <summary>
        /// Enum stored over a byte value, using the same cast pattern as CostingModel.
        /// CreateProduct(DataContext) assigns ProductTypes.Inventoried through this setter, so that
        /// default does raise change reports, unlike the field writes around it.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::Evolution.API.ProductTypes Type
        {
            get
            {
                return (Evolution.API.ProductTypes)_Type;
            }
            set
            {
                ReportPropertyChanging("Type");
                // The (Byte) cast truncates values outside 0 to 255, the same as in CostingModel.
                _Type = (Evolution.API.ProductTypes)StructuralObject.SetValidValue((Byte)value);
                ReportPropertyChanged("Type");
            }
        }
        private global::Evolution.API.ProductTypes _Type;

        /// <summary>
        /// Non-nullable, false after CreateProduct(DataContext).
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.Boolean RequireServiceType
        {
            get
            {
                return _RequireServiceType;
            }
            set
            {
                ReportPropertyChanging("RequireServiceType");
                _RequireServiceType = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RequireServiceType");
            }
        }
        private global::System.Boolean _RequireServiceType;

        /// <summary>
        /// Nullable; no creation helper here assigns it, so it starts null, and the same holds for
        /// PurchasingNotes.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.String SalesNotes
        {
            get
            {
                return _SalesNotes;
            }
            set
            {
                ReportPropertyChanging("SalesNotes");
                _SalesNotes = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SalesNotes");
            }
        }
        private global::System.String _SalesNotes;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.String PurchasingNotes
        {
            get
            {
                return _PurchasingNotes;
            }
            set
            {
                ReportPropertyChanging("PurchasingNotes");
                _PurchasingNotes = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("PurchasingNotes");
            }
        }
        private global::System.String _PurchasingNotes;

        /// <summary>
        /// Nullable Guid; null means none is set.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.Guid? GiftCardPaymentTypeID
        {
            get
            {
                return _GiftCardPaymentTypeID;
            }
            set
            {
                ReportPropertyChanging("GiftCardPaymentTypeID");
                _GiftCardPaymentTypeID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("GiftCardPaymentTypeID");
            }
        }
        private global::System.Guid? _GiftCardPaymentTypeID;

        /// <summary>
        /// The default purchase, stock and selling unit-of-measure IDs are three nullable Guids
        /// kept as plain scalars. The UnitsOfMeasure collection holds the ProductUnitOfMeasure rows
        /// through a separate relationship.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.Guid? DefaultPurchaseProductUOMID
        {
            get
            {
                return _DefaultPurchaseProductUOMID;
            }
            set
            {
                ReportPropertyChanging("DefaultPurchaseProductUOMID");
                _DefaultPurchaseProductUOMID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DefaultPurchaseProductUOMID");
            }
        }
        private global::System.Guid? _DefaultPurchaseProductUOMID;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.Guid? DefaultStockProductUOMID
        {
            get
            {
                return _DefaultStockProductUOMID;
            }
            set
            {
                ReportPropertyChanging("DefaultStockProductUOMID");
                _DefaultStockProductUOMID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DefaultStockProductUOMID");
            }
        }
        private global::System.Guid? _DefaultStockProductUOMID;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.Guid? DefaultSellingProductUOMID
        {
            get
            {
                return _DefaultSellingProductUOMID;
            }
            set
            {
                ReportPropertyChanging("DefaultSellingProductUOMID");
                _DefaultSellingProductUOMID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DefaultSellingProductUOMID");
            }
        }
        private global::System.Guid? _DefaultSellingProductUOMID;

        /// <summary>
        /// Non-nullable. CreateProduct(DataContext) does not assign it, so it starts false by
        /// default.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.Boolean POLinePerUnit
        {
            get
            {
                return _POLinePerUnit;
            }
            set
            {
                ReportPropertyChanging("POLinePerUnit");
                _POLinePerUnit = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("POLinePerUnit");
            }
        }
        private global::System.Boolean _POLinePerUnit;

        /// <summary>
        /// The five category IDs (CategoryID, SecondaryCategoryID, TertiaryCategoryID,
        /// FourthCategoryID, FifthCategoryID) are nullable Guids. The Category through
        /// FifthCategory navigation properties use the relationships CategoryProduct through
        /// CategoryProduct4.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.Guid? FourthCategoryID
        {
            get
            {
                return _FourthCategoryID;
            }
            set
            {
                ReportPropertyChanging("FourthCategoryID");
                _FourthCategoryID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FourthCategoryID");
            }
        }
        private global::System.Guid? _FourthCategoryID;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.Guid? FifthCategoryID
        {
            get
            {
                return _FifthCategoryID;
            }
            set
            {
                ReportPropertyChanging("FifthCategoryID");
                _FifthCategoryID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FifthCategoryID");
            }
        }
        private global::System.Guid? _FifthCategoryID;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.Guid? CategoryID
        {
            get
            {
                return _CategoryID;
            }
            set
            {
                ReportPropertyChanging("CategoryID");
                _CategoryID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CategoryID");
            }
        }
        private global::System.Guid? _CategoryID;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.Guid? SecondaryCategoryID
        {
            get
            {
                return _SecondaryCategoryID;
            }
            set
            {
                ReportPropertyChanging("SecondaryCategoryID");
                _SecondaryCategoryID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SecondaryCategoryID");
            }
        }
        private global::System.Guid? _SecondaryCategoryID;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.Guid? TertiaryCategoryID
        {
            get
            {
                return _TertiaryCategoryID;
            }
            set
            {
                ReportPropertyChanging("TertiaryCategoryID");
                _TertiaryCategoryID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TertiaryCategoryID");
            }
        }
        private global::System.Guid? _TertiaryCategoryID;

        /// <summary>
        /// Nullable Guid. The ReplacesProduct navigation property reaches the related Product
        /// through the self-relationship ProductProduct.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.Guid? ReplacesProductID
        {
            get
            {
                return _ReplacesProductID;
            }
            set
            {
                ReportPropertyChanging("ReplacesProductID");
                _ReplacesProductID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ReplacesProductID");
            }
        }
        private global::System.Guid? _ReplacesProductID;

        /// <summary>
        /// NoFreeShipping, Clearance, ManufacturerRebate, DealOfTheDay, Hazardous and Oversized are
        /// non-nullable flags. CreateProduct(DataContext) does not assign any of them, so all start
        /// false by default.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.Boolean NoFreeShipping
        {
            get
            {
                return _NoFreeShipping;
            }
            set
            {
                ReportPropertyChanging("NoFreeShipping");
                _NoFreeShipping = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NoFreeShipping");
            }
        }
        private global::System.Boolean _NoFreeShipping;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.Boolean Clearance
        {
            get
            {
                return _Clearance;
            }
            set
            {
                ReportPropertyChanging("Clearance");
                _Clearance = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Clearance");
            }
        }
        private global::System.Boolean _Clearance;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.Boolean ManufacturerRebate
        {
            get
            {
                return _ManufacturerRebate;
            }
            set
            {
                ReportPropertyChanging("ManufacturerRebate");
                _ManufacturerRebate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ManufacturerRebate");
            }
        }
        private global::System.Boolean _ManufacturerRebate;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.Boolean DealOfTheDay
        {
            get
            {
                return _DealOfTheDay;
            }
            set
            {
                ReportPropertyChanging("DealOfTheDay");
                _DealOfTheDay = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DealOfTheDay");
            }
        }
        private global::System.Boolean _DealOfTheDay;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.Boolean Hazardous
        {
            get
            {
                return _Hazardous;
            }
            set
            {
                ReportPropertyChanging("Hazardous");
                _Hazardous = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Hazardous");
            }
        }
        private global::System.Boolean _Hazardous;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.Boolean Oversized
        {
            get
            {
                return _Oversized;
            }
            set
            {
                ReportPropertyChanging("Oversized");
                _Oversized = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Oversized");
            }
        }
        private global::System.Boolean _Oversized;

        /// <summary>
        /// Nullable, not seeded by any creation helper here, so it starts null.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.String RebateDetails
        {
            get
            {
                return _RebateDetails;
            }
            set
            {
                ReportPropertyChanging("RebateDetails");
                _RebateDetails = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("RebateDetails");
            }
        }
        private global::System.String _RebateDetails;

        /// <summary>
        /// Enum with the same pattern as CostingModel and Type, except that it narrows to Int32
        /// rather than Byte before SetValidValue. CreateProduct(DataContext) sets
        /// SerialNumberRules.None through this setter.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::Evolution.API.SerialNumberRules SerialNumberRule
        {
            get
            {
                return (Evolution.API.SerialNumberRules)_SerialNumberRule;
            }
            set
            {
                ReportPropertyChanging("SerialNumberRule");
                _SerialNumberRule = (Evolution.API.SerialNumberRules)StructuralObject.SetValidValue((Int32)value);
                ReportPropertyChanged("SerialNumberRule");
            }
        }
        private global::Evolution.API.SerialNumberRules _SerialNumberRule;

        /// <summary>
        /// Nullable Guid; null means no parent is recorded.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.Guid? ParentProductID
        {
            get
            {
                return _ParentProductID;
            }
            set
            {
                ReportPropertyChanging("ParentProductID");
                _ParentProductID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ParentProductID");
            }
        }
        private global::System.Guid? _ParentProductID;

        #region Navigation Properties

        /// <summary>
        /// Collection navigation. The getter asks the RelationshipManager for the ProductAccounting
        /// end of FK_ProductAccounting_Products, and Saved checks it by CompanyDivisionID before
        /// adding default rules. The [XmlIgnore] and [SoapIgnore] on this and the other navigation
        /// properties keep them out of XML and SOAP serialization, while [DataMember] keeps them in
        /// data-contract output.
        /// </summary>
        [DataMember()]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_ProductAccounting_Products", "ProductAccounting")]
        public EntityCollection<ProductAccounting> AccountingRules
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ProductAccounting>("Callator.FK_ProductAccounting_Products", "ProductAccounting");
            }
            set
            {
                // A non-null collection, such as one produced by deserialization, is wired in with
                // InitializeRelatedCollection. Null is ignored here and in every other collection
                // setter, so assigning null never clears the relationship.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ProductAccounting>("Callator.FK_ProductAccounting_Products", "ProductAccounting", value);
                }
            }
        }

        /// <summary>
        /// QuoteDetail rows on relationship ProductsContactQuoteDetail, end ContactQuoteDetail.
        /// IsReference = true on the class lets data-contract serialization write back-references
        /// to this product instead of recursing.
        /// </summary>
        [DataMember()]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "ProductsContactQuoteDetail", "ContactQuoteDetail")]
        public EntityCollection<QuoteDetail> Quotes
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<QuoteDetail>("Callator.ProductsContactQuoteDetail", "ContactQuoteDetail");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<QuoteDetail>("Callator.ProductsContactQuoteDetail", "ContactQuoteDetail", value);
                }
            }
        }

        /// <summary>
        /// OrderDetail rows on FK_MemberOrderDetails_Products. Quantity reads the
        /// MemberOrderDetails table in SQL and does not use this loaded collection.
        /// </summary>
        [DataMember()]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_MemberOrderDetails_Products", "MemberOrderDetails")]
        public EntityCollection<OrderDetail> Orders
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<OrderDetail>("Callator.FK_MemberOrderDetails_Products", "MemberOrderDetails");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<OrderDetail>("Callator.FK_MemberOrderDetails_Products", "MemberOrderDetails", value);
                }
            }
        }

        /// <summary>
        /// The property and its element type share the name Inventory. It maps relationship
        /// ProductItemInventory, while Quantity queries the Inventory table directly.
        /// </summary>
        [DataMember()]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "ProductItemInventory", "Inventory")]
        public EntityCollection<Inventory> Inventory
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Inventory>("Callator.ProductItemInventory", "Inventory");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Inventory>("Callator.ProductItemInventory", "Inventory", value);
                }
            }
        }

        /// <summary>
        /// KnowledgeBaseProducts link rows on FK_KnowledgeBaseProducts_Products, end
        /// KnowledgeBaseProducts.
        /// </summary>
        [DataMember()]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_KnowledgeBaseProducts_Products", "KnowledgeBaseProducts")]
        public EntityCollection<KnowledgeBaseProducts> KnowledgeBaseArticles
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<KnowledgeBaseProducts>("Callator.FK_KnowledgeBaseProducts_Products", "KnowledgeBaseProducts");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<KnowledgeBaseProducts>("Callator.FK_KnowledgeBaseProducts_Products", "KnowledgeBaseProducts", value);
                }
            }
        }

        /// <summary>
        /// PressReleaseRelatedProducts link rows on FK_PressReleaseRelatedProducts_Products.
        /// </summary>
        [DataMember()]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_PressReleaseRelatedProducts_Products", "PressReleaseRelatedProducts")]
        public EntityCollection<PressReleaseRelatedProducts> PressReleases
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<PressReleaseRelatedProducts>("Callator.FK_PressReleaseRelatedProducts_Products", "PressReleaseRelatedProducts");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<PressReleaseRelatedProducts>("Callator.FK_PressReleaseRelatedProducts_Products", "PressReleaseRelatedProducts", value);
                }
            }
        }

        /// <summary>
        /// ProductSpecification rows on FK_ProductSpecs_Products, end ProductSpecs.
        /// </summary>
        [DataMember()]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_ProductSpecs_Products", "ProductSpecs")]
        public EntityCollection<ProductSpecification> Specifications
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ProductSpecification>("Callator.FK_ProductSpecs_Products", "ProductSpecs");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ProductSpecification>("Callator.FK_ProductSpecs_Products", "ProductSpecs", value);
                }
            }
        }

        /// <summary>
        /// ProductCustomPage rows on FK_ProductCustomPages_Products.
        /// </summary>
        [DataMember()]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_ProductCustomPages_Products", "ProductCustomPages")]
        public EntityCollection<ProductCustomPage> ProductCustomPages
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ProductCustomPage>("Callator.FK_ProductCustomPages_Products", "ProductCustomPages");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ProductCustomPage>("Callator.FK_ProductCustomPages_Products", "ProductCustomPages", value);
                }
            }
        }

        /// <summary>
        /// ProductAccessory rows on FK_ProductRelatedProducts_Products. AccessoryOf below holds the
        /// same entity type through a different relationship, ProductProductAccessory, so the two
        /// collections are not interchangeable.
        /// </summary>
        [DataMember()]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_ProductRelatedProducts_Products", "ProductRelatedProducts")]
        public EntityCollection<ProductAccessory> Accessories
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ProductAccessory>("Callator.FK_ProductRelatedProducts_Products", "ProductRelatedProducts");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ProductAccessory>("Callator.FK_ProductRelatedProducts_Products", "ProductRelatedProducts", value);
                }
            }
        }

        /// <summary>
        /// ProductReview rows on FK_ProductReviews_Products.
        /// </summary>
        [DataMember()]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_ProductReviews_Products", "ProductReviews")]
        public EntityCollection<ProductReview> Reviews
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ProductReview>("Callator.FK_ProductReviews_Products", "ProductReviews");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ProductReview>("Callator.FK_ProductReviews_Products", "ProductReviews", value);
                }
            }
        }

        /// <summary>
        /// ProductWebAccess rows on FK_ProductWebAccess_Products.
        /// </summary>
        [DataMember()]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_ProductWebAccess_Products", "ProductWebAccess")]
        public EntityCollection<ProductWebAccess> WebAccess
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ProductWebAccess>("Callator.FK_ProductWebAccess_Products", "ProductWebAccess");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ProductWebAccess>("Callator.FK_ProductWebAccess_Products", "ProductWebAccess", value);
                }
            }
        }

        /// <summary>
        /// ProductAccessory rows on ProductProductAccessory, the second relationship using that
        /// type beside Accessories.
        /// </summary>
        [DataMember()]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "ProductProductAccessory", "ProductAccessory")]
        public EntityCollection<ProductAccessory> AccessoryOf
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ProductAccessory>("Callator.ProductProductAccessory", "ProductAccessory");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ProductAccessory>("Callator.ProductProductAccessory", "ProductAccessory", value);
                }
            }
        }

        /// <summary>
        /// ProductWebSite rows on ProductProductCompanyDivisionWebSites, end
        /// ProductCompanyDivisionWebSites.
        /// </summary>
        [DataMember()]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "ProductProductCompanyDivisionWebSites", "ProductCompanyDivisionWebSites")]
        public EntityCollection<ProductWebSite> WebSites
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ProductWebSite>("Callator.ProductProductCompanyDivisionWebSites", "ProductCompanyDivisionWebSites");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ProductWebSite>("Callator.ProductProductCompanyDivisionWebSites", "ProductCompanyDivisionWebSites", value);
                }
            }
        }

        /// <summary>
        /// PriceListRevisionDetail rows on ProductPriceListRevisionDetail. The static price-list
        /// SQL reads the same PriceListRevisionDetails table to find an explicit price.
        /// </summary>
        [DataMember()]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "ProductPriceListRevisionDetail", "PriceListRevisionDetail")]
        public EntityCollection<PriceListRevisionDetail> PriceListRevisions
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<PriceListRevisionDetail>("Callator.ProductPriceListRevisionDetail", "PriceListRevisionDetail");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<PriceListRevisionDetail>("Callator.ProductPriceListRevisionDetail", "PriceListRevisionDetail", value);
                }
            }
        }

        /// <summary>
        /// Single-valued navigation over CategoryProduct. The getter returns the Value of the
        /// EntityReference, which is null when no Category is set or loaded. The setter writes
        /// Value without a null check, so assigning null is passed to the reference rather than
        /// ignored as in the collection setters.
        /// </summary>
        [DataMember()]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "CategoryProduct", "Category")]
        public Category Category
        {
            get
            {
                // Fetches the reference by the same relationship and role that CategoryReference
                // returns, so both properties see the same related Category.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("Callator.CategoryProduct", "Category").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("Callator.CategoryProduct", "Category").Value = value;
            }
        }

        /// <summary>
        /// Exposes the EntityReference itself so callers can inspect or Load it. [Browsable(false)]
        /// hides it from property grids, and unlike Category the setter ignores null.
        /// </summary>
        [DataMember()]
        [BrowsableAttribute(false)]
        public EntityReference<Category> CategoryReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("Callator.CategoryProduct", "Category");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Category>("Callator.CategoryProduct", "Category", value);
                }
            }
        }

        /// <summary>
        /// Second category reference, over CategoryProduct1. It works like Category but on its own
        /// relationship.
        /// </summary>
        [DataMember()]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "CategoryProduct1", "Category")]
        public Category SecondaryCategory
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("Callator.CategoryProduct1", "Category").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("Callator.CategoryProduct1", "Category").Value = value;
            }
        }

        /// <summary>
        /// EntityReference for SecondaryCategory over CategoryProduct1; a null assignment is
        /// ignored.
        /// </summary>
        [DataMember()]
        [BrowsableAttribute(false)]
        public EntityReference<Category> SecondaryCategoryReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("Callator.CategoryProduct1", "Category");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Category>("Callator.CategoryProduct1", "Category", value);
                }
            }
        }

        /// <summary>
        /// Third category reference, over CategoryProduct2.
        /// </summary>
        [DataMember()]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "CategoryProduct2", "Category")]
        public Category TertiaryCategory
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("Callator.CategoryProduct2", "Category").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("Callator.CategoryProduct2", "Category").Value = value;
            }
        }

        /// <summary>
        /// EntityReference for TertiaryCategory over CategoryProduct2; a null assignment is
        /// ignored.
        /// </summary>
        [DataMember()]
        [BrowsableAttribute(false)]
        public EntityReference<Category> TertiaryCategoryReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("Callator.CategoryProduct2", "Category");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Category>("Callator.CategoryProduct2", "Category", value);
                }
            }
        }

        /// <summary>
        /// ProductDepartment rows on ProductProductDepartments.
        /// </summary>
        [DataMember()]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "ProductProductDepartments", "ProductDepartments")]
        public EntityCollection<ProductDepartment> Departments
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ProductDepartment>("Callator.ProductProductDepartments", "ProductDepartments");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ProductDepartment>("Callator.ProductProductDepartments", "ProductDepartments", value);
                }
            }
        }

        /// <summary>
        /// ProductGroup rows on ProductProductGroups.
        /// </summary>
        [DataMember()]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "ProductProductGroups", "ProductGroups")]
        public EntityCollection<ProductGroup> Groups
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ProductGroup>("Callator.ProductProductGroups", "ProductGroups");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ProductGroup>("Callator.ProductProductGroups", "ProductGroups", value);
                }
            }
        }

        /// <summary>
        /// ProductPhoto rows on ProductProductPhoto.
        /// </summary>
        [DataMember()]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "ProductProductPhoto", "ProductPhoto")]
        public EntityCollection<ProductPhoto> Photos
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ProductPhoto>("Callator.ProductProductPhoto", "ProductPhoto");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ProductPhoto>("Callator.ProductProductPhoto", "ProductPhoto", value);
                }
            }
        }

        /// <summary>
        /// CouponProduct rows on FK_CouponProducts_Products.
        /// </summary>
        [DataMember()]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_CouponProducts_Products", "CouponProducts")]
        public EntityCollection<CouponProduct> CouponProducts
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<CouponProduct>("Callator.FK_CouponProducts_Products", "CouponProducts");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<CouponProduct>("Callator.FK_CouponProducts_Products", "CouponProducts", value);
                }
            }
        }

        /// <summary>
        /// ProductUnitOfMeasure rows on FK_ProductUOMs_Products, distinct from the three default
        /// UOM ID scalars above.
        /// </summary>
        [DataMember()]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_ProductUOMs_Products", "ProductUOMs")]
        public EntityCollection<ProductUnitOfMeasure> UnitsOfMeasure
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ProductUnitOfMeasure>("Callator.FK_ProductUOMs_Products", "ProductUOMs");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ProductUnitOfMeasure>("Callator.FK_ProductUOMs_Products", "ProductUOMs", value);
                }
            }
        }

        /// <summary>
        /// ProductLocalized rows on FK_ProductDivisionInfo_Products, end ProductDivisionInfo.
        /// </summary>
        [DataMember()]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_ProductDivisionInfo_Products", "ProductDivisionInfo")]
        public EntityCollection<ProductLocalized> LocalizationInfo
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ProductLocalized>("Callator.FK_ProductDivisionInfo_Products", "ProductDivisionInfo");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ProductLocalized>("Callator.FK_ProductDivisionInfo_Products", "ProductDivisionInfo", value);
                }
            }
        }

        /// <summary>
        /// ContactProduct rows on FK_MemberProducts_Products. ContactProducts further down uses the
        /// same type on ProductContactProduct, so each property sees only its own relationship's
        /// rows.
        /// </summary>
        [DataMember()]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_MemberProducts_Products", "MemberProducts")]
        public EntityCollection<ContactProduct> MemberProducts
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ContactProduct>("Callator.FK_MemberProducts_Products", "MemberProducts");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ContactProduct>("Callator.FK_MemberProducts_Products", "MemberProducts", value);
                }
            }
        }

        /// <summary>
        /// ProductSupplier rows on FK_ProductSuppliers_Products.
        /// </summary>
        [DataMember()]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_ProductSuppliers_Products", "ProductSuppliers")]
        public EntityCollection<ProductSupplier> Suppliers
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ProductSupplier>("Callator.FK_ProductSuppliers_Products", "ProductSuppliers");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ProductSupplier>("Callator.FK_ProductSuppliers_Products", "ProductSuppliers", value);
                }
            }
        }

        /// <summary>
        /// ProductValuation rows on FK_ProductValuations_Products. Saved checks this collection
        /// through each valuation's CompanyDivision.ID before adding a division's default
        /// valuation.
        /// </summary>
        [DataMember()]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_ProductValuations_Products", "ProductValuations")]
        public EntityCollection<ProductValuation> Valuations
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ProductValuation>("Callator.FK_ProductValuations_Products", "ProductValuations");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ProductValuation>("Callator.FK_ProductValuations_Products", "ProductValuations", value);
                }
            }
        }

        /// <summary>
        /// ProductAssemblyItem rows on ProductProductAssemblyItem. AssemblyItemOf uses the same
        /// type on ProductProductAssemblyItem1, giving the two directions of assembly membership
        /// separate collections.
        /// </summary>
        [DataMember()]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "ProductProductAssemblyItem", "ProductAssemblyItem")]
        public EntityCollection<ProductAssemblyItem> AssemblyItems
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ProductAssemblyItem>("Callator.ProductProductAssemblyItem", "ProductAssemblyItem");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ProductAssemblyItem>("Callator.ProductProductAssemblyItem", "ProductAssemblyItem", value);
                }
            }
        }

        /// <summary>
        /// ProductAssemblyItem rows on ProductProductAssemblyItem1, the counterpart relationship to
        /// AssemblyItems.
        /// </summary>
        [DataMember()]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "ProductProductAssemblyItem1", "ProductAssemblyItem")]
        public EntityCollection<ProductAssemblyItem> AssemblyItemOf
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ProductAssemblyItem>("Callator.ProductProductAssemblyItem1", "ProductAssemblyItem");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ProductAssemblyItem>("Callator.ProductProductAssemblyItem1", "ProductAssemblyItem", value);
                }
            }
        }

        /// <summary>
        /// InvoiceTradeIn rows on ProductInvoiceTradeIn.
        /// </summary>
        [DataMember()]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "ProductInvoiceTradeIn", "InvoiceTradeIn")]
        public EntityCollection<InvoiceTradeIn> TradeIns
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<InvoiceTradeIn>("Callator.ProductInvoiceTradeIn", "InvoiceTradeIn");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<InvoiceTradeIn>("Callator.ProductInvoiceTradeIn", "InvoiceTradeIn", value);
                }
            }
        }

        /// <summary>
        /// CreditMemoDetail rows on ProductCreditMemoDetail. CreditMemoDetails below uses the same
        /// type on ProductCreditMemoDetail1, so the two collections hold different links.
        /// </summary>
        [DataMember()]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "ProductCreditMemoDetail", "CreditMemoDetail")]
        public EntityCollection<CreditMemoDetail> CreditMemos
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<CreditMemoDetail>("Callator.ProductCreditMemoDetail", "CreditMemoDetail");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<CreditMemoDetail>("Callator.ProductCreditMemoDetail", "CreditMemoDetail", value);
                }
            }
        }

        /// <summary>
        /// CreditMemoDetail rows on ProductCreditMemoDetail1.
        /// </summary>
        [DataMember()]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "ProductCreditMemoDetail1", "CreditMemoDetail")]
        public EntityCollection<CreditMemoDetail> CreditMemoDetails
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<CreditMemoDetail>("Callator.ProductCreditMemoDetail1", "CreditMemoDetail");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<CreditMemoDetail>("Callator.ProductCreditMemoDetail1", "CreditMemoDetail", value);
                }
            }
        }

        /// <summary>
        /// ProductBarCode rows on FK_ProductBarCodes_Products, separate from the single BarCode
        /// string.
        /// </summary>
        [DataMember()]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_ProductBarCodes_Products", "ProductBarCode")]
        public EntityCollection<ProductBarCode> BarCodes
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ProductBarCode>("Callator.FK_ProductBarCodes_Products", "ProductBarCode");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ProductBarCode>("Callator.FK_ProductBarCodes_Products", "ProductBarCode", value);
                }
            }
        }

        /// <summary>
        /// InvoiceDetail rows on ProductInvoiceDetail.
        /// </summary>
        [DataMember()]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "ProductInvoiceDetail", "InvoiceDetail")]
        public EntityCollection<InvoiceDetail> Invoices
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<InvoiceDetail>("Callator.ProductInvoiceDetail", "InvoiceDetail");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<InvoiceDetail>("Callator.ProductInvoiceDetail", "InvoiceDetail", value);
                }
            }
        }

        /// <summary>
        /// BillDetail rows on FK_MemberBillDetails_Products.
        /// </summary>
        [DataMember()]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_MemberBillDetails_Products", "BillDetail")]
        public EntityCollection<BillDetail> Bills
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<BillDetail>("Callator.FK_MemberBillDetails_Products", "BillDetail");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<BillDetail>("Callator.FK_MemberBillDetails_Products", "BillDetail", value);
                }
            }
        }

        /// <summary>
        /// ShipmentManifest rows on ProductShipmentManifest.
        /// </summary>
        [DataMember()]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "ProductShipmentManifest", "ShipmentManifest")]
        public EntityCollection<ShipmentManifest> ShipmentManifests
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ShipmentManifest>("Callator.ProductShipmentManifest", "ShipmentManifest");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ShipmentManifest>("Callator.ProductShipmentManifest", "ShipmentManifest", value);
                }
            }
        }

        /// <summary>
        /// PurchaseOrderDetail rows on ProductPurchaseOrderDetail.
        /// </summary>
        [DataMember()]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "ProductPurchaseOrderDetail", "PurchaseOrderDetail")]
        public EntityCollection<PurchaseOrderDetail> PurchaseOrders
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<PurchaseOrderDetail>("Callator.ProductPurchaseOrderDetail", "PurchaseOrderDetail");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<PurchaseOrderDetail>("Callator.ProductPurchaseOrderDetail", "PurchaseOrderDetail", value);
                }
            }
        }

        /// <summary>
        /// ContactProduct rows on ProductContactProduct, the second relationship using that type
        /// beside MemberProducts.
        /// </summary>
        [DataMember()]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "ProductContactProduct", "ContactProduct")]
        public EntityCollection<ContactProduct> ContactProducts
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ContactProduct>("Callator.ProductContactProduct", "ContactProduct");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ContactProduct>("Callator.ProductContactProduct", "ContactProduct", value);
                }
            }
        }

        /// <summary>
        /// Fourth category reference, over CategoryProduct3.
        /// </summary>
        [DataMember()]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "CategoryProduct3", "Category")]
        public Category FourthCategory
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("Callator.CategoryProduct3", "Category").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("Callator.CategoryProduct3", "Category").Value = value;
            }
        }

        /// <summary>
        /// EntityReference for FourthCategory over CategoryProduct3; a null assignment is ignored.
        /// </summary>
        [DataMember()]
        [BrowsableAttribute(false)]
        public EntityReference<Category> FourthCategoryReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("Callator.CategoryProduct3", "Category");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Category>("Callator.CategoryProduct3", "Category", value);
                }
            }
        }

        /// <summary>
        /// Fifth category reference, over CategoryProduct4.
        /// </summary>
        [DataMember()]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "CategoryProduct4", "Category")]
        public Category FifthCategory
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("Callator.CategoryProduct4", "Category").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("Callator.CategoryProduct4", "Category").Value = value;
            }
        }

        /// <summary>
        /// EntityReference for FifthCategory over CategoryProduct4; a null assignment is ignored.
        /// </summary>
        [DataMember()]
        [BrowsableAttribute(false)]
        public EntityReference<Category> FifthCategoryReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("Callator.CategoryProduct4", "Category");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Category>("Callator.CategoryProduct4", "Category", value);
                }
            }
        }

        /// <summary>
        /// Related Contact over ContactProduct1, role Contact. As with the categories, setting null
        /// is passed to the reference.
        /// </summary>
        [DataMember()]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "ContactProduct1", "Contact")]
        public Contact Manufacturer
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("Callator.ContactProduct1", "Contact").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("Callator.ContactProduct1", "Contact").Value = value;
            }
        }

        /// <summary>
        /// EntityReference for Manufacturer over ContactProduct1; a null assignment is ignored.
        /// </summary>
        [DataMember()]
        [BrowsableAttribute(false)]
        public EntityReference<Contact> ManufacturerReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("Callator.ContactProduct1", "Contact");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Contact>("Callator.ContactProduct1", "Contact", value);
                }
            }
        }

        /// <summary>
        /// Both ends of the self-relationship ProductProduct live on this class. This collection
        /// takes role Product1, so it lists the products whose ReplacesProduct end points at this
        /// one. For example, if B.ReplacesProduct is A, then B appears in A.Products.
        /// </summary>
        [DataMember()]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "ProductProduct", "Product1")]
        public EntityCollection<Product> Products
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Product>("Callator.ProductProduct", "Product1");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Product>("Callator.ProductProduct", "Product1", value);
                }
            }
        }

        /// <summary>
        /// Single end of ProductProduct, role Product. Setting it on B to A also places B in
        /// A.Products in the context.
        /// </summary>
        [DataMember()]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "ProductProduct", "Product")]
        public Product ReplacesProduct
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("Callator.ProductProduct", "Product").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("Callator.ProductProduct", "Product").Value = value;
            }
        }

        /// <summary>
        /// EntityReference behind ReplacesProduct; a null assignment is ignored here, unlike
        /// assigning null to ReplacesProduct.
        /// </summary>
        [DataMember()]
        [BrowsableAttribute(false)]
        public EntityReference<Product> ReplacesProductReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("Callator.ProductProduct", "Product");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Product>("Callator.ProductProduct", "Product", value);
                }
            }
        }

        /// <summary>
        /// OpportunityRevisionDetail rows on FK_MemberOpertunityRevisionDetails_Products; the
        /// property name keeps the relationship's spelling.
        /// </summary>
        [DataMember()]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_MemberOpertunityRevisionDetails_Products", "MemberOpertunityRevisionDetail")]
        public EntityCollection<OpportunityRevisionDetail> MemberOpertunityRevisionDetails
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<OpportunityRevisionDetail>("Callator.FK_MemberOpertunityRevisionDetails_Products", "MemberOpertunityRevisionDetail");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<OpportunityRevisionDetail>("Callator.FK_MemberOpertunityRevisionDetails_Products", "MemberOpertunityRevisionDetail", value);
                }
            }
        }

        /// <summary>
        /// ChannelProduct rows on ProductChannelProduct.
        /// </summary>
        [DataMember()]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "ProductChannelProduct", "ChannelProduct")]
        public EntityCollection<ChannelProduct> ChannelProducts
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ChannelProduct>("Callator.ProductChannelProduct", "ChannelProduct");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ChannelProduct>("Callator.ProductChannelProduct", "ChannelProduct", value);
                }
            }
        }

        /// <summary>
        /// CompanyDivision rows on ProductCompanyDivision. The DropShip flag is stored separately
        /// and does not fill this collection.
        /// </summary>
        [DataMember()]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "ProductCompanyDivision", "CompanyDivision")]
        public EntityCollection<CompanyDivision> DropShipProductDivisions
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<CompanyDivision>("Callator.ProductCompanyDivision", "CompanyDivision");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<CompanyDivision>("Callator.ProductCompanyDivision", "CompanyDivision", value);
                }
            }
        }

        /// <summary>
        /// Order rows on ProductOrder, separate from the order lines in Orders.
        /// </summary>
        [DataMember()]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "ProductOrder", "Order")]
        public EntityCollection<Order> RepairOrders
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Order>("Callator.ProductOrder", "Order");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Order>("Callator.ProductOrder", "Order", value);
                }
            }
        }

        /// <summary>
        /// EmployeeProductOnLoan rows on FK_UserProductsOnLoan_Products, end ProductsOnLoan.
        /// </summary>
        [DataMember()]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_UserProductsOnLoan_Products", "ProductsOnLoan")]
        public EntityCollection<EmployeeProductOnLoan> UserProductsOnLoans
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<EmployeeProductOnLoan>("Callator.FK_UserProductsOnLoan_Products", "ProductsOnLoan");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<EmployeeProductOnLoan>("Callator.FK_UserProductsOnLoan_Products", "ProductsOnLoan", value);
                }
            }
        }

        /// <summary>
        /// ProjectTemplateProduct rows on FK_ProjectTemplateProducts_Products.
        /// </summary>
        [DataMember()]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_ProjectTemplateProducts_Products", "ProjectTemplateProduct")]
        public EntityCollection<ProjectTemplateProduct> ProjectTemplateProducts
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ProjectTemplateProduct>("Callator.FK_ProjectTemplateProducts_Products", "ProjectTemplateProduct");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ProjectTemplateProduct>("Callator.FK_ProjectTemplateProducts_Products", "ProjectTemplateProduct", value);
                }
            }
        }

        /// <summary>
        /// ARTransactionTemplateDetail rows on FK_MemberARTransactionTemplateDetails_Products.
        /// </summary>
        [DataMember()]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_MemberARTransactionTemplateDetails_Products", "MemberARTransactionTemplateDetail")]
        public EntityCollection<ARTransactionTemplateDetail> ARTransactionTemplateDetails
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ARTransactionTemplateDetail>("Callator.FK_MemberARTransactionTemplateDetails_Products", "MemberARTransactionTemplateDetail");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ARTransactionTemplateDetail>("Callator.FK_MemberARTransactionTemplateDetails_Products", "MemberARTransactionTemplateDetail", value);
                }
            }
        }

        /// <summary>
        /// AffiliateMatrixProduct rows on FK_AffiliateMatrixProducts_Products.
        /// </summary>
        [DataMember()]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_AffiliateMatrixProducts_Products", "AffiliateMatrixProduct")]
        public EntityCollection<AffiliateMatrixProduct> AffiliateMatrixProducts
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<AffiliateMatrixProduct>("Callator.FK_AffiliateMatrixProducts_Products", "AffiliateMatrixProduct");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<AffiliateMatrixProduct>("Callator.FK_AffiliateMatrixProducts_Products", "AffiliateMatrixProduct", value);
                }
            }
        }

        /// <summary>
        /// ProductPackaging rows on FK_ProductPackaging_Products. HasProductPackaging counts the
        /// same table in SQL without loading this collection.
        /// </summary>
        [DataMember()]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_ProductPackaging_Products", "ProductPackaging")]
        public EntityCollection<ProductPackaging> Matricies
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ProductPackaging>("Callator.FK_ProductPackaging_Products", "ProductPackaging");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ProductPackaging>("Callator.FK_ProductPackaging_Products", "ProductPackaging", value);
                }
            }
        }
        #endregion

        /// <summary>
        /// Refresh on a Product reloads and resets nothing.
        /// </summary>
        public override void Refresh()
        {
            // Intentionally left blank
        }

        /// <summary>
        /// Save hook that adds default child rows for a newly added product and reports success.
        /// </summary>
        public override UpdateResults Saved()
        {
            // Nothing below changes ret, so this method never reports anything but success, and a
            // failure shows only as an exception from a query or factory call.
            UpdateResults ret = UpdateResults.Successfull;
            // Defaults are created only while the context still marks the product as Added. For an
            // Unchanged or Modified product the method returns straight away.
            if (this.EntityState == System.Data.EntityState.Added)
            {
                // Selects divisions of the owning company with at least one of the income, COGS or
                // inventory accounts set. A division with all three null gets no
                // ProductAccounting. Each row also carries the division's SalesTaxes navigation so
                // the loop can copy taxes.
                var defaultGLArray = from cd in DataContext.CompanyDivisionSet
                                     where (cd.ParentCompany.ID == this.CompanyID && (cd.IncomeAccountID != null || cd.COGSAccountID != null || cd.InventoryAccountID != null))
                                     select new
                                     {
                                         // The division ID gets its own name so the loop can
                                         // compare it with ProductAccounting.CompanyDivisionID.
                                         CompanyDivisionID = cd.ID,
                                         cd.IncomeAccountID,
                                         cd.InventoryAccountID,
                                         cd.COGSAccountID,
                                         cd.SalesTaxes
                                     };

                // Example: divisions A, B and C, where C has all three accounts null and A already
                // has a rule in AccountingRules. Only B gets a new ProductAccounting, with B's
                // accounts and one tax line per B sales tax.
                foreach (var ds in defaultGLArray)
                {
                    // Skips any division already present in AccountingRules, so rules the caller
                    // added before saving are kept rather than duplicated.
                    if (this.AccountingRules.Any(ar => ar.CompanyDivisionID == ds.CompanyDivisionID))
                        continue;

                    // The new rule is created for this product, and the assignments that follow
                    // copy all three account IDs as they are, including any that are null.
                    ProductAccounting pa = ProductAccounting.CreateProductAccounting(this);
                    pa.IncomeAccountID = ds.IncomeAccountID;
                    pa.COGSAccountID = ds.COGSAccountID;
                    pa.InventoryAccountID = ds.InventoryAccountID;
                    pa.CompanyDivisionID = ds.CompanyDivisionID;
                    // Each sales tax of the division becomes one ProductAccountTax under the new
                    // rule. A division with no taxes yields a rule with no tax lines.
                    foreach (var tax in ds.SalesTaxes)
                    {
                        // The tax line is created from the rule, not from the product, so it
                        // belongs under this division's accounting.
                        ProductAccountTax pat = ProductAccountTax.CreateProductAccountTax(pa);
                        pat.SalesTax = tax;
                    }
                }

                // The second pass covers every division of the company, with or without GL
                // accounts, so a division skipped above for lacking accounts still gets a
                // valuation.
                foreach (var DivisionID in from cd in DataContext.CompanyDivisionSet
                                           where (cd.ParentCompany.ID == this.CompanyID)
                                           select cd.ID)
                {
                    // Existing valuations are matched through their CompanyDivision navigation's
                    // ID, whereas the accounting check above compares the CompanyDivisionID
                    // scalar.
                    if (this.Valuations.Any(v => v.CompanyDivision.ID == DivisionID))
                        continue;

                    ProductValuation pt = ProductValuation.CreateProductValuation(this);
                    pt.CompanyDivisionID = DivisionID;
                    // Each new valuation starts with Cost and Total both equal to the product's
                    // current Cost. For example, a Cost of 12.50 gives every new division
                    // valuation a Cost of 12.50 and a Total of 12.50.
                    pt.Cost = this.Cost;
                    pt.Total = this.Cost;
                }
            }
            return ret;
        }

        /// <summary>
        /// Returns ValidationResults.Valid without looking at any property, so no product is
        /// rejected at this stage.
        /// </summary>
        public override ValidationResults Saving()
        {
            ValidationResults ret = ValidationResults.Valid;
            return ret;
        }

        /// <summary>
        /// Passes Warehouse.ID to the Guid overload. A null warehouse throws NullReferenceException
        /// before any query runs.
        /// </summary>
        public Double Quantity(Warehouse Warehouse)
        {
            return this.Quantity(Warehouse.ID);
        }

        /// <summary>
        /// Returns on-hand stock for this product in one warehouse: item quantities recorded for
        /// the warehouse's unpackaged Inventory row, less the units still committed to open orders
        /// there.
        /// </summary>
        public Double Quantity(Guid WarehouseID)
        {
            Double ret;
            // Takes a connection from ApplicationSettings.Connection, which the using block
            // disposes when the query finishes.
            using (System.Data.IDbConnection con = Evolution.API.ApplicationSettings.Connection)
            {
                ret = Caltanex.ConvertEx.ToDouble(Database.DecimalValue(@"SELECT ISNULL((SELECT SUM(Quantity) FROM InventoryItems WHERE InventoryItems.InventoryID = Inventory.ID), 0) - ISNULL((SELECT SUM(Units - InventoryRemoved) FROM MemberOrderDetails INNER JOIN MemberOrders ON MemberOrders.ID = MemberOrderDetails.MemberOrderID WHERE MemberOrderDetails.ProductID = Inventory.ProductID AND ((MemberOrderDetails.PackageID IS NULL AND Inventory.PackageID IS NULL) OR Inventory.PackageID = MemberOrderDetails.PackageID) AND MemberOrders.WarehouseID = Inventory.WarehouseID AND MemberOrders.Status > 0 AND MemberOrders.Status < 6), 0) AS CurrentInventory
FROM         Inventory  WHERE WarehouseID = @WarehouseID AND ProductID = @ProductID AND PackageID IS NULL", con, new Evolution.API.DBParam("WarehouseID", WarehouseID), new Evolution.API.DBParam("ProductID", this.ID)));
            }
            return ret;
        }

        /// <summary>
        /// Price at quantity 1 on the given list; it delegates to the two-argument overload, so a
        /// null list also gives ListPrice.
        /// </summary>
        public decimal Price(PriceList PriceList)
        {
            return this.Price(PriceList, 1);
        }

        public decimal Price(PriceList PriceList, Double Units)
        {
            // With no price list, the in-memory ListPrice is returned and no database call is
            // made.
            if (PriceList == null)
                return this.ListPrice;

            return this.Price(PriceList.ID, Units);
        }

        /// <summary>
        /// Instance form of the price-list lookup that takes its own connection and hands this
        /// product's ID to the static SQL overload.
        /// </summary>
        public decimal Price(Guid PriceListID, Double Units)
        {
            decimal ret;
            // The connection comes from ApplicationSettings.Connection and is disposed once the
            // static query returns.
            using (System.Data.IDbConnection con = Evolution.API.ApplicationSettings.Connection)
            {
                ret = Product.Price(this.ID, PriceListID, Units, con);
            }
            return ret;
        }

        /// <summary>
        /// Division-based price for a contact at the given units. A null contact becomes
        /// Guid.Empty, which the SQL builder turns into a literal NULL member. Region 0 likewise
        /// becomes NULL, and the discount flag is always false.
        /// </summary>
        public decimal Price(Guid CompanyDivisionID, Contact Contact, Double Units)
        {
            if (Contact == null)
                return Product.Price(CompanyDivisionID, 0, ID, Guid.Empty, false, false, Units);
            else
                return Product.Price(CompanyDivisionID, 0, ID, Contact.ID, false, false, Units);
        }

        /// <summary>
        /// Static price-list lookup that takes its own connection from
        /// ApplicationSettings.Connection and disposes it afterwards.
        /// </summary>
        public static decimal Price(Guid ProductID, Guid PriceListID, Double Units)
        {
            decimal price;
            using (System.Data.IDbConnection con = Evolution.API.ApplicationSettings.Connection)
            {
                price = Product.Price(ProductID, PriceListID, Units, con);
            }
            return price;
        }

        /// <summary>
        /// Price-list query on a caller-supplied connection. It looks only at revisions of the list
        /// whose StartDate is on or before today and whose EndDate is today or later, or null,
        /// using the server date in convert style 111 (yyyy/mm/dd).
        /// </summary>
        public static decimal Price(Guid ProductID, Guid PriceListID, Double Units, IDbConnection con)
        {
            // An explicit PriceListRevisionDetails price for the product wins. Otherwise the
            // stored ListPrice less ROUND(MarkDownPercent / 100 * ListPrice, 2) is used, and
            // ListPrice alone if that is NULL. Example: ListPrice 80.00 with a markdown of 12.5
            // gives 80.00 − 10.00 = 70.00. A list with no current revision yields no row, because
            // the WHERE tests revision columns.
            return Database.DecimalValue(@"SELECT ISNULL((SELECT TOP 1 PriceListRevisionDetails.Price FROM PriceListRevisionDetails WHERE PriceListRevisionDetails.PriceListRevisionID = PriceListRevisions.ID AND ProductID = @ProductID), 
ISNULL((SELECT TOP 1 ListPrice FROM Products WHERE Products.ID = @ProductID) - ROUND((PriceListRevisions.MarkDownPercent / 100) * (SELECT TOP 1 ListPrice FROM Products WHERE Products.ID = @ProductID), 2), (SELECT TOP 1 ListPrice FROM Products WHERE Products.ID = @ProductID))) AS Price FROM PriceLists LEFT OUTER JOIN PriceListRevisions ON PriceLists.ID = PriceListRevisions.PriceListID WHERE PriceLists.ID = @PriceListID AND PriceListRevisions.StartDate <= (convert(varchar,getdate(),111)) AND (PriceListRevisions.EndDate >= (convert(varchar,getdate(),111)) OR PriceListRevisions.EndDate IS NULL)", con, new Evolution.API.DBParam("ProductID", ProductID), new Evolution.API.DBParam("PriceListID", PriceListID));
        }

        /// <summary>
        /// Product-only price with no division, region or member, so all three reach
        /// dbo.ProductPrice as literal NULLs.
        /// </summary>
        public static decimal Price(Guid ProductID, bool DiscountPrice, double Quantity)
        {
            return Product.Price(Guid.Empty, (int)0, ProductID, Guid.Empty, DiscountPrice, false, Quantity);
        }

        /// <summary>
        /// Product-only price at quantity 1 on the caller's connection. It is named ProductPrice,
        /// probably because its parameter types overlap the other Price overloads.
        /// </summary>
        public static decimal ProductPrice(Guid ProductID, bool DiscountPrice, IDbConnection con)
        {
            return Product.Price(Guid.Empty, (int)0, ProductID, Guid.Empty, DiscountPrice, false, 1, con);
        }

        /// <summary>
        /// Division price at quantity 1 with no region or member; it opens its own connection
        /// through the seven-argument overload.
        /// </summary>
        public static decimal Price(Guid CompanyDivisionID, Guid ProductID, bool DiscountPrice)
        {
            return Product.Price(CompanyDivisionID, (int)0, ProductID, Guid.Empty, DiscountPrice, false, 1);
        }

        /// <summary>
        /// Same as the overload above but runs on the caller's connection.
        /// </summary>
        public static decimal Price(Guid CompanyDivisionID, Guid ProductID, bool DiscountPrice, IDbConnection con)
        {
            return Product.Price(CompanyDivisionID, (int)0, ProductID, Guid.Empty, DiscountPrice, false, 1, con);
        }

        /// <summary>
        /// Division and region price at quantity 1 with no member. A RegionID of 0 is sent as NULL,
        /// the same as omitting the region.
        /// </summary>
        public static decimal Price(Guid CompanyDivisionID, int RegionID, Guid ProductID, bool DiscountPrice)
        {
            return Product.Price(CompanyDivisionID, RegionID, ProductID, Guid.Empty, DiscountPrice, false, 1);
        }

        /// <summary>
        /// Same as the overload above but runs on the caller's connection.
        /// </summary>
        public static decimal Price(Guid CompanyDivisionID, int RegionID, Guid ProductID, bool DiscountPrice, IDbConnection con)
        {
            return Product.Price(CompanyDivisionID, RegionID, ProductID, Guid.Empty, DiscountPrice, false, 1, con);
        }

        /// <summary>
        /// Forwards isDivisionInfoID together with quantity 1 and no member to the seven-argument
        /// overload, which opens its own connection.
        /// </summary>
        public static decimal ProductPrice(Guid CompanyDivisionID, int RegionID, Guid ProductID, bool DiscountPrice, bool isDivisionInfoID)
        {
            return Product.Price(CompanyDivisionID, RegionID, ProductID, Guid.Empty, DiscountPrice, isDivisionInfoID, 1);
        }

        /// <summary>
        /// Member price at quantity 1 with no region; the actual query runs on the connection
        /// opened by the seven-argument overload it calls.
        /// </summary>
        public static decimal Price(Guid CompanyDivisionID, Guid ProductID, Guid MemberID, bool DiscountPrice)
        {
            using (ApplicationSettings.Connection)
            { return Product.Price(CompanyDivisionID, (int)0, ProductID, MemberID, DiscountPrice, false, 1); }
        }

        /// <summary>
        /// Member price at quantity 1 on the caller's connection, with region 0 sent as NULL.
        /// </summary>
        public static decimal Price(Guid CompanyDivisionID, Guid ProductID, Guid MemberID, bool DiscountPrice, IDbConnection con)
        {
            return Product.Price(CompanyDivisionID, (int)0, ProductID, MemberID, DiscountPrice, false, 1, con);
        }

        /// <summary>
        /// Member price at the given quantity with no division or region. The argument order
        /// differs from the division overloads: ProductID comes first and DiscountPrice before
        /// MemberID.
        /// </summary>
        public static decimal Price(Guid ProductID, bool DiscountPrice, Guid MemberID, double Quantity)
        {
            return Product.Price(Guid.Empty, (int)0, ProductID, MemberID, DiscountPrice, false, Quantity);
        }

        /// <summary>
        /// Opens a connection from ApplicationSettings.Connection, runs the connection-taking
        /// overload and disposes the connection on return, including when the query throws.
        /// </summary>
        public static decimal Price(Guid CompanyDivisionID, int RegionID, Guid ProductID, Guid MemberID, bool DiscountPrice, bool isDivisionInfoID, double Quantity)
        {
            using (System.Data.IDbConnection con = Evolution.API.ApplicationSettings.Connection)
            {
                return Product.Price(CompanyDivisionID, RegionID, ProductID, MemberID, DiscountPrice, isDivisionInfoID, Quantity, con);
            }
        }

        /// <summary>
        /// Every static Price overload that does not use a price list ends here, and so does the
        /// contact-based instance overload.
        /// </summary>
        public static decimal Price(Guid CompanyDivisionID, int RegionID, Guid ProductID, Guid MemberID, bool DiscountPrice, bool isDivisionInfoID, double Quantity, System.Data.IDbConnection con)
        {
            // Guid.Empty for the division or member, and 0 for the region, are written into the
            // SQL as literal NULL. Every other argument is bound as a parameter, and all six
            // parameters are always supplied. Example: a division, region 0 and no member give
            // SELECT dbo.ProductPrice(@ProductID, @CompanyDivisionID, NULL, NULL, @DiscountPrice,
            // (convert(varchar,getdate(),112)), @Quantity). The date uses style 112 (yyyymmdd),
            // and the flag goes through ConvertEx.ToZeroOne.
            return Database.DecimalValue("SELECT dbo.ProductPrice(@ProductID, " + (CompanyDivisionID == Guid.Empty ? "NULL" : "@CompanyDivisionID") + ", " + (RegionID == 0 ? "NULL" : "@RegionID") + ", " + (MemberID == Guid.Empty ? "NULL" : "@MemberID") + ", @DiscountPrice, (convert(varchar,getdate(),112)), @Quantity)", con, new Evolution.API.DBParam("ProductID", ProductID), new Evolution.API.DBParam("CompanyDivisionID", CompanyDivisionID), new Evolution.API.DBParam("RegionID", RegionID), new Evolution.API.DBParam("MemberID", MemberID), new Evolution.API.DBParam("DiscountPrice", Caltanex.ConvertEx.ToZeroOne(DiscountPrice)), new Evolution.API.DBParam("Quantity", Quantity));
        }

        public static int HasProductPackaging(Guid ProductID, IDbConnection con)
        {
            // Returns the row count rather than a bool: 0 means the product has no
            // ProductPackaging rows, and any other value is how many it has.
            return Database.IntValue("SELECT COUNT(*) FROM ProductPackaging where (ProductID = @ProductID)", con, new Evolution.API.DBParam("ProductID", ProductID));
        }

        /// <summary>
        /// Builds a product with default values and adds it to the given context. Defaults are
        /// written straight into backing fields, so they raise no change reports and skip
        /// SetValidValue. The exceptions are Type and SerialNumberRule, which are set through their
        /// properties.
        /// </summary>
        public static Product CreateProduct(Evolution.API.CallatorContainer DataContext)
        {
            Product p = new Product();
            // A new key from Database.NewGuid, so each call produces a distinct product ID.
            p._ID = Evolution.API.Database.NewGuid();
            p._Active = true;
            p._AddtoProductsOwned = false;
            p._AllowAnyone = false;
            p._AllowSaleOnWebSite = false;
            // Today's local date with a zero time part.
            p._AvailableDate = DateTime.Today;
            // Goes through the Type setter, so this default raises change reports.
            p.Type = Evolution.API.ProductTypes.Inventoried;
            p._BarCode = string.Empty;
            p._CanSellWithoutInventory = false;
            p._Cost = 0;
            // Written to the field directly, so the setter's Byte cast and change reports are
            // skipped for this default.
            p._CostingModel = CostingModels.Valuation;
            p._CountryOfOrigin = string.Empty;
            p._Deleted = false;
            p._DiscountPrice = 0;
            p._DiscountSchedule = string.Empty;
            p._DropShip = false;
            p._Featured = false;
            p._HarmonizationCode = string.Empty;
            p._Identifier = string.Empty;
            p._isProduct = true;
            p._ListPrice = 0;
            // Starts as string.Empty; the Name overloads replace it afterwards.
            p._Name = string.Empty;
            p._Notes = string.Empty;
            p._Overview = string.Empty;
            p._PriceCategory = string.Empty;
            p._ProductDisplayLayout = 0;
            p._RequireServiceType = false;
            // Goes through the SerialNumberRule setter, as Type does.
            p.SerialNumberRule = Evolution.API.SerialNumberRules.None;
            p._RequiresShipping = false;
            p._ShowAccessories = false;
            p._ShowDocuments = false;
            p._ShowImageGallery = false;
            p._ShowOnWebSite = false;
            p._ShowRequestInformation = false;
            p._ShowReviews = false;
            p._ShowSpecifications = false;
            p._ShowSuggestedItems = false;
            p._ShowSupport = false;
            p._StockHeight = 0;
            p._StockLength = 0;
            p._StockVolume = 0;
            p._StockWeight = 0;
            p._StockWidth = 0;
            p._Teaser = string.Empty;
            p._WebPageTitle = string.Empty;
            p._WebKeywords = string.Empty;
            p._WebDescription = string.Empty;
            // The product joins the context's ProductSet only after every default is in place, so
            // it enters the Added state carrying them. That Added state is what lets Saved create
            // accounting and valuation rows later. CompanyID is still Guid.Empty at this point
            // unless an overload sets it afterwards.
            DataContext.AddToProductSet(p);
            // Cleared after the add. The Name overloads set it back to true around their own
            // direct field writes.
            p._Updating = false;
            return p;
        }

        public static Product CreateProduct(string Name, Evolution.API.CallatorContainer DataContext)
        {
            // Starts from the default product already added to the context, then sets the name.
            Product p = Product.CreateProduct(DataContext);
            // _Updating is true only while _Name is written, and is cleared again before
            // returning.
            p._Updating = true;
            p._Name = Name;
            p._Updating = false;
            return p;
        }

        public static Product CreateProduct(string Name, Guid CompanyID, Evolution.API.CallatorContainer DataContext)
        {
            // Same as the Name overload, plus the owning company, which Saved later uses to pick
            // the divisions that get default rows.
            Product p = Product.CreateProduct(DataContext);
            p._Updating = true;
            p._Name = Name;
            // Written to the field after the entity is already in the context, so no change is
            // reported. The value is in place before any save, so Saved sees the right company.
            p._CompanyID = CompanyID;
            p._Updating = false;
            return p;
        }
    }
}
