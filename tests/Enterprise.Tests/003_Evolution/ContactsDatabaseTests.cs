using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Caltanex.SQL;
using Evolution.API;
using Xunit;
using static Enterprise.Tests.Evolution.Domains;

namespace Enterprise.Tests.Evolution
{
	/// <summary>
	/// Contacts on the program's database, played by the SQL Server stand-in (stubs/SqlServer).
	/// </summary>
	public class ContactsDatabaseTests
	{
		/// <summary>
		/// Seeds two members and puts a person, an order and an invoice on the source member. After
		/// the merge it reads them back by the survivor's ID.
		/// </summary>
		static void Merge()
		{
			// No CompanyDivisions row is saved for division. The ID only fills the
			// CompanyDivisionID columns of the order and the invoice.
			Guid source = Guid.NewGuid(), survivor = Guid.NewGuid(), division = Guid.NewGuid(), person = Guid.NewGuid(), order = Guid.NewGuid(), invoice = Guid.NewGuid();
			using (IDbConnection con = ApplicationSettings.Connection)
			{
				Database.SaveRecordToDB("Members", source, con, Field("Name", "Acme (old)"), Field("EnteredBy", Guid.Empty));
				Database.SaveRecordToDB("Members", survivor, con, Field("Name", "Acme"), Field("EnteredBy", Guid.Empty));
				Database.SaveRecordToDB("MemberPersons", person, con, Field("MemberID", source), Field("Name", "Pat"));
				Database.SaveRecordToDB("MemberOrders", order, con, Field("MemberID", source), Field("CompanyDivisionID", division));
				Database.SaveRecordToDB("Invoices", invoice, con, Field("BillToMemberID", source), Field("CompanyDivisionID", division), Field("UserID", Guid.Empty));

				Contact.MergeContacts(source, survivor, true);

				DBParam id = new DBParam("ID", survivor);
				// Gives five values, in the order the test expects: the person's name, the order
				// count and the invoice count under the survivor, then the deleted flag for the
				// source and for the survivor.
				Out(Database.StringValue("SELECT Name FROM MemberPersons WHERE MemberID = @ID", con, id),
					Database.IntValue("SELECT COUNT(*) FROM MemberOrders WHERE MemberID = @ID", con, id).ToString(),
					Database.IntValue("SELECT COUNT(*) FROM Invoices WHERE BillToMemberID = @ID", con, id).ToString(),
					Database.IntValue("SELECT COUNT(*) FROM Members WHERE ID = @ID AND Deleted = 1", con, new DBParam("ID", source)).ToString(),
					Database.IntValue("SELECT COUNT(*) FROM Members WHERE ID = @ID AND Deleted = 1", con, id).ToString());

				// The rows that name a member go first; the two Members rows are deleted last.
				Database.ExecuteCmd("DELETE FROM Invoices WHERE ID = @ID", con, new DBParam("ID", invoice));
				Database.ExecuteCmd("DELETE FROM MemberOrders WHERE ID = @ID", con, new DBParam("ID", order));
				Database.ExecuteCmd("DELETE FROM MemberPersons WHERE ID = @ID", con, new DBParam("ID", person));
				Database.ExecuteCmd("DELETE FROM Members WHERE ID IN (@S, @D)", con, new DBParam("S", source), new DBParam("D", survivor));
			}
		}

		/// <summary>
		/// Saves a customer with an empty name. The result is either "saved" or the validation
		/// message.
		/// </summary>
		static void SaveNamelessContact()
		{
			using (CallatorContainer ctx = ApplicationSettings.CreateDataContext())
			{
				var contact = Contact.CreateContact(ContactTypes.Customer, "", true, ctx);
				try
				{
					ctx.SaveChanges();
					Out("saved");
				}
				catch (ValidationException e)
				{
					Out(e.Message);
				}
				finally
				{
					// Runs on both outcomes, so a save that went through leaves no Members row
					// behind.
					using (IDbConnection con = ApplicationSettings.Connection)
						Database.ExecuteCmd("DELETE FROM Members WHERE ID = @ID", con, new DBParam("ID", contact.ID));
				}
			}
		}

		// A new customer without a name is refused by the save, as its dry run
		// ValidateChanges refuses it.
		[Fact]
		public void NamelessNewContactIsRefusedBySaveChanges()
		{
			Assert.Equal(new[] { "Name: Please enter a valid name." }, RunInDomain(StandIn, SaveNamelessContact));
		}

		static void BookAppointment()
		{
			// appointment starts as Guid.Empty. The finally block's deletes then target that ID if
			// creation throws before the real ID is stored.
			Guid employee = Guid.NewGuid(), category = Guid.NewGuid(), appointment = Guid.Empty;
			string followUp = null;
			using (IDbConnection con = ApplicationSettings.Connection)
			{
				Database.SaveRecordToDB("Categories", category, con, Field("Name", "Visits"));
				Database.SaveRecordToDB("Users", employee, con, Field("FullName", "Dr Lee"), Field("DefaultAppointmentCategoryID", category));
				try
				{
					using (CallatorContainer ctx = ApplicationSettings.CreateDataContext())
					{
						// The Users row saved above is found here through EmployeeSet by the same
						// ID.
						CurrentUser.Employee = ctx.EmployeeSet.First(e => e.ID == employee);
						var app = Appointment.CreateAppointment(ctx);
						appointment = app.ID;
						app.Subject = "Check-up";
						// Only the first appointment is saved. The follow-up built from its ID is
						// never saved, so the count of Appointments rows stays 1.
						ctx.SaveChanges();
						var next = Appointment.CreateAppointment(ctx, appointment);
						next.From = new DateTime(2030, 1, 7, 9, 0, 0);
						// The start of the follow-up is read back as "2030-01-07 09:00".
						followUp = next.From.ToString("yyyy-MM-dd HH:mm");
					}
					DBParam id = new DBParam("ID", appointment);
					Out(Database.IntValue("SELECT COUNT(*) FROM Appointments WHERE ID = @ID", con, id).ToString(),
						Database.IntValue("SELECT COUNT(*) FROM AppointmentAttendees WHERE AppointmentID = @ID", con, id).ToString(), followUp);
				}
				finally
				{
					DBParam id = new DBParam("ID", appointment);
					// History rows are keyed by the appointment's ID through ItemID, and they go
					// with it.
					Database.ExecuteCmd("DELETE FROM History WHERE ItemID = @ID", con, id);
					Database.ExecuteCmd("DELETE FROM AppointmentAttendees WHERE AppointmentID = @ID", con, id);
					Database.ExecuteCmd("DELETE FROM Appointments WHERE ID = @ID", con, id);
					Database.ExecuteCmd("DELETE FROM Users WHERE ID = @ID", con, new DBParam("ID", employee));
					Database.ExecuteCmd("DELETE FROM Categories WHERE ID = @ID", con, new DBParam("ID", category));
				}
			}
		}

