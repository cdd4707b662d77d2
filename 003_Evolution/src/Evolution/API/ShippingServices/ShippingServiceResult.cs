using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Caltanex.Text;

namespace Evolution.API.ShippingServices
{
    /// <summary>
    /// The base implementation for a shipping service result.
    /// </summary>
    public abstract class ShippingServiceResult
    {
        /// <summary>
        /// Gets a list of messages associated with error(s).
        /// </summary>
        public virtual List<string> ErrorMessages
        {
            get
            {
                // The list is created on first read, so callers can add messages through this
                // getter and never see null.
                if (_errorMessages == null)
                {
                    _errorMessages = new List<string>();
                }

                return _errorMessages;
            }
        }

        /// <summary>
        /// Gets a flag indicating whether or not the collection has error messages.
        /// </summary>
        public virtual bool HasErrors
        {
            get
            {
                return (ErrorMessages.Count > 0);
            }
        }

        /// <summary>
        /// Returns the list of messages that are associated with the errors
        /// for the result as a string with a system-specific new line character
        /// Environment.NewLine at the end of each line.
        /// </summary>
        public virtual string ErrorMessagesToString()
        {
            return ErrorMessagesToString(Environment.NewLine);
        }

        /// <summary>
        /// Returns the list of messages that are associated with the errors
        /// for the result as a string with the specified character at the
        /// end of each line.
        /// </summary>
        public virtual string ErrorMessagesToString(string joinWith)
        {
            // Empty when there are no errors; a single message is returned as is, without the
            // separator.
            if (!HasErrors)
            {
                return string.Empty;
            }
            else if (ErrorMessages.Count == 1)
            {
                return ErrorMessages[0];
            }
            else
            {
                StringBuilder sb = new StringBuilder();

                // With two or more messages each one is passed to StringEx.Append together with
                // the separator.
                foreach (string message in ErrorMessages)
                {
                    StringEx.Append(ref sb, message, joinWith, false);
                }

                return sb.ToString();
            }
        }

        /// <summary>
        /// Protected so derived results can fill or replace the backing list directly; the getter
        /// still creates it when it is null.
        /// </summary>
        [CLSCompliant(false)]
        protected System.Collections.Generic.List<string> _errorMessages = null;
    }
}
