using System; 
using System.Runtime.Serialization; 
using System.Xml.Serialization; 
using System.ComponentModel; 
using System.ComponentModel.DataAnnotations;
using System.Data.Objects; 
using System.Data.Objects.DataClasses;
using System.Transactions;
using Caltanex;

namespace Evolution.API 
{
  /// <summary>
  /// No Metadata Documentation available.
  /// </summary>
  [EdmEntityTypeAttribute(NamespaceName="Callator", Name="InvoiceCoupon")]
  [Serializable()]
  [DataContractAttribute(IsReference=true)]
  public class InvoiceCoupon : CallatorObject, Accounting.ICouponRegistration, IEntityWithRelationships, ICallatorObject
  {
    private System.Guid _ID;
    private System.DateTime _Modified;
    private Nullable<global::System.Guid> _ModifiedByID;
    private global::System.Guid _InvoiceID;
    private global::System.Guid _CouponID;
    private global::System.DateTime _AppliedOn;
    
    /// <summary>
    /// Called when the CouponID property changes.
    /// </summary>
    private void OnCouponIDChanged()
    {        
      // Skipped while the entity is being set up in code (_Updating) or before it belongs to an
      // invoice, since there are no totals to recalculate yet.
      if(_Updating || Invoice == null)
        return;
        
      // Only the coupon side of the invoice is recalculated, so changing which coupon is applied
      // updates the invoice without a full refresh.
      Invoice.Refresh(Accounting.RefreshOptions.Coupons);      
    }


    #region ICallatorObject Members

    /// <summary>
    /// Refresh the current ICallatorObject.
    /// </summary>
    public override void Refresh()
    {
    } //Refresh.
    
    /// <summary>
    /// Validate the ICallatorObject before it is Saved to the DataBase.
    /// </summary>
    public override ValidationResults Saving()
    {       
       // A coupon link has no fields of its own to check, so saving it never fails validation.
       return ValidationResults.Valid;      
    } //Validate.
    
    /// <summary>
    /// Update the ICallatorObject after it has been Saved/Inserted or Updated in the DataBase.
    /// </summary>
    public override UpdateResults Saved()
    {         
      // Nothing has to be updated after a coupon link is written, so this always reports success.
      return UpdateResults.Successfull;
    } //Update.

    #endregion

    /// <summary>
    /// Create a new InvoiceCoupon object.
    /// </summary>
    public static InvoiceCoupon CreateInvoiceCoupon(Invoice Invoice)
    {
      // Builds a coupon link already attached to the invoice and registered with that invoice's
      // data context, so saving the context inserts it.
      InvoiceCoupon invoiceCoupon = new InvoiceCoupon();
            
      // The key comes from Database.NewGuid here instead of being left to the store, so the row
      // can be referenced before it is saved.
      invoiceCoupon.ID = Database.NewGuid();
      invoiceCoupon.Invoice = Invoice;
      // The backing field is set directly, so no property change is reported and AppliedOn records
      // the time of creation in UTC.
      invoiceCoupon._AppliedOn = DateTime.UtcNow;
      // The invoice must already have a DataContext; the new row joins that same context so it is
      // saved together with the invoice.
      Invoice.DataContext.AddToInvoiceCoupons(invoiceCoupon);

      // Clearing _Updating after setup means later CouponID changes will refresh the invoice.
      invoiceCoupon._Updating = false;
      return invoiceCoupon;
    }
    
    /// <summary>
    /// Create a new InvoiceCoupon object.
    /// </summary>
    public static InvoiceCoupon CreateInvoiceCoupon(Invoice Invoice, Guid CouponID)
    {
      // Builds the link through the overload above, then sets the coupon without triggering an
      // invoice refresh.
      InvoiceCoupon invoiceCoupon = CreateInvoiceCoupon(Invoice);
      // _Updating is raised so that nothing set during this step starts an invoice recalculation
      // partway through setup.
      invoiceCoupon._Updating = true;
      // Writing the field skips the CouponID setter, so no change event fires and
      // OnCouponIDChanged is not called.
      invoiceCoupon._CouponID = CouponID;
      // Loads the Coupon from the database using the new key so the navigation property is ready;
      // this throws if no coupon has that ID.
      invoiceCoupon.CouponReference.Load();
      // _Updating is reset so that later changes by the user refresh the invoice again.
      invoiceCoupon._Updating = false;
      
      return invoiceCoupon;
    }