		// An employee with no default schedule books an appointment; it is saved
		// with no attendee, and a follow-up made from it takes the start it is given.
		[Fact]
		public void AppointmentOfAnEmployeeWithoutADefaultScheduleIsSavedWithoutAttendee()
		{
			Assert.Equal(new[] { "1", "0", "2030-01-07 09:00" }, RunInDomain(StandIn, BookAppointment));
		}

		/// <summary>
		/// The template's placeholders are filled from the interaction and the division. The mail's
		/// key is the subject and its value is the body.
		/// </summary>
		static void StatusEmail()
		{
			Guid company = Guid.NewGuid(), division = Guid.NewGuid(), customer = Guid.NewGuid(), incident = Guid.NewGuid(), template = Guid.NewGuid();
			using (IDbConnection con = ApplicationSettings.Connection)
			{
				Database.SaveRecordToDB("Companies", company, con, Field("Name", "Mail test"));
				Database.SaveRecordToDB("CompanyDivisions", division, con, Field("CompanyID", company), Field("Name", "Store"), Field("ContactUsFormEmail", "store@example.com"), Field("CallLogEmailTemplateID", template));
				Database.SaveRecordToDB("Members", customer, con, Field("Name", "Acme"), Field("EnteredBy", Guid.Empty));
				foreach (string name in new[] { "Pat", "Sam" })
					Database.SaveRecordToDB("MemberPersons", Guid.NewGuid(), con, Field("MemberID", customer), Field("Name", name), Field("Email", name.ToLower() + "@acme.example.com"));
				// ContactName "Sam" picks one of the member's two persons. The destination is
				// expected to be that person's e-mail address.
				Database.SaveRecordToDB("MemberContacts", incident, con, Field("MemberID", customer), Field("CategoryID", Guid.Empty), Field("IncidentStatus", Guid.Empty), Field("Description", "Broken lamp"), Field("ContactName", "Sam"));
				Database.SaveRecordToDB("EmailTemplates", template, con, Field("Subject", "Re: {calllog.subject}"), Field("Email", "{StatusUpdate} {sender.name} {sender.phone}"));
				try
				{
					using (CallatorContainer ctx = ApplicationSettings.CreateDataContext())
					{
						CurrentUser.Division = ctx.CompanyDivisionSet.First(d => d.ID == division);
						var mail = ContactInteraction.BuildNotificationEmail(incident, template, "Closed.", con);
						Guid templateID;
						KeyValuePair<string, string> sender, destination;
						// Only destination is used. The template ID and sender it returns are not
						// checked.
						ContactInteraction.CanSendStatusEmail(incident, con, out templateID, out sender, out destination);
						Out(mail.Key, mail.Value, destination.Key);
					}
				}
				finally
				{
					Database.ExecuteCmd("DELETE FROM EmailTemplates WHERE ID = @ID", con, new DBParam("ID", template));
					Database.ExecuteCmd("DELETE FROM MemberContacts WHERE ID = @ID", con, new DBParam("ID", incident));
					Database.ExecuteCmd("DELETE FROM MemberPersons WHERE MemberID = @ID", con, new DBParam("ID", customer));
					Database.ExecuteCmd("DELETE FROM Members WHERE ID = @ID", con, new DBParam("ID", customer));
					Database.ExecuteCmd("DELETE FROM CompanyDivisions WHERE ID = @ID", con, new DBParam("ID", division));
					Database.ExecuteCmd("DELETE FROM Companies WHERE ID = @ID", con, new DBParam("ID", company));
				}
			}
		}

		// An interaction's status e-mail from a division without a phone (the
		// store's) gets an empty sender phone; it goes to the interaction's contact person.
		[Fact]
		public void StatusEmailOfADivisionWithoutAPhoneIsBuilt()
		{
			// Worked through: {calllog.subject} becomes "Broken lamp". {StatusUpdate} becomes
			// "Closed.", {sender.name} becomes "Store", and the empty {sender.phone} leaves the
			// trailing space.
			Assert.Equal(new[] { "Re: Broken lamp", "Closed. Store ", "sam@acme.example.com" }, RunInDomain(StandIn, StatusEmail));
		}

		// Two contacts merged; the other contact's person and documents move to the
		// survivor, and the other contact is marked deleted.
		[Fact]
		public void MergedContactsPersonAndDocumentsMoveToTheSurvivor()
		{
			// "Pat", one order and one invoice under the survivor, the source marked deleted, and
			// the survivor not deleted.
			Assert.Equal(new[] { "Pat", "1", "1", "1", "0" }, RunInDomain(StandIn, Merge));
		}
	}
}
