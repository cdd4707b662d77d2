/*
 * Gives typed access to one numbered entry in a transaction history result. The entry's fields are
 * stored with their full response keys through SetValue. Each property reads its field back by
 * joining a fixed prefix to this entry's index. A field that was never set reads as an empty
 * string, because that is what PropertyBag.GetProperty returns for a missing key.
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
    public class PayPalProTransactionHistoryItem
    {

        private readonly PropertyBag values = null;
        /// <summary>
        /// This is the number appended to every key prefix. For example, index 3 makes Amount read
        /// "L_AMT3".
        /// </summary>
        private readonly long index;


        public PayPalProTransactionHistoryItem(long index)
        {
            this.index = index;
            // The capacity of 20 is only an initial size hint. More fields can still be stored.
            this.values = new PropertyBag(20);
        }


        /// <summary>
        /// The key is stored exactly as given. A getter finds it only if the key equals its prefix
        /// plus Index.
        /// </summary>
        public void SetValue(string key, string value)
        {
            this.values.SetProperty(key, value);
        }



        public long Index
        {
            get { return this.index; }
        }


        public DateTime Timestamp
        {
            // The value is parsed against the single format yyyy-MM-ddTHH:mm:ssZ, with literal T
            // and Z.
            get { return Caltanex.ConvertEx.ToDateExact(values.GetProperty("L_TIMESTAMP" + index), "yyyy-MM-dd'T'HH:mm:ss'Z'"); }
        }


        public string Timezone
        {
            get { return values.GetProperty("L_TIMEZONE" + index); }
        }


        public string Type
        {
            get { return values.GetProperty("L_TYPE" + index); }
        }


        public string Email
        {
            get { return values.GetProperty("L_EMAIL" + index); }
        }


        public string CustomerName
        {
            get { return values.GetProperty("L_NAME" + index); }
        }


        public string TransactionID
        {
            get { return values.GetProperty("L_TRANSACTIONID" + index); }
        }


        public string Status
        {
            get { return values.GetProperty("L_STATUS" + index); }
        }


        public decimal Amount
        {
            // Amount, FeeAmount and NetAmount are converted from the stored text on every read.
            // Nothing is cached.
            get { return Caltanex.ConvertEx.ToDecimal(values.GetProperty("L_AMT" + index)); }
        }


        public decimal FeeAmount
        {
            get { return Caltanex.ConvertEx.ToDecimal(values.GetProperty("L_FEEAMT" + index)); }
        }


        public decimal NetAmount
        {
            get { return Caltanex.ConvertEx.ToDecimal(values.GetProperty("L_NETAMT" + index)); }
        }

    }
}
