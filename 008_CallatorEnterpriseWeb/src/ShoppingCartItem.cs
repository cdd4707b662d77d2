/*
 * Holds one line of a shopping cart: product, quantity and price, plus an optional package, unit
 * of measure, reference and notes, all kept as XML attributes for serialization. The constructors
 * chain to the eight-argument one, which sets the shared fields. Those given a unit of measure
 * also load its conversion factor from the ProductUOMs table. Quantities are stored in base units
 * and converted for display through UnitOfMeasureQuantity, and display prices are divided by the
 * owning cart's exchange rate.
 */
using System;
using System.Xml.Serialization;
using Evolution.API;

namespace Callator.Enterprise.Web
{
	[Serializable]
	[XmlRoot("ShoppingCartItem")]
	public class ShoppingCartItem
	{
		/// <summary>
		/// Used by XML serialization. It leaves _cart unset, so the cart must be assigned before
		/// DisplayUnitPrice or DisplayTotalPrice are read.
		/// </summary>
		internal ShoppingCartItem()
		{
			
		}


		/// <summary>
		/// LockPrice is stored in _PriceModified, and the package, unit of measure and reference
		/// stay at their field defaults here.
		/// </summary>
		public ShoppingCartItem(ShoppingCart cart, Guid ProductID, string ProductName, string ProductModel, float Units, decimal UnitPrice, string ProductPath, bool LockPrice)
		{
			this._ProductID = ProductID;
			this._ProductName = ProductName;
			this._ProductPath = ProductPath;
			this._UnitPrice = UnitPrice;
			this._Units = Units;
			this._PriceModified = LockPrice;
			this._ProductModel = ProductModel;
			this._cart = cart;
		}

		/// <summary>
		/// The reference GUID is kept in its string form.
		/// </summary>
		public ShoppingCartItem(ShoppingCart cart, Guid ProductID, string ProductName, string ProductModel, float Units, decimal UnitPrice, string ProductPath, Guid ReferenceID, bool LockPrice)
			: this(cart, ProductID, ProductName, ProductModel, Units, UnitPrice, ProductPath, LockPrice)
		{
			this._ReferenceID = ReferenceID.ToString();
		}

		/// <summary>
		/// PackageID may be null, meaning no package, and HasPackaging then returns false.
		/// </summary>
		public ShoppingCartItem(ShoppingCart cart, Guid ProductID, string ProductName, string ProductModel, Guid? PackageID, string PackageName, float Units, decimal UnitPrice, string ProductPath, bool LockPrice)
			: this(cart, ProductID, ProductName, ProductModel, Units, UnitPrice, ProductPath, LockPrice)
		{
			this._PackageID = PackageID;
			this._PackageName = PackageName;
		}

		public ShoppingCartItem(ShoppingCart cart, Guid ProductID, string ProductName, string ProductModel, float Units, decimal UnitPrice, string ProductPath, bool LockPrice, Guid? UnitOfMeasureID, string UnitOfMeasureName)
			: this(cart, ProductID, ProductName, ProductModel, Units, UnitPrice, ProductPath, LockPrice)
		{
			this._UnitOfMeasureID = UnitOfMeasureID;
			this._UnitOfMeasureName = UnitOfMeasureName;
			// Sets the fields directly rather than through the UnitOfMeasureID property, so the
			// factor lookup is repeated here. With no unit, the factor stays at 1.
			if (UnitOfMeasureID.HasValue == true)
			{
				using (var connection = ApplicationSettings.Connection)
				{
					UnitOfMeasureQuantity = Database.DecimalValue("Select QuantityOfDefault from ProductUOMs Where ID = '" + this._UnitOfMeasureID.Value.ToString() + "'",
																	connection);
				}

			}
		}

