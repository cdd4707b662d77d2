/*
 * Defines the Entity Framework entity for a supplier discount row: a Cost with a FromUnits and
 * ToUnits pair, a required ProductSupplierID, a Modified stamp and an optional ModifiedByID.
 * CreateProductSupplierDiscount builds an instance by passing each value through the public
 * setters, so each assignment sits between ReportPropertyChanging and ReportPropertyChanged and
 * change tracking sees it. The owning ProductSupplier is reached through the relationship manager
 * under the association ProductSupplierProductSupplierDiscountSchedule, either as the related
 * entity or as its EntityReference. The save-cycle overrides Refresh, Saving and Saved add no
 * logic of their own.
 */
namespace Evolution.API
{
	#region ProductSupplierDiscount

	/// <summary>
	/// DataContract with IsReference = true makes the data contract serializer keep object
	/// identity, so a discount and its ProductSupplier can point at each other without being
	/// written twice; EdmEntityType maps the class to the Callator model entity of the same name.
	/// </summary>
	[global::System.Serializable()]
	[global::System.Data.Objects.DataClasses.EdmEntityType(NamespaceName = "Callator", Name = "ProductSupplierDiscount")]
	[global::System.Runtime.Serialization.DataContract(IsReference = true)]
	public class ProductSupplierDiscount : CallatorObject, ICallatorObject
	{
        /// <summary>
        /// Create a new ProductSupplierDiscount object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="cost">Initial value of the Cost property.</param>
        /// <param name="fromUnits">Initial value of the FromUnits property.</param>
        /// <param name="productSupplierID">Initial value of the ProductSupplierID property.</param>
        /// <param name="toUnits">Initial value of the ToUnits property.</param>
        public static ProductSupplierDiscount CreateProductSupplierDiscount(System.Guid id, System.DateTime modified, decimal cost, int fromUnits, System.Guid productSupplierID, int toUnits)
        {
            // Every value goes through a setter rather than a backing field, so each one raises
            // change notifications; ModifiedByID is left null. Because _ID starts as Guid.Empty,
            // passing Guid.Empty for id takes the ID setter's equality branch and raises nothing
            // for the key, while the other five arguments still raise events.
            ProductSupplierDiscount productSupplierDiscount = new ProductSupplierDiscount();
            productSupplierDiscount.ID = id;
            productSupplierDiscount.Modified = modified;
            productSupplierDiscount.Cost = cost;
            productSupplierDiscount.FromUnits = fromUnits;
            productSupplierDiscount.ProductSupplierID = productSupplierID;
            productSupplierDiscount.ToUnits = toUnits;
            return productSupplierDiscount;
        }

        #region Primitive Properties

        [global::System.Runtime.Serialization.DataMember()]
        [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        public global::System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Only the key setter compares first: assigning the current ID is a no-op with no
                // events, whereas the setters below report a change on every assignment, even when
                // the new value equals the old one.
                if (_ID != value)
                {
                    this.ReportPropertyChanging("ID");
                    // For a value type SetValidValue returns the value unchanged, so the field
                    // receives exactly what was passed.
                    _ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ID");
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Guid _ID;

        [global::System.Runtime.Serialization.DataMember()]
        [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        public global::System.DateTime Modified
        {
            get
            {
                return _Modified;
            }
            set
            {
                this.ReportPropertyChanging("Modified");
                _Modified = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Modified");
                this.ReportPropertyChanged("Modified");
            }
        }
        private global::System.DateTime _Modified;

        [global::System.Runtime.Serialization.DataMember()]
        [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public global::System.Nullable<global::System.Guid> ModifiedByID
        {
            get
            {
                return _ModifiedByID;
            }
            set
            {
                this.ReportPropertyChanging("ModifiedByID");
                _ModifiedByID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ModifiedByID");
                this.ReportPropertyChanged("ModifiedByID");
            }
        }
        private global::System.Nullable<global::System.Guid> _ModifiedByID;

        [global::System.Runtime.Serialization.DataMember()]
        [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        public decimal Cost
        {
            get
            {
                return _Cost;
            }
            set
            {
                this.ReportPropertyChanging("Cost");
                _Cost = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Cost");
                this.ReportPropertyChanged("Cost");
            }
        }
        private decimal _Cost;

        [global::System.Runtime.Serialization.DataMember()]
        [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        public int FromUnits
        {
            get
            {
                return _FromUnits;
            }
            set
            {
                this.ReportPropertyChanging("FromUnits");
                _FromUnits = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "FromUnits");
                this.ReportPropertyChanged("FromUnits");
            }
        }
        private int _FromUnits;

        [global::System.Runtime.Serialization.DataMember()]
        [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        public global::System.Guid ProductSupplierID
        {
            get
            {
                return _ProductSupplierID;
            }
            set
            {
                this.ReportPropertyChanging("ProductSupplierID");
                _ProductSupplierID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ProductSupplierID");
                this.ReportPropertyChanged("ProductSupplierID");
            }
        }
        private global::System.Guid _ProductSupplierID;

        [global::System.Runtime.Serialization.DataMember()]
        [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        public int ToUnits
        {
            get
            {
                return _ToUnits;
            }
            set
            {
                this.ReportPropertyChanging("ToUnits");
                _ToUnits = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ToUnits");
                this.ReportPropertyChanged("ToUnits");
            }
        }
        private int _ToUnits;

        #endregion
        #region Navigation Properties

        [global::System.Runtime.Serialization.DataMember()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<ProductSupplier> ProductSupplierReference
        {
			get
			{
				// The association name and the ProductSupplier role must match the
				// EdmRelationshipNavigationProperty on the ProductSupplier property below, since
				// both read the same end through the relationship manager.
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProductSupplier>("Callator.ProductSupplierProductSupplierDiscountSchedule", "ProductSupplier");
			}
			set
			{
                // A null assignment is ignored and the existing reference stays in place, so a
                // serialized payload with no reference cannot clear it through this setter.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ProductSupplier>("Callator.ProductSupplierProductSupplierDiscountSchedule", "ProductSupplier", value);
				}
			}
        }
        [global::System.Runtime.Serialization.DataMember(), global::System.Xml.Serialization.XmlIgnoreAttribute(), global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationProperty("Callator", "ProductSupplierProductSupplierDiscountSchedule", "ProductSupplier")]
        public ProductSupplier ProductSupplier
        {
            get
            {
                // Returns the entity held by the reference for the ProductSupplier role, or null
                // when none is related.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProductSupplier>("Callator.ProductSupplierProductSupplierDiscountSchedule", "ProductSupplier").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProductSupplier>("Callator.ProductSupplierProductSupplierDiscountSchedule", "ProductSupplier").Value = value;
            }
        }

        #endregion

		/// <summary>
		/// Empty, so refreshing a discount performs no work in this class.
		/// </summary>
		public override void Refresh()
		{
		}

		public override UpdateResults Saved()
		{
			// Reports success after every save, whatever the stored values are.
			return UpdateResults.Successfull;
		}

		public override ValidationResults Saving()
		{
			// Treats every discount as valid before a save; no field, including FromUnits, ToUnits
			// or Cost, is checked here.
			return ValidationResults.Valid;
		}
	}


	#endregion
}
