#pragma warning disable 1591

namespace Evolution.API {
	using System;
	using System.ComponentModel;
	using System.Data.Objects;
	using System.Data.Objects.DataClasses;
	using System.Runtime.Serialization;
	using System.Xml.Serialization;
	
	
	/// <summary>
	/// There are no comments for Callator.AffiliateMatrixProduct in the schema.
	/// </summary>
	[Serializable()]
	[DataContractAttribute(IsReference=true)]
	[EdmEntityTypeAttribute(NamespaceName="Callator", Name="AffiliateMatrixProduct")]
	public class AffiliateMatrixProduct : CallatorObject, ICallatorObject
	{
		/// <summary>
		/// Nothing is reloaded; state comes only from the tracked properties.
		/// </summary>
		public override void Refresh() { }
		/// <summary>
		/// No post-save work exists, so a save that reaches this step always reports success.
		/// </summary>
		public override UpdateResults Saved()
		{
			return UpdateResults.Successfull;
		}
		
		/// <summary>
		/// Both checks always run, so every invalid field is reported in one pass.
		/// </summary>
		public override ValidationResults Saving()
		{
			// Only ever moves from Valid to Invalid.
			ValidationResults results = ValidationResults.Valid;
			
			// Make sure there is either a fee or a percentage.
			if (this.Fee.HasValue == false && this.Percentage.HasValue == false)
			{
				// A product row needs at least its own fee or percentage; it does not fall back to
				// the level's values during this check. Zero counts as present.
				results = ValidationResults.Invalid;
				// The message is repeated on both fields because filling in either one clears it.
				AddError("Fee", "Please enter either a fee or a percentage.");
				AddError("Percentage", "Please enter either a fee or a percentage.");
			}

			// Make sure the matrix has a product.
			if (this.ProductID == Guid.Empty)
			{
				results = ValidationResults.Invalid;
				AddError("ProductID", "Please select a product.");
			}
		
			return results;
		}

		/// <summary>
		/// Creates a product row under an existing level and adds it to that level's context, so
		/// both are saved together.
		/// </summary>
		public static AffiliateMatrixProduct CreateAffiliateMatrixProduct(AffiliateMatrix matrix)
		{
			AffiliateMatrixProduct amp = new AffiliateMatrixProduct();
			// The key is generated on the client so the row can be tracked before it is saved.
			amp.ID = Database.NewGuid();
			// Setting the navigation property links the row to the level, so the level's Products
			// collection includes it. The matrix must not be null, because its DataContext is read
			// on the next line.
			amp.Matrix = matrix;
			matrix.DataContext.AddToAffiliateMatrixProducts(amp);
			// Clearing the flag marks the end of setup; the assignments above count as initial
			// values.
			amp._Updating = false;
			return amp;
		}

		///<summary>
		/// Create a new AffiliateMatrixProduct object.
		///<param name="id">Initial value of the ID property.</param>
		///<param name="modified">Initial value of the Modified property.</param>
		///<param name="matrixID">Initial value of the MatrixID property.</param>
		///<param name="productID">Initial value of the ProductID property.</param>
		///</summary>
		public static AffiliateMatrixProduct CreateAffiliateMatrixProduct(global::System.Guid id, global::System.DateTime modified, global::System.Guid matrixID, global::System.Guid productID)
		{
			// This overload only sets the key and foreign-key values; it neither attaches the
			// entity to a context nor sets a Matrix object.
			AffiliateMatrixProduct affiliateMatrixProduct = new AffiliateMatrixProduct();
			affiliateMatrixProduct.ID = id;
			affiliateMatrixProduct.Modified = modified;
			affiliateMatrixProduct.MatrixID = matrixID;
			affiliateMatrixProduct.ProductID = productID;
			return affiliateMatrixProduct;
		}
		#region Primitive Properties
		