		public ShoppingCartItem(ShoppingCart cart, Guid ProductID, string ProductName, string ProductModel, Guid? PackageID, string PackageName, float Units, decimal UnitPrice, string ProductPath, bool LockPrice, Guid? UnitOfMeasureID, string UnitOfMeasureName)
			: this(cart, ProductID, ProductName, ProductModel, PackageID, PackageName, Units, UnitPrice, ProductPath, LockPrice)
		{
			this._UnitOfMeasureID = UnitOfMeasureID;
			this._UnitOfMeasureName = UnitOfMeasureName;
			if (UnitOfMeasureID.HasValue == true)
			{
				using (var connection = ApplicationSettings.Connection)
				{
					UnitOfMeasureQuantity = Database.DecimalValue("Select QuantityOfDefault from ProductUOMs Where ID = '" + this._UnitOfMeasureID.Value.ToString() + "'",
																	connection);
				}

			}
		}

		public ShoppingCartItem(ShoppingCart cart, Guid ProductID, string ProductName, string ProductModel, Guid? PackageID, string PackageName, float Units, decimal UnitPrice, string ProductPath, Guid ReferenceID, bool LockPrice)
			: this(cart, ProductID, ProductName, ProductModel, PackageID, PackageName, Units, UnitPrice, ProductPath, LockPrice)
		{
			this._ReferenceID = ReferenceID.ToString();
		}

