// Stand-in for the PayPal Payflow Pro .NET SDK (PayPal.Payments.DataObjects): the request data that
// PayflowProService fills. Each object writes its fields as Payflow name-value parameters.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace PayPal.Payments.DataObjects
{
    /// <summary>The merchant's credentials: USER, VENDOR, PARTNER, PWD.</summary>
    public class UserInfo
    {
        internal readonly string User, Vendor, Partner, Password;

        public UserInfo(string user, string vendor, string partner, string password)
        {
            User = user; Vendor = vendor; Partner = partner; Password = password;
        }
    }

    /// <summary>Where the transactions go: HTTPS on port 443, plain HTTP on any other port.</summary>
    public class PayflowConnectionData
    {
        internal readonly string HostAddress;
        internal readonly int HostPort;
        internal int TimeOut = 45;

        public PayflowConnectionData(string hostAddress, int hostPort)
        {
            HostAddress = hostAddress; HostPort = hostPort;
        }

        internal Uri Uri
        {
            // Any port other than 443 gives plain HTTP in this stub, whereas the Payflow SDK
            // always connects over HTTPS.
            get { return new Uri(string.Format("{0}://{1}:{2}/", HostPort == 443 ? "https" : "http", HostAddress, HostPort)); }
        }
    }

    /// <summary>An amount, written with two decimals.</summary>
    public class Currency
    {
        internal readonly decimal Value;

        public Currency(decimal value)
        {
            Value = value;
        }

        public override string ToString()
        {
            return Value.ToString("0.00", CultureInfo.InvariantCulture);
        }
    }

    public class BillTo
    {
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Street { get; set; }
        public string BillToStreet2 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Zip { get; set; }
        public string BillToCountry { get; set; }
        public string Email { get; set; }

        internal void AddFields(IList<KeyValuePair<string, string>> fields)
        {
            Param.Add(fields, "FIRSTNAME", FirstName); Param.Add(fields, "LASTNAME", LastName);
            Param.Add(fields, "STREET", Street); Param.Add(fields, "BILLTOSTREET2", BillToStreet2);
            Param.Add(fields, "CITY", City); Param.Add(fields, "STATE", State); Param.Add(fields, "ZIP", Zip);
            Param.Add(fields, "BILLTOCOUNTRY", BillToCountry); Param.Add(fields, "EMAIL", Email);
        }
    }

    public class ShipTo
    {
        public string ShipToFirstName { get; set; }
        public string ShipToLastName { get; set; }
        public string ShipToStreet { get; set; }
        public string ShipToStreet2 { get; set; }
        public string ShipToCity { get; set; }
        public string ShipToState { get; set; }
        public string ShipToZip { get; set; }
        public string ShipToCountry { get; set; }

        internal void AddFields(IList<KeyValuePair<string, string>> fields)
        {
            Param.Add(fields, "SHIPTOFIRSTNAME", ShipToFirstName); Param.Add(fields, "SHIPTOLASTNAME", ShipToLastName);
            Param.Add(fields, "SHIPTOSTREET", ShipToStreet); Param.Add(fields, "SHIPTOSTREET2", ShipToStreet2);
            Param.Add(fields, "SHIPTOCITY", ShipToCity); Param.Add(fields, "SHIPTOSTATE", ShipToState);
            Param.Add(fields, "SHIPTOZIP", ShipToZip); Param.Add(fields, "SHIPTOCOUNTRY", ShipToCountry);
        }
    }

    public class BrowserInfo
    {
        public string ButtonSource { get; set; }
    }

    public class Invoice
    {
        public BillTo BillTo { get; set; }
        public ShipTo ShipTo { get; set; }
        public Currency Amt { get; set; }
        public string InvNum { get; set; }
        public string Comment1 { get; set; }
        public BrowserInfo BrowserInfo { get; set; }

        internal void AddFields(IList<KeyValuePair<string, string>> fields)
        {
            if (Amt != null) Param.Add(fields, "AMT", Amt.ToString());
            Param.Add(fields, "INVNUM", InvNum);
            Param.Add(fields, "COMMENT1", Comment1);
            if (BrowserInfo != null) Param.Add(fields, "BUTTONSOURCE", BrowserInfo.ButtonSource);
            if (BillTo != null) BillTo.AddFields(fields);
            if (ShipTo != null) ShipTo.AddFields(fields);
        }
    }

    /// <summary>A card: ACCT, EXPDATE (MMYY), NAME, CVV2.</summary>
    public class CreditCard
    {
        internal readonly string Acct, ExpDate;

        public CreditCard(string acct, string expDate)
        {
            Acct = acct; ExpDate = expDate;
        }

        public string Name { get; set; }
        public string Cvv2 { get; set; }
    }

    /// <summary>How the transaction is paid (TENDER).</summary>
    public abstract class BaseTender
    {
        internal abstract void AddFields(IList<KeyValuePair<string, string>> fields);
    }

    public class CardTender : BaseTender
    {
        private readonly CreditCard _card;

        public CardTender(CreditCard card)
        {
            _card = card;
        }

        internal override void AddFields(IList<KeyValuePair<string, string>> fields)
        {
            Param.Add(fields, "TENDER", "C");
            Param.Add(fields, "ACCT", _card.Acct); Param.Add(fields, "EXPDATE", _card.ExpDate);
            Param.Add(fields, "NAME", _card.Name); Param.Add(fields, "CVV2", _card.Cvv2);
        }
    }

    /// <summary>The gateway's reply as it came (RESULT=0&amp;PNREF=...&amp;RESPMSG=...).</summary>
    public class Response
    {
        internal Response(string responseString)
        {
            ResponseString = responseString;
        }

        /// <summary>
        /// Only the raw reply string is kept here, unlike the SDK's Response, which also parses the
        /// reply into objects such as TransactionResponse with its result, PNREF and message.
        /// </summary>
        public string ResponseString { get; private set; }
    }

    internal static class Param
    {
        /// <summary>Empty values are left out, as the gateway reads a missing and an empty value alike.</summary>
        internal static void Add(IList<KeyValuePair<string, string>> fields, string name, string value)
        {
            if (!string.IsNullOrEmpty(value))
                fields.Add(new KeyValuePair<string, string>(name, value));
        }
    }
}
