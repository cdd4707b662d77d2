/*
 * Defines two entity classes that Entity Framework maps onto entity types of its conceptual model.
 * The first holds a product's details for one company division and region; the second holds a
 * region-bound link to a related accessory with an optional price. Every mapped scalar property
 * keeps its value in a private field and sends each write through ReportPropertyChanging,
 * SetValidValue and ReportPropertyChanged, so the object context's change tracker and any
 * property-change listeners see the edit. Navigation properties reach related entities through the
 * entity's relationship manager, using association and role strings that must match the model. New
 * localized entries come from helper factories that fill defaults, or copy from a Product, and
 * then add the entity to a container set; both classes override the inherited save hooks to report
 * valid and successful.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Xml;
using Caltanex;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Evolution.API
{
	/// <summary>
	/// Entity for one product's details per company division and region. The Name here must match
	/// the entity type in the Callator conceptual model, because Entity Framework maps this class
	/// by that name and not by the class name.
	/// </summary>
	[global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Callator", Name="ProductLocalized")]
	[global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
	[global::System.Serializable()]
	public class ProductLocalized : CallatorObject, ICallatorObject
	{
		
		#region Factory Method
		
		/// <summary>
		/// Create a new ProductLocalized object
		/// </summary>
		/// <param name="id">Initial value of the ID property</param>
		/// <param name="modified">Initial value of the Modified property</param>
		/// <param name="companyDivisionID">Initial value of the CompanyDivisionID property</param>
		/// <param name="cost">Initial value of the Cost property</param>
		/// <param name="listPrice">Initial value of the ListPrice property</param>
		/// <param name="availableDate">Initial value of the AvailableDate property</param>
		/// <param name="regionID">Initial value of the RegionID property</param>
		/// <param name="teaser">Initial value of the Teaser property</param>
		/// <param name="allowSaleOnWebSite">Initial value of the AllowSaleOnWebSite property</param>
		/// <param name="showOnWebSite">Initial value of the ShowOnWebSite property</param>
		/// <param name="overview">Initial value of the Overview property</param>
		/// <param name="productID">Initial value of the ProductID property</param>
		public static ProductLocalized CreateProductLocalized(global::System.Guid id, global::System.DateTime modified, global::System.Guid companyDivisionID, global::System.Decimal cost, global::System.Decimal listPrice, global::System.DateTime availableDate, global::System.Int32 regionID, global::System.String teaser, global::System.Boolean allowSaleOnWebSite, global::System.Boolean showOnWebSite, global::System.String overview, global::System.Guid productID)
		{
			// Assigns through the public setters rather than the fields, so each value passes
			// SetValidValue and raises change reports. A null teaser or overview throws here
			// because those strings are declared non-nullable. Only the required columns are
			// parameters, so ModifiedByID, DiscontinuationDate, DefaultPriceList and every
			// nullable string start out null.
			return new ProductLocalized
			{
				ID = id,
				Modified = modified,
				CompanyDivisionID = companyDivisionID,
				Cost = cost,
				ListPrice = listPrice,
				AvailableDate = availableDate,
				RegionID = regionID,
				Teaser = teaser,
				AllowSaleOnWebSite = allowSaleOnWebSite,
				ShowOnWebSite = showOnWebSite,
				Overview = overview,
				ProductID = productID
			};
		}

		#endregion
		
		#region Primitive Properties
		
		/// <summary>
		/// Backing field for the entity key. The EntityKeyProperty flag on the attribute below
		/// tells the object context to identify this entity by this value.
		/// </summary>
		private global::System.Guid _ID;
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Guid ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				// Skips all change reports when the same key is assigned again. The object context
				// refuses a change to the key of an entity it already tracks, so this guard turns
				// a repeated, identical assignment into a no-op instead of an error.
				if (this._ID != value)
				{
					// Changing is reported before the field is written and Changed after it, so
					// the tracker sees the old value before it is replaced. Every setter in this
					// file keeps that order.
					this.ReportPropertyChanging("ID");
					// For a Guid, SetValidValue returns the value unchanged; there is no null case
					// to reject.
					this._ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ID");
					this.ReportPropertyChanged("ID");
				}
			}
		}
		
		private global::System.DateTime _Modified;
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.DateTime Modified
		{
			get
			{
				return this._Modified;
			}
			set
			{
				// Unlike ID, this setter has no equality check, so assigning the same timestamp
				// still reports a change to the tracker.
				this.ReportPropertyChanging("Modified");
				this._Modified = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Modified");
				this.ReportPropertyChanged("Modified");
			}
		}
		
		/// <summary>
		/// Optional, unlike Modified; a null assignment is accepted and stored as given.
		/// </summary>
		private Nullable<global::System.Guid> _ModifiedByID;
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public Nullable<global::System.Guid> ModifiedByID
		{
			get
			{
				return this._ModifiedByID;
			}
			set
			{
				this.ReportPropertyChanging("ModifiedByID");
				this._ModifiedByID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ModifiedByID");
				this.ReportPropertyChanged("ModifiedByID");
			}
		}
		
		/// <summary>
		/// Required here, unlike the nullable CompanyDivisionID of the accessory entity below. The
		/// context-based factory leaves it at Guid.Empty when the current user has no division.
		/// </summary>
		private global::System.Guid _CompanyDivisionID;
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Guid CompanyDivisionID
		{
			get
			{
				return this._CompanyDivisionID;
			}
			set
			{
				this.ReportPropertyChanging("CompanyDivisionID");
				this._CompanyDivisionID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "CompanyDivisionID");
				this.ReportPropertyChanged("CompanyDivisionID");
			}
		}
		
		/// <summary>
		/// Declared private, so only this class's own code can read or write it. The DataMember
		/// attribute still lets the data contract serializer include it. The other private label
		/// properties in this class follow the same pattern.
		/// </summary>
		private global::System.String _ModelLabel;
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		private global::System.String ModelLabel
		{
			get
			{
				return this._ModelLabel;
			}
			set
			{
				this.ReportPropertyChanging("ModelLabel");
				// The true argument tells SetValidValue that null is allowed for this string.
				// Every string property here passes true except Teaser and Overview.
				this._ModelLabel = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ModelLabel");
				this.ReportPropertyChanged("ModelLabel");
			}
		}
		
		private global::System.String _StockVolumeLabel;
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		private global::System.String StockVolumeLabel
		{
			get
			{
				return this._StockVolumeLabel;
			}
			set
			{
				this.ReportPropertyChanging("StockVolumeLabel");
				this._StockVolumeLabel = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "StockVolumeLabel");
				this.ReportPropertyChanged("StockVolumeLabel");
			}
		}
		
		/// <summary>
		/// The context-based factory starts it at 0 by writing the field. The Product-based factory
		/// copies the product's cost through this setter, so that copy does raise change reports.
		/// </summary>
		private global::System.Decimal _Cost;
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Decimal Cost
		{
			get
			{
				return this._Cost;
			}
			set
			{
				this.ReportPropertyChanging("Cost");
				this._Cost = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Cost");
				this.ReportPropertyChanged("Cost");
			}
		}
		
		/// <summary>
		/// Nullable in the model, yet the context-based factory starts it as an empty string; the
		/// Product-based factory copies whatever the product holds.
		/// </summary>
		private global::System.String _Name;
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.String Name
		{
			get
			{
				return this._Name;
			}
			set
			{
				this.ReportPropertyChanging("Name");
				this._Name = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "Name");
				this.ReportPropertyChanged("Name");
			}
		}
		
		/// <summary>
		/// Handled the same way as Cost in both helper factories: 0 in one, and copied through the
		/// setter in the other.
		/// </summary>
		private global::System.Decimal _ListPrice;
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Decimal ListPrice
		{
			get
			{
				return this._ListPrice;
			}
			set
			{
				this.ReportPropertyChanging("ListPrice");
				this._ListPrice = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ListPrice");
				this.ReportPropertyChanged("ListPrice");
			}
		}
		
		/// <summary>
		/// Required. The context-based factory uses DateTime.Today, which carries a time of day of
		/// zero, for example midnight of the current local date.
		/// </summary>
		private global::System.DateTime _AvailableDate;
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.DateTime AvailableDate
		{
			get
			{
				return this._AvailableDate;
			}
			set
			{
				this.ReportPropertyChanging("AvailableDate");
				this._AvailableDate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "AvailableDate");
				this.ReportPropertyChanged("AvailableDate");
			}
		}
		
		/// <summary>
		/// Stored as text. The Product-based factory passes the product's StockVolume through
		/// ConvertEx.ToStringEx before writing this field.
		/// </summary>
		private global::System.String _StockVolume;
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.String StockVolume
		{
			get
			{
				return this._StockVolume;
			}
			set
			{
				this.ReportPropertyChanging("StockVolume");
				this._StockVolume = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "StockVolume");
				this.ReportPropertyChanged("StockVolume");
			}
		}
		
		/// <summary>
		/// Private label string, reachable only inside this class and by the data contract
		/// serializer.
		/// </summary>
		private global::System.String _NameLabel;
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		private global::System.String NameLabel
		{
			get
			{
				return this._NameLabel;
			}
			set
			{
				this.ReportPropertyChanging("NameLabel");
				this._NameLabel = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "NameLabel");
				this.ReportPropertyChanged("NameLabel");
			}
		}
		
		/// <summary>
		/// Null means no date is stored. The context-based factory leaves it null, and the
		/// Product-based factory copies the product's value through this setter.
		/// </summary>
		private Nullable<global::System.DateTime> _DiscontinuationDate;
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public Nullable<global::System.DateTime> DiscontinuationDate
		{
			get
			{
				return this._DiscontinuationDate;
			}
			set
			{
				this.ReportPropertyChanging("DiscontinuationDate");
				this._DiscontinuationDate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "DiscontinuationDate");
				this.ReportPropertyChanged("DiscontinuationDate");
			}
		}
		
		/// <summary>
		/// Text field filled the same way as StockVolume: empty in the context-based factory,
		/// converted from the product in the other.
		/// </summary>
		private global::System.String _StockWeight;
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.String StockWeight
		{
			get
			{
				return this._StockWeight;
			}
			set
			{
				this.ReportPropertyChanging("StockWeight");
				this._StockWeight = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "StockWeight");
				this.ReportPropertyChanged("StockWeight");
			}
		}
		
		/// <summary>
		/// Private and nullable; neither helper factory sets it, so new entries hold null.
		/// </summary>
		private global::System.String _ListPriceLabel;
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		private global::System.String ListPriceLabel
		{
			get
			{
				return this._ListPriceLabel;
			}
			set
			{
				this.ReportPropertyChanging("ListPriceLabel");
				this._ListPriceLabel = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ListPriceLabel");
				this.ReportPropertyChanged("ListPriceLabel");
			}
		}
		
		/// <summary>
		/// Another private label string; no helper factory here sets it.
		/// </summary>
		private global::System.String _DescriptionLabel;
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		private global::System.String DescriptionLabel
		{
			get
			{
				return this._DescriptionLabel;
			}
			set
			{
				this.ReportPropertyChanging("DescriptionLabel");
				this._DescriptionLabel = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "DescriptionLabel");
				this.ReportPropertyChanged("DescriptionLabel");
			}
		}
		
		/// <summary>
		/// Private and nullable; it starts as null in both helper factories.
		/// </summary>
		private global::System.String _StockWeightLabel;
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		private global::System.String StockWeightLabel
		{
			get
			{
				return this._StockWeightLabel;
			}
			set
			{
				this.ReportPropertyChanging("StockWeightLabel");
				this._StockWeightLabel = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "StockWeightLabel");
				this.ReportPropertyChanged("StockWeightLabel");
			}
		}
		
		/// <summary>
		/// Private label; both helper factories leave it null.
		/// </summary>
		private global::System.String _AvailableDateLabel;
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		private global::System.String AvailableDateLabel
		{
			get
			{
				return this._AvailableDateLabel;
			}
			set
			{
				this.ReportPropertyChanging("AvailableDateLabel");
				this._AvailableDateLabel = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "AvailableDateLabel");
				this.ReportPropertyChanged("AvailableDateLabel");
			}
		}
		
		/// <summary>
		/// The context-based factory starts it as an empty string; the Product-based one copies
		/// product.Model into the field.
		/// </summary>
		private global::System.String _Model;
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.String Model
		{
			get
			{
				return this._Model;
			}
			set
			{
				this.ReportPropertyChanging("Model");
				this._Model = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "Model");
				this.ReportPropertyChanged("Model");
			}
		}
		
		/// <summary>
		/// Optional Guid that neither helper factory sets, so new entries start with null.
		/// </summary>
		private Nullable<global::System.Guid> _DefaultPriceList;
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public Nullable<global::System.Guid> DefaultPriceList
		{
			get
			{
				return this._DefaultPriceList;
			}
			set
			{
				this.ReportPropertyChanging("DefaultPriceList");
				this._DefaultPriceList = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "DefaultPriceList");
				this.ReportPropertyChanged("DefaultPriceList");
			}
		}
		
		/// <summary>
		/// Private and nullable; it is left null by every factory shown.
		/// </summary>
		private global::System.String _DiscontinuationDateLabel;
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		private global::System.String DiscontinuationDateLabel
		{
			get
			{
				return this._DiscontinuationDateLabel;
			}
			set
			{
				this.ReportPropertyChanging("DiscontinuationDateLabel");
				this._DiscontinuationDateLabel = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "DiscontinuationDateLabel");
				this.ReportPropertyChanged("DiscontinuationDateLabel");
			}
		}
		
		/// <summary>
		/// Both helper factories write 0 here instead of taking a region as a parameter; the
		/// property accepts any Int32.
		/// </summary>
		private global::System.Int32 _RegionID;
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Int32 RegionID
		{
			get
			{
				return this._RegionID;
			}
			set
			{
				this.ReportPropertyChanging("RegionID");
				this._RegionID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "RegionID");
				this.ReportPropertyChanged("RegionID");
			}
		}
		
		/// <summary>
		/// Required string. Because SetValidValue gets false for this property, a null assignment
		/// throws a ConstraintException, so the context-based factory starts it as an empty string
		/// instead of null.
		/// </summary>
		private global::System.String _Teaser;
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.String Teaser
		{
			get
			{
				return this._Teaser;
			}
			set
			{
				this.ReportPropertyChanging("Teaser");
				this._Teaser = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "Teaser");
				this.ReportPropertyChanged("Teaser");
			}
		}
		
		/// <summary>
		/// The context-based factory sets this through the setter, so its false default raises
		/// change reports. The Product-based factory writes the product's flag straight into the
		/// field.
		/// </summary>
		private global::System.Boolean _AllowSaleOnWebSite;
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Boolean AllowSaleOnWebSite
		{
			get
			{
				return this._AllowSaleOnWebSite;
			}
			set
			{
				this.ReportPropertyChanging("AllowSaleOnWebSite");
				this._AllowSaleOnWebSite = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "AllowSaleOnWebSite");
				this.ReportPropertyChanged("AllowSaleOnWebSite");
			}
		}
		
		/// <summary>
		/// Same as AllowSaleOnWebSite: the setter runs in the context-based factory, while the
		/// Product-based factory copies product.ShowOnWebSite into the field.
		/// </summary>
		private global::System.Boolean _ShowOnWebSite;
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Boolean ShowOnWebSite
		{
			get
			{
				return this._ShowOnWebSite;
			}
			set
			{
				this.ReportPropertyChanging("ShowOnWebSite");
				this._ShowOnWebSite = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ShowOnWebSite");
				this.ReportPropertyChanged("ShowOnWebSite");
			}
		}
		
		/// <summary>
		/// Nullable text; the factories start it as empty or copy it from the product.
		/// </summary>
		private global::System.String _WebDescription;
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.String WebDescription
		{
			get
			{
				return this._WebDescription;
			}
			set
			{
				this.ReportPropertyChanging("WebDescription");
				this._WebDescription = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "WebDescription");
				this.ReportPropertyChanged("WebDescription");
			}
		}
		
		/// <summary>
		/// Nullable text, filled the same way as WebDescription in both helper factories.
		/// </summary>
		private global::System.String _WebKeywords;
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.String WebKeywords
		{
			get
			{
				return this._WebKeywords;
			}
			set
			{
				this.ReportPropertyChanging("WebKeywords");
				this._WebKeywords = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "WebKeywords");
				this.ReportPropertyChanged("WebKeywords");
			}
		}
		
		/// <summary>
		/// Nullable; starts empty in the context-based factory and is copied from the product in
		/// the other.
		/// </summary>
		private global::System.String _WebPageTitle;
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.String WebPageTitle
		{
			get
			{
				return this._WebPageTitle;
			}
			set
			{
				this.ReportPropertyChanging("WebPageTitle");
				this._WebPageTitle = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "WebPageTitle");
				this.ReportPropertyChanged("WebPageTitle");
			}
		}
		
		/// <summary>
		/// Required, under the same rule as Teaser: a null passed through the setter throws because
		/// SetValidValue gets false.
		/// </summary>
		private global::System.String _Overview;
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.String Overview
		{
			get
			{
				return this._Overview;
			}
			set
			{
				this.ReportPropertyChanging("Overview");
				this._Overview = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "Overview");
				this.ReportPropertyChanged("Overview");
			}
		}
		
		/// <summary>
		/// Required Guid. Neither helper factory writes this field; the Product-based one assigns
		/// the Product navigation property instead.
		/// </summary>
		private global::System.Guid _ProductID;
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Guid ProductID
		{
			get
			{
				return this._ProductID;
			}
			set
			{
				this.ReportPropertyChanging("ProductID");
				this._ProductID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ProductID");
				this.ReportPropertyChanged("ProductID");
			}
		}

		#endregion
		
		#region Navigation Properties
		/// <summary>
		/// XmlSerializer and SOAP serialization skip the related product, while the DataMember
		/// attribute keeps it for the data contract serializer. IsReference on the class lets
		/// shared or circular references be written once.
		/// </summary>
		[global::System.Xml.Serialization.SoapIgnoreAttribute(),
		global::System.Xml.Serialization.XmlIgnoreAttribute()]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Callator", "FK_ProductDivisionInfo_Products", "Product")]
		public Product Product
		{
			get
			{
				// Returns Value of the reference, which is null when no product is related or the
				// reference has not been loaded.
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("Callator.FK_ProductDivisionInfo_Products", "Product").Value;
			}
			// Writing Value through the relationship manager changes the relationship itself
			// rather than a plain field.
			set
			{
				((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("Callator.FK_ProductDivisionInfo_Products", "Product").Value = value;
			}
		}
		/// <summary>
		/// Exposes the EntityReference object itself so callers can load or inspect the
		/// relationship. Browsable(false) hides it from designer property grids.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.ComponentModel.BrowsableAttribute(false)]
		public EntityReference<Product> ProductReference
		{
			get
			{
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("Callator.FK_ProductDivisionInfo_Products", "Product");
			}
			set
			{
				// A null assignment is ignored and the current reference stays in place; a
				// non-null reference is handed to InitializeRelatedReference.
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Product>("Callator.FK_ProductDivisionInfo_Products", "Product", value);
				}
			}
		}

		/// <summary>
		/// The association and role strings differ from the property and class names and must match
		/// the model exactly, or the relationship manager cannot resolve the collection.
		/// </summary>
		[global::System.Xml.Serialization.XmlIgnoreAttribute(),
		global::System.Xml.Serialization.SoapIgnoreAttribute()]
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Callator", "ProductLocationDataProductDivisionInfoSpecs", "ProductDivisionInfoSpecs")]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Data.Objects.DataClasses.EntityCollection<ProductLocalizedSpecification> Specifications
		{
			get
			{
				// Returns the related collection object. Adding to it or removing from it changes
				// the relationship rather than copying items.
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ProductLocalizedSpecification>("Callator.ProductLocationDataProductDivisionInfoSpecs", "ProductDivisionInfoSpecs");
			}
			set
			{
				// As with ProductReference, a null assignment leaves the existing collection
				// untouched.
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ProductLocalizedSpecification>("Callator.ProductLocationDataProductDivisionInfoSpecs", "ProductDivisionInfoSpecs", value);
				}
			}
		}

		/// <summary>
		/// Photo collection that XmlSerializer and SOAP serialization skip but the data contract
		/// serializer includes.
		/// </summary>
		[global::System.Xml.Serialization.XmlIgnoreAttribute(),
		global::System.Xml.Serialization.SoapIgnoreAttribute()]
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Callator", "ProductLocationDataProductLocalizedPhotos", "ProductLocalizedPhotos")]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Data.Objects.DataClasses.EntityCollection<ProductLocalizedPhoto> ProductLocalizedPhotos
		{
			get
			{
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ProductLocalizedPhoto>("Callator.ProductLocationDataProductLocalizedPhotos", "ProductLocalizedPhotos");
			}
			set
			{
				// Only a non-null collection is passed on to InitializeRelatedCollection.
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ProductLocalizedPhoto>("Callator.ProductLocationDataProductLocalizedPhotos", "ProductLocalizedPhotos", value);
				}
			}
		}
		#endregion
		#region CallatorObject Members

		/// <summary>
		/// Empty override, so calling Refresh on this entity does nothing.
		/// </summary>
		public override void Refresh()
		{
		}

		/// <summary>
		/// Always returns Successfull, whatever happened during the save.
		/// </summary>
		public override UpdateResults Saved()
		{
			return UpdateResults.Successfull;
		}
		
		/// <summary>
		/// Always returns Valid. No field check runs here, so rules such as a non-null Teaser rest
		/// only on the property setters.
		/// </summary>
		public override ValidationResults Saving()
		{
			return ValidationResults.Valid;
		}
		
		#endregion
		#region Product Info

		/// <summary>
		/// Builds a new entry with default values and adds it to the given container. Most defaults
		/// are written straight into the backing fields, which skips SetValidValue and the change
		/// reports. Non-nullable strings become empty strings rather than null.
		/// </summary>
		static public ProductLocalized CreateProductLocalized(CallatorContainer DataContext)
		{
			ProductLocalized info = new ProductLocalized();
			// A fresh key from Database.NewGuid is written to the field, so the ID setter and its
			// key guard are not involved.
			info._ID = Database.NewGuid();
			info._Overview = string.Empty;
			info._Teaser = string.Empty;
			info._Cost = 0;
			info._ListPrice = 0;
			info._AvailableDate = DateTime.Today;
            // Takes the ID of the current user's division when there is one; otherwise
            // CompanyDivisionID keeps Guid.Empty.
            if (CurrentUser.Division != null) info._CompanyDivisionID = CurrentUser.Division.ID;
			info._Model = string.Empty;
			info._Name = string.Empty;
			info._RegionID = 0;
			// These two flags go through their setters, unlike the other defaults here, so they do
			// raise change reports.
			info.ShowOnWebSite = false;
			info.AllowSaleOnWebSite = false;
			info._StockVolume = string.Empty;
			info._StockWeight = string.Empty;
			info._WebDescription = string.Empty;	
			info._WebKeywords = string.Empty;
			info._WebPageTitle = string.Empty;

			// Registers the filled entity with the container passed in, after all defaults have
			// been set.
			DataContext.AddToProductLocalizedSet(info);

			// Clears the base class's _Updating field only after the entity has been added to the
			// container.
			info._Updating = false;
			return info;
		}

		/// <summary>
		/// Copies a product's values into a new localized entry and adds it to the product's own
		/// DataContext, so the entry joins the same container as the product. A null product throws
		/// a NullReferenceException as soon as product.Overview is read.
		/// </summary>
		public static ProductLocalized CreateProductLocalized(Product product)
		{
			ProductLocalized info = new ProductLocalized();
			// The new key is written to the field, as in the other helper factory.
			info._ID = Database.NewGuid();

			// Links the product through the relationship manager before the entity is added to a
			// container.
			info.Product = product;
			// Copied into the field, so a null overview or teaser coming from the product is not
			// rejected here as the setter would reject it.
			info._Overview = product.Overview;
			info._Teaser = product.Teaser;
			// Cost, ListPrice and DiscontinuationDate go through their setters and raise change
			// reports; the other copied values are written to fields.
			info.Cost = product.Cost;
			info.ListPrice = product.ListPrice;
			info._AvailableDate = product.AvailableDate;
			info.DiscontinuationDate = product.DiscontinuationDate;
            // Division comes from the current user, not from the product; it stays Guid.Empty when
            // the user has no division.
            if (CurrentUser.Division != null) info._CompanyDivisionID = CurrentUser.Division.ID;
			info._Model = product.Model;
			info._Name = product.Name;
			info._RegionID = 0;
			info._ShowOnWebSite = product.ShowOnWebSite;
			// Volume and weight pass through ConvertEx.ToStringEx so they fit this entity's string
			// fields.
			info._StockVolume = Caltanex.ConvertEx.ToStringEx(product.StockVolume);
			info._StockWeight = Caltanex.ConvertEx.ToStringEx(product.StockWeight);
			info._WebDescription = product.WebDescription;	
			info._WebKeywords = product.WebKeywords;
			info._WebPageTitle = product.WebPageTitle;
			info._AllowSaleOnWebSite = product.AllowSaleOnWebSite;

			// Uses the product's DataContext, not a container passed by the caller.
			product.DataContext.AddToProductLocalizedSet(info);

			info._Updating = false;
			return info;
		}

		#endregion
	}
	/// <summary>
	/// Entity mapped to the ProductLocalizedAccessory type of the model. It holds a required
	/// region, an optional division, an optional related accessory and an optional price. It uses
	/// the same setter pattern and the same fixed save-hook results as the class above.
	/// </summary>
	[global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Callator", Name="ProductLocalizedAccessory")]
	[global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
	[global::System.Serializable()]
	public class ProductLocalizedAccessory : CallatorObject, ICallatorObject
	{
		
		#region Factory Method
		
		/// <summary>
		/// Create a new ProductLocalizedAccessory object
		/// </summary>
		/// <param name="id">Initial value of the ID property</param>
		/// <param name="modified">Initial value of the Modified property</param>
		/// <param name="regionID">Initial value of the RegionID property</param>
		public static ProductLocalizedAccessory CreateProductLocalizedAccessory(global::System.Guid id, global::System.DateTime modified, global::System.Int32 regionID)
		{
			// Sets only the three required values through their setters; the division,
			// description, related product ID and price start as null.
			return new ProductLocalizedAccessory
			{
				ID = id,
				Modified = modified,
				RegionID = regionID
			};
		}

		#endregion
		
		#region Primitive Properties
		
		/// <summary>
		/// Entity key, guarded in its setter so that reassigning an equal value is skipped.
		/// </summary>
		private global::System.Guid _ID;
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Guid ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				// Same equality guard as the other ID setter: an identical value never reaches
				// ReportPropertyChanging.
				if (this._ID != value)
				{
					this.ReportPropertyChanging("ID");
					this._ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ID");
					this.ReportPropertyChanged("ID");
				}
			}
		}
		
		private global::System.DateTime _Modified;
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.DateTime Modified
		{
			get
			{
				return this._Modified;
			}
			set
			{
				// This setter has no equality check, so every assignment is reported as a change.
				this.ReportPropertyChanging("Modified");
				this._Modified = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Modified");
				this.ReportPropertyChanged("Modified");
			}
		}

		private Nullable<global::System.Guid> _ModifiedByID;
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public Nullable<global::System.Guid> ModifiedByID
		{
			get
			{
				return this._ModifiedByID;
			}
			set
			{
				this.ReportPropertyChanging("ModifiedByID");
				this._ModifiedByID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ModifiedByID");
				this.ReportPropertyChanged("ModifiedByID");
			}
		}
		
		/// <summary>
		/// Nullable here, unlike in ProductLocalized, so an accessory entry can be stored without a
		/// division.
		/// </summary>
		private Nullable<global::System.Guid> _CompanyDivisionID;
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public Nullable<global::System.Guid> CompanyDivisionID
		{
			get
			{
				return this._CompanyDivisionID;
			}
			set
			{
				this.ReportPropertyChanging("CompanyDivisionID");
				this._CompanyDivisionID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "CompanyDivisionID");
				this.ReportPropertyChanged("CompanyDivisionID");
			}
		}
		
		/// <summary>
		/// Nullable text; the true argument below lets SetValidValue accept null.
		/// </summary>
		private global::System.String _Description;
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.String Description
		{
			get
			{
				return this._Description;
			}
			set
			{
				this.ReportPropertyChanging("Description");
				this._Description = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "Description");
				this.ReportPropertyChanged("Description");
			}
		}
		
		/// <summary>
		/// Optional Guid; a null assignment is stored as given.
		/// </summary>
		private Nullable<global::System.Guid> _RelatedProductID;
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public Nullable<global::System.Guid> RelatedProductID
		{
			get
			{
				return this._RelatedProductID;
			}
			set
			{
				this.ReportPropertyChanging("RelatedProductID");
				this._RelatedProductID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "RelatedProductID");
				this.ReportPropertyChanged("RelatedProductID");
			}
		}
		
		/// <summary>
		/// Required Int32 and the only non-key value the factory method takes besides Modified.
		/// </summary>
		private global::System.Int32 _RegionID;
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Int32 RegionID
		{
			get
			{
				return this._RegionID;
			}
			set
			{
				this.ReportPropertyChanging("RegionID");
				this._RegionID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "RegionID");
				this.ReportPropertyChanged("RegionID");
			}
		}
		
		/// <summary>
		/// Nullable decimal, so null and 0 are different values: null means no price is stored, and
		/// 0 is a price of zero.
		/// </summary>
		private Nullable<global::System.Decimal> _Price;
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public Nullable<global::System.Decimal> Price
		{
			get
			{
				return this._Price;
			}
			set
			{
				this.ReportPropertyChanging("Price");
				this._Price = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Price");
				this.ReportPropertyChanged("Price");
			}
		}

		#endregion
		
		#region Navigation Properties
		
		/// <summary>
		/// XmlSerializer and SOAP serialization skip the related division, while the data contract
		/// serializer includes it.
		/// </summary>
		[global::System.Xml.Serialization.XmlIgnoreAttribute(),
		global::System.Xml.Serialization.SoapIgnoreAttribute()]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Callator", "FK_ProductDivisionInfoRelatedProducts_CompanyDivisions", "CompanyDivision")]
		public CompanyDivision CompanyDivision
		{
			get
			{
				// Returns null when no division is related or the reference has not been loaded.
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivision>("Callator.FK_ProductDivisionInfoRelatedProducts_CompanyDivisions", "CompanyDivision").Value;
			}
			set
			{
				((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivision>("Callator.FK_ProductDivisionInfoRelatedProducts_CompanyDivisions", "CompanyDivision").Value = value;
			}
		}
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.ComponentModel.BrowsableAttribute(false)]
		public EntityReference<CompanyDivision> CompanyDivisionReference
		{
			get
			{
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivision>("Callator.FK_ProductDivisionInfoRelatedProducts_CompanyDivisions", "CompanyDivision");
			}
			set
			{
				// A null assignment is ignored; only a non-null reference is passed to
				// InitializeRelatedReference.
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CompanyDivision>("Callator.FK_ProductDivisionInfoRelatedProducts_CompanyDivisions", "CompanyDivision", value);
				}
			}
		}
		/// <summary>
		/// The role name is split into two literals that join to "ProductAccessory", the same role
		/// string that the getter and setter pass.
		/// </summary>
		[global::System.Xml.Serialization.SoapIgnoreAttribute(),
		global::System.Xml.Serialization.XmlIgnoreAttribute()]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Callator", "FK_ProductDivisionInfoRelatedProducts_ProductRelatedProducts", "ProductA" +
				"ccessory")]
		public ProductAccessory RelatedProduct
		{
			get
			{
				// Returns the related accessory, or null when none is related or loaded.
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProductAccessory>("Callator.FK_ProductDivisionInfoRelatedProducts_ProductRelatedProducts", "ProductAccessory").Value;
			}
			set
			{
				((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProductAccessory>("Callator.FK_ProductDivisionInfoRelatedProducts_ProductRelatedProducts", "ProductAccessory").Value = value;
			}
		}
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.ComponentModel.BrowsableAttribute(false)]
		public EntityReference<ProductAccessory> RelatedProductReference
		{
			get
			{
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProductAccessory>("Callator.FK_ProductDivisionInfoRelatedProducts_ProductRelatedProducts", "ProductAccessory");
			}
			set
			{
				// A null assignment leaves the existing relationship untouched.
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ProductAccessory>("Callator.FK_ProductDivisionInfoRelatedProducts_ProductRelatedProducts", "ProductAccessory", value);
				}
			}
		}

		#endregion
		#region CallatorObject Members

		/// <summary>
		/// Empty override, so calling Refresh on this entity does nothing.
		/// </summary>
		public override void Refresh()
		{
		}

		/// <summary>
		/// Always returns Successfull.
		/// </summary>
		public override UpdateResults Saved()
		{
			return UpdateResults.Successfull;
		}
		
		/// <summary>
		/// Always returns Valid; no field of this entity is checked before saving.
		/// </summary>
		public override ValidationResults Saving()
		{
			return ValidationResults.Valid;
		}
		
		#endregion
	}
}
