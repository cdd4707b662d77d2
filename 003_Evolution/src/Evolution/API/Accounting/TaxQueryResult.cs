/*
 * Holds the outcome of a tax query: a response code, error messages and per-item tax amounts. The
 * constructor creates both lists empty, so callers can add to them at once, and HasErrors becomes
 * true once any message is present.
 */
using System.Collections.Generic;

namespace Evolution.API.Accounting
{
    public class TaxQueryResult
    {
        public TaxQueryResult()
        {
            ErrorMessages = new List<string>();
            _TaxResults = new List<TaxResult>();
        }

        private ICollection<TaxResult> _TaxResults;
        public string ResponseCode { get; set; }
        public List<string> ErrorMessages { get; private set; }
        /// <summary>
        /// With only a getter, callers add to the returned collection rather than replacing it.
        /// </summary>
        public ICollection<TaxResult> TaxResults
        {
            get
            {
                return _TaxResults;
            }
        }
        public bool HasErrors
        {
            get
            {
                return ErrorMessages.Count > 0;
            }
        }
        public void AddErrorMessage(string message)
        {
            ErrorMessages.Add(message);
        }
    }

    public class TaxResult
    {
        public string ArobjDetailID { get; set; }
        public string Name { get; set; }
        public string Identifier { get; set; }
        public decimal Amount { get; set; }
    }
}
