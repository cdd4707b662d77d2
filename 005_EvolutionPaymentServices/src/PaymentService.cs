/*
 * Provides the shared base for payment gateway services. It loads a service's settings rows from
 * PaymentServiceSettings and reconciles them with the rules a subclass supplies, saving any
 * change. It offers static helpers to build and read setting rows, posts form-encoded requests to
 * a gateway and hands the reply to a subclass parser. It also stores and reads card profiles in
 * MemberPaymentProfiles, with the card details encrypted in one field. Run an
 * InitializeConfiguration overload or SetConfigurationTable before anything reads _settings,
 * because the configuration lookups and the Enabled property read that table.
 */
namespace Evolution.PaymentServices
{
    using System;
    using System.IO;
    using System.Net;
    using System.Data;
    using System.Collections.Generic;
    using System.Diagnostics;

    using Caltanex;
    using Evolution.API;
    using Eval = Caltanex.Validation;

    /// <summary>
    /// Base class for all PaymentGateway objects.
    /// </summary>
    public abstract class PaymentService : Evolution.API.IPaymentProfileService
    {
        /// <summary>
        /// Settings key read by the IPaymentProfileService.Enabled property near the end of the
        /// class; when the table or the row is missing, that property reads false.
        /// </summary>
        public const string ConfigKey_EnablePaymentProfiles = "enablePaymentProfiles";

        /// <summary>
        /// Standard numeric format with two decimal places, so 12.5m formats as "12.50".
        /// </summary>
        internal const string DecimalAmountFormatString = "F2";

        #region Protected/Internal Properties & Fields
        /// <summary>
        /// Set once by the constructor and returned by Name.
        /// </summary>
        protected string _serviceName = string.Empty;

        /// <summary>
        /// Empty until an InitializeConfiguration overload runs. ValidateConfiguration saves to the
        /// database only when this is not Guid.Empty, and RegisterNewProfile stores it as the
        /// profile's PaymentServiceID.
        /// </summary>
        protected Guid _paymentServiceId = Guid.Empty;
        /// <summary>
        /// Set only by the three-argument InitializeConfiguration overload and null otherwise.
        /// </summary>
        protected Guid? _companyDivisionID = null;

        /// <summary>
        /// Null until RefreshQueryProperties creates a new bag; QueryProperties returns whatever is
        /// held here, including null.
        /// </summary>
        protected PropertyBag _queryPropertyBag = null;
        /// <summary>
        /// Settings rows keyed by their Name column with the setting text in Value, as
        /// ValidateConfiguration and the GetConfiguration helpers read them.
        /// </summary>
        protected DataTable _settings = null;

        protected string _customArgs = string.Empty;
        #endregion

        #region Contructor
        /// <summary>
        /// The name is stored as given, null included.
        /// </summary>
        protected PaymentService(string servicename)
        {
            _serviceName = servicename;
        }
        #endregion

        #region Protected Abstract
        /// <summary>
        /// Maps each setting key to the action ValidateConfiguration applies; a null or empty map
        /// skips validation. ValidateConfiguration removes entries from the returned dictionary as
        /// it handles them, so each call empties the dictionary it receives.
        /// </summary>
        abstract protected Dictionary<string, ConfigurationActionItem> ProvideValidationItems();

        #endregion

        #region Interface Properties
        /// <summary>
        /// Name of the payment service, as assigned via the constructor.
        /// </summary>
        public virtual string Name
        {
            get
            {
                return _serviceName;
            }
        }

        public virtual PropertyBag QueryProperties
        {
            get
            {
                return _queryPropertyBag;
            }
        }

        public abstract bool AcceptsCreditCard
        {
            get;
        }

        public abstract bool AcceptsChecking
        {
            get;
        }

        public abstract bool AcceptsCardWithIssueNo
        {
            get;
        }

        public abstract bool SupportsDeferredPayments
        {
            get;
        }

        public virtual bool SupportsUnlinkedCredit
        {
            get { return false; }
        }

        public abstract bool SupportsPaymentCredit
        {
            get;
        }

        public abstract bool SupportsPaymentVoid
        {
            get;
        }
        #endregion

