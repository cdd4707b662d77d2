/*
 * Represents an accounts-receivable credit memo as an Entity Framework entity whose stored totals
 * are recomputed from its detail lines, and which posts journal entries and inventory when it
 * becomes complete. Setters report changes to the change tracker, and several of them call hooks
 * that run Refresh or look up the exchange rate again. The _Updating flag is set for the length of
 * Refresh, and it makes every hook and the detail-collection handler return early, so one
 * recalculation cannot trigger another. The factories fill fields directly, add the memo to the
 * context, clear _Updating and then refresh. Saving validates the memo before it is persisted.
 * Saved, on the save that marks the memo complete, writes the journal entries and then calls
 * UpdateInventory.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Xml.Serialization;
using Caltanex;
using Caltanex.Text;
using Evolution.API.Accounting;

namespace Evolution.API
{
	/// <summary>
	/// An A/R credit memo.
	/// </summary>
	[Serializable]
	[EdmEntityType(NamespaceName="Callator", Name="CreditMemo")]
	[DataContract(IsReference=true)]
	public class CreditMemo : CallatorObject, Evolution.API.Accounting.IARObject, ICallatorObject
	{
		/// <summary>
		/// The ID for this memo.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
		[DataMember]
		public global::System.Guid ID
		{
			get
			{
				return _ID;
			}
			set
			{
				// Unlike the other setters, this one reports a change only when the key actually
				// differs, so assigning the same ID raises no Changing or Changed notification.
				if (_ID != value)
				{
					this.ReportPropertyChanging("ID");
					_ID = StructuralObject.SetValidValue(value, "ID");
					this.ReportPropertyChanged("ID");
				}
			}
		}
		private global::System.Guid _ID;
		
		/// <summary>
		/// The modified date.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		[DataMember]
		public global::System.DateTime Modified
		{
			get
			{
				return _Modified;
			}
			set
			{
				// Reported on every assignment, even when the value is unchanged; the same holds
				// for every scalar setter here except ID.
				this.ReportPropertyChanging("Modified");
				_Modified = StructuralObject.SetValidValue(value, "Modified");
				this.ReportPropertyChanged("Modified");
			}
		}
		private global::System.DateTime _Modified;
		
		/// <summary>
		/// Who modified it.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember]
		public Nullable<global::System.Guid> ModifiedByID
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
		private Nullable<global::System.Guid> _ModifiedByID;
		
		/// <summary>
		/// The bill to the address.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		[DataMember]
		public global::System.String BillToAddress
		{
			get
			{
				return _BillToAddress;
			}
			set
			{
				this.ReportPropertyChanging("BillToAddress");
				// Passing false makes the Entity Framework helper reject null, so callers must
				// supply at least an empty string; the same rule applies to every string property
				// here declared with false.
				_BillToAddress = StructuralObject.SetValidValue(value, false, "BillToAddress");
				this.ReportPropertyChanged("BillToAddress");
			}
		}
		private global::System.String _BillToAddress;
		
		/// <summary>
		/// The check no.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		[DataMember]
		public global::System.String CheckNo
		{
			get
			{
				return _CheckNo;
			}
			set
			{
				this.ReportPropertyChanging("CheckNo");
				_CheckNo = StructuralObject.SetValidValue(value, false, "CheckNo");
				this.ReportPropertyChanged("CheckNo");
			}
		}
		private global::System.String _CheckNo;
		
		/// <summary>
		/// The date the credit was created.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		[DataMember]
		public global::System.DateTime Date
		{
			get
			{
				return _Date;
			}
			set
			{
				this.ReportPropertyChanging("Date");
				_Date = StructuralObject.SetValidValue(value, "Date");
				this.ReportPropertyChanged("Date");
				// OnDateChanged runs only after the new date is stored and reported, because the
				// rate lookup filters rate rows by this date.
				OnDateChanged();
			}
		}
		private global::System.DateTime _Date;
		
		/// <summary>
		/// The user that entered it.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		[DataMember]
		public global::System.Guid EnteredByID
		{
			get
			{
				return _EnteredByID;
			}
			set
			{
				this.ReportPropertyChanging("EnteredByID");
				_EnteredByID = StructuralObject.SetValidValue(value, "EnteredByID");
				this.ReportPropertyChanged("EnteredByID");
			}
		}
		private global::System.Guid _EnteredByID;
		
		/// <summary>
		/// The date this was created.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		[DataMember]
		public global::System.DateTime EntryDate
		{
			get
			{
				return _EntryDate;
			}
			set
			{
				this.ReportPropertyChanging("EntryDate");
				_EntryDate = StructuralObject.SetValidValue(value, "EntryDate");
				this.ReportPropertyChanged("EntryDate");
			}
		}
		private global::System.DateTime _EntryDate;
		
		/// <summary>
		/// Identifies unique credit memo.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		[DataMember]
		public global::System.String Identifier
		{
			get
			{
				return _Identifier;
			}
			set
			{
				this.ReportPropertyChanging("Identifier");
				_Identifier = StructuralObject.SetValidValue(value, false, "Identifier");
				this.ReportPropertyChanged("Identifier");
			}
		}
		private global::System.String _Identifier;
		
		/// <summary>
		/// The total value of thsi credit memo.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		[DataMember]
		public global::System.Decimal GrandTotal
		{
			get
			{
				return _GrandTotal;
			}
			set
			{
				this.ReportPropertyChanging("GrandTotal");
				// Normally written by Refresh, which derives it from SubTotal, ShippingCost,
				// ReturnCharge and the two taxes; a value set here directly lasts only until the
				// next Refresh.
				_GrandTotal = StructuralObject.SetValidValue(value, "GrandTotal");
				this.ReportPropertyChanged("GrandTotal");
			}
		}
		private global::System.Decimal _GrandTotal;
		
		/// <summary>
		/// The contact this credit memo is for.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		[DataMember]
		public global::System.Guid ContactID
		{
			get
			{
				return _ContactID;
			}
			set
			{
				this.ReportPropertyChanging("ContactID");
				_ContactID = StructuralObject.SetValidValue(value, "ContactID");
				this.ReportPropertyChanged("ContactID");
			}
		}
		private global::System.Guid _ContactID;
		
		/// <summary>
		/// The name on the payment.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		[DataMember]
		public global::System.String NameOnPayment
		{
			get
			{
				return _NameOnPayment;
			}
			set
			{
				this.ReportPropertyChanging("NameOnPayment");
				_NameOnPayment = StructuralObject.SetValidValue(value, false, "NameOnPayment");
				this.ReportPropertyChanged("NameOnPayment");
			}
		}
		private global::System.String _NameOnPayment;
		
		/// <summary>
		/// Notes
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		[DataMember]
		public global::System.String Notes
		{
			get
			{
				return _Notes;
			}
			set
			{
				this.ReportPropertyChanging("Notes");
				_Notes = StructuralObject.SetValidValue(value, false, "Notes");
				this.ReportPropertyChanged("Notes");
			}
		}
		private global::System.String _Notes;
		
		/// <summary>
		/// The reason for this credit.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		[DataMember]
		public global::System.String Reason
		{
			get
			{
				return _Reason;
			}
			set
			{
				this.ReportPropertyChanging("Reason");
				_Reason = StructuralObject.SetValidValue(value, false, "Reason");
				this.ReportPropertyChanged("Reason");
			}
		}
		private global::System.String _Reason;
		
		/// <summary>
		/// The return charge.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		[DataMember]
		public global::System.Decimal ReturnCharge
		{
			get
			{
				return _ReturnCharge;
			}
			set
			{
				this.ReportPropertyChanging("ReturnCharge");
				_ReturnCharge = StructuralObject.SetValidValue(value, "ReturnCharge");
				this.ReportPropertyChanged("ReturnCharge");
				// ReturnCharge enters GrandTotal with a minus sign, so its hook asks for a
				// subtotal and tax refresh.
				OnReturnChargeChanged();
			}
		}
		private global::System.Decimal _ReturnCharge;

		/// <summary>
		/// Requests only SubTotal and Taxes, but Refresh recomputes GrandTotal and rounding
		/// whatever options it is given, so the new charge always reaches the total.
		/// </summary>
		private void OnReturnChargeChanged()
		{
			if (_Updating) return; // We don't want any of this happening when we are updating
			Refresh(RefreshOptions.SubTotal | RefreshOptions.Taxes);
		}
		
		/// <summary>
		/// The type of return.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		[DataMember]
		public global::System.Byte ReturnType
		{
			get
			{
				return _ReturnType;
			}
			set
			{
				this.ReportPropertyChanging("ReturnType");
				_ReturnType = StructuralObject.SetValidValue(value, "ReturnType");
				this.ReportPropertyChanged("ReturnType");
			}
		}
		private global::System.Byte _ReturnType;

        /// <summary>
        /// Shipping charges.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        private decimal Shipping
        {
            get
            {
                return _Shipping;
            }
            set
            {
                this.ReportPropertyChanging("Shipping");
                _Shipping = StructuralObject.SetValidValue(value, "Shipping");
                this.ReportPropertyChanged("Shipping");
            }
        }
        private decimal _Shipping = 0;

		/// <summary>
		/// The shipping address.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		[DataMember]
		public global::System.String ShipToAddress
		{
			get
			{
				return _ShipToAddress;
			}
			set
			{
				this.ReportPropertyChanging("ShipToAddress");
				_ShipToAddress = StructuralObject.SetValidValue(value, false, "ShipToAddress");
				this.ReportPropertyChanged("ShipToAddress");
			}
		}
		private global::System.String _ShipToAddress;
		
		/// <summary>
		/// The sub total value of this memo (excludes taxes, shipping charges, and discounts)
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		[DataMember]
		public global::System.Decimal SubTotal
		{
			get
			{
				return _SubTotal;
			}
			set
			{
				this.ReportPropertyChanging("SubTotal");
				// Refresh with the SubTotal option overwrites this from Details, so a value
				// assigned directly lasts only until the next such refresh.
				_SubTotal = StructuralObject.SetValidValue(value, "SubTotal");
				this.ReportPropertyChanged("SubTotal");
			}
		}
		private global::System.Decimal _SubTotal;
		
		/// <summary>
		/// The sales tax value total.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		[DataMember]
		public global::System.Decimal Tax1
		{
			get
			{
				return _Tax1;
			}
			set
			{
				this.ReportPropertyChanging("Tax1");
				_Tax1 = StructuralObject.SetValidValue(value, "Tax1");
				this.ReportPropertyChanged("Tax1");
				// A Tax1 change only needs the totals redone, so the hook asks Refresh for
				// TaxTotals and not Taxes, and GetApplicableTaxes is not called again.
				OnTax1Changed();
			}
		}
		private global::System.Decimal _Tax1;

		/// <summary>
		/// Refresh sets _Updating, so any Tax1 assignment made inside Refresh returns here at once
		/// instead of starting a nested refresh.
		/// </summary>
		private void OnTax1Changed()
		{
			if (_Updating) return; // We don't want any of this happening when we are updating
			Refresh(RefreshOptions.TaxTotals);
		}

		/// <summary>
		/// The second sales tax.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		[DataMember]
		public global::System.Decimal Tax2
		{
			get
			{
				return _Tax2;
			}
			set
			{
				this.ReportPropertyChanging("Tax2");
				_Tax2 = StructuralObject.SetValidValue(value, "Tax2");
				this.ReportPropertyChanged("Tax2");
				OnTax2Changed();
			}
		}
		private global::System.Decimal _Tax2;

		/// <summary>
		/// Mirrors OnTax1Changed for the second tax.
		/// </summary>
		private void OnTax2Changed()
		{
			if (_Updating) return; // We don't want any of this happening when we are updating
			Refresh(RefreshOptions.TaxTotals);
		}
		
		/// <summary>
		/// The account this came out of.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember]
		public Nullable<global::System.Guid> WithdrawlAccountID
		{
			get
			{
				return _WithdrawlAccountID;
			}
			set
			{
				this.ReportPropertyChanging("WithdrawlAccountID");
				_WithdrawlAccountID = StructuralObject.SetValidValue(value, "WithdrawlAccountID");
				this.ReportPropertyChanged("WithdrawlAccountID");
			}
		}
		private Nullable<global::System.Guid> _WithdrawlAccountID;
		
		/// <summary>
		/// The authorization code.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember]
		public global::System.String AuthorizationCode
		{
			get
			{
				return _AuthorizationCode;
			}
			set
			{
				this.ReportPropertyChanging("AuthorizationCode");
				// Passing true lets this string be null, unlike most strings here; the factories
				// still start it as an empty string.
				_AuthorizationCode = StructuralObject.SetValidValue(value, true, "AuthorizationCode");
				this.ReportPropertyChanged("AuthorizationCode");
			}
		}
		private global::System.String _AuthorizationCode;
		
		/// <summary>
		/// The account type.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember]
		public global::System.String BankAccountType
		{
			get
			{
				return _BankAccountType;
			}
			set
			{
				this.ReportPropertyChanging("BankAccountType");
				_BankAccountType = StructuralObject.SetValidValue(value, true, "BankAccountType");
				this.ReportPropertyChanged("BankAccountType");
			}
		}
		private global::System.String _BankAccountType;
		
		/// <summary>
		/// The name of the bank.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember]
		public global::System.String BankName
		{
			get
			{
				return _BankName;
			}
			set
			{
				this.ReportPropertyChanging("BankName");
				_BankName = StructuralObject.SetValidValue(value, true, "BankName");
				this.ReportPropertyChanged("BankName");
			}
		}
		private global::System.String _BankName;
		
		/// <summary>
		/// The bank routing no.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember]
		public global::System.String BankRoutingNo
		{
			get
			{
				return _BankRoutingNo;
			}
			set
			{
				this.ReportPropertyChanging("BankRoutingNo");
				_BankRoutingNo = StructuralObject.SetValidValue(value, true, "BankRoutingNo");
				this.ReportPropertyChanged("BankRoutingNo");
			}
		}
		private global::System.String _BankRoutingNo;
		
		/// <summary>
		/// The credit card verification no.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		[DataMember]
		public global::System.String CCVerificationNo
		{
			get
			{
				return _CCVerificationNo;
			}
			set
			{
				this.ReportPropertyChanging("CCVerificationNo");
				_CCVerificationNo = StructuralObject.SetValidValue(value, false, "CCVerificationNo");
				this.ReportPropertyChanged("CCVerificationNo");
			}
		}
		private global::System.String _CCVerificationNo;
		
		/// <summary>
		/// The expiry.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		[DataMember]
		public global::System.String Expiry
		{
			get
			{
				return _Expiry;
			}
			set
			{
				this.ReportPropertyChanging("Expiry");
				_Expiry = StructuralObject.SetValidValue(value, false, "Expiry");
				this.ReportPropertyChanged("Expiry");
			}
		}
		private global::System.String _Expiry;
		
		/// <summary>
		/// The credit cart response
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember]
		public global::System.String TrxResponse
		{
			get
			{
				return _TrxResponse;
			}
			set
			{
				this.ReportPropertyChanging("TrxResponse");
				_TrxResponse = StructuralObject.SetValidValue(value, true, "TrxResponse");
				this.ReportPropertyChanged("TrxResponse");
			}
		}
		private global::System.String _TrxResponse;
		
		/// <summary>
		/// The order that was created por an exchange.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember]
		public Nullable<global::System.Guid> ExchangeOrderID
		{
			get
			{
				return _ExchangeOrderID;
			}
			set
			{
				this.ReportPropertyChanging("ExchangeOrderID");
				_ExchangeOrderID = StructuralObject.SetValidValue(value, "ExchangeOrderID");
				this.ReportPropertyChanged("ExchangeOrderID");
			}
		}
		private Nullable<global::System.Guid> _ExchangeOrderID;
		
		/// <summary>
		/// Where was this taken?
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember]
		public Nullable<global::System.Guid> WorkstationID
		{
			get
			{
				return _WorkstationID;
			}
			set
			{
				this.ReportPropertyChanging("WorkstationID");
				_WorkstationID = StructuralObject.SetValidValue(value, "WorkstationID");
				this.ReportPropertyChanged("WorkstationID");
			}
		}
		private Nullable<global::System.Guid> _WorkstationID;
		
		/// <summary>
		/// What was exchange rate to the company default currency.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		[DataMember]
		public global::System.Double ExchangeRate
		{
			get
			{
				return _ExchangeRate;
			}
			set
			{
				this.ReportPropertyChanging("ExchangeRate");
				// No hook runs here: changing the rate leaves the stored amounts untouched and
				// only changes what the Display properties return.
				_ExchangeRate = StructuralObject.SetValidValue(value, "ExchangeRate");
				this.ReportPropertyChanged("ExchangeRate");
			}
		}
		private global::System.Double _ExchangeRate;
		
		/// <summary>
		/// When the exchange rate changes we need to update.
		/// </summary>
		private void UpdateExchangeRate()
		{
			// Both links are needed: the division supplies the company whose rate table is
			// searched, and the invoice supplies the currency.
			if (this.CompanyDivision == null)
				return;
			if (this.Invoice == null)
				return;
			// ParentCompany must be loaded on the division, or this dereference throws a
			// NullReferenceException.
			Guid CompanyID = this.CompanyDivision.ParentCompany.ID;
			// Selects a rate row for this company and the invoice currency whose date range covers
			// the memo date, where a null DateTo means the range is open-ended; no ordering is
			// applied, so the first row the query yields is used.
			float? rate = (from er in DataContext.CompanyExchangeRateSet
				where er.Company.ID == CompanyID
				where er.Currency == this.Invoice.Currency
				where er.DateFrom <= this.Date
				where er.DateTo == null || er.DateTo >= this.Date
				select er.ExchangeRate).FirstOrDefault();
			// A missing row yields null, and a stored zero would make the Display properties
			// divide by zero, so both cases fall back to 1; e.g. a currency with no rate row for
			// the date gives ExchangeRate 1.
			if (!rate.HasValue || rate.Value == 0f)
				rate = 1f;
			// Assigned through the property so the change is reported; the float widens to double.
			ExchangeRate = rate.Value;
		}
		
		/// <summary>
		/// Runs after every Date assignment made outside a refresh; UpdateExchangeRate also returns
		/// when no invoice is attached, so a memo without an invoice keeps its current rate.
		/// </summary>
		private void OnDateChanged()
		{
			if (_Updating)
				return; // We don't want any of this happening when we are updating
			if (CompanyDivision == null)
				return;
			UpdateExchangeRate();
		}

		/// <summary>
		/// Indicates that the credit memo is complete.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		[DataMember]
		public global::System.Boolean Complete
		{
			get
			{
				return _Complete;
			}
			set
			{
				this.ReportPropertyChanging("Complete");
				_Complete = StructuralObject.SetValidValue(value, "Complete");
				this.ReportPropertyChanged("Complete");
				// OnCompleteChanged runs after the new value is stored, so the first assignment
				// records that new value as the original.
				OnCompleteChanged();
			}
		}
		private global::System.Boolean _Complete = false;
		/// <summary>
		/// Null until the first Complete assignment or until a factory presets it; Saving, Saved
		/// and CompletedSinceSave treat null as not complete, and a true value here blocks every
		/// further save.
		/// </summary>
		private Nullable<global::System.Boolean> _OriginalComplete;

		/// <summary>
		/// The memo's state on the quote status scale. Only completion is stored, so a complete
		/// memo reads as Accepted and any other as Pending; nothing stored marks a memo Declined.
		/// </summary>
		public Design.QuoteStatuses Status
		{
			get { return _Complete ? Design.QuoteStatuses.Accepted : Design.QuoteStatuses.Pending; }
		}
		
		/// <summary>
		/// Does this credit memo have an attached rounding?
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		[DataMember]
		public global::System.Decimal Rounding
		{
			get
			{
				return _Rounding;
			}
			set
			{
				this.ReportPropertyChanging("Rounding");
				// Refresh writes _Rounding directly, bypassing this setter, so a recalculated
				// rounding raises no change notification.
				_Rounding = StructuralObject.SetValidValue(value, "Rounding");
				this.ReportPropertyChanged("Rounding");
			}
		}
		private global::System.Decimal _Rounding;
		
		/// <summary>
		/// Shipping cost for this credit memo.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		[DataMember]
		public global::System.Decimal ShippingCost
		{
			get
			{
				return _ShippingCost;
			}
			set
			{
				this.ReportPropertyChanging("ShippingCost");
				_ShippingCost = StructuralObject.SetValidValue(value, "ShippingCost");
				this.ReportPropertyChanged("ShippingCost");
				// OnShippingCostChanged rounds the stored value to cents after this setter has
				// already reported the unrounded value.
				OnShippingCostChanged();
			}
		}
		private global::System.Decimal _ShippingCost;

		private void OnShippingCostChanged()
		{
			if (_Updating) return; // We don't want any of this happening when we are updating
			// The rounding is applied to the field, so no second notification is raised; e.g.
			// 4.125 becomes 4.13 and -4.125 becomes -4.13 with AwayFromZero, while under _Updating
			// the value stays unrounded.
			_ShippingCost = Math.Round(_ShippingCost, 2, MidpointRounding.AwayFromZero);
			// Shipping changes the grand total and may change taxes, so all three refresh parts
			// run.
			Refresh(RefreshOptions.SubTotal | RefreshOptions.Shipping | RefreshOptions.Taxes);
		}
		
		/// <summary>
		/// Indicates that the shipping address is residential.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember]
		public Nullable<global::System.Boolean> ShippingAddressIsResidential
		{
			get
			{
				return _ShippingAddressIsResidential;
			}
			set
			{
				this.ReportPropertyChanging("ShippingAddressIsResidential");
				_ShippingAddressIsResidential = StructuralObject.SetValidValue(value, "ShippingAddressIsResidential");
				this.ReportPropertyChanged("ShippingAddressIsResidential");
			}
		}
		private Nullable<global::System.Boolean> _ShippingAddressIsResidential;
		
		/// <summary>
		/// The invoice that was originally sold via.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember]
		public Nullable<global::System.Guid> InvoiceID
		{
			get
			{
				return _InvoiceID;
			}
			set
			{
				this.ReportPropertyChanging("InvoiceID");
				_InvoiceID = StructuralObject.SetValidValue(value, "InvoiceID");
				this.ReportPropertyChanged("InvoiceID");
				// The rate lookup reads the Invoice navigation property, not this ID, so the rate
				// reflects whichever invoice is attached when the hook runs.
				OnInvoiceIDChanged();
			}
		}
		private global::System.Guid? _InvoiceID;

		private void OnInvoiceIDChanged()
		{
			if (_Updating)
				return; // We don't want any of this happening when we are updating
			if (CompanyDivision == null)
				return;
			UpdateExchangeRate();
		}
		
		/// <summary>
		/// The division that this credit memo is for.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		[DataMember]
		public global::System.Guid CompanyDivisionID
		{
			get
			{
				return _CompanyDivisionID;
			}
			set
			{
				this.ReportPropertyChanging("CompanyDivisionID");
				_CompanyDivisionID = StructuralObject.SetValidValue(value, "CompanyDivisionID");
				this.ReportPropertyChanged("CompanyDivisionID");
			}
		}
		private global::System.Guid _CompanyDivisionID;
		
		/// <summary>
		/// The first sales tax.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember]
		public Nullable<global::System.Guid> SalesTax1ID
		{
			get
			{
				return _SalesTax1ID;
			}
			set
			{
				this.ReportPropertyChanging("SalesTax1ID");
				_SalesTax1ID = StructuralObject.SetValidValue(value, "SalesTax1ID");
				this.ReportPropertyChanged("SalesTax1ID");
			}
		}
		private Nullable<global::System.Guid> _SalesTax1ID;
		
		/// <summary>
		/// The second sales tax/
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember]
		public Nullable<global::System.Guid> SalesTax2ID
		{
			get
			{
				return _SalesTax2ID;
			}
			set
			{
				this.ReportPropertyChanging("SalesTax2ID");
				_SalesTax2ID = StructuralObject.SetValidValue(value, "SalesTax2ID");
				this.ReportPropertyChanged("SalesTax2ID");
			}
		}
		private Nullable<global::System.Guid> _SalesTax2ID;
		
		/// <summary>
		/// The warehouse that the credit memo was placed into.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember]
		public Nullable<global::System.Guid> WarehouseID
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
		private Nullable<global::System.Guid> _WarehouseID;
		
		/// <summary>
		/// The type of credit this is.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		[DataMember]
		public global::System.Guid PaymentTypeID
		{
			get
			{
				return _PaymentTypeID;
			}
			set
			{
				this.ReportPropertyChanging("PaymentTypeID");
				_PaymentTypeID = StructuralObject.SetValidValue(value, "PaymentTypeID");
				this.ReportPropertyChanged("PaymentTypeID");
			}
		}
		private global::System.Guid _PaymentTypeID;
		
		/// <summary>
		/// The discount for this credit memo.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember]
		public Nullable<global::System.Decimal> Discount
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
		private Nullable<global::System.Decimal> _Discount;
		
		/// <summary>
		/// The sales rep.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember]
		public Nullable<global::System.Guid> SalesRepID
		{
			get
			{
				return _SalesRepID;
			}
			set
			{
				this.ReportPropertyChanging("SalesRepID");
				_SalesRepID = StructuralObject.SetValidValue(value, "SalesRepID");
				this.ReportPropertyChanged("SalesRepID");
			}
		}
		private Nullable<global::System.Guid> _SalesRepID;

		/// <summary>
		/// Raised when taxes change.
		/// </summary>
		public event EventHandler<EventArgs> TaxesChanged;

		/// <summary>
		/// Raises the Taxes Changed event.
		/// </summary>
		public void OnTaxesChanged()
		{
			if (TaxesChanged != null)
				TaxesChanged(this, EventArgs.Empty);
		}

		/// <summary>
		/// Creates a credit memo from an invoice.
		/// </summary>
		public static CreditMemo CreateCreditMemo(CallatorContainer DataContext, Guid InvoiceID)
		{
			// The memo is built mostly through backing fields, so no setter hooks fire while it is
			// half filled; the Refresh at the end computes totals once everything, including the
			// detail lines, is in place.
			CreditMemo m = new CreditMemo();
			m._ID = Database.NewGuid();
			// First throws InvalidOperationException when no invoice has this ID, before anything
			// is added to the context.
			m.Invoice = DataContext.InvoiceSet.Where(i => i.ID == InvoiceID).First();

			m.BillToAddress = m.Invoice.BillToAddress;
			m.ShipToAddress = m.Invoice.ShipToAddress;
			// A null residential flag on the invoice becomes false.
			m._ShippingAddressIsResidential = m.Invoice.ShippingAddressIsResidential.HasValue ? m.Invoice.ShippingAddressIsResidential.Value : false;
			m.CompanyDivisionID = m.Invoice.CompanyDivisionID;
			m.ContactID = m.Invoice.ContactID;
			// The credit date is today's local date with no time part, while EntryDate records the
			// current UTC instant.
			m._Date = DateTime.Today;
			m._EntryDate = DateTime.UtcNow;
			m._Complete = false;
			// Non-nullable strings start empty rather than null, and the nullable bank,
			// authorization and response fields are given empty strings too.
			m._CheckNo = string.Empty;
			m._CCVerificationNo = string.Empty;
			m._BankRoutingNo = string.Empty;
			m._BankName = string.Empty;
			m._BankAccountType = string.Empty;
			m._AuthorizationCode = string.Empty;
			m._NameOnPayment = string.Empty;
			m._Notes = string.Empty;
			m._Reason = string.Empty;
			m._ReturnType = 0;
			// Presetting the original to false means a later Complete = true on this new memo
			// makes CompletedSinceSave true and lets Saved post the memo.
			m._OriginalComplete = false;
			m._TrxResponse = string.Empty;
			m._Expiry = string.Empty;
			// Without a current employee, EnteredByID is left at its default value.
			if (CurrentUser.Employee != null)
				m._EnteredByID = CurrentUser.Employee.ID;
			// A fresh Guid is hashed into the identifier, so each memo gets a new identifier that
			// does not depend on its ID.
			m._Identifier = StringEx.Hash(Guid.NewGuid());
			// The invoice's rate is copied as it is, not looked up again for today's date.
			m._ExchangeRate = m.Invoice.ExchangeRate;
			m.WarehouseID = m.Invoice.WarehouseID;
			// The memo joins the context before its lines are created, so each detail can be added
			// alongside it.
			DataContext.AddToCreditMemoes(m);
			// One credit line is created for each invoice line, built by
			// CreditMemoDetail.CreateCreditMemoDetail from that invoice detail.
			foreach (InvoiceDetail detail in m.Invoice.Details)
			{
				CreditMemoDetail d = CreditMemoDetail.CreateCreditMemoDetail(m, detail);
				DataContext.AddToCreditMemoDetails(d);
			}
			// Clears the flag so the Refresh below is not skipped; that Refresh runs SubTotal,
			// Shipping and Taxes over the copied lines.
			m._Updating = false;
			m.Refresh();
			return m;
		}

		/// <summary>
		/// Creates a credit memo.
		/// </summary>
		/// <param name="DataContext">The data context.</param>
		/// <returns></returns>
		public static CreditMemo CreateCreditMemo(CallatorContainer DataContext)
		{
			// Works like the invoice-based factory minus everything taken from an invoice: no
			// contact, division, warehouse or detail lines are set, and the two address strings
			// stay null until they are assigned.
			CreditMemo m = new CreditMemo();
			m._ID = Database.NewGuid();
			m._Date = DateTime.Today;
			m._EntryDate = DateTime.UtcNow;
			m._Complete = false;
			m._CheckNo = string.Empty;
			m._CCVerificationNo = string.Empty;
			m._BankRoutingNo = string.Empty;
			m._BankName = string.Empty;
			m._BankAccountType = string.Empty;
			m._AuthorizationCode = string.Empty;
			m._NameOnPayment = string.Empty;
			m._Notes = string.Empty;
			m._Reason = string.Empty;
			m._ReturnType = 0;
			m._TrxResponse = string.Empty;
			m._Expiry = string.Empty;
			m._OriginalComplete = false;
			// With no invoice the rate starts at 1, the same fallback UpdateExchangeRate uses.
			m._ExchangeRate = 1;
			if (CurrentUser.Employee != null)
				m._EnteredByID = CurrentUser.Employee.ID;
			m._Identifier = StringEx.Hash(Guid.NewGuid());
			DataContext.AddToCreditMemoes(m);
			m._Updating = false;
			// With no detail lines, the sum over an empty Details gives a SubTotal of zero.
			m.Refresh();
			return m;
		}

		/// <summary>
		/// Creates a new credit memo from its required values.
		/// </summary>
		public static CreditMemo CreateCreditMemo(global::System.Guid id, global::System.DateTime modified, global::System.String billToAddress, global::System.String checkNo, global::System.DateTime date, global::System.Guid enteredByID, global::System.DateTime entryDate, global::System.String identifier, global::System.Decimal grandTotal, global::System.Guid contactID, global::System.String nameOnPayment, global::System.String notes, global::System.String reason, global::System.Decimal returnCharge, global::System.Byte returnType, global::System.String shipToAddress, global::System.Decimal subTotal, global::System.Decimal tax1, global::System.Decimal tax2, global::System.String cCVerificationNo, global::System.String expiry, global::System.Double exchangeRate, global::System.Decimal rounding, global::System.Decimal shippingCost, global::System.Guid companyDivisionID, global::System.Guid paymentTypeID)
		{
			// Values pass through the public setters in this order, so the change hooks run;
			// unless _Updating is set, ReturnCharge, Tax1, Tax2 and ShippingCost each trigger a
			// Refresh, and the subTotal and grandTotal passed in can be replaced before this
			// method returns.
			CreditMemo creditMemo = new CreditMemo();
			creditMemo.ID = id;
			creditMemo.Modified = modified;
			creditMemo.BillToAddress = billToAddress;
			creditMemo.CheckNo = checkNo;
			// OnDateChanged runs here, but with no CompanyDivision attached to a fresh object it
			// returns before any rate lookup.
			creditMemo.Date = date;
			creditMemo.EnteredByID = enteredByID;
			creditMemo.EntryDate = entryDate;
			creditMemo.Identifier = identifier;
			creditMemo.GrandTotal = grandTotal;
			creditMemo.ContactID = contactID;
			creditMemo.NameOnPayment = nameOnPayment;
			creditMemo.Notes = notes;
			creditMemo.Reason = reason;
			creditMemo.ReturnCharge = returnCharge;
			creditMemo.ReturnType = returnType;
			creditMemo.ShipToAddress = shipToAddress;
			creditMemo.SubTotal = subTotal;
			creditMemo.Tax1 = tax1;
			creditMemo.Tax2 = tax2;
			creditMemo.CCVerificationNo = cCVerificationNo;
			creditMemo.Expiry = expiry;
			creditMemo.ExchangeRate = exchangeRate;
			creditMemo.Rounding = rounding;
			// Its hook rounds shippingCost to two decimals when _Updating is clear.
			creditMemo.ShippingCost = shippingCost;
			creditMemo.CompanyDivisionID = companyDivisionID;
			creditMemo.PaymentTypeID = paymentTypeID;
			// Complete is never assigned here, so _OriginalComplete stays null and the memo is
			// treated as not previously complete.
			return creditMemo;
		}

		/// <summary>
		/// Indicates that the credit memo has been completed since it was saved.
		/// </summary>
		public bool CompletedSinceSave
		{
			get
			{
				// A memo whose original completion was never recorded counts as not previously
				// complete; e.g. an original of null with Complete true gives true, and an
				// original of true gives false whatever Complete is.
				bool wasComplete = !_OriginalComplete.HasValue ? false : _OriginalComplete.Value;
				return !wasComplete && _Complete;
			}
		}

		/// <summary>
		/// Updates totals.
		/// </summary>
		public override void Refresh()
		{
			// Runs every refresh part; the Details handler and the factories use this overload.
			Refresh(RefreshOptions.SubTotal | RefreshOptions.Shipping | RefreshOptions.Taxes);
		}

		/// <summary>
		/// Allows domain classes to refresh its amounts.
		/// </summary>
		/// <param name="Options">The options.</param>
		public void Refresh(RefreshOptions Options)
		{
			// Returns at once if a refresh is already in progress, which also stops the setter
			// hooks it triggers from re-entering.
			if (_Updating)
				return;
			try
			{
				// Set before any property is written, so every hook reached during the
				// recalculation returns early; the finally block clears the flag even when a tax
				// helper throws.
				_Updating = true;

				// Order subtotal.
				if ((Options & RefreshOptions.SubTotal) == RefreshOptions.SubTotal)
					SubTotal = Details.Select(details => (details.Cost * (decimal)details.Units) - 
						(ConvertEx.ToDecimal(details.ExchangeUnits) * ConvertEx.ToDecimal(details.ExchangedCost))).Sum();
				// In the subtotal above, each line adds Cost × Units minus ExchangeUnits ×
				// ExchangedCost, so an exchanged item lowers the credit; e.g. 3 units at 10.00
				// with one exchange unit at 4.00 adds 26.00, and an empty Details gives 0.
				if ((Options & RefreshOptions.Taxes)==RefreshOptions.Taxes)
					ARTools.GetApplicableTaxes(this);
				if ((Options & RefreshOptions.Taxes) == RefreshOptions.Taxes || (Options & RefreshOptions.Taxes) == RefreshOptions.TaxTotals)
					ARTools.UpdateTaxes(this, Details.ToArray());
				// remainder is the unrounded total: the subtotal plus shipping and both taxes,
				// less the return charge.
				decimal remainder = SubTotal + ShippingCost - _ReturnCharge + Tax1 + Tax2;
				// Rounded to cents away from zero, and recomputed whatever options were passed.
				GrandTotal = Math.Round(SubTotal + ShippingCost - _ReturnCharge + Tax1 + Tax2, 2, MidpointRounding.AwayFromZero);
				// The rounding keeps the difference in cents so Saved can post it as its own line
				// beside the unrounded parts; e.g. a remainder of 10.005 gives GrandTotal 10.01
				// and rounding 0.005, and -10.005 gives -10.01 and -0.005.
				_Rounding = GrandTotal - remainder;
			}
			finally
			{
				_Updating = false;
			}
		}
		
		/// <summary>
		/// Prepares the member for saving.
		/// </summary>
		public override ValidationResults Saving()
		{
			// A memo whose first recorded Complete value was true cannot be saved again; this
			// returns before any other check, so this is the only error reported.
			if (_OriginalComplete.HasValue && _OriginalComplete.Value)
			{
				AddError("The credit memo is already completed and cannot be changed.");
				return ValidationResults.Invalid;
			}

			ValidationResults results = ValidationResults.Valid;

			if (this.CompanyDivision == null)
			{
				AddError("You must specify the division.");
				results = ValidationResults.Invalid;
			}

			if (this.Contact == null)
			{
				AddError("ContactID", "The contact must be set.");
				results = ValidationResults.Invalid;
			}

            // Stops here when the division or the contact is missing, because the checks below
            // read CompanyDivision and would otherwise throw.
            if (results == ValidationResults.Invalid)
                return results;

			// Periods whose Status is above this threshold block the save; the GLEditWhileLocked
			// permission raises the threshold from 0 to 1, so periods at status 1 no longer block
			// those employees.
			int Status = 0;
			if (CurrentUser.Employee != null && CurrentUser.ReturnSecurityPermission("GLEditWhileLocked"))
				Status = 1;

			// The connection is disposed after the single count query.
			using (System.Data.IDbConnection Con = ApplicationSettings.Connection)
			{
				// Any blocking period for this division that ends on or after the memo date
				// rejects the save; e.g. without the permission, such a period with Status 1 is
				// enough.
				if (Database.IntValue("SELECT COUNT(*) FROM CompanyDivisionAccountingPeriods WHERE Status > @Status AND CompanyDivisionID = @DivisionID AND PeriodEnding >= @PeriodEnding", Con,
					new DBParam("Status", Status),
					new DBParam("DivisionID", this.CompanyDivision.ID),
					new DBParam("PeriodEnding", _Date)) > 0)
				{
					AddError(APIResources.Generic.AccountingPeriodLocked);
					results = ValidationResults.Invalid;
				}
			}

			// A warehouse is required as soon as one line's product, or its exchange product, must
			// be tracked in inventory; lines whose products can sell without inventory need none.
			if (!WarehouseID.HasValue && Details.Where(d => !d.Product.CanSellWithoutInventory || (d.ExchangeProduct != null && !d.ExchangeProduct.CanSellWithoutInventory)).Count() > 0)
			{
				AddError("WarehouseID", "Please select a valid warehouse.");
				results = ValidationResults.Invalid;
			}
			// Damaged lines need the division's damaged-goods account, which UpdateInventory
			// debits later.
			if (!CompanyDivision.DamagedGoodsAccountID.HasValue && Details.Where(d => d.Quality == (int) QualityCode.Damaged).Count() > 0)
			{
				AddError("You must have a damaged goods account setup");
				results = ValidationResults.Invalid;
			}
			// The A/P account is required on every save, whatever the lines hold.
			if (!CompanyDivision.APAccountID.HasValue)
			{
				AddError("You must have an A/P account setup");
				results = ValidationResults.Invalid;
			}
			if (PaymentType == null)
			{
				AddError("PaymentTypeID", "Please select the Credit Memo Type");
				results = ValidationResults.Invalid;
			}
			// Each failure after the early return adds its own error, so the caller sees the full
			// list at once.
			return results;
		}

		/// <summary>
		/// Updates after saving.
		/// </summary>
		public override UpdateResults Saved()
		{
			// Posting happens only on the save where the memo goes from not complete to complete;
			// other saves return success without touching the ledger.
			bool wasComplete = !_OriginalComplete.HasValue ? false : _OriginalComplete.Value;
			if (!wasComplete && _Complete)
			{
				// Ensure that there aren't any journal entries for this yet.  This should prevent duplicates.
				if ((from cdaj in DataContext.CompanyDivisionAccountJournalEntrySet
					 where cdaj.ItemID == this.ID
					 select cdaj.ID).Count() > 0)
					return UpdateResults.Successfull;

				CompanyDivisionAccountJournalEntry entry;
				// Income
				Dictionary<Guid, decimal> Incomes = new Dictionary<Guid, decimal>();
				
				// Lines with a positive Delta are debited to their product's income account for
				// this division and summed per account; First throws if the product has no
				// accounting row for the division.
				foreach (CreditMemoDetail id in Details.Where(d=>d.Delta.HasValue && d.Delta.Value > 0))
				{
					Guid? Income = (from pa in DataContext.ProductAccounting
									where pa.CompanyDivisionID == this.CompanyDivision.ID
									where pa.Product.ID == id.Product.ID
									select pa.IncomeAccountID).First();
					if (Income.HasValue)
					{
						// Two lines of 20.00 and 15.00 that share one income account produce a
						// single debit of 35.00.
						if (Incomes.ContainsKey(Income.Value))
							Incomes[Income.Value] += id.Delta.Value;
						else
							Incomes.Add(Income.Value, id.Delta.Value);
					}
					else
						throw new ArgumentNullException(id.Product.Name + " does not have an Income Account Configured.");
				}
				// One journal entry per income account, dated at the memo date with the time
				// removed and stamped with the memo's exchange rate as a float.
				foreach (KeyValuePair<Guid, decimal> kvp in Incomes)
				{
					entry = CompanyDivisionAccountJournalEntry.CreateCompanyDivisionAccountJournalEntry(DataContext);
					entry.ItemID = ID;
					entry.Debit = kvp.Value;
					entry.Date = Date.Date;
					entry.ItemType = JournalEntryTypes.ARCreditMemo;
					entry.ExchangeRate = ConvertEx.ToSingle(ExchangeRate);
					entry.CompanyDivisionAccountID = kvp.Key;
				}

				// Product Income
				Incomes = new Dictionary<Guid, decimal>();
				// Lines with an exchange product and a negative Delta are credited to the exchange
				// product's income account with the sign flipped; e.g. a Delta of -12.00 credits
				// 12.00.
				foreach (CreditMemoDetail id in Details.Where(d => d.ExchangeProductID.HasValue && d.Delta.HasValue && d.Delta.Value < 0))
				{
					Guid? Income = (from pa in DataContext.ProductAccounting
									where pa.CompanyDivisionID == this.CompanyDivision.ID
									where pa.Product.ID == id.ExchangeProductID
									select pa.IncomeAccountID).First();
					if (Income.HasValue)
					{
						if (Incomes.ContainsKey(Income.Value))
							Incomes[Income.Value] += ConvertEx.ToDecimal(id.Delta)*-1;
						else
							Incomes.Add(Income.Value, ConvertEx.ToDecimal(id.Delta)*-1);
					}
					else
						throw new ArgumentNullException(id.ExchangeProduct.Name + " does not have an Income Account Configured.");
				}
				foreach (KeyValuePair<Guid, decimal> kvp in Incomes)
				{
					entry = CompanyDivisionAccountJournalEntry.CreateCompanyDivisionAccountJournalEntry(DataContext);
					entry.ItemID = ID;
					entry.Credit = kvp.Value;
					entry.Date = Date.Date;
					entry.ItemType = JournalEntryTypes.ARCreditMemo;
					entry.ExchangeRate = ConvertEx.ToSingle(ExchangeRate);
					entry.CompanyDivisionAccountID = kvp.Key;
				}
				// Taxes
				if (SalesTax1ID.HasValue && Tax1 != 0.00m)
				{
					entry = CompanyDivisionAccountJournalEntry.CreateCompanyDivisionAccountJournalEntry(DataContext);
					entry.ItemID = ID;

					if (Tax1 > 0)
						entry.Debit = Tax1;
					else
						entry.Credit = Tax1 * -1;

					entry.Date = Date.Date;
					entry.ItemType = JournalEntryTypes.ARCreditMemo;
					entry.ExchangeRate = ConvertEx.ToSingle(ExchangeRate);
					// SalesTax1 is the navigation property, so it must be loaded or this line
					// throws.
					entry.CompanyDivisionAccountID = SalesTax1.DeductibleAccountID;
				}
				// Same treatment for the second tax, using SalesTax2's deductible account.
				if (SalesTax2ID.HasValue && Tax2 != 0.00m)
				{
					entry = CompanyDivisionAccountJournalEntry.CreateCompanyDivisionAccountJournalEntry(DataContext);
					entry.ItemID = ID;
					if (Tax2 > 0)
						entry.Debit = Tax2;
					else
						entry.Credit = Tax2 * -1;
					entry.Date = Date.Date;
					entry.ItemType = JournalEntryTypes.ARCreditMemo;
					entry.ExchangeRate = ConvertEx.ToSingle(ExchangeRate);
					entry.CompanyDivisionAccountID = SalesTax2.DeductibleAccountID;
				}
				// The rounding from Refresh goes to the division's rounding P&L account, as a
				// debit when positive.
				if (_Rounding != 0.00m)
				{
					entry = CompanyDivisionAccountJournalEntry.CreateCompanyDivisionAccountJournalEntry(DataContext);
					entry.ItemID = ID;
					if (_Rounding > 0)
						entry.Debit = _Rounding;
					else
						entry.Credit = _Rounding * -1;
					entry.Date = Date.Date;
					entry.ItemType = JournalEntryTypes.ARCreditMemo;
					entry.ExchangeRate = ConvertEx.ToSingle(ExchangeRate);
					entry.CompanyDivisionAccountID = CompanyDivision.RoundingPLAccountID;
				}
				// Shipping posts to the division's shipping account, as a debit when positive.
				if (ShippingCost != 0.00m)
				{
					entry = CompanyDivisionAccountJournalEntry.CreateCompanyDivisionAccountJournalEntry(DataContext);
					entry.ItemID = ID;
					if (ShippingCost > 0)
						entry.Debit = ShippingCost;
					else
						entry.Credit = ShippingCost * -1;
					entry.Date = Date.Date;
					entry.ItemType = JournalEntryTypes.ARCreditMemo;
					entry.ExchangeRate = ConvertEx.ToSingle(ExchangeRate);
					entry.CompanyDivisionAccountID = CompanyDivision.ShippingAccountID;
				}
				// The return charge uses the opposite sides, a credit when positive, and the same
				// shipping account as ShippingCost.
				if (ReturnCharge != 0.00m)
				{
					entry = CompanyDivisionAccountJournalEntry.CreateCompanyDivisionAccountJournalEntry(DataContext);
					entry.ItemID = ID;
					if (ReturnCharge > 0)
						entry.Credit = ReturnCharge;
					else
						entry.Debit = ReturnCharge * -1;
					entry.Date = Date.Date;
					entry.ItemType = JournalEntryTypes.ARCreditMemo;
					entry.ExchangeRate = ConvertEx.ToSingle(ExchangeRate);
					entry.CompanyDivisionAccountID = CompanyDivision.ShippingAccountID;
				}

				// The grand total is posted to the A/R account, as a credit when positive; the
				// sides follow Refresh, where shipping, taxes and rounding add to GrandTotal and
				// the return charge is subtracted from it.
				entry = CompanyDivisionAccountJournalEntry.CreateCompanyDivisionAccountJournalEntry(DataContext);
				entry.ItemID = ID;
				if (GrandTotal > 0)
					entry.Credit = GrandTotal;
				else
					entry.Debit = GrandTotal * -1;
				entry.Date = Date.Date;
				entry.ItemType = JournalEntryTypes.ARCreditMemo;
				entry.ExchangeRate = ConvertEx.ToSingle(ExchangeRate);
				entry.CompanyDivisionAccountID = CompanyDivision.ARAccountID;

				// Inventory is updated only on this completing save, after the ledger entries have
				// been created.
				UpdateInventory();
			}
			return UpdateResults.Successfull;
		}

		/// <summary>
		/// For each qualifying line, either adds an inventory item to the memo's warehouse or, for
		/// damaged goods, moves the value from cost of goods sold to the damaged-goods account.
		/// </summary>
		private void UpdateInventory()
		{
			// A line qualifies only if it has a product tracked in inventory, positive Units, a
			// quality below Missing, a positive Type, and an inventory row in this warehouse for
			// the same product and package; the Units filter also guards the per-unit division
			// below.
			var productQuery = (from id in Details
							   join i in DataContext.Inventory on new { p = id.ProductID, package = id.PackageID } equals new { p = i.ProductID, package = i.PackageID }
							   where i.WarehouseID == this.WarehouseID
							   where id.Product != null
							   where !id.Product.CanSellWithoutInventory
							   where id.Units > 0
							   where id.Quality < (int)QualityCode.Missing
							   where id.Type > 0
							   select new { InventoryID = i.ID, id.ProductID, id.PackageID, Serial = id.Product.SerialNumberRule, id.Units, id.ID, id.Quality }).ToList();

			// When no line qualifies, the method returns before any connection is opened.
			if (productQuery.Count == 0)
				return;

			using (var Con = ApplicationSettings.Connection)
			{
				foreach (var Detail in productQuery)
				{
					// Matches the package exactly, treating two null packages as equal, and
					// creates the inventory row when none exists.
					Inventory I = (from inv in DataContext.Inventory
								   where inv.WarehouseID == this.WarehouseID
								   where inv.ProductID == Detail.ProductID
								   where ((inv.PackageID == null && Detail.PackageID == null) || (inv.PackageID == Detail.PackageID))
								   select inv).FirstOrDefault();
					if (I == null)
						I = Inventory.CreateInventory(DataContext, this.WarehouseID.Value, Detail.ProductID, Detail.PackageID);
					// The database function InventoryValuation returns the value of these units
					// for the division; it is posted as a total for damaged lines and divided by
					// Units for per-unit valuation.
					decimal value = Database.DecimalValue("SELECT dbo.InventoryValuation(@InventoryID, @Units, @DivisionID)", Con,
						new DBParam("InventoryID", I.ID),
						new DBParam("Units", Detail.Units),
						new DBParam("DivisionID", this.CompanyDivisionID));
					// Damaged goods do not go back on hand: their value is credited to the
					// product's COGS account and debited to the division's damaged-goods account,
					// which Saving required; First throws if the product has no accounting row for
					// the division.
					if (Detail.Quality == (int)QualityCode.Damaged)
					{
						var q = (from pa in DataContext.ProductAccounting
								 where pa.Product.ID == Detail.ProductID
								 where pa.CompanyDivisionID == this.CompanyDivision.ID
								 select new { COGSAccountID = (Guid?) pa.COGSAccountID, InventoryAccountID = (Guid?) pa.InventoryAccountID }).First();
						var entry = CompanyDivisionAccountJournalEntry.CreateCompanyDivisionAccountJournalEntry(DataContext);
						entry.ItemID = ID;
						entry.Credit = value;
						entry.Date = Date.Date;
						entry.ItemType = JournalEntryTypes.ARCreditMemo;
						entry.CompanyDivisionAccountID = q.COGSAccountID.Value;

						entry = CompanyDivisionAccountJournalEntry.CreateCompanyDivisionAccountJournalEntry(DataContext);
						entry.ItemID = ID;
						entry.Debit = value;
						entry.Date = Date.Date;
						entry.ItemType = JournalEntryTypes.ARCreditMemo;
						entry.CompanyDivisionAccountID = CompanyDivision.DamagedGoodsAccountID.Value;
					}
					else
					{
						// Other qualities add an inventory item holding the returned quantity,
						// tagged with the memo ID and the line's quality.
						InventoryItem ITM = InventoryItem.CreateInventoryItem(I);
						ITM.Quantity = Detail.Units;
						ITM.ItemID = ID;
						ITM.Quality = Detail.Quality;
						// Only Good and OpenBox set a valuation; any other quality below Missing
						// leaves Valuation as it was created.
						switch ((QualityCode)Detail.Quality)
						{
							case QualityCode.Good:
								// The per-unit value is rounded to the division's display
								// decimals; e.g. a value of 30.00 for 4 units at 2 decimals gives
								// 7.50.
								ITM.Valuation = Math.Round(value / ConvertEx.ToDecimal(Detail.Units), CompanyDivision.DisplayDecimalPlaces, MidpointRounding.AwayFromZero);
								break;
							case QualityCode.OpenBox:
								// Open-box stock takes the rounded per-unit value times the
								// division's open-box factor; e.g. 7.50 with a factor of 0.8 gives
								// 6.00.
								ITM.Valuation = Math.Round(value / ConvertEx.ToDecimal(Detail.Units), CompanyDivision.DisplayDecimalPlaces, MidpointRounding.AwayFromZero) * ConvertEx.ToDecimal(CompanyDivision.OpenBoxDiscountValuation);
								break;
						}
					}
				}
			}
		}

		#region IARObject Members

		global::System.Guid? IARObject.ContactID
		{
			get
			{
				// A contact left at the default Guid is reported to A/R code as null rather than
				// as a key.
				return (ContactID == default(Guid)) ? (Guid?)null : ContactID;
			}
		}

		/// <summary>
		/// Credit memos never require a signature, and assignments are ignored.
		/// </summary>
		bool IARObject.RequireSignature
		{
			get
			{
				return false;
			}
			set
			{
				
			}
		}

		/// <summary>
		/// Captures only the first assignment: once _OriginalComplete has a value, later changes to
		/// Complete leave it alone, so CompletedSinceSave and Saved compare against that first
		/// value.
		/// </summary>
		private void OnCompleteChanged()
		{
			if (!_OriginalComplete.HasValue)
				_OriginalComplete = Complete;
		}

		/// <summary>
		/// The Grand Total, formatted for display.
		/// </summary>
		public decimal DisplayGrandTotal
		{
			get
			{
				// Stored amounts are divided by ExchangeRate for display and multiplied back on
				// set; e.g. GrandTotal 150.00 at a rate of 1.5 shows 100.00, and setting 100.00
				// stores 150.00, while a zero rate makes this getter throw DivideByZeroException.
				return _GrandTotal / ConvertEx.ToDecimal(ExchangeRate);
			}
			set
			{
				// Goes through the GrandTotal setter, so the change is reported, but the next
				// Refresh replaces it.
				GrandTotal = value * ConvertEx.ToDecimal(ExchangeRate);
			}
		}

		/// <summary>
		/// The sub total, formatted for display.
		/// </summary>
		public decimal DisplaySubTotal
		{
			get
			{
				return _SubTotal / ConvertEx.ToDecimal(ExchangeRate);
			}
			set
			{
				// Stored through SubTotal, which the next subtotal refresh recomputes from
				// Details.
				SubTotal = value * ConvertEx.ToDecimal(ExchangeRate);
			}
		}

		/// <summary>
		/// The Return Charge, formatted for display.
		/// </summary>
		public decimal DisplayReturnCharge
		{
			get
			{
				return _ReturnCharge / ConvertEx.ToDecimal(ExchangeRate);
			}
			set
			{
				// Goes through ReturnCharge, so its hook runs a refresh.
				ReturnCharge = value * ConvertEx.ToDecimal(ExchangeRate);
			}
		}

		/// <summary>
		/// The shipping cost, formatted for display.
		/// </summary>
		public decimal DisplayShippingCost
		{
			get
			{
				return ShippingCost / ConvertEx.ToDecimal(ExchangeRate);
			}
			set
			{
				// Goes through ShippingCost, so the converted amount is then rounded to cents and
				// the totals refresh; e.g. 3.333 at rate 1 stores 3.33.
				ShippingCost = value * ConvertEx.ToDecimal(ExchangeRate);
			}
		}

		/// <summary>
		/// Tax 1, formatted for display.
		/// </summary>
		public decimal DisplayTax1
		{
			get
			{
				return Tax1 / ConvertEx.ToDecimal(ExchangeRate);
			}
			set
			{
				// Goes through Tax1, whose hook refreshes the totals.
				Tax1 = value * ConvertEx.ToDecimal(ExchangeRate);
			}
		}

		/// <summary>
		/// Tax 2, formatted for display.
		/// </summary>
		public decimal DisplayTax2
		{
			get
			{
				return Tax2 / ConvertEx.ToDecimal(ExchangeRate);
			}
			set
			{
				Tax2 = value * ConvertEx.ToDecimal(ExchangeRate);
			}
		}

		string IARObject.Currency
		{
			get
			{
				// Without an attached invoice, the currency is reported as an empty string.
				if (this.Invoice != null)
					return this.Invoice.Currency;
				else
					return String.Empty;
			}
		}

		#endregion

		#region Primitive Properties

		/// <summary>
		/// Not used for credit memos.
		/// </summary>
		[Obsolete("Not used for Credit Memos")]
		public ShippingMethod ShippingMethod
		{
			get
			{
				return null;
			}
			set
			{
			}
		}

        /// <summary>
        /// Creates an object.
        /// </summary>
        public CreditMemo() : base()
        {
            // Any later add or remove of a detail line triggers a full Refresh through the handler
            // below.
            Details.AssociationChanged += new CollectionChangeEventHandler(Details_AssociationChanged);
        }

        void Details_AssociationChanged(object sender, CollectionChangeEventArgs e)
        {
            // Refresh is what loading the lines raises: the stored totals stay as they are.
            if (_Updating || e.Action == CollectionChangeAction.Refresh)
                return;
            // Additions and removals recompute every total, taxes included.
            Refresh();
        }
        
        /// <summary>
        /// Indicates that a price break was applied to an item during checkout.
        /// </summary>
        public void RaisePriceBreakApplied()
        {
        }

		#endregion

		#region Navigation Properties

		[XmlIgnore, SoapIgnore, DataMember, EdmRelationshipNavigationProperty("Callator", "FK_MemberReturnDetails_MemberReturns", "MemberReturnDetail")]
		public global::System.Data.Objects.DataClasses.EntityCollection<CreditMemoDetail> Details
		{
			get
			{
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<CreditMemoDetail>("Callator.FK_MemberReturnDetails_MemberReturns", "MemberReturnDetail");
			}
			// A null assignment is ignored; only a non-null collection is handed to the
			// relationship manager.
			set
			{
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<CreditMemoDetail>("Callator.FK_MemberReturnDetails_MemberReturns", "MemberReturnDetail", value);
				}
			}
		}

		[XmlIgnore, SoapIgnore, DataMember, EdmRelationshipNavigationProperty("Callator", "FK_MemberReturns_Members", "Contact")]
		public Contact Contact
		{
			// Saving requires this to be non-null.
			get
			{
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.Contact>("Callator.FK_MemberReturns_Members", "Contact").Value;
			}
			set
			{
				((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.Contact>("Callator.FK_MemberReturns_Members", "Contact").Value = value;
			}
		}

		[Browsable(false), DataMember]
		public global::System.Data.Objects.DataClasses.EntityReference<Contact> ContactReference
		{
			get
			{
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("Callator.FK_MemberReturns_Members", "Contact");
			}
			set
			{
				// A null assignment is ignored and the current reference stays in place; each
				// Reference property below follows the same pattern.
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Contact>("Callator.FK_MemberReturns_Members", "Contact", value);
				}
			}
		}

		[XmlIgnore, SoapIgnore, DataMember, EdmRelationshipNavigationProperty("Callator", "InvoiceCreditMemo", "Invoice")]
		public global::Evolution.API.Invoice Invoice
		{
			get
			{
				// UpdateExchangeRate reads this invoice's Currency and IARObject.Currency returns
				// it, so both depend on the invoice being attached.
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.Invoice>("Callator.InvoiceCreditMemo", "Invoice").Value;
			}
			set
			{
				((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.Invoice>("Callator.InvoiceCreditMemo", "Invoice").Value = value;
			}
		}

		[Browsable(false), DataMember]
		public global::System.Data.Objects.DataClasses.EntityReference<global::Evolution.API.Invoice> InvoiceReference
		{
			get
			{
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.Invoice>("Callator.InvoiceCreditMemo", "Invoice");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Evolution.API.Invoice>("Callator.InvoiceCreditMemo", "Invoice", value);
				}
			}
		}

		[XmlIgnore, SoapIgnore, DataMember, EdmRelationshipNavigationProperty("Callator", "CompanyDivisionSalesTaxCreditMemo", "CompanyDivisionSalesTax")]
		public global::Evolution.API.CompanyDivisionSalesTax SalesTax1
		{
			get
			{
				// Saved reads its DeductibleAccountID when it posts Tax1.
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.CompanyDivisionSalesTax>("Callator.CompanyDivisionSalesTaxCreditMemo", "CompanyDivisionSalesTax").Value;
			}
			set
			{
				((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.CompanyDivisionSalesTax>("Callator.CompanyDivisionSalesTaxCreditMemo", "CompanyDivisionSalesTax").Value = value;
			}
		}

		[Browsable(false), DataMember]
		public global::System.Data.Objects.DataClasses.EntityReference<global::Evolution.API.CompanyDivisionSalesTax> SalesTax1Reference
		{
			get
			{
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.CompanyDivisionSalesTax>("Callator.CompanyDivisionSalesTaxCreditMemo", "CompanyDivisionSalesTax");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Evolution.API.CompanyDivisionSalesTax>("Callator.CompanyDivisionSalesTaxCreditMemo", "CompanyDivisionSalesTax", value);
				}
			}
		}

		[XmlIgnore, SoapIgnore, DataMember, EdmRelationshipNavigationProperty("Callator", "CompanyDivisionSalesTaxCreditMemo1", "CompanyDivisionSalesTax")]
		public global::Evolution.API.CompanyDivisionSalesTax SalesTax2
		{
			get
			{
				// Saved reads its DeductibleAccountID when it posts Tax2.
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.CompanyDivisionSalesTax>("Callator.CompanyDivisionSalesTaxCreditMemo1", "CompanyDivisionSalesTax").Value;
			}
			set
			{
				((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.CompanyDivisionSalesTax>("Callator.CompanyDivisionSalesTaxCreditMemo1", "CompanyDivisionSalesTax").Value = value;
			}
		}

		[Browsable(false), DataMember]
		public global::System.Data.Objects.DataClasses.EntityReference<global::Evolution.API.CompanyDivisionSalesTax> SalesTax2Reference
		{
			get
			{
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.CompanyDivisionSalesTax>("Callator.CompanyDivisionSalesTaxCreditMemo1", "CompanyDivisionSalesTax");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Evolution.API.CompanyDivisionSalesTax>("Callator.CompanyDivisionSalesTaxCreditMemo1", "CompanyDivisionSalesTax", value);
				}
			}
		}

		[XmlIgnore, SoapIgnore, DataMember, EdmRelationshipNavigationProperty("Callator", "CompanyDivisionCreditMemo", "CompanyDivision")]
		public global::Evolution.API.CompanyDivision CompanyDivision
		{
			get
			{
				// Saving, Saved, UpdateExchangeRate and UpdateInventory all read this; the date
				// and invoice hooks skip the rate lookup while it is null.
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.CompanyDivision>("Callator.CompanyDivisionCreditMemo", "CompanyDivision").Value;
			}
			set
			{
				((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.CompanyDivision>("Callator.CompanyDivisionCreditMemo", "CompanyDivision").Value = value;
			}
		}

		[Browsable(false), DataMember]
		public global::System.Data.Objects.DataClasses.EntityReference<global::Evolution.API.CompanyDivision> CompanyDivisionReference
		{
			get
			{
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.CompanyDivision>("Callator.CompanyDivisionCreditMemo", "CompanyDivision");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Evolution.API.CompanyDivision>("Callator.CompanyDivisionCreditMemo", "CompanyDivision", value);
				}
			}
		}

		[XmlIgnore, SoapIgnore, DataMember, EdmRelationshipNavigationProperty("Callator", "WarehouseCreditMemo", "Warehouse")]
		public global::Evolution.API.Warehouse Warehouse
		{
			get
			{
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.Warehouse>("Callator.WarehouseCreditMemo", "Warehouse").Value;
			}
			set
			{
				((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.Warehouse>("Callator.WarehouseCreditMemo", "Warehouse").Value = value;
			}
		}

		[Browsable(false), DataMember]
		public global::System.Data.Objects.DataClasses.EntityReference<global::Evolution.API.Warehouse> WarehouseReference
		{
			get
			{
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.Warehouse>("Callator.WarehouseCreditMemo", "Warehouse");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Evolution.API.Warehouse>("Callator.WarehouseCreditMemo", "Warehouse", value);
				}
			}
		}

		[XmlIgnore, SoapIgnore, DataMember, EdmRelationshipNavigationProperty("Callator", "PaymentTypeCreditMemo", "PaymentType")]
		public global::Evolution.API.PaymentType PaymentType
		{
			get
			{
				// Saving rejects the memo while this is null.
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.PaymentType>("Callator.PaymentTypeCreditMemo", "PaymentType").Value;
			}
			set
			{
				((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.PaymentType>("Callator.PaymentTypeCreditMemo", "PaymentType").Value = value;
			}
		}

		[Browsable(false), DataMember]
		public global::System.Data.Objects.DataClasses.EntityReference<global::Evolution.API.PaymentType> PaymentTypeReference
		{
			get
			{
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.PaymentType>("Callator.PaymentTypeCreditMemo", "PaymentType");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Evolution.API.PaymentType>("Callator.PaymentTypeCreditMemo", "PaymentType", value);
				}
			}
		}

		[XmlIgnore, SoapIgnore, DataMember, EdmRelationshipNavigationProperty("Callator", "CreditMemoPayment", "Payment")]
		public global::System.Data.Objects.DataClasses.EntityCollection<global::Evolution.API.Payment> Payments
		{
			get
			{
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Evolution.API.Payment>("Callator.CreditMemoPayment", "Payment");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Evolution.API.Payment>("Callator.CreditMemoPayment", "Payment", value);
				}
			}
		}

		#endregion
	}
}
