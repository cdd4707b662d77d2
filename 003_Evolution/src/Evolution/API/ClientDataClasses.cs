#pragma warning disable 1591

using System.Linq;
using Caltanex;

namespace Evolution.API
{

	#region EmailAccount
	/// <summary>
	/// No Metadata Documentation available.
	/// </summary>
	[global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
	[global::System.Serializable()]
	[global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Callator", Name="EmailAccount")]
	        public partial class EmailAccount : CallatorObject, ICallatorObject
	    {
        /// <summary>
        /// Raised from the OnIncomingSSLChanged hook after IncomingSSL is stored and reported, with
        /// this account as sender and EventArgs.Empty as arguments. It fires on every assignment,
        /// even of an unchanged value, because the IncomingSSL setter does not compare old and new
        /// values.
        /// </summary>
        public event global::System.EventHandler<global::System.EventArgs> IncomingSSLChanged;
        /// <summary>
        /// Raised from OnOutgoingSSLChanged under the same rules as IncomingSSLChanged: after the
        /// value is stored, on every assignment, and never while _Updating is set.
        /// </summary>
        public event global::System.EventHandler<global::System.EventArgs> OutgoingSSLChanged;
        /// <summary>
        /// Raised from the OnRequireOutgoingLoginChanged hook, so it follows assignments to
        /// RequireOutgoingLogin even though its own name is spelled RequiresOutgoingLoginChanged.
        /// </summary>
        public event global::System.EventHandler<global::System.EventArgs> RequiresOutgoingLoginChanged;

        /// <summary>
        /// Implements the partial hook that the IncomingSSL setter calls last, after
        /// ReportPropertyChanged, so any handler already sees the new value when it reads the
        /// property.
        /// </summary>
        partial void OnIncomingSSLChanged()
        {
            // Two early exits. The first applies while _Updating is set, so bulk assignment of
            // properties does not trigger handlers. The second applies when no handler is
            // attached, since invoking a null event delegate would throw a NullReferenceException.
            if (_Updating || IncomingSSLChanged == null) return;
            // Sender is the account itself, so one handler can serve several accounts and tell
            // them apart.
            IncomingSSLChanged(this, global::System.EventArgs.Empty);
        }

        /// <summary>
        /// Same pattern as OnIncomingSSLChanged. The OutgoingSSL setter calls it after the new
        /// value is stored and reported.
        /// </summary>
        partial void OnOutgoingSSLChanged()
        {
            // The _Updating check comes first, so while it is set, handlers are skipped even when
            // attached.
            if (_Updating || OutgoingSSLChanged == null) return;
            OutgoingSSLChanged(this, global::System.EventArgs.Empty);
        }

        /// <summary>
        /// Called by the RequireOutgoingLogin setter. The event it raises carries the plural name
        /// RequiresOutgoingLoginChanged, so subscribers must use that spelling.
        /// </summary>
        partial void OnRequireOutgoingLoginChanged()
        {
            // Same two guards as the SSL hooks: no event while _Updating is set, and none without
            // a subscriber.
            if (_Updating || RequiresOutgoingLoginChanged == null) return;
            RequiresOutgoingLoginChanged(this, global::System.EventArgs.Empty);
        }
    
        #region Factory Method
        /// <summary>
        /// Create a new EmailAccount object with default settings and add it to the data context.
        /// </summary>
        /// <param name="DataContext">The data context the new account is added to.</param>
        public static EmailAccount CreateEmailAccount(CallatorContainer DataContext)
        {
            // Builds an account for a new record from fixed defaults. Unlike the parameterised
            // overload below, it also adds the entity to the given container and clears _Updating
            // before returning.
            EmailAccount emailAccount = new EmailAccount();
            // Writes the backing field rather than going through the ID setter. As a result,
            // neither OnIDChanging nor OnIDChanged runs, and no key change is reported before the
            // entity is added to the context.
            emailAccount._ID = Database.NewGuid();
            // Name is nullable in the model; this placeholder gives a new account a visible label
            // until the caller renames it.
            emailAccount.Name = "New";
            emailAccount.Active = true;
            // 143 is the standard IMAP port and matches the IMAP account type set next. The
            // AccountType setter does not change ports, so code that switches the type must also
            // update IncomingPort.
            emailAccount.IncomingPort = 143;
            // AccountType goes through its setter, which validates the enum in byte form; see the
            // AccountType property.
            emailAccount.AccountType = global::Evolution.API.EmailAccountTypes.IMAP;
            // 25 is the standard SMTP port. OutgoingSSL, IncomingSSL and RequireOutgoingLogin are
            // not set here, so they keep the bool default, false.
            emailAccount.OutgoingPort = 25;
            // Setting false explicitly still runs the LeaveOnServer hooks and change reports, even
            // though false is already the field's default.
            emailAccount.LeaveOnServer = false;
            // LastChecked is private and non-nullable, yet this static method can set it because
            // it is declared in the same class. Parsing "1901-01-01" with the exact format
            // yyyy-MM-dd yields midnight on 1 January 1901 as the starting value.
            emailAccount.LastChecked = global::Caltanex.ConvertEx.ToDateExact("1901-01-01", "yyyy-MM-dd");
            // No unit for Timeout is stated in this class; the factory simply starts it at 60.
            emailAccount.Timeout = 60;
            // Signature is the only string in this class declared non-nullable. Its setter passes
            // isNullable false to SetValidValue, which throws on null, so an empty string is
            // required here for the account to be valid.
            emailAccount.Signature = string.Empty;
            // Adds the entity to the container's EmailAccounts set only after the defaults are in
            // place, so the context receives an already filled account.
            DataContext.AddToEmailAccounts(emailAccount);
            // Cleared only once the account is in the context. From here on, assigning
            // IncomingSSL, OutgoingSSL or RequireOutgoingLogin raises the matching event whenever
            // a handler is attached.
            emailAccount._Updating = false;
            return emailAccount;
        }

        /// <summary>
        /// Create a new EmailAccount object.
        /// </summary>
        /// <param name="id">Initial value of ID.</param>
        /// <param name="modified">Initial value of Modified.</param>
        /// <param name="employeeID">Initial value of EmployeeID.</param>
        /// <param name="requireOutgoingLogin">Initial value of RequireOutgoingLogin.</param>
        /// <param name="leaveOnServer">Initial value of LeaveOnServer.</param>
        /// <param name="isDefault">Initial value of isDefault.</param>
        /// <param name="active">Initial value of Active.</param>
        /// <param name="incomingSSL">Initial value of IncomingSSL.</param>
        /// <param name="signature">Initial value of Signature.</param>
        /// <param name="outgoingSSL">Initial value of OutgoingSSL.</param>
        /// <param name="removeDeleted">Initial value of RemoveDeleted.</param>
        /// <param name="removeAfter">Initial value of RemoveAfter.</param>
        /// <param name="outgoingPort">Initial value of OutgoingPort.</param>
        /// <param name="timeout">Initial value of Timeout.</param>
        /// <param name="incomingPort">Initial value of IncomingPort.</param>
        /// <param name="removeAfterDays">Initial value of RemoveAfterDays.</param>
        /// <param name="accountType">Initial value of AccountType.</param>
        public static EmailAccount CreateEmailAccount(global::System.Guid id, global::System.DateTime modified, global::System.Guid employeeID, bool requireOutgoingLogin, bool leaveOnServer, bool isDefault, bool active, bool incomingSSL, string signature, bool outgoingSSL, bool removeDeleted, bool removeAfter, int outgoingPort, int timeout, int incomingPort, int removeAfterDays, global::Evolution.API.EmailAccountTypes accountType)
        {
            // This overload only builds the object: it does not add it to any context and does not
            // touch _Updating. Every value goes through the public setters, so each assignment
            // runs its hooks and reports its change.
            EmailAccount emailAccount = new EmailAccount();
            // The ID setter reports a change only when id differs from the key the new object
            // already holds; otherwise the assignment does nothing.
            emailAccount.ID = id;
            emailAccount.Modified = modified;
            // EmployeeID is set as a plain scalar. The Employee navigation property is a separate
            // path, and neither setter writes the other.
            emailAccount.EmployeeID = employeeID;
            emailAccount.RequireOutgoingLogin = requireOutgoingLogin;
            emailAccount.LeaveOnServer = leaveOnServer;
            // isDefault is stored exactly as given. Clearing the flag on the same employee's other
            // accounts happens only in Saved, not here.
            emailAccount.isDefault = isDefault;
            emailAccount.Active = active;
            // Assigning IncomingSSL, OutgoingSSL and RequireOutgoingLogin calls their event hooks.
            // A freshly constructed object has no subscribers yet, though, so none of the three
            // events can fire during this method.
            emailAccount.IncomingSSL = incomingSSL;
            // A null signature makes this assignment throw, because the Signature setter rejects
            // null.
            emailAccount.Signature = signature;
            emailAccount.OutgoingSSL = outgoingSSL;
            emailAccount.RemoveDeleted = removeDeleted;
            emailAccount.RemoveAfter = removeAfter;
            emailAccount.OutgoingPort = outgoingPort;
            emailAccount.Timeout = timeout;
            emailAccount.IncomingPort = incomingPort;
            emailAccount.RemoveAfterDays = removeAfterDays;
            // The enum passes through the setter, which converts it to a byte for validation and
            // back again.
            emailAccount.AccountType = accountType;
            // String fields that are not parameters, such as Name, the server names and the
            // logins, stay null. LastChecked and LastUID keep their type defaults, since this
            // overload never sets them.
            return emailAccount;
        }
        #endregion



        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // The key setter is the only one here that compares before acting. Assigning the
                // same Guid is a no-op, whereas every other setter in this class reports a change
                // on each assignment.
                if (_ID != value)
                {
                    // The changing hook runs before ReportPropertyChanging, while the old key is
                    // still in the field.
                    OnIDChanging(value);
                    // ReportPropertyChanging and ReportPropertyChanged bracket the write so the
                    // change tracker can record it. Entity Framework rejects a key change through
                    // this path on an entity the context already tracks as unchanged or modified.
                    ReportPropertyChanging("ID");
                    _ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                    OnIDChanged();
                }
            }
        }
        /// <summary>
        /// Backing field for the entity key. The first factory writes it directly, bypassing the
        /// setter.
        /// </summary>
        private global::System.Guid _ID;
        /// <summary>
        /// Partial hooks with no body in this class. A call to a partial method with no
        /// implementing declaration is removed at compile time, so these calls cost nothing unless
        /// another part of the class implements them.
        /// </summary>
        partial void OnIDChanging(global::System.Guid value);
        partial void OnIDChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.DateTime Modified
        {
            get
            {
                return _Modified;
            }
            set
            {
                // Unlike ID, there is no equality check here, so assigning the same timestamp
                // still runs both hooks and both change reports.
                OnModifiedChanging(value);
                ReportPropertyChanging("Modified");
                _Modified = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Modified");
                ReportPropertyChanged("Modified");
                OnModifiedChanged();
            }
        }
        private global::System.DateTime _Modified;
        partial void OnModifiedChanging(global::System.DateTime value);
        partial void OnModifiedChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Guid> ModifiedByID
        {
            get
            {
                return _ModifiedByID;
            }
            set
            {
                // ModifiedByID is a nullable Guid; null is accepted and stored as-is.
                OnModifiedByIDChanging(value);
                ReportPropertyChanging("ModifiedByID");
                _ModifiedByID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ModifiedByID");
                ReportPropertyChanged("ModifiedByID");
                OnModifiedByIDChanged();
            }
        }
        private global::System.Nullable<global::System.Guid> _ModifiedByID;
        partial void OnModifiedByIDChanging(global::System.Nullable<global::System.Guid> value);
        partial void OnModifiedByIDChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Guid EmployeeID
        {
            get
            {
                return _EmployeeID;
            }
            set
            {
                // Saved uses this value to group accounts when clearing other defaults, so
                // changing it moves the account into another employee's set of candidates.
                OnEmployeeIDChanging(value);
                ReportPropertyChanging("EmployeeID");
                _EmployeeID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "EmployeeID");
                ReportPropertyChanged("EmployeeID");
                OnEmployeeIDChanged();
            }
        }
        private global::System.Guid _EmployeeID;
        partial void OnEmployeeIDChanging(global::System.Guid value);
        partial void OnEmployeeIDChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                OnNameChanging(value);
                ReportPropertyChanging("Name");
                // Passing true for isNullable lets SetValidValue accept null for this string.
                // Compare Signature, which passes false and therefore rejects null.
                _Name = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "Name");
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        private string _Name;
        partial void OnNameChanging(string value);
        partial void OnNameChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string IncomingServer
        {
            get
            {
                return _IncomingServer;
            }
            set
            {
                OnIncomingServerChanging(value);
                ReportPropertyChanging("IncomingServer");
                // Nullable like Name. No format or host check happens in this setter; the string
                // is stored as given.
                _IncomingServer = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "IncomingServer");
                ReportPropertyChanged("IncomingServer");
                OnIncomingServerChanged();
            }
        }
        private string _IncomingServer;
        partial void OnIncomingServerChanging(string value);
        partial void OnIncomingServerChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string OutgoingServer
        {
            get
            {
                return _OutgoingServer;
            }
            set
            {
                OnOutgoingServerChanging(value);
                ReportPropertyChanging("OutgoingServer");
                // Same nullable-string path as IncomingServer; no check on the contents.
                _OutgoingServer = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "OutgoingServer");
                ReportPropertyChanged("OutgoingServer");
                OnOutgoingServerChanged();
            }
        }
        private string _OutgoingServer;
        partial void OnOutgoingServerChanging(string value);
        partial void OnOutgoingServerChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string IncomingLogin
        {
            get
            {
                return _IncomingLogin;
            }
            set
            {
                OnIncomingLoginChanging(value);
                ReportPropertyChanging("IncomingLogin");
                // Stored exactly as given. Null is allowed, because the property is nullable in
                // the model.
                _IncomingLogin = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "IncomingLogin");
                ReportPropertyChanged("IncomingLogin");
                OnIncomingLoginChanged();
            }
        }
        private string _IncomingLogin;
        partial void OnIncomingLoginChanging(string value);
        partial void OnIncomingLoginChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string IncomingPassword
        {
            get
            {
                return _IncomingPassword;
            }
            set
            {
                OnIncomingPasswordChanging(value);
                ReportPropertyChanging("IncomingPassword");
                _IncomingPassword = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "IncomingPassword");
                ReportPropertyChanged("IncomingPassword");
                OnIncomingPasswordChanged();
            }
        }
        private string _IncomingPassword;
        partial void OnIncomingPasswordChanging(string value);
        partial void OnIncomingPasswordChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public bool RequireOutgoingLogin
        {
            get
            {
                return _RequireOutgoingLogin;
            }
            set
            {
                OnRequireOutgoingLoginChanging(value);
                ReportPropertyChanging("RequireOutgoingLogin");
                // Plain bool assignment. The interesting part is the hook after it, which raises
                // the renamed event.
                _RequireOutgoingLogin = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "RequireOutgoingLogin");
                ReportPropertyChanged("RequireOutgoingLogin");
                // This hook is the one implemented at the top of the class. It raises
                // RequiresOutgoingLoginChanged whenever _Updating is false and a handler is
                // attached.
                OnRequireOutgoingLoginChanged();
            }
        }
        private bool _RequireOutgoingLogin;
        partial void OnRequireOutgoingLoginChanging(bool value);
        partial void OnRequireOutgoingLoginChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public bool LeaveOnServer
        {
            get
            {
                return _LeaveOnServer;
            }
            set
            {
                OnLeaveOnServerChanging(value);
                ReportPropertyChanging("LeaveOnServer");
                _LeaveOnServer = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "LeaveOnServer");
                ReportPropertyChanged("LeaveOnServer");
                OnLeaveOnServerChanged();
            }
        }
        private bool _LeaveOnServer;
        partial void OnLeaveOnServerChanging(bool value);
        partial void OnLeaveOnServerChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public bool isDefault
        {
            get
            {
                return _isDefault;
            }
            set
            {
                // The setter does not touch other accounts. Keeping a single default per employee
                // is handled in Saved, after the account has been saved.
                OnisDefaultChanging(value);
                ReportPropertyChanging("isDefault");
                _isDefault = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "isDefault");
                ReportPropertyChanged("isDefault");
                // The hook runs on every assignment, including the isDefault = false writes that
                // Saved makes on other accounts.
                OnisDefaultChanged();
            }
        }
        private bool _isDefault;
        partial void OnisDefaultChanging(bool value);
        partial void OnisDefaultChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string OutgoingLogin
        {
            get
            {
                return _OutgoingLogin;
            }
            set
            {
                OnOutgoingLoginChanging(value);
                ReportPropertyChanging("OutgoingLogin");
                // Nullable, like IncomingLogin. Nothing here ties it to RequireOutgoingLogin, so a
                // login can be stored while that flag is false.
                _OutgoingLogin = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "OutgoingLogin");
                ReportPropertyChanged("OutgoingLogin");
                OnOutgoingLoginChanged();
            }
        }
        private string _OutgoingLogin;
        partial void OnOutgoingLoginChanging(string value);
        partial void OnOutgoingLoginChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string OutgoingPassword
        {
            get
            {
                return _OutgoingPassword;
            }
            set
            {
                OnOutgoingPasswordChanging(value);
                ReportPropertyChanging("OutgoingPassword");
                _OutgoingPassword = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "OutgoingPassword");
                ReportPropertyChanged("OutgoingPassword");
                OnOutgoingPasswordChanged();
            }
        }
        private string _OutgoingPassword;
        partial void OnOutgoingPasswordChanging(string value);
        partial void OnOutgoingPasswordChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public bool Active
        {
            get
            {
                return _Active;
            }
            set
            {
                OnActiveChanging(value);
                ReportPropertyChanging("Active");
                // Stored as given. No shown code in this class reads Active to decide behaviour.
                _Active = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Active");
                ReportPropertyChanged("Active");
                OnActiveChanged();
            }
        }
        private bool _Active;
        partial void OnActiveChanging(bool value);
        partial void OnActiveChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string SpamPrefix
        {
            get
            {
                return _SpamPrefix;
            }
            set
            {
                OnSpamPrefixChanging(value);
                ReportPropertyChanging("SpamPrefix");
                // Nullable string, stored unchanged; null is accepted.
                _SpamPrefix = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "SpamPrefix");
                ReportPropertyChanged("SpamPrefix");
                OnSpamPrefixChanged();
            }
        }
        private string _SpamPrefix;
        partial void OnSpamPrefixChanging(string value);
        partial void OnSpamPrefixChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string EmailAddress
        {
            get
            {
                return _EmailAddress;
            }
            set
            {
                OnEmailAddressChanging(value);
                ReportPropertyChanging("EmailAddress");
                // Stored exactly as given, with no address format check in this setter.
                _EmailAddress = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "EmailAddress");
                ReportPropertyChanged("EmailAddress");
                OnEmailAddressChanged();
            }
        }
        private string _EmailAddress;
        partial void OnEmailAddressChanging(string value);
        partial void OnEmailAddressChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public bool IncomingSSL
        {
            get
            {
                return _IncomingSSL;
            }
            set
            {
                OnIncomingSSLChanging(value);
                ReportPropertyChanging("IncomingSSL");
                // Value-type path of SetValidValue: the bool is stored without a null check.
                _IncomingSSL = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "IncomingSSL");
                ReportPropertyChanged("IncomingSSL");
                // The implemented hook, which raises IncomingSSLChanged after the value has been
                // stored and reported.
                OnIncomingSSLChanged();
            }
        }
        private bool _IncomingSSL;
        partial void OnIncomingSSLChanging(bool value);
        partial void OnIncomingSSLChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public string Signature
        {
            get
            {
                return _Signature;
            }
            set
            {
                OnSignatureChanging(value);
                ReportPropertyChanging("Signature");
                // isNullable is false here, so SetValidValue throws when value is null. Callers
                // must pass at least an empty string, as the first factory does.
                _Signature = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "Signature");
                ReportPropertyChanged("Signature");
                OnSignatureChanged();
            }
        }
        private string _Signature;
        partial void OnSignatureChanging(string value);
        partial void OnSignatureChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public bool OutgoingSSL
        {
            get
            {
                return _OutgoingSSL;
            }
            set
            {
                OnOutgoingSSLChanging(value);
                ReportPropertyChanging("OutgoingSSL");
                _OutgoingSSL = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "OutgoingSSL");
                ReportPropertyChanged("OutgoingSSL");
                // The implemented hook, which raises OutgoingSSLChanged under the same _Updating
                // and subscriber guards.
                OnOutgoingSSLChanged();
            }
        }
        private bool _OutgoingSSL;
        partial void OnOutgoingSSLChanging(bool value);
        partial void OnOutgoingSSLChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public bool RemoveDeleted
        {
            get
            {
                return _RemoveDeleted;
            }
            set
            {
                OnRemoveDeletedChanging(value);
                ReportPropertyChanging("RemoveDeleted");
                // Bool stored as given; no other property is adjusted when it changes.
                _RemoveDeleted = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "RemoveDeleted");
                ReportPropertyChanged("RemoveDeleted");
                OnRemoveDeletedChanged();
            }
        }
        private bool _RemoveDeleted;
        partial void OnRemoveDeletedChanging(bool value);
        partial void OnRemoveDeletedChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public bool RemoveAfter
        {
            get
            {
                return _RemoveAfter;
            }
            set
            {
                OnRemoveAfterChanging(value);
                ReportPropertyChanging("RemoveAfter");
                // Stored independently of RemoveAfterDays. Setting one does not change or check
                // the other.
                _RemoveAfter = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "RemoveAfter");
                ReportPropertyChanged("RemoveAfter");
                OnRemoveAfterChanged();
            }
        }
        private bool _RemoveAfter;
        partial void OnRemoveAfterChanging(bool value);
        partial void OnRemoveAfterChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public int OutgoingPort
        {
            get
            {
                return _OutgoingPort;
            }
            set
            {
                OnOutgoingPortChanging(value);
                ReportPropertyChanging("OutgoingPort");
                // No range check. The int SetValidValue path stores any value, so a port outside 1
                // to 65535, zero or a negative number is accepted here.
                _OutgoingPort = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "OutgoingPort");
                ReportPropertyChanged("OutgoingPort");
                OnOutgoingPortChanged();
            }
        }
        private int _OutgoingPort;
        partial void OnOutgoingPortChanging(int value);
        partial void OnOutgoingPortChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public int Timeout
        {
            get
            {
                return _Timeout;
            }
            set
            {
                OnTimeoutChanging(value);
                ReportPropertyChanging("Timeout");
                // Any int is stored, including zero or a negative value; there is no range check
                // in this setter.
                _Timeout = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Timeout");
                ReportPropertyChanged("Timeout");
                OnTimeoutChanged();
            }
        }
        private int _Timeout;
        partial void OnTimeoutChanging(int value);
        partial void OnTimeoutChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public int IncomingPort
        {
            get
            {
                return _IncomingPort;
            }
            set
            {
                OnIncomingPortChanging(value);
                ReportPropertyChanging("IncomingPort");
                // Same unchecked int path as OutgoingPort; the setter enforces no valid port
                // range.
                _IncomingPort = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "IncomingPort");
                ReportPropertyChanged("IncomingPort");
                OnIncomingPortChanged();
            }
        }
        private int _IncomingPort;
        partial void OnIncomingPortChanging(int value);
        partial void OnIncomingPortChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public int RemoveAfterDays
        {
            get
            {
                return _RemoveAfterDays;
            }
            set
            {
                OnRemoveAfterDaysChanging(value);
                ReportPropertyChanging("RemoveAfterDays");
                // Zero and negative day counts are stored unchanged; nothing here relates this
                // value to RemoveAfter.
                _RemoveAfterDays = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "RemoveAfterDays");
                ReportPropertyChanged("RemoveAfterDays");
                OnRemoveAfterDaysChanged();
            }
        }
        private int _RemoveAfterDays;
        partial void OnRemoveAfterDaysChanging(int value);
        partial void OnRemoveAfterDaysChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::Evolution.API.EmailAccountTypes AccountType
        {
            get
            {
                return _AccountType;
            }
            set
            {
                OnAccountTypeChanging(value);
                ReportPropertyChanging("AccountType");
                // The enum is cast to byte before SetValidValue and the result is cast back, so
                // validation runs on the byte form of the value.
                _AccountType = ((global::Evolution.API.EmailAccountTypes)(global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue((byte)value, "AccountType")));
                ReportPropertyChanged("AccountType");
                OnAccountTypeChanged();
            }
        }
        private global::Evolution.API.EmailAccountTypes _AccountType;
        partial void OnAccountTypeChanging(global::Evolution.API.EmailAccountTypes value);
        partial void OnAccountTypeChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        private global::System.DateTime LastChecked
        {
            // Private, so only code inside this class can read or set it, as the first factory
            // does. The DataMember attribute still includes it in data-contract serialization,
            // which handles private members.
            get
            {
                return _LastChecked;
            }
            set
            {
                OnLastCheckedChanging(value);
                ReportPropertyChanging("LastChecked");
                // Non-nullable DateTime with no lower bound check; the first factory starts it at
                // 1 January 1901.
                _LastChecked = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "LastChecked");
                ReportPropertyChanged("LastChecked");
                OnLastCheckedChanged();
            }
        }
        private global::System.DateTime _LastChecked;
        partial void OnLastCheckedChanging(global::System.DateTime value);
        partial void OnLastCheckedChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        private int LastUID
        {
            get
            {
                // Private like LastChecked and set by neither factory, so a new account holds 0
                // until code inside this class assigns it.
                return _LastUID;
            }
            set
            {
                OnLastUIDChanging(value);
                ReportPropertyChanging("LastUID");
                _LastUID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "LastUID");
                ReportPropertyChanged("LastUID");
                OnLastUIDChanged();
            }
        }
        private int _LastUID;
        partial void OnLastUIDChanging(int value);
        partial void OnLastUIDChanged();
        #endregion


    
        #region Navigation Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Callator", "FK_UserEmailSettings_Users", "Employee")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.Xml.Serialization.SoapIgnore]
        public global::Evolution.API.Employee Employee
        {
            get
            {
                // Looks up the Employee end of FK_UserEmailSettings_Users through the relationship
                // manager and returns its Value. That value is null until the related employee is
                // loaded or attached.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::Evolution.API.Employee>("Callator.FK_UserEmailSettings_Users", "Employee").Value;
            }
            // Setting Value changes the relationship itself. The EmployeeID scalar is a separate
            // property, and this setter does not write it.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::Evolution.API.Employee>("Callator.FK_UserEmailSettings_Users", "Employee").Value = value;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Evolution.API.Employee> EmployeeReference
        {
            get
            {
                // Returns the EntityReference itself, which callers can use to load the employee
                // explicitly or inspect its state.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::Evolution.API.Employee>("Callator.FK_UserEmailSettings_Users", "Employee");
            }
            set
            {
                // Null assignments are ignored, so the reference cannot be cleared through this
                // setter. A non-null value is passed to InitializeRelatedReference.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<global::Evolution.API.Employee>("Callator.FK_UserEmailSettings_Users", "Employee", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Callator", "EmailAccountEmail", "Email")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.Xml.Serialization.SoapIgnore()]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::Evolution.API.Email> Emails
        {
            get
            {
                // Returns the live related collection for the EmailAccountEmail association.
                // Adding Email entities to it or removing them changes the relationship.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<global::Evolution.API.Email>("Callator.EmailAccountEmail", "Email");
            }
            set
            {
                // As with EmployeeReference, null is ignored and a non-null collection goes to
                // InitializeRelatedCollection.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<global::Evolution.API.Email>("Callator.EmailAccountEmail", "Email", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Callator", "FK_UserEmailSettingImages_UserEmailSettings", "UserEmailSettingImage")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.Xml.Serialization.SoapIgnore()]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::Evolution.API.EmailAccountSignatureImages> SignatureImages
        {
            get
            {
                // The same association that EmailAccountSignatureImages.EmailAccount uses from the
                // other side. This account plays the EmailAccount role and the images play
                // UserEmailSettingImage.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<global::Evolution.API.EmailAccountSignatureImages>("Callator.FK_UserEmailSettingImages_UserEmailSettings", "UserEmailSettingImage");
            }
            set
            {
                // Null is ignored here as well, so this setter never drops the collection.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<global::Evolution.API.EmailAccountSignatureImages>("Callator.FK_UserEmailSettingImages_UserEmailSettings", "UserEmailSettingImage", value);
                }
            }
        }
        #endregion

    
        #region CallatorObject Methods
        /// <summary>
        /// CallatorObject Refresh method
        /// </summary>
        public override void Refresh()
        {
            //Nothing to document
            #region User Code
            #endregion
        }

        /// <summary>
        /// CallatorObject Saved method
        /// </summary>
        public override UpdateResults Saved()
        {
            //Nothing to document
            #region User Code
            if (isDefault)
            {        
                // Runs only when this account is the default. It selects the same employee's other
                // accounts that are still flagged default, and excludes this one by ID so it keeps
                // its own flag. Example: employee E has default account A, and B is saved with
                // isDefault true; the query finds A.
                var defaultemails = DataContext.EmailAccounts.Where(ea => ea.EmployeeID == EmployeeID && ea.isDefault == true && ea.ID != ID);
                // Each account found has isDefault set to false through its setter, so the change
                // runs the hooks and is reported to the context like any other edit. In the
                // example, A.isDefault becomes false while B stays default.
                defaultemails.ForEach(a => a.isDefault = false);
            }
            // Returns Successfull whether or not any other account was changed, and also when this
            // account is not the default.
            return UpdateResults.Successfull;
            #endregion
        }

        /// <summary>
        /// CallatorObject Saving method
        /// </summary>
        public override ValidationResults Saving()
        {
            //Nothing to document
            #region User Code
            return ValidationResults.Valid;
            #endregion
        }
        #endregion

    }
    #endregion

    #region EmailAccountSignatureImages
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Callator", Name="EmailAccountSignatureImages")]
    public partial class EmailAccountSignatureImages : CallatorObject, ICallatorObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new EmailAccountSignatureImages object.
        /// </summary>
        /// <param name="id">Initial value of ID.</param>
        /// <param name="modified">Initial value of Modified.</param>
        public static EmailAccountSignatureImages CreateEmailAccountSignatureImages(global::System.Guid id, global::System.DateTime modified)
        {
            // Builds an image record holding only its key and timestamp. It is not added to any
            // context, and ContentID, FileName, Image and EmailAccountID stay null.
            EmailAccountSignatureImages emailAccountSignatureImages = new EmailAccountSignatureImages();
            // Goes through the ID setter, which reports a change only when id differs from the key
            // already held.
            emailAccountSignatureImages.ID = id;
            // The Modified setter has no equality check, so this assignment always runs the hooks
            // and change reports.
            emailAccountSignatureImages.Modified = modified;
            return emailAccountSignatureImages;
        }
        #endregion

        #region Primitive Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Same compare-first key setter as EmailAccount.ID: assigning an equal Guid does
                // nothing.
                if (_ID != value)
                {
                    OnIDChanging(value);
                    ReportPropertyChanging("ID");
                    // Stored only after ReportPropertyChanging has run, so a context that tracks
                    // this entity sees the change before the field is written.
                    _ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                    OnIDChanged();
                }
            }
        }
        private global::System.Guid _ID;
        partial void OnIDChanging(global::System.Guid value);
        partial void OnIDChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.DateTime Modified
        {
            get
            {
                return _Modified;
            }
            set
            {
                OnModifiedChanging(value);
                ReportPropertyChanging("Modified");
                // Assigned on every call, whether or not the value changed.
                _Modified = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Modified");
                ReportPropertyChanged("Modified");
                OnModifiedChanged();
            }
        }
        private global::System.DateTime _Modified;
        partial void OnModifiedChanging(global::System.DateTime value);
        partial void OnModifiedChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Guid> ModifiedByID
        {
            get
            {
                return _ModifiedByID;
            }
            set
            {
                OnModifiedByIDChanging(value);
                ReportPropertyChanging("ModifiedByID");
                // Nullable Guid; null is stored as-is.
                _ModifiedByID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ModifiedByID");
                ReportPropertyChanged("ModifiedByID");
                OnModifiedByIDChanged();
            }
        }
        private global::System.Nullable<global::System.Guid> _ModifiedByID;
        partial void OnModifiedByIDChanging(global::System.Nullable<global::System.Guid> value);
        partial void OnModifiedByIDChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string ContentID
        {
            get
            {
                return _ContentID;
            }
            set
            {
                OnContentIDChanging(value);
                ReportPropertyChanging("ContentID");
                // Nullable string, stored unchanged; null is accepted.
                _ContentID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ContentID");
                ReportPropertyChanged("ContentID");
                OnContentIDChanged();
            }
        }
        private string _ContentID;
        partial void OnContentIDChanging(string value);
        partial void OnContentIDChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string FileName
        {
            get
            {
                return _FileName;
            }
            set
            {
                OnFileNameChanging(value);
                ReportPropertyChanging("FileName");
                // Nullable and unchecked; the setter applies no path or extension check.
                _FileName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "FileName");
                ReportPropertyChanged("FileName");
                OnFileNameChanged();
            }
        }
        private string _FileName;
        partial void OnFileNameChanging(string value);
        partial void OnFileNameChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public byte[] Image
        {
            get
            {
                // The getter reads through StructuralObject.GetValidValue, the counterpart of the
                // SetValidValue call in the setter, rather than returning the field directly.
                return global::System.Data.Objects.DataClasses.StructuralObject.GetValidValue(_Image);
            }
            set
            {
                OnImageChanging(value);
                ReportPropertyChanging("Image");
                // isNullable is true, so assigning null is accepted and leaves the record with no
                // image data.
                _Image = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "Image");
                ReportPropertyChanged("Image");
                OnImageChanged();
            }
        }
        private byte[] _Image;
        partial void OnImageChanging(byte[] value);
        partial void OnImageChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Guid> EmailAccountID
        {
            get
            {
                return _EmailAccountID;
            }
            set
            {
                OnEmailAccountIDChanging(value);
                ReportPropertyChanging("EmailAccountID");
                // Holds the account key as a nullable scalar. The EmailAccount navigation below is
                // a separate path, and this setter does not update it.
                _EmailAccountID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "EmailAccountID");
                ReportPropertyChanged("EmailAccountID");
                OnEmailAccountIDChanged();
            }
        }
        private global::System.Nullable<global::System.Guid> _EmailAccountID;
        partial void OnEmailAccountIDChanging(global::System.Nullable<global::System.Guid> value);
        partial void OnEmailAccountIDChanged();
        #endregion


    
        #region Navigation Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Callator", "FK_UserEmailSettingImages_UserEmailSettings", "EmailAccount")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.Xml.Serialization.SoapIgnore]
        public global::Evolution.API.EmailAccount EmailAccount
        {
            get
            {
                // Reads the EmailAccount end of the association that EmailAccount.SignatureImages
                // reads from the other side. The result is null until the related account is
                // loaded or attached.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::Evolution.API.EmailAccount>("Callator.FK_UserEmailSettingImages_UserEmailSettings", "EmailAccount").Value;
            }
            // Assigning Value changes the relationship through the relationship manager; it does
            // not write EmailAccountID.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::Evolution.API.EmailAccount>("Callator.FK_UserEmailSettingImages_UserEmailSettings", "EmailAccount").Value = value;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Evolution.API.EmailAccount> EmailAccountReference
        {
            get
            {
                // Returns the EntityReference itself, for explicit loading or for inspecting the
                // related key.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::Evolution.API.EmailAccount>("Callator.FK_UserEmailSettingImages_UserEmailSettings", "EmailAccount");
            }
            set
            {
                // Null is ignored, so the reference cannot be cleared this way. Other values are
                // handed to InitializeRelatedReference.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<global::Evolution.API.EmailAccount>("Callator.FK_UserEmailSettingImages_UserEmailSettings", "EmailAccount", value);
                }
            }
        }
        #endregion


    
        #region CallatorObject Methods
        /// <summary>
        /// CallatorObject Refresh method
        /// </summary>
        public override void Refresh()
        {
            //Nothing to document
            #region User Code
            #endregion
        }

        /// <summary>
        /// CallatorObject Saved method
        /// </summary>
        public override UpdateResults Saved()
        {
            //Nothing to document
            #region User Code
            return UpdateResults.Successfull;
            #endregion
        }

        /// <summary>
        /// CallatorObject Saving method
        /// </summary>
        public override ValidationResults Saving()
        {
            //Nothing to document
            #region User Code
            return ValidationResults.Valid;
            #endregion
        }
        #endregion

    }
    #endregion

}
#pragma warning restore 1591