		[XmlAttribute]
		public virtual Guid ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				this._ID = value;
			}
		}

		[XmlAttribute]
		public virtual string ProductPath
		{
			get
			{
				return this._ProductPath;
			}
			set
			{
				this._ProductPath = value;
			}
		}


		[XmlAttribute]
		public virtual decimal UnitPrice
		{
			get
			{
				return this._UnitPrice;
			}
			set
			{
				this._UnitPrice = value;
			}
		}
		
		/// <summary>
		/// Converts the stored price by the cart's rate, so a unit price of 10 with an ExchangeRate
		/// of 2 displays as 5.
		/// </summary>
		public virtual decimal DisplayUnitPrice
		{
			get
			{
				return this._UnitPrice / this._cart.ExchangeRate;
			}
		}

		[XmlIgnore]
		public virtual decimal DisplayUnits
		{
			get
			{
				decimal output;

				// Units are held in base units and, when a unit of measure is set, shown in that
				// unit. For example, Units 12 with UnitOfMeasureQuantity 6 displays as 2.
				if (UnitOfMeasureID != Guid.Empty)
				{
					output = Convert.ToDecimal(this.Units) / UnitOfMeasureQuantity;
				}
				else
				{
					output = Convert.ToDecimal(this.Units);
				}

				return output;

			}
			set
			{
				// Multiplies even when no unit is set, when the factor keeps its default of 1
				// unless assigned. Setting 3 with a factor of 6 stores 18 base units.
				this.Units = Convert.ToSingle(value * UnitOfMeasureQuantity);
			}
		}
		

		public virtual decimal TotalPrice
		{
			get
			{
				// Priced in base units, so UnitPrice 2.50 times Units 4 gives 10.00, with the
				// float cast to decimal first.
				return this._UnitPrice * (decimal)this._Units;
			}
		}

		public virtual decimal DisplayTotalPrice
		{
			get
			{
				return this.TotalPrice / this._cart.ExchangeRate;
			}
		}

		[XmlAttribute]
		public virtual bool LockPrice
		{
			get
			{
				return this._PriceModified;
			}
			set
			{
				this._PriceModified = value;
			}
		}

		[XmlAttribute]
		public virtual float Units
		{
			get
			{
				return this._Units;
			}
			set
			{
				this._Units = value;
			}
		}

		[XmlAttribute]
		public virtual string ProductName
		{
			get
			{
				return this._ProductName;
			}
			set
			{
				this._ProductName = value;
			}
		}

		[XmlAttribute]
		public virtual string ProductModel
		{
			get
			{
				return this._ProductModel;
			}
			set
			{
				this._ProductModel = value;
			}
		}

		[XmlAttribute]
		public virtual Guid ProductID
		{
			get
			{
				return this._ProductID;
			}
			set
			{
				this._ProductID = value;
			}
		}

		[XmlAttribute]
		public virtual Guid PackageID
		{
			get
			{
				// Returns Guid.Empty for no package, which the setter maps back to null.
				if (this._PackageID.HasValue == true) return this._PackageID.Value;
				else return Guid.Empty;
			}
			set
			{
				// Guid.Empty (what the XML of an item without a package holds) means no package.
				this._PackageID = value == Guid.Empty ? (Guid?)null : value;
			}
		}

		[XmlAttribute]
		public virtual Guid UnitOfMeasureID
		{
			get
			{
				if (this._UnitOfMeasureID.HasValue == true) return this._UnitOfMeasureID.Value;
				else return Guid.Empty;
			}
			set
			{
				// Each assignment of a unit reads the factor from the database and replaces any
				// UnitOfMeasureQuantity set earlier. Guid.Empty means no unit.
				this._UnitOfMeasureID = value == Guid.Empty ? (Guid?)null : value;
				// During deserialization this runs one database query for each item that has a
				// unit, and whichever of UnitOfMeasureID and UnitOfMeasureQuantity is assigned
				// last wins.
				if (_UnitOfMeasureID.HasValue == true)
				{
					using (var connection = ApplicationSettings.Connection)
					{
						UnitOfMeasureQuantity = Database.DecimalValue("Select QuantityOfDefault from ProductUOMs Where ID = '" + this._UnitOfMeasureID.Value.ToString() + "'",
																		connection);
					}

				}
			}
		}

		[XmlAttribute]
		public virtual decimal UnitOfMeasureQuantity
		{
			get
			{
				// A stored 0 reads as 1, so DisplayUnits never divides by zero through this
				// property.
				if (this._UnitOfMeasureQuantity == 0) return 1;
				else return this._UnitOfMeasureQuantity;
			}
			set
			{
				this._UnitOfMeasureQuantity = value;
			}
		}
		
		[XmlAttribute]
		public virtual string ReferenceID
		{
			get
			{
				return this._ReferenceID;
			}
			set
			{
				this._ReferenceID = value;
			}
		}

		[XmlAttribute]
		public virtual string PackageName
		{
			get
			{
				return this._PackageName;
			}
			set
			{
				this._PackageName = value;
			}
		}

		[XmlAttribute]
		public virtual string UnitOfMeasureName
		{
			get
			{
				return this._UnitOfMeasureName;
			}
			set
			{
				this._UnitOfMeasureName = value;
			}
		}

		[XmlAttribute]
		public virtual string Notes
		{
			get
			{
				return this._Notes;
			}
			set
			{
				this._Notes = value;
			}
		}

		

		/// <summary>
		/// Reports whether the item has a package (Guid.Empty is none).
		/// </summary>
		public bool HasPackaging()
		{
			return this._PackageID.HasValue;
		}

		public bool HasUnitOfMeasure()
		{
			return this._UnitOfMeasureID.HasValue;
		}

		public override string ToString()
		{
			// Items with a package show the product and package name, for example "Widget - Box of
			// 10".
			if (this.HasPackaging())
			{
				return string.Format("{0} - {1}", this.ProductName, this.PackageName);
			}
			else
			{
				return this.ProductName;
			}
		}

		#region Private Members
		private Guid _ProductID;
		private string _ProductName;
		private decimal _UnitPrice;
		private string _ProductPath;

		/// <summary>
		/// Each new instance, including one built by deserialization, gets a fresh ID, which an ID
		/// attribute then overwrites.
		/// </summary>
		private Guid _ID = Database.NewGuid();
		private Guid? _PackageID = null;
		private Guid? _UnitOfMeasureID = null;
		/// <summary>
		/// A default factor of 1 means units display unconverted until a unit of measure sets
		/// another.
		/// </summary>
		private decimal _UnitOfMeasureQuantity = 1;
		private string _UnitOfMeasureName = null;
		private string _PackageName = null;
		private float _Units = 1;
		private string _ReferenceID = null;
		private string _Notes = null;
		private bool _PriceModified = false;
		private string _ProductModel = null;

		/// <summary>
		/// XmlSerializer skips this internal field. The owning cart supplies ExchangeRate to the
		/// display prices.
		/// </summary>
		internal ShoppingCart _cart;

		#endregion
	}

}
