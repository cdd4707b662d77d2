/*
 * Defines the payment entity the data container tracks, with the rules that keep its converted
 * amounts, allocation totals and ledger postings consistent. Scalar setters report each change for
 * tracking, and a few of them call handlers that raise this class's own events and look up the
 * exchange rate again in the company's rate table. A rate change first has every payment detail
 * recalculate, then Refresh sums the details back into ExchangePL and TotalAllocated. Saving
 * checks the payment before it is stored, and Saved then posts journal entries as differences
 * against what earlier saves already posted for the same payment. The _Updating flag is shared
 * state that silences events and Refresh while the factory methods or Refresh itself set several
 * fields at once.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using Caltanex;
using System.Runtime.Serialization;

namespace Evolution.API
{
	/// <summary>
	/// There are no comments for Payment in the schema.
	/// </summary>
	[Serializable()]
	[DataContractAttribute(IsReference=true)]
	[EdmEntityTypeAttribute(NamespaceName="Callator", Name="Payment")]
	public class Payment : CallatorObject, ICallatorObject
	{
		/// <summary>
		/// Each event is raised after its property has been stored and reported, and only while
		/// _Updating is false, because every OnXChanged handler returns early when the flag is set;
		/// the factory methods rely on this to link a contact and division without firing anything.
		/// </summary>
		public event EventHandler<EventArgs> DateOfPaymentChanged;
		public event EventHandler<EventArgs> AmountChanged;
		public event EventHandler<EventArgs> ContactChanged;
		public event EventHandler<EventArgs> PaymentTypeChanged;
		public event EventHandler<EventArgs> CurrencyChanged;
		public event EventHandler<EventArgs> CompanyDivisionChanged;

		/// <summary>
		/// Hooks the details collection so that adding or removing a detail sums the totals again;
		/// every instance gets this hook, including those built by the factory methods and by the
		/// object initializer further down.
		/// </summary>
		public Payment()
		{
			PaymentDetails.AssociationChanged += PaymentDetails_AssociationChanged;
		}

		/// <summary>
		/// Skipped while _Updating is set, so that Refresh is not started again from inside a bulk
		/// update that is already changing the details or the totals.
		/// </summary>
		void PaymentDetails_AssociationChanged(object sender, System.ComponentModel.CollectionChangeEventArgs e)
		{
			if (_Updating) return;
			Refresh();
		}

		/// <summary>
		/// Maps the nullable status to a display label: a null status, or any value outside the
		/// five handled cases, gives "&lt;unknown&gt;".
		/// </summary>
		public string StatusText
		{
			get
			{
				if (!Status.HasValue) return "<unknown>";
				
				switch (Status.Value)
				{
					case PaymentStatuses.Unreconciled:
						return "Unreconciled";
					case PaymentStatuses.Reconciled:
						return "Reconciled";
					case PaymentStatuses.Cleared:
						return "Cleared";
					case PaymentStatuses.NSF:
						return "NSF";
					case PaymentStatuses.Authorized:
						return "Authorized";	
				}
				return "<unknown>";
			}
			set
			{
				
			}
		}

		/// <summary>
		/// The part of the payment amount that is not yet allocated
		/// </summary>
		public decimal Remaining
		{
			// Both operands are in the stored currency. For example, Amount 150 with
			// TotalAllocated 100 leaves 50, and a payment allocated beyond its amount gives a
			// negative figure.
			get
			{
				return Amount - TotalAllocated;
			}
		}

		/// <summary>
		/// Converts between the stored Amount and the figure shown to the user: reading divides by
		/// ExchangeRate and writing multiplies by it. At a rate of 1.25, entering 100 stores 125,
		/// and reading back gives 100. Writing goes through Amount, so AmountChanged fires as
		/// usual.
		/// </summary>
		public decimal DisplayAmount
		{
			get
			{
				return Amount/Caltanex.ConvertEx.ToDecimal(ExchangeRate);
			}
			set
			{
				Amount = value*Caltanex.ConvertEx.ToDecimal(ExchangeRate);
			}
		}

		/// <summary>
		/// The same conversion for ExchangePL. A value written here lasts only until the next
		/// Refresh, which replaces ExchangePL with the sum of the details' exchange deltas.
		/// </summary>
		public decimal DisplayExchangePL
		{
			get
			{
				return ExchangePL / Caltanex.ConvertEx.ToDecimal(ExchangeRate);
			}
			set
			{
				ExchangePL = value * Caltanex.ConvertEx.ToDecimal(ExchangeRate);
			}
		}

		/// <summary>
		/// Remaining in display terms. It is read-only because Remaining is itself derived from
		/// Amount and TotalAllocated; at a rate of 1.25, a stored remainder of 50 shows as 40.
		/// </summary>
		public decimal DisplayRemaining
		{
			get
			{
				return Remaining / Caltanex.ConvertEx.ToDecimal(ExchangeRate);
			}
		}

		/// <summary>
		/// Called from the Amount setter after the change is reported. DisplayAmount and Remaining
		/// move with Amount but raise no events of their own, so listeners that show them should
		/// watch this event.
		/// </summary>
		private void OnAmountChanged()
		{
			if (_Updating) return;
			if (AmountChanged != null) AmountChanged(this, EventArgs.Empty);
		}

		/// <summary>
		/// The event is raised before the rate is read again, so its handlers still see the old
		/// ExchangeRate. The lookup that follows matters because rate rows cover date ranges, and a
		/// new date can fall into a different row.
		/// </summary>
		private void OnDateOfPaymentChanged()
		{
			if (_Updating) return;
			if (DateOfPaymentChanged != null) DateOfPaymentChanged(this, EventArgs.Empty);
			UpdateExchangeRate();
		}

		private void OnContactIDChanged()
		{
			if (_Updating) return;
			if (ContactChanged != null) ContactChanged(this, EventArgs.Empty);
		}

		/// <summary>
		/// Runs in the opposite order to the date handler: the rate is read again first, so
		/// CurrencyChanged handlers already see the rate for the new currency.
		/// </summary>
		private void OnCurrencyChanged()
		{
			if (_Updating) return;
			UpdateExchangeRate();
			if (CurrencyChanged != null) CurrencyChanged(this, EventArgs.Empty);
		}

		private void OnPaymentTypeIDChanged()
		{
			if (_Updating) return;
			if (PaymentTypeChanged != null) PaymentTypeChanged(this, EventArgs.Empty);
		}

		private void OnCompanyDivisionIDChanged()
		{
			if (_Updating) return;
			if (CompanyDivisionChanged != null) CompanyDivisionChanged(this, EventArgs.Empty);
		}

		/// <summary>
		/// Picks the rate for the division's parent company and this payment's Currency whose range
		/// covers DateOfPayment, counting a null DateTo as open-ended. With no division linked it
		/// returns and leaves the rate as it is. Assigning ExchangeRate at the end runs the whole
		/// rate-change chain: the details recalculate, then Refresh sums them.
		/// </summary>
		private void UpdateExchangeRate()
		{
			if (CompanyDivision == null) return;

			var CompanyID = CompanyDivision.ParentCompany.ID;

			// The query has no ordering, so if two ranges for the same currency overlap the
			// payment date, whichever matching row comes back first is used.
			float? exchangeRate =
				(from er in DataContext.CompanyExchangeRateSet
				 where
					er.Company.ID == CompanyID &&
					er.Currency == Currency &&
					er.DateFrom <= DateOfPayment &&
					(er.DateTo == null || er.DateTo >= DateOfPayment)
				 select er.ExchangeRate).FirstOrDefault();

			// No matching row, or a stored rate of zero, falls back to 1, which treats the payment
			// as unconverted and keeps the display properties from dividing by zero.
			if (exchangeRate == null || exchangeRate == 0) exchangeRate = 1;

			ExchangeRate = exchangeRate.Value;
		}

		/// <summary>
		/// Runs from the ExchangeRate setter before the new value is stored, so each detail is
		/// handed the incoming rate explicitly instead of reading it from the payment. A zero rate
		/// skips the recalculation and leaves the details as they were.
		/// </summary>
		private void OnExchangeRateChanging(float value)
		{
			if (value == 0) return;

			// Each detail receives its own DisplayAmount together with the new rate.
			PaymentDetails.ForEach<PaymentDetail>(d => d.CalcExchange(d.DisplayAmount, value));
		}


		/// <summary>
		/// Called once the new rate is stored; Refresh then sums the details' recalculated deltas
		/// back into ExchangePL.
		/// </summary>
		private void OnExchangeRateChanged()
		{
			Refresh();
		}

		/// <summary>
		/// Recomputes the two derived totals from the details. The flag stays set for the whole
		/// block so that the AssociationChanged hook and the change handlers stay silent, and the
		/// finally block clears it even if reading a detail throws. A call made while the flag is
		/// already set does nothing.
		/// </summary>
		public override void Refresh()
		{
			if (_Updating) return;
			try
			{
				_Updating = true;
				// This goes through the ExchangePL property, so the change is reported. If there
				// are no details, the nullable sum is null and is converted to 0.
				ExchangePL = ConvertEx.ToDecimal(PaymentDetails.Sum(d => (decimal?) d.ExchangeDelta));
				// Only details whose ItemType has a numeric value below 3 count as allocated. For
				// example, details of 40 and 60 of such types, plus one of a higher type, give
				// 100. An empty collection gives 0.
				TotalAllocated = PaymentDetails.Where(pd => (int) pd.ItemType < 3).Sum(pd => pd.Amount);
			}
			finally
			{
				_Updating = false;
			}
		}

		/// <summary>
		/// Runs before the payment is stored. The first two checks return Invalid at once because
		/// everything after them reads PaymentType and CompanyDivision. The later checks each add
		/// an error and carry on, so the user sees every remaining problem in one pass.
		/// </summary>
		public override ValidationResults Saving()
		{

			var ret = ValidationResults.Valid;

			// An empty Guid means no payment type was chosen, and the switch further down reads
			// PaymentType.ItemType.
			if (PaymentTypeID == Guid.Empty)
			{
				AddError("PaymentTypeID", "Please select a payment type");
				return ValidationResults.Invalid;
			}

			// Every later account check reads an ID from the division, so it must be chosen first.
			if (CompanyDivisionID == Guid.Empty)
			{
				AddError("CompanyDivisionID", "You must select the division that this payment will be attached to.");
				return ValidationResults.Invalid;
			}

			// A missing contact is recorded, but the remaining checks still run.
			if (ContactID == null)
			{
				AddError("ContactID", "You must select a contact that this payment will be attached to.");
				ret = ValidationResults.Invalid;
			}

			// A payment at a rate other than 1 needs the division's exchange P&L account, since
			// exchange differences are posted there in Saved.
			if (ExchangeRate != 1 && CompanyDivision.ExchangePLAccountID == null)
			{
				AddError("Your Exchange P&L account is not set in your company division setup. Please setup the Exchange P&L account before continuing.");
				ret = ValidationResults.Invalid;
			}

			// The account checks depend on whether the type is a receivable or a payable payment.
			// Other item types, such as APBillAdjustment, get only the allocation checks after the
			// switch.
			switch (PaymentType.ItemType)
			{
				case PaymentItemType.ARPayment:
					// The deposit account is required because Saved posts the whole payment amount
					// against it.
					if (DepositAccount == null)
					{
						AddError("DepositAccountID", "You must select the deposit account that this payment will be attached to.");
						ret = ValidationResults.Invalid;
					}

					// Saved reads ARAccountID.Value for receivables, so the division must have it.
					if (CompanyDivision.ARAccountID == null)
					{
						AddError("Your A/R account is not set in your company division setup. Please setup the A/R account before continuing.");
						ret = ValidationResults.Invalid;
					}


					// Any unallocated part goes to the trust account in Saved, so that account
					// must exist whenever the allocations fall short. For example, Amount 100 with
					// 70 allocated leaves 30 for trust.
					if (TotalAllocated < Amount && CompanyDivision.TrustAccountID == null)
					{
						AddError("Your trust account is not set in your company division setup. Please setup the trust account before continuing.");
						ret = ValidationResults.Invalid;
					}

					// A receivable tied to a credit memo is a repayment and must not be positive,
					// and any other receivable must not be negative. Zero passes both tests.
					if (CreditMemoID != null && Amount > 0)
					{
						ret = ValidationResults.Invalid;
						AddError("A repayment must be a negative amount.");
					}
					else if (CreditMemoID == null && Amount < 0)
					{
						ret = ValidationResults.Invalid;
						AddError("A payment must be a positive amount.");
					}
					break;

				case PaymentItemType.APPayment:
					// For a payable, the same field names the account the money is withdrawn from.
					if (DepositAccountID == null)
					{
						AddError("DepositAccountID", "You must select the withdrawal account that this payment will be attached to.");
						ret = ValidationResults.Invalid;
					}

					// Saved reads APAccountID.Value for payables.
					if (CompanyDivision.APAccountID == null)
					{
						AddError("Your A/P account is not set in your company division setup. Please setup the A/P account before continuing.");
						ret = ValidationResults.Invalid;
					}

					// Same trust rule as for receivables: an under-allocated payable parks the
					// rest in trust.
					if (TotalAllocated < Amount && CompanyDivision.TrustAccountID == null)
					{
						AddError("Your trust account is not set in your company division setup. Please setup the trust account before continuing.");
						ret = ValidationResults.Invalid;
					}


					// Payables have no repayment case, so any negative amount is rejected.
					if (Amount < 0)
					{
						ret = ValidationResults.Invalid;
						AddError("A payment must be a positive amount.");
					}

					// Each detail that points at an item is checked against that bill's balance;
					// details with an empty ItemID are skipped.
					foreach (var pd in PaymentDetails.Where(d => d.ItemID != Guid.Empty))
					{
						// Looks the bill up by the detail's ItemID and asks the container's
						// BillBalance function for its balance, passing DateTime.MaxValue as the
						// date.
						var bills = from b in DataContext.BillSet
						            where b.ID == pd.ItemID
						            select b;

						var bal = ConvertEx.ToDecimal(bills
							.Select(b => DataContext.BillBalance(b.ID, DateTime.MaxValue))
							.FirstOrDefault());

						// Both figures are in the stored currency. The message divides the balance
						// by ExchangeRate so that it reads in display terms; for example, a
						// balance of 125 at rate 1.25 is shown as 100.00. The error is set on the
						// detail's ExchangeAmount field.
						if (bal < pd.Amount)
						{
							pd.AddError("ExchangeAmount",
							            string.Format("Please enter an amount less than or equal to the amount owing on the bill: {0:n2}", bal/ConvertEx.ToDecimal(ExchangeRate)));
							// The container refuses a save on the payment's own errors only, so the
							// line's message is repeated here.
							AddError(pd["ExchangeAmount"]);
							ret = ValidationResults.Invalid;
						}
					}
					break;
			}

			// Invoice allocations are positive and may not exceed the payment. With Amount 100,
			// invoice details totalling 120 fail and a total of 100 passes. A zero total skips the
			// test.
			var totalInvoice = PaymentDetails.Where(pd => pd.ItemType == PaymentDetailTypes.Invoice).Sum(pd => pd.Amount);

			if (totalInvoice > 0 && totalInvoice > Amount)
			{
				AddError("The amount of the payment must be greater than or equal to the amount allocated.");
				ret = ValidationResults.Invalid;
			}

			// The same variable is reused for credit-memo details, which the next test treats as
			// negative. A repayment of -50 with credit-memo details totalling -80 fails, because
			// -80 is below -50.
			totalInvoice = PaymentDetails.Where(pd => pd.ItemType == PaymentDetailTypes.CreditMemo).Sum(pd => pd.Amount);

			if (totalInvoice < 0 && totalInvoice < Amount)
			{
				AddError("The amount of the repayment must be greater than or equal to the amount allocated.");
				ret = ValidationResults.Invalid;
			}

			return ret;
		}

		/// <summary>
		/// Posts journal entries for this payment after it is stored. Each run reads the entries
		/// already recorded under this payment's ID, works out what each account should hold now,
		/// and adds entries only for the difference, so saving again after changing allocations
		/// posts just the change. The division must have its trust, exchange P&amp;L and rounding
		/// P&amp;L accounts set, because their IDs are read with .Value.
		/// </summary>
		public override UpdateResults Saved()
		{
			// A deferred query over the entries already recorded under this payment's ID; each
			// Where, Sum and Count below runs it again.
			var glentries = DataContext.CompanyDivisionAccountJournalEntrySet.Where(glentry => glentry.ItemID == ID);

			// Recomputed here rather than taken from Refresh, using the same rule that only detail
			// types below 3 count as allocated.
			TotalAllocated = ConvertEx.ToDecimal(PaymentDetails.Where(pd => (int) pd.ItemType < 3).Sum(pd => pd.Amount));

			// Amounts are rounded to cents with halves going away from zero, so 10.005 becomes
			// 10.01 and -10.005 becomes -10.01.
			var allocated = Math.Round(TotalAllocated, 2, MidpointRounding.AwayFromZero);

			// The net of debit minus credit that earlier saves put on the trust account.
			var prevTrust = ConvertEx.ToDecimal(glentries.Where(t => t.CompanyDivisionAccountID == CompanyDivision.TrustAccountID.Value).Sum(t => (decimal?) (t.Debit - t.Credit)));
			// The unallocated part of the amount is what goes to trust.
			var unallocated = Math.Round(Amount - TotalAllocated, 2, MidpointRounding.AwayFromZero);
			var trustAmount = Math.Round(unallocated, 2, MidpointRounding.AwayFromZero);

			var prevExchangePL = ConvertEx.ToDecimal(glentries.Where(t => t.CompanyDivisionAccountID == CompanyDivision.ExchangePLAccountID.Value).Sum(t => (decimal?) (t.Debit - t.Credit)));

			var prevRoundingPL = ConvertEx.ToDecimal(glentries.Where(t => t.CompanyDivisionAccountID == CompanyDivision.RoundingPLAccountID.Value).Sum(t => (decimal?) (t.Debit - t.Credit)));

			var roundedAmount = Math.Round(Amount, 2, MidpointRounding.AwayFromZero);

			// Adds up the change each rounding made. For example, Amount 100.005 and
			// TotalAllocated 60.004 give roundedAmount 100.01, allocated 60.00 and unallocated
			// 40.00 (rounded from 40.001), so roundingTotal = 0.005 - 0.004 + 0 = 0.001.
			var roundingTotal = (roundedAmount - Amount) + (allocated - TotalAllocated) + (trustAmount - unallocated);

			decimal exchangePLDelta;
			decimal roundingDelta;
			decimal trustDelta;

			// Each branch fixes which side each account takes. The deposit is posted once, and the
			// allocation, trust, exchange and rounding lines are posted as differences whenever
			// they are non-zero.
			switch (PaymentType.ItemType)
			{

				// For a receivable, the deposit account is debited with the whole payment, the
				// receivable account is credited with the allocated part, and trust is credited
				// with the rest.
				case PaymentItemType.ARPayment:

					// In this branch, exchange and rounding P&L are debited when positive, so
					// their earlier net is subtracted to leave only the change. For example,
					// ExchangePL 5 with 3 already posted gives a delta of 2.
					exchangePLDelta = ExchangePL - prevExchangePL;
					roundingDelta = roundingTotal - prevRoundingPL;

					// The net credit this payment already put on the receivable account. It leaves
					// out the lines tagged Exchange P/L and Rounding P/L so that they do not count
					// as allocations, and the -1 turns the credit balance into a positive figure.
					var prevAR = ConvertEx.ToDecimal(glentries.Where(t => t.CompanyDivisionAccountID == CompanyDivision.ARAccountID.Value && (t.Note == null || (t.Note != "Exchange P/L" && t.Note != "Rounding P/L"))).Sum(t => (decimal?) (t.Debit - t.Credit))) * -1;

					// Trust is credited here, so its earlier net is negative, and adding it takes
					// off what was already posted. For example, trustAmount 40 with 30 already
					// credited (prevTrust -30) gives 10.
					trustDelta = trustAmount + prevTrust;
					// For example, allocated 60 with 50 already credited gives 10 more to credit.
					// Lowering the allocation to 40 gives -10, which is posted as a debit.
					var arDelta = allocated - prevAR;

					// The deposit is posted only when no entry for the current deposit account
					// exists under this payment, so repeat saves do not post it twice.
					if (glentries.Count(d => d.CompanyDivisionAccountID == DepositAccountID) == 0)
					{
						var deposit = CompanyDivisionAccountJournalEntry.CreateCompanyDivisionAccountJournalEntry(DataContext);
						deposit.ItemID = ID;
						// A negative amount, which is a repayment, goes on the credit side as a
						// positive figure.
						if (Amount > 0)
							deposit.Debit = roundedAmount;
						else
							deposit.Credit = -roundedAmount;
						deposit.Date = DateOfPayment.Date;
						deposit.ItemType = JournalEntryTypes.Payment;
						deposit.CompanyDivisionAccountID = DepositAccountID;
					}

					// A zero delta posts nothing, so saving an unchanged payment adds no
					// receivable lines.
					if (arDelta != 0)
					{
						var arcredit = CompanyDivisionAccountJournalEntry.CreateCompanyDivisionAccountJournalEntry(DataContext);
						arcredit.ItemID = ID;
						if (arDelta > 0)
							arcredit.Credit = arDelta;
						else
							arcredit.Debit = -arDelta;
						arcredit.Date = DateOfPayment.Date;
						arcredit.ItemType = JournalEntryTypes.Payment;
						arcredit.CompanyDivisionAccountID = CompanyDivision.ARAccountID;
					}

					// Credited when positive; a drop in the unallocated part is returned with a
					// debit.
					if (trustDelta != 0)
					{
						var trust = CompanyDivisionAccountJournalEntry.CreateCompanyDivisionAccountJournalEntry(DataContext);
						trust.ItemID = ID;
						if (trustDelta > 0)
							trust.Credit = trustDelta;
						else
							trust.Debit = -trustDelta;
						trust.Date = DateOfPayment.Date;
						trust.ItemType = JournalEntryTypes.Payment;
						trust.CompanyDivisionAccountID = CompanyDivision.TrustAccountID;
					}

					// The exchange difference is posted as a balanced pair: one side on the
					// exchange P&L account and the opposite side on the receivable account.
					if (exchangePLDelta != 0)
					{
						var exchangepl = CompanyDivisionAccountJournalEntry.CreateCompanyDivisionAccountJournalEntry(DataContext);
						exchangepl.ItemID = ID;
						if (exchangePLDelta > 0)
							exchangepl.Debit = exchangePLDelta;
						else
							exchangepl.Credit = -exchangePLDelta;
						exchangepl.Date = DateOfPayment.Date;
						exchangepl.ItemType = JournalEntryTypes.Payment;
						exchangepl.CompanyDivisionAccountID = CompanyDivision.ExchangePLAccountID;

						// The variable is reused for the balancing entry, whose note lets the
						// prevAR sum skip it on later saves.
						exchangepl = CompanyDivisionAccountJournalEntry.CreateCompanyDivisionAccountJournalEntry(DataContext);
						exchangepl.ItemID = ID;
						if (exchangePLDelta > 0)
							exchangepl.Credit = exchangePLDelta;
						else
							exchangepl.Debit = -exchangePLDelta;
						exchangepl.Date = DateOfPayment.Date;
						exchangepl.ItemType = JournalEntryTypes.Payment;
						exchangepl.Note = "Exchange P/L";
						exchangepl.CompanyDivisionAccountID = CompanyDivision.ARAccountID;
					}

					// Rounding follows the same paired pattern, and its note keeps the
					// receivable-side line out of prevAR.
					if (roundingDelta != 0)
					{
						var rounding = CompanyDivisionAccountJournalEntry.CreateCompanyDivisionAccountJournalEntry(DataContext);
						rounding.ItemID = ID;
						if (roundingDelta > 0)
							rounding.Debit = roundingDelta;
						else
							rounding.Credit = -roundingDelta;
						rounding.Date = DateOfPayment.Date;
						rounding.ItemType = JournalEntryTypes.Payment;
						rounding.CompanyDivisionAccountID = CompanyDivision.RoundingPLAccountID;

						rounding = CompanyDivisionAccountJournalEntry.CreateCompanyDivisionAccountJournalEntry(DataContext);
						rounding.ItemID = ID;
						if (roundingDelta > 0)
							rounding.Credit = roundingDelta;
						else
							rounding.Debit = -roundingDelta;
						rounding.Date = DateOfPayment.Date;
						rounding.ItemType = JournalEntryTypes.Payment;
						rounding.Note = "Rounding P/L";
						rounding.CompanyDivisionAccountID = CompanyDivision.ARAccountID;
					}
					break;

				// For a payable the sides are mirrored: the withdrawal account is credited, the
				// payable account is debited with the allocated part, and trust is debited with
				// the rest.
				case PaymentItemType.APPayment:

					// In this branch, rounding and exchange P&L are credited when positive, so
					// their earlier net is negative and is added. For example, ExchangePL 5 with 3
					// already credited (prevExchangePL -3) gives 2. ExchangePL is rounded to cents
					// here before the difference is taken.
					roundingDelta = roundingTotal + prevRoundingPL;
					exchangePLDelta = Math.Round(ExchangePL, 2, MidpointRounding.AwayFromZero) + prevExchangePL;

					// The net debit this payment already put on the payable account, again leaving
					// out the tagged P&L lines. There is no sign flip because payables are
					// debited.
					var prevAP = ConvertEx.ToDecimal(glentries.Where(t => t.CompanyDivisionAccountID == CompanyDivision.APAccountID.Value && (t.Note == null || (t.Note != "Exchange P/L" && t.Note != "Rounding P/L"))).Sum(t => (decimal?) (t.Debit - t.Credit)));

					// For example, allocated 80 with 50 already debited gives 30 more to debit.
					var apDelta = allocated - prevAP;
					// Trust is debited here, so its earlier net is positive and is subtracted.
					trustDelta = trustAmount - prevTrust;

					// As for receivables, the withdrawal is posted only while no entry exists for
					// the current deposit account.
					if (glentries.Count(d => d.CompanyDivisionAccountID == DepositAccountID) == 0)
					{
						var deposit = CompanyDivisionAccountJournalEntry.CreateCompanyDivisionAccountJournalEntry(DataContext);
						deposit.ItemID = ID;
						if (Amount > 0)
							deposit.Credit = roundedAmount;
						else
							deposit.Debit = -roundedAmount;
						deposit.Date = DateOfPayment.Date;
						deposit.ItemType = JournalEntryTypes.Payment;
						deposit.CompanyDivisionAccountID = DepositAccountID;
					}

					// A positive delta debits the payable account; a negative one credits it back.
					if (apDelta != 0)
					{
						var apdebit = CompanyDivisionAccountJournalEntry.CreateCompanyDivisionAccountJournalEntry(DataContext);
						apdebit.ItemID = ID;
						if (apDelta > 0)
							apdebit.Debit = apDelta;
						else
							apdebit.Credit = -apDelta;
						apdebit.Date = DateOfPayment.Date;
						apdebit.ItemType = JournalEntryTypes.Payment;
						apdebit.CompanyDivisionAccountID = CompanyDivision.APAccountID;
					}

					// Debited when positive; a drop in the unallocated part is returned with a
					// credit.
					if (trustDelta != 0)
					{
						var trust = CompanyDivisionAccountJournalEntry.CreateCompanyDivisionAccountJournalEntry(DataContext);
						trust.ItemID = ID;
						if (trustDelta > 0)
							trust.Debit = trustDelta;
						else
							trust.Credit = -trustDelta;
						trust.Date = DateOfPayment.Date;
						trust.ItemType = JournalEntryTypes.Payment;
						trust.CompanyDivisionAccountID = CompanyDivision.TrustAccountID;
					}


					// Paired entries again, with the tagged balancing side on the payable account.
					if (exchangePLDelta != 0)
					{
						var exchangepl = CompanyDivisionAccountJournalEntry.CreateCompanyDivisionAccountJournalEntry(DataContext);
						exchangepl.ItemID = ID;
						if (exchangePLDelta > 0)
							exchangepl.Credit = exchangePLDelta;
						else
							exchangepl.Debit = -exchangePLDelta;
						exchangepl.Date = DateOfPayment.Date;
						exchangepl.ItemType = JournalEntryTypes.Payment;
						exchangepl.CompanyDivisionAccountID = CompanyDivision.ExchangePLAccountID;

						exchangepl = CompanyDivisionAccountJournalEntry.CreateCompanyDivisionAccountJournalEntry(DataContext);
						exchangepl.ItemID = ID;
						if (exchangePLDelta > 0)
							exchangepl.Debit = exchangePLDelta;
						else
							exchangepl.Credit = -exchangePLDelta;
						exchangepl.Date = DateOfPayment.Date;
						exchangepl.ItemType = JournalEntryTypes.Payment;
						exchangepl.Note = "Exchange P/L";
						exchangepl.CompanyDivisionAccountID = CompanyDivision.APAccountID;
					}

					// Rounding pair, credited to the rounding account when positive, with the
					// balancing side on the payable account.
					if (roundingDelta != 0)
					{
						var rounding = CompanyDivisionAccountJournalEntry.CreateCompanyDivisionAccountJournalEntry(DataContext);
						rounding.ItemID = ID;
						if (roundingDelta > 0)
							rounding.Credit = roundingDelta;
						else
							rounding.Debit = -roundingDelta;
						rounding.Date = DateOfPayment.Date;
						rounding.ItemType = JournalEntryTypes.Payment;
						rounding.CompanyDivisionAccountID = CompanyDivision.RoundingPLAccountID;

						rounding = CompanyDivisionAccountJournalEntry.CreateCompanyDivisionAccountJournalEntry(DataContext);
						rounding.ItemID = ID;
						if (roundingDelta > 0)
							rounding.Debit = roundingDelta;
						else
							rounding.Credit = -roundingDelta;
						rounding.Date = DateOfPayment.Date;
						rounding.ItemType = JournalEntryTypes.Payment;
						rounding.Note = "Rounding P/L";
						rounding.CompanyDivisionAccountID = CompanyDivision.APAccountID;
					}
					break;

				// A bill adjustment is posted only on the first save. If any entry already exists
				// for this payment, nothing is added, and the amount is posted unrounded.
				case PaymentItemType.APBillAdjustment:

					// The deltas use the receivable branch's signs and are only used inside the
					// first-save block below.
					roundingDelta = roundingTotal - prevRoundingPL;
					exchangePLDelta = ExchangePL - prevExchangePL;

					// Count() here counts every entry for this payment, not only those on the
					// deposit account.
					if (glentries.Count() == 0)
					{
						var deposit = CompanyDivisionAccountJournalEntry.CreateCompanyDivisionAccountJournalEntry(DataContext);
						deposit.ItemID = ID;
						// A positive amount credits the deposit account and debits the payable
						// account; a negative amount swaps the sides.
						if (Amount > 0)
							deposit.Credit = Amount;
						else
							deposit.Debit = -Amount;
						deposit.Date = DateOfPayment.Date;
						deposit.ItemType = JournalEntryTypes.Payment;
						deposit.CompanyDivisionAccountID = DepositAccountID;

						var account = CompanyDivisionAccountJournalEntry.CreateCompanyDivisionAccountJournalEntry(DataContext);
						account.ItemID = ID;
						if (Amount > 0)
							account.Debit = Amount;
						else
							account.Credit = -Amount;
						account.Date = DateOfPayment.Date;
						account.ItemType = JournalEntryTypes.Payment;
						account.CompanyDivisionAccountID = CompanyDivision.APAccountID;

						// Paired exchange entries as in the other branches, balanced against the
						// payable account.
						if (exchangePLDelta != 0)
						{
							var exchangepl = CompanyDivisionAccountJournalEntry.CreateCompanyDivisionAccountJournalEntry(DataContext);
							exchangepl.ItemID = ID;
							if (exchangePLDelta > 0)
								exchangepl.Debit = exchangePLDelta;
							else
								exchangepl.Credit = -exchangePLDelta;
							exchangepl.Date = DateOfPayment.Date;
							exchangepl.ItemType = JournalEntryTypes.Payment;
							exchangepl.CompanyDivisionAccountID = CompanyDivision.ExchangePLAccountID;

							exchangepl = CompanyDivisionAccountJournalEntry.CreateCompanyDivisionAccountJournalEntry(DataContext);
							exchangepl.ItemID = ID;
							if (exchangePLDelta > 0)
								exchangepl.Credit = exchangePLDelta;
							else
								exchangepl.Debit = -exchangePLDelta;
							exchangepl.Date = DateOfPayment.Date;
							exchangepl.ItemType = JournalEntryTypes.Payment;
							exchangepl.Note = "Exchange P/L";
							exchangepl.CompanyDivisionAccountID = CompanyDivision.APAccountID;
						}

						// Paired rounding entries, balanced against the payable account and tagged
						// for the payable sum.
						if (roundingDelta != 0)
						{
							var rounding = CompanyDivisionAccountJournalEntry.CreateCompanyDivisionAccountJournalEntry(DataContext);
							rounding.ItemID = ID;
							if (roundingDelta > 0)
								rounding.Debit = roundingDelta;
							else
								rounding.Credit = -roundingDelta;
							rounding.Date = DateOfPayment.Date;
							rounding.ItemType = JournalEntryTypes.Payment;
							rounding.CompanyDivisionAccountID = CompanyDivision.RoundingPLAccountID;

							rounding = CompanyDivisionAccountJournalEntry.CreateCompanyDivisionAccountJournalEntry(DataContext);
							rounding.ItemID = ID;
							if (roundingDelta > 0)
								rounding.Credit = roundingDelta;
							else
								rounding.Debit = -roundingDelta;
							rounding.Date = DateOfPayment.Date;
							rounding.ItemType = JournalEntryTypes.Payment;
							rounding.Note = "Rounding P/L";
							rounding.CompanyDivisionAccountID = CompanyDivision.APAccountID;
						}

					}
					break;

			}

			// This is the only return, so Saved reports success whenever it finishes; a payment
			// type that matches no case posts nothing.
			return UpdateResults.Successfull;
		}

		/// <summary>
		/// Builds a new payment with a value for each non-nullable field and adds it to the
		/// container. DateOfPayment goes through its setter, but no division is linked yet, so
		/// UpdateExchangeRate returns without a lookup.
		/// </summary>
		public static Payment CreatePayment(CallatorContainer DataContext)
		{
			Payment payment = new Payment();
			// The key is assigned in code before the entity reaches the container.
			payment.ID = Database.NewGuid();
			payment.EntryDate = DateTime.UtcNow;
			payment.DateOfPayment = DateTime.Today;

			// With no employee behind the current user, UserID is set to the empty Guid, because
			// the field does not accept null.
			if (Caltanex.Validation.Null(CurrentUser.Employee))
				payment.UserID = System.Guid.Empty;
			else
				payment.UserID = CurrentUser.Employee.ID;

			// Note and PaymentTrxResponse are declared non-nullable in their setters, which reject
			// null, so they and the other text fields start as empty strings.
			payment.Note = string.Empty;
			payment.NameOnPayment = string.Empty;
			payment.Expiry = string.Empty;
			// Identifier and CCLast4 are set through their fields, so no change is reported for
			// them.
			payment._Identifier = string.Empty;
			payment._CCLast4 = string.Empty;
			payment.BankRoutingNo = string.Empty;
			payment.BankName = string.Empty;
			payment.BankAccountType = string.Empty;
			payment.AuthorizationCode = string.Empty;
			payment.PaymentTrxResponse = string.Empty;

			payment.Amount = 0;
			// The rate is set through the field, which skips the rate-change chain of detail
			// recalculation and Refresh. A rate of 1 keeps the display conversions neutral until a
			// real rate is looked up.
			payment._ExchangeRate = 1;
			payment.Status = PaymentStatuses.Unreconciled;
			payment.TotalAllocated = 0;

			// _Updating is cleared only after the entity is in the container, so later edits fire
			// events and Refresh as normal.
			DataContext.AddToPaymentSet(payment);
			payment._Updating = false;

			return payment;
		}

		/// <summary>
		/// _Updating is raised around the linking, so no events or rate lookups fire for the
		/// half-built state. companydivision must not be null, since its DefaultAccountID is read
		/// without a check.
		/// </summary>
		public static Payment CreatePayment(Contact contact, CompanyDivision companydivision, CallatorContainer DataContext)
		{
			var p = CreatePayment(DataContext);
			p._Updating = true;
			p.Contact = contact;
			p.CompanyDivision = companydivision;
			p.DepositAccountID = p.CompanyDivision.DefaultAccountID;
			p._Updating = false;
			return p;
		}

		/// <summary>
		/// Same as the overload above, but by ID. CompanyDivision is checked for null before its
		/// default account is read, so an ID that does not resolve leaves DepositAccountID unset.
		/// </summary>
		public static Payment CreatePayment(System.Guid ContactID, System.Guid CompanyDivisionID, CallatorContainer DataContext)
		{
			Payment p = CreatePayment(DataContext);
			p._Updating = true;
			p.ContactID = ContactID;
			p.CompanyDivisionID = CompanyDivisionID;
			if (p.CompanyDivision != null)
				p.DepositAccountID = p.CompanyDivision.DefaultAccountID;
			p._Updating = false;
			return p;
		}

		/// <summary>
		/// Create a new Payment object.
		/// </summary>
		/// <param name="id">Initial value of the ID property.</param>
		/// <param name="modified">Initial value of the Modified property.</param>
		/// <param name="userID">Initial value of the UserID property.</param>
		/// <param name="entryDate">Initial value of the EntryDate property.</param>
		/// <param name="dateOfPayment">Initial value of the DateOfPayment property.</param>
		/// <param name="identifier">Initial value of the Identifier property.</param>
		/// <param name="amount">Initial value of the Amount property.</param>
		/// <param name="totalAllocated">Initial value of the TotalAllocated property.</param>
		/// <param name="note">Initial value of the Note property.</param>
		/// <param name="paymentTrxResponse">Initial value of the PaymentTrxResponse property.</param>
		/// <param name="exchangeRate">Initial value of the ExchangeRate property.</param>
		/// <param name="creditHoldOnly">Initial value of the CreditHoldOnly property.</param>
		/// <param name="companyDivisionID">Initial value of the CompanyDivisionID property.</param>
		/// <param name="paymentTypeID">Initial value of the PaymentTypeID property.</param>
		/// <param name="exchangePL">Initial value of the ExchangePL property.</param>
		public static Payment CreatePayment(global::System.Guid id, global::System.DateTime modified, global::System.Guid userID, global::System.DateTime entryDate, global::System.DateTime dateOfPayment, global::System.String identifier, global::System.Decimal amount, global::System.Decimal totalAllocated, global::System.String note, global::System.String paymentTrxResponse, global::System.Single exchangeRate, global::System.Boolean creditHoldOnly, global::System.Guid companyDivisionID, global::System.Guid paymentTypeID, decimal exchangePL)
		{
			// This factory does not add the payment to the container. Assignments run in the order
			// written, and the ExchangeRate setter can call Refresh, which recomputes
			// TotalAllocated and ExchangePL from the details; ExchangePL is assigned after that.
			return new Payment
			{
				ID = id,
				Modified = modified,
				UserID = userID,
				EntryDate = entryDate,
				DateOfPayment = dateOfPayment,
				Identifier = identifier,
				Amount = amount,
				TotalAllocated = totalAllocated,
				Note = note,
				PaymentTrxResponse = paymentTrxResponse,
				ExchangeRate = exchangeRate,
				CreditHoldOnly = creditHoldOnly,
				CompanyDivisionID = companyDivisionID,
				PaymentTypeID = paymentTypeID,
                ExchangePL = exchangePL
			};
		}

		/// <summary>
		/// There are no comments for Property ID in the schema.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
		[DataMember()]
		public global::System.Guid ID
		{
			get
			{
				return _ID;
			}
			// The only scalar setter here that reports a change just when the value differs.
			set
			{
				if (_ID != value)
				{
					ReportPropertyChanging("ID");
					// Reporting Changing before the store and Changed after it lets the
					// container's change tracking record the edit.
					_ID = StructuralObject.SetValidValue(value, "ID");
					ReportPropertyChanged("ID");
				}
			}
		}
		private global::System.Guid _ID;
		
		/// <summary>
		/// There are no comments for Property Modified in the schema.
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
				// Like most setters here, it reports a change on every assignment, even when the
				// value is the same.
				ReportPropertyChanging("Modified");
				_Modified = StructuralObject.SetValidValue(value, "Modified");
				ReportPropertyChanged("Modified");
			}
		}
		private global::System.DateTime _Modified;
		
		/// <summary>
		/// There are no comments for Property ModifiedByID in the schema.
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
		/// There are no comments for Property UserID in the schema.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMember()]
		public global::System.Guid UserID
		{
			get
			{
				return _UserID;
			}
			set
			{
				ReportPropertyChanging("UserID");
				_UserID = StructuralObject.SetValidValue(value, "UserID");
				ReportPropertyChanged("UserID");
			}
		}
		private global::System.Guid _UserID;
		
		/// <summary>
		/// There are no comments for Property EntryDate in the schema.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMember()]
		public global::System.DateTime EntryDate
		{
			get
			{
				return _EntryDate;
			}
			set
			{
				ReportPropertyChanging("EntryDate");
				_EntryDate = StructuralObject.SetValidValue(value, "EntryDate");
				ReportPropertyChanged("EntryDate");
			}
		}
		private global::System.DateTime _EntryDate;
		
		/// <summary>
		/// There are no comments for Property DateOfPayment in the schema.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMember()]
		public global::System.DateTime DateOfPayment
		{
			get
			{
				return _DateOfPayment;
			}
			set
			{
				// The handler runs after the change is reported, so the rate lookup uses the new
				// date.
				ReportPropertyChanging("DateOfPayment");
				_DateOfPayment = StructuralObject.SetValidValue(value, "DateOfPayment");
				ReportPropertyChanged("DateOfPayment");
				OnDateOfPaymentChanged();
			}
		}
		private global::System.DateTime _DateOfPayment;
		
		/// <summary>
		/// There are no comments for Property Identifier in the schema.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMember()]
		public global::System.String Identifier
		{
			get
			{
				return _Identifier;
			}
			set
			{
				ReportPropertyChanging("Identifier");
				// The false argument marks the column non-nullable, so assigning null throws a
				// constraint exception instead of storing it.
				_Identifier = StructuralObject.SetValidValue(value, false, "Identifier");
				ReportPropertyChanged("Identifier");
			}
		}
		private global::System.String _Identifier;
		
		/// <summary>
		/// There are no comments for Property NameOnPayment in the schema.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public global::System.String NameOnPayment
		{
			get
			{
				return _NameOnPayment;
			}
			set
			{
				ReportPropertyChanging("NameOnPayment");
				// The true argument lets this column hold null.
				_NameOnPayment = StructuralObject.SetValidValue(value, true, "NameOnPayment");
				ReportPropertyChanged("NameOnPayment");
			}
		}
		private global::System.String _NameOnPayment;
		
		/// <summary>
		/// There are no comments for Property Amount in the schema.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMember()]
		public global::System.Decimal Amount
		{
			get
			{
				return _Amount;
			}
			set
			{
				// OnAmountChanged runs last, after the new value can already be read back.
				ReportPropertyChanging("Amount");
				_Amount = StructuralObject.SetValidValue(value, "Amount");
				ReportPropertyChanged("Amount");
				OnAmountChanged();
			}
		}
		private global::System.Decimal _Amount;
		
		/// <summary>
		/// There are no comments for Property TotalAllocated in the schema.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMember()]
		public global::System.Decimal TotalAllocated
		{
			get
			{
				return _TotalAllocated;
			}
			set
			{
				// Written by Refresh and Saved from the details; a value set directly lasts only
				// until the next Refresh.
				ReportPropertyChanging("TotalAllocated");
				_TotalAllocated = StructuralObject.SetValidValue(value, "TotalAllocated");
				ReportPropertyChanged("TotalAllocated");
			}
		}
		private global::System.Decimal _TotalAllocated;
		
		/// <summary>
		/// There are no comments for Property Status in the schema.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public Nullable<PaymentStatuses> Status
		{
			get
			{
				return _Status;
			}
			set
			{
				ReportPropertyChanging("Status");
				// The enum is stored as a byte, so the value is cast to a nullable byte for
				// validation and cast back; a null status stays null.
				_Status = (Nullable<PaymentStatuses>)StructuralObject.SetValidValue((Nullable<byte>)value, "Status");
				ReportPropertyChanged("Status");
			}
		}
		private Nullable<PaymentStatuses> _Status;
		
		/// <summary>
		/// There are no comments for Property ClearedOn in the schema.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public Nullable<global::System.DateTime> ClearedOn
		{
			get
			{
				return _ClearedOn;
			}
			set
			{
				ReportPropertyChanging("ClearedOn");
				_ClearedOn = StructuralObject.SetValidValue(value, "ClearedOn");
				ReportPropertyChanged("ClearedOn");
			}
		}
		private Nullable<global::System.DateTime> _ClearedOn;
		
		/// <summary>
		/// There are no comments for Property Expiry in the schema.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public global::System.String Expiry
		{
			get
			{
				return _Expiry;
			}
			set
			{
				ReportPropertyChanging("Expiry");
				_Expiry = StructuralObject.SetValidValue(value, true, "Expiry");
				ReportPropertyChanged("Expiry");
			}
		}
		private global::System.String _Expiry;
		
		/// <summary>
		/// There are no comments for Property Note in the schema.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMember()]
		public global::System.String Note
		{
			get
			{
				return _Note;
			}
			set
			{
				ReportPropertyChanging("Note");
				// Non-nullable, which is why the factory starts it as an empty string.
				_Note = StructuralObject.SetValidValue(value, false, "Note");
				ReportPropertyChanged("Note");
			}
		}
		private global::System.String _Note;
		
		/// <summary>
		/// There are no comments for Property ReconciledOn in the schema.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public Nullable<global::System.DateTime> ReconciledOn
		{
			get
			{
				return _ReconciledOn;
			}
			set
			{
				ReportPropertyChanging("ReconciledOn");
				_ReconciledOn = StructuralObject.SetValidValue(value, "ReconciledOn");
				ReportPropertyChanged("ReconciledOn");
			}
		}
		private Nullable<global::System.DateTime> _ReconciledOn;
		
		/// <summary>
		/// There are no comments for Property BankAccountType in the schema.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public global::System.String BankAccountType
		{
			get
			{
				return _BankAccountType;
			}
			set
			{
				ReportPropertyChanging("BankAccountType");
				_BankAccountType = StructuralObject.SetValidValue(value, true, "BankAccountType");
				ReportPropertyChanged("BankAccountType");
			}
		}
		private global::System.String _BankAccountType;
		
		/// <summary>
		/// There are no comments for Property BankName in the schema.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public global::System.String BankName
		{
			get
			{
				return _BankName;
			}
			set
			{
				ReportPropertyChanging("BankName");
				_BankName = StructuralObject.SetValidValue(value, true, "BankName");
				ReportPropertyChanged("BankName");
			}
		}
		private global::System.String _BankName;
		
		/// <summary>
		/// There are no comments for Property BankRoutingNo in the schema.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public global::System.String BankRoutingNo
		{
			get
			{
				return _BankRoutingNo;
			}
			set
			{
				ReportPropertyChanging("BankRoutingNo");
				_BankRoutingNo = StructuralObject.SetValidValue(value, true, "BankRoutingNo");
				ReportPropertyChanged("BankRoutingNo");
			}
		}
		private global::System.String _BankRoutingNo;
		
		/// <summary>
		/// There are no comments for Property CCLast4 in the schema.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public global::System.String CCLast4
		{
			get
			{
				return _CCLast4;
			}
			set
			{
				ReportPropertyChanging("CCLast4");
				_CCLast4 = StructuralObject.SetValidValue(value, true, "CCLast4");
				ReportPropertyChanged("CCLast4");
			}
		}
		private global::System.String _CCLast4;
		
		/// <summary>
		/// There are no comments for Property AuthorizationCode in the schema.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public global::System.String AuthorizationCode
		{
			get
			{
				return _AuthorizationCode;
			}
			set
			{
				ReportPropertyChanging("AuthorizationCode");
				_AuthorizationCode = StructuralObject.SetValidValue(value, true, "AuthorizationCode");
				ReportPropertyChanged("AuthorizationCode");
			}
		}
		private global::System.String _AuthorizationCode;
		
		/// <summary>
		/// There are no comments for Property PaymentTrxResponse in the schema.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMember()]
		public global::System.String PaymentTrxResponse
		{
			get
			{
				return _PaymentTrxResponse;
			}
			set
			{
				ReportPropertyChanging("PaymentTrxResponse");
				// Non-nullable as well, and also started as an empty string by the factory.
				_PaymentTrxResponse = StructuralObject.SetValidValue(value, false, "PaymentTrxResponse");
				ReportPropertyChanged("PaymentTrxResponse");
			}
		}
		private global::System.String _PaymentTrxResponse;
		
		/// <summary>
		/// There are no comments for Property PayedUserID in the schema.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public Nullable<global::System.Guid> PayedUserID
		{
			get
			{
				return _PayedUserID;
			}
			set
			{
				ReportPropertyChanging("PayedUserID");
				_PayedUserID = StructuralObject.SetValidValue(value, "PayedUserID");
				ReportPropertyChanged("PayedUserID");
			}
		}
		private Nullable<global::System.Guid> _PayedUserID;
		
		/// <summary>
		/// There are no comments for Property Currency in the schema.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public global::System.String Currency
		{
			get
			{
				return _Currency;
			}
			set
			{
				ReportPropertyChanging("Currency");
				_Currency = StructuralObject.SetValidValue(value, true, "Currency");
				ReportPropertyChanged("Currency");
				// Looks up the rate again for the new currency before CurrencyChanged is raised.
				OnCurrencyChanged();
			}
		}
		private global::System.String _Currency;
		
		/// <summary>
		/// There are no comments for Property ExchangeRate in the schema.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMember()]
		public global::System.Single ExchangeRate
		{
			get
			{
				return _ExchangeRate;
			}
			// The order is fixed: the details recalculate before the new value is stored and
			// reported, then Refresh runs once it is in place. Unlike the other handlers here, the
			// recalculation step does not check _Updating, though Refresh still does.
			set
			{
				OnExchangeRateChanging(value);
				ReportPropertyChanging("ExchangeRate");
				_ExchangeRate = StructuralObject.SetValidValue(value, "ExchangeRate");
				ReportPropertyChanged("ExchangeRate");
				OnExchangeRateChanged();
			}
		}
		/// <summary>
		/// Single precision; the display properties convert it to decimal before dividing or
		/// multiplying.
		/// </summary>
		private global::System.Single _ExchangeRate;
		
		/// <summary>
		/// There are no comments for Property Prompt1 in the schema.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public global::System.String Prompt1
		{
			get
			{
				return _Prompt1;
			}
			set
			{
				ReportPropertyChanging("Prompt1");
				_Prompt1 = StructuralObject.SetValidValue(value, true, "Prompt1");
				ReportPropertyChanged("Prompt1");
			}
		}
		private global::System.String _Prompt1;
		
		/// <summary>
		/// There are no comments for Property Prompt2 in the schema.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public global::System.String Prompt2
		{
			get
			{
				return _Prompt2;
			}
			set
			{
				ReportPropertyChanging("Prompt2");
				_Prompt2 = StructuralObject.SetValidValue(value, true, "Prompt2");
				ReportPropertyChanged("Prompt2");
			}
		}
		private global::System.String _Prompt2;
		
		/// <summary>
		/// There are no comments for Property Prompt3 in the schema.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public global::System.String Prompt3
		{
			get
			{
				return _Prompt3;
			}
			set
			{
				ReportPropertyChanging("Prompt3");
				_Prompt3 = StructuralObject.SetValidValue(value, true, "Prompt3");
				ReportPropertyChanged("Prompt3");
			}
		}
		private global::System.String _Prompt3;
		
		/// <summary>
		/// There are no comments for Property Prompt4 in the schema.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public global::System.String Prompt4
		{
			get
			{
				return _Prompt4;
			}
			set
			{
				ReportPropertyChanging("Prompt4");
				_Prompt4 = StructuralObject.SetValidValue(value, true, "Prompt4");
				ReportPropertyChanged("Prompt4");
			}
		}
		private global::System.String _Prompt4;
		
		/// <summary>
		/// There are no comments for Property Prompt5 in the schema.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public global::System.String Prompt5
		{
			get
			{
				return _Prompt5;
			}
			set
			{
				ReportPropertyChanging("Prompt5");
				_Prompt5 = StructuralObject.SetValidValue(value, true, "Prompt5");
				ReportPropertyChanged("Prompt5");
			}
		}
		private global::System.String _Prompt5;
		
		/// <summary>
		/// There are no comments for Property Prompt6 in the schema.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public global::System.String Prompt6
		{
			get
			{
				return _Prompt6;
			}
			set
			{
				ReportPropertyChanging("Prompt6");
				_Prompt6 = StructuralObject.SetValidValue(value, true, "Prompt6");
				ReportPropertyChanged("Prompt6");
			}
		}
		private global::System.String _Prompt6;
		
		/// <summary>
		/// There are no comments for Property Entry1 in the schema.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public global::System.String Entry1
		{
			get
			{
				return _Entry1;
			}
			set
			{
				ReportPropertyChanging("Entry1");
				_Entry1 = StructuralObject.SetValidValue(value, true, "Entry1");
				ReportPropertyChanged("Entry1");
			}
		}
		private global::System.String _Entry1;
		
		/// <summary>
		/// There are no comments for Property Entry2 in the schema.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public global::System.String Entry2
		{
			get
			{
				return _Entry2;
			}
			set
			{
				ReportPropertyChanging("Entry2");
				_Entry2 = StructuralObject.SetValidValue(value, true, "Entry2");
				ReportPropertyChanged("Entry2");
			}
		}
		private global::System.String _Entry2;
		
		/// <summary>
		/// There are no comments for Property Entry3 in the schema.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public global::System.String Entry3
		{
			get
			{
				return _Entry3;
			}
			set
			{
				ReportPropertyChanging("Entry3");
				_Entry3 = StructuralObject.SetValidValue(value, true, "Entry3");
				ReportPropertyChanged("Entry3");
			}
		}
		private global::System.String _Entry3;
		
		/// <summary>
		/// There are no comments for Property Entry4 in the schema.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public global::System.String Entry4
		{
			get
			{
				return _Entry4;
			}
			set
			{
				ReportPropertyChanging("Entry4");
				_Entry4 = StructuralObject.SetValidValue(value, true, "Entry4");
				ReportPropertyChanged("Entry4");
			}
		}
		private global::System.String _Entry4;
		
		/// <summary>
		/// There are no comments for Property Entry5 in the schema.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public global::System.String Entry5
		{
			get
			{
				return _Entry5;
			}
			set
			{
				ReportPropertyChanging("Entry5");
				_Entry5 = StructuralObject.SetValidValue(value, true, "Entry5");
				ReportPropertyChanged("Entry5");
			}
		}
		private global::System.String _Entry5;
		
		/// <summary>
		/// There are no comments for Property Entry6 in the schema.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public global::System.String Entry6
		{
			get
			{
				return _Entry6;
			}
			set
			{
				ReportPropertyChanging("Entry6");
				_Entry6 = StructuralObject.SetValidValue(value, true, "Entry6");
				ReportPropertyChanged("Entry6");
			}
		}
		private global::System.String _Entry6;
		
		/// <summary>
		/// There are no comments for Property CreditHoldOnly in the schema.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMember()]
		public global::System.Boolean CreditHoldOnly
		{
			get
			{
				return _CreditHoldOnly;
			}
			set
			{
				ReportPropertyChanging("CreditHoldOnly");
				_CreditHoldOnly = StructuralObject.SetValidValue(value, "CreditHoldOnly");
				ReportPropertyChanged("CreditHoldOnly");
			}
		}
		private global::System.Boolean _CreditHoldOnly;
		
		/// <summary>
		/// There are no comments for Property CreditMemoID in the schema.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public Nullable<global::System.Guid> CreditMemoID
		{
			get
			{
				return _CreditMemoID;
			}
			set
			{
				// Saving uses its presence to treat a receivable as a repayment that must not be
				// positive.
				ReportPropertyChanging("CreditMemoID");
				_CreditMemoID = StructuralObject.SetValidValue(value, "CreditMemoID");
				ReportPropertyChanged("CreditMemoID");
			}
		}
		private Nullable<global::System.Guid> _CreditMemoID;
		
		/// <summary>
		/// There are no comments for Property ContactID in the schema.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public Nullable<global::System.Guid> ContactID
		{
			get
			{
				return _ContactID;
			}
			set
			{
				// Saving requires this to be set, and OnContactIDChanged raises ContactChanged.
				ReportPropertyChanging("ContactID");
				_ContactID = StructuralObject.SetValidValue(value, "ContactID");
				ReportPropertyChanged("ContactID");
				OnContactIDChanged();
			}
		}
		private Nullable<global::System.Guid> _ContactID;
		
		/// <summary>
		/// There are no comments for Property CompanyDivisionID in the schema.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMember()]
		public global::System.Guid CompanyDivisionID
		{
			get
			{
				return _CompanyDivisionID;
			}
			set
			{
				// Changing the division raises CompanyDivisionChanged but does not look up the
				// exchange rate again; that happens on a date or currency change.
				ReportPropertyChanging("CompanyDivisionID");
				_CompanyDivisionID = StructuralObject.SetValidValue(value, "CompanyDivisionID");
				ReportPropertyChanged("CompanyDivisionID");
				OnCompanyDivisionIDChanged();
			}
		}
		private global::System.Guid _CompanyDivisionID;
		
		/// <summary>
		/// There are no comments for Property PaymentTypeID in the schema.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMember()]
		public global::System.Guid PaymentTypeID
		{
			get
			{
				return _PaymentTypeID;
			}
			set
			{
				// Saving stops at once while this is empty.
				ReportPropertyChanging("PaymentTypeID");
				_PaymentTypeID = StructuralObject.SetValidValue(value, "PaymentTypeID");
				ReportPropertyChanged("PaymentTypeID");
				OnPaymentTypeIDChanged();
			}
		}
		private global::System.Guid _PaymentTypeID;
		
		/// <summary>
		/// There are no comments for Property DepositAccountID in the schema.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public Nullable<global::System.Guid> DepositAccountID
		{
			get
			{
				return _DepositAccountID;
			}
			set
			{
				// Saved posts the deposit or withdrawal to whichever account this names, checking
				// for an existing entry on that account first.
				ReportPropertyChanging("DepositAccountID");
				_DepositAccountID = StructuralObject.SetValidValue(value, "DepositAccountID");
				ReportPropertyChanged("DepositAccountID");
			}
		}
		private Nullable<global::System.Guid> _DepositAccountID;
		
		/// <summary>
		/// There are no comments for Property AmountTendered in the schema.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public Nullable<global::System.Decimal> AmountTendered
		{
			get
			{
				return _AmountTendered;
			}
			set
			{
				ReportPropertyChanging("AmountTendered");
				_AmountTendered = StructuralObject.SetValidValue(value, "AmountTendered");
				ReportPropertyChanged("AmountTendered");
			}
		}
		private Nullable<global::System.Decimal> _AmountTendered;
		
		/// <summary>
		/// There are no comments for Property ChangeDue in the schema.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public Nullable<global::System.Decimal> ChangeDue
		{
			get
			{
				return _ChangeDue;
			}
			set
			{
				ReportPropertyChanging("ChangeDue");
				_ChangeDue = StructuralObject.SetValidValue(value, "ChangeDue");
				ReportPropertyChanged("ChangeDue");
			}
		}
		private Nullable<global::System.Decimal> _ChangeDue;
		
		/// <summary>
		/// There are no comments for Property ExchangePL in the schema.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMember()]
		public global::System.Decimal ExchangePL
		{
			get
			{
				return _ExchangePL;
			}
			set
			{
				// Holds the sum of the details' exchange deltas after each Refresh; Saved posts
				// only its change against earlier entries.
				ReportPropertyChanging("ExchangePL");
				_ExchangePL = StructuralObject.SetValidValue(value, "ExchangePL");
				ReportPropertyChanged("ExchangePL");
			}
		}
		private global::System.Decimal _ExchangePL;
		
		/// <summary>
		/// There are no comments for Contact in the schema.
		/// </summary>
		[XmlIgnore()]
		[SoapIgnore()]
		[DataMember()]
		[EdmRelationshipNavigationPropertyAttribute("Callator", "FK_Payments_Members", "Contact")]
		public Contact Contact
		{
			// Reads and writes the related contact through the relationship manager rather than a
			// backing field.
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("Callator.FK_Payments_Members", "Contact").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("Callator.FK_Payments_Members", "Contact").Value = value;
			}
		}
		/// <summary>
		/// There are no comments for Contact in the schema.
		/// </summary>
		[BrowsableAttribute(false)]
		[DataMemberAttribute()]
		public EntityReference<Contact> ContactReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("Callator.FK_Payments_Members", "Contact");
			}
			set
			{
				// A null value is ignored, so the existing reference is kept.
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Contact>("Callator.FK_Payments_Members", "Contact", value);
				}
			}
		}
		/// <summary>
		/// There are no comments for PaymentDetails in the schema.
		/// </summary>
		[XmlIgnore()]
		[SoapIgnore()]
		[DataMember()]
		[EdmRelationshipNavigationPropertyAttribute("Callator", "FK_PaymentDetails_Payments", "PaymentDetails")]
		public EntityCollection<PaymentDetail> PaymentDetails
		{
			// Returns the collection whose AssociationChanged event the constructor hooks, so
			// edits made through it reach Refresh.
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<PaymentDetail>("Callator.FK_PaymentDetails_Payments", "PaymentDetails");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<PaymentDetail>("Callator.FK_PaymentDetails_Payments", "PaymentDetails", value);
				}
			}
		}
		/// <summary>
		/// There are no comments for PaymentType in the schema.
		/// </summary>
		[XmlIgnore()]
		[SoapIgnore()]
		[DataMember()]
		[EdmRelationshipNavigationPropertyAttribute("Callator", "FK_Payments_PaymentTypes", "PaymentTypes")]
		public PaymentType PaymentType
		{
			// Saving and Saved switch on ItemType read from here, so the type must be resolvable
			// when they run.
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PaymentType>("Callator.FK_Payments_PaymentTypes", "PaymentTypes").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PaymentType>("Callator.FK_Payments_PaymentTypes", "PaymentTypes").Value = value;
			}
		}
		/// <summary>
		/// There are no comments for PaymentType in the schema.
		/// </summary>
		[BrowsableAttribute(false)]
		[DataMemberAttribute()]
		public EntityReference<PaymentType> PaymentTypeReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PaymentType>("Callator.FK_Payments_PaymentTypes", "PaymentTypes");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<PaymentType>("Callator.FK_Payments_PaymentTypes", "PaymentTypes", value);
				}
			}
		}
		/// <summary>
		/// There are no comments for CompanyDivision in the schema.
		/// </summary>
		[XmlIgnore()]
		[SoapIgnore()]
		[DataMember()]
		[EdmRelationshipNavigationPropertyAttribute("Callator", "CompanyDivisionPayments", "CompanyDivision")]
		public CompanyDivision CompanyDivision
		{
			// UpdateExchangeRate, Saving and Saved read the parent company and the ledger account
			// IDs through this reference.
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivision>("Callator.CompanyDivisionPayments", "CompanyDivision").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivision>("Callator.CompanyDivisionPayments", "CompanyDivision").Value = value;
			}
		}
		/// <summary>
		/// There are no comments for CompanyDivision in the schema.
		/// </summary>
		[BrowsableAttribute(false)]
		[DataMemberAttribute()]
		public EntityReference<CompanyDivision> CompanyDivisionReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivision>("Callator.CompanyDivisionPayments", "CompanyDivision");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CompanyDivision>("Callator.CompanyDivisionPayments", "CompanyDivision", value);
				}
			}
		}
		/// <summary>
		/// There are no comments for DepositAccount in the schema.
		/// </summary>
		[XmlIgnore()]
		[SoapIgnore()]
		[DataMember()]
		[EdmRelationshipNavigationPropertyAttribute("Callator", "CompanyDivisionAccountPayments", "CompanyDivisionAccount")]
		public CompanyDivisionAccount DepositAccount
		{
			// Saving checks this navigation value for receivables, while payables check
			// DepositAccountID.
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionAccount>("Callator.CompanyDivisionAccountPayments", "CompanyDivisionAccount").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionAccount>("Callator.CompanyDivisionAccountPayments", "CompanyDivisionAccount").Value = value;
			}
		}
		/// <summary>
		/// There are no comments for DepositAccount in the schema.
		/// </summary>
		[BrowsableAttribute(false)]
		[DataMemberAttribute()]
		public EntityReference<CompanyDivisionAccount> DepositAccountReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionAccount>("Callator.CompanyDivisionAccountPayments", "CompanyDivisionAccount");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CompanyDivisionAccount>("Callator.CompanyDivisionAccountPayments", "CompanyDivisionAccount", value);
				}
			}
		}
		/// <summary>
		/// There are no comments for CreditMemo in the schema.
		/// </summary>
		[XmlIgnore()]
		[SoapIgnore()]
		[DataMember()]
		[EdmRelationshipNavigationPropertyAttribute("Callator", "CreditMemoPayment", "CreditMemo")]
		public CreditMemo CreditMemo
		{
			// The related credit memo, reached through the same relationship pattern as the other
			// navigation properties.
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CreditMemo>("Callator.CreditMemoPayment", "CreditMemo").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CreditMemo>("Callator.CreditMemoPayment", "CreditMemo").Value = value;
			}
		}
		/// <summary>
		/// There are no comments for CreditMemo in the schema.
		/// </summary>
		[BrowsableAttribute(false)]
		[DataMemberAttribute()]
		public EntityReference<CreditMemo> CreditMemoReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CreditMemo>("Callator.CreditMemoPayment", "CreditMemo");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CreditMemo>("Callator.CreditMemoPayment", "CreditMemo", value);
				}
			}
		}

	}
}