    // Generated code - DO NOT MODIFY
    
    /// <summary>
    /// Create a new InvoiceCoupon object.
    /// </summary>
    /// <param name="id">Initial value of the ID property.</param>
    /// <param name="modified">Initial value of the Modified property.</param>
    /// <param name="invoiceID">Initial value of the InvoiceID property.</param>
    /// <param name="couponID">Initial value of the CouponID property.</param>
    /// <param name="appliedOn">Initial value of the AppliedOn property.</param>
    public static InvoiceCoupon CreateInvoiceCoupon(global::System.Guid id, global::System.DateTime modified, global::System.Guid invoiceID, global::System.Guid couponID, global::System.DateTime appliedOn)
    {
      // Used by Entity Framework when it materializes rows; it only sets properties and does not
      // add the object to any context.
      return new InvoiceCoupon {ID = id, Modified = modified, InvoiceID = invoiceID, CouponID = couponID, AppliedOn = appliedOn};
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
    [DataMemberAttribute()]
    public global::System.Guid ID
    {
      get
      {
        return _ID;
      }
      set
      {
        // An unchanged key is ignored, so setting the same ID again never reports a change of key
        // to Entity Framework.
        if (_ID != value)
        {
          ReportPropertyChanging("ID");
          _ID = StructuralObject.SetValidValue(value, "ID");
          ReportPropertyChanged("ID");
        }
      }
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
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
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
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
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
    [DataMemberAttribute()]
    public global::System.Guid InvoiceID
    {
      get
      {
        return _InvoiceID;
      }
      set
      {
        ReportPropertyChanging("InvoiceID");
        _InvoiceID = StructuralObject.SetValidValue(value, "InvoiceID");
        ReportPropertyChanged("InvoiceID");
      }
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
    [DataMemberAttribute()]
    public global::System.Guid CouponID
    {
      get
      {
        return _CouponID;
      }
      set
      {
        ReportPropertyChanging("CouponID");
        _CouponID = StructuralObject.SetValidValue(value, "CouponID");
        ReportPropertyChanged("CouponID");
        // Called after the change is reported, so the invoice sees the new coupon when it
        // refreshes.
        OnCouponIDChanged();
      }
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
    [DataMemberAttribute()]
    public global::System.DateTime AppliedOn
    {
      get
      {
        return _AppliedOn;
      }
      set
      {
        ReportPropertyChanging("AppliedOn");
        _AppliedOn = StructuralObject.SetValidValue(value, "AppliedOn");
        ReportPropertyChanged("AppliedOn");
      }
    }
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [XmlIgnoreAttribute()]
    [SoapIgnore()]
    [DataMemberAttribute()]
    [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_InvoiceCoupons_Coupons", "Coupon")]
    public Coupon Coupon
    {
      get
      {
        return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Coupon>("Callator.FK_InvoiceCoupons_Coupons", "Coupon").Value;
      }
      set
      {
        ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Coupon>("Callator.FK_InvoiceCoupons_Coupons", "Coupon").Value = value;
      }
    }
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [BrowsableAttribute(false)]
    [DataMemberAttribute()]
    public EntityReference<Coupon> CouponReference
    {
      get
      {
        return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Coupon>("Callator.FK_InvoiceCoupons_Coupons", "Coupon");
      }
      set
      {
        if ((value != null))
        {
          ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Coupon>("Callator.FK_InvoiceCoupons_Coupons", "Coupon", value);
        }
      }
    }
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [XmlIgnoreAttribute()]
    [DataMemberAttribute()]
    [SoapIgnore()]
    [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_InvoiceCoupons_Invoices", "Invoice")]
    public Invoice Invoice
    {
      get
      {
        return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Invoice>("Callator.FK_InvoiceCoupons_Invoices", "Invoice").Value;
      }
      set
      {
        ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Invoice>("Callator.FK_InvoiceCoupons_Invoices", "Invoice").Value = value;
      }
    }
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [BrowsableAttribute(false)]
    [DataMemberAttribute()]
    public EntityReference<Invoice> InvoiceReference
    {
      get
      {
        return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Invoice>("Callator.FK_InvoiceCoupons_Invoices", "Invoice");
      }
      set
      {
        if ((value != null))
        {
          ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Invoice>("Callator.FK_InvoiceCoupons_Invoices", "Invoice", value);
        }
      }
    }
  }
}
