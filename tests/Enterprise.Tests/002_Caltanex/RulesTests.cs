/*
 * Pins the base rules other Caltanex helpers depend on. These cover what counts as empty or null,
 * and conversions that turn null or bad input into zero, empty or MinValue instead of throwing.
 * They also cover reversible, repeatable string encryption with a "~" marker for card numbers, and
 * truncating and separator-joining strings. The rest cover base-36 hashing, rewriting HTML tag
 * attributes, building and reading XML with defaults, recognising and masking card numbers, and
 * comparing version strings.
 */
using System;
using System.Text;
using System.Xml;
using Caltanex;
using Caltanex.Text;
using Xunit;

namespace Enterprise.Tests.CaltanexTests
{
    /// <summary>
    /// The rules the other parts rest on.
    /// </summary>
    public class RulesTests
    {
        [Fact]
        public void EmptyAndNull()
        {
            // Empty accepts null, DBNull, "" and an empty StringBuilder; " " counts only when the
            // second argument is true, and 0 is never empty.
            Assert.True(Validation.Empty(null));
            Assert.True(Validation.Empty(DBNull.Value));
            Assert.True("".Empty());
            Assert.True(Validation.Empty(new StringBuilder()));
            Assert.False(Validation.Empty(" "));
            Assert.True(Validation.Empty(" ", true));
            Assert.False(Validation.Empty(0));
            // Null accepts DBNull but not "".
            Assert.True(DBNull.Value.Null());
            Assert.False(Validation.Null(""));
            // Compare matches values across numeric types (int 5 against long 5) and treats null
            // and DBNull alike, but null is not 0.
            Assert.True(Validation.Compare(5, 5L));
            Assert.True(Validation.Compare(null, DBNull.Value));
            Assert.False(Validation.Compare(null, 0));
        }

        [Fact]
        public void ConversionsReadNullAsZeroAndTextAsNumbers()
        {
            // Unparsable text and DBNull both give 0 rather than an exception.
            Assert.Equal(0m, ConvertEx.ToDecimal(DBNull.Value));
            Assert.Equal(0m, ConvertEx.ToDecimal("abc"));
            Assert.Equal(12.5m, "12.5".ToDecimal());
            Assert.Equal(3, ConvertEx.ToInt("3"));
            Assert.Equal(0, ConvertEx.ToInt(null));
            Assert.Equal("", ConvertEx.ToStringEx(DBNull.Value));
            // ToBool accepts "True" and 1; "no" is false.
            Assert.True(ConvertEx.ToBool("True"));
            Assert.True(ConvertEx.ToBool(1));
            Assert.False(ConvertEx.ToBool("no"));
            Assert.Equal(DateTime.MinValue, ConvertEx.ToDate(null));
            // ToDateExact parses with the given format; 29 February is valid in the leap year
            // 2024.
            Assert.Equal(new DateTime(2024, 2, 29), "2024-02-29".ToDateExact("yyyy-MM-dd"));
            Assert.Equal("4165551234", "(416) 555-1234".ToNumbersOnly());
            // With false, "$1.25" gives "125": both the dollar sign and the point are dropped.
            Assert.Equal("125", "$1.25".ToNumbersOnly(false));
        }

        [Fact]
        public void EncryptedTextDecryptsBack()
        {
            string secret = "4111 1111 1111 1111";
            string encrypted = secret.EncryptString();
            Assert.NotEqual(secret, encrypted);
            // Decrypting the encrypted text gives back the original exactly.
            Assert.Equal(secret, encrypted.DecryptString());
            // The same text always encrypts alike: stored values are looked up by their encrypted form.
            Assert.Equal(encrypted, StringEx.EncryptString(secret));
            // Empty input encrypts to an empty string.
            Assert.Equal("", "".EncryptString());
        }

        [Fact]
        public void TildeMarksStoredCardNumbers()
        {
            string stored = "4111111111111111".EncryptString("~");
            // With the marker, the result is "~" followed by the unmarked encryption.
            Assert.Equal("~" + StringEx.EncryptString("4111111111111111"), stored);
            Assert.Equal("4111111111111111", stored.DecryptString("~"));
            // The object overload also decrypts a "~"-marked value without being given the marker.
            Assert.Equal("4111111111111111", StringEx.DecryptString((object)stored));
            // A value stored before encryption was used is plain text and is read as it is.
            Assert.Equal("1234", StringEx.DecryptString("1234", "~"));
        }