		///<summary>
		/// There are no comments for Property ID in the schema.
		///</summary>
		[DataMemberAttribute()]
		[EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
		public global::System.Guid ID
		{
			get
			{
				return _ID;
			}
			set
			{
				// The key is only reported as changing when it really differs, so assigning the
				// current ID again does nothing.
				if (_ID != value)
				{
					ReportPropertyChanging("ID");
					_ID = StructuralObject.SetValidValue(value, "ID");
					ReportPropertyChanged("ID");
				}
			}
		}
		private global::System.Guid _ID;
		
		///<summary>
		/// There are no comments for Property Modified in the schema.
		///</summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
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
		
		///<summary>
		/// There are no comments for Property ModifiedByID in the schema.
		///</summary>
		[DataMemberAttribute()]
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		public global::System.Nullable<global::System.Guid> ModifiedByID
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
		private global::System.Nullable<global::System.Guid> _ModifiedByID;
		
		///<summary>
		/// There are no comments for Property MatrixID in the schema.
		///</summary>
		[DataMemberAttribute()]
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		public global::System.Guid MatrixID
		{
			get
			{
				return _MatrixID;
			}
			set
			{
				ReportPropertyChanging("MatrixID");
				_MatrixID = StructuralObject.SetValidValue(value, "MatrixID");
				ReportPropertyChanged("MatrixID");
			}
		}
		private global::System.Guid _MatrixID;
		
		///<summary>
		/// There are no comments for Property ProductID in the schema.
		///</summary>
		[DataMemberAttribute()]
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		public global::System.Guid ProductID
		{
			get
			{
				return _ProductID;
			}
			set
			{
				ReportPropertyChanging("ProductID");
				_ProductID = StructuralObject.SetValidValue(value, "ProductID");
				ReportPropertyChanged("ProductID");
			}
		}
		private global::System.Guid _ProductID;
		
		///<summary>
		/// There are no comments for Property Fee in the schema.
		///</summary>
		[DataMemberAttribute()]
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		public global::System.Nullable<global::System.Decimal> Fee
		{
			get
			{
				return _Fee;
			}
			set
			{
				ReportPropertyChanging("Fee");
				_Fee = StructuralObject.SetValidValue(value, "Fee");
				ReportPropertyChanged("Fee");
			}
		}
		private global::System.Nullable<global::System.Decimal> _Fee;
		
		///<summary>
		/// There are no comments for Property Percentage in the schema.
		///</summary>
		[DataMemberAttribute()]
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		public global::System.Nullable<global::System.Double> Percentage
		{
			get
			{
				return _Percentage;
			}
			set
			{
				ReportPropertyChanging("Percentage");
				_Percentage = StructuralObject.SetValidValue(value, "Percentage");
				ReportPropertyChanged("Percentage");
			}
		}
		private global::System.Nullable<global::System.Double> _Percentage;
		#endregion
		#region Navigation Properties
		
		///<summary>
		/// No Metadata Documentation available.
		///</summary>
		[XmlIgnoreAttribute()]
		[SoapIgnoreAttribute()]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("Callator", "FK_AffiliateMatrixProducts_AffiliateMatrix", "AffiliateMatrix")]
		public AffiliateMatrix Matrix
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<AffiliateMatrix>("Callator.FK_AffiliateMatrixProducts_AffiliateMatrix", "AffiliateMatrix").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<AffiliateMatrix>("Callator.FK_AffiliateMatrixProducts_AffiliateMatrix", "AffiliateMatrix").Value = value;
			}
		}
		
		///<summary>
		/// No Metadata Documentation available.
		///</summary>
		[BrowsableAttribute(false)]
		[DataMemberAttribute()]
		public EntityReference<AffiliateMatrix> MatrixReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<AffiliateMatrix>("Callator.FK_AffiliateMatrixProducts_AffiliateMatrix", "AffiliateMatrix");
			}
			set
			{
				// A null assignment is ignored, so an existing reference object is kept.
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<AffiliateMatrix>("Callator.FK_AffiliateMatrixProducts_AffiliateMatrix", "AffiliateMatrix", value);
				}
			}
		}
		
		///<summary>
		/// No Metadata Documentation available.
		///</summary>
		[XmlIgnoreAttribute()]
		[SoapIgnoreAttribute()]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("Callator", "FK_AffiliateMatrixProducts_Products", "Product")]
		public Product Product
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("Callator.FK_AffiliateMatrixProducts_Products", "Product").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("Callator.FK_AffiliateMatrixProducts_Products", "Product").Value = value;
			}
		}
		
		///<summary>
		/// No Metadata Documentation available.
		///</summary>
		[BrowsableAttribute(false)]
		[DataMemberAttribute()]
		public EntityReference<Product> ProductReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("Callator.FK_AffiliateMatrixProducts_Products", "Product");
			}
			set
			{
				// A null assignment is ignored, so the reference object for Product always remains
				// available.
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Product>("Callator.FK_AffiliateMatrixProducts_Products", "Product", value);
				}
			}
		}
		#endregion
	}
}
#pragma warning restore 1591
