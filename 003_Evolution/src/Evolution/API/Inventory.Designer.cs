#pragma warning disable 1591

using System;

namespace Evolution.API
{
	#region Entities
	
	/// <summary>
	/// No Metadata Documentation available.
	/// </summary>
	[global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Callator", Name="Inventory")]
	[global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
	[global::System.Serializable()]
	public partial class Inventory : CallatorObject, ICallatorObject
	{
		#region Factory Method
		
		/// <summary>
		/// Create a new Inventory entity.
		/// </summary>
		public static Inventory CreateInventory(global::System.Guid id, global::System.DateTime modified, global::System.Int32 minQuantity, global::System.Int32 maxQuantity, global::System.Guid productID, global::System.Guid warehouseID, global::System.Int32 replenishmentMethod, global::System.String location)
		{
			Inventory inventory = new Inventory();
			inventory.ID = id;
			inventory.Modified = modified;
			inventory.MinQuantity = minQuantity;
			inventory.MaxQuantity = maxQuantity;
			inventory.ProductID = productID;
			inventory.WarehouseID = warehouseID;
			inventory.ReplenishmentMethod = replenishmentMethod;
			inventory.Location = location;
			return inventory;
		}
		#endregion
		#region Primitive Properties
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Guid ID
		{
			get
			{
				return _ID;
			}
			set
			{
				if (_ID != value)
				{
					OnIDChanging(value);
					ReportPropertyChanging("ID");
					_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ID");
					ReportPropertyChanged("ID");
					OnIDChanged();
				}
			}
		}
		private global::System.Guid _ID;
		partial void OnIDChanging(global::System.Guid value);
		partial void OnIDChanged();
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.DateTime Modified
		{
			get
			{
				return _Modified;
			}
			set
			{
				OnModifiedChanging(value);
				ReportPropertyChanging("Modified");
				_Modified = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Modified");
				ReportPropertyChanged("Modified");
				OnModifiedChanged();
			}
		}
		private global::System.DateTime _Modified;
		partial void OnModifiedChanging(global::System.DateTime value);
		partial void OnModifiedChanged();
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public Nullable<global::System.Guid> ModifiedByID
		{
			get
			{
				return _ModifiedByID;
			}
			set
			{
				OnModifiedByIDChanging(value);
				ReportPropertyChanging("ModifiedByID");
				_ModifiedByID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ModifiedByID");
				ReportPropertyChanged("ModifiedByID");
				OnModifiedByIDChanged();
			}
		}
		private Nullable<global::System.Guid> _ModifiedByID;
		partial void OnModifiedByIDChanging(Nullable<global::System.Guid> value);
		partial void OnModifiedByIDChanged();
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Int32 MinQuantity
		{
			get
			{
				return _MinQuantity;
			}
			set
			{
				OnMinQuantityChanging(value);
				ReportPropertyChanging("MinQuantity");
				_MinQuantity = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "MinQuantity");
				ReportPropertyChanged("MinQuantity");
				OnMinQuantityChanged();
			}
		}
		private global::System.Int32 _MinQuantity;
		partial void OnMinQuantityChanging(global::System.Int32 value);
		partial void OnMinQuantityChanged();
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Int32 MaxQuantity
		{
			get
			{
				return _MaxQuantity;
			}
			set
			{
				OnMaxQuantityChanging(value);
				ReportPropertyChanging("MaxQuantity");
				_MaxQuantity = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "MaxQuantity");
				ReportPropertyChanged("MaxQuantity");
				OnMaxQuantityChanged();
			}
		}
		private global::System.Int32 _MaxQuantity;
		partial void OnMaxQuantityChanging(global::System.Int32 value);
		partial void OnMaxQuantityChanged();
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Guid ProductID
		{
			get
			{
				return _ProductID;
			}
			set
			{
				OnProductIDChanging(value);
				ReportPropertyChanging("ProductID");
				_ProductID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ProductID");
				ReportPropertyChanged("ProductID");
				OnProductIDChanged();
			}
		}
		private global::System.Guid _ProductID;
		partial void OnProductIDChanging(global::System.Guid value);
		partial void OnProductIDChanged();
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Guid WarehouseID
		{
			get
			{
				return _WarehouseID;
			}
			set
			{
				OnWarehouseIDChanging(value);
				ReportPropertyChanging("WarehouseID");
				_WarehouseID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "WarehouseID");
				ReportPropertyChanged("WarehouseID");
				OnWarehouseIDChanged();
			}
		}
		private global::System.Guid _WarehouseID;
		partial void OnWarehouseIDChanging(global::System.Guid value);
		partial void OnWarehouseIDChanged();
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Int32 ReplenishmentMethod
		{
			get
			{
				return _ReplenishmentMethod;
			}
			set
			{
				OnReplenishmentMethodChanging(value);
				ReportPropertyChanging("ReplenishmentMethod");
				_ReplenishmentMethod = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ReplenishmentMethod");
				ReportPropertyChanged("ReplenishmentMethod");
				OnReplenishmentMethodChanged();
			}
		}
		private global::System.Int32 _ReplenishmentMethod;
		partial void OnReplenishmentMethodChanging(global::System.Int32 value);
		partial void OnReplenishmentMethodChanged();
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public Nullable<global::System.Guid> TransferWarehouseID
		{
			get
			{
				return _TransferWarehouseID;
			}
			set
			{
				OnTransferWarehouseIDChanging(value);
				ReportPropertyChanging("TransferWarehouseID");
				_TransferWarehouseID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "TransferWarehouseID");
				ReportPropertyChanged("TransferWarehouseID");
				OnTransferWarehouseIDChanged();
			}
		}
		private Nullable<global::System.Guid> _TransferWarehouseID;
		partial void OnTransferWarehouseIDChanging(Nullable<global::System.Guid> value);
		partial void OnTransferWarehouseIDChanged();
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.String Location
		{
			get
			{
				return _Location;
			}
			set
			{
				OnLocationChanging(value);
				ReportPropertyChanging("Location");
				_Location = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "Location");
				ReportPropertyChanged("Location");
				OnLocationChanged();
			}
		}
		private global::System.String _Location;
		partial void OnLocationChanging(global::System.String value);
		partial void OnLocationChanged();
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public Nullable<global::System.Guid> PackageID
		{
			get
			{
				return _PackageID;
			}
			set
			{
				OnPackageIDChanging(value);
				ReportPropertyChanging("PackageID");
				_PackageID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "PackageID");
				ReportPropertyChanged("PackageID");
				OnPackageIDChanged();
			}
		}
		private Nullable<global::System.Guid> _PackageID;
		partial void OnPackageIDChanging(Nullable<global::System.Guid> value);
		partial void OnPackageIDChanged();

		#endregion
		#region Navigation Properties
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Callator", "FK_Inventory_Warehouses", "Warehouse")]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Xml.Serialization.XmlIgnore()]
		[global::System.Xml.Serialization.SoapIgnore()]
		public Warehouse Warehouse
		{
			get
			{
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Warehouse>("Callator.FK_Inventory_Warehouses", "Warehouse").Value;
			}
			set
			{
				((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Warehouse>("Callator.FK_Inventory_Warehouses", "Warehouse").Value = value;
			}
		}
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.ComponentModel.Browsable(false)]
		public global::System.Data.Objects.DataClasses.EntityReference<Warehouse> WarehouseReference
		{
			get
			{
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Warehouse>("Callator.FK_Inventory_Warehouses", "Warehouse");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Warehouse>("Callator.FK_Inventory_Warehouses", "Warehouse", value);
				}
			}
		}
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Callator", "FK_InventoryItems_Inventory", "InventoryItems")]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Xml.Serialization.XmlIgnore()]
		[global::System.Xml.Serialization.SoapIgnore()]
		public global::System.Data.Objects.DataClasses.EntityCollection<InventoryItem> Items
		{
			get
			{
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<InventoryItem>("Callator.FK_InventoryItems_Inventory", "InventoryItems");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<InventoryItem>("Callator.FK_InventoryItems_Inventory", "InventoryItems", value);
				}
			}
		}
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Callator", "ProductItemInventory", "Product")]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Xml.Serialization.XmlIgnore()]
		[global::System.Xml.Serialization.SoapIgnore()]
		public Product Product
		{
			get
			{
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("Callator.ProductItemInventory", "Product").Value;
			}
			set
			{
				((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("Callator.ProductItemInventory", "Product").Value = value;
			}
		}
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.ComponentModel.Browsable(false)]
		public global::System.Data.Objects.DataClasses.EntityReference<Product> ProductReference
		{
			get
			{
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("Callator.ProductItemInventory", "Product");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Product>("Callator.ProductItemInventory", "Product", value);
				}
			}
		}
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Xml.Serialization.XmlIgnore()]
		[global::System.Xml.Serialization.SoapIgnore()]
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Callator", "FK_InventoryLocations_Inventory", "InventoryLocations")]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Data.Objects.DataClasses.EntityCollection<InventoryLocation> Locations
		{
			get
			{
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<InventoryLocation>("Callator.FK_InventoryLocations_Inventory", "InventoryLocations");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<InventoryLocation>("Callator.FK_InventoryLocations_Inventory", "InventoryLocations", value);
				}
			}
		}
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Xml.Serialization.SoapIgnore()]
		[global::System.Xml.Serialization.XmlIgnore()]
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Callator", "InventoryStockCountDetail", "StockCountDetail")]
		public global::System.Data.Objects.DataClasses.EntityCollection<StockCountDetail> StockCountDetails
		{
			get
			{
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<StockCountDetail>("Callator.InventoryStockCountDetail", "StockCountDetail");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<StockCountDetail>("Callator.InventoryStockCountDetail", "StockCountDetail", value);
				}
			}
		}
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Callator", "ProductPackagingInventory", "ProductPackaging")]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Xml.Serialization.XmlIgnore()]
		[global::System.Xml.Serialization.SoapIgnore()]
		public ProductPackaging Package
		{
			get
			{
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProductPackaging>("Callator.ProductPackagingInventory", "ProductPackaging").Value;
			}
			set
			{
				((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProductPackaging>("Callator.ProductPackagingInventory", "ProductPackaging").Value = value;
			}
		}
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.ComponentModel.Browsable(false)]
		public global::System.Data.Objects.DataClasses.EntityReference<ProductPackaging> PackageReference
		{
			get
			{
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProductPackaging>("Callator.ProductPackagingInventory", "ProductPackaging");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ProductPackaging>("Callator.ProductPackagingInventory", "ProductPackaging", value);
				}
			}
		}

		#endregion
	}

	#endregion
}
#pragma warning restore 1591