        #region Configuration and Setup functions
        /// <summary>
        /// Takes a connection from ApplicationSettings, runs the two-argument overload with it and
        /// disposes the connection afterwards, even if loading throws.
        /// </summary>
        public virtual PaymentService InitializeConfiguration(Guid paymentServiceId)
        {
            // Step 1, load the service information
            using (IDbConnection c = ApplicationSettings.Connection)
            {
                InitializeConfiguration(paymentServiceId, c);
            }

            return this;
        }

        /// <summary>
        /// Stores the ID first, so validation can see it, then loads every settings row for that
        /// service.
        /// </summary>
        public virtual PaymentService InitializeConfiguration(Guid paymentServiceID, IDbConnection connection)
        {
            _paymentServiceId = paymentServiceID;

            // Pull the record for this service.
            _settings = Database.DataTable("SELECT * FROM PaymentServiceSettings WHERE PaymentServiceID = @PaymentServiceID", connection, new DBParam("PaymentServiceID", paymentServiceID));

            // When nothing is stored for the service, the subclass defaults replace the table.
            // They are neither validated nor saved here, so they stay in memory only.
            if (_settings == null || _settings.Rows.Count == 0)
            {
                _settings = CreateDefaultConfiguration();
            }
            else
            {
                ValidateConfiguration();
            }

            return this;
        }
        /// <summary>
        /// The division ID is stored before delegating, so it is kept even if the load that follows
        /// throws.
        /// </summary>
        public virtual PaymentService InitializeConfiguration(Guid paymentServiceID, Guid companyDivisionID, IDbConnection connection)
        {
            _companyDivisionID = companyDivisionID;

            return InitializeConfiguration(paymentServiceID, connection);
        }

        /// <summary>
        /// Builds the service's full default settings table. It is used both as the fallback when
        /// no rows are stored and as the source of the rows that ValidateConfiguration adds.
        /// </summary>
        public abstract DataTable CreateDefaultConfiguration();

