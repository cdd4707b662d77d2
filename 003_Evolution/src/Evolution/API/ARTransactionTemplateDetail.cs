/*
 * Represents one line of an accounts-receivable transaction template as an Entity Framework
 * entity. Scalar properties report each edit to the change tracker, and navigation properties
 * resolve the template, product, unit of measure, packaging and a parent/child link between lines
 * through the relationship manager. Assigning ProductID sets the line's defaults: it picks the
 * unit, copies drop-ship, clears PriceModified, asks the template to re-cost, rebuilds kit
 * children and refreshes the template. The Display members convert the stored cost, discount and
 * units by the template's exchange rate and the unit's QuantityOfDefault for IARObjectDetail
 * callers. Three factories build a line attached to a template, a child line attached under a
 * parent line, or an unattached line from raw keys.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Objects;
using Evolution.API.Accounting;
using System.Data.Objects.DataClasses;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Runtime.Serialization;
using Caltanex;

namespace Evolution.API
{
	/// <summary>
	/// DataContract with IsReference=true keeps object identity during data-contract serialization,
	/// so the template, parent and child references between lines can form cycles without being
	/// duplicated.
	/// </summary>
	[Serializable()]
	[System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName = "Callator", Name = "ARTransactionTemplateDetail")]
	[System.Runtime.Serialization.DataContractAttribute(IsReference = true)]
	public class ARTransactionTemplateDetail : CallatorObject, IARObjectDetail, IEntityWithRelationships, ICallatorObject
	{
		/// <summary>
		/// Every mapped setter below writes its field through StructuralObject.SetValidValue
		/// between ReportPropertyChanging and ReportPropertyChanged, so the change tracker sees the
		/// edit. The factories write _CustomerModelNo and _Note directly, which skips those
		/// notifications.
		/// </summary>
		private System.Guid _ID;
    private System.DateTime _Modified;
    private System.Nullable<System.Guid> _ModifiedByID;
    private System.Guid _MemberARTransactionTemplateID;
    private System.Guid _ProductID;
    private System.Nullable<System.Guid> _ProductUOMID;
    private System.Nullable<System.Guid> _WarehouseID;
    private double _Units;
    private System.Nullable<decimal> _Cost;
    private System.Nullable<decimal> _Discount;
    private string _CustomerModelNo;
    private string _Note;
    private System.Nullable<bool> _DropShip;
    private System.Nullable<System.Guid> _ParentDetailID;
    /// <summary>
    /// Tax1 and Tax2 start null and are not mapped scalar properties, so they only live on the
    /// object in memory.
    /// </summary>
    private System.Nullable<decimal> _Tax1 = default(System.Nullable<decimal>);
    private System.Nullable<decimal> _Tax2 = default(System.Nullable<decimal>);
    private System.Nullable<System.Guid> _PackageID;
    #region Primitive Properties
    
    /// <summary>
    /// The key setter is the only one that compares values first: assigning the same ID raises no
    /// change notification.
    /// </summary>
    [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
    [DataMemberAttribute()]
    public System.Guid ID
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
    
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
    [DataMemberAttribute()]
    public System.DateTime Modified
    {
      get
      {
        return _Modified;
      }
      // Unlike ID, this setter and the ones that follow report a change on every assignment, even
      // when the value is unchanged.
      set
      {
        this.ReportPropertyChanging("Modified");
        _Modified = StructuralObject.SetValidValue(value, "Modified");
        this.ReportPropertyChanged("Modified");
      }
    }
    
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public System.Nullable<System.Guid> ModifiedByID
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
    
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
    [DataMemberAttribute()]
    public System.Guid MemberARTransactionTemplateID
    {
      get
      {
        return _MemberARTransactionTemplateID;
      }
      set
      {
        this.ReportPropertyChanging("MemberARTransactionTemplateID");
        _MemberARTransactionTemplateID = StructuralObject.SetValidValue(value, "MemberARTransactionTemplateID");
        this.ReportPropertyChanged("MemberARTransactionTemplateID");
      }
    }
    
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
    [DataMemberAttribute()]
    public System.Guid ProductID
    {
      get
      {
        return _ProductID;
      }
      // OnProductIDChanged runs after the new id is stored and reported. It runs on every
      // assignment, including the same id, so re-setting a product repeats all the defaulting.
      set
      {
        this.ReportPropertyChanging("ProductID");
        _ProductID = StructuralObject.SetValidValue(value, "ProductID");
        this.ReportPropertyChanged("ProductID");
        OnProductIDChanged();
      }
    }
    
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public System.Nullable<System.Guid> ProductUOMID
    {
      get
      {
        return _ProductUOMID;
      }
      set
      {
        this.ReportPropertyChanging("ProductUOMID");
        _ProductUOMID = StructuralObject.SetValidValue(value, "ProductUOMID");
        this.ReportPropertyChanged("ProductUOMID");
      }
    }
    
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public System.Nullable<System.Guid> WarehouseID
    {
      get
      {
        return _WarehouseID;
      }
      set
      {
        this.ReportPropertyChanging("WarehouseID");
        _WarehouseID = StructuralObject.SetValidValue(value, "WarehouseID");
        this.ReportPropertyChanged("WarehouseID");
      }
    }
    
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
    [DataMemberAttribute()]
    public double Units
    {
      get
      {
        return _Units;
      }
      // Nothing here rescales ChildDetails. Kit children get Units recomputed only when UpdateKit
      // runs from a product change.
      set
      {
        this.ReportPropertyChanging("Units");
        _Units = StructuralObject.SetValidValue(value, "Units");
        this.ReportPropertyChanged("Units");
      }
    }
    
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public System.Nullable<decimal> Cost
    {
      get
      {
        return _Cost;
      }
      // Cost is the raw value that DisplayCost divides by the template's ExchangeRate and
      // multiplies by the unit's QuantityOfDefault.
      set
      {
        this.ReportPropertyChanging("Cost");
        _Cost = StructuralObject.SetValidValue(value, "Cost");
        this.ReportPropertyChanged("Cost");
        // ARTools.UpdateCosts prices a line under _Updating; any other cost is the template's own.
        if (!_Updating) _PriceModified = true;
      }
    }
    
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public System.Nullable<decimal> Discount
    {
      get
      {
        return _Discount;
      }
      set
      {
        this.ReportPropertyChanging("Discount");
        _Discount = StructuralObject.SetValidValue(value, "Discount");
        this.ReportPropertyChanged("Discount");
      }
    }
    
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public string CustomerModelNo
    {
      get
      {
        return _CustomerModelNo;
      }
      set
      {
        this.ReportPropertyChanging("CustomerModelNo");
        // The true argument allows null, because the column is nullable. Both factories start this
        // field and _Note at string.Empty instead.
        _CustomerModelNo = StructuralObject.SetValidValue(value, true, "CustomerModelNo");
        this.ReportPropertyChanged("CustomerModelNo");
      }
    }
    
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public string Note
    {
      get
      {
        return _Note;
      }
      set
      {
        this.ReportPropertyChanging("Note");
        _Note = StructuralObject.SetValidValue(value, true, "Note");
        this.ReportPropertyChanged("Note");
      }
    }
    
    /// <summary>
    /// OnProductIDChanged overwrites this with the product's DropShip whenever a product is
    /// present.
    /// </summary>
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public Nullable<bool> DropShip
    {
      get
      {
        return _DropShip;
      }
      set
      {
        this.ReportPropertyChanging("DropShip");
        _DropShip = StructuralObject.SetValidValue(value, "DropShip");
        this.ReportPropertyChanged("DropShip");
      }
    }
    
    /// <summary>
    /// The child factory links a line by setting the ParentDetail navigation rather than assigning
    /// this id.
    /// </summary>
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public Nullable<Guid> ParentDetailID
    {
      get
      {
        return _ParentDetailID;
      }
      set
      {
        this.ReportPropertyChanging("ParentDetailID");
        _ParentDetailID = StructuralObject.SetValidValue(value, "ParentDetailID");
        this.ReportPropertyChanged("ParentDetailID");
      }
    }
    
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public Nullable<Guid> PackageID
    {
      get
      {
        return _PackageID;
      }
      set
      {
        this.ReportPropertyChanging("PackageID");
        _PackageID = StructuralObject.SetValidValue(value, "PackageID");
        this.ReportPropertyChanged("PackageID");
      }
    }
    #endregion

    #region Navigation Properties
    
    /// <summary>
    /// Each get looks the reference up again by relationship and role name. Value is null when
    /// nothing is related or loaded.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [DataMemberAttribute()]
  [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_MemberARTransactionTemplateDetails_MemberARTransactionTemplates", "MemberARTransactionTemplate")]
  [System.Xml.Serialization.SoapIgnore()]
  public ARTransactionTemplate ARTransactionTemplate
  {
    get
    {
      return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ARTransactionTemplate>("Callator.FK_MemberARTransactionTemplateDetails_MemberARTransactionTemplates", "MemberARTransactionTemplate").Value;
    }
    set
    {
      ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ARTransactionTemplate>("Callator.FK_MemberARTransactionTemplateDetails_MemberARTransactionTemplates", "MemberARTransactionTemplate").Value = value;
    }
  }
    
    /// <summary>
    /// A null assignment is ignored. A non-null reference replaces the tracked one through
    /// InitializeRelatedReference.
    /// </summary>
    [BrowsableAttribute(false)]
    [DataMemberAttribute()]
    public EntityReference<ARTransactionTemplate> ARTransactionTemplateReference
    {
      get
      {
        return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ARTransactionTemplate>("Callator.FK_MemberARTransactionTemplateDetails_MemberARTransactionTemplates", "MemberARTransactionTemplate");
      }
      set
      {
        if ((value != null))
        {
          ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ARTransactionTemplate>("Callator.FK_MemberARTransactionTemplateDetails_MemberARTransactionTemplates", "MemberARTransactionTemplate", value);
        }
      }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [DataMemberAttribute()]
  [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_MemberARTransactionTemplateDetails_Products", "Product")]
  [System.Xml.Serialization.SoapIgnore()]
  public Product Product
  {
    get
    {
      return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("Callator.FK_MemberARTransactionTemplateDetails_Products", "Product").Value;
    }
    set
    {
      ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("Callator.FK_MemberARTransactionTemplateDetails_Products", "Product").Value = value;
    }
  }
    
    [BrowsableAttribute(false)]
    [DataMemberAttribute()]
    public EntityReference<Product> ProductReference
    {
      get
      {
        return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("Callator.FK_MemberARTransactionTemplateDetails_Products", "Product");
      }
      set
      {
        if ((value != null))
        {
          ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Product>("Callator.FK_MemberARTransactionTemplateDetails_Products", "Product", value);
        }
      }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [DataMemberAttribute()]
  [EdmRelationshipNavigationPropertyAttribute("Callator", "ProductUnitOfMeasureARTransactionTemplateDetail", "ProductUnitOfMeasure")]
  [System.Xml.Serialization.SoapIgnore()]
  public ProductUnitOfMeasure UnitOfMeasure
  {
    get
    {
      return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProductUnitOfMeasure>("Callator.ProductUnitOfMeasureARTransactionTemplateDetail", "ProductUnitOfMeasure").Value;
    }
    set
    {
      ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProductUnitOfMeasure>("Callator.ProductUnitOfMeasureARTransactionTemplateDetail", "ProductUnitOfMeasure").Value = value;
    }
  }
    
    [BrowsableAttribute(false)]
    [DataMemberAttribute()]
    public EntityReference<ProductUnitOfMeasure> UnitOfMeasureReference
    {
      get
      {
        return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProductUnitOfMeasure>("Callator.ProductUnitOfMeasureARTransactionTemplateDetail", "ProductUnitOfMeasure");
      }
      set
      {
        if ((value != null))
        {
          ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ProductUnitOfMeasure>("Callator.ProductUnitOfMeasureARTransactionTemplateDetail", "ProductUnitOfMeasure", value);
        }
      }
    }
    
    /// <summary>
    /// ChildDetails and ParentDetail are the two roles of one self relationship: a line's
    /// ChildDetails are the lines whose ParentDetail is that line. UpdateKit keeps the set in step
    /// with the product's assembly.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [DataMemberAttribute()]
    [System.Xml.Serialization.SoapIgnore()]
  [EdmRelationshipNavigationPropertyAttribute("Callator", "ARTransactionTemplateDetailARTransactionTemplateDetail", "ARTransactionTemplateDetail1")]
  public EntityCollection<ARTransactionTemplateDetail> ChildDetails
  {
    get
    {
      return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ARTransactionTemplateDetail>("Callator.ARTransactionTemplateDetailARTransactionTemplateDetail", "ARTransactionTemplateDetail1");
    }
    set
    {
      if ((value != null))
      {
        ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ARTransactionTemplateDetail>("Callator.ARTransactionTemplateDetailARTransactionTemplateDetail", "ARTransactionTemplateDetail1", value);
      }
    }
  }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [DataMemberAttribute()]
  [EdmRelationshipNavigationPropertyAttribute("Callator", "ARTransactionTemplateDetailARTransactionTemplateDetail", "ARTransactionTemplateDetail")]
  [System.Xml.Serialization.SoapIgnore()]
  public ARTransactionTemplateDetail ParentDetail
  {
    get
    {
      return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ARTransactionTemplateDetail>("Callator.ARTransactionTemplateDetailARTransactionTemplateDetail", "ARTransactionTemplateDetail").Value;
    }
    set
    {
      ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ARTransactionTemplateDetail>("Callator.ARTransactionTemplateDetailARTransactionTemplateDetail", "ARTransactionTemplateDetail").Value = value;
    }
  }
    
    [BrowsableAttribute(false)]
    [DataMemberAttribute()]
    public EntityReference<ARTransactionTemplateDetail> ParentDetailReference
    {
      get
      {
        return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ARTransactionTemplateDetail>("Callator.ARTransactionTemplateDetailARTransactionTemplateDetail", "ARTransactionTemplateDetail");
      }
      set
      {
        if ((value != null))
        {
          ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ARTransactionTemplateDetail>("Callator.ARTransactionTemplateDetailARTransactionTemplateDetail", "ARTransactionTemplateDetail", value);
        }
      }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [DataMemberAttribute()]
  [EdmRelationshipNavigationPropertyAttribute("Callator", "ProductPackagingARTransactionTemplateDetail", "ProductPackaging")]
  [System.Xml.Serialization.SoapIgnore()]
  public ProductPackaging Package
  {
    get
    {
      return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProductPackaging>("Callator.ProductPackagingARTransactionTemplateDetail", "ProductPackaging").Value;
    }
    set
    {
      ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProductPackaging>("Callator.ProductPackagingARTransactionTemplateDetail", "ProductPackaging").Value = value;
    }
  }
    
    [BrowsableAttribute(false)]
    [DataMemberAttribute()]
    public EntityReference<ProductPackaging> PackageReference
    {
      get
      {
        return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProductPackaging>("Callator.ProductPackagingARTransactionTemplateDetail", "ProductPackaging");
      }
      set
      {
        if ((value != null))
        {
          ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ProductPackaging>("Callator.ProductPackagingARTransactionTemplateDetail", "ProductPackaging", value);
        }
      }
    }
    #endregion
    private void OnProductIDChanged()
    {
        // While _Updating is set, the whole routine is skipped. A ProductID assigned in that state
        // leaves the unit, drop-ship, price flag and children as they were.
        if (_Updating)
            return;

        try
        {
            // The flag is raised only around the unit assignment, and the finally block drops it
            // so an exception cannot leave the line suppressing later product changes. It also
            // keeps the Cost setter from raising PriceModified during this window.
            _Updating = true;

            // A product with a default selling unit gets that unit. With no product, or no
            // default, the unit is cleared, and DisplayUnits then equals Units.
            if (this.Product != null && this.Product.DefaultSellingProductUOMID.HasValue)
                this.ProductUOMID = this.Product.DefaultSellingProductUOMID;
            else
                this.ProductUOMID = null;
        }
        finally
        {
            _Updating = false;
        }

        if (this.Product != null)
            this.DropShip = this.Product.DropShip;

        // This is cleared before UpdateCosts so that a price set by hand for the old product does
        // not stay on the new one.
        this.PriceModified = false;

        // Re-costing happens before UpdateKit, and Refresh happens last. Each new kit child sets
        // its own ProductID, which runs this routine on that child, so UpdateCosts and Refresh
        // also run once per added child.
        if (this.ARTransactionTemplate != null)
            this.ARTransactionTemplate.UpdateCosts();

        UpdateKit();

        if (this.ARTransactionTemplate != null)
            this.ARTransactionTemplate.Refresh();
    }

    /// <summary>
    /// Keeps ChildDetails matched to the assembly items of a Kit or BillOfMaterials product. Other
    /// product types, or a null Product, have their children removed.
    /// </summary>
    private void UpdateKit()
    {
        // Any product that is not a Kit or BillOfMaterials loses every child line. ToList
        // snapshots the collection first, so the deletes do not run against the collection being
        // enumerated.
        if (this.Product == null || (this.Product.Type != ProductTypes.Kit && this.Product.Type != ProductTypes.BillOfMaterials))
        {
            foreach (var child in ChildDetails.ToList())
                this.DataContext.DeleteObject(child);
            return;
        }

        try
        {
            // BeginEdit is paired with EndEdit in the finally block, so the bracket closes even if
            // a query or delete throws. Both calls are skipped when the line has no template.
            if (this.ARTransactionTemplate != null)
                this.ARTransactionTemplate.BeginEdit();

            // The query selects assembly rows whose Product is this line's product;
            // AssemblyProduct is the component. The query is deferred, so each Count, First and
            // the foreach below evaluate it again.
            var kit = from pa in DataContext.ProductAssemblyItems
                      where pa.AssemblyProduct != null && pa.Product.ID == this.Product.ID
                      select pa;

            // The backward walk over a snapshot lets children be deleted inside the loop without
            // disturbing the indexes still to visit.
            List<ARTransactionTemplateDetail> removes = ChildDetails.ToList();

            for (int i = removes.Count - 1; i >= 0; i--)
            {
                var id = removes[i];

                // A child whose product is no longer a component is deleted. Otherwise its Units
                // are rescaled: a component row of 2 units under a line of 3 units gives the child
                // 6. If a component has several rows, First picks one.
                if (kit.Count(a => a.AssemblyProduct.ID == id.ProductID) == 0)
                    this.DataContext.DeleteObject(id);
                else
                    if (kit.Count(a => a.AssemblyProduct.ID == id.ProductID) > 0)
                        id.Units = kit.First(a => a.AssemblyProduct.ID == id.ProductID).Units * this.Units;
            }

            // The second pass adds a child only for components that no existing child carries, so
            // running UpdateKit again creates no duplicates.
            foreach (ProductAssemblyItem ass in kit)
            {
                if (this.ChildDetails.Count(cd => cd.ProductID == ass.AssemblyProduct.ID) > 0)
                    continue;

                // Units is set before ProductID on purpose. The ProductID setter runs the child's
                // own OnProductIDChanged and UpdateKit, which scale grandchildren by the child's
                // Units. For example, 2 × 3 = 6 for the child, then a grandchild row of 4 becomes
                // 24 rather than 4.
                var id = CreateARTransactionTemplateDetail(this);

                id.Units = ass.Units * this.Units;
                id.ProductID = ass.AssemblyProduct.ID;
            }
        }
        finally
        {
            if (this.ARTransactionTemplate != null)
                this.ARTransactionTemplate.EndEdit();
        }
    }

    /// <summary>
    /// Refresh, Saved and Saving are no-ops: Saved always reports success and Saving always reports
    /// valid, without checking anything.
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

    #region IARObjectDetail Members

    /// <summary>
    /// Returns null without a template or a cost. For example, Cost 10 with ExchangeRate 2 and
    /// QuantityOfDefault 12 gives 10 / 2 × 12 = 60. A rate that converts to zero makes the decimal
    /// division throw.
    /// </summary>
    public decimal? DisplayCost
    {
        get
        {
            if (this.ARTransactionTemplate == null || Cost == null)
                return null;

            if (UnitOfMeasure != null)
                return Cost.Value / ConvertEx.ToDecimal(this.ARTransactionTemplate.ExchangeRate) * ConvertEx.ToDecimal(UnitOfMeasure.QuantityOfDefault);

            return Cost.Value / ConvertEx.ToDecimal(this.ARTransactionTemplate.ExchangeRate);
        }
        // This is the inverse of the getter: 60 × 2 / 12 = 10. The value goes through the Cost
        // setter, so it raises PriceModified unless _Updating is set. With no template or a null
        // value, Cost becomes null.
        set
        {
            if (this.ARTransactionTemplate == null || value == null)
                Cost = null;
            else if (UnitOfMeasure != null)
                Cost = value.Value * ConvertEx.ToDecimal(this.ARTransactionTemplate.ExchangeRate) / ConvertEx.ToDecimal(UnitOfMeasure.QuantityOfDefault);
            else
                Cost = value.Value * ConvertEx.ToDecimal(this.ARTransactionTemplate.ExchangeRate);
        }
    }

    /// <summary>
    /// Discount is converted by exchange rate only, with no unit scaling: 5 at rate 2 shows as 2.5.
    /// Without a template the raw value is returned, whereas DisplayCost returns null in that case.
    /// </summary>
    public decimal? DisplayDiscount
    {
        get
        {
            if (Discount == null)
                return null;

            if (this.ARTransactionTemplate != null)
                return Discount / ConvertEx.ToDecimal(this.ARTransactionTemplate.ExchangeRate);

            return Discount;
        }
        set
        {
            if (value == null)
                Discount = null;
            else if (this.ARTransactionTemplate != null)
                Discount = value.Value * ConvertEx.ToDecimal(this.ARTransactionTemplate.ExchangeRate);
            else
                Discount = value.Value;
        }
    }

    /// <summary>
    /// This is DisplayCost times DisplayUnits, with Discount playing no part. For example, a cost
    /// of 60 per dozen and Units 24 with QuantityOfDefault 12 gives 60 × 2 = 120.
    /// </summary>
    public decimal? DisplayTotal
    {
		get
		{
			if (DisplayCost == null)
				return null;

			return DisplayCost.Value * ConvertEx.ToDecimal(DisplayUnits);
		}
	}

    /// <summary>
    /// Units are held in default units. Units 24 with QuantityOfDefault 12 reads as 2, and writing
    /// 2 stores 24. A zero QuantityOfDefault yields an infinity or NaN from the double division
    /// rather than an exception.
    /// </summary>
    public double DisplayUnits
    {
        get
        {
            if (UnitOfMeasure != null)
                return Units / UnitOfMeasure.QuantityOfDefault;

            return Units;
        }
        set
        {
            if (UnitOfMeasure != null)
                Units = value * UnitOfMeasure.QuantityOfDefault;
            else
                Units = value;
        }
    }

    /// <summary>
    /// The explicit interface members expose non-nullable values through ConvertEx. Their setters
    /// assign a concrete value, so writing through the interface never stores null.
    /// </summary>
    decimal IARObjectDetail.Cost
    {
        get { return ConvertEx.ToDecimal(Cost); }
        set { Cost = value; }
    }

    decimal IARObjectDetail.Discount
    {
        get { return ConvertEx.ToDecimal(Discount); }
        set { Discount = value; }
    }

    /// <summary>
    /// Total is the raw Cost, unscaled by Units, unit or exchange rate.
    /// </summary>
    public decimal Total
    {
        get { return ConvertEx.ToDecimal(Cost); }
    }

    /// <summary>
    /// Tax1 and Tax2 have no mapping or change notification, so setting them does not mark the
    /// entity modified.
    /// </summary>
    public decimal? Tax1
    {
        get { return _Tax1; }
        set { _Tax1 = value; }
    }

    public decimal? Tax2
    {
        get { return _Tax2; }
        set { _Tax2 = value; }
    }

    /// <summary>
    /// PriceModified is held in memory only (the table has no column for it): a cost set by hand
    /// raises it, a new product clears it, so the template's cost update passes over a line priced
    /// by hand. A line read from the database starts raised, its stored cost stands; the factories
    /// below start a new line cleared. InventoryRemoved always reads 0.
    /// </summary>
    private bool _PriceModified = true;
    public bool PriceModified
    {
        get { return _PriceModified; }
        set { _PriceModified = value; }
    }

    decimal IARObjectDetail.DisplayCost
    {
        get { return ConvertEx.ToDecimal(DisplayCost); }
        set { DisplayCost = value; }
    }

    decimal IARObjectDetail.DisplayDiscount
    {
        get { return ConvertEx.ToDecimal(DisplayDiscount); }
        set { DisplayDiscount = value; }
    }

    public double InventoryRemoved
    {
        get { return 0; }
        // Writes to InventoryRemoved are discarded.
        set { }
    }

    bool IARObjectDetail.DropShip
    {
        get { return ConvertEx.ToBool(DropShip); }
        set { DropShip = value; }
    }

    #endregion

    /// <summary>
    /// Builds a top-level line for a template. The template must already have a DataContext, since
    /// the new line is added to that context.
    /// </summary>
    public static ARTransactionTemplateDetail CreateARTransactionTemplateDetail(ARTransactionTemplate template)
    {
        ARTransactionTemplateDetail detail = new ARTransactionTemplateDetail();

        // The new line gets a fresh key from Database.NewGuid rather than relying on the database
        // to assign one.
        detail.ID = Database.NewGuid();
        detail.ARTransactionTemplate = template;
        // PriceModified is cleared so the template's cost update may price the new line. The
        // string fields are written directly, before the line is tracked, and Units starts at 1.
        detail.PriceModified = false;
        detail._CustomerModelNo = string.Empty;
        detail.Units = 1;
        detail._Note = string.Empty;

        // The line is added to the context only after its template navigation is set, so it joins
        // the template's context.
        template.DataContext.AddToARTransactionTemplateDetails(detail);

        // _Updating is cleared last. A ProductID the caller assigns afterwards then runs the full
        // defaulting, and a later Cost assignment raises PriceModified.
        detail._Updating = false;

        return detail;
    }

    /// <summary>
    /// Create a new ARTransactionTemplateDetail object.
    /// </summary>
    /// <param name="id">Initial value of the ID property.</param>
    /// <param name="modified">Initial value of the Modified property.</param>
    /// <param name="memberARTransactionTemplateID">Initial value of the MemberARTransactionTemplateID property.</param>
    /// <param name="productID">Initial value of the ProductID property.</param>
    /// <param name="units">Initial value of the Units property.</param>
    public static ARTransactionTemplateDetail CreateARTransactionTemplateDetail(global::System.Guid id, global::System.DateTime modified, global::System.Guid memberARTransactionTemplateID, global::System.Guid productID, double units)
    {
        // Builds an unattached line from raw keys: it gets no template navigation and is not added
        // to any context. Setting ProductID in the initializer runs OnProductIDChanged on this
        // bare object.
        return new ARTransactionTemplateDetail
        {
            ID = id,
            Modified = modified,
            MemberARTransactionTemplateID = memberARTransactionTemplateID,
            ProductID = productID,
            Units = units
        };
    }

    /// <summary>
    /// Builds a child line that shares the parent's template, with ParentDetail set and the line
    /// added to the parent's DataContext. UpdateKit uses it and then overwrites the starting Units
    /// of 1 before setting ProductID.
    /// </summary>
    public static ARTransactionTemplateDetail CreateARTransactionTemplateDetail(ARTransactionTemplateDetail detail)
    {
        ARTransactionTemplateDetail child = new ARTransactionTemplateDetail();

        child.ID = Database.NewGuid();
        child.ARTransactionTemplate = detail.ARTransactionTemplate;
        child.ParentDetail = detail;
        child.PriceModified = false;
        child._CustomerModelNo = string.Empty;
        child.Units = 1;
        child._Note = string.Empty;

        detail.DataContext.AddToARTransactionTemplateDetails(child);

        // As in the template factory, _Updating is cleared only after the child is tracked, so
        // UpdateKit's ProductID assignment triggers the child's own defaulting.
        child._Updating = false;

        return child;
    }
	}
}
