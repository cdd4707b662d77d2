/*
 * Splits free-text names, phone numbers and newline-separated address blocks into parts, and
 * rewrites phone numbers into a "+ (area) exchange-line" style. Every method is static and
 * stateless; the part or layout is chosen by an enum argument, and a part that is not present
 * gives an empty string. Address first picks which line holds each part from the line count and a
 * few content checks, then reads the requested part. The three-argument Address calls the
 * two-argument one and re-splits its province text when the city line also carries a ZIP.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;

using System.Data.SqlClient;

namespace Caltanex.Text {
    public static class Parse {
        /// <summary>
        /// Reads the name as comma-separated fields in the order last, first, initial, salutation,
        /// suffix. For example, "Smith, John, Q" gives "John" for FirstName and "Q" for Initial.
        /// </summary>
        public static string Name(string theName, NameParts nPart) {
            if (theName == null || theName.Length == 0)
                return "";

            string[] aryName = theName.Split(",".ToCharArray());
            try {
                switch (nPart) {
                    case NameParts.FirstName:
                        return aryName[1].Trim();
                    case NameParts.LastName:
                        return aryName[0].Trim();
                    case NameParts.Initial:
                        return aryName[2].Trim();
                    case NameParts.Salutation:
                        return aryName[3].Trim();
                    case NameParts.Suffix:
                        return aryName[4].Trim();
                    case NameParts.FirstAndMiddle:
                        return StringEx.Join(Name(theName, NameParts.FirstName), Name(theName, NameParts.Initial), " ");
                    default:
                        return string.Empty;
                }
            }
            catch {
                // A field past the end of the split array throws IndexOutOfRangeException, which
                // lands here. So "Smith, John" asked for Suffix gives an empty string instead of
                // an error.
                return string.Empty;
            }
        }

        /// <summary>
        /// PhoneNumber gives the number without any extension and with a leading "+". Extension
        /// gives the text after the first "x".
        /// </summary>
        public static string Phone(string thePhoneNo, PhoneParts nPart) {
            if (Validation.Empty(thePhoneNo)) return string.Empty;

            switch (nPart) {
                case PhoneParts.PhoneNumber:
                    // The test is "> 0", so an "x" in the first position is not treated as an
                    // extension marker here.
                    if (thePhoneNo.IndexOf("x") > 0 || thePhoneNo.IndexOf("X") > 0) {
                        // Cuts at the "x": "555-1234 x12" and "555-1234x12" give "555-1234", which
                        // then becomes "+555-1234".
                        string phNum = thePhoneNo.Substring(0, thePhoneNo.ToLower().IndexOf("x")).Trim();
                        if (!phNum.StartsWith("+")) {
                            if (phNum.StartsWith("(")) {
                                return "+ " + phNum;
                            }
                            return "+" + phNum;
                        }
                        return phNum;
                    }
                    // A number that starts with "(" gets "+ " with a space, so "(416) 555-1234"
                    // becomes "+ (416) 555-1234".
                    if (!thePhoneNo.StartsWith("+")) {
                        if (thePhoneNo.StartsWith("(")) {
                            return "+ " + thePhoneNo;
                        }
                        return "+" + thePhoneNo;
                    }
                    return thePhoneNo;

                case PhoneParts.Extension:
                    // Here the test is "> -1", so "x12" counts as an extension and gives "12".
                    if (thePhoneNo.IndexOf("x") > -1 || thePhoneNo.IndexOf("X") > -1) {
                        return thePhoneNo.Substring(thePhoneNo.ToLower().IndexOf("x") + 1).Trim();
                    }
                    return string.Empty;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Normalises a loosely typed phone value. It unifies the separators, adds parentheses and
        /// spacing around the area code, then drops any extension and caps the length.
        /// </summary>
        public static string FixPhoneNumber(object strPhone) {
            if (Validation.Null(strPhone)) return string.Empty;

            // "[ " and " ]" are replaced before the bare brackets, so "[ 416 ]" becomes "(416)"
            // rather than "( 416 )". Dots become hyphens, so "416.555.1234" becomes
            // "416-555-1234".
            string strtempPhone = ConvertEx.ToStringEx(strPhone).Replace("/", "-").Replace("[ ", "(").Replace(" ]", ")").Replace("[", "(").Replace("]", ")").Replace(".", "-");

            if (strtempPhone.IndexOf("(") == -1 && strtempPhone.IndexOf("-") == -1 && strtempPhone.IndexOf("+") == -1) {
                // Counts every character, spaces included. Only exactly 10 or 11 characters get
                // formatted here; "4165551234" becomes "+ (416) 555-1234".
                if (strtempPhone.Length == 10) {
                    return "+ (" + strtempPhone.Substring(0, 3) + ") " + strtempPhone.Substring(3, 3) + "-" + strtempPhone.Substring(6);
                }
                if (strtempPhone.Length == 11) {
                    // The first digit is taken as the country code, so "14165551234" becomes "+1
                    // (416) 555-1234".
                    return "+" + strtempPhone.Substring(0, 1) + " (" + strtempPhone.Substring(1, 3) + ") " + strtempPhone.Substring(4, 3) + "-" + strtempPhone.Substring(7);
                }
            }
            // Checks for " (" anywhere before inserting, so a number that already has a spaced "("
            // is left as it is. "+1(416)555-1234" becomes "+1 (416)555-1234" here.
            if ((strtempPhone.IndexOf(" (") < 0) && (strtempPhone.IndexOf("(") > -1)) {
                strtempPhone = strtempPhone.Insert(strtempPhone.IndexOf("("), " ");
            }
            // Continuing the example, this step gives "+1 (416) 555-1234".
            if ((strtempPhone.IndexOf(") ") < 0) && (strtempPhone.IndexOf(")") > -1)) {
                strtempPhone = strtempPhone.Insert(strtempPhone.IndexOf(")") + 1, " ");
            }
            if (strtempPhone.IndexOf(")") < 0 && strtempPhone.IndexOf("(") < 0) {
                int hyphenCnt = 0;
                int ipos;
                for (int i = 0; i < strtempPhone.Length; i++) {
                    if (strtempPhone.Substring(i, 1) == "-") {
                        hyphenCnt++;
                    }
                }
                ipos = 0;
                // With two hyphens, the first becomes the end of the area code: "+416-555-1234"
                // and "416-555-1234" become "+ (416) 555-1234".
                if (hyphenCnt == 2) {
                    strtempPhone = strtempPhone.Contains("+") ? strtempPhone.Replace("+", "+ (") : "+ (" + strtempPhone;
                    ipos = strtempPhone.IndexOf("-");
                    strtempPhone = strtempPhone.Remove(ipos, 1);
                    strtempPhone = strtempPhone.Insert(ipos, ") ");
                } else
                    if (hyphenCnt == 3) {
                        ipos = strtempPhone.IndexOf("-");
                        strtempPhone = strtempPhone.Remove(ipos, 1);
                        strtempPhone = strtempPhone.Insert(ipos, " (");

                        ipos = strtempPhone.IndexOf("-");
                        strtempPhone = strtempPhone.Remove(ipos, 1);
                        strtempPhone = strtempPhone.Insert(ipos, ") ");
                    }
            }
            // The extension is cut only after formatting, so "416-555-1234 x9" becomes "+ (416)
            // 555-1234".
            if (strtempPhone.ToLower().Contains("x")) strtempPhone = strtempPhone.Substring(0, strtempPhone.ToLower().IndexOf("x")).Trim();

            // Results longer than 25 characters are passed to StringEx.Truncate with a limit of
            // 25.
            if (strtempPhone.Length > 25) strtempPhone = StringEx.Truncate(strtempPhone, 25);

            // A result of one character or less, such as a lone "+", counts as no number.
            if (strtempPhone.Trim().Length <= 1) return string.Empty;

            return strtempPhone.Trim();
        }

        /// <summary>
        /// The indexes hold the line numbers of each part, and -1 marks a part that is absent. They
        /// are set from the shape of the block before any part is read.
        /// </summary>
        public static string Address(this string theAddress, AddressParts nPart) {

            int nStreet = 0;
            int nStreet2 = 0;
            int nCityProv = 0;
            int nPostal = 0;
            int nCountry = 0;

            if (theAddress == null || theAddress.Length == 0)
                return "";

            // Trailing CR, LF and spaces are removed before splitting on "\n". Any "\r" left
            // inside the lines is removed by the later Trim calls.
            string[] a = theAddress.TrimEnd("\r\n ".ToCharArray()).Split("\n".ToCharArray());

            // With more than five lines, the five-line layout is used only if the sixth line is
            // blank. Otherwise only the street is read.
            if (a.Length > 5) {
                if (a[5].Trim().Length == 0) {
                    nStreet = 0;
                    nStreet2 = 1;
                    nCityProv = 2;
                    nPostal = 3;
                    nCountry = 4;
                }
                else {
                    nStreet = 0;
                    nStreet2 = -1;
                    nCityProv = -1;
                    nPostal = -1;
                    nCountry = -1;
                }
            }
            else if (a.Length == 5) {
                nStreet = 0;
                nStreet2 = 1;
                nCityProv = 2;
                nPostal = 3;
                nCountry = 4;
            }
            else if (a.Length == 4) {
                // A two-character last line is taken as a country code, as in "CA". In that case
                // there is no second street line.
                if (a[3].Trim().Length == 2) {
                    nStreet = 0;
                    nStreet2 = -1;
                    nCityProv = 1;
                    nPostal = 2;
                    nCountry = 3;
                }
                else {
                    nStreet = 0;
                    nStreet2 = 1;
                    nCityProv = 2;
                    nPostal = 3;
                    nCountry = -1;
                }
            }
            else if (a.Length == 3) {
                // A comma on the second line marks it as the "City, Prov" line, so there is no
                // second street line.
                if (a[1].IndexOf(",") > -1) {
                    nStreet = 0;
                    nStreet2 = -1;
                    nCityProv = 1;
                    nPostal = 2;
                    nCountry = -1;
                }
                else {
                    nStreet = 0;
                    nStreet2 = 1;
                    nCityProv = 2;
                    nPostal = -1;
                    nCountry = -1;
                }
            }
            else if (a.Length == 2) {
                if (a[1].IndexOf(",") > -1) {
                    nStreet = 0;
                    nStreet2 = -1;
                    nCityProv = 1;
                    nPostal = -1;
                    nCountry = -1;
                }
                else {
                    nStreet = 0;
                    nStreet2 = 1;
                    nCityProv = -1;
                    nPostal = -1;
                    nCountry = -1;
                }
            }
            else {
                nStreet = 0;
                nStreet2 = -1;
                nCityProv = -1;
                nPostal = -1;
                nCountry = -1;
            }

            switch (nPart) {
                case AddressParts.Street:
                    return nStreet > -1 ? a[nStreet].Trim() : "";
                case AddressParts.Street2:
                    return nStreet2 > -1 ? a[nStreet2].Trim() : "";
                case AddressParts.City:
                    if (nCityProv == -1) return "";
                    // The city is the text before the first comma, or the whole line if it has no
                    // comma.
                    if (a[nCityProv].IndexOf(",") > -1) {
                        return a[nCityProv].Split(",".ToCharArray())[0].Trim();
                    }
                    return a[nCityProv].Trim();

                case AddressParts.Prov:
                    if (nCityProv == -1) return "";
                    // The province is the text between the first and second commas.
                    if (a[nCityProv].IndexOf(",") > -1) {
                        return a[nCityProv].Split(",".ToCharArray())[1].Trim();
                    }
                    return "";
                case AddressParts.Postal:
                    // Spaces are removed, so "M5V 2T6" becomes "M5V2T6".
                    return nPostal > -1 ? a[nPostal].Trim().Replace(" ", "") : "";
                case AddressParts.Country:
                    return nCountry > -1 ? a[nCountry].Trim() : "";
                case AddressParts.CityStateZIP:
                    // The city line with the postal code after it: "Toronto, ON M5V2T6".
                    return StringEx.Join(nCityProv > -1 ? a[nCityProv].Trim() : "", nPostal > -1 ? a[nPostal].Trim() : "", " ");
                case AddressParts.AddressLine1:
                case AddressParts.AddressLine2:
                case AddressParts.AddressLine3:
                case AddressParts.AddressLine4:
                case AddressParts.AddressLine6:
                    // These read raw lines by position whatever the layout. AddressLine6 maps to
                    // the sixth line, and the others use their offset from AddressLine1 in the
                    // enum. A line past the end gives "".
                    int line = nPart == AddressParts.AddressLine6 ? 5 : nPart - AddressParts.AddressLine1;
                    return line < a.Length ? a[line].Trim() : "";
                default:
                    return "";
            }
        }

        /// <summary>
        /// With Layout CityStateZIP, reads the address as street lines, a city line
        /// "City, State ZIP" and an optional country line, as US addresses are written: City,
        /// State, PostalCode and Country come from there. An address without a ZIP on its city line,
        /// or with a country line after a postal line, is read as Address(theAddress, nPart) reads
        /// it; so are the other parts and layouts.
        /// </summary>
        public static string Address(this string theAddress, AddressParts Layout, AddressParts nPart) {
            // "Springfield, IL 62704" gives the province "IL 62704", which splits into ["IL",
            // "62704"].
            string[] stateZip = Address(theAddress, AddressParts.Prov).Split(" ".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            // The block is read with the ZIP on the city line only under the CityStateZIP layout,
            // when the plain reading finds no country, there are at least two tokens and the last
            // token contains a digit.
            bool zipOnCityLine = Layout == AddressParts.CityStateZIP && Address(theAddress, AddressParts.Country).Length == 0
                && stateZip.Length > 1 && stateZip[stateZip.Length - 1].IndexOfAny("0123456789".ToCharArray()) > -1;
            if (!zipOnCityLine) return Address(theAddress, nPart);
            switch (nPart) {
                case AddressParts.Prov:
                    return stateZip[0];
                case AddressParts.Postal:
                    // Joins every token after the state, so "ON M5V 2T6" gives "M5V 2T6".
                    return string.Join(" ", stateZip, 1, stateZip.Length - 1);
                case AddressParts.Country:
                    // The line after the city line, which the plain layout takes for the postal code.
                    return Address(theAddress, AddressParts.Postal);
                default:
                    // For "1 Main St\nSpringfield, IL 62704\nUSA" the plain layout applies, so
                    // City gives "Springfield". Country, read through the postal line, gives
                    // "USA".
                    return Address(theAddress, nPart);
            }
        }
    }
}
