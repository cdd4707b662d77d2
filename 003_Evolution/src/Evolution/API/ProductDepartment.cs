/*
 * Maps one record linking a product to a department category for the Entity Framework object
 * layer, keyed by a Guid ID. Scalar setters wrap each write in ReportPropertyChanging and
 * ReportPropertyChanged so the framework tracks the change. Navigation properties keep no fields
 * and go through the relationship manager. Rows meant for saving come from
 * CreateProductDepartment(Product), which registers them with the product's context.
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
	/// Entity joining a product to a department category through the
	/// "Callator.ProductProductDepartments" and "Callator.CategoryProductDepartment"
	/// associations.
	/// </summary>
	[EdmEntityType(NamespaceName = "Callator", Name = "ProductDepartment")]
	[Serializable()]
	[DataContract(IsReference=true)]
	public class ProductDepartment : CallatorObject, ICallatorObject
	{
		/// <summary>
		/// Sets only the four non-nullable scalars and returns an object that is in no context,
		/// with ModifiedByID null and neither navigation set.
		/// </summary>
		public static ProductDepartment CreateProductDepartment(global::System.Guid id, global::System.DateTime modified, global::System.Guid productID, global::System.Guid departmentID)
		{
			ProductDepartment productDepartment = new ProductDepartment();
			productDepartment.ID = id;
			productDepartment.Modified = modified;
			productDepartment.ProductID = productID;
			productDepartment.DepartmentID = departmentID;
			return productDepartment;
		}

		#region ID
		/// <summary>
		/// Entity key; its setter reports a change only when the new value differs, so assigning
		/// the current key does nothing.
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
			// Unlike ID, this setter reports a change on every assignment, even when the same
			// timestamp is written again.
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
		/// The only nullable scalar; neither factory assigns it, so it stays null until set.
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
		/// Kept apart from the Product navigation below; nothing in this class copies one into the
		/// other.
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

		#region DepartmentID
		private global::System.Guid _DepartmentID;
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
		[DataMember()]
		public global::System.Guid DepartmentID
		{
			get
			{
				return _DepartmentID;
			}
			set
			{
				this.ReportPropertyChanging("DepartmentID");
				_DepartmentID = StructuralObject.SetValidValue(value, "DepartmentID");
				this.ReportPropertyChanged("DepartmentID");
			}
		}
		#endregion

		#region Navigation Properties
		/// <summary>
		/// Goes through the Product end of "Callator.ProductProductDepartments"; the getter gives
		/// null when no product is attached or loaded.
		/// </summary>
		[XmlIgnore()]
		[SoapIgnore()]
		[DataMember()]
		[EdmRelationshipNavigationProperty("Callator", "ProductProductDepartments", "Product")]
		public global::Evolution.API.Product Product
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.Product>("Callator.ProductProductDepartments", "Product").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.Product>("Callator.ProductProductDepartments", "Product").Value = value;
			}
		}
		/// <summary>
		/// Hands out the EntityReference itself, whose Value is what the Product property reads and
		/// writes.
		/// </summary>
		[DataMember()]
		[Browsable(false)]
		public EntityReference<global::Evolution.API.Product> ProductReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.Product>("Callator.ProductProductDepartments", "Product");
			}
			set
			{
				// A null assignment is ignored, leaving the current reference in place.
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Evolution.API.Product>("Callator.ProductProductDepartments", "Product", value);
				}
			}
		}
		/// <summary>
		/// Named Department but typed Category, bound to the Category end of
		/// "Callator.CategoryProductDepartment".
		/// </summary>
		[XmlIgnore()]
		[SoapIgnore()]
		[DataMember()]
		[EdmRelationshipNavigationProperty("Callator", "CategoryProductDepartment", "Category")]
		public global::Evolution.API.Category Department
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.Category>("Callator.CategoryProductDepartment", "Category").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.Category>("Callator.CategoryProductDepartment", "Category").Value = value;
			}
		}
		[DataMember()]
		[Browsable(false)]
		public EntityReference<global::Evolution.API.Category> DepartmentReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.Category>("Callator.CategoryProductDepartment", "Category");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Evolution.API.Category>("Callator.CategoryProductDepartment", "Category", value);
				}
			}
		}
		#endregion
		/// <summary>
		/// Steps run in order: a new key from Database.NewGuid, the Product navigation, then
		/// registration in that product's DataContext. A null Product throws NullReferenceException
		/// at the DataContext read, before anything is added.
		/// </summary>
		public static ProductDepartment CreateProductDepartment(Product Product)
		{
			ProductDepartment newObject = new ProductDepartment();
			// Set through the property, so the key change is reported.
			newObject.ID = Database.NewGuid();
			newObject.Product = Product;
			Product.DataContext.AddToProductDepartmentSet(newObject);
			// Cleared last, once the key, product and context registration are in place.
			newObject._Updating = false;
			return newObject;
		}
		/// <summary>
		/// Empty override: refreshing changes nothing on this entity.
		/// </summary>
		public override void Refresh()
		{
		}
		/// <summary>
		/// Always valid, so no rule here blocks a save.
		/// </summary>
		public override ValidationResults Saving()
		{
			return ValidationResults.Valid;
		}
		/// <summary>
		/// Always reports success, with no work after saving.
		/// </summary>
		public override UpdateResults Saved()
		{
			return UpdateResults.Successfull;
		}
	}
}
