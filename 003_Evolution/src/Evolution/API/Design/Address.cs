/*
 * Holds a postal address both as one combined string and as six separate parts, and keeps the two
 * in step. Setting the whole string reparses every part through Parse.Address. Setting one part
 * rebuilds the combined string through StringEx.Address. Both paths write the shared m_Address and
 * part fields. State, postal code and country are read back in upper case. Equality, hashing and
 * the == and != operators all compare the six parts through those getters rather than the combined
 * string.
 */
using System;
using System.Linq;

using Caltanex;
using Caltanex.Text;

namespace Evolution.API.Design
{
    public class Address
    {
        /// <summary>
        /// Starts as null, unlike the string fields below, which start as empty strings.
        /// </summary>
        private string m_Field = null;
        private string m_Address = string.Empty;
        private string m_Street1 = string.Empty;
        private string m_Street2 = string.Empty;
        private string m_City = string.Empty;
        private string m_State = string.Empty;
        private string m_Postal = string.Empty;
        private string m_Country = string.Empty;
        /// <summary>
        /// New instances are Business addresses; no constructor changes this, only the AddressType
        /// setter does.
        /// </summary>
        private AddressTypes _AddressType = AddressTypes.Business;

        public Address() {}

        /// <summary>
        /// Takes the combined address text and fills all six part fields by parsing it.
        /// </summary>
        public Address(string Address)
        {
            m_Address = Address;
            UpdateParts();
        }

        public AddressTypes AddressType
        {
            get { return this._AddressType; }
            set { this._AddressType = value; }
        }

        /// <summary>
        /// Builds the combined string from the parts but stores the parts exactly as given, without
        /// reparsing and without upper-casing. The State, PostalCode and Country getters still
        /// return them in upper case.
        /// </summary>
        public Address(string Street1, string Street2, string City, string State, string Postal, string Country)
        {
            m_Address = StringEx.Address(Street1, Street2, City, State, Postal, Country);
            m_Street1 = Street1;
            m_Street2 = Street2;
            m_City = City;
            m_State = State;
            m_Postal = Postal;
            m_Country = Country;
        }

        /// <summary>
        /// Calls Parse.Address once per part on the current m_Address and overwrites all six part
        /// fields, so a part set earlier through a setter is replaced by what the parser finds.
        /// City is read with AddressParts.CityState, the same part the City setter writes.
        /// </summary>
        private void UpdateParts()
        {
            m_Street1 = Caltanex.Text.Parse.Address(m_Address, AddressParts.Street1);
            m_Street2 = Caltanex.Text.Parse.Address(m_Address, AddressParts.Street2);
            m_City = Caltanex.Text.Parse.Address(m_Address, AddressParts.CityState);
            m_State = Caltanex.Text.Parse.Address(m_Address, AddressParts.State);
            m_Postal = Caltanex.Text.Parse.Address(m_Address, AddressParts.PostalCode);
            m_Country = Caltanex.Text.Parse.Address(m_Address, AddressParts.Country);
        }

        internal string Field
        {
            get { return m_Field; }
            set { m_Field = value; }
        }

