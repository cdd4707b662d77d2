/*
 * Declares stub methods on the Entity Framework object context that stand for scalar functions in
 * the "Callator.Store" schema, so LINQ to Entities queries can call them and have each call
 * translated into SQL. None of these methods runs in .NET; every body throws, and the results come
 * from the database.
 */
namespace Evolution.API {
    using System;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Linq.Expressions;
    using System.Runtime;
    
    public partial class CallatorContainer : ObjectContext {

		#region Table Functions

		/// <summary>
		/// The EdmFunction namespace and name must match a function in the store model, since the
		/// query provider finds the store function through this attribute and passes the method's
		/// arguments to it in order.
		/// </summary>
		[EdmFunction("Callator.Store", "BillBalance")]
		public Nullable<decimal> BillBalance(Guid MemberBillID, DateTime AsOf) {
			// Reached only when the method is called directly outside a query expression; inside a
			// LINQ to Entities query this body is never executed.
			throw new NotSupportedException();
		}

		[EdmFunction("Callator.Store", "ContactBalance")]
		public Nullable<decimal> ContactBalance(Guid ContactID, DateTime AsOf, Nullable<Guid> DivisionID, Nullable<Guid> CompanyID) {
			throw new NotSupportedException();
		}

		[EdmFunction("Callator.Store", "ContactOwed")]
		public Nullable<decimal> ContactOwed(Guid ContactID, DateTime AsOf, Nullable<Guid> DivisionID, Nullable<Guid> CompanyID) {
			throw new NotSupportedException();
		}

		[EdmFunction("Callator.Store", "AccountActivity")]
		public Nullable<decimal> AccountActivity(Guid AccountID, Nullable<DateTime> dtFrom, Nullable<DateTime> dtTo, bool IncludeSubAccounts) {
			throw new NotSupportedException();
		}

		[EdmFunction("Callator.Store", "AccountBalance")]
		public Nullable<decimal> AccountBalance(Guid AccountID, Nullable<DateTime> AsOf, bool IncludeSubAccounts) {
			throw new NotSupportedException();
		}

		[EdmFunction("Callator.Store", "InventoryAvailable")]
		public Nullable<double> InventoryAvailable(Guid SalesOrderID) {
			throw new NotSupportedException();
		}

		[EdmFunction("Callator.Store", "InventoryQuantity")]
		public Nullable<double> InventoryQuantity(Guid InventoryID, Nullable<DateTime> AsOf) {
			throw new NotSupportedException();
		}

		[EdmFunction("Callator.Store", "InventoryTotalAllocated")]
		public Nullable<double> InventoryTotalAllocated(Guid InventoryID, Nullable<DateTime> AsOf) {
			throw new NotSupportedException();
		}

		[EdmFunction("Callator.Store", "InventoryValuation")]
		public Nullable<decimal> InventoryValuation(Guid InventoryID, double Units, Guid CompanyDivisionID) {
			throw new NotSupportedException();
		}

		[EdmFunction("Callator.Store", "InvoiceBalanceWithPD")]
		public Nullable<decimal> InvoiceBalanceWithPD(Guid InvoiceID) {
			throw new NotSupportedException();
		}

		#endregion
        
    }
}
