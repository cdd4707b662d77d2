/*
 * Holds the filters for a transaction history search and writes them into a request PropertyBag.
 * The start date is fixed when the object is built. Every other filter is an optional settable
 * property. PoplulatePropertyBag is the step that turns these values into request keys.
 */
using System;
using System.Web;
using System.Security.Cryptography.X509Certificates;
using System.Security.Authentication;

using Caltanex;


namespace Evolution.PaymentServices
{
    /// <summary>
    /// http://www.paypal.com/cgi-bin/webscr?cmd=xpt/Marketing/businesstools/Code/HistorySearch-outside
    /// </summary>
    public class PayPalProTransactionHistoryQueryContext
    {

        /// <summary>
        /// The start is the only required filter. It is readonly, so it cannot change after
        /// construction.
        /// </summary>
        private readonly DateTime _start;
        /// <summary>
        /// The end is nullable. When it is null, no ENDDATE key is written.
        /// </summary>
        private DateTime? _end;

        private string _email;
        private string _receiver;
        private string _transactionID;
        private string _invoiceNumber;
        private string _creditCardNumber;


        public PayPalProTransactionHistoryQueryContext(DateTime start)
        {
            _start = start;
        }


        public DateTime Start
        {
            get { return _start; }
        }


        public DateTime? End
        {
            get { return _end; }
            set { _end = value; }
        }


        public string Email
        {
            get { return _email; }
            set { _email = value; }
        }


        public string Receiver
        {
            get { return _receiver; }
            set { _receiver = value; }
        }


        public string TransactionID
        {
            get { return _transactionID; }
            set { _transactionID = value; }
        }


        public string InvoiceNumber
        {
            get { return _invoiceNumber; }
            set { _invoiceNumber = value; }
        }


        public string CreditCardNumber
        {
            get { return _creditCardNumber; }
            set { _creditCardNumber = value; }
        }


        /// <summary>
        /// Writes into the bag the caller passes in. SetProperty overwrites keys that already
        /// exist. A key skipped here keeps whatever value the bag already held.
        /// </summary>
        public void PoplulatePropertyBag(PropertyBag query)
        {
            // Date drops the time of day, and the M and d specifiers do not zero-pad. So month 3,
            // day 5 is written as -3-5T0:0:0.
            query.SetProperty("STARTDATE", this.Start.Date.ToString("yyyy-M-d'T'0:0:0"));
            // The time of End is ignored and 23:59:59 is written instead, so the whole end day
            // falls inside the range.
            if (this.End.HasValue) query.SetProperty("ENDDATE", this.End.Value.ToString("yyyy-M-d'T'23:59:59"));

            // Each optional filter is written only when Validation.Empty reports that it has a
            // value.
            if (!Validation.Empty(Email)) query.SetProperty("EMAIL", Email);
            if (!Validation.Empty(Receiver)) query.SetProperty("RECEIVER", Receiver);
            if (!Validation.Empty(TransactionID)) query.SetProperty("TRANSACTIONID", TransactionID);
            if (!Validation.Empty(_invoiceNumber)) query.SetProperty("INVNUM", InvoiceNumber);
            if (!Validation.Empty(CreditCardNumber)) query.SetProperty("ACCT", _creditCardNumber);
        }


    }
}