        [Fact]
        public void TruncateAndAppend()
        {
            Assert.Equal("ab", "abc".Truncate(2));
            Assert.Equal("abc", StringEx.Truncate("abc", 5, false));
            // A limit past the length leaves the text whole, and null gives an empty string.
            Assert.Equal("", StringEx.Truncate(null, 2));

            string s = "";
            // The separator is added only between non-empty parts: none before "one", nothing for
            // "", and " two " is trimmed because of the final true, giving "one, two".
            StringEx.Append(ref s, "one", ", ");
            StringEx.Append(ref s, "", ", ");
            StringEx.Append(ref s, " two ", ", ", true);
            Assert.Equal("one, two", s);
            Assert.Equal("one two", "one".Append("two", " "));

            var sb = new StringBuilder();
            // The StringBuilder overloads put the separator only between "a" and "b", never at the
            // start.
            StringEx.Append(ref sb, "a", "\r\n", false);
            sb.Append("b", "\r\n", false);
            Assert.Equal("a\r\nb", sb.ToString());
        }

        [Fact]
        public void HashIsShortAndStable()
        {
            Guid id = new Guid("0f8fad5b-d9cb-469f-a165-70867728950e");
            Assert.Equal(StringEx.Hash(id), id.Hash());
            Assert.NotEqual(StringEx.Hash(id), StringEx.Hash(Guid.Empty));
            // At most 13 characters, all digits or upper-case letters.
            Assert.Matches("^[0-9A-Z]{1,13}$", StringEx.Hash(id));
            // Z is digit 35, so -35 is "-Z", and 36*36-1 = 1295 = 35*36 + 35 is "ZZ".
            Assert.Equal("-Z", Base36.NumberToBase36(-35));
            Assert.Equal("ZZ", Base36.NumberToBase36(36 * 36 - 1));
        }

        [Fact]
        public void ImageSourcesAreRewrittenInPlace()
        {
            string tag = "<img alt=\"x\" src=\"cid:img01\" />";
            // The attribute name is matched regardless of case: "SRC" finds src.
            Assert.Equal("cid:img01", HTML.TagAttribute(tag, "SRC"));
            // The new text replaces everything from the attribute name up to the old closing
            // quote, which stays in place, so the value passed in carries the name and the opening
            // quote but no closing quote.
            HTML.SetTagAttribute(ref tag, "SRC", "SRC=\"/images/kb/cid/IMG01.png");
            Assert.Equal("<img alt=\"x\" SRC=\"/images/kb/cid/IMG01.png\" />", tag);
            // Tags are removed, the end of the paragraph becomes CRLF, and &amp; is decoded to &.
            Assert.Equal("Hello\r\nWorld & co", HTML.PlainText("<p>Hello</p><b>World</b> &amp; co"));
        }

        [Fact]
        public void XmlIsBuiltAndReadWithDefaults()
        {
            var doc = new XmlDocument();
            // On a document, AddElement creates the root; on a node it appends a child and returns
            // it, and AddAttribute returns the attribute so its Value can be set.
            doc.AddElement("Root");
            XmlNode child = doc.DocumentElement.AddElement("Child");
            child.AddAttribute("id").Value = "7";
            child.InnerText = "text";
            Assert.Equal("<Root><Child id=\"7\">text</Child></Root>", doc.OuterXml);
            Assert.Equal("7", XMLEx.AttributeValue(child, "id"));
            // A missing attribute gives the default passed in, while NodeAttribute gives null.
            Assert.Equal("PNG", XMLEx.AttributeValue(child, "format", "PNG"));
            Assert.Null(XMLEx.NodeAttribute(child, "format"));
            // SelectSingleNode finds nothing here, and the extension still returns the default
            // when called on the null node.
            Assert.Equal("none", doc.SelectSingleNode("/Root/Missing").GetNodeInnerText("none"));
            Assert.Equal("text", XMLEx.NodeValue(doc.SelectSingleNode("/Root/Child")));
        }

        [Fact]
        public void CardNumbersAreRecognised()
        {
            // Spaces in the number are allowed; "1234" matches no card type, so the result is
            // null.
            Assert.Equal(Validation.CardTypes.Visa, Validation.DetermineCreditCardType("4111 1111 1111 1111"));
            Assert.Equal(Validation.CardTypes.MasterCard, Validation.DetermineCreditCardType("5500000000000004"));
            Assert.Equal(Validation.CardTypes.Amex, Validation.DetermineCreditCardType("340000000000009"));
            Assert.Null(Validation.DetermineCreditCardType("1234"));
            Assert.True(Validation.CreditCardNo("4111111111111111", Validation.CardTypes.Visa));
            // Changing only the last digit of a valid Visa number makes it fail.
            Assert.False(Validation.CreditCardNo("4111111111111112", Validation.CardTypes.Visa));
            // Dashes are dropped, and every digit but the last four is masked, in groups of four.
            Assert.Equal("XXXX XXXX XXXX 1111", "4111-1111-1111-1111".FormatCardNumber());
            // Versions are compared part by part as numbers, so 10 is newer than 9 even though
            // "10" sorts before "9" as text.
            Assert.True(Validation.VersionNewer("1.2.9", "1.2.10"));
            Assert.False(Validation.VersionNewer("1.2.10", "1.2.9"));
        }
    }
}
