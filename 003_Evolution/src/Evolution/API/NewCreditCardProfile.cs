/*
 * Plain holder for the details of a new credit card profile: the cardholder's name and whether it
 * is an individual, a contact link, email and billing address, the payment type mapping, and the
 * card number, expiry and CCV. Every property is a plain get and set over its private field with
 * no validation, so nothing here enforces a range such as ExpiryMonth 1 to 12. FullNameForwards is
 * the only computed value.
 */
using System;

namespace Evolution.API
{
    public class NewCreditCardProfile
    {
        string _FirstName;
        public string FirstName
        {
            get
            {
                return _FirstName;
            }
            set
            {
                _FirstName = value;
            }
        }
        string _LastOrCompanyName;
        public string LastOrCompanyName
        {
            get
            {
                return _LastOrCompanyName;
            }
            set
            {
                _LastOrCompanyName = value;
            }
        }

        /// <summary>
        /// Joins first and last name with one space, treats null as empty and trims the ends. A and
        /// B give "A B", null and B give "B", and two nulls give an empty string.
        /// </summary>
        public string FullNameForwards
        {
            get
            {
                return string.Format("{0} {1}", FirstName ?? string.Empty, LastOrCompanyName ?? string.Empty).Trim();
            }
        }

        bool _IsIndividual;
        public bool IsIndividual
        {
            get
            {
                return _IsIndividual;
            }
            set
            {
                _IsIndividual = value;
            }
        }
        /// <summary>
        /// Starts as null, which is also the default for a Guid? field.
        /// </summary>
        Guid? _ContactPersonID = null;
        public Guid? ContactPersonID
        {
            get
            {
                return _ContactPersonID;
            }
            set
            {
                _ContactPersonID = value;
            }
        }
        string _EmailAddress;
        public string EmailAddress
        {
            get
            {
                return _EmailAddress;
            }
            set
            {
                _EmailAddress = value;
            }
        }
        string _BillingAddress;
        public string BillingAddress
        {
            get
            {
                return _BillingAddress;
            }
            set
            {
                _BillingAddress = value;
            }
        }
        Design.PaymentTypeMapType _MapType;
        public Design.PaymentTypeMapType MapType
        {
            get
            {
                return _MapType;
            }
            set
            {
                _MapType = value;
            }
        }
        string _CardNumber;
        public string CardNumber
        {
            get
            {
                return _CardNumber;
            }
            set
            {
                _CardNumber = value;
            }
        }
        /// <summary>
        /// Stored as plain integers; nothing here checks that the month and year form a valid or
        /// future expiry.
        /// </summary>
        int _ExpiryMonth;
        public int ExpiryMonth
        {
            get
            {
                return _ExpiryMonth;
            }
            set
            {
                _ExpiryMonth = value;
            }
        }
        int _ExpiryYear;
        public int ExpiryYear
        {
            get
            {
                return _ExpiryYear;
            }
            set
            {
                _ExpiryYear = value;
            }
        }
        /// <summary>
        /// Kept as a string, so leading zeros in the code are preserved.
        /// </summary>
        string _CCV;
        public string CCV
        {
            get
            {
                return _CCV;
            }
            set
            {
                _CCV = value;
            }
        }

    }
}
