/*
 * Defines the link entity that ties a press release to a product. It holds a key, audit fields and
 * the two foreign-key GUIDs, plus references to the PressRelease and the Product reached through
 * the RelationshipManager. A detached factory takes all values directly. A second factory creates
 * an entry for a given release, assigns it a new key from Database.NewGuid, links the release, and
 * adds the entry to that release's data context. The scalar setters report changes around each
 * SetValidValue store. The CallatorObject overrides do nothing beyond returning validity and
 * success.
 */
namespace Evolution.API
{
	using System;
	using System.ComponentModel;
	using System.Runtime.Serialization;
	using System.Data.Objects;
	using System.Data.Objects.DataClasses;
	using System.Xml.Serialization;

	/// <summary>
	/// No Metadata Documentation available.
	/// </summary>
	[DataContract(IsReference=true)]
	[Serializable()]
	[EdmEntityTypeAttribute(NamespaceName="Callator", Name="PressReleaseRelatedProducts")]
	public class PressReleaseRelatedProducts : CallatorObject, ICallatorObject
	{
		#region Factory Method
	
		/// <summary>
		/// Create a new PressReleaseRelatedProducts object.
		/// </summary>
		/// <param name="id">Initial value of the ID property.</param>
		/// <param name="modified">Initial value of the Modified property.</param>
		/// <param name="pressReleaseID">Initial value of the PressReleaseID property.</param>
		/// <param name="productID">Initial value of the ProductID property.</param>
		public static PressReleaseRelatedProducts CreatePressReleaseRelatedProducts(global::System.Guid id, global::System.DateTime modified, global::System.Guid pressReleaseID, global::System.Guid productID)
		{
			// This factory fills the two foreign-key GUIDs directly. It links no navigation
			// property and does not add the object to a data context, unlike the overload further
			// down.
			PressReleaseRelatedProducts pressReleaseRelatedProducts = new PressReleaseRelatedProducts();
			pressReleaseRelatedProducts.ID = id;
			pressReleaseRelatedProducts.Modified = modified;
			pressReleaseRelatedProducts.PressReleaseID = pressReleaseID;
			pressReleaseRelatedProducts.ProductID = productID;
			return pressReleaseRelatedProducts;
		}