        public string FullAddress
        {
            get { return m_Address; }
            set
            {
                // Returning early on identical text skips the reparse, so part fields keep their
                // current values.
                if (value == m_Address) { return; }

                m_Address = value;
                UpdateParts();
            }
        }
        public string Street
        {
            get { return m_Street1; }
            set
            {
                if (m_Street1 == value) { return; }

                m_Street1 = value;
                // The combined string is rebuilt from its current text with the new street in the
                // Street1 slot. The other part fields are not reparsed and keep their values.
                m_Address = StringEx.Address(m_Address, value, AddressParts.Street1);
            }
        }
        public string Street2
        {
            get { return m_Street2; }
            set
            {
                if (m_Street2 == value) { return; }

                m_Street2 = value;
                m_Address = StringEx.Address(m_Address, value, AddressParts.Street2);
            }
        }
        public string City
        {
            get { return m_City; }
            set
            {
                if (m_City == value) { return; }

                m_City = value;
                m_Address = StringEx.Address(m_Address, value, AddressParts.CityState);
            }
        }
        public string State
        {
            get { return (m_State ?? string.Empty).ToUpper(); }
            set
            {
                // The stored value is upper case but is compared with the raw input. Setting "ca"
                // when "CA" is stored therefore does not return early, and the combined string is
                // rebuilt.
                if (m_State == value) { return; }

                m_State = (value ?? string.Empty).ToUpper();
                // The combined string receives the value as given, not upper-cased, so its text
                // can differ in case from what State returns.
                m_Address = StringEx.Address(m_Address, value, AddressParts.State);
            }
        }
        public string PostalCode
        {
            get { return (m_Postal ?? string.Empty).ToUpper(); }
            set
            {
                if (m_Postal == value) { return; }
                
                m_Postal = (value ?? string.Empty).ToUpper();
                // As with State, the combined string gets the raw value while the part field holds
                // it upper-cased.
                m_Address = StringEx.Address(m_Address, value, AddressParts.PostalCode);
            }
        }
        public string Country
        {
            get { return (m_Country ?? string.Empty).ToUpper(); }
            set
            {
                if (m_Country == value) { return; }

                m_Country = (value ?? string.Empty).ToUpper();
                m_Address = StringEx.Address(m_Address, value, AddressParts.Country);
            }
        }

        public override string ToString()
        {
            // Returns an empty string only when all six parts count as empty by Validation.Empty.
            // Otherwise the text is rebuilt from the part fields, not taken from m_Address, and
            // State is used as stored rather than through its upper-casing getter.
            if (Validation.Empty(m_Street1, true) && Validation.Empty(m_Street2, true) && Validation.Empty(m_City, true) && Validation.Empty(m_State, true) && Validation.Empty(m_Postal, true) && Validation.Empty(m_Country, true)) { return string.Empty; }

            string Result = m_Street1;
            StringEx.Append(ref Result, m_Street2, "\r\n");
            // City and State are always added on a new line joined by ", ", even when either is
            // empty.
            Result = Result + "\r\n" + m_City + ", " + m_State;
            StringEx.Append(ref Result, m_Postal, "\r\n", true);
            StringEx.Append(ref Result, m_Country, "\r\n");

            return Result;
        }

        public override bool Equals(object obj)
        {
            if (Validation.Null(obj)) { return false; }
            // The exact-type check means an instance of a derived class never equals an Address.
            // Comparing through the getters makes State, PostalCode and Country match regardless
            // of case, while the street and city parts must match exactly.
            if (obj.GetType() == typeof(Address))
            {
                Address a = (Address)obj;
                return Street==a.Street && Street2==a.Street2 && City==a.City && PostalCode==a.PostalCode && State==a.State && Country==a.Country;
            }
            else
            {
                return false;
            }
        }

        public override int GetHashCode()
        {
            // Hashes the same values Equals compares, so equal addresses get equal hash codes.
            unchecked
            {
                // unchecked lets the multiply-and-add wrap on overflow instead of throwing.
                // PostalCode, State and Country need no null guard because their getters never
                // return null.
                int hash = 17;
                hash = hash * 31 + (Street ?? string.Empty).GetHashCode();
                hash = hash * 31 + (Street2 ?? string.Empty).GetHashCode();
                hash = hash * 31 + (City ?? string.Empty).GetHashCode();
                hash = hash * 31 + PostalCode.GetHashCode();
                hash = hash * 31 + State.GetHashCode();
                hash = hash * 31 + Country.GetHashCode();
                return hash;
            }
        }

        public static bool operator ==(Address a, Address b)
        {
            // A null on exactly one side gives false, and nulls on both sides give true, before
            // Equals is reached, so Equals is never called on a null a. Validation.Null is used
            // because writing a == null here would call this operator again.
            if ((!Validation.Null(a) && Validation.Null(b)) || (!Validation.Null(b) && Validation.Null(a))) { return false; }
            if (Validation.Null(a) && Validation.Null(b)) { return true; }

            return a.Equals(b);
        }
        public static bool operator !=(Address a, Address b)
        {
            // Mirrors operator ==, with every result inverted.
            if ((!Validation.Null(a) && Validation.Null(b)) || (!Validation.Null(b) && Validation.Null(a))) { return true; }
            if (Validation.Null(a) && Validation.Null(b)) { return false; }

            return !a.Equals(b);
        }
    }
}
