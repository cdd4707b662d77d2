/*
 * Maps one record linking a product to a group category for the Entity Framework object layer,
 * keyed by a Guid ID. Each scalar write is bracketed by ReportPropertyChanging and
 * ReportPropertyChanged so the change is tracked. Product and Group navigation go through the
 * relationship manager. CreateProductGroup(Product) creates a keyed row and adds it to the
 * product's context, and the save hooks add no rules.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace Evolution.API
{
	/// <summary>
	/// Entity joining a product to a group category through the "Callator.ProductProductGroups"
	/// and "Callator.CategoryProductGroup" associations.
	/// </summary>
	[EdmEntityType(NamespaceName = "Callator", Name = "ProductGroup")]
	[Serializable()]
	[DataContract(IsReference=true)]
	public class ProductGroup : CallatorObject, ICallatorObject
	{
		/// <summary>
		/// Fills the four non-nullable scalars only; the result is in no context, ModifiedByID is
		/// null and no navigation is set.
		/// </summary>
		public static ProductGroup CreateProductGroup(global::System.Guid id, global::System.DateTime modified, global::System.Guid productID, global::System.Guid groupID)
		{
			ProductGroup productGroup = new ProductGroup();
			productGroup.ID = id;
			productGroup.Modified = modified;
			productGroup.ProductID = productID;
			productGroup.GroupID = groupID;
			return productGroup;
		}

		#region ID
		/// <summary>
		/// Entity key; the setter skips notification and assignment when the value is unchanged.
		/// </summary>
		private global::System.Guid _ID;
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
				if (_ID != value)
				{
					this.ReportPropertyChanging("ID");
					_ID = StructuralObject.SetValidValue(value, "ID");
					this.ReportPropertyChanged("ID");
				}
			}
		}
		#endregion

		#region Modified
		private global::System.DateTime _Modified;
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
		[DataMember()]
		public global::System.DateTime Modified
		{
			get
			{
				return _Modified;
			}
			// Reports a change on every write, including a repeat of the same value.
			set
			{
				this.ReportPropertyChanging("Modified");
				_Modified = StructuralObject.SetValidValue(value, "Modified");
				this.ReportPropertyChanged("Modified");
			}
		}
		#endregion

		#region ModifiedByID
		/// <summary>
		/// Nullable and set by neither factory, so it is null until assigned.
		/// </summary>
		private global::System.Nullable<global::System.Guid> _ModifiedByID;
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
		[DataMember()]
		public global::System.Nullable<global::System.Guid> ModifiedByID
		{
			get
			{
				return _ModifiedByID;
			}
			set
			{
				this.ReportPropertyChanging("ModifiedByID");
				_ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
				this.ReportPropertyChanged("ModifiedByID");
			}
		}
		#endregion

		#region ProductID
		/// <summary>
		/// Separate from the Product navigation; this class never syncs the two.
		/// </summary>
		private global::System.Guid _ProductID;
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
		[DataMember()]
		public global::System.Guid ProductID
		{
			get
			{
				return _ProductID;
			}
			set
			{
				this.ReportPropertyChanging("ProductID");
				_ProductID = StructuralObject.SetValidValue(value, "ProductID");
				this.ReportPropertyChanged("ProductID");
			}
		}
		#endregion

		#region GroupID
		private global::System.Guid _GroupID;
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
		[DataMember()]
		public global::System.Guid GroupID
		{
			get
			{
				return _GroupID;
			}
			set
			{
				this.ReportPropertyChanging("GroupID");
				_GroupID = StructuralObject.SetValidValue(value, "GroupID");
				this.ReportPropertyChanged("GroupID");
			}
		}
		#endregion

		#region Navigation Properties
		/// <summary>
		/// Uses the Product end of "Callator.ProductProductGroups"; the getter returns null when
		/// nothing is attached or loaded.
		/// </summary>
		[XmlIgnore()]
		[SoapIgnore()]
		[DataMember()]
		[EdmRelationshipNavigationProperty("Callator", "ProductProductGroups", "Product")]
		public global::Evolution.API.Product Product
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.Product>("Callator.ProductProductGroups", "Product").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.Product>("Callator.ProductProductGroups", "Product").Value = value;
			}
		}
		/// <summary>
		/// Exposes the EntityReference behind Product, for work on the relationship itself.
		/// </summary>
		[DataMember()]
		[Browsable(false)]
		public EntityReference<global::Evolution.API.Product> ProductReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.Product>("Callator.ProductProductGroups", "Product");
			}
			set
			{
				// Null is ignored rather than clearing the reference.
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Evolution.API.Product>("Callator.ProductProductGroups", "Product", value);
				}
			}
		}
		/// <summary>
		/// Typed Category, bound to the Category end of "Callator.CategoryProductGroup".
		/// </summary>
		[XmlIgnore()]
		[SoapIgnore()]
		[DataMember()]
		[EdmRelationshipNavigationProperty("Callator", "CategoryProductGroup", "Category")]
		public global::Evolution.API.Category Group
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.Category>("Callator.CategoryProductGroup", "Category").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.Category>("Callator.CategoryProductGroup", "Category").Value = value;
			}
		}
		[DataMember()]
		[Browsable(false)]
		public EntityReference<global::Evolution.API.Category> GroupReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.Category>("Callator.CategoryProductGroup", "Category");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Evolution.API.Category>("Callator.CategoryProductGroup", "Category", value);
				}
			}
		}
		#endregion
		/// <summary>
		/// New key, then the Product navigation, then registration in the product's DataContext; a
		/// null Product throws NullReferenceException at that DataContext read.
		/// </summary>
		public static ProductGroup CreateProductGroup(Product Product)
		{
			ProductGroup newObject = new ProductGroup();
			// Writes the field directly, so unlike the ID setter no property change is reported
			// for the key.
			newObject._ID = Database.NewGuid();
			newObject.Product = Product;
			Product.DataContext.AddToProductGroupSet(newObject);
			// Cleared only after the row has its key, product and context.
			newObject._Updating = false;
			return newObject;
		}
		/// <summary>
		/// Empty override: nothing is reloaded.
		/// </summary>
		public override void Refresh()
		{
		}
		/// <summary>
		/// Always valid, so saving is never blocked here.
		/// </summary>
		public override ValidationResults Saving()
		{
			return ValidationResults.Valid;
		}
		/// <summary>
		/// Always reports success after a save.
		/// </summary>
		public override UpdateResults Saved()
		{
			return UpdateResults.Successfull;
		}
	}
}