        /// <summary>
        /// Reconciles _settings with the validation map and saves when anything changed. For
        /// example, with map {A: Update, B: Remove, C: Update} and stored rows A and B: A is
        /// updated in place, B is deleted, and C is copied from the defaults, run through its
        /// action and imported.
        /// </summary>
        protected virtual void ValidateConfiguration()
        {
            Dictionary<string, ConfigurationActionItem> validationList = ProvideValidationItems();

            // If the service requires validation
            if (validationList != null && validationList.Count > 0)
            {
                // Get the default configuration
                DataTable defaultConfiguration = CreateDefaultConfiguration();

                // To track if the changes were made, if so we will save the updated config to the DB
                bool savedChanged = false;

                // Does this service have any configuration rows that need to be 
                // validated? If so, we need to adjust the rows
                
                List<DataRow> removeList = new List<DataRow>();

                ConfigurationActionItem action = null;
                string configKey;

                // Rows to delete are only collected here, because removing from Rows while
                // enumerating it throws. A row whose key was already handled by an earlier row
                // with the same Name finds no entry, so only the first duplicate is acted on.
                foreach (DataRow row in _settings.Rows)
                {
                    // Get the ConfigKey
                    configKey = ConvertEx.ToStringEx(row["Name"]);

                    // See if we have a validation action for this row
                    if(validationList.TryGetValue(configKey, out action))
                    {
                        // Actions other than Remove and Update leave a matched row as it is. Their
                        // key is still dropped from the map, so no default row is added for it
                        // later.
                        if (action.Action.Equals(ConfigurationAction.Remove))
                        {
                            removeList.Add(row);
                        }
                        else if (action.Action.Equals(ConfigurationAction.Update))
                        {
                            action.ExecuteAction(row);
                            savedChanged = true;
                        }

                        // Remove this from the list, we are done
                        validationList.Remove(configKey);
                    }
                }

                // Deletion happens after the loop has finished enumerating Rows.
                if (removeList.Count > 0)
                {
                    foreach (DataRow rowToBeRemoved in removeList)
                    {
                        _settings.Rows.Remove(rowToBeRemoved);
                    }

                    savedChanged = true;
                }

                DataRow newDefaultConfigurationRow;
                // Any keys left over had no stored row.
                if (validationList.Count > 0)
                {
                    // These are service configuration rows that the service requires
                    // but don't currently exists, add them.
                    foreach (ConfigurationActionItem item in validationList.Values)
                    {
                        action = item;

                        // Only worry about if we want to add a row really. This will grab the
                        // default values from the provider when we create it.
                        if (!action.Action.Equals(ConfigurationAction.Remove))
                        {
                            // Takes the first default row with that Name. If the default table
                            // lacks the key, nothing is added for it.
                            newDefaultConfigurationRow = GetConfigurationRow(defaultConfiguration, action.ConfigKey);

                            if (newDefaultConfigurationRow != null)
                            {
                                action.ExecuteAction(newDefaultConfigurationRow);
                                // ImportRow copies the row, with its values and row state, into
                                // _settings; the default table itself is discarded afterwards.
                                _settings.ImportRow(newDefaultConfigurationRow);
                                savedChanged = true;
                            }
                        }
                    }
                }


                if (savedChanged)
                {
                    // We actually need to save this to the DB.
                    if (!_paymentServiceId.Equals(Guid.Empty))
                    {
                        // Opens its own connection from ApplicationSettings rather than reusing
                        // any connection passed to InitializeConfiguration. It is skipped when no
                        // service ID has been set, for example after SetConfigurationTable on a
                        // fresh instance.
                        Database.SaveDataTable(_settings, "PaymentServiceSettings", ApplicationSettings.Connection);
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the table without any validation; null is accepted.
        /// </summary>
        public virtual PaymentService SetConfigurationTable(DataTable settings)
        {
            _settings = settings;

            return this;
        }

        /// <summary>
        /// Validation runs only when requested and the table has rows. If no service ID has been
        /// set yet, any changes it makes stay in memory only.
        /// </summary>
        public virtual PaymentService SetConfigurationTable(DataTable settings, bool validateSettings)
        {
            _settings = settings;

            if (validateSettings && _settings != null && _settings.Rows.Count > 0)
            {
                ValidateConfiguration();
            }

            return this;
        }

        /// <summary>
        /// Each call discards the previous bag and starts an empty one constructed with the
        /// argument 15. A null customArgs is stored as an empty string.
        /// </summary>
        public virtual PaymentService RefreshQueryProperties(string customArgs)
        {
            _queryPropertyBag = new PropertyBag(15);
            _customArgs = customArgs??string.Empty;
            return this;
        }

        public virtual string CustomArgs
        {
            get
            {
                // The null check only matters if a subclass assigns null to _customArgs directly,
                // since RefreshQueryProperties never stores null.
                return _customArgs??string.Empty;
            }
        }

        /// <summary>
        /// The base version ignores the shipping details and returns the same instance, so chained
        /// calls still work for gateways that do not override it.
        /// </summary>
        public virtual PaymentService SetShippingInformation(string firstName, string lastName, string street, string street2, string city, 
            string state, string country, string postal, string phone)
        {
            return this;
        }

        #endregion

        #region Request Creation and Submission

        /// <summary>
        /// Each of these setters returns a PaymentService, so request details can be chained before
        /// one of the Execute calls.
        /// </summary>
        public abstract PaymentService SetCustomerInformation(string firstName, string lastName, string street, string street2,
            string city, string state, string country, string postal, string email, string phoneNumber);

        public abstract PaymentService SetCreditCardPayment(decimal amount, API.Design.CardTypes cardType, string cardHolder, string cardNumber,
            string expDate, string verificationCode);

        public abstract PaymentService SetChequingPayment(decimal amount, API.Design.BankAccountType accountType, string bankName, 
            string bankRoutingNo, string bankAccountNo, string accountHolderName);

        public abstract PaymentService SetCardWithIssueNoPayment(decimal amount, string cardHolder, string cardNumber, string expDate,
            string verificationCode, string startDate, string issueNumber);


        public abstract PaymentService SetTrxIdentifierNumber(int value);

        public abstract PaymentService SetTrxIdentifierNumber(string value);
                
        public abstract PaymentService SetCustomData(string value);

        public abstract PaymentService AppendCustomData(string value);


        public abstract PaymentResponse ExecutePayment();
        
        
        public abstract PaymentResponse ExecuteDeferredPayment();

        /// <summary>
        /// Default answer for gateways without unlinked credits, matching SupportsUnlinkedCredit
        /// returning false in the base.
        /// </summary>
        public virtual PaymentResponse ExecuteUnlinkedCredit()
        {
            return new NotSupportedPaymentResponse(ResourceFiles.Common.Exception_UnlinkedCreditsNotSupported);
        }

        public abstract PaymentResponse ExecuteReleaseTransaction(PaymentResponse originalTrxResponse);

        public abstract PaymentResponse ExecuteVoidTransaction(PaymentResponse originalTrxResponse);

        public abstract PaymentResponse ExecuteVoidPreAuthorization(PaymentResponse originalTrxResponse);

        public abstract PaymentResponse ExecuteCredit(PaymentResponse originalTrxResponse);

        /// <summary>
        /// Uses the body that the subclass builds in ProvideQueryStringPostData.
        /// </summary>
        protected virtual PaymentResponse ExecuteQueryStringRequest(string submitUrl)
        {
            return ExecuteQueryStringRequest(submitUrl, ProvideQueryStringPostData());
        }

        /// <summary>
        /// Prepares and sends the initial request to the service provider. It will wait for the
        /// response and return the parsed response.
        /// </summary>
        protected virtual PaymentResponse ExecuteQueryStringRequest(string submitUrl, string postData)
        {
            // Checked before any request object is created, so an empty URL never reaches
            // HttpWebRequest.Create.
            if (string.IsNullOrEmpty(submitUrl))
            {
                throw new ArgumentException(ResourceFiles.PaymentService.Exception_SubmitUrlEmpty);
            }

            // The response
            PaymentResponse paymentResponse = null;

            // Prepare the request
            HttpWebRequest webRequest = (HttpWebRequest)HttpWebRequest.Create(submitUrl);
            webRequest.Method = "POST";
            webRequest.Headers.Add("Cache", "no-cache");
            webRequest.ContentType = "application/x-www-form-urlencoded";
            // Timeout is in milliseconds, so GetRequestStream and GetResponse each wait up to 25
            // seconds.
            webRequest.Timeout = 25000;
            // ContentLength is the byte count of the UTF-8 text the writer sends.
            webRequest.ContentLength = System.Text.Encoding.UTF8.GetByteCount(postData);

            // Write the request information into the stream
            using (StreamWriter swrtequestWriter = new StreamWriter(webRequest.GetRequestStream()))
            {
                // Disposing the writer closes the request stream, which completes the body before
                // GetResponse is called.
                swrtequestWriter.Write(postData);
                swrtequestWriter.Flush();
                swrtequestWriter.Close();
            }

            // Get the response
            HttpWebResponse webResponse = null;
            // GetResponse throws WebException both for network errors and for non-success HTTP
            // statuses. After a first failure the call is attempted once more; a second failure is
            // swallowed and leaves webResponse null.
            try
            {
                webResponse = (HttpWebResponse)webRequest.GetResponse();
            }
            catch
            {
                try
                {
                    webResponse = (HttpWebResponse)webRequest.GetResponse();
                }
                catch
                {
                }
            }

            if (webResponse == null)
            {
                // A missing response becomes a failure response rather than an exception, with the
                // URL appended to the message.
                paymentResponse = new BaseFailurePaymentResponse(ResourceFiles.Common.Exception_NoResponseFromService + " Url:" + submitUrl);
            }
            else if (webResponse.ContentLength == 0)
            {
                // Only a declared length of zero lands here. An unknown length reports -1, so such
                // a body is still read below.
                paymentResponse = new BaseFailurePaymentResponse(ResourceFiles.PaymentService.Exception_EmptyContentLengthResponse);
            }
            else
            {
                // Build a string of the content
                string responseString = string.Empty;
                // StreamReader reads the body as UTF-8 unless it detects a byte order mark.
                using (StreamReader responseReader = new StreamReader(webResponse.GetResponseStream()))
                {
                    responseString = responseReader.ReadToEnd();
                    responseReader.Close();
                }

                paymentResponse = ParseServiceResponseString(responseString);

                // When the parser leaves ResponseString blank, the raw body is kept on the
                // response.
                if (string.IsNullOrWhiteSpace(paymentResponse.ResponseString) && !string.IsNullOrWhiteSpace(responseString)) paymentResponse.ResponseString = responseString;

            }

            return paymentResponse;
        }

        /// <summary>
        /// Returns the post data string.
        /// </summary>
        abstract protected string ProvideQueryStringPostData();

        /// <summary>
        /// Turns the gateway's raw body into a response. It must not return null, because
        /// ExecuteQueryStringRequest reads ResponseString on the result straight away.
        /// </summary>
        abstract protected PaymentResponse ParseServiceResponseString(string responseString);

        #endregion

        #region Re-occuring Payments / Savable Profiles

        #region Interface
        /// <summary>
        /// Saves a new credit card profile for a member.
        /// </summary>
        /// <param name="memberID">Member's ID to save the card information with.</param>
        /// <param name="cardInformation">New credit card profile information.</param>
        public virtual void RegisterNewProfile(Guid memberID, NewCreditCardProfile cardInformation)
        {
            // Builds one MemberPaymentProfiles record: readable summary fields go into named
            // columns, and the full card details go into Storage1 as an encrypted query string.
            using (IDbConnection conn = ApplicationSettings.Connection)
            {
                Guid PmtProfileID = Database.NewGuid();

                // Check for a 2 digit year and try to fix it       
                if (cardInformation.ExpiryYear < 1000) cardInformation.ExpiryYear += 2000;

                // The expiry date is the last day of the card's month. For example, year 24
                // becomes 2024, and month 2 gives 29 February 2024. A month outside 1 to 12 makes
                // DaysInMonth throw ArgumentOutOfRangeException.
                DateTime ExpiryDate = new DateTime(cardInformation.ExpiryYear, cardInformation.ExpiryMonth, DateTime.DaysInMonth(cardInformation.ExpiryYear, cardInformation.ExpiryMonth));

                // The formatted number feeds both the description and Custom1, which stores the
                // result of ToNumbersOnly on it.
                string cardNumberFormatted = Caltanex.Text.StringEx.FormatCardNumber(cardInformation.CardNumber).Trim();

                // The placeholders are out of order, so the text reads: first name, last name,
                // then the billing address with newlines turned into spaces, then the map type,
                // and last the formatted card number after a dash.
                string desc = string.Format("{0} {1} | {3} | {4} - {2}",
                    cardInformation.FirstName,
                    cardInformation.LastOrCompanyName,
                    cardNumberFormatted,
                    cardInformation.BillingAddress.Replace(Environment.NewLine, " "),
                    cardInformation.MapType.ToString()).Trim();

                // The bag holds the full details, card number included. ToQueryString(true)
                // serializes it, EncryptString stores it in Storage1, and
                // DeserializeDefaultPaymentProfileInformation reverses this with DecryptString.
                PropertyBag paymentProfile = new PropertyBag();
                paymentProfile.SetProperty("FirstName", cardInformation.FirstName);
                paymentProfile.SetProperty("LastOrCompanyName", cardInformation.LastOrCompanyName);
                paymentProfile.SetProperty("IsIndividual", cardInformation.IsIndividual.ToString());
                paymentProfile.SetProperty("EmailAddress", cardInformation.EmailAddress);
                paymentProfile.SetProperty("BillingAddress", cardInformation.BillingAddress);
                paymentProfile.SetProperty("CardNumber", cardInformation.CardNumber);
                paymentProfile.SetProperty("ExpiryMonth", cardInformation.ExpiryMonth.ToString());
                paymentProfile.SetProperty("ExpiryYear", cardInformation.ExpiryYear.ToString());
                // A card number shorter than four characters makes Substring throw
                // ArgumentOutOfRangeException.
                paymentProfile.SetProperty("Last4ofCardNo", cardInformation.CardNumber.Substring(cardInformation.CardNumber.Length - 4));

                Dictionary<string, object> extraFields = new Dictionary<string,object>()
                {
                    {"PaymentServiceID", _paymentServiceId},
                    {"MemberID", memberID},
                    {"Description", Caltanex.Text.StringEx.Truncate(desc, 100)},
                    {"MapType", cardInformation.MapType},
                    {"Custom1", Caltanex.ConvertEx.ToNumbersOnly(cardNumberFormatted, false)},
                    {"Custom2", "<< Default Payment Profile Provider >>"},
                    {"Storage1", Caltanex.Text.StringEx.EncryptString(paymentProfile.ToQueryString(true))},
                    {"ExpiresOn", ExpiryDate}
                };

                // MemberPersonID is added only when a contact person is given, so otherwise the
                // field list carries no value for it.
                if (cardInformation.ContactPersonID.HasValue)
                {
                    extraFields.Add("MemberPersonID", cardInformation.ContactPersonID.Value);
                }

                // The record ID is the GUID from Database.NewGuid created at the start of the
                // method.
                API.Database.SaveRecordToDB("MemberPaymentProfiles", PmtProfileID, conn, extraFields);
            }
        }

        /// <summary>
        /// Deletes by profile ID alone, with no check on member or service; an ID with no row
        /// deletes nothing.
        /// </summary>
        public virtual void DeleteProfile(Guid profileID)
        {
            using (IDbConnection conn = ApplicationSettings.Connection)
            {
                Database.ExecuteCmd("DELETE FROM MemberPaymentProfiles WHERE ID = @ID", conn, new DBParam("ID", profileID));
            }
        }
        #endregion

        #region Base Protected Methods
        /// <summary>
        /// Retrieves the saved cardholder information from the base Evolution payment profile.
        /// </summary>
        protected NewCreditCardProfile DeserializeDefaultPaymentProfileInformation(ContactPaymentProfile paymentProfile)
        {
            // Create the PropertyBag and deserialize the decrypted string
            PropertyBag paymentProfileString = new PropertyBag(Caltanex.Text.StringEx.DecryptString(paymentProfile.Storage1));

            // ContactPersonID and MapType come from the profile record itself, and the rest comes
            // from the decrypted bag. MapType is written as decimal digits with "D", so Enum.Parse
            // matches it by number; for example, 2 becomes whichever PaymentTypeMapType member has
            // the value 2.
            return new NewCreditCardProfile
            {
                FirstName = paymentProfileString.GetProperty("FirstName"),
                LastOrCompanyName = paymentProfileString.GetProperty("LastOrCompanyName"),
                IsIndividual = ConvertEx.ToBool(paymentProfileString.GetProperty("IsIndividual")),
                ContactPersonID = paymentProfile.ContactPersonID,
                EmailAddress = paymentProfileString.GetProperty("EmailAddress"),
                BillingAddress = paymentProfileString.GetProperty("BillingAddress"),
                MapType = (API.Design.PaymentTypeMapType)Enum.Parse(typeof(API.Design.PaymentTypeMapType), paymentProfile.MapType.ToString("D")),
                CardNumber = paymentProfileString.GetProperty("CardNumber"),
                ExpiryMonth = ConvertEx.ToInt(paymentProfileString.GetProperty("ExpiryMonth")),
                ExpiryYear = ConvertEx.ToInt(paymentProfileString.GetProperty("ExpiryYear"))
            };
        }

        #endregion

        #endregion

        #region Static/Internal Misc Methods
        /// <summary>
        /// The columns match what AddNewConfigurationRow and SetRowValues write, so subclasses can
        /// build CreateDefaultConfiguration results on this table.
        /// </summary>
        public static DataTable CreateEmptyConfigurationTable()
        {
            DataTable settings = new DataTable()
            {
                Columns = {
                    {"ID", typeof(Guid)},
                    {"Modified", typeof(DateTime)},
                    {"ModifiedByID", typeof(Guid)},
                    {"PaymentServiceID", typeof(Guid)},
                    {"Name", typeof(string)},
                    {"FriendlyName", typeof(string)},
                    {"Value", typeof(string)},
                    {"DataType", typeof(int)},
                    {"UserEditable", typeof(bool)}}
            };

            return settings;
        }

        /// <summary>
        /// Each column is assigned only when its current value differs, so columns that already
        /// hold the given value are not rewritten.
        /// </summary>
        public static void SetRowValues(DataRow row, string key, string friendlyName, string initialValue, int dataType, bool userEditable)
        {
            if (row == null)
                throw new ArgumentNullException("row");

            // Set the values on the row
            if (!object.Equals(row["Name"], key))
                row["Name"] = key;

            if (!object.Equals(row["FriendlyName"], friendlyName))
                row["FriendlyName"] = friendlyName;

            if (!object.Equals(row["Value"], initialValue))
                row["Value"] = initialValue;

            if (!object.Equals(row["DataType"], dataType))
                row["DataType"] = dataType;

            if (!object.Equals(row["UserEditable"], userEditable))
                row["UserEditable"] = userEditable;
        }

        /// <summary>
        /// Needs a table with the CreateEmptyConfigurationTable columns. A null initial value is
        /// stored as an empty string, and ModifiedByID is Guid.Empty when CurrentUser has no
        /// employee.
        /// </summary>
        public static void AddNewConfigurationRow(Guid serviceID, DataTable settings, string key, string friendlyName, string initialValue, 
            Evolution.API.Design.CustomDataTypes dataType = Evolution.API.Design.CustomDataTypes.String, bool userEditable = true)
        {
            if (Eval.Null(settings)) throw new ArgumentNullException("settings", ResourceFiles.PaymentService.Exception_ConfigurationTableIsNull);

            DataRow newRow = settings.NewRow();

            newRow["ID"] = Guid.NewGuid();
            newRow["Modified"] = DateTime.UtcNow;
            newRow["ModifiedByID"] = Eval.Null(CurrentUser.Employee) ? Guid.Empty : CurrentUser.Employee.ID;
            newRow["PaymentServiceID"] = serviceID;
            newRow["Name"] = key;
            newRow["FriendlyName"] = friendlyName;
            newRow["Value"] = initialValue ?? string.Empty;
            newRow["DataType"] = (int)dataType;
            newRow["UserEditable"] = userEditable;

            settings.Rows.Add(newRow);
        }

        /// <summary>
        /// Single quotes are doubled so the key fits inside the Select filter literal; for example,
        /// O'Key becomes 'O''Key'. A null key searches for an empty Name, and with duplicate names
        /// the first match wins.
        /// </summary>
        public static DataRow GetConfigurationRow(DataTable settings, string lookupValue)
        {
            if (settings == null)
                return null;

            // Query the sub table to see if we have a value or not
            DataRow[] result = settings.Select("Name = '" + (lookupValue ?? string.Empty).Replace("'", "''") + "'");

            // If we don't have the row, return null and let the service figure out what to do
            return result == null || result.Length <= 0 ? null : result[0];
        }

        /// <summary>
        /// A matching row whose Value is a database null returns DBNull.Value, not null. The typed
        /// overloads then pass it on to their converters instead of falling back to the default.
        /// </summary>
        public static object GetConfigurationSetting(DataTable settings, string lookupValue)
        {
            if (settings == null)
                return null;
            
            // Query the sub table to see if we have a value or not
            DataRow[] result = settings.Select("Name = '" + (lookupValue ?? string.Empty).Replace("'", "''") + "'");

            // If we don't have the value, return null and let the service figure out what to do
            return result == null || result.Length <= 0 ? null : result[0]["Value"];
        }

        /// <summary>
        /// An empty table or a missing key gives defaultValue; otherwise the stored value goes
        /// through ConvertEx.ToStringEx.
        /// </summary>
        public static string GetConfigurationSetting(DataTable settings, string lookupValue, string defaultValue)
        {
            if (settings == null || settings.Rows.Count == 0)
                return defaultValue;

            object val = GetConfigurationSetting(settings, lookupValue);

            if (val == null)
                return defaultValue;

            return ConvertEx.ToStringEx(val);
        }

        /// <summary>
        /// Same fallback rules as the string overload, converting with ConvertEx.ToBool.
        /// </summary>
        public static bool GetConfigurationSetting(DataTable settings, string lookupValue, bool defaultValue)
        {
            if (settings == null || settings.Rows.Count == 0)
                return defaultValue;

            object val = GetConfigurationSetting(settings, lookupValue);

            if (val == null)
                return defaultValue;

            return ConvertEx.ToBool(val);
        }

        /// <summary>
        /// Same fallback rules as the string overload, converting with ConvertEx.ToInt.
        /// </summary>
        public static int GetConfigurationSetting(DataTable settings, string lookupValue, int defaultValue)
        {
            if (settings == null || settings.Rows.Count == 0)
                return defaultValue;

            object val = GetConfigurationSetting(settings, lookupValue);

            if (val == null)
                return defaultValue;

            return ConvertEx.ToInt(val);
        }

        /// <summary>
        /// Typed form of the overloads above: a missing key gives defaultValue, a bool goes through
        /// ConvertEx.ToBool and any other type is converted from the stored text.
        /// </summary>
        public static T GetConfigurationSetting<T>(DataTable settings, string lookupValue, T defaultValue)
        {
            // With T as decimal and a stored "12.50", Convert.ChangeType parses the text with the
            // current culture to give 12.50m. Text that does not parse throws FormatException.
            object val = GetConfigurationSetting(settings, lookupValue);

            if (val == null)
                return defaultValue;

            return (T)(typeof(T) == typeof(bool) ? (object)ConvertEx.ToBool(val) : Convert.ChangeType(ConvertEx.ToStringEx(val), typeof(T)));
        }

        /// <summary>
        /// Returns "FullName,AssemblyName" for the type itself when its base is abstract, primitive
        /// or object, and for the base type otherwise. For example, for C : B with a concrete B, it
        /// returns B's name. A type whose BaseType is null makes the check throw.
        /// </summary>
        internal static string GetQualifiedBaseTypeName(Type t)
        {
            if (t == null)
                return string.Empty;
            
            if (t.BaseType.IsAbstract || t.BaseType.IsPrimitive || t.BaseType == typeof(object))
            {
                return string.Format("{0},{1}", t.FullName, t.Assembly.GetName().Name);
            }
            else
            {
                return string.Format("{0},{1}", t.BaseType.FullName, t.BaseType.Assembly.GetName().Name);
            }
        }

        /// <summary>
        /// Reads month then year around the first '/' or '-'. For example, "12/25" gives 1 December
        /// 2025 and "3-2027" gives 1 March 2027. Text without a separator gives null. A month that
        /// DateTime rejects throws inside the try, is written to Debug output and also gives null.
        /// </summary>
        internal static DateTime? ParseCreditCardExpiryDate(string value)
        {
            if (Eval.Empty(value))
                return default(DateTime?);

            char[] expiryDateSplitter = new char[] { '/', '-' };

            if (value.IndexOfAny(expiryDateSplitter) >= 0)
            {
                try
                {
                    string[] splits = value.Split(expiryDateSplitter);

                    int month = ConvertEx.ToInt(splits[0]);
                    int year = ConvertEx.ToInt(splits[1]);

                    if (year < 100)
                        year += 2000;

                    return new DateTime(year, month, 1);
                }
                catch (Exception ex)
                {
                    Debug.WriteLine(ex.ToString());
                }
            }

            return default(DateTime?);
        }

        /// <summary>
        /// The gateway's URL, or its path on the server that a plug-in's server setting names
        /// (scheme://host:port, e.g. a stand-in's) when one is set.
        /// </summary>
        internal static string OnServer(string server, string url)
        {
            // With no server set, the URL is returned unchanged. Otherwise the path starts at the
            // first '/' after the "//" that ends the scheme, and it is appended to the server with
            // its trailing slashes trimmed. A URL with no path gives the trimmed server alone.
            if (Eval.Empty(server)) return url;
            int path = url.IndexOf('/', url.IndexOf("//") + 2);
            return server.TrimEnd('/') + (path < 0 ? string.Empty : url.Substring(path));
        }
        #endregion

        /// <summary>
        /// Explicit interface member, reachable only through an IPaymentProfileService reference. A
        /// null or empty table, or a missing row, reads false.
        /// </summary>
        bool IPaymentProfileService.Enabled
        {
            get { return GetConfigurationSetting(_settings, PaymentService.ConfigKey_EnablePaymentProfiles, false); }
        }

        #region IPaymentService Members


        /// <summary>
        /// Both ProcessPayment overloads are left to each gateway, one taking an order and one a
        /// payment, along with the saved profile ID, card code, payment type and an authorize-only
        /// flag.
        /// </summary>
        public abstract API.IPaymentResponse ProcessPayment(API.Order order, Guid profileID, string ccv, Guid paymentTypeID, bool authorizeOnly);

        public abstract API.IPaymentResponse ProcessPayment(API.Payment payment, Guid profileID, string ccv, Guid paymentTypeID, bool authorizeOnly);

        #endregion
    }
}
