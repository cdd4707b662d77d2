/*
 * Describes how a caller's DataTable of shipment line items maps onto item attributes by storing,
 * for each attribute, the name of the column that holds it. An empty name means the table has no
 * column for that attribute, and each ...ColumnDefined property reports whether a name is set,
 * using Validation.Empty. All three constructors go through Initialize, so column names can be
 * given up front or assigned later through the properties. ShipmentPrintManager passes the
 * instance on to print documents together with the shipment information and result.
 */
using System.Data;
using Caltanex;

namespace Evolution.API.ShippingServices.Shipments
{
	public class ShipmentItems
	{
		/// <summary>
		/// The item table is stored as given and is not checked, so it may be null.
		/// </summary>
		private DataTable _items = null;
		/// <summary>
		/// Each column-name field starts empty, meaning unmapped, until a constructor or setter
		/// assigns it.
		/// </summary>
		private string _quantityColumnName = string.Empty;       
		private string _descriptionColumnName = string.Empty;
		private string _countryOfOriginColumnName = string.Empty;
		private string _customsCommodityCodeNumberColumnName = string.Empty;
		private string _unitValueColumnName = string.Empty;
		private string _unitWeightColumnName = string.Empty;
		private string _weightUnitsColumnName = string.Empty;
		private string _productModelColumnName = string.Empty;

		/// <summary>
		/// Maps no columns, so every column name stays empty until it is assigned through the
		/// properties.
		/// </summary>
		public ShipmentItems(DataTable items) 
		{
			this.Initialize(items, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
		}

		/// <summary>
		/// Maps the quantity, description, origin, customs code and unit value columns; unit
		/// weight, weight units and product model are left empty.
		/// </summary>
		public ShipmentItems(
			DataTable items,
			string quantityColumnName, 
			string descriptionColumnName,
			string countryOfOriginColumnName,
			string customsCommodityCodeNumberColumnName,
			string unitValueColumnName
			)
		{
			this.Initialize(items, quantityColumnName, descriptionColumnName, countryOfOriginColumnName, customsCommodityCodeNumberColumnName, unitValueColumnName, string.Empty, string.Empty, string.Empty);
		}

		public ShipmentItems(
			DataTable items,
			string quantityColumnName, 
			string descriptionColumnName,
			string countryOfOriginColumnName,
			string customsCommodityCodeNumberColumnName,
			string unitValueColumnName,
			string unitWeightColumnName,
			string weightUnitsColumnName,
			string productModelColumnName
			)
		{
			this.Initialize(items, quantityColumnName, descriptionColumnName, countryOfOriginColumnName, customsCommodityCodeNumberColumnName, unitValueColumnName, unitWeightColumnName, weightUnitsColumnName, productModelColumnName);
		}

		/// <summary>
		/// Every constructor calls this method, and null names are stored as empty strings so that
		/// an unmapped column has a single value. The arguments end with unit weight, weight units
		/// and product model, which is not the order of the properties, so positional calls must
		/// follow this signature.
		/// </summary>
		private void Initialize(DataTable items, string quantityColumnName, string descriptionColumnName, string countryOfOriginColumnName, string customsCommodityCodeNumberColumnName, string unitValueColumnName, string unitWeightColumnName, string weightUnitsColumnName, string productModelColumnName)
		{
			_items = items;
			_quantityColumnName = quantityColumnName != null ? quantityColumnName : string.Empty;         
			_descriptionColumnName = descriptionColumnName != null ? descriptionColumnName : string.Empty;
			_countryOfOriginColumnName = countryOfOriginColumnName != null ? countryOfOriginColumnName : string.Empty;
			_customsCommodityCodeNumberColumnName = customsCommodityCodeNumberColumnName != null ? customsCommodityCodeNumberColumnName : string.Empty;
			_unitValueColumnName = unitValueColumnName != null ? unitValueColumnName : string.Empty;		
			_unitWeightColumnName = unitWeightColumnName != null ? unitWeightColumnName : string.Empty;
			_weightUnitsColumnName = weightUnitsColumnName != null ? weightUnitsColumnName : string.Empty;
			_productModelColumnName = productModelColumnName != null ? productModelColumnName : string.Empty;			
		}

		public DataTable Items 
		{
			get
			{
				return _items;
			}
			set
			{
				_items = value;
			}
		}
		public string QuantityColumnName
		{
			get
			{
				return _quantityColumnName;
			}
			set
			{
				// Null is stored as empty, so an unmapped column keeps one value.
				_quantityColumnName = value != null ? value : string.Empty;
			}
		}
		/// <summary>
		/// True when the quantity column has a name; the other Defined properties apply the same
		/// test to their own column.
		/// </summary>
		public bool QuantityColumnDefined
		{
			get
			{
				return !Validation.Empty(_quantityColumnName);
			}
		}
		public string DescriptionColumnName
		{
			get
			{
				return _descriptionColumnName;
			}
			set
			{
				_descriptionColumnName = value != null ? value : string.Empty;
			}
		}
		public bool DescriptionColumnDefined
		{
			get
			{
				return !Validation.Empty(_descriptionColumnName);
			}
		}
		public string ProductModelColumnName
		{
			get
			{
				return _productModelColumnName;
			}
			set
			{
				_productModelColumnName = value != null ? value : string.Empty;
			}
		}
		public bool ProductModelColumnDefined
		{
			get
			{
				return !Validation.Empty(_productModelColumnName);
			}
		}
		public string CountryOfOriginColumnName
		{
			get
			{
				return _countryOfOriginColumnName;
			}
			set
			{
				_countryOfOriginColumnName = value != null ? value : string.Empty;
			}
		}
		public bool CountryOfOriginColumnDefined
		{
			get
			{
				return !Validation.Empty(_countryOfOriginColumnName);
			}
		}
		public string CustomsCommodityCodeNumberColumnName
		{
			get
			{
				return _customsCommodityCodeNumberColumnName;
			}
			set
			{
				_customsCommodityCodeNumberColumnName = value != null ? value : string.Empty;
			}
		}
		public bool CustomsCommodityCodeColumnDefined
		{
			get
			{
				return !Validation.Empty(_customsCommodityCodeNumberColumnName);
			}
		}
		public string UnitValueColumnName
		{
			get
			{
				return _unitValueColumnName;
			}
			set
			{
				_unitValueColumnName = value != null ? value : string.Empty;
			}
		}
		public bool UnitValueColumnDefined
		{
			get
			{
				return !Validation.Empty(_unitValueColumnName);
			}
		}
		public string UnitWeightColumnName
		{
			get
			{
				return _unitWeightColumnName;
			}
			set
			{
				_unitWeightColumnName = value != null ? value : string.Empty;
			}
		}
		public bool UnitWeightColumnDefined
		{
			get
			{
				return !Validation.Empty(_unitWeightColumnName);
			}
		}
		public string WeightUnitsColumnName
		{
			get
			{
				return _weightUnitsColumnName;
			}
			set
			{
				_weightUnitsColumnName = value;
			}
		}
		public bool WeightUnitsColumnDefined
		{
			get
			{
				return !Validation.Empty(_weightUnitsColumnName);
			}
		}
	}
}
