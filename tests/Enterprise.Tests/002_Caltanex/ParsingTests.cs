/*
 * Checks how Parse reads parts back out of the stored text layouts for names, addresses and phone
 * numbers, and how FixPhoneNumber and Phone lay out numbers. Names are comma-separated fields with
 * the last name first. Addresses are read line by line, with LF or CRLF breaks, and
 * StringEx.Address composes and edits them in the same layout. Missing parts come back as empty
 * strings.
 */
using Caltanex.Text;
using Xunit;

namespace Enterprise.Tests.CaltanexTests
{
    public class ParsingTests
    {
        [Fact]
        public void NameIsReadFromTheStoredLayout()
        {
            // Fields in order: last name, first name, initial, a fourth field that Nickname
            // returns, and suffix.
            string name = "Smith, John, A, Mr, Jr";
            Assert.Equal("John", Parse.Name(name, NameParts.FirstName));
            Assert.Equal("Smith", Parse.Name(name, NameParts.LastName));
            Assert.Equal("A", Parse.Name(name, NameParts.Initial));
            Assert.Equal("Jr", Parse.Name(name, NameParts.Suffix));
            // The callers' names for the same parts read the same values.
            Assert.Equal("John", Parse.Name(name, NameParts.First));
            Assert.Equal("Smith", Parse.Name(name, NameParts.Last));
            Assert.Equal("A", Parse.Name(name, NameParts.MiddleInitial));
            Assert.Equal("Mr", Parse.Name(name, NameParts.Nickname));
            // FirstAndMiddle joins the first name and the initial with a space; with no initial,
            // as below, it is the first name alone with no trailing space.
            Assert.Equal("John A", Parse.Name(name, NameParts.FirstAndMiddle));
            // A part missing from the text is empty, not an error.
            Assert.Equal("", Parse.Name("Smith, John", NameParts.Suffix));
            Assert.Equal("John", Parse.Name("Smith, John", NameParts.FirstAndMiddle));
        }

        [Fact]
        public void AddressIsReadLineByLine()
        {
            // Five lines: street, second street line, "city, state", postal code, country.
            string address = "12 Main St\r\nSuite 4\r\nToronto, ON\r\nM5V 2T6\r\nCanada";
            Assert.Equal("12 Main St", Parse.Address(address, AddressParts.Street));
            Assert.Equal("Suite 4", Parse.Address(address, AddressParts.Street2));
            Assert.Equal("Toronto", Parse.Address(address, AddressParts.City));
            Assert.Equal("ON", Parse.Address(address, AddressParts.State));
            // The postal code comes back without its inner space: "M5V 2T6" becomes "M5V2T6".
            Assert.Equal("M5V2T6", Parse.Address(address, AddressParts.PostalCode));
            Assert.Equal("Canada", address.Address(AddressParts.Country));
            // AddressLine3 returns the third line whole, while City and State split it at the
            // comma.
            Assert.Equal("Toronto, ON", Parse.Address(address, AddressParts.AddressLine3));
            // Four lines ending in a country code: no second street line.
            Assert.Equal("", Parse.Address("12 Main St\nToronto, ON\nM5V2T6\nCA", AddressParts.Street2));
            // Line breaks may be LF alone here, while the address above uses CRLF.
            Assert.Equal("CA", Parse.Address("12 Main St\nToronto, ON\nM5V2T6\nCA", AddressParts.Country));
        }

        [Fact]
        public void UsAddressWithZipOnTheCityLine()
        {
            string address = "1 Elm St\nSpringfield, IL 62701\nUSA";
            // The three-argument form names the layout before the part; in this layout city, state
            // and ZIP share one line, the city before the comma and the state and ZIP after it.
            Assert.Equal("Springfield", Parse.Address(address, AddressParts.CityStateZIP, AddressParts.City));
            Assert.Equal("IL", Parse.Address(address, AddressParts.CityStateZIP, AddressParts.State));
            Assert.Equal("62701", Parse.Address(address, AddressParts.CityStateZIP, AddressParts.PostalCode));
            Assert.Equal("USA", Parse.Address(address, AddressParts.CityStateZIP, AddressParts.Country));
            // An address in the plain layout reads as the two-argument form reads it.
            string plain = StringEx.Address("1 Elm St", "", "Toronto", "ON", "M5V2T6", "Canada");
            Assert.Equal("ON", Parse.Address(plain, AddressParts.CityStateZIP, AddressParts.State));
            Assert.Equal("M5V2T6", Parse.Address(plain, AddressParts.CityStateZIP, AddressParts.PostalCode));
        }

        [Fact]
        public void ComposedAddressReadsBackPartByPart()
        {
            // No second street line and no postal code: the empty lines keep every part in place.
            string address = StringEx.Address("12 Main St", "", "Toronto", "ON", "", "CA");
            Assert.Equal("Toronto", Parse.Address(address, AddressParts.City));
            // An empty postal line reads as empty rather than letting the country shift up into
            // its place.
            Assert.Equal("", Parse.Address(address, AddressParts.Postal));
            Assert.Equal("CA", Parse.Address(address, AddressParts.Country));

            // The three-argument StringEx.Address replaces a single part of an existing address;
            // the street and state checks below show that the other parts stay where they were.
            address = StringEx.Address(address, "M5V2T6", AddressParts.PostalCode);
            Assert.Equal("M5V2T6", Parse.Address(address, AddressParts.Postal));
            Assert.Equal("12 Main St", Parse.Address(address, AddressParts.Street));
            Assert.Equal("ON", Parse.Address(address, AddressParts.State));
        }

        [Fact]
        public void PhoneNumbersAreLaidOutAlike()
        {
            // Ten digits get the area code in parentheses after a bare "+"; with eleven digits the
            // leading 1 follows the "+".
            Assert.Equal("+ (416) 555-1234", Parse.FixPhoneNumber("4165551234"));
            Assert.Equal("+1 (416) 555-1234", Parse.FixPhoneNumber("14165551234"));
            Assert.Equal("+ (416) 555-1234", Parse.FixPhoneNumber("+416-555-1234"));
            // Without a "+" the area code used to lose its "(": "416) 555-1234".
            Assert.Equal("+ (416) 555-1234", Parse.FixPhoneNumber("416-555-1234"));
            // Dots are read like dashes, and the extension after " x" is dropped; null gives an
            // empty string.
            Assert.Equal("+ (416) 555-1234", Parse.FixPhoneNumber("416.555.1234 x12"));
            Assert.Equal("", Parse.FixPhoneNumber(null));
        }

        [Fact]
        public void PhoneAndExtensionAreSplit()
        {
            // Seven digits keep their own layout behind a "+", while a ten-digit number below gets
            // the full area-code layout.
            Assert.Equal("+555-1234", Parse.Phone("555-1234 x12", PhoneParts.PhoneNumber));
            // With no space before the "x" the last digit used to be cut: "+555-123".
            Assert.Equal("+555-1234", Parse.Phone("555-1234x12", PhoneParts.PhoneNumber));
            Assert.Equal("12", Parse.Phone("555-1234x12", PhoneParts.Extension));
            Assert.Equal("+ (416) 555-1234", Parse.Phone("(416) 555-1234", PhoneParts.PhoneNumber));
            // With no extension the Extension part is empty.
            Assert.Equal("", Parse.Phone("555-1234", PhoneParts.Extension));
        }
    }
}
