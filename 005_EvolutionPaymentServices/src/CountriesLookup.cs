/*
 * Holds an in-memory table of countries, each with a numeric code, a two-letter abbreviation and a
 * display name, and answers lookups against it by abbreviation, by numeric code or by name prefix.
 * Initialize fills the private list once. Each lookup method checks whether the list is empty and
 * fills it on demand, so callers may skip calling Initialize themselves. All three lookups scan
 * the list linearly and hand back the same CountryInformation objects the list stores, so the
 * table is state shared by every caller of one CountriesLookup instance. The nested
 * CountryInformation type carries the three values plus a zero-padded string form of the code.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Caltanex.Text;

namespace Evolution.PaymentServices
{
    /// <summary>
    /// Each instance owns its own country list, because the backing field is an instance field
    /// rather than static. Two CountriesLookup objects therefore hold two separate copies of the
    /// table, and a change to a row returned by one is not seen through the other. There is no
    /// constructor logic: a new instance starts empty and is filled either by an explicit
    /// Initialize call or by the first lookup made on it.
    /// </summary>
    public class CountriesLookup
    {
        /// <summary>
        /// Appends the fixed country table to the list in the order written. Calling it more than
        /// once has no further effect once the list holds anything. The written order is the order
        /// that GetByAbbreviation and GetByISOCode search, and both return the first match. If two
        /// rows ever shared an abbreviation or a code, the row written earlier would win and the
        /// later one could not be reached through that lookup.
        /// </summary>
        public void Initialize()
        {
            // The guard tests for any content at all, not for a complete table: once even one
            // entry is present, the method returns without adding more. This prevents duplicate
            // rows when an explicit call and a lookup's own fill both run on the same instance.
            // For example, calling Initialize and then GetByISOCode(840) leaves the count
            // unchanged, because the lookup's empty check is false and it never re-enters here.
            if (_countries.Count > 0) return;
            // Each row pairs the numeric code with the uppercase two-letter abbreviation and the
            // display name. ISOCodeAsString later pads the code to three digits, so 4 becomes
            // "004". GetByAbbreviation compares the abbreviation with exact case, and FindByName
            // matches the name by prefix. Rows are written roughly alphabetically by name, but
            // FindByName sorts its own results. The written order matters only for which row the
            // first-match lookups return.
            _countries.Add(new CountryInformation() { ISOCode = 4, Abbreviation = "AF", Name = "Afghanistan" });
            _countries.Add(new CountryInformation() { ISOCode = 8, Abbreviation = "AL", Name = "Albania" });
            _countries.Add(new CountryInformation() { ISOCode = 12, Abbreviation = "DZ", Name = "Algeria" });
            _countries.Add(new CountryInformation() { ISOCode = 16, Abbreviation = "AS", Name = "American Samoa" });
            _countries.Add(new CountryInformation() { ISOCode = 20, Abbreviation = "AD", Name = "Andorra" });
            _countries.Add(new CountryInformation() { ISOCode = 24, Abbreviation = "AO", Name = "Angola" });
            _countries.Add(new CountryInformation() { ISOCode = 660, Abbreviation = "AI", Name = "Anguilla" });
            _countries.Add(new CountryInformation() { ISOCode = 10, Abbreviation = "AQ", Name = "Antarctica" });
            _countries.Add(new CountryInformation() { ISOCode = 28, Abbreviation = "AG", Name = "Antigua And Barbuda" });
            _countries.Add(new CountryInformation() { ISOCode = 32, Abbreviation = "AR", Name = "Argentina" });
            _countries.Add(new CountryInformation() { ISOCode = 51, Abbreviation = "AM", Name = "Armenia" });
            _countries.Add(new CountryInformation() { ISOCode = 533, Abbreviation = "AW", Name = "Aruba" });
            _countries.Add(new CountryInformation() { ISOCode = 36, Abbreviation = "AU", Name = "Australia" });
            _countries.Add(new CountryInformation() { ISOCode = 40, Abbreviation = "AT", Name = "Austria" });
            _countries.Add(new CountryInformation() { ISOCode = 31, Abbreviation = "AZ", Name = "Azerbaijan" });
            _countries.Add(new CountryInformation() { ISOCode = 44, Abbreviation = "BS", Name = "Bahamas" });
            _countries.Add(new CountryInformation() { ISOCode = 48, Abbreviation = "BH", Name = "Bahrain" });
            _countries.Add(new CountryInformation() { ISOCode = 50, Abbreviation = "BD", Name = "Bangladesh" });
            _countries.Add(new CountryInformation() { ISOCode = 52, Abbreviation = "BB", Name = "Barbados" });
            _countries.Add(new CountryInformation() { ISOCode = 112, Abbreviation = "BY", Name = "Belarus" });
            _countries.Add(new CountryInformation() { ISOCode = 56, Abbreviation = "BE", Name = "Belgium" });
            _countries.Add(new CountryInformation() { ISOCode = 84, Abbreviation = "BZ", Name = "Belize" });
            _countries.Add(new CountryInformation() { ISOCode = 204, Abbreviation = "BJ", Name = "Benin" });
            _countries.Add(new CountryInformation() { ISOCode = 60, Abbreviation = "BM", Name = "Bermuda" });
            _countries.Add(new CountryInformation() { ISOCode = 64, Abbreviation = "BT", Name = "Bhutan" });
            _countries.Add(new CountryInformation() { ISOCode = 68, Abbreviation = "BO", Name = "Bolivia" });
            _countries.Add(new CountryInformation() { ISOCode = 70, Abbreviation = "BA", Name = "Bosnia And Herzegovina" });
            _countries.Add(new CountryInformation() { ISOCode = 72, Abbreviation = "BW", Name = "Botswana" });
            _countries.Add(new CountryInformation() { ISOCode = 74, Abbreviation = "BV", Name = "Bouvet Island" });
            _countries.Add(new CountryInformation() { ISOCode = 76, Abbreviation = "BR", Name = "Brazil" });
            _countries.Add(new CountryInformation() { ISOCode = 86, Abbreviation = "IO", Name = "British Indian Ocean Territory" });
            _countries.Add(new CountryInformation() { ISOCode = 96, Abbreviation = "BN", Name = "Brunei Darussalam" });
            _countries.Add(new CountryInformation() { ISOCode = 100, Abbreviation = "BG", Name = "Bulgaria" });
            _countries.Add(new CountryInformation() { ISOCode = 854, Abbreviation = "BF", Name = "Burkina Faso" });
            _countries.Add(new CountryInformation() { ISOCode = 108, Abbreviation = "BI", Name = "Burundi" });
            _countries.Add(new CountryInformation() { ISOCode = 116, Abbreviation = "KH", Name = "Cambodia" });
            _countries.Add(new CountryInformation() { ISOCode = 120, Abbreviation = "CM", Name = "Cameroon" });
            _countries.Add(new CountryInformation() { ISOCode = 124, Abbreviation = "CA", Name = "Canada" });
            _countries.Add(new CountryInformation() { ISOCode = 132, Abbreviation = "CV", Name = "Cape Verde" });
            _countries.Add(new CountryInformation() { ISOCode = 136, Abbreviation = "KY", Name = "Cayman Islands" });
            _countries.Add(new CountryInformation() { ISOCode = 140, Abbreviation = "CF", Name = "Central African Republic" });
            _countries.Add(new CountryInformation() { ISOCode = 148, Abbreviation = "TD", Name = "Chad" });
            _countries.Add(new CountryInformation() { ISOCode = 152, Abbreviation = "CL", Name = "Chile" });
            _countries.Add(new CountryInformation() { ISOCode = 156, Abbreviation = "CN", Name = "China" });
            _countries.Add(new CountryInformation() { ISOCode = 162, Abbreviation = "CX", Name = "Christmas Island" });
            _countries.Add(new CountryInformation() { ISOCode = 166, Abbreviation = "CC", Name = "Cocos (Keeling) Islands" });
            _countries.Add(new CountryInformation() { ISOCode = 170, Abbreviation = "CO", Name = "Colombia" });
            _countries.Add(new CountryInformation() { ISOCode = 174, Abbreviation = "KM", Name = "Comoros" });
            _countries.Add(new CountryInformation() { ISOCode = 178, Abbreviation = "CG", Name = "Congo" });
            _countries.Add(new CountryInformation() { ISOCode = 184, Abbreviation = "CK", Name = "Cook Islands" });
            _countries.Add(new CountryInformation() { ISOCode = 188, Abbreviation = "CR", Name = "Costa Rica" });
            _countries.Add(new CountryInformation() { ISOCode = 384, Abbreviation = "CI", Name = "Cote D'Ivoire" });
            _countries.Add(new CountryInformation() { ISOCode = 191, Abbreviation = "HR", Name = "Croatia" });
            _countries.Add(new CountryInformation() { ISOCode = 192, Abbreviation = "CU", Name = "Cuba" });
            _countries.Add(new CountryInformation() { ISOCode = 196, Abbreviation = "CY", Name = "Cyprus" });
            _countries.Add(new CountryInformation() { ISOCode = 203, Abbreviation = "CZ", Name = "Czech Republic" });
            _countries.Add(new CountryInformation() { ISOCode = 208, Abbreviation = "DK", Name = "Denmark" });
            _countries.Add(new CountryInformation() { ISOCode = 262, Abbreviation = "DJ", Name = "Djibouti" });
            _countries.Add(new CountryInformation() { ISOCode = 212, Abbreviation = "DM", Name = "Dominica" });
            _countries.Add(new CountryInformation() { ISOCode = 214, Abbreviation = "DO", Name = "Dominican Republic" });
            _countries.Add(new CountryInformation() { ISOCode = 218, Abbreviation = "EC", Name = "Ecuador" });
            _countries.Add(new CountryInformation() { ISOCode = 818, Abbreviation = "EG", Name = "Egypt" });
            _countries.Add(new CountryInformation() { ISOCode = 222, Abbreviation = "SV", Name = "El Salvador" });
            _countries.Add(new CountryInformation() { ISOCode = 226, Abbreviation = "GQ", Name = "Equatorial Guinea" });
            _countries.Add(new CountryInformation() { ISOCode = 232, Abbreviation = "ER", Name = "Eritrea" });
            _countries.Add(new CountryInformation() { ISOCode = 233, Abbreviation = "EE", Name = "Estonia" });
            _countries.Add(new CountryInformation() { ISOCode = 231, Abbreviation = "ET", Name = "Ethiopia" });
            _countries.Add(new CountryInformation() { ISOCode = 238, Abbreviation = "FK", Name = "Falkland Islands" });
            _countries.Add(new CountryInformation() { ISOCode = 234, Abbreviation = "FO", Name = "Faroe Islands" });
            _countries.Add(new CountryInformation() { ISOCode = 242, Abbreviation = "FJ", Name = "Fiji" });
            _countries.Add(new CountryInformation() { ISOCode = 246, Abbreviation = "FI", Name = "Finland" });
            _countries.Add(new CountryInformation() { ISOCode = 250, Abbreviation = "FR", Name = "France" });
            // This row sits next to France under its own abbreviation and code, so
            // GetByAbbreviation("FR") and GetByAbbreviation("FX") return different objects.
            // FindByName("France") returns both rows, with "France" sorted ahead of "France,
            // Metropolitan" because the shorter name is a prefix of the longer one.
            _countries.Add(new CountryInformation() { ISOCode = 249, Abbreviation = "FX", Name = "France, Metropolitan" });
            _countries.Add(new CountryInformation() { ISOCode = 254, Abbreviation = "GF", Name = "French Guiana" });
            _countries.Add(new CountryInformation() { ISOCode = 258, Abbreviation = "PF", Name = "French Polynesia" });
            _countries.Add(new CountryInformation() { ISOCode = 260, Abbreviation = "TF", Name = "French Southern Territories" });
            _countries.Add(new CountryInformation() { ISOCode = 266, Abbreviation = "GA", Name = "Gabon" });
            _countries.Add(new CountryInformation() { ISOCode = 270, Abbreviation = "GM", Name = "Gambia" });
            _countries.Add(new CountryInformation() { ISOCode = 268, Abbreviation = "GE", Name = "Georgia" });
            _countries.Add(new CountryInformation() { ISOCode = 276, Abbreviation = "DE", Name = "Germany" });
            _countries.Add(new CountryInformation() { ISOCode = 288, Abbreviation = "GH", Name = "Ghana" });
            _countries.Add(new CountryInformation() { ISOCode = 292, Abbreviation = "GI", Name = "Gibraltar" });
            _countries.Add(new CountryInformation() { ISOCode = 300, Abbreviation = "GR", Name = "Greece" });
            _countries.Add(new CountryInformation() { ISOCode = 304, Abbreviation = "GL", Name = "Greenland" });
            _countries.Add(new CountryInformation() { ISOCode = 308, Abbreviation = "GD", Name = "Grenada" });
            _countries.Add(new CountryInformation() { ISOCode = 312, Abbreviation = "GP", Name = "Guadeloupe" });
            _countries.Add(new CountryInformation() { ISOCode = 316, Abbreviation = "GU", Name = "Guam" });
            _countries.Add(new CountryInformation() { ISOCode = 320, Abbreviation = "GT", Name = "Guatemala" });
            _countries.Add(new CountryInformation() { ISOCode = 324, Abbreviation = "GN", Name = "Guinea" });
            _countries.Add(new CountryInformation() { ISOCode = 624, Abbreviation = "GW", Name = "Guinea-Bissau" });
            _countries.Add(new CountryInformation() { ISOCode = 328, Abbreviation = "GY", Name = "Guyana" });
            _countries.Add(new CountryInformation() { ISOCode = 332, Abbreviation = "HT", Name = "Haiti" });
            _countries.Add(new CountryInformation() { ISOCode = 334, Abbreviation = "HM", Name = "Heard Island & Mcdonald Islands" });
            _countries.Add(new CountryInformation() { ISOCode = 340, Abbreviation = "HN", Name = "Honduras" });
            _countries.Add(new CountryInformation() { ISOCode = 344, Abbreviation = "HK", Name = "Hong Kong" });
            _countries.Add(new CountryInformation() { ISOCode = 348, Abbreviation = "HU", Name = "Hungary" });
            _countries.Add(new CountryInformation() { ISOCode = 352, Abbreviation = "IS", Name = "Iceland" });
            _countries.Add(new CountryInformation() { ISOCode = 356, Abbreviation = "IN", Name = "India" });
            _countries.Add(new CountryInformation() { ISOCode = 360, Abbreviation = "ID", Name = "Indonesia" });
            _countries.Add(new CountryInformation() { ISOCode = 364, Abbreviation = "IR", Name = "Iran" });
            _countries.Add(new CountryInformation() { ISOCode = 368, Abbreviation = "IQ", Name = "Iraq" });
            _countries.Add(new CountryInformation() { ISOCode = 372, Abbreviation = "IE", Name = "Ireland" });
            _countries.Add(new CountryInformation() { ISOCode = 376, Abbreviation = "IL", Name = "Israel" });
            _countries.Add(new CountryInformation() { ISOCode = 380, Abbreviation = "IT", Name = "Italy" });
            _countries.Add(new CountryInformation() { ISOCode = 388, Abbreviation = "JM", Name = "Jamaica" });
            _countries.Add(new CountryInformation() { ISOCode = 392, Abbreviation = "JP", Name = "Japan" });
            _countries.Add(new CountryInformation() { ISOCode = 400, Abbreviation = "JO", Name = "Jordan" });
            _countries.Add(new CountryInformation() { ISOCode = 398, Abbreviation = "KZ", Name = "Kazakhstan" });
            _countries.Add(new CountryInformation() { ISOCode = 404, Abbreviation = "KE", Name = "Kenya" });
            _countries.Add(new CountryInformation() { ISOCode = 296, Abbreviation = "KI", Name = "Kiribati" });
            // Both Korea rows start their names with a direction rather than "Korea", so
            // FindByName("Korea") returns nothing. FindByName("North") returns this row together
            // with Northern Mariana Islands, because only the start of each name is tested.
            _countries.Add(new CountryInformation() { ISOCode = 408, Abbreviation = "KP", Name = "North Korea" });
            _countries.Add(new CountryInformation() { ISOCode = 410, Abbreviation = "KR", Name = "South Korea" });
            _countries.Add(new CountryInformation() { ISOCode = 414, Abbreviation = "KW", Name = "Kuwait" });
            _countries.Add(new CountryInformation() { ISOCode = 417, Abbreviation = "KG", Name = "Kyrgyzstan" });
            _countries.Add(new CountryInformation() { ISOCode = 418, Abbreviation = "LA", Name = "Lao People's Democratic Republic" });
            _countries.Add(new CountryInformation() { ISOCode = 428, Abbreviation = "LV", Name = "Latvia" });
            _countries.Add(new CountryInformation() { ISOCode = 422, Abbreviation = "LB", Name = "Lebanon" });
            _countries.Add(new CountryInformation() { ISOCode = 426, Abbreviation = "LS", Name = "Lesotho" });
            _countries.Add(new CountryInformation() { ISOCode = 430, Abbreviation = "LR", Name = "Liberia" });
            _countries.Add(new CountryInformation() { ISOCode = 434, Abbreviation = "LY", Name = "Libyan Arab Jamahiriya" });
            _countries.Add(new CountryInformation() { ISOCode = 438, Abbreviation = "LI", Name = "Liechtenstein" });
            _countries.Add(new CountryInformation() { ISOCode = 440, Abbreviation = "LT", Name = "Lithuania" });
            _countries.Add(new CountryInformation() { ISOCode = 442, Abbreviation = "LU", Name = "Luxembourg" });
            _countries.Add(new CountryInformation() { ISOCode = 446, Abbreviation = "MO", Name = "Macau" });
            _countries.Add(new CountryInformation() { ISOCode = 807, Abbreviation = "MK", Name = "Macedonia" });
            _countries.Add(new CountryInformation() { ISOCode = 450, Abbreviation = "MG", Name = "Madagascar" });
            _countries.Add(new CountryInformation() { ISOCode = 454, Abbreviation = "MW", Name = "Malawi" });
            _countries.Add(new CountryInformation() { ISOCode = 458, Abbreviation = "MY", Name = "Malaysia" });
            _countries.Add(new CountryInformation() { ISOCode = 462, Abbreviation = "MV", Name = "Maldives" });
            _countries.Add(new CountryInformation() { ISOCode = 466, Abbreviation = "ML", Name = "Mali" });
            _countries.Add(new CountryInformation() { ISOCode = 470, Abbreviation = "MT", Name = "Malta" });
            _countries.Add(new CountryInformation() { ISOCode = 584, Abbreviation = "MH", Name = "Marshall Islands" });
            _countries.Add(new CountryInformation() { ISOCode = 474, Abbreviation = "MQ", Name = "Martinique" });
            _countries.Add(new CountryInformation() { ISOCode = 478, Abbreviation = "MR", Name = "Mauritania" });
            _countries.Add(new CountryInformation() { ISOCode = 480, Abbreviation = "MU", Name = "Mauritius" });
            _countries.Add(new CountryInformation() { ISOCode = 175, Abbreviation = "YT", Name = "Mayotte" });
            _countries.Add(new CountryInformation() { ISOCode = 484, Abbreviation = "MX", Name = "Mexico" });
            _countries.Add(new CountryInformation() { ISOCode = 583, Abbreviation = "FM", Name = "Micronesia, Federated States Of" });
            _countries.Add(new CountryInformation() { ISOCode = 498, Abbreviation = "MD", Name = "Moldova, Republic Of" });
            _countries.Add(new CountryInformation() { ISOCode = 492, Abbreviation = "MC", Name = "Monaco" });
            _countries.Add(new CountryInformation() { ISOCode = 496, Abbreviation = "MN", Name = "Mongolia" });
            _countries.Add(new CountryInformation() { ISOCode = 500, Abbreviation = "MS", Name = "Montserrat" });
            _countries.Add(new CountryInformation() { ISOCode = 504, Abbreviation = "MA", Name = "Morocco" });
            _countries.Add(new CountryInformation() { ISOCode = 508, Abbreviation = "MZ", Name = "Mozambique" });
            _countries.Add(new CountryInformation() { ISOCode = 104, Abbreviation = "MM", Name = "Myanmar" });
            _countries.Add(new CountryInformation() { ISOCode = 516, Abbreviation = "NA", Name = "Namibia" });
            _countries.Add(new CountryInformation() { ISOCode = 520, Abbreviation = "NR", Name = "Nauru" });
            _countries.Add(new CountryInformation() { ISOCode = 524, Abbreviation = "NP", Name = "Nepal" });
            _countries.Add(new CountryInformation() { ISOCode = 528, Abbreviation = "NL", Name = "Netherlands" });
            _countries.Add(new CountryInformation() { ISOCode = 530, Abbreviation = "AN", Name = "Netherlands Antilles" });
            _countries.Add(new CountryInformation() { ISOCode = 540, Abbreviation = "NC", Name = "New Caledonia" });
            _countries.Add(new CountryInformation() { ISOCode = 554, Abbreviation = "NZ", Name = "New Zealand" });
            _countries.Add(new CountryInformation() { ISOCode = 558, Abbreviation = "NI", Name = "Nicaragua" });
            _countries.Add(new CountryInformation() { ISOCode = 562, Abbreviation = "NE", Name = "Niger" });
            _countries.Add(new CountryInformation() { ISOCode = 566, Abbreviation = "NG", Name = "Nigeria" });
            _countries.Add(new CountryInformation() { ISOCode = 570, Abbreviation = "NU", Name = "Niue" });
            _countries.Add(new CountryInformation() { ISOCode = 574, Abbreviation = "NF", Name = "Norfolk Island" });
            _countries.Add(new CountryInformation() { ISOCode = 580, Abbreviation = "MP", Name = "Northern Mariana Islands" });
            _countries.Add(new CountryInformation() { ISOCode = 578, Abbreviation = "NO", Name = "Norway" });
            _countries.Add(new CountryInformation() { ISOCode = 512, Abbreviation = "OM", Name = "Oman" });
            _countries.Add(new CountryInformation() { ISOCode = 586, Abbreviation = "PK", Name = "Pakistan" });
            _countries.Add(new CountryInformation() { ISOCode = 585, Abbreviation = "PW", Name = "Palau" });
            _countries.Add(new CountryInformation() { ISOCode = 591, Abbreviation = "PA", Name = "Panama" });
            _countries.Add(new CountryInformation() { ISOCode = 598, Abbreviation = "PG", Name = "Papua New Guinea" });
            _countries.Add(new CountryInformation() { ISOCode = 600, Abbreviation = "PY", Name = "Paraguay" });
            _countries.Add(new CountryInformation() { ISOCode = 604, Abbreviation = "PE", Name = "Peru" });
            _countries.Add(new CountryInformation() { ISOCode = 608, Abbreviation = "PH", Name = "Philippines" });
            _countries.Add(new CountryInformation() { ISOCode = 612, Abbreviation = "PN", Name = "Pitcairn" });
            _countries.Add(new CountryInformation() { ISOCode = 616, Abbreviation = "PL", Name = "Poland" });
            _countries.Add(new CountryInformation() { ISOCode = 620, Abbreviation = "PT", Name = "Portugal" });
            _countries.Add(new CountryInformation() { ISOCode = 630, Abbreviation = "PR", Name = "Puerto Rico" });
            _countries.Add(new CountryInformation() { ISOCode = 634, Abbreviation = "QA", Name = "Qatar" });
            _countries.Add(new CountryInformation() { ISOCode = 638, Abbreviation = "RE", Name = "Reunion" });
            _countries.Add(new CountryInformation() { ISOCode = 642, Abbreviation = "RO", Name = "Romania" });
            _countries.Add(new CountryInformation() { ISOCode = 643, Abbreviation = "RU", Name = "Russian Federation" });
            _countries.Add(new CountryInformation() { ISOCode = 646, Abbreviation = "RW", Name = "Rwanda" });
            _countries.Add(new CountryInformation() { ISOCode = 654, Abbreviation = "SH", Name = "Saint Helena" });
            _countries.Add(new CountryInformation() { ISOCode = 659, Abbreviation = "KN", Name = "Saint Kitts And Nevis" });
            _countries.Add(new CountryInformation() { ISOCode = 662, Abbreviation = "LC", Name = "Saint Lucia" });
            _countries.Add(new CountryInformation() { ISOCode = 666, Abbreviation = "PM", Name = "Saint Pierre And Miquelon" });
            _countries.Add(new CountryInformation() { ISOCode = 670, Abbreviation = "VC", Name = "Saint Vincent And The Grenadines" });
            _countries.Add(new CountryInformation() { ISOCode = 882, Abbreviation = "WS", Name = "Samoa" });
            _countries.Add(new CountryInformation() { ISOCode = 674, Abbreviation = "SM", Name = "San Marino" });
            _countries.Add(new CountryInformation() { ISOCode = 678, Abbreviation = "ST", Name = "Sao Tome And Principe" });
            _countries.Add(new CountryInformation() { ISOCode = 682, Abbreviation = "SA", Name = "Saudi Arabia" });
            _countries.Add(new CountryInformation() { ISOCode = 686, Abbreviation = "SN", Name = "Senegal" });
            _countries.Add(new CountryInformation() { ISOCode = 690, Abbreviation = "SC", Name = "Seychelles" });
            _countries.Add(new CountryInformation() { ISOCode = 694, Abbreviation = "SL", Name = "Sierra Leone" });
            _countries.Add(new CountryInformation() { ISOCode = 702, Abbreviation = "SG", Name = "Singapore" });
            _countries.Add(new CountryInformation() { ISOCode = 703, Abbreviation = "SK", Name = "Slovakia (Slovak Republic)" });
            _countries.Add(new CountryInformation() { ISOCode = 705, Abbreviation = "SI", Name = "Slovenia" });
            _countries.Add(new CountryInformation() { ISOCode = 90, Abbreviation = "SB", Name = "Solomon Islands" });
            _countries.Add(new CountryInformation() { ISOCode = 706, Abbreviation = "SO", Name = "Somalia" });
            _countries.Add(new CountryInformation() { ISOCode = 710, Abbreviation = "ZA", Name = "South Africa" });
            _countries.Add(new CountryInformation() { ISOCode = 724, Abbreviation = "ES", Name = "Spain" });
            _countries.Add(new CountryInformation() { ISOCode = 144, Abbreviation = "LK", Name = "Sri Lanka" });
            _countries.Add(new CountryInformation() { ISOCode = 736, Abbreviation = "SD", Name = "Sudan" });
            _countries.Add(new CountryInformation() { ISOCode = 740, Abbreviation = "SR", Name = "Suriname" });
            _countries.Add(new CountryInformation() { ISOCode = 744, Abbreviation = "SJ", Name = "Svalbard And Jan Mayen Islands" });
            _countries.Add(new CountryInformation() { ISOCode = 748, Abbreviation = "SZ", Name = "Swaziland" });
            _countries.Add(new CountryInformation() { ISOCode = 752, Abbreviation = "SE", Name = "Sweden" });
            _countries.Add(new CountryInformation() { ISOCode = 756, Abbreviation = "CH", Name = "Switzerland" });
            _countries.Add(new CountryInformation() { ISOCode = 760, Abbreviation = "SY", Name = "Syrian Arab Republic" });
            _countries.Add(new CountryInformation() { ISOCode = 158, Abbreviation = "TW", Name = "Taiwan" });
            _countries.Add(new CountryInformation() { ISOCode = 762, Abbreviation = "TJ", Name = "Tajikistan" });
            _countries.Add(new CountryInformation() { ISOCode = 834, Abbreviation = "TZ", Name = "Tanzania, United Republic Of" });
            _countries.Add(new CountryInformation() { ISOCode = 764, Abbreviation = "TH", Name = "Thailand" });
            _countries.Add(new CountryInformation() { ISOCode = 768, Abbreviation = "TG", Name = "Togo" });
            _countries.Add(new CountryInformation() { ISOCode = 772, Abbreviation = "TK", Name = "Tokelau" });
            _countries.Add(new CountryInformation() { ISOCode = 776, Abbreviation = "TO", Name = "Tonga" });
            _countries.Add(new CountryInformation() { ISOCode = 780, Abbreviation = "TT", Name = "Trinidad And Tobago" });
            _countries.Add(new CountryInformation() { ISOCode = 788, Abbreviation = "TN", Name = "Tunisia" });
            _countries.Add(new CountryInformation() { ISOCode = 792, Abbreviation = "TR", Name = "Turkey" });
            _countries.Add(new CountryInformation() { ISOCode = 795, Abbreviation = "TM", Name = "Turkmenistan" });
            _countries.Add(new CountryInformation() { ISOCode = 796, Abbreviation = "TC", Name = "Turks And Caicos Islands" });
            _countries.Add(new CountryInformation() { ISOCode = 798, Abbreviation = "TV", Name = "Tuvalu" });
            _countries.Add(new CountryInformation() { ISOCode = 800, Abbreviation = "UG", Name = "Uganda" });
            _countries.Add(new CountryInformation() { ISOCode = 804, Abbreviation = "UA", Name = "Ukraine" });
            _countries.Add(new CountryInformation() { ISOCode = 784, Abbreviation = "AE", Name = "United Arab Emirates" });
            // GetByAbbreviation rewrites the input "UK" to "GB" before searching, so that input
            // reaches this row. No row uses "UK" as its own abbreviation, so without that rewrite
            // the input would find nothing.
            _countries.Add(new CountryInformation() { ISOCode = 826, Abbreviation = "GB", Name = "United Kingdom" });
            _countries.Add(new CountryInformation() { ISOCode = 840, Abbreviation = "US", Name = "United States" });
            _countries.Add(new CountryInformation() { ISOCode = 581, Abbreviation = "UM", Name = "United States Minor Outlying Islands" });
            _countries.Add(new CountryInformation() { ISOCode = 858, Abbreviation = "UY", Name = "Uruguay" });
            _countries.Add(new CountryInformation() { ISOCode = 860, Abbreviation = "UZ", Name = "Uzbekistan" });
            _countries.Add(new CountryInformation() { ISOCode = 548, Abbreviation = "VU", Name = "Vanuatu" });
            _countries.Add(new CountryInformation() { ISOCode = 336, Abbreviation = "VA", Name = "Vatican City State" });
            _countries.Add(new CountryInformation() { ISOCode = 862, Abbreviation = "VE", Name = "Venezuela" });
            _countries.Add(new CountryInformation() { ISOCode = 704, Abbreviation = "VN", Name = "Viet Nam" });
            _countries.Add(new CountryInformation() { ISOCode = 92, Abbreviation = "VG", Name = "Virgin Islands (British)" });
            _countries.Add(new CountryInformation() { ISOCode = 850, Abbreviation = "VI", Name = "Virgin Islands (U.S.)" });
            _countries.Add(new CountryInformation() { ISOCode = 876, Abbreviation = "WF", Name = "Wallis And Futuna Islands" });
            _countries.Add(new CountryInformation() { ISOCode = 732, Abbreviation = "EH", Name = "Western Sahara" });
            _countries.Add(new CountryInformation() { ISOCode = 887, Abbreviation = "YE", Name = "Yemen" });
            _countries.Add(new CountryInformation() { ISOCode = 891, Abbreviation = "YU", Name = "Yugoslavia" });
            _countries.Add(new CountryInformation() { ISOCode = 180, Abbreviation = "ZR", Name = "Zaire" });
            _countries.Add(new CountryInformation() { ISOCode = 894, Abbreviation = "ZM", Name = "Zambia" });
            // The table ends here. Any abbreviation, code or name prefix absent from the rows
            // above yields null from the two single-result lookups and an empty sequence from
            // FindByName.
            _countries.Add(new CountryInformation() { ISOCode = 716, Abbreviation = "ZW", Name = "Zimbabwe" });
        }
        
        /// <summary>
        /// Returns the first row whose Abbreviation equals the input after the alias step, or null
        /// when none does. The search uses the string == operator, which is ordinal and
        /// case-sensitive: "GB" returns United Kingdom, while "gb" or " GB" finds nothing. In the
        /// search itself a null input matches no row, since every row in the table has a non-null
        /// abbreviation.
        /// </summary>
        public CountryInformation GetByAbbreviation(string abbreviation)
        {
            // This is the lazy fill, so a caller that never called Initialize still gets results.
            // The check looks only for emptiness, in the same way as the guard inside Initialize.
            if (_countries.Count == 0) Initialize();

            // The alias "UK" is mapped onto the "GB" row before searching; the comparison goes
            // through the StringEx helper. Only the rewritten value is compared against the table,
            // so the returned row reports "GB" as its abbreviation even when "UK" was passed in.
            if (StringEx.Equals(abbreviation, "UK")) abbreviation = "GB";

            // FirstOrDefault stops at the first hit and returns null for this class type when
            // nothing matches. Callers must therefore check the result for null before reading its
            // properties.
            return (from c in _countries where c.Abbreviation == abbreviation select c).FirstOrDefault();
        }

        /// <summary>
        /// Runs a linear search on the numeric code. For example, GetByISOCode(826) returns United
        /// Kingdom and GetByISOCode(36) returns Australia. The parameter is an int, so a caller
        /// holding the padded text "036" must parse it first. Zero, negative values and any code
        /// absent from the table all give null.
        /// </summary>
        public CountryInformation GetByISOCode(int code)
        {
            // This runs the same on-demand fill as the other lookups, so any of the three may be
            // the first call on a new instance.
            if (_countries.Count == 0) Initialize();

            // If two rows ever carried the same code, the one added first would be returned and
            // the other would be unreachable through this method.
            return (from c in _countries where c.ISOCode == code select c).FirstOrDefault();
        }

        /// <summary>
        /// Returns every row whose name begins with the given text, sorted by name. The comparison
        /// ignores case and uses the current thread culture, so results can differ with the culture
        /// the caller runs under. An empty string matches every row, because any string starts with
        /// the empty string, so FindByName("") yields the whole table in name order. A null value
        /// makes StartsWith throw ArgumentNullException. That happens only when the result is
        /// enumerated, because the query is deferred.
        /// </summary>
        public IEnumerable<CountryInformation> FindByName(string value)
        {
            // The fill happens when the method is called, before the deferred query is built, so
            // the list is populated by the time the caller enumerates the result.
            if (_countries.Count == 0) Initialize();

            // For example, "gu" matches Guadeloupe, Guam, Guatemala, Guinea, Guinea-Bissau and
            // Guyana, but not Equatorial Guinea, because only the start of each name is tested.
            // OrderBy uses the default string comparer, which is culture-sensitive. Each
            // enumeration of the returned sequence reruns both the filter and the sort against the
            // list as it stands at that moment.
            return (from c in _countries where c.Name.StartsWith(value, true, CultureInfo.CurrentCulture) select c).OrderBy(c=>c.Name);
        }

        /// <summary>
        /// This is a plain mutable holder for one row. The lookups return the stored instances
        /// themselves, not copies made here, so setting a property on a returned object changes
        /// what every later lookup on the same CountriesLookup sees.
        /// </summary>
        public class CountryInformation
        {
            /// <summary>
            /// The code is stored as an int, so leading zeros are not kept; ISOCodeAsString
            /// restores them for display.
            /// </summary>
            public int ISOCode { get; set; }

            /// <summary>
            /// Formats the code with the custom pattern "000", which pads to at least three digits:
            /// 4 gives "004", 36 gives "036" and 840 gives "840". A value with more than three
            /// digits is printed in full. A negative value keeps its sign ahead of the padding, so
            /// -5 gives "-005". The string is built again on each read, so it always reflects the
            /// current ISOCode.
            /// </summary>
            public string ISOCodeAsString
            {
                get
                {
                    return ISOCode.ToString("000");
                }
            }

            /// <summary>
            /// Every row in the table uses two uppercase letters here. GetByAbbreviation compares
            /// against this value with exact case, so a value changed to lowercase would no longer
            /// match uppercase input.
            /// </summary>
            public string Abbreviation { get; set; }

            /// <summary>
            /// FindByName tests this name by prefix and sorts on it. The query calls StartsWith on
            /// every row's name, so a row whose Name were null would make enumeration of any
            /// FindByName result throw, not just results that would include that row.
            /// </summary>
            public string Name { get; set; }
            
        }

        /// <summary>
        /// This is the single backing store for the table. Being readonly, the list object itself
        /// is never replaced. Within this class its contents are only ever appended to by
        /// Initialize, and nothing removes or reorders entries, so the first-match behavior of the
        /// lookups stays fixed once the list is filled.
        /// </summary>
        private readonly List<CountryInformation> _countries = new List<CountryInformation>(); 
        
    }
}
