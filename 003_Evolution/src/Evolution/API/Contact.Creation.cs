/*
 * Creates contact entities with blank defaults and attaches them to a data context, and merges one
 * contact into another directly in the database. The context-only CreateContact fills the fields
 * it sets with empty strings, false or today's date, records the current employee, and adds the
 * entity to the context's contact set. The typed overload calls it first, then sets type, name and
 * the individual flag while the updating flag is raised, and looks up a default category and a
 * default status. MergeContacts bypasses the entity context: it runs a fixed run of SQL UPDATE
 * statements on one connection, moving every row in those tables that points at the source ID to
 * the destination ID, and can then flag the source as deleted.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
using System.Linq.Expressions;
using System.Transactions;
using System.Data.Sql;
using System.Data.Objects;

namespace Evolution.API
													
{
	public partial class Contact : CallatorObject, ICallatorObject
	{
		/// <summary>
		/// Sort choices for a contacts-by-zip listing; with default enum numbering Name is 0 and
		/// Distance is 1.
		/// </summary>
		public enum ContactsByZipSortOptions
		{
			Name,Distance
		}

		#region Functions
		
		/// <summary>
		/// Writes the underscore backing fields directly, so no property setter logic runs while
		/// defaults are filled in. The entity is only added to DataContext; nothing is saved here,
		/// so the caller must save the context to persist it.
		/// </summary>
		public static Evolution.API.Contact CreateContact(Evolution.API.CallatorContainer DataContext)
		{
			Evolution.API.Contact contact = new Evolution.API.Contact();

			// The ID is assigned up front, so the new contact can be referenced before the context
			// is saved.
			contact._ID = Evolution.API.Database.NewGuid();
			contact._Name = string.Empty;
			contact._Twitter = string.Empty;
			contact._Facebook = string.Empty;
			contact._LinkedIn = string.Empty;
			contact._Address = string.Empty;
			contact._Individual = false;
			// DateTime.Today carries the local date with a midnight time, so OpenDate and
			// DateOfEntry hold no time of day.
			contact._OpenDate = DateTime.Today;
			// With no current employee, EnteredBy becomes Guid.Empty instead of throwing, so
			// contacts created outside a signed-in session carry an empty GUID here.
			contact._EnteredBy = (Caltanex.Validation.Null(Evolution.API.CurrentUser.Employee) ? Guid.Empty : Evolution.API.CurrentUser.Employee.ID);
			contact._DateOfEntry = DateTime.Today;
			contact._Notes = string.Empty;
			contact._Owners = string.Empty;
			contact._Siblings = string.Empty;
			contact._Goals = string.Empty;
			contact._CompanyDescription = string.Empty;
			contact._APFreightTerms = string.Empty;
			contact._ThirdPartyAccountNo = string.Empty;
			contact._ThirdPartyBillingAddress = string.Empty;
			contact._ThirdPartyBillingEnabled = false;
			contact._Phone1 = string.Empty;
			contact._Phone1Ext = string.Empty;
			contact._Phone2 = string.Empty;
			contact._Phone2Ext = string.Empty;
			contact._Fax1 = string.Empty;
			contact._Fax2 = string.Empty;
			contact._TollFree = string.Empty;
			contact._Cell = string.Empty;
			contact._Email = string.Empty;
			contact._Pager = string.Empty;
			contact._PagerExt = string.Empty;
			contact._SecondaryAddress = string.Empty;
			contact._SecondaryCell = string.Empty;
			contact._SecondaryFax1 = string.Empty;
			contact._SecondaryFax2 = string.Empty;
			contact._SecondaryPager = string.Empty;
			contact._SecondaryPagerExt = string.Empty;
			contact._SecondaryPhone1 = string.Empty;
			contact._SecondaryPhone1Ext = string.Empty;
			contact._SecondaryPhone2 = string.Empty;
			contact._SecondaryPhone2Ext = string.Empty;
			contact._SecondaryTollFree = string.Empty;
			contact._IdentifierNo = string.Empty;
			contact._YearFounded = string.Empty;
			contact._ZipCode = string.Empty;
			contact._TickerSymbol = string.Empty;
			contact._Alias = string.Empty;
			contact._ShippingAddress = string.Empty;
			contact._ShippingAccountNo = string.Empty;
			contact._ShippingNo = string.Empty;
			contact._SiteURL = string.Empty;
			contact._SourceDetails = string.Empty;
			contact._LeadDetails = string.Empty;
			contact._CorrespondsAs = string.Empty;
			contact._County = string.Empty;
			contact._SalesRange = string.Empty;
			
			// The entity joins the context's contact set before the updating flag is cleared, and
			// the flag is left false on return.
			DataContext.AddToContactSet(contact);
			contact._Updating = false;

			return contact;
		}
		
		/// <summary>
		/// Builds on the context-only overload, so the new contact is already attached to
		/// DataContext with blank defaults before type, name and individual flag are written.
		/// </summary>
		public static Evolution.API.Contact CreateContact(ContactTypes ContactType, string Name, bool Individual, Evolution.API.CallatorContainer DataContext)
		{
			Evolution.API.Contact contact = Evolution.API.Contact.CreateContact(DataContext);

			// The flag is raised around these direct field writes and the category and status
			// lookups, then cleared again before returning.
			contact._Updating = true;
			contact._ContactType = ContactType;
			contact._Name = Name;
			contact._Individual = Individual;
			// The contact type's numeric value becomes the category type to search for; only 7, 8
			// and 9 are remapped, and any other value is used unchanged. For example, a contact
			// type of 8 searches for default categories whose CategoryType is 32, while a type of
			// 3 searches for CategoryType 3.
			byte MemberType = (byte) ContactType;

			switch (MemberType)
			{
				case 7 :
				MemberType = 6;
				break;
				case 8 :
				MemberType = 32;
				break;
				case 9 :
				MemberType = 30;
				break;
			}

			// When no default category exists for the mapped type, CategoryID stays null, so the
			// status lookup below can fall through to a null-category default.
			contact.CategoryID = DataContext.CategorySet.Where(c => c.DefaultCategory && (byte) c.CategoryType == MemberType).Select(c => (Guid?)c.ID).FirstOrDefault();
			// Yields null when no default status matches. If more than one default matches,
			// FirstOrDefault runs with no ordering, so which one is taken is not defined by this
			// query.
			contact.ContactStatusID = DataContext.ContactStatuses.Where(cs => cs.isDefault && ((cs.CategoryID == null && contact.CategoryID == null) || cs.CategoryID == contact.CategoryID)).Select(cs => (Guid?)cs.ID).FirstOrDefault();
			
			// When the current user has no division, the contact's division is left at whatever
			// the base constructor gave it.
			if (Evolution.API.CurrentUser.Division != null) contact._CompanyDivisionID = Evolution.API.CurrentUser.Division.ID;
			
			contact._Updating = false;

			return contact;
		}
		
		/// <summary>
		/// Each UPDATE repoints foreign keys from SourceID to DestinationID and runs as its own
		/// statement on the shared connection. No transaction is opened here, so an exception
		/// partway through leaves the statements already run in effect. The connection is disposed
		/// when the using block ends.
		/// </summary>
		public static void MergeContacts(Guid SourceID, Guid DestinationID, bool DeleteSource)
		{
			using (IDbConnection Conn = Evolution.API.ApplicationSettings.Connection)
			{
				// Referral links are moved in both directions, so other members referred to or by
				// the source now point at the destination.
				Evolution.API.Database.ExecuteCmd("UPDATE Members SET ReferredToID = @DestID WHERE ReferredToID=@SourceID", Conn, new DBParam("SourceID", SourceID), new DBParam("DestID", DestinationID));
				Evolution.API.Database.ExecuteCmd("UPDATE Members SET ReferredByID = @DestID WHERE ReferredByID=@SourceID", Conn, new DBParam("SourceID", SourceID), new DBParam("DestID", DestinationID));
				Evolution.API.Database.ExecuteCmd("UPDATE MemberPersons SET MemberID = @DestID WHERE MemberID = @SourceID", Conn, new DBParam("SourceID", SourceID), new DBParam("DestID", DestinationID));
				Evolution.API.Database.ExecuteCmd("UPDATE TaskMembers SET MemberID = @DestID WHERE MemberID = @SourceID", Conn, new DBParam("SourceID", SourceID), new DBParam("DestID", DestinationID));
				Evolution.API.Database.ExecuteCmd("UPDATE MemberOpertunities SET MemberID = @DestID WHERE MemberID = @SourceID", Conn, new DBParam("SourceID", SourceID), new DBParam("DestID", DestinationID));
				Evolution.API.Database.ExecuteCmd("UPDATE MemberQuotes SET MemberID = @DestID WHERE MemberID = @SourceID", Conn, new DBParam("SourceID", SourceID), new DBParam("DestID", DestinationID));
				// Detail tables are matched on ProjectID or CaseID rather than MemberID, yet they
				// are repointed with the same source and destination contact IDs as the header
				// tables.
				Evolution.API.Database.ExecuteCmd("UPDATE MemberQuoteDetails SET ProjectID = @DestID WHERE ProjectID = @SourceID", Conn, new DBParam("SourceID", SourceID), new DBParam("DestID", DestinationID));
				Evolution.API.Database.ExecuteCmd("UPDATE MemberOrders SET MemberID = @DestID WHERE MemberID = @SourceID", Conn, new DBParam("SourceID", SourceID), new DBParam("DestID", DestinationID));
				Evolution.API.Database.ExecuteCmd("UPDATE MemberOrderDetails SET ProjectID = @DestID WHERE ProjectID = @SourceID", Conn, new DBParam("SourceID", SourceID), new DBParam("DestID", DestinationID));
				Evolution.API.Database.ExecuteCmd("UPDATE Invoices SET BillToMemberID = @DestID WHERE BillToMemberID = @SourceID", Conn, new DBParam("SourceID", SourceID), new DBParam("DestID", DestinationID));
				Evolution.API.Database.ExecuteCmd("UPDATE InvoiceDetails SET ProjectID = @DestID WHERE ProjectID = @SourceID", Conn, new DBParam("SourceID", SourceID), new DBParam("DestID", DestinationID));
				Evolution.API.Database.ExecuteCmd("UPDATE MemberBills SET MemberID = @DestID WHERE MemberID = @SourceID", Conn, new DBParam("SourceID", SourceID), new DBParam("DestID", DestinationID));
				Evolution.API.Database.ExecuteCmd("UPDATE MemberBillDetails SET CaseID = @DestID WHERE CaseID = @SourceID", Conn, new DBParam("SourceID", SourceID), new DBParam("DestID", DestinationID));
				Evolution.API.Database.ExecuteCmd("UPDATE Payments SET MemberID = @DestID WHERE MemberID = @SourceID", Conn, new DBParam("SourceID", SourceID), new DBParam("DestID", DestinationID));
				Evolution.API.Database.ExecuteCmd("UPDATE MemberReturns SET MemberID = @DestID WHERE MemberID = @SourceID", Conn, new DBParam("SourceID", SourceID), new DBParam("DestID", DestinationID));
				Evolution.API.Database.ExecuteCmd("UPDATE MemberSalesFigures SET MemberID = @DestID WHERE MemberID = @SourceID", Conn, new DBParam("SourceID", SourceID), new DBParam("DestID", DestinationID));
				Evolution.API.Database.ExecuteCmd("UPDATE MemberSalesForecasts SET MemberID = @DestID WHERE MemberID = @SourceID", Conn, new DBParam("SourceID", SourceID), new DBParam("DestID", DestinationID));
				Evolution.API.Database.ExecuteCmd("UPDATE MemberShippingAddresses SET MemberID = @DestID WHERE MemberID = @SourceID", Conn, new DBParam("SourceID", SourceID), new DBParam("DestID", DestinationID));
				Evolution.API.Database.ExecuteCmd("UPDATE MemberTaxExemptions SET MemberID = @DestID WHERE MemberID = @SourceID", Conn, new DBParam("SourceID", SourceID), new DBParam("DestID", DestinationID));
				Evolution.API.Database.ExecuteCmd("UPDATE MemberTaxNumbers SET MemberID = @DestID WHERE MemberID = @SourceID", Conn, new DBParam("SourceID", SourceID), new DBParam("DestID", DestinationID));
				Evolution.API.Database.ExecuteCmd("UPDATE MemberRFQs SET MemberID = @DestID WHERE MemberID = @SourceID", Conn, new DBParam("SourceID", SourceID), new DBParam("DestID", DestinationID));
				Evolution.API.Database.ExecuteCmd("UPDATE MemberPurchaseOrders SET MemberID = @DestID WHERE MemberID = @SourceID", Conn, new DBParam("SourceID", SourceID), new DBParam("DestID", DestinationID));
				Evolution.API.Database.ExecuteCmd("UPDATE MemberPurchaseOrderDetails SET CaseID = @DestID WHERE CaseID = @SourceID", Conn, new DBParam("SourceID", SourceID), new DBParam("DestID", DestinationID));
				Evolution.API.Database.ExecuteCmd("UPDATE MemberNotes SET MemberID = @DestID WHERE MemberID = @SourceID", Conn, new DBParam("SourceID", SourceID), new DBParam("DestID", DestinationID));
				Evolution.API.Database.ExecuteCmd("UPDATE MemberLeadProducts SET MemberID = @DestID WHERE MemberID = @SourceID", Conn, new DBParam("SourceID", SourceID), new DBParam("DestID", DestinationID));
				Evolution.API.Database.ExecuteCmd("UPDATE MemberCustomData SET MemberID = @DestID WHERE MemberID = @SourceID", Conn, new DBParam("SourceID", SourceID), new DBParam("DestID", DestinationID));
				Evolution.API.Database.ExecuteCmd("UPDATE MemberContacts SET MemberID = @DestID WHERE MemberID = @SourceID", Conn, new DBParam("SourceID", SourceID), new DBParam("DestID", DestinationID));
				Evolution.API.Database.ExecuteCmd("UPDATE MemberCompetitors SET MemberID = @DestID WHERE MemberID = @SourceID", Conn, new DBParam("SourceID", SourceID), new DBParam("DestID", DestinationID));
				Evolution.API.Database.ExecuteCmd("UPDATE MemberBillingCycles SET MemberID = @DestID WHERE MemberID = @SourceID", Conn, new DBParam("SourceID", SourceID), new DBParam("DestID", DestinationID));
				Evolution.API.Database.ExecuteCmd("UPDATE MemberAssignedStaff SET MemberID = @DestID WHERE MemberID = @SourceID", Conn, new DBParam("SourceID", SourceID), new DBParam("DestID", DestinationID));
				Evolution.API.Database.ExecuteCmd("UPDATE MemberProducts SET MemberID = @DestID WHERE MemberID = @SourceID", Conn, new DBParam("SourceID", SourceID), new DBParam("DestID", DestinationID));
				// Projects carry the contact in two separate columns, LeadID and
				// PotentialCustomerID, so each one gets its own statement.
				Evolution.API.Database.ExecuteCmd("UPDATE Projects SET LeadID = @DestID WHERE LeadID = @SourceID", Conn, new DBParam("SourceID", SourceID), new DBParam("DestID", DestinationID));
				Evolution.API.Database.ExecuteCmd("UPDATE Projects SET PotentialCustomerID = @DestID WHERE PotentialCustomerID = @SourceID", Conn, new DBParam("SourceID", SourceID), new DBParam("DestID", DestinationID));
				
				// Deletion is a soft delete that sets the Deleted flag and keeps the row. When
				// DeleteSource is false, the source contact stays in place with no references left
				// in these tables. If SourceID equals DestinationID, every update leaves the data
				// unchanged, but the contact is still flagged deleted when DeleteSource is true.
				if (DeleteSource)
				{
					Evolution.API.Database.ExecuteCmd("UPDATE Members SET Deleted = 1 WHERE ID = @SourceID", Conn, new DBParam("SourceID", SourceID));
				}
			}
		}
		
		#endregion
	}
}
