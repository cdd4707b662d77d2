using System;
using System.Linq;
using Evolution.API;
using Xunit;

namespace Enterprise.Tests.Evolution
{
	/// <summary>
	/// Contacts and contact persons: names and addresses kept as one text and edited by part, and the
	/// rules a contact is saved under. No database is needed.
	/// </summary>
	public class ContactsTests
	{
		[Fact]
		public void PersonNameIsStoredLastFirstAndReadBackByPart()
		{
			var person = new ContactPerson();
			person.LastName = "Lee";
			person.FirstName = "Ann";
			Assert.Equal("Lee, Ann", person.Name);

			person.Suffix = "Jr";
			Assert.Equal("Lee, Ann, , , Jr", person.Name);
			Assert.Equal("Ann", person.FirstName);
			Assert.Equal("Lee", person.LastName);
			Assert.Equal("Jr", person.Suffix);
		}

		[Fact]
		public void ContactAddressIsComposedFromItsPartsAndGivesTheZipCode()
		{
			var contact = new Contact();
			contact.AddressStreet1 = "1 Main St";
			contact.AddressCity = "Ottawa";
			contact.AddressState = "ON";
			contact.AddressPostalCode = "K1A 0B1";
			contact.AddressCountry = "ca";

			Assert.Equal("1 Main St\r\nOttawa, ON\r\nK1A0B1\r\nCA", contact.Address);
			Assert.Equal("Ottawa", contact.AddressCity);
			Assert.Equal("ON", contact.AddressState);
			Assert.Equal("K1A0B1", contact.AddressPostalCode);
			Assert.Equal("CA", contact.AddressCountry);
			// The postal code is kept apart, without spaces, for the radius search.
			Assert.Equal("K1A0B1", contact.ZipCode);

			// A second street line goes between the street and the city line; nothing else moves.
			contact.AddressStreet2 = "Suite 4";
			Assert.Equal("Suite 4", contact.AddressStreet2);
			Assert.Equal("Ottawa", contact.AddressCity);
			Assert.Equal("CA", contact.AddressCountry);
		}

		[Fact]
		public void IndividualShowsFirstNameFirstAndACompanyItsName()
		{
			var contact = new Contact { Name = "Lee, Ann" };
			Assert.Equal("Lee, Ann", contact.ToString());
			contact.Individual = true;
			Assert.Equal("Ann Lee", contact.ToString());
		}

		[Fact]
		public void ACompanyWithTwoPersonsMadeIndividualKeepsItsTwoPersons()
		{
			using (var ctx = Detached.NewContext())
			{
				var contact = new Contact { ID = Guid.NewGuid(), Name = "Lee, Ann" };
				ctx.AttachTo("ContactSet", contact);
				contact._Updating = false;
				ContactPerson.CreateContactPerson(contact, "Lee, Ann", true);
				ContactPerson.CreateContactPerson(contact, "Lee, Bob", false);

				contact.Individual = true;
				Assert.Equal(new[] { PersonTypes.Individual, PersonTypes.Individual }, contact.Personnel.Select(p => p.PersonType).ToArray());
			}
		}

		[Fact]
		public void SavingNeedsATypeAndANameExceptForAnEnquiry()
		{
			Assert.Equal(ValidationResults.Invalid, new Contact { ContactType = ContactTypes.Any, Name = "Acme" }.Saving());
			Assert.Equal(ValidationResults.Invalid, new Contact { ContactType = ContactTypes.Customer }.Saving());
			Assert.Equal(ValidationResults.Valid, new Contact { ContactType = ContactTypes.Enquiry }.Saving());
			Assert.Equal(ValidationResults.Valid, new Contact { ContactType = ContactTypes.Customer, Name = "Acme" }.Saving());
		}
	}
}
