using System;
using System.Data;
using Callator.Enterprise.Web.Security;
using Evolution.API;
using Xunit;

namespace Enterprise.Tests.Web
{
	/// <summary>
	/// Web login (WebUser.GetUser with name and password) against an employee and a contact person
	/// stored in the SQL Server stand-in; the Entity Framework model needs MONO_GAC_PREFIX (README).
	/// </summary>
	public class WebUserTests
	{
		public class Site : MarshalByRefObject
		{
			public string[] Logins(string employee, string person)
			{
				Guid access = Guid.NewGuid(), contact = Guid.NewGuid();
				using (IDbConnection con = ApplicationSettings.Connection)
				{
					Database.ExecuteCmd("INSERT INTO WebAccessTypes (ID, Name, CanRequestBillLater) VALUES (@ID, 'Dealers', 1)", con, new DBParam("ID", access));
					Database.ExecuteCmd("INSERT INTO Users (ID, UserName, Password, FullName, WebAccessTypeID, ActivationDate) VALUES (@ID, @Name, 'pw-1', 'Smith, John', @Access, @Date)", con,
						new DBParam("ID", Guid.NewGuid()), new DBParam("Name", employee), new DBParam("Access", access), new DBParam("Date", DateTime.Today.AddDays(-1)));
					// The member row is entered by itself, and the contact person points at it, so
					// show can compare Identity.ContactID with this ID.
					Database.ExecuteCmd("INSERT INTO Members (ID, EnteredBy) VALUES (@ID, @ID)", con, new DBParam("ID", contact));
					Database.ExecuteCmd("INSERT INTO MemberPersons (ID, MemberID, Name, WebLogin, WebPassword, WebAccessTypeID) VALUES (@ID, @Contact, 'Doe, Jane', @Name, 'pw-2', @Access)", con,
						new DBParam("ID", Guid.NewGuid()), new DBParam("Contact", contact), new DBParam("Name", person), new DBParam("Access", access));
				}
				// Fields in fixed order: ContactType, Name, FirstName, IsAuthenticated, ContactID
				// match, CanRequestBillLater, then the Employee and ContactPerson roles; a null
				// user gives "none".
				Func<WebUser, string> show = u => u == null ? "none"
					: u.Identity.ContactType + " " + u.Identity.Name + " " + u.Identity.FirstName + " " + u.Identity.IsAuthenticated + " " + (u.Identity.ContactID == contact) + " " + u.Identity.CanRequestBillLater
						+ " " + u.IsInRole("Employee") + " " + u.IsInRole("ContactPerson");
				return new[] {
					show(WebUser.GetUser(employee, "pw-1")),
					show(WebUser.GetUser(employee, "wrong")),
					show(WebUser.GetUser(person, "pw-2")) };
			}
		}

		[Fact]
		public void EmployeeAndContactPersonLogInWithTheirPasswordOnly()
		{
			// Names are fresh per run because Logins inserts its rows and does not delete them.
			string employee = "emp-" + Guid.NewGuid().ToString("N"), person = "cp-" + Guid.NewGuid().ToString("N");
			string[] logins = WebSite.Host<Site>(WebSite.StandInSettings()).Logins(employee, person);
			// For example, "Smith, John" yields FirstName John, the employee's ContactID match is
			// False, and CanRequestBillLater is True from the access type's 1.
			Assert.Equal(new[] {
				"Employee " + employee + " John True False True True False",
				"none",
				"ContactPerson " + person + " Jane True True True False True" }, logins);
		}
	}
}
