/*
 * Holds what every payment processor shares: the processor type fixed at construction, a lazily
 * created list of error messages, and success and failure URLs that never hold null. It also
 * provides helpers for HTML encoding, case-insensitive regex substitution and SMTP sending.
 * Subclasses supply the two SendConfirmationEmail overloads and use these helpers to build and
 * send them. SMTP failures are written to the Windows event log instead of being thrown.
 */
namespace Evolution.PaymentServices.Web
{
    using System;
    using System.Collections.Generic;
    using System.Net.Mail;
    using System.Diagnostics;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Web;

    using Evolution.API;

    using Caltanex;
    using Caltanex.Text;

    [Serializable]
    public abstract class BasePaymentProcessor
    {
        #region Private fields
            private List<String> _errorMessages;
            private readonly PaymentProcessorType processorType;
        #endregion

        #region Constants
            /// <summary>
            /// Event log and source used for SMTP failures; the source is created on the first
            /// failure if it is missing.
            /// </summary>
            private const String EventLogLogName = "Application";
            private const String EventLogSourceName = "Callator-Web";
        #endregion

        protected BasePaymentProcessor(PaymentProcessorType processorType)
        {
            this.processorType = processorType;
        }

        public virtual PaymentProcessorType PaymentProcessorType
        {
            get { return this.processorType;  }
        }

        /// <summary>
        /// A payment counts as processed once PaymentCleared has a value; a null argument gives
        /// false.
        /// </summary>
        public virtual Boolean AlreadyBeenProcessed(Order order)
        {
            if (order == null) return false;
            return order.PaymentCleared.HasValue;
        }

        public virtual Boolean AlreadyBeenProcessed(Invoice invoice)
        {
            if (invoice == null) return false;
            return invoice.PaymentCleared.HasValue;
        }

        public virtual List<String> ErrorMessages
        {
            get 
            {
                // The list is created on first read with room for four messages.
                if (_errorMessages == null) _errorMessages = new List<String>(4);
                return _errorMessages;
            }
        }

        public virtual Boolean HasErrors
        {
            // Reads the field, not the property, so checking for errors never creates the list.
            get { return (_errorMessages?.Count ?? 0) > 0;  }
        }

        public abstract void SendConfirmationEmail(Order order);
        public abstract void SendConfirmationEmail(Invoice invoice);

        #region FailureUrl
            private String _failureUrl = string.Empty;

            /// <summary>
            /// Both setters turn null into an empty string, so neither URL is ever null.
            /// </summary>
            public virtual String SuccessUrl
            {
                get {return _successUrl;}
                set {_successUrl = value ?? String.Empty; }
            }
        #endregion

        #region SuccessUrl
            private String _successUrl = String.Empty;
            
            public virtual String FailureUrl
            {
                get {return _failureUrl;}
                set {_failureUrl = value ?? String.Empty; }
            }
        #endregion
        
        #region RegexReplace(string, string, string)
            /// <summary>
            /// The key is a regex pattern matched case-insensitively, and value is a Regex
            /// replacement string; an empty key returns the input unchanged.
            /// </summary>
            protected String RegexReplace(String original, String key, String value)
            {
                if (key.Empty()) return original;
                return Regex.Replace(original, key, value, RegexOptions.IgnoreCase);
            }
        #endregion

        #region HtmlEncode(string value)
            protected String HtmlEncode(String value)
            {
                // Empty input returns String.Empty rather than being passed to HttpUtility.
                if (value.Empty()) return String.Empty;
                return HttpUtility.HtmlEncode(value);
            }
        #endregion

        #region SendEmailMessage(MailMessage)
            protected void SendEmailMessage(MailMessage message, String serverAddress, Int32? port, String smtpLogin, String smtpPassword, Boolean sendSSL)
            {
                // No server, or the value none, means no mail is sent.
                if (serverAddress.Empty() || StringEx.Equals(serverAddress, "none")) return;
                SmtpClient client;

                // Without a port, SmtpClient uses its default.
                if (port.HasValue)
                {
                    client = new SmtpClient(serverAddress, port.Value);
                }
                else
                {
                     client = new SmtpClient(serverAddress);
                }
                client.EnableSsl = sendSSL;
                // Credentials are set only when a login is given; otherwise the client's defaults
                // apply.
                if (!smtpLogin.Empty())
                {
                    client.Credentials = new System.Net.NetworkCredential(smtpLogin, smtpPassword);
                }
                
                try
                {
                    client.Send(message);
                }
                catch (SmtpException e)
                {
                    try
                    {
                        // Logging problems, e.g. lacking rights to create the source, are ignored,
                        // so a send that raised SmtpException does not throw.
                        if (!EventLog.SourceExists(EventLogSourceName)) EventLog.CreateEventSource(EventLogSourceName, EventLogLogName);
                        var message2 = new StringBuilder();
                        if (ApplicationSettings.WebSite != null)
                        {
                            message2.AppendLine("Website: " + ApplicationSettings.WebSite.Name);
                            message2.AppendLine("Website ID: " + ApplicationSettings.WebSite.ID);
                        }
                        message2.AppendLine("Error sending Order Confirmation Email from checkout.");
                        message2.AppendLine(e.ToString());
                        EventLog.WriteEntry(EventLogSourceName, message2.ToString(), EventLogEntryType.Error);
                    }
                    catch
                    { /*Ignore this one.*/ }
                }
            }
        #endregion
    }
}