		#endregion
		#region Primitive Properties
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
		[DataMember()]
		public global::System.Guid ID
		{
			get
			{
				return _ID;
			}
			set
			{
				// Assigning the same ID again does nothing. Only a different key triggers the
				// changing and changed notifications.
				if (_ID != value)
				{
					ReportPropertyChanging("ID");
					_ID = StructuralObject.SetValidValue(value, "ID");
					ReportPropertyChanged("ID");
				}
			}
		}
		private global::System.Guid _ID;
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMember()]
		public global::System.DateTime Modified
		{
			get
			{
				return _Modified;
			}
			set
			{
				ReportPropertyChanging("Modified");
				_Modified = StructuralObject.SetValidValue(value, "Modified");
				ReportPropertyChanged("Modified");
			}
		}
		private global::System.DateTime _Modified;
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public Nullable<global::System.Guid> ModifiedByID
		{
			get
			{
				return _ModifiedByID;
			}
			set
			{
				ReportPropertyChanging("ModifiedByID");
				_ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
				ReportPropertyChanged("ModifiedByID");
			}
		}
		private Nullable<global::System.Guid> _ModifiedByID;
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMember()]
		public global::System.Guid PressReleaseID
		{
			get
			{
				return _PressReleaseID;
			}
			set
			{
				ReportPropertyChanging("PressReleaseID");
				_PressReleaseID = StructuralObject.SetValidValue(value, "PressReleaseID");
				ReportPropertyChanged("PressReleaseID");
			}
		}
		private global::System.Guid _PressReleaseID;
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMember()]
		public global::System.Guid ProductID
		{
			get
			{
				return _ProductID;
			}
			set
			{
				ReportPropertyChanging("ProductID");
				// ProductID is a Guid, so it cannot be null. SetValidValue stores it unchanged
				// between the two notifications.
				_ProductID = StructuralObject.SetValidValue(value, "ProductID");
				ReportPropertyChanged("ProductID");
			}
		}
		private global::System.Guid _ProductID;

		#endregion

		#region Navigation Properties
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[SoapIgnore]
		[XmlIgnore]
		[DataMember()]
		[EdmRelationshipNavigationPropertyAttribute("Callator", "FK_PressReleaseRelatedProducts_PressReleases", "PressReleases")]
		public PressRelease PressRelease
		{
			get
			{
				// The association FK_PressReleaseRelatedProducts_PressReleases with role
				// "PressReleases" must match the strings in PressReleaseReference below, or the
				// two members would address different links.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PressRelease>("Callator.FK_PressReleaseRelatedProducts_PressReleases", "PressReleases").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PressRelease>("Callator.FK_PressReleaseRelatedProducts_PressReleases", "PressReleases").Value = value;
			}
		}
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMember()]
		[BrowsableAttribute(false)]
		public global::System.Data.Objects.DataClasses.EntityReference<PressRelease> PressReleaseReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PressRelease>("Callator.FK_PressReleaseRelatedProducts_PressReleases", "PressReleases");
			}
			set
			{
				// A null assignment to the reference is ignored. Setting PressRelease to null is
				// the way to detach the release.
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<PressRelease>("Callator.FK_PressReleaseRelatedProducts_PressReleases", "PressReleases", value);
				}
			}
		}
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		[DataMember()]
		[EdmRelationshipNavigationPropertyAttribute("Callator", "FK_PressReleaseRelatedProducts_Products", "Product")]
		public Product Product
		{
			get
			{
				// The product end uses its own association and the role "Product". It returns null
				// when no product is related.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("Callator.FK_PressReleaseRelatedProducts_Products", "Product").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("Callator.FK_PressReleaseRelatedProducts_Products", "Product").Value = value;
			}
		}
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMember()]
		[BrowsableAttribute(false)]
		public global::System.Data.Objects.DataClasses.EntityReference<Product> ProductReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("Callator.FK_PressReleaseRelatedProducts_Products", "Product");
			}
			set
			{
				// As with the release reference, assigning null here leaves the existing product
				// link untouched.
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Product>("Callator.FK_PressReleaseRelatedProducts_Products", "Product", value);
				}
			}
		}

		#endregion

		#region CallatorObject Members

		/// <summary>
		/// The stubs perform no refresh and always report the save as valid and successful, so no
		/// rule is checked for a missing product at save time.
		/// </summary>
		public override void Refresh()
		{
		}

		public override UpdateResults Saved()
		{
			return UpdateResults.Successfull;
		}

		public override ValidationResults Saving()
		{
			return ValidationResults.Valid;
		}

		/// <summary>
		/// Creates a new related product entry for the given press release and adds it to its data context.
		/// </summary>
		public static PressReleaseRelatedProducts CreatePressReleaseRelatedProducts(PressRelease release)
		{
			// Works like PressReleaseRelated.CreatePressReleaseRelated: new key first, then the
			// release link, then the add to the context. ProductID, Product and Modified are left
			// for the caller.
			PressReleaseRelatedProducts relatedProduct = new PressReleaseRelatedProducts();
			relatedProduct.ID = Database.NewGuid();
			// If release is null, this assignment succeeds, but reading release.DataContext on the
			// next line throws NullReferenceException before the entry is added.
			relatedProduct.PressRelease = release;
			release.DataContext.AddToPressReleaseRelatedProducts(relatedProduct);
			// _Updating is set to false only once the entry is in the release's context, and only
			// when no exception occurred on the lines before.
			relatedProduct._Updating = false;
			return relatedProduct;
		}

		#endregion

	}
}
