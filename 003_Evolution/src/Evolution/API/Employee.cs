/*
 * Defines the Entity Framework employee entity. Its scalar properties send every write through
 * optional partial hooks, change reporting and the framework's value check, and its navigation
 * properties read and attach related entities through the relationship manager. Bindable helpers
 * split the single Name and Address strings into parts and rebuild them on write, and the IContact
 * members give fixed answers for employees. Two factories build instances: one from explicit
 * arguments through the public setters, and one that writes defaults straight into backing fields
 * and then adds the entity to a container. Static helpers read and write the current user's
 * reminder rows, either as SQL text on a connection or through a container, and walk SuperiorID
 * links to collect every employee ID below a given one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using System.Data.Objects.DataClasses;
using System.Data.SqlClient;
using System.Data;
using System.Xml.Serialization;
using System.IO.IsolatedStorage;

using Caltanex.Text;

using Evolution.API.Contacts;
using Evolution.API.Design;

namespace Evolution.API
{
    /// <summary>
    /// There are no comments for EmployeeType in the schema.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Callator", Name="Employee")]
    [Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class Employee : CallatorObject, ICallatorObject, IContact
    {
        /// <summary>
        /// Layout that every name-part setter fills when it rebuilds Name. Placeholders 0 to 4 take
        /// last name, first name, middle initial, salutation and suffix, in that order. The result
        /// passes through TrimEnd(" ,"), so with only last name "Smith" and first name "Ann" the
        /// text "Smith, Ann, , , " is stored as "Smith, Ann". The string built here is what the
        /// next Parse.Name call receives, so reordering the placeholders changes what every getter
        /// reads back after a write.
        /// </summary>
        private const string NameFormat = "{0}, {1}, {2}, {3}, {4}";

        /// <summary>
        /// Cache behind AllEmailAddresses; null means the array has not been built yet. The getter
        /// fills it on first read from Email, HomeEmail and EmailAccounts, and returns the same
        /// array on every later read while the field stays non-null.
        /// </summary>
        private string[] _EmailAddresses = null;

        /// <summary>
        /// Static map from an employee ID to a list of subordinate IDs, shared by every Employee
        /// instance and every caller in the process. Subordinates returns the stored list object
        /// directly when the map holds the key, without touching the database, so a caller that
        /// edits that list changes what later callers receive. ClearSubordinateCache empties the
        /// whole map.
        /// </summary>
        private static Dictionary<Guid, List<Guid>> m_Subordinates = new Dictionary<Guid, List<Guid>>();
    
        /// <summary>
        /// Hook the Address setter calls last, after the new value is stored and
        /// ReportPropertyChanged has run. Every AddressXxx binding setter assigns Address, so this
        /// hook fires for each of them as well as for direct writes. If no part of the class
        /// implements it, the call does nothing.
        /// </summary>
        partial void OnAddressChanged();
            /// <summary>
            /// Create a new Employee object.
            /// </summary>
            /// <param name="id">Initial value of ID.</param>
            /// <param name="modified">Initial value of Modified.</param>
            /// <param name="note">Initial value of Note.</param>
            /// <param name="productWebsite">Initial value of ProductWebsite.</param>
            /// <param name="checkEmailInterval">Initial value of checkEmailInterval.</param>
            /// <param name="signature">Initial value of Signature.</param>
            /// <param name="signatureAlways">Initial value of SignatureAlways.</param>
            /// <param name="isManager">Initial value of isManager.</param>
            /// <param name="activationDate">Initial value of ActivationDate.</param>
            /// <param name="confirmDeletions">Initial value of ConfirmDeletions.</param>
            /// <param name="millageReembursement">Initial value of MillageReembursement.</param>
            /// <param name="checkEmailOnStart">Initial value of checkEmailOnStart.</param>
            /// <param name="defaultAppointmentView">Initial value of DefaultAppointmentView.</param>
            /// <param name="collabrativeDays">Initial value of CollabrativeDays.</param>
            /// <param name="planningDays">Initial value of PlanningDays.</param>
            /// <param name="confirmAdditions">Initial value of ConfirmAdditions.</param>
            /// <param name="confirmUpdates">Initial value of ConfirmUpdates.</param>
            /// <param name="defaultSendPlainText">Initial value of DefaultSendPlainText.</param>
            /// <param name="notifyNewIncident">Initial value of NotifyNewIncident.</param>
            /// <param name="notifyNewOrder">Initial value of NotifyNewOrder.</param>
            /// <param name="showToday">Initial value of ShowToday.</param>
            /// <param name="showFullDayUnavailable">Initial value of ShowFullDayUnavailable.</param>
            /// <param name="showSelfOnly">Initial value of ShowSelfOnly.</param>
            /// <param name="useOutlookSync">Initial value of UseOutlookSync.</param>
            /// <param name="outlookAppointmentsImport">Initial value of OutlookAppointmentsImport.</param>
            /// <param name="outlookAppointmentsPush">Initial value of OutlookAppointmentsPush.</param>
            /// <param name="outlookContactImport">Initial value of OutlookContactImport.</param>
            /// <param name="outlookContactPushType">Initial value of OutlookContactPushType.</param>
            /// <param name="outlookContactSaveNew">Initial value of OutlookContactSaveNew.</param>
            /// <param name="outlookEmployeePush">Initial value of OutlookEmployeePush.</param>
            /// <param name="outlookTaskImport">Initial value of OutlookTaskImport.</param>
            /// <param name="outlookTaskPush">Initial value of OutlookTaskPush.</param>
            /// <param name="checkSpellingOnSend">Initial value of CheckSpellingOnSend.</param>
            /// <param name="collabrativeCalendar">Initial value of CollabrativeCalendar.</param>
            /// <param name="dayCalendar">Initial value of DayCalendar.</param>
            /// <param name="monthCalendar">Initial value of MonthCalendar.</param>
            /// <param name="popupEmailErrors">Initial value of PopupEmailErrors.</param>
            /// <param name="popupSyncErrors">Initial value of PopupSyncErrors.</param>
            /// <param name="popupUpdateErrors">Initial value of PopupUpdateErrors.</param>
            /// <param name="defaultNotifyAppointments">Initial value of DefaultNotifyAppointments.</param>
            /// <param name="syncEmail">Initial value of SyncEmail.</param>
            /// <param name="keepContactEmailRecordDefault">Initial value of KeepContactEmailRecordDefault.</param>
            /// <param name="notifyInvoiceReminders">Initial value of NotifyInvoiceReminders.</param>
            /// <param name="notifyPOL">Initial value of NotifyPOL.</param>
            /// <param name="aREntryType">Initial value of AREntryType.</param>
            /// <param name="exchangeDomain">Initial value of ExchangeDomain.</param>
            /// <param name="exchangeLogin">Initial value of ExchangeLogin.</param>
            /// <param name="exchangePassword">Initial value of ExchangePassword.</param>
            /// <param name="exchangeServiceUrl">Initial value of ExchangeServiceUrl.</param>
            /// <param name="exchangeSyncInterval">Initial value of ExchangeSyncInterval.</param>
            /// <param name="useExchangeSync">Initial value of UseExchangeSync.</param>
            /// <param name="defaultContactIndividual">Initial value of DefaultContactIndividual.</param>
            /// <param name="bloodType">Initial value of BloodType.</param>
            /// <param name="countryIdentID">Initial value of CountryIdentID.</param>
            /// <param name="receivesSocialSecurity">Initial value of ReceivesSocialSecurity.</param>
            /// <param name="status">Initial value of Status.</param>
            /// <param name="weekCalendar">Initial value of WeekCalendar.</param>
            /// <param name="workWeekCalendar">Initial value of WorkWeekCalendar.</param>
            /// <param name="notifyPOs">Initial value of NotifyPOs.</param>
        public static Employee CreateEmployee(global::System.Guid id, global::System.DateTime modified, global::System.String note, global::System.Boolean productWebsite, global::System.Byte checkEmailInterval, global::System.String signature, global::System.Boolean signatureAlways, global::System.Boolean isManager, global::System.DateTime activationDate, global::System.Boolean confirmDeletions, global::System.Decimal millageReembursement, global::System.Boolean checkEmailOnStart, global::Evolution.API.AppointmentViews defaultAppointmentView, global::System.Int32 collabrativeDays, global::System.Int32 planningDays, global::System.Boolean confirmAdditions, global::System.Boolean confirmUpdates, global::System.Boolean defaultSendPlainText, global::System.Boolean notifyNewIncident, global::System.Boolean notifyNewOrder, global::System.Boolean showToday, global::System.Boolean showFullDayUnavailable, global::System.Boolean showSelfOnly, global::System.Boolean useOutlookSync, global::System.Boolean outlookAppointmentsImport, global::System.Boolean outlookAppointmentsPush, global::System.Boolean outlookContactImport, global::System.Byte outlookContactPushType, global::System.Boolean outlookContactSaveNew, global::System.Boolean outlookEmployeePush, global::System.Boolean outlookTaskImport, global::System.Boolean outlookTaskPush, global::System.Boolean checkSpellingOnSend, global::System.String collabrativeCalendar, global::System.String dayCalendar, global::System.String monthCalendar, global::System.Boolean popupEmailErrors, global::System.Boolean popupSyncErrors, global::System.Boolean popupUpdateErrors, global::System.Boolean defaultNotifyAppointments, global::System.Boolean syncEmail, global::System.Boolean keepContactEmailRecordDefault, global::System.Boolean notifyInvoiceReminders, global::System.Boolean notifyPOL, global::System.Byte aREntryType, global::System.String exchangeDomain, global::System.String exchangeLogin, global::System.String exchangePassword, global::System.String exchangeServiceUrl, global::System.Int32 exchangeSyncInterval, global::System.Boolean useExchangeSync, global::System.Boolean defaultContactIndividual, global::System.String bloodType, global::System.String countryIdentID, global::System.Boolean receivesSocialSecurity, global::System.Boolean status, global::System.String weekCalendar, global::System.String workWeekCalendar, global::System.Boolean notifyPOs)
        {
            // Every argument below is written through its public setter, not its backing field, so
            // each assignment runs that property's Changing and Changed hooks and change
            // reporting, and passes through StructuralObject.SetValidValue. A null note,
            // signature, collabrativeCalendar, dayCalendar, monthCalendar, exchangeDomain,
            // exchangeLogin, exchangePassword, exchangeServiceUrl, bloodType, countryIdentID,
            // weekCalendar or workWeekCalendar makes that setter throw a ConstraintException,
            // because each passes false for nullable. Properties missing from the parameter list
            // keep CLR defaults: null strings, null nullables, false booleans.
            Employee employee = new Employee();
            // ID goes through the only guarded setter. A new Employee starts with Guid.Empty, so
            // passing Guid.Empty skips the hooks and change reporting entirely and ID simply stays
            // empty. Any other Guid runs the full sequence.
            employee.ID = id;
            employee.Modified = modified;
            employee.Note = note;
            employee.ProductWebsite = productWebsite;
            // checkEmailInterval is a Byte, so only 0 to 255 can be passed. The container factory
            // seeds 10 instead.
            employee.checkEmailInterval = checkEmailInterval;
            employee.Signature = signature;
            employee.SignatureAlways = signatureAlways;
            employee.isManager = isManager;
            employee.ActivationDate = activationDate;
            employee.ConfirmDeletions = confirmDeletions;
            employee.MillageReembursement = millageReembursement;
            employee.checkEmailOnStart = checkEmailOnStart;
            // The DefaultAppointmentView setter round-trips the enum through a Byte, so the stored
            // number is the enum's value narrowed to a byte.
            employee.DefaultAppointmentView = defaultAppointmentView;
            // collabrativeDays and planningDays are Int32 with no range check; the container
            // factory seeds 7 for both.
            employee.CollabrativeDays = collabrativeDays;
            employee.PlanningDays = planningDays;
            employee.ConfirmAdditions = confirmAdditions;
            employee.ConfirmUpdates = confirmUpdates;
            employee.DefaultSendPlainText = defaultSendPlainText;
            employee.NotifyNewIncident = notifyNewIncident;
            employee.NotifyNewOrder = notifyNewOrder;
            employee.ShowToday = showToday;
            employee.ShowFullDayUnavailable = showFullDayUnavailable;
            employee.ShowSelfOnly = showSelfOnly;
            employee.UseOutlookSync = useOutlookSync;
            employee.OutlookAppointmentsImport = outlookAppointmentsImport;
            employee.OutlookAppointmentsPush = outlookAppointmentsPush;
            employee.OutlookContactImport = outlookContactImport;
            // outlookContactPushType is a Byte, unlike the Boolean Outlook flags around it; the
            // container factory seeds 0.
            employee.OutlookContactPushType = outlookContactPushType;
            employee.OutlookContactSaveNew = outlookContactSaveNew;
            employee.OutlookEmployeePush = outlookEmployeePush;
            employee.OutlookTaskImport = outlookTaskImport;
            employee.OutlookTaskPush = outlookTaskPush;
            employee.CheckSpellingOnSend = checkSpellingOnSend;
            employee.CollabrativeCalendar = collabrativeCalendar;
            employee.DayCalendar = dayCalendar;
            employee.MonthCalendar = monthCalendar;
            employee.PopupEmailErrors = popupEmailErrors;
            employee.PopupSyncErrors = popupSyncErrors;
            employee.PopupUpdateErrors = popupUpdateErrors;
            employee.DefaultNotifyAppointments = defaultNotifyAppointments;
            employee.SyncEmail = syncEmail;
            employee.KeepContactEmailRecordDefault = keepContactEmailRecordDefault;
            employee.NotifyInvoiceReminders = notifyInvoiceReminders;
            employee.NotifyPOL = notifyPOL;
            // aREntryType is also a Byte; the container factory seeds 0.
            employee.AREntryType = aREntryType;
            employee.ExchangeDomain = exchangeDomain;
            employee.ExchangeLogin = exchangeLogin;
            employee.ExchangePassword = exchangePassword;
            employee.ExchangeServiceUrl = exchangeServiceUrl;
            // exchangeSyncInterval is an unchecked Int32; the container factory seeds 60.
            employee.ExchangeSyncInterval = exchangeSyncInterval;
            employee.UseExchangeSync = useExchangeSync;
            employee.DefaultContactIndividual = defaultContactIndividual;
            employee.BloodType = bloodType;
            employee.CountryIdentID = countryIdentID;
            employee.ReceivesSocialSecurity = receivesSocialSecurity;
            employee.Status = status;
            employee.WeekCalendar = weekCalendar;
            employee.WorkWeekCalendar = workWeekCalendar;
            employee.NotifyPOs = notifyPOs;
            // The entity returned here is not attached to any context. Unlike the container
            // overload, this method calls no AddTo method, so the caller must add or attach it
            // before changes can be saved.
            return employee;
        }

        #region Primitive Properties

            /// <summary>
            /// There are no comments for Id in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
            public global::System.Guid ID
            {
                // Entity key: the only scalar marked EntityKeyProperty=true, so the framework
                // identifies this entity by it.
                get
                {
                    return _ID;
                }
                set
                {
                    // Only the key setter compares before writing. Assigning the current value
                    // skips the hooks and change reporting entirely; for example, re-setting ID to
                    // the Guid it already holds leaves the entity exactly as it was. None of the
                    // other scalar setters below has this guard, so they report a change even when
                    // the new value equals the old one.
                    if (_ID != value)
                    {
                        // The five steps run in a fixed order. The Changing hook sees the old _ID
                        // and the incoming value. ReportPropertyChanging then lets the framework
                        // capture the original value, the field is replaced, ReportPropertyChanged
                        // records the change, and the Changed hook runs with the new value in
                        // place. Every scalar setter in this class follows the same order, and
                        // moving the assignment above ReportPropertyChanging would give the
                        // tracker the new value as the original.
                        OnIDChanging(value);
                        ReportPropertyChanging("ID");
                        // For a Guid, SetValidValue returns the value as given. Value types are
                        // never rejected by this call; only non-nullable strings can be.
                        _ID = StructuralObject.SetValidValue(value, "ID");
                        ReportPropertyChanged("ID");
                        OnIDChanged();
                    }
                }
            }
            /// <summary>
            /// Backing field for the key. CreateEmployee(CallatorContainer) writes it directly with
            /// Database.NewGuid(), which bypasses both the guard and the notifications.
            /// </summary>
            private global::System.Guid _ID;
            /// <summary>
            /// Optional partial hooks for ID. Another part of the class may implement them; without
            /// an implementation, the calls in the setter do nothing. The same holds for every
            /// Changing/Changed pair below.
            /// </summary>
            partial void OnIDChanging(global::System.Guid value);
            partial void OnIDChanged();
    
            /// <summary>
            /// There are no comments for Modified in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            public global::System.DateTime Modified
            {
                get
                {
                    return _Modified;
                }
                // Unguarded setter: assigning the same timestamp still runs both hooks and reports
                // Modified as changed. CreateEmployee(CallatorContainer) never sets this field, so
                // an entity from that factory holds default(DateTime) until a caller assigns a
                // value.
                set
                {
                    OnModifiedChanging(value);
                    ReportPropertyChanging("Modified");
                    _Modified = StructuralObject.SetValidValue(value, "Modified");
                    ReportPropertyChanged("Modified");
                    OnModifiedChanged();
                }
            }
            /// <summary>
            /// Backing field for Modified; the explicit-argument factory fills it through the
            /// setter above.
            /// </summary>
            private global::System.DateTime _Modified;
            partial void OnModifiedChanging(global::System.DateTime value);
            partial void OnModifiedChanged();
    
            /// <summary>
            /// There are no comments for ModifiedById in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
            public global::System.Nullable<global::System.Guid> ModifiedByID
            {
                get
                {
                    return _ModifiedByID;
                }
                // ModifiedByID is a nullable Guid. Null means no modifying employee is recorded,
                // and SetValidValue passes null through unchanged.
                set
                {
                    OnModifiedByIDChanging(value);
                    ReportPropertyChanging("ModifiedByID");
                    _ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
                    ReportPropertyChanged("ModifiedByID");
                    OnModifiedByIDChanged();
                }
            }
            private Nullable<global::System.Guid> _ModifiedByID;
            partial void OnModifiedByIDChanging(global::System.Nullable<global::System.Guid> value);
            partial void OnModifiedByIDChanged();
    
            /// <summary>
            /// There are no comments for SuperiorID in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
            public global::System.Nullable<global::System.Guid> SuperiorID
            {
                get
                {
                    return _SuperiorID;
                }
                // SuperiorID is the column SubordinateHelper filters on (es.SuperiorID ==
                // CurrentEmployeeID), so it decides who appears in Subordinates results. Null
                // makes this employee a top-level entry that no superior's query returns. The
                // Superior navigation reference is a separate member, and this setter does not
                // touch it.
                set
                {
                    OnSuperiorIDChanging(value);
                    ReportPropertyChanging("SuperiorID");
                    _SuperiorID = StructuralObject.SetValidValue(value, "SuperiorID");
                    ReportPropertyChanged("SuperiorID");
                    OnSuperiorIDChanged();
                }
            }
            /// <summary>
            /// Backing field for SuperiorID; neither factory sets it, so new employees start with
            /// no superior.
            /// </summary>
            private Nullable<global::System.Guid> _SuperiorID;
            partial void OnSuperiorIDChanging(global::System.Nullable<global::System.Guid> value);
            partial void OnSuperiorIDChanged();
    
            /// <summary>
            /// There are no comments for UserName in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
            public global::System.String UserName
            {
                get
                {
                    return _UserName;
                }
                // UserName passes true to SetValidValue, so null is accepted. Null and empty
                // strings are both stored exactly as given.
                set
                {
                    OnUserNameChanging(value);
                    ReportPropertyChanging("UserName");
                    _UserName = StructuralObject.SetValidValue(value, true, "UserName");
                    ReportPropertyChanged("UserName");
                    OnUserNameChanged();
                }
            }
            private global::System.String _UserName;
            partial void OnUserNameChanging(global::System.String value);
            partial void OnUserNameChanged();
    
            /// <summary>
            /// There are no comments for Password in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
            public global::System.String Password
            {
                get
                {
                    return _Password;
                }
                // Password also passes true, so null is accepted and the string is stored exactly
                // as given. Neither factory sets it, so it starts null.
                set
                {
                    OnPasswordChanging(value);
                    ReportPropertyChanging("Password");
                    _Password = StructuralObject.SetValidValue(value, true, "Password");
                    ReportPropertyChanged("Password");
                    OnPasswordChanged();
                }
            }
            private global::System.String _Password;
            partial void OnPasswordChanging(global::System.String value);
            partial void OnPasswordChanged();
    
            /// <summary>
            /// There are no comments for Name in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
            public global::System.String Name
            {
                get
                {
                    return _Name;
                }
                // Name holds every name part in one string. FirstName, LastName, MiddleInitial,
                // Salutation and Suffix read it through Parse.Name, and each of their setters
                // writes the rebuilt string back through this setter, so one part change runs
                // Name's hooks and notifications exactly once. Null is accepted; the container
                // factory seeds string.Empty.
                set
                {
                    OnNameChanging(value);
                    ReportPropertyChanging("Name");
                    _Name = StructuralObject.SetValidValue(value, true, "Name");
                    ReportPropertyChanged("Name");
                    OnNameChanged();
                }
            }
            /// <summary>
            /// Backing field for Name. The container factory writes string.Empty here directly, so
            /// no Name notification fires at creation.
            /// </summary>
            private global::System.String _Name;
            partial void OnNameChanging(global::System.String value);
            partial void OnNameChanged();
    
            /// <summary>
            /// There are no comments for Sex in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
            public global::System.String Sex
            {
                get
                {
                    return _Sex;
                }
                // Sex is a nullable string with no value check beyond nullability. The container
                // factory writes "N" straight into the field.
                set
                {
                    OnSexChanging(value);
                    ReportPropertyChanging("Sex");
                    _Sex = StructuralObject.SetValidValue(value, true, "Sex");
                    ReportPropertyChanged("Sex");
                    OnSexChanged();
                }
            }
            private global::System.String _Sex;
            partial void OnSexChanging(global::System.String value);
            partial void OnSexChanged();
    
            /// <summary>
            /// There are no comments for Address in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
            public global::System.String Address
            {
                get
                {
                    return _Address;
                }
                // Address holds every address part in one string. The six AddressXxx binding
                // properties read parts out of it and write the whole string back through this
                // setter.
                set
                {
                    OnAddressChanging(value);
                    ReportPropertyChanging("Address");
                    _Address = StructuralObject.SetValidValue(value, true, "Address");
                    ReportPropertyChanged("Address");
                    // The Changed hook for Address is the one declared near the top of the class.
                    // It runs after ReportPropertyChanged, so an implementation sees the stored
                    // value with the change already recorded.
                    OnAddressChanged();
                }
            }
            /// <summary>
            /// Backing field; the container factory seeds string.Empty directly, which skips
            /// OnAddressChanged.
            /// </summary>
            private global::System.String _Address;
            partial void OnAddressChanging(global::System.String value);
    
            /// <summary>
            /// There are no comments for Note in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            public global::System.String Note
            {
                get
                {
                    return _Note;
                }
                // Note is non-nullable: SetValidValue is passed false, so assigning null throws a
                // ConstraintException and _Note keeps its old value. The Changing hook and
                // ReportPropertyChanging have already run by the time the exception is thrown.
                set
                {
                    OnNoteChanging(value);
                    ReportPropertyChanging("Note");
                    _Note = StructuralObject.SetValidValue(value, false, "Note");
                    ReportPropertyChanged("Note");
                    OnNoteChanged();
                }
            }
            /// <summary>
            /// The container factory seeds _Note with string.Empty, so a new entity satisfies the
            /// non-null rule without going through the setter.
            /// </summary>
            private global::System.String _Note;
            partial void OnNoteChanging(global::System.String value);
            partial void OnNoteChanged();
    
            /// <summary>
            /// There are no comments for ProductWebsite in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            public global::System.Boolean ProductWebsite
            {
                get
                {
                    return _ProductWebsite;
                }
                // ProductWebsite is a non-nullable Boolean. Value types pass SetValidValue
                // unchanged, so IsNullable=false has nothing to reject here. The container factory
                // seeds false.
                set
                {
                    OnProductWebsiteChanging(value);
                    ReportPropertyChanging("ProductWebsite");
                    _ProductWebsite = StructuralObject.SetValidValue(value, "ProductWebsite");
                    ReportPropertyChanged("ProductWebsite");
                    OnProductWebsiteChanged();
                }
            }
            private global::System.Boolean _ProductWebsite;
            partial void OnProductWebsiteChanging(global::System.Boolean value);
            partial void OnProductWebsiteChanged();
    
            /// <summary>
            /// There are no comments for checkEmailInterval in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            public global::System.Byte checkEmailInterval
            {
                get
                {
                    return _checkEmailInterval;
                }
                // checkEmailInterval is a Byte, so 0 to 255 is the whole range; SetValidValue
                // checks nothing more. The container factory seeds 10.
                set
                {
                    OncheckEmailIntervalChanging(value);
                    ReportPropertyChanging("checkEmailInterval");
                    _checkEmailInterval = StructuralObject.SetValidValue(value, "checkEmailInterval");
                    ReportPropertyChanged("checkEmailInterval");
                    OncheckEmailIntervalChanged();
                }
            }
            private global::System.Byte _checkEmailInterval;
            partial void OncheckEmailIntervalChanging(global::System.Byte value);
            partial void OncheckEmailIntervalChanged();
    
            /// <summary>
            /// There are no comments for Email in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
            public global::System.String Email
            {
                get
                {
                    return _Email;
                }
                // Email becomes the first entry of AllEmailAddresses when Validation.Empty does
                // not report it empty. This setter does not touch _EmailAddresses, so an address
                // array that has already been built keeps whatever Email held at build time.
                set
                {
                    OnEmailChanging(value);
                    ReportPropertyChanging("Email");
                    _Email = StructuralObject.SetValidValue(value, true, "Email");
                    ReportPropertyChanged("Email");
                    OnEmailChanged();
                }
            }
            private global::System.String _Email;
            partial void OnEmailChanging(global::System.String value);
            partial void OnEmailChanged();
    
            /// <summary>
            /// There are no comments for TerritoryID in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
            public global::System.String TerritoryID
            {
                get
                {
                    return _TerritoryID;
                }
                // TerritoryID is a nullable string. It is a separate member from
                // DefaultTerritoryID, which is a nullable Guid.
                set
                {
                    OnTerritoryIDChanging(value);
                    ReportPropertyChanging("TerritoryID");
                    _TerritoryID = StructuralObject.SetValidValue(value, true, "TerritoryID");
                    ReportPropertyChanged("TerritoryID");
                    OnTerritoryIDChanged();
                }
            }
            private global::System.String _TerritoryID;
            partial void OnTerritoryIDChanging(global::System.String value);
            partial void OnTerritoryIDChanged();
    
            /// <summary>
            /// There are no comments for Signature in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            public global::System.String Signature
            {
                get
                {
                    return _Signature;
                }
                // Signature is non-nullable: a null value throws in SetValidValue. In the
                // container factory this is the one default assigned through the property rather
                // than its field, so that factory does run Signature's hooks and change reporting.
                set
                {
                    OnSignatureChanging(value);
                    ReportPropertyChanging("Signature");
                    _Signature = StructuralObject.SetValidValue(value, false, "Signature");
                    ReportPropertyChanged("Signature");
                    OnSignatureChanged();
                }
            }
            private global::System.String _Signature;
            partial void OnSignatureChanging(global::System.String value);
            partial void OnSignatureChanged();
    
            /// <summary>
            /// There are no comments for SignatureAlways in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            public global::System.Boolean SignatureAlways
            {
                get
                {
                    return _SignatureAlways;
                }
                // SignatureAlways is a plain Boolean; the container factory seeds false.
                set
                {
                    OnSignatureAlwaysChanging(value);
                    ReportPropertyChanging("SignatureAlways");
                    _SignatureAlways = StructuralObject.SetValidValue(value, "SignatureAlways");
                    ReportPropertyChanged("SignatureAlways");
                    OnSignatureAlwaysChanged();
                }
            }
            private global::System.Boolean _SignatureAlways;
            partial void OnSignatureAlwaysChanging(global::System.Boolean value);
            partial void OnSignatureAlwaysChanged();
    
            /// <summary>
            /// There are no comments for IsManager in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            public global::System.Boolean isManager
            {
                get
                {
                    return _isManager;
                }
                // The property name begins with a lowercase letter. The strings passed to
                // ReportPropertyChanging and ReportPropertyChanged must match the mapped property
                // name exactly, so "isManager" has to keep this casing. The container factory
                // seeds false.
                set
                {
                    OnisManagerChanging(value);
                    ReportPropertyChanging("isManager");
                    _isManager = StructuralObject.SetValidValue(value, "isManager");
                    ReportPropertyChanged("isManager");
                    OnisManagerChanged();
                }
            }
            private global::System.Boolean _isManager;
            partial void OnisManagerChanging(global::System.Boolean value);
            partial void OnisManagerChanged();
    
            /// <summary>
            /// There are no comments for ActivationDate in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            public global::System.DateTime ActivationDate
            {
                get
                {
                    return _ActivationDate;
                }
                // ActivationDate is a non-nullable DateTime. The container factory seeds
                // DateTime.UtcNow, a UTC time; this setter stores whatever DateTimeKind the caller
                // passes.
                set
                {
                    OnActivationDateChanging(value);
                    ReportPropertyChanging("ActivationDate");
                    _ActivationDate = StructuralObject.SetValidValue(value, "ActivationDate");
                    ReportPropertyChanged("ActivationDate");
                    OnActivationDateChanged();
                }
            }
            private global::System.DateTime _ActivationDate;
            partial void OnActivationDateChanging(global::System.DateTime value);
            partial void OnActivationDateChanged();
    
            /// <summary>
            /// There are no comments for DeactivationDate in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
            public global::System.Nullable<global::System.DateTime> DeactivationDate
            {
                get
                {
                    return _DeactivationDate;
                }
                // DeactivationDate is nullable: null means no deactivation date. Null passes
                // SetValidValue unchanged. Neither factory sets it.
                set
                {
                    OnDeactivationDateChanging(value);
                    ReportPropertyChanging("DeactivationDate");
                    _DeactivationDate = StructuralObject.SetValidValue(value, "DeactivationDate");
                    ReportPropertyChanged("DeactivationDate");
                    OnDeactivationDateChanged();
                }
            }
            private Nullable<global::System.DateTime> _DeactivationDate;
            partial void OnDeactivationDateChanging(global::System.Nullable<global::System.DateTime> value);
            partial void OnDeactivationDateChanged();
    
            /// <summary>
            /// There are no comments for HomePhone_1 in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
            public global::System.String HomePhone1
            {
                get
                {
                    return _HomePhone1;
                }
                // HomePhone1 is a nullable string; the container factory seeds string.Empty.
                set
                {
                    OnHomePhone1Changing(value);
                    ReportPropertyChanging("HomePhone1");
                    _HomePhone1 = StructuralObject.SetValidValue(value, true, "HomePhone1");
                    ReportPropertyChanged("HomePhone1");
                    OnHomePhone1Changed();
                }
            }
            private global::System.String _HomePhone1;
            partial void OnHomePhone1Changing(global::System.String value);
            partial void OnHomePhone1Changed();
    
            /// <summary>
            /// There are no comments for Phone_1 in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
            public global::System.String Phone1
            {
                get
                {
                    return _Phone1;
                }
                // Phone1 is stored separately from its extension in Phone1Ext; nothing in this
                // class joins the two.
                set
                {
                    OnPhone1Changing(value);
                    ReportPropertyChanging("Phone1");
                    _Phone1 = StructuralObject.SetValidValue(value, true, "Phone1");
                    ReportPropertyChanged("Phone1");
                    OnPhone1Changed();
                }
            }
            private global::System.String _Phone1;
            partial void OnPhone1Changing(global::System.String value);
            partial void OnPhone1Changed();
    
            /// <summary>
            /// There are no comments for Phone_1Ext in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
            public global::System.String Phone1Ext
            {
                get
                {
                    return _Phone1Ext;
                }
                // Phone1Ext is a nullable string kept apart from Phone1; the container factory
                // seeds string.Empty for both.
                set
                {
                    OnPhone1ExtChanging(value);
                    ReportPropertyChanging("Phone1Ext");
                    _Phone1Ext = StructuralObject.SetValidValue(value, true, "Phone1Ext");
                    ReportPropertyChanged("Phone1Ext");
                    OnPhone1ExtChanged();
                }
            }
            private global::System.String _Phone1Ext;
            partial void OnPhone1ExtChanging(global::System.String value);
            partial void OnPhone1ExtChanged();
    
            /// <summary>
            /// There are no comments for Fax_1 in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
            public global::System.String Fax1
            {
                get
                {
                    return _Fax1;
                }
                // Fax1 is a nullable string; the container factory seeds string.Empty.
                set
                {
                    OnFax1Changing(value);
                    ReportPropertyChanging("Fax1");
                    _Fax1 = StructuralObject.SetValidValue(value, true, "Fax1");
                    ReportPropertyChanged("Fax1");
                    OnFax1Changed();
                }
            }
            private global::System.String _Fax1;
            partial void OnFax1Changing(global::System.String value);
            partial void OnFax1Changed();
    
            /// <summary>
            /// There are no comments for Pager in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
            public global::System.String Pager
            {
                get
                {
                    return _Pager;
                }
                // Pager is stored separately from PagerExt; both are nullable strings seeded empty
                // by the container factory.
                set
                {
                    OnPagerChanging(value);
                    ReportPropertyChanging("Pager");
                    _Pager = StructuralObject.SetValidValue(value, true, "Pager");
                    ReportPropertyChanged("Pager");
                    OnPagerChanged();
                }
            }
            private global::System.String _Pager;
            partial void OnPagerChanging(global::System.String value);
            partial void OnPagerChanged();
    
            /// <summary>
            /// There are no comments for PagerExt in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
            public global::System.String PagerExt
            {
                get
                {
                    return _PagerExt;
                }
                // PagerExt is a nullable string with no link to Pager beyond the name.
                set
                {
                    OnPagerExtChanging(value);
                    ReportPropertyChanging("PagerExt");
                    _PagerExt = StructuralObject.SetValidValue(value, true, "PagerExt");
                    ReportPropertyChanged("PagerExt");
                    OnPagerExtChanged();
                }
            }
            private global::System.String _PagerExt;
            partial void OnPagerExtChanging(global::System.String value);
            partial void OnPagerExtChanged();
    
            /// <summary>
            /// There are no comments for Cell in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
            public global::System.String Cell
            {
                get
                {
                    return _Cell;
                }
                // Cell is a nullable string; the container factory seeds string.Empty.
                set
                {
                    OnCellChanging(value);
                    ReportPropertyChanging("Cell");
                    _Cell = StructuralObject.SetValidValue(value, true, "Cell");
                    ReportPropertyChanged("Cell");
                    OnCellChanged();
                }
            }
            private global::System.String _Cell;
            partial void OnCellChanging(global::System.String value);
            partial void OnCellChanged();
    
            /// <summary>
            /// There are no comments for ConfirmDeletions in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            public global::System.Boolean ConfirmDeletions
            {
                get
                {
                    return _ConfirmDeletions;
                }
                // ConfirmDeletions is one of three Booleans the container factory seeds true,
                // together with checkEmailOnStart and DefaultNotifyAppointments. Every other
                // Boolean that factory sets is false.
                set
                {
                    OnConfirmDeletionsChanging(value);
                    ReportPropertyChanging("ConfirmDeletions");
                    _ConfirmDeletions = StructuralObject.SetValidValue(value, "ConfirmDeletions");
                    ReportPropertyChanged("ConfirmDeletions");
                    OnConfirmDeletionsChanged();
                }
            }
            private global::System.Boolean _ConfirmDeletions;
            partial void OnConfirmDeletionsChanging(global::System.Boolean value);
            partial void OnConfirmDeletionsChanged();
    
            /// <summary>
            /// There are no comments for MillageReembursement in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            public global::System.Decimal MillageReembursement
            {
                get
                {
                    return _MillageReembursement;
                }
                // MillageReembursement is a non-nullable Decimal. SetValidValue passes any decimal
                // through, including negative values. The container factory seeds 0m.
                set
                {
                    OnMillageReembursementChanging(value);
                    ReportPropertyChanging("MillageReembursement");
                    _MillageReembursement = StructuralObject.SetValidValue(value, "MillageReembursement");
                    ReportPropertyChanged("MillageReembursement");
                    OnMillageReembursementChanged();
                }
            }
            private global::System.Decimal _MillageReembursement;
            partial void OnMillageReembursementChanging(global::System.Decimal value);
            partial void OnMillageReembursementChanged();
    
            /// <summary>
            /// There are no comments for checkEmailOnStart in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            public global::System.Boolean checkEmailOnStart
            {
                get
                {
                    return _checkEmailOnStart;
                }
                // checkEmailOnStart is seeded true by the container factory, alongside
                // checkEmailInterval's default of 10.
                set
                {
                    OncheckEmailOnStartChanging(value);
                    ReportPropertyChanging("checkEmailOnStart");
                    _checkEmailOnStart = StructuralObject.SetValidValue(value, "checkEmailOnStart");
                    ReportPropertyChanged("checkEmailOnStart");
                    OncheckEmailOnStartChanged();
                }
            }
            private global::System.Boolean _checkEmailOnStart;
            partial void OncheckEmailOnStartChanging(global::System.Boolean value);
            partial void OncheckEmailOnStartChanged();
    
            /// <summary>
            /// There are no comments for DefaultAppointmentView in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            public global::Evolution.API.AppointmentViews DefaultAppointmentView
            {
                get
                {
                    return _DefaultAppointmentView;
                }
                // DefaultAppointmentView is an enum stored through a byte. bDefaultAppointmentView
                // exposes the same value as a nullable byte for binding. The container factory
                // seeds AppointmentViews.Daysheet.
                set
                {
                    OnDefaultAppointmentViewChanging(value);
                    ReportPropertyChanging("DefaultAppointmentView");
                    // The enum is cast to Byte for SetValidValue and then cast back, matching byte
                    // storage. Both casts are unchecked by default, so an enum number that does
                    // not fit a byte would be narrowed: 256 would become 0.
                    _DefaultAppointmentView = (global::Evolution.API.AppointmentViews)StructuralObject.SetValidValue((global::System.Byte)value, "DefaultAppointmentView");
                    ReportPropertyChanged("DefaultAppointmentView");
                    OnDefaultAppointmentViewChanged();
                }
            }
            private global::Evolution.API.AppointmentViews _DefaultAppointmentView;
            partial void OnDefaultAppointmentViewChanging(global::Evolution.API.AppointmentViews value);
            partial void OnDefaultAppointmentViewChanged();
    
            /// <summary>
            /// There are no comments for FamilyStatus in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
            public global::System.Nullable<global::Evolution.API.FamilyStatuses> FamilyStatus
            {
                get
                {
                    return _FamilyStatus;
                }
                // FamilyStatus is a nullable enum, where null means no status is recorded.
                // bFamilyStatus maps it to a nullable byte for binding. Neither factory sets it.
                set
                {
                    OnFamilyStatusChanging(value);
                    ReportPropertyChanging("FamilyStatus");
                    // This is the same byte round trip as DefaultAppointmentView but through
                    // Nullable<Byte>, so null survives it: null becomes (byte?)null, passes
                    // SetValidValue, and converts back to a null FamilyStatuses?.
                    _FamilyStatus = (global::System.Nullable<global::Evolution.API.FamilyStatuses>)StructuralObject.SetValidValue((global::System.Nullable<global::System.Byte>)value, "FamilyStatus");
                    ReportPropertyChanged("FamilyStatus");
                    OnFamilyStatusChanged();
                }
            }
            private Nullable<global::Evolution.API.FamilyStatuses> _FamilyStatus;
            partial void OnFamilyStatusChanging(global::System.Nullable<global::Evolution.API.FamilyStatuses> value);
            partial void OnFamilyStatusChanged();
    
            /// <summary>
            /// There are no comments for JobTitle in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
            public global::System.String JobTitle
            {
                get
                {
                    return _JobTitle;
                }
                // JobTitle is a nullable string; the container factory seeds string.Empty.
                set
                {
                    OnJobTitleChanging(value);
                    ReportPropertyChanging("JobTitle");
                    _JobTitle = StructuralObject.SetValidValue(value, true, "JobTitle");
                    ReportPropertyChanged("JobTitle");
                    OnJobTitleChanged();
                }
            }
            private global::System.String _JobTitle;
            partial void OnJobTitleChanging(global::System.String value);
            partial void OnJobTitleChanged();
    
            /// <summary>
            /// There are no comments for Department in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
            public global::System.String Department
            {
                get
                {
                    return _Department;
                }
                // Department is a nullable string; the container factory seeds string.Empty.
                set
                {
                    OnDepartmentChanging(value);
                    ReportPropertyChanging("Department");
                    _Department = StructuralObject.SetValidValue(value, true, "Department");
                    ReportPropertyChanged("Department");
                    OnDepartmentChanged();
                }
            }
            private global::System.String _Department;
            partial void OnDepartmentChanging(global::System.String value);
            partial void OnDepartmentChanged();
    
            /// <summary>
            /// There are no comments for BirthDay in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
            public global::System.Nullable<global::System.DateTime> BirthDay
            {
                get
                {
                    return _BirthDay;
                }
                // BirthDay is a nullable DateTime; null means unknown. Neither factory sets it.
                set
                {
                    OnBirthDayChanging(value);
                    ReportPropertyChanging("BirthDay");
                    _BirthDay = StructuralObject.SetValidValue(value, "BirthDay");
                    ReportPropertyChanged("BirthDay");
                    OnBirthDayChanged();
                }
            }
            private Nullable<global::System.DateTime> _BirthDay;
            partial void OnBirthDayChanging(global::System.Nullable<global::System.DateTime> value);
            partial void OnBirthDayChanged();
    
            /// <summary>
            /// There are no comments for SIN in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
            public global::System.String SIN
            {
                get
                {
                    return _SIN;
                }
                // SIN is a nullable string with no format check here; the container factory seeds
                // string.Empty.
                set
                {
                    OnSINChanging(value);
                    ReportPropertyChanging("SIN");
                    _SIN = StructuralObject.SetValidValue(value, true, "SIN");
                    ReportPropertyChanged("SIN");
                    OnSINChanged();
                }
            }
            private global::System.String _SIN;
            partial void OnSINChanging(global::System.String value);
            partial void OnSINChanged();
    
            /// <summary>
            /// There are no comments for Assistant in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
            public global::System.String Assistant
            {
                get
                {
                    return _Assistant;
                }
                // Assistant is free text, not a link to another Employee; the container factory
                // seeds string.Empty.
                set
                {
                    OnAssistantChanging(value);
                    ReportPropertyChanging("Assistant");
                    _Assistant = StructuralObject.SetValidValue(value, true, "Assistant");
                    ReportPropertyChanged("Assistant");
                    OnAssistantChanged();
                }
            }
            private global::System.String _Assistant;
            partial void OnAssistantChanging(global::System.String value);
            partial void OnAssistantChanged();
    
            /// <summary>
            /// There are no comments for Anniversary in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
            public global::System.Nullable<global::System.DateTime> Anniversary
            {
                get
                {
                    return _Anniversary;
                }
                // Anniversary is a nullable DateTime; neither factory sets it.
                set
                {
                    OnAnniversaryChanging(value);
                    ReportPropertyChanging("Anniversary");
                    _Anniversary = StructuralObject.SetValidValue(value, "Anniversary");
                    ReportPropertyChanged("Anniversary");
                    OnAnniversaryChanged();
                }
            }
            private Nullable<global::System.DateTime> _Anniversary;
            partial void OnAnniversaryChanging(global::System.Nullable<global::System.DateTime> value);
            partial void OnAnniversaryChanged();
    
            /// <summary>
            /// There are no comments for HomeEmail in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
            public global::System.String HomeEmail
            {
                get
                {
                    return _HomeEmail;
                }
                // HomeEmail becomes the second entry of AllEmailAddresses, after Email, and is
                // skipped when Validation.Empty reports it empty. Like Email, this setter leaves
                // an already-built address array as it is.
                set
                {
                    OnHomeEmailChanging(value);
                    ReportPropertyChanging("HomeEmail");
                    _HomeEmail = StructuralObject.SetValidValue(value, true, "HomeEmail");
                    ReportPropertyChanged("HomeEmail");
                    OnHomeEmailChanged();
                }
            }
            private global::System.String _HomeEmail;
            partial void OnHomeEmailChanging(global::System.String value);
            partial void OnHomeEmailChanged();
    
            /// <summary>
            /// There are no comments for Manager in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
            public global::System.String Manager
            {
                get
                {
                    return _Manager;
                }
                // Manager is a free-text string. It is separate from the isManager flag and from
                // the Superior and SuperiorID links.
                set
                {
                    OnManagerChanging(value);
                    ReportPropertyChanging("Manager");
                    _Manager = StructuralObject.SetValidValue(value, true, "Manager");
                    ReportPropertyChanged("Manager");
                    OnManagerChanged();
                }
            }
            private global::System.String _Manager;
            partial void OnManagerChanging(global::System.String value);
            partial void OnManagerChanged();
    
            /// <summary>
            /// There are no comments for Spouse in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
            public global::System.String Spouse
            {
                get
                {
                    return _Spouse;
                }
                // Spouse is a nullable string; the container factory seeds string.Empty.
                set
                {
                    OnSpouseChanging(value);
                    ReportPropertyChanging("Spouse");
                    _Spouse = StructuralObject.SetValidValue(value, true, "Spouse");
                    ReportPropertyChanged("Spouse");
                    OnSpouseChanged();
                }
            }
            private global::System.String _Spouse;
            partial void OnSpouseChanging(global::System.String value);
            partial void OnSpouseChanged();
    
            /// <summary>
            /// There are no comments for CollabrativeDays in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            public global::System.Int32 CollabrativeDays
            {
                get
                {
                    return _CollabrativeDays;
                }
                // CollabrativeDays is an Int32 with no range check in the setter; the container
                // factory seeds 7.
                set
                {
                    OnCollabrativeDaysChanging(value);
                    ReportPropertyChanging("CollabrativeDays");
                    _CollabrativeDays = StructuralObject.SetValidValue(value, "CollabrativeDays");
                    ReportPropertyChanged("CollabrativeDays");
                    OnCollabrativeDaysChanged();
                }
            }
            private global::System.Int32 _CollabrativeDays;
            partial void OnCollabrativeDaysChanging(global::System.Int32 value);
            partial void OnCollabrativeDaysChanged();
    
            /// <summary>
            /// There are no comments for PlanningDays in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            public global::System.Int32 PlanningDays
            {
                get
                {
                    return _PlanningDays;
                }
                // PlanningDays is an Int32 with no range check; the container factory seeds 7, the
                // same as CollabrativeDays.
                set
                {
                    OnPlanningDaysChanging(value);
                    ReportPropertyChanging("PlanningDays");
                    _PlanningDays = StructuralObject.SetValidValue(value, "PlanningDays");
                    ReportPropertyChanged("PlanningDays");
                    OnPlanningDaysChanged();
                }
            }
            private global::System.Int32 _PlanningDays;
            partial void OnPlanningDaysChanging(global::System.Int32 value);
            partial void OnPlanningDaysChanged();
    
            /// <summary>
            /// There are no comments for ConfirmAdditions in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            public global::System.Boolean ConfirmAdditions
            {
                get
                {
                    return _ConfirmAdditions;
                }
                // ConfirmAdditions is seeded false by the container factory, while
                // ConfirmDeletions is seeded true.
                set
                {
                    OnConfirmAdditionsChanging(value);
                    ReportPropertyChanging("ConfirmAdditions");
                    _ConfirmAdditions = StructuralObject.SetValidValue(value, "ConfirmAdditions");
                    ReportPropertyChanged("ConfirmAdditions");
                    OnConfirmAdditionsChanged();
                }
            }
            private global::System.Boolean _ConfirmAdditions;
            partial void OnConfirmAdditionsChanging(global::System.Boolean value);
            partial void OnConfirmAdditionsChanged();
    
            /// <summary>
            /// There are no comments for ConfirmUpdates in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            public global::System.Boolean ConfirmUpdates
            {
                get
                {
                    return _ConfirmUpdates;
                }
                // ConfirmUpdates is seeded false by the container factory.
                set
                {
                    OnConfirmUpdatesChanging(value);
                    ReportPropertyChanging("ConfirmUpdates");
                    _ConfirmUpdates = StructuralObject.SetValidValue(value, "ConfirmUpdates");
                    ReportPropertyChanged("ConfirmUpdates");
                    OnConfirmUpdatesChanged();
                }
            }
            private global::System.Boolean _ConfirmUpdates;
            partial void OnConfirmUpdatesChanging(global::System.Boolean value);
            partial void OnConfirmUpdatesChanged();
    
            /// <summary>
            /// There are no comments for EmployeeType_DefaultTerritoryID in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
            public global::System.Nullable<global::System.Guid> DefaultTerritoryID
            {
                get
                {
                    return _DefaultTerritoryID;
                }
                // DefaultTerritoryID is a nullable Guid and is distinct from the string
                // TerritoryID. Neither factory sets it.
                set
                {
                    OnDefaultTerritoryIDChanging(value);
                    ReportPropertyChanging("DefaultTerritoryID");
                    _DefaultTerritoryID = StructuralObject.SetValidValue(value, "DefaultTerritoryID");
                    ReportPropertyChanged("DefaultTerritoryID");
                    OnDefaultTerritoryIDChanged();
                }
            }
            private Nullable<global::System.Guid> _DefaultTerritoryID;
            partial void OnDefaultTerritoryIDChanging(global::System.Nullable<global::System.Guid> value);
            partial void OnDefaultTerritoryIDChanged();
    
            /// <summary>
            /// There are no comments for DefaultSendPlainText in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            public global::System.Boolean DefaultSendPlainText
            {
                get
                {
                    return _DefaultSendPlainText;
                }
                // DefaultSendPlainText is seeded false by the container factory.
                set
                {
                    OnDefaultSendPlainTextChanging(value);
                    ReportPropertyChanging("DefaultSendPlainText");
                    _DefaultSendPlainText = StructuralObject.SetValidValue(value, "DefaultSendPlainText");
                    ReportPropertyChanged("DefaultSendPlainText");
                    OnDefaultSendPlainTextChanged();
                }
            }
            private global::System.Boolean _DefaultSendPlainText;
            partial void OnDefaultSendPlainTextChanging(global::System.Boolean value);
            partial void OnDefaultSendPlainTextChanged();
    
            /// <summary>
            /// There are no comments for DefaultAppointmentCategoryID in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
            public global::System.Nullable<global::System.Guid> DefaultAppointmentCategoryID
            {
                get
                {
                    return _DefaultAppointmentCategoryID;
                }
                // DefaultAppointmentCategoryID is a nullable Guid with no navigation member in
                // this class.
                set
                {
                    OnDefaultAppointmentCategoryIDChanging(value);
                    ReportPropertyChanging("DefaultAppointmentCategoryID");
                    _DefaultAppointmentCategoryID = StructuralObject.SetValidValue(value, "DefaultAppointmentCategoryID");
                    ReportPropertyChanged("DefaultAppointmentCategoryID");
                    OnDefaultAppointmentCategoryIDChanged();
                }
            }
            private Nullable<global::System.Guid> _DefaultAppointmentCategoryID;
            partial void OnDefaultAppointmentCategoryIDChanging(global::System.Nullable<global::System.Guid> value);
            partial void OnDefaultAppointmentCategoryIDChanged();
    
            /// <summary>
            /// There are no comments for DefaultTaskCategoryID in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
            public global::System.Nullable<global::System.Guid> DefaultTaskCategoryID
            {
                get
                {
                    return _DefaultTaskCategoryID;
                }
                // DefaultTaskCategoryID is a nullable Guid. It is separate from
                // DefaultEmailTaskCategoryID below.
                set
                {
                    OnDefaultTaskCategoryIDChanging(value);
                    ReportPropertyChanging("DefaultTaskCategoryID");
                    _DefaultTaskCategoryID = StructuralObject.SetValidValue(value, "DefaultTaskCategoryID");
                    ReportPropertyChanged("DefaultTaskCategoryID");
                    OnDefaultTaskCategoryIDChanged();
                }
            }
            private Nullable<global::System.Guid> _DefaultTaskCategoryID;
            partial void OnDefaultTaskCategoryIDChanging(global::System.Nullable<global::System.Guid> value);
            partial void OnDefaultTaskCategoryIDChanged();
    
            /// <summary>
            /// There are no comments for NotifyNewIncident in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            public global::System.Boolean NotifyNewIncident
            {
                get
                {
                    return _NotifyNewIncident;
                }
                // NotifyNewIncident is seeded false by the container factory.
                set
                {
                    OnNotifyNewIncidentChanging(value);
                    ReportPropertyChanging("NotifyNewIncident");
                    _NotifyNewIncident = StructuralObject.SetValidValue(value, "NotifyNewIncident");
                    ReportPropertyChanged("NotifyNewIncident");
                    OnNotifyNewIncidentChanged();
                }
            }
            private global::System.Boolean _NotifyNewIncident;
            partial void OnNotifyNewIncidentChanging(global::System.Boolean value);
            partial void OnNotifyNewIncidentChanged();
    
            /// <summary>
            /// There are no comments for NotifyNewOrder in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            public global::System.Boolean NotifyNewOrder
            {
                get
                {
                    return _NotifyNewOrder;
                }
                // NotifyNewOrder is seeded false by the container factory.
                set
                {
                    OnNotifyNewOrderChanging(value);
                    ReportPropertyChanging("NotifyNewOrder");
                    _NotifyNewOrder = StructuralObject.SetValidValue(value, "NotifyNewOrder");
                    ReportPropertyChanged("NotifyNewOrder");
                    OnNotifyNewOrderChanged();
                }
            }
            private global::System.Boolean _NotifyNewOrder;
            partial void OnNotifyNewOrderChanging(global::System.Boolean value);
            partial void OnNotifyNewOrderChanged();
    
            /// <summary>
            /// There are no comments for BillingProductID in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
            public global::System.Nullable<global::System.Guid> BillingProductID
            {
                get
                {
                    return _BillingProductID;
                }
                // BillingProductID is a nullable Guid with no navigation member in this class;
                // neither factory sets it.
                set
                {
                    OnBillingProductIDChanging(value);
                    ReportPropertyChanging("BillingProductID");
                    _BillingProductID = StructuralObject.SetValidValue(value, "BillingProductID");
                    ReportPropertyChanged("BillingProductID");
                    OnBillingProductIDChanged();
                }
            }
            private Nullable<global::System.Guid> _BillingProductID;
            partial void OnBillingProductIDChanging(global::System.Nullable<global::System.Guid> value);
            partial void OnBillingProductIDChanged();
    
            /// <summary>
            /// There are no comments for ShowToday in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            public global::System.Boolean ShowToday
            {
                get
                {
                    return _ShowToday;
                }
                // ShowToday is seeded false by the container factory.
                set
                {
                    OnShowTodayChanging(value);
                    ReportPropertyChanging("ShowToday");
                    _ShowToday = StructuralObject.SetValidValue(value, "ShowToday");
                    ReportPropertyChanged("ShowToday");
                    OnShowTodayChanged();
                }
            }
            private global::System.Boolean _ShowToday;
            partial void OnShowTodayChanging(global::System.Boolean value);
            partial void OnShowTodayChanged();
    
            /// <summary>
            /// There are no comments for ProfileID in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
            public global::System.Nullable<global::System.Guid> ProfileID
            {
                get
                {
                    return _ProfileID;
                }
                // ProfileID is a nullable Guid. It is a different member from SecurityProfileID,
                // which has its own navigation reference.
                set
                {
                    OnProfileIDChanging(value);
                    ReportPropertyChanging("ProfileID");
                    _ProfileID = StructuralObject.SetValidValue(value, "ProfileID");
                    ReportPropertyChanged("ProfileID");
                    OnProfileIDChanged();
                }
            }
            private Nullable<global::System.Guid> _ProfileID;
            partial void OnProfileIDChanging(global::System.Nullable<global::System.Guid> value);
            partial void OnProfileIDChanged();
    
            /// <summary>
            /// There are no comments for ShowFullDayUnavailable in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            public global::System.Boolean ShowFullDayUnavailable
            {
                get
                {
                    return _ShowFullDayUnavailable;
                }
                // ShowFullDayUnavailable is seeded false by the container factory.
                set
                {
                    OnShowFullDayUnavailableChanging(value);
                    ReportPropertyChanging("ShowFullDayUnavailable");
                    _ShowFullDayUnavailable = StructuralObject.SetValidValue(value, "ShowFullDayUnavailable");
                    ReportPropertyChanged("ShowFullDayUnavailable");
                    OnShowFullDayUnavailableChanged();
                }
            }
            private global::System.Boolean _ShowFullDayUnavailable;
            partial void OnShowFullDayUnavailableChanging(global::System.Boolean value);
            partial void OnShowFullDayUnavailableChanged();
    
            /// <summary>
            /// There are no comments for ShowSelfOnly in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            public global::System.Boolean ShowSelfOnly
            {
                get
                {
                    return _ShowSelfOnly;
                }
                // ShowSelfOnly is seeded false by the container factory.
                set
                {
                    OnShowSelfOnlyChanging(value);
                    ReportPropertyChanging("ShowSelfOnly");
                    _ShowSelfOnly = StructuralObject.SetValidValue(value, "ShowSelfOnly");
                    ReportPropertyChanged("ShowSelfOnly");
                    OnShowSelfOnlyChanged();
                }
            }
            private global::System.Boolean _ShowSelfOnly;
            partial void OnShowSelfOnlyChanging(global::System.Boolean value);
            partial void OnShowSelfOnlyChanged();
    
            /// <summary>
            /// There are no comments for UseOutlookSync in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            public global::System.Boolean UseOutlookSync
            {
                get
                {
                    return _UseOutlookSync;
                }
                // UseOutlookSync is not listed in the container factory, so it starts at the CLR
                // default, false. The explicit-argument factory sets it from useOutlookSync.
                set
                {
                    OnUseOutlookSyncChanging(value);
                    ReportPropertyChanging("UseOutlookSync");
                    _UseOutlookSync = StructuralObject.SetValidValue(value, "UseOutlookSync");
                    ReportPropertyChanged("UseOutlookSync");
                    OnUseOutlookSyncChanged();
                }
            }
            private global::System.Boolean _UseOutlookSync;
            partial void OnUseOutlookSyncChanging(global::System.Boolean value);
            partial void OnUseOutlookSyncChanged();
    
            /// <summary>
            /// There are no comments for OutlookAppointmentsImport in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            public global::System.Boolean OutlookAppointmentsImport
            {
                get
                {
                    return _OutlookAppointmentsImport;
                }
                // OutlookAppointmentsImport is seeded false by the container factory.
                set
                {
                    OnOutlookAppointmentsImportChanging(value);
                    ReportPropertyChanging("OutlookAppointmentsImport");
                    _OutlookAppointmentsImport = StructuralObject.SetValidValue(value, "OutlookAppointmentsImport");
                    ReportPropertyChanged("OutlookAppointmentsImport");
                    OnOutlookAppointmentsImportChanged();
                }
            }
            private global::System.Boolean _OutlookAppointmentsImport;
            partial void OnOutlookAppointmentsImportChanging(global::System.Boolean value);
            partial void OnOutlookAppointmentsImportChanged();
    
            /// <summary>
            /// There are no comments for OutlookAppointmentsPush in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            public global::System.Boolean OutlookAppointmentsPush
            {
                get
                {
                    return _OutlookAppointmentsPush;
                }
                // OutlookAppointmentsPush is seeded false by the container factory. Its timestamp
                // lives separately in OutlookAppointmentsPushDate.
                set
                {
                    OnOutlookAppointmentsPushChanging(value);
                    ReportPropertyChanging("OutlookAppointmentsPush");
                    _OutlookAppointmentsPush = StructuralObject.SetValidValue(value, "OutlookAppointmentsPush");
                    ReportPropertyChanged("OutlookAppointmentsPush");
                    OnOutlookAppointmentsPushChanged();
                }
            }
            private global::System.Boolean _OutlookAppointmentsPush;
            partial void OnOutlookAppointmentsPushChanging(global::System.Boolean value);
            partial void OnOutlookAppointmentsPushChanged();
    
            /// <summary>
            /// There are no comments for OutlookAppointmentsPushDate in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
            public global::System.Nullable<global::System.DateTime> OutlookAppointmentsPushDate
            {
                get
                {
                    return _OutlookAppointmentsPushDate;
                }
                // OutlookAppointmentsPushDate is a nullable DateTime that neither factory sets, so
                // it starts null.
                set
                {
                    OnOutlookAppointmentsPushDateChanging(value);
                    ReportPropertyChanging("OutlookAppointmentsPushDate");
                    _OutlookAppointmentsPushDate = StructuralObject.SetValidValue(value, "OutlookAppointmentsPushDate");
                    ReportPropertyChanged("OutlookAppointmentsPushDate");
                    OnOutlookAppointmentsPushDateChanged();
                }
            }
            private Nullable<global::System.DateTime> _OutlookAppointmentsPushDate;
            partial void OnOutlookAppointmentsPushDateChanging(global::System.Nullable<global::System.DateTime> value);
            partial void OnOutlookAppointmentsPushDateChanged();
    
            /// <summary>
            /// There are no comments for OutlookContactImport in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            public global::System.Boolean OutlookContactImport
            {
                get
                {
                    return _OutlookContactImport;
                }
                // OutlookContactImport is seeded false by the container factory.
                set
                {
                    OnOutlookContactImportChanging(value);
                    ReportPropertyChanging("OutlookContactImport");
                    _OutlookContactImport = StructuralObject.SetValidValue(value, "OutlookContactImport");
                    ReportPropertyChanged("OutlookContactImport");
                    OnOutlookContactImportChanged();
                }
            }
            private global::System.Boolean _OutlookContactImport;
            partial void OnOutlookContactImportChanging(global::System.Boolean value);
            partial void OnOutlookContactImportChanged();
    
            /// <summary>
            /// There are no comments for OutlookContactPushDate in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
            public global::System.Nullable<global::System.DateTime> OutlookContactPushDate
            {
                get
                {
                    return _OutlookContactPushDate;
                }
                // OutlookContactPushDate is a nullable DateTime that starts null in both
                // factories.
                set
                {
                    OnOutlookContactPushDateChanging(value);
                    ReportPropertyChanging("OutlookContactPushDate");
                    _OutlookContactPushDate = StructuralObject.SetValidValue(value, "OutlookContactPushDate");
                    ReportPropertyChanged("OutlookContactPushDate");
                    OnOutlookContactPushDateChanged();
                }
            }
            private Nullable<global::System.DateTime> _OutlookContactPushDate;
            partial void OnOutlookContactPushDateChanging(global::System.Nullable<global::System.DateTime> value);
            partial void OnOutlookContactPushDateChanged();
    
            /// <summary>
            /// There are no comments for OutlookContactPushType in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            public global::System.Byte OutlookContactPushType
            {
                get
                {
                    return _OutlookContactPushType;
                }
                // OutlookContactPushType is a Byte rather than a Boolean, so it can hold 0 to 255.
                // The container factory seeds 0.
                set
                {
                    OnOutlookContactPushTypeChanging(value);
                    ReportPropertyChanging("OutlookContactPushType");
                    _OutlookContactPushType = StructuralObject.SetValidValue(value, "OutlookContactPushType");
                    ReportPropertyChanged("OutlookContactPushType");
                    OnOutlookContactPushTypeChanged();
                }
            }
            private global::System.Byte _OutlookContactPushType;
            partial void OnOutlookContactPushTypeChanging(global::System.Byte value);
            partial void OnOutlookContactPushTypeChanged();
    
            /// <summary>
            /// There are no comments for OutlookContactSaveNew in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            public global::System.Boolean OutlookContactSaveNew
            {
                get
                {
                    return _OutlookContactSaveNew;
                }
                // OutlookContactSaveNew is seeded false by the container factory.
                set
                {
                    OnOutlookContactSaveNewChanging(value);
                    ReportPropertyChanging("OutlookContactSaveNew");
                    _OutlookContactSaveNew = StructuralObject.SetValidValue(value, "OutlookContactSaveNew");
                    ReportPropertyChanged("OutlookContactSaveNew");
                    OnOutlookContactSaveNewChanged();
                }
            }
            private global::System.Boolean _OutlookContactSaveNew;
            partial void OnOutlookContactSaveNewChanging(global::System.Boolean value);
            partial void OnOutlookContactSaveNewChanged();
    
            /// <summary>
            /// There are no comments for OutlookEmployeePush in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            public global::System.Boolean OutlookEmployeePush
            {
                get
                {
                    return _OutlookEmployeePush;
                }
                // OutlookEmployeePush is seeded false by the container factory.
                set
                {
                    OnOutlookEmployeePushChanging(value);
                    ReportPropertyChanging("OutlookEmployeePush");
                    _OutlookEmployeePush = StructuralObject.SetValidValue(value, "OutlookEmployeePush");
                    ReportPropertyChanged("OutlookEmployeePush");
                    OnOutlookEmployeePushChanged();
                }
            }
            private global::System.Boolean _OutlookEmployeePush;
            partial void OnOutlookEmployeePushChanging(global::System.Boolean value);
            partial void OnOutlookEmployeePushChanged();
    
            /// <summary>
            /// There are no comments for OutlookSyncDate in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
            public global::System.Nullable<global::System.DateTime> OutlookSyncDate
            {
                get
                {
                    return _OutlookSyncDate;
                }
                // OutlookSyncDate is a nullable DateTime that neither factory sets.
                set
                {
                    OnOutlookSyncDateChanging(value);
                    ReportPropertyChanging("OutlookSyncDate");
                    _OutlookSyncDate = StructuralObject.SetValidValue(value, "OutlookSyncDate");
                    ReportPropertyChanged("OutlookSyncDate");
                    OnOutlookSyncDateChanged();
                }
            }
            private Nullable<global::System.DateTime> _OutlookSyncDate;
            partial void OnOutlookSyncDateChanging(global::System.Nullable<global::System.DateTime> value);
            partial void OnOutlookSyncDateChanged();
    
            /// <summary>
            /// There are no comments for OutlookTaskImport in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            public global::System.Boolean OutlookTaskImport
            {
                get
                {
                    return _OutlookTaskImport;
                }
                // OutlookTaskImport is seeded false by the container factory.
                set
                {
                    OnOutlookTaskImportChanging(value);
                    ReportPropertyChanging("OutlookTaskImport");
                    _OutlookTaskImport = StructuralObject.SetValidValue(value, "OutlookTaskImport");
                    ReportPropertyChanged("OutlookTaskImport");
                    OnOutlookTaskImportChanged();
                }
            }
            private global::System.Boolean _OutlookTaskImport;
            partial void OnOutlookTaskImportChanging(global::System.Boolean value);
            partial void OnOutlookTaskImportChanged();
    
            /// <summary>
            /// There are no comments for OutlookTaskPush in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            public global::System.Boolean OutlookTaskPush
            {
                get
                {
                    return _OutlookTaskPush;
                }
                // OutlookTaskPush is seeded false by the container factory; its timestamp is kept
                // in OutlookTaskPushDate.
                set
                {
                    OnOutlookTaskPushChanging(value);
                    ReportPropertyChanging("OutlookTaskPush");
                    _OutlookTaskPush = StructuralObject.SetValidValue(value, "OutlookTaskPush");
                    ReportPropertyChanged("OutlookTaskPush");
                    OnOutlookTaskPushChanged();
                }
            }
            private global::System.Boolean _OutlookTaskPush;
            partial void OnOutlookTaskPushChanging(global::System.Boolean value);
            partial void OnOutlookTaskPushChanged();
    
            /// <summary>
            /// There are no comments for OutlookTaskPushDate in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
            public global::System.Nullable<global::System.DateTime> OutlookTaskPushDate
            {
                get
                {
                    return _OutlookTaskPushDate;
                }
                // OutlookTaskPushDate is a nullable DateTime that starts null.
                set
                {
                    OnOutlookTaskPushDateChanging(value);
                    ReportPropertyChanging("OutlookTaskPushDate");
                    _OutlookTaskPushDate = StructuralObject.SetValidValue(value, "OutlookTaskPushDate");
                    ReportPropertyChanged("OutlookTaskPushDate");
                    OnOutlookTaskPushDateChanged();
                }
            }
            private Nullable<global::System.DateTime> _OutlookTaskPushDate;
            partial void OnOutlookTaskPushDateChanging(global::System.Nullable<global::System.DateTime> value);
            partial void OnOutlookTaskPushDateChanged();
    
            /// <summary>
            /// There are no comments for CheckSpellingOnSend in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            public global::System.Boolean CheckSpellingOnSend
            {
                get
                {
                    return _CheckSpellingOnSend;
                }
                // CheckSpellingOnSend is seeded false by the container factory.
                set
                {
                    OnCheckSpellingOnSendChanging(value);
                    ReportPropertyChanging("CheckSpellingOnSend");
                    _CheckSpellingOnSend = StructuralObject.SetValidValue(value, "CheckSpellingOnSend");
                    ReportPropertyChanged("CheckSpellingOnSend");
                    OnCheckSpellingOnSendChanged();
                }
            }
            private global::System.Boolean _CheckSpellingOnSend;
            partial void OnCheckSpellingOnSendChanging(global::System.Boolean value);
            partial void OnCheckSpellingOnSendChanged();
    
            /// <summary>
            /// There are no comments for AppointmentOrder in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
            public global::System.String AppointmentOrder
            {
                get
                {
                    return _AppointmentOrder;
                }
                // AppointmentOrder is a nullable string, so null is accepted; the container
                // factory seeds string.Empty.
                set
                {
                    OnAppointmentOrderChanging(value);
                    ReportPropertyChanging("AppointmentOrder");
                    _AppointmentOrder = StructuralObject.SetValidValue(value, true, "AppointmentOrder");
                    ReportPropertyChanged("AppointmentOrder");
                    OnAppointmentOrderChanged();
                }
            }
            private global::System.String _AppointmentOrder;
            partial void OnAppointmentOrderChanging(global::System.String value);
            partial void OnAppointmentOrderChanged();
    
            /// <summary>
            /// There are no comments for CollabrativeCalendar in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            public global::System.String CollabrativeCalendar
            {
                get
                {
                    return _CollabrativeCalendar;
                }
                // CollabrativeCalendar is the first of five non-nullable calendar strings, with
                // Day, Month, Week and WorkWeek. Each throws on null in SetValidValue, and the
                // container factory seeds each with string.Empty.
                set
                {
                    OnCollabrativeCalendarChanging(value);
                    ReportPropertyChanging("CollabrativeCalendar");
                    _CollabrativeCalendar = StructuralObject.SetValidValue(value, false, "CollabrativeCalendar");
                    ReportPropertyChanged("CollabrativeCalendar");
                    OnCollabrativeCalendarChanged();
                }
            }
            private global::System.String _CollabrativeCalendar;
            partial void OnCollabrativeCalendarChanging(global::System.String value);
            partial void OnCollabrativeCalendarChanged();
    
            /// <summary>
            /// There are no comments for DayCalendar in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            public global::System.String DayCalendar
            {
                get
                {
                    return _DayCalendar;
                }
                // DayCalendar is non-nullable: null throws a ConstraintException, and the old
                // value stays.
                set
                {
                    OnDayCalendarChanging(value);
                    ReportPropertyChanging("DayCalendar");
                    _DayCalendar = StructuralObject.SetValidValue(value, false, "DayCalendar");
                    ReportPropertyChanged("DayCalendar");
                    OnDayCalendarChanged();
                }
            }
            private global::System.String _DayCalendar;
            partial void OnDayCalendarChanging(global::System.String value);
            partial void OnDayCalendarChanged();
    
            /// <summary>
            /// There are no comments for MonthCalendar in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            public global::System.String MonthCalendar
            {
                get
                {
                    return _MonthCalendar;
                }
                // MonthCalendar is non-nullable and seeded with string.Empty by the container
                // factory.
                set
                {
                    OnMonthCalendarChanging(value);
                    ReportPropertyChanging("MonthCalendar");
                    _MonthCalendar = StructuralObject.SetValidValue(value, false, "MonthCalendar");
                    ReportPropertyChanged("MonthCalendar");
                    OnMonthCalendarChanged();
                }
            }
            private global::System.String _MonthCalendar;
            partial void OnMonthCalendarChanging(global::System.String value);
            partial void OnMonthCalendarChanged();
    
            /// <summary>
            /// There are no comments for PopupEmailErrors in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            public global::System.Boolean PopupEmailErrors
            {
                get
                {
                    return _PopupEmailErrors;
                }
                // PopupEmailErrors is seeded false by the container factory.
                set
                {
                    OnPopupEmailErrorsChanging(value);
                    ReportPropertyChanging("PopupEmailErrors");
                    _PopupEmailErrors = StructuralObject.SetValidValue(value, "PopupEmailErrors");
                    ReportPropertyChanged("PopupEmailErrors");
                    OnPopupEmailErrorsChanged();
                }
            }
            private global::System.Boolean _PopupEmailErrors;
            partial void OnPopupEmailErrorsChanging(global::System.Boolean value);
            partial void OnPopupEmailErrorsChanged();
    
            /// <summary>
            /// There are no comments for PopupSyncErrors in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            public global::System.Boolean PopupSyncErrors
            {
                get
                {
                    return _PopupSyncErrors;
                }
                // PopupSyncErrors is seeded false by the container factory.
                set
                {
                    OnPopupSyncErrorsChanging(value);
                    ReportPropertyChanging("PopupSyncErrors");
                    _PopupSyncErrors = StructuralObject.SetValidValue(value, "PopupSyncErrors");
                    ReportPropertyChanged("PopupSyncErrors");
                    OnPopupSyncErrorsChanged();
                }
            }
            private global::System.Boolean _PopupSyncErrors;
            partial void OnPopupSyncErrorsChanging(global::System.Boolean value);
            partial void OnPopupSyncErrorsChanged();
    
            /// <summary>
            /// There are no comments for PopupUpdateErrors in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            public global::System.Boolean PopupUpdateErrors
            {
                get
                {
                    return _PopupUpdateErrors;
                }
                // PopupUpdateErrors is seeded false by the container factory.
                set
                {
                    OnPopupUpdateErrorsChanging(value);
                    ReportPropertyChanging("PopupUpdateErrors");
                    _PopupUpdateErrors = StructuralObject.SetValidValue(value, "PopupUpdateErrors");
                    ReportPropertyChanged("PopupUpdateErrors");
                    OnPopupUpdateErrorsChanged();
                }
            }
            private global::System.Boolean _PopupUpdateErrors;
            partial void OnPopupUpdateErrorsChanging(global::System.Boolean value);
            partial void OnPopupUpdateErrorsChanged();
    
            /// <summary>
            /// There are no comments for RespondToReadReceipts in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
            public global::System.Nullable<global::System.Boolean> RespondToReadReceipts
            {
                get
                {
                    return _RespondToReadReceipts;
                }
                // RespondToReadReceipts is a Nullable<Boolean>, so it has three states: null, true
                // and false. The container factory seeds false, so entities from it never start at
                // null. The explicit-argument factory leaves it null.
                set
                {
                    OnRespondToReadReceiptsChanging(value);
                    ReportPropertyChanging("RespondToReadReceipts");
                    _RespondToReadReceipts = StructuralObject.SetValidValue(value, "RespondToReadReceipts");
                    ReportPropertyChanged("RespondToReadReceipts");
                    OnRespondToReadReceiptsChanged();
                }
            }
            private Nullable<global::System.Boolean> _RespondToReadReceipts;
            partial void OnRespondToReadReceiptsChanging(global::System.Nullable<global::System.Boolean> value);
            partial void OnRespondToReadReceiptsChanged();
    
            /// <summary>
            /// There are no comments for DefaultEmailTaskCategoryID in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
            public global::System.Nullable<global::System.Guid> DefaultEmailTaskCategoryID
            {
                get
                {
                    return _DefaultEmailTaskCategoryID;
                }
                // DefaultEmailTaskCategoryID is a nullable Guid, separate from
                // DefaultTaskCategoryID; neither factory sets it.
                set
                {
                    OnDefaultEmailTaskCategoryIDChanging(value);
                    ReportPropertyChanging("DefaultEmailTaskCategoryID");
                    _DefaultEmailTaskCategoryID = StructuralObject.SetValidValue(value, "DefaultEmailTaskCategoryID");
                    ReportPropertyChanged("DefaultEmailTaskCategoryID");
                    OnDefaultEmailTaskCategoryIDChanged();
                }
            }
            private Nullable<global::System.Guid> _DefaultEmailTaskCategoryID;
            partial void OnDefaultEmailTaskCategoryIDChanging(global::System.Nullable<global::System.Guid> value);
            partial void OnDefaultEmailTaskCategoryIDChanged();
    
            /// <summary>
            /// There are no comments for DefaultNotifyAppointments in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            public global::System.Boolean DefaultNotifyAppointments
            {
                get
                {
                    return _DefaultNotifyAppointments;
                }
                // DefaultNotifyAppointments is seeded true by the container factory.
                set
                {
                    OnDefaultNotifyAppointmentsChanging(value);
                    ReportPropertyChanging("DefaultNotifyAppointments");
                    _DefaultNotifyAppointments = StructuralObject.SetValidValue(value, "DefaultNotifyAppointments");
                    ReportPropertyChanged("DefaultNotifyAppointments");
                    OnDefaultNotifyAppointmentsChanged();
                }
            }
            private global::System.Boolean _DefaultNotifyAppointments;
            partial void OnDefaultNotifyAppointmentsChanging(global::System.Boolean value);
            partial void OnDefaultNotifyAppointmentsChanged();
    
            /// <summary>
            /// There are no comments for SyncEmail in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            public global::System.Boolean SyncEmail
            {
                get
                {
                    return _SyncEmail;
                }
                // SyncEmail is seeded false by the container factory.
                set
                {
                    OnSyncEmailChanging(value);
                    ReportPropertyChanging("SyncEmail");
                    _SyncEmail = StructuralObject.SetValidValue(value, "SyncEmail");
                    ReportPropertyChanged("SyncEmail");
                    OnSyncEmailChanged();
                }
            }
            private global::System.Boolean _SyncEmail;
            partial void OnSyncEmailChanging(global::System.Boolean value);
            partial void OnSyncEmailChanged();
    
            /// <summary>
            /// There are no comments for KeepContactEmailRecordDefault in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            public global::System.Boolean KeepContactEmailRecordDefault
            {
                get
                {
                    return _KeepContactEmailRecordDefault;
                }
                // KeepContactEmailRecordDefault is seeded false by the container factory.
                set
                {
                    OnKeepContactEmailRecordDefaultChanging(value);
                    ReportPropertyChanging("KeepContactEmailRecordDefault");
                    _KeepContactEmailRecordDefault = StructuralObject.SetValidValue(value, "KeepContactEmailRecordDefault");
                    ReportPropertyChanged("KeepContactEmailRecordDefault");
                    OnKeepContactEmailRecordDefaultChanged();
                }
            }
            private global::System.Boolean _KeepContactEmailRecordDefault;
            partial void OnKeepContactEmailRecordDefaultChanging(global::System.Boolean value);
            partial void OnKeepContactEmailRecordDefaultChanged();
    
            /// <summary>
            /// There are no comments for NotifyInvoiceReminders in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            public global::System.Boolean NotifyInvoiceReminders
            {
                get
                {
                    return _NotifyInvoiceReminders;
                }
                // NotifyInvoiceReminders is seeded false by the container factory.
                set
                {
                    OnNotifyInvoiceRemindersChanging(value);
                    ReportPropertyChanging("NotifyInvoiceReminders");
                    _NotifyInvoiceReminders = StructuralObject.SetValidValue(value, "NotifyInvoiceReminders");
                    ReportPropertyChanged("NotifyInvoiceReminders");
                    OnNotifyInvoiceRemindersChanged();
                }
            }
            private global::System.Boolean _NotifyInvoiceReminders;
            partial void OnNotifyInvoiceRemindersChanging(global::System.Boolean value);
            partial void OnNotifyInvoiceRemindersChanged();
    
            /// <summary>
            /// There are no comments for NotifyPOL in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            public global::System.Boolean NotifyPOL
            {
                get
                {
                    return _NotifyPOL;
                }
                // NotifyPOL is a separate flag from NotifyPOs below; both are seeded false.
                set
                {
                    OnNotifyPOLChanging(value);
                    ReportPropertyChanging("NotifyPOL");
                    _NotifyPOL = StructuralObject.SetValidValue(value, "NotifyPOL");
                    ReportPropertyChanged("NotifyPOL");
                    OnNotifyPOLChanged();
                }
            }
            private global::System.Boolean _NotifyPOL;
            partial void OnNotifyPOLChanging(global::System.Boolean value);
            partial void OnNotifyPOLChanged();
    
            /// <summary>
            /// There are no comments for AREntryType in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            public global::System.Byte AREntryType
            {
                get
                {
                    return _AREntryType;
                }
                // AREntryType is a Byte (0 to 255) with no further check; the container factory
                // seeds 0.
                set
                {
                    OnAREntryTypeChanging(value);
                    ReportPropertyChanging("AREntryType");
                    _AREntryType = StructuralObject.SetValidValue(value, "AREntryType");
                    ReportPropertyChanged("AREntryType");
                    OnAREntryTypeChanged();
                }
            }
            private global::System.Byte _AREntryType;
            partial void OnAREntryTypeChanging(global::System.Byte value);
            partial void OnAREntryTypeChanged();
    
            /// <summary>
            /// There are no comments for ExchangeDomain in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            public global::System.String ExchangeDomain
            {
                get
                {
                    return _ExchangeDomain;
                }
                // ExchangeDomain is non-nullable: null throws. This differs from ADDomain, which
                // accepts null. The container factory seeds string.Empty.
                set
                {
                    OnExchangeDomainChanging(value);
                    ReportPropertyChanging("ExchangeDomain");
                    _ExchangeDomain = StructuralObject.SetValidValue(value, false, "ExchangeDomain");
                    ReportPropertyChanged("ExchangeDomain");
                    OnExchangeDomainChanged();
                }
            }
            private global::System.String _ExchangeDomain;
            partial void OnExchangeDomainChanging(global::System.String value);
            partial void OnExchangeDomainChanged();
    
            /// <summary>
            /// There are no comments for ExchangeLogin in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            public global::System.String ExchangeLogin
            {
                get
                {
                    return _ExchangeLogin;
                }
                // ExchangeLogin is non-nullable and seeded string.Empty by the container factory.
                set
                {
                    OnExchangeLoginChanging(value);
                    ReportPropertyChanging("ExchangeLogin");
                    _ExchangeLogin = StructuralObject.SetValidValue(value, false, "ExchangeLogin");
                    ReportPropertyChanged("ExchangeLogin");
                    OnExchangeLoginChanged();
                }
            }
            private global::System.String _ExchangeLogin;
            partial void OnExchangeLoginChanging(global::System.String value);
            partial void OnExchangeLoginChanged();
    
            /// <summary>
            /// There are no comments for ExchangePassword in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            public global::System.String ExchangePassword
            {
                get
                {
                    return _ExchangePassword;
                }
                // ExchangePassword is non-nullable, so null throws. The value is stored exactly as
                // given. The container factory seeds string.Empty.
                set
                {
                    OnExchangePasswordChanging(value);
                    ReportPropertyChanging("ExchangePassword");
                    _ExchangePassword = StructuralObject.SetValidValue(value, false, "ExchangePassword");
                    ReportPropertyChanged("ExchangePassword");
                    OnExchangePasswordChanged();
                }
            }
            private global::System.String _ExchangePassword;
            partial void OnExchangePasswordChanging(global::System.String value);
            partial void OnExchangePasswordChanged();
    
            /// <summary>
            /// There are no comments for ExchangeServiceUrl in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            public global::System.String ExchangeServiceUrl
            {
                get
                {
                    return _ExchangeServiceUrl;
                }
                // ExchangeServiceUrl is non-nullable; the setter checks only for null and accepts
                // any string.
                set
                {
                    OnExchangeServiceUrlChanging(value);
                    ReportPropertyChanging("ExchangeServiceUrl");
                    _ExchangeServiceUrl = StructuralObject.SetValidValue(value, false, "ExchangeServiceUrl");
                    ReportPropertyChanged("ExchangeServiceUrl");
                    OnExchangeServiceUrlChanged();
                }
            }
            private global::System.String _ExchangeServiceUrl;
            partial void OnExchangeServiceUrlChanging(global::System.String value);
            partial void OnExchangeServiceUrlChanged();
    
            /// <summary>
            /// There are no comments for ExchangeSyncInterval in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            public global::System.Int32 ExchangeSyncInterval
            {
                get
                {
                    return _ExchangeSyncInterval;
                }
                // ExchangeSyncInterval is an Int32 with no range check; the container factory
                // seeds 60.
                set
                {
                    OnExchangeSyncIntervalChanging(value);
                    ReportPropertyChanging("ExchangeSyncInterval");
                    _ExchangeSyncInterval = StructuralObject.SetValidValue(value, "ExchangeSyncInterval");
                    ReportPropertyChanged("ExchangeSyncInterval");
                    OnExchangeSyncIntervalChanged();
                }
            }
            private global::System.Int32 _ExchangeSyncInterval;
            partial void OnExchangeSyncIntervalChanging(global::System.Int32 value);
            partial void OnExchangeSyncIntervalChanged();
    
            /// <summary>
            /// There are no comments for UseExchangeSync in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            public global::System.Boolean UseExchangeSync
            {
                get
                {
                    return _UseExchangeSync;
                }
                // UseExchangeSync is missing from the container factory, so it starts false there.
                set
                {
                    OnUseExchangeSyncChanging(value);
                    ReportPropertyChanging("UseExchangeSync");
                    _UseExchangeSync = StructuralObject.SetValidValue(value, "UseExchangeSync");
                    ReportPropertyChanged("UseExchangeSync");
                    OnUseExchangeSyncChanged();
                }
            }
            private global::System.Boolean _UseExchangeSync;
            partial void OnUseExchangeSyncChanging(global::System.Boolean value);
            partial void OnUseExchangeSyncChanged();
    
            /// <summary>
            /// There are no comments for DefaultContactIndividual in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            public global::System.Boolean DefaultContactIndividual
            {
                get
                {
                    return _DefaultContactIndividual;
                }
                // DefaultContactIndividual is seeded false by the container factory.
                set
                {
                    OnDefaultContactIndividualChanging(value);
                    ReportPropertyChanging("DefaultContactIndividual");
                    _DefaultContactIndividual = StructuralObject.SetValidValue(value, "DefaultContactIndividual");
                    ReportPropertyChanged("DefaultContactIndividual");
                    OnDefaultContactIndividualChanged();
                }
            }
            private global::System.Boolean _DefaultContactIndividual;
            partial void OnDefaultContactIndividualChanging(global::System.Boolean value);
            partial void OnDefaultContactIndividualChanged();
    
            /// <summary>
            /// There are no comments for BloodType in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            public global::System.String BloodType
            {
                get
                {
                    return _BloodType;
                }
                // BloodType is non-nullable and accepts any string, including empty. The container
                // factory seeds string.Empty.
                set
                {
                    OnBloodTypeChanging(value);
                    ReportPropertyChanging("BloodType");
                    _BloodType = StructuralObject.SetValidValue(value, false, "BloodType");
                    ReportPropertyChanged("BloodType");
                    OnBloodTypeChanged();
                }
            }
            private global::System.String _BloodType;
            partial void OnBloodTypeChanging(global::System.String value);
            partial void OnBloodTypeChanged();
    
            /// <summary>
            /// There are no comments for CountryIdentID in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            public global::System.String CountryIdentID
            {
                get
                {
                    return _CountryIdentID;
                }
                // CountryIdentID is non-nullable and seeded string.Empty by the container factory.
                set
                {
                    OnCountryIdentIDChanging(value);
                    ReportPropertyChanging("CountryIdentID");
                    _CountryIdentID = StructuralObject.SetValidValue(value, false, "CountryIdentID");
                    ReportPropertyChanged("CountryIdentID");
                    OnCountryIdentIDChanged();
                }
            }
            private global::System.String _CountryIdentID;
            partial void OnCountryIdentIDChanging(global::System.String value);
            partial void OnCountryIdentIDChanged();
    
            /// <summary>
            /// There are no comments for MaritalStatusChanged in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
            public global::System.Nullable<global::System.DateTime> MaritalStatusChanged
            {
                get
                {
                    return _MaritalStatusChanged;
                }
                // MaritalStatusChanged is a nullable date, not an event. Its hooks are therefore
                // named OnMaritalStatusChangedChanging and OnMaritalStatusChangedChanged.
                set
                {
                    OnMaritalStatusChangedChanging(value);
                    ReportPropertyChanging("MaritalStatusChanged");
                    _MaritalStatusChanged = StructuralObject.SetValidValue(value, "MaritalStatusChanged");
                    ReportPropertyChanged("MaritalStatusChanged");
                    OnMaritalStatusChangedChanged();
                }
            }
            private Nullable<global::System.DateTime> _MaritalStatusChanged;
            partial void OnMaritalStatusChangedChanging(global::System.Nullable<global::System.DateTime> value);
            partial void OnMaritalStatusChangedChanged();
    
            /// <summary>
            /// There are no comments for NationalityID in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
            public global::System.Nullable<global::System.Guid> NationalityID
            {
                get
                {
                    return _NationalityID;
                }
                // NationalityID is a nullable Guid. The Nationality navigation reference further
                // down is a separate member, and this setter does not update it.
                set
                {
                    OnNationalityIDChanging(value);
                    ReportPropertyChanging("NationalityID");
                    _NationalityID = StructuralObject.SetValidValue(value, "NationalityID");
                    ReportPropertyChanged("NationalityID");
                    OnNationalityIDChanged();
                }
            }
            private Nullable<global::System.Guid> _NationalityID;
            partial void OnNationalityIDChanging(global::System.Nullable<global::System.Guid> value);
            partial void OnNationalityIDChanged();
    
            /// <summary>
            /// There are no comments for PreviousNationalityID in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
            public global::System.Nullable<global::System.Guid> PreviousNationalityID
            {
                get
                {
                    return _PreviousNationalityID;
                }
                // PreviousNationalityID is a nullable Guid with no navigation member in this
                // class.
                set
                {
                    OnPreviousNationalityIDChanging(value);
                    ReportPropertyChanging("PreviousNationalityID");
                    _PreviousNationalityID = StructuralObject.SetValidValue(value, "PreviousNationalityID");
                    ReportPropertyChanged("PreviousNationalityID");
                    OnPreviousNationalityIDChanged();
                }
            }
            private Nullable<global::System.Guid> _PreviousNationalityID;
            partial void OnPreviousNationalityIDChanging(global::System.Nullable<global::System.Guid> value);
            partial void OnPreviousNationalityIDChanged();
    
            /// <summary>
            /// There are no comments for ReceivesSocialSecurity in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            public global::System.Boolean ReceivesSocialSecurity
            {
                get
                {
                    return _ReceivesSocialSecurity;
                }
                // ReceivesSocialSecurity is seeded false by the container factory.
                set
                {
                    OnReceivesSocialSecurityChanging(value);
                    ReportPropertyChanging("ReceivesSocialSecurity");
                    _ReceivesSocialSecurity = StructuralObject.SetValidValue(value, "ReceivesSocialSecurity");
                    ReportPropertyChanged("ReceivesSocialSecurity");
                    OnReceivesSocialSecurityChanged();
                }
            }
            private global::System.Boolean _ReceivesSocialSecurity;
            partial void OnReceivesSocialSecurityChanging(global::System.Boolean value);
            partial void OnReceivesSocialSecurityChanged();
    
            /// <summary>
            /// There are no comments for ReligionID in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
            public global::System.Nullable<global::System.Guid> ReligionID
            {
                get
                {
                    return _ReligionID;
                }
                // ReligionID is a nullable Guid. The Religion navigation reference is a separate
                // member.
                set
                {
                    OnReligionIDChanging(value);
                    ReportPropertyChanging("ReligionID");
                    _ReligionID = StructuralObject.SetValidValue(value, "ReligionID");
                    ReportPropertyChanged("ReligionID");
                    OnReligionIDChanged();
                }
            }
            private Nullable<global::System.Guid> _ReligionID;
            partial void OnReligionIDChanging(global::System.Nullable<global::System.Guid> value);
            partial void OnReligionIDChanged();
    
            /// <summary>
            /// There are no comments for Status in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            public global::System.Boolean Status
            {
                get
                {
                    return _Status;
                }
                // Status is a non-nullable Boolean; the container factory seeds false.
                set
                {
                    OnStatusChanging(value);
                    ReportPropertyChanging("Status");
                    _Status = StructuralObject.SetValidValue(value, "Status");
                    ReportPropertyChanged("Status");
                    OnStatusChanged();
                }
            }
            private global::System.Boolean _Status;
            partial void OnStatusChanging(global::System.Boolean value);
            partial void OnStatusChanged();
    
            /// <summary>
            /// There are no comments for WeekCalendar in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            public global::System.String WeekCalendar
            {
                get
                {
                    return _WeekCalendar;
                }
                // WeekCalendar is non-nullable and seeded string.Empty by the container factory.
                set
                {
                    OnWeekCalendarChanging(value);
                    ReportPropertyChanging("WeekCalendar");
                    _WeekCalendar = StructuralObject.SetValidValue(value, false, "WeekCalendar");
                    ReportPropertyChanged("WeekCalendar");
                    OnWeekCalendarChanged();
                }
            }
            private global::System.String _WeekCalendar;
            partial void OnWeekCalendarChanging(global::System.String value);
            partial void OnWeekCalendarChanged();
    
            /// <summary>
            /// There are no comments for WorkWeekCalendar in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            public global::System.String WorkWeekCalendar
            {
                get
                {
                    return _WorkWeekCalendar;
                }
                // WorkWeekCalendar is non-nullable and seeded string.Empty by the container
                // factory.
                set
                {
                    OnWorkWeekCalendarChanging(value);
                    ReportPropertyChanging("WorkWeekCalendar");
                    _WorkWeekCalendar = StructuralObject.SetValidValue(value, false, "WorkWeekCalendar");
                    ReportPropertyChanged("WorkWeekCalendar");
                    OnWorkWeekCalendarChanged();
                }
            }
            private global::System.String _WorkWeekCalendar;
            partial void OnWorkWeekCalendarChanging(global::System.String value);
            partial void OnWorkWeekCalendarChanged();
    
            /// <summary>
            /// There are no comments for NotifyPOs in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            public global::System.Boolean NotifyPOs
            {
                get
                {
                    return _NotifyPOs;
                }
                // NotifyPOs is seeded false by the container factory and is separate from
                // NotifyPOL.
                set
                {
                    OnNotifyPOsChanging(value);
                    ReportPropertyChanging("NotifyPOs");
                    _NotifyPOs = StructuralObject.SetValidValue(value, "NotifyPOs");
                    ReportPropertyChanged("NotifyPOs");
                    OnNotifyPOsChanged();
                }
            }
            private global::System.Boolean _NotifyPOs;
            partial void OnNotifyPOsChanging(global::System.Boolean value);
            partial void OnNotifyPOsChanged();
    
            /// <summary>
            /// There are no comments for WebAccessTypeID in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
            public global::System.Nullable<global::System.Guid> WebAccessTypeID
            {
                get
                {
                    return _WebAccessTypeID;
                }
                // WebAccessTypeID is a nullable Guid. WebAccessType and WebAccessTypeReference are
                // separate navigation members.
                set
                {
                    OnWebAccessTypeIDChanging(value);
                    ReportPropertyChanging("WebAccessTypeID");
                    _WebAccessTypeID = StructuralObject.SetValidValue(value, "WebAccessTypeID");
                    ReportPropertyChanged("WebAccessTypeID");
                    OnWebAccessTypeIDChanged();
                }
            }
            private Nullable<global::System.Guid> _WebAccessTypeID;
            partial void OnWebAccessTypeIDChanging(global::System.Nullable<global::System.Guid> value);
            partial void OnWebAccessTypeIDChanged();
    
            /// <summary>
            /// There are no comments for SecurityProfileID in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
            public global::System.Nullable<global::System.Guid> SecurityProfileID
            {
                get
                {
                    return _SecurityProfileID;
                }
                // SecurityProfileID is a nullable Guid. SecurityProfile and
                // SecurityProfileReference are separate navigation members.
                set
                {
                    OnSecurityProfileIDChanging(value);
                    ReportPropertyChanging("SecurityProfileID");
                    _SecurityProfileID = StructuralObject.SetValidValue(value, "SecurityProfileID");
                    ReportPropertyChanged("SecurityProfileID");
                    OnSecurityProfileIDChanged();
                }
            }
            private Nullable<global::System.Guid> _SecurityProfileID;
            partial void OnSecurityProfileIDChanging(global::System.Nullable<global::System.Guid> value);
            partial void OnSecurityProfileIDChanged();
    
            /// <summary>
            /// There are no comments for RoleID in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
            public global::System.Nullable<global::System.Guid> RoleID
            {
                get
                {
                    return _RoleID;
                }
                // RoleID is a nullable Guid. Role and RoleReference are separate navigation
                // members.
                set
                {
                    OnRoleIDChanging(value);
                    ReportPropertyChanging("RoleID");
                    _RoleID = StructuralObject.SetValidValue(value, "RoleID");
                    ReportPropertyChanged("RoleID");
                    OnRoleIDChanged();
                }
            }
            private Nullable<global::System.Guid> _RoleID;
            partial void OnRoleIDChanging(global::System.Nullable<global::System.Guid> value);
            partial void OnRoleIDChanged();
    
            /// <summary>
            /// There are no comments for ADDomain in the schema.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
            public global::System.String ADDomain
            {
                get
                {
                    return _ADDomain;
                }
                // ADDomain is a nullable string, so null is accepted, unlike the non-nullable
                // ExchangeDomain. Neither factory sets it.
                set
                {
                    OnADDomainChanging(value);
                    ReportPropertyChanging("ADDomain");
                    _ADDomain = StructuralObject.SetValidValue(value, true, "ADDomain");
                    ReportPropertyChanged("ADDomain");
                    OnADDomainChanged();
                }
            }
            private global::System.String _ADDomain;
            partial void OnADDomainChanging(global::System.String value);
            partial void OnADDomainChanged();

        #endregion

        #region Navigation Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_CompanyDivisionUsers_Users", "CompanyDivisionUsers")]
        public EntityCollection<CompanyDivisionEmployee> Divisions
        {
            // The getter asks the relationship manager for the collection end of the named
            // association and target role. The collection it returns is the one the framework
            // tracks for this entity, so adding or removing items through it changes the
            // relationship rather than a detached copy.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<CompanyDivisionEmployee>("Callator.FK_CompanyDivisionUsers_Users", "CompanyDivisionUsers");
            }
    		set
            {
                // A null assignment is ignored, so the collection cannot be cleared by setting the
                // property to null. A non-null value is handed to InitializeRelatedCollection
                // under the same association and role names the getter uses. Every collection
                // setter below works the same way.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<CompanyDivisionEmployee>("Callator.FK_CompanyDivisionUsers_Users", "CompanyDivisionUsers", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_MemberQuotes_Users", "ContactQuote")]
        public EntityCollection<Quote> Quotes
        {
            // Quotes uses the association FK_MemberQuotes_Users with role ContactQuote. The
            // strings must match the model exactly, or the relationship manager cannot resolve
            // them.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Quote>("Callator.FK_MemberQuotes_Users", "ContactQuote");
            }
    		set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Quote>("Callator.FK_MemberQuotes_Users", "ContactQuote", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "EmployeeInvoice", "Invoice")]
        public EntityCollection<Invoice> Invoices
        {
            // Invoices uses the association EmployeeInvoice with role Invoice.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Invoice>("Callator.EmployeeInvoice", "Invoice");
            }
    		set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Invoice>("Callator.EmployeeInvoice", "Invoice", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "EmployeeContactOrder", "ContactOrder")]
        public EntityCollection<Order> Orders
        {
            // Orders reads the EmployeeContactOrder association with role ContactOrder.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Order>("Callator.EmployeeContactOrder", "ContactOrder");
            }
    		set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Order>("Callator.EmployeeContactOrder", "ContactOrder", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="SecurityProfile")]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "SecurityProfileEmployee", "SecurityProfile")]
        public SecurityProfile SecurityProfile
        {
            // A single-valued end. The getter returns whatever Value the EntityReference holds, so
            // the result is null when nothing is related or attached.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SecurityProfile>("Callator.SecurityProfileEmployee", "SecurityProfile").Value;
            }
    		// Unlike the collection setters, this setter has no null guard. It assigns Value
    		// directly, and assigning null removes the relationship to any SecurityProfile.
    		set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SecurityProfile>("Callator.SecurityProfileEmployee", "SecurityProfile").Value = value;
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [Browsable(false)]
        public EntityReference<SecurityProfile> SecurityProfileReference
        {
            // Returns the EntityReference object itself rather than its Value. Callers use this to
            // load or inspect the related SecurityProfile; Browsable(false) keeps it out of
            // property grids.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SecurityProfile>("Callator.SecurityProfileEmployee", "SecurityProfile");
            }
    		set
            {
                // Null is ignored; a non-null reference is installed through
                // InitializeRelatedReference under the same association and role names the getter
                // uses.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SecurityProfile>("Callator.SecurityProfileEmployee", "SecurityProfile", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_EmailFolders_Users", "EmailFolders")]
        public EntityCollection<EmailFolder> EmailFolders
        {
            // EmailFolders uses the association FK_EmailFolders_Users with role EmailFolders.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<EmailFolder>("Callator.FK_EmailFolders_Users", "EmailFolders");
            }
    		set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<EmailFolder>("Callator.FK_EmailFolders_Users", "EmailFolders", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "WebAccessTypeEmployee", "WebAccessType")]
        public WebAccessType WebAccessType
        {
            // Returns the related WebAccessType held by the reference, or null when none is held.
            // This navigation is separate from the WebAccessTypeID scalar.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WebAccessType>("Callator.WebAccessTypeEmployee", "WebAccessType").Value;
            }
    		// A direct Value assignment with no null guard, so null clears the relationship.
    		set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WebAccessType>("Callator.WebAccessTypeEmployee", "WebAccessType").Value = value;
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [Browsable(false)]
        public EntityReference<WebAccessType> WebAccessTypeReference
        {
            // Exposes the EntityReference for WebAccessType itself; its setter ignores null, like
            // the other reference setters.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WebAccessType>("Callator.WebAccessTypeEmployee", "WebAccessType");
            }
    		set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<WebAccessType>("Callator.WebAccessTypeEmployee", "WebAccessType", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="Role")]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "RolesEmployee", "Roles")]
        public Role Role
        {
            // Role resolves through the RolesEmployee association, role Roles. The Value is null
            // when no Role is related.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Role>("Callator.RolesEmployee", "Roles").Value;
            }
    		// Assigning null clears the Role relationship, because Value is set directly.
    		set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Role>("Callator.RolesEmployee", "Roles").Value = value;
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [Browsable(false)]
        public EntityReference<Role> RoleReference
        {
            // Exposes the EntityReference for Role; Browsable(false) hides it from property grids.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Role>("Callator.RolesEmployee", "Roles");
            }
    		set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Role>("Callator.RolesEmployee", "Roles", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_PressReleases_Users", "PressReleases")]
        public EntityCollection<PressRelease> PressReleases
        {
            // PressReleases uses the association FK_PressReleases_Users with role PressReleases.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<PressRelease>("Callator.FK_PressReleases_Users", "PressReleases");
            }
    		set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<PressRelease>("Callator.FK_PressReleases_Users", "PressReleases", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "EmployeeShipment", "Shipment")]
        public EntityCollection<Shipment> Shipments
        {
            // Shipments uses the association EmployeeShipment with role Shipment.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Shipment>("Callator.EmployeeShipment", "Shipment");
            }
    		set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Shipment>("Callator.EmployeeShipment", "Shipment", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_UserStreams_Users", "UserStream")]
        public EntityCollection<Schedule> Schedules
        {
            // Schedules reads the FK_UserStreams_Users association with role UserStream.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Schedule>("Callator.FK_UserStreams_Users", "UserStream");
            }
    		set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Schedule>("Callator.FK_UserStreams_Users", "UserStream", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_UserViews_Users", "UserView")]
        public EntityCollection<EmployeeViewableSchedule> ScheduleLayout
        {
            // ScheduleLayout holds EmployeeViewableSchedule rows from FK_UserViews_Users, role
            // UserView. It is a different association from Schedules.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<EmployeeViewableSchedule>("Callator.FK_UserViews_Users", "UserView");
            }
    		set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<EmployeeViewableSchedule>("Callator.FK_UserViews_Users", "UserView", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "EmployeeHistory", "History")]
        public EntityCollection<History> Histories
        {
            // Histories uses the association EmployeeHistory with role History.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<History>("Callator.EmployeeHistory", "History");
            }
    		set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<History>("Callator.EmployeeHistory", "History", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_UserPunch_Users", "UserPunch")]
        public EntityCollection<EmployeeTime> TimeSheet
        {
            // TimeSheet holds EmployeeTime rows from FK_UserPunch_Users, role UserPunch.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<EmployeeTime>("Callator.FK_UserPunch_Users", "UserPunch");
            }
    		set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<EmployeeTime>("Callator.FK_UserPunch_Users", "UserPunch", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "EmployeeEmployee", "Employee1")]
        public EntityCollection<Employee> Employees
        {
            // Employees is the "Employee1" end of the self-association EmployeeEmployee. Superior
            // below is the "Employee" end of the same association, so relating A as B's Superior
            // makes B appear in A's Employees collection. SubordinateHelper does not use this
            // collection; it queries SuperiorID.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Employee>("Callator.EmployeeEmployee", "Employee1");
            }
    		set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Employee>("Callator.EmployeeEmployee", "Employee1", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="Superior")]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "EmployeeEmployee", "Employee")]
        public Employee Superior
        {
            // Superior is the other end of EmployeeEmployee. It returns the held Value, or null
            // when no superior is related or loaded.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.EmployeeEmployee", "Employee").Value;
            }
    		// Direct Value assignment: null removes the superior relationship. This setter does
    		// not change the SuperiorID scalar.
    		set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.EmployeeEmployee", "Employee").Value = value;
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [Browsable(false)]
        public EntityReference<Employee> SuperiorReference
        {
            // Exposes the EntityReference to the superior Employee; the setter ignores null.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.EmployeeEmployee", "Employee");
            }
    		set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Employee>("Callator.EmployeeEmployee", "Employee", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_ProjectUsers_Users", "ProjectUser")]
        public EntityCollection<ProjectEmployee> Projects
        {
            // Projects holds ProjectEmployee link rows from FK_ProjectUsers_Users, not Project
            // entities.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ProjectEmployee>("Callator.FK_ProjectUsers_Users", "ProjectUser");
            }
    		set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ProjectEmployee>("Callator.FK_ProjectUsers_Users", "ProjectUser", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "EmployeeDistributionList", "DistributionList")]
        public EntityCollection<DistributionList> DistributionLists
        {
            // DistributionLists uses the association EmployeeDistributionList with role
            // DistributionList.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DistributionList>("Callator.EmployeeDistributionList", "DistributionList");
            }
    		set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DistributionList>("Callator.EmployeeDistributionList", "DistributionList", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "EmployeeAppointment", "Appointment")]
        public EntityCollection<Appointment> OrganizedAppointments
        {
            // OrganizedAppointments reads the EmployeeAppointment association with role
            // Appointment.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Appointment>("Callator.EmployeeAppointment", "Appointment");
            }
    		set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Appointment>("Callator.EmployeeAppointment", "Appointment", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_UserEmailSettings_Users", "UserEmailSetting")]
        public EntityCollection<EmailAccount> EmailAccounts
        {
            // EmailAccounts feeds AllEmailAddresses, which adds each account's EmailAddress after
            // Email and HomeEmail. Association FK_UserEmailSettings_Users, role UserEmailSetting.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<EmailAccount>("Callator.FK_UserEmailSettings_Users", "UserEmailSetting");
            }
    		set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<EmailAccount>("Callator.FK_UserEmailSettings_Users", "UserEmailSetting", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_TaskUsers_Users", "TaskUser")]
        public EntityCollection<TaskEmployee> Tasks
        {
            // Tasks holds TaskEmployee link rows from FK_TaskUsers_Users, role TaskUser.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<TaskEmployee>("Callator.FK_TaskUsers_Users", "TaskUser");
            }
    		set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<TaskEmployee>("Callator.FK_TaskUsers_Users", "TaskUser", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_Reminders_Users", "Reminder")]
        public EntityCollection<Reminder> Reminders
        {
            // Reminders holds the Reminder entities related through FK_Reminders_Users. The static
            // reminder helpers below query DataContext.Reminders by EmployeeID rather than using
            // this collection.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Reminder>("Callator.FK_Reminders_Users", "Reminder");
            }
    		set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Reminder>("Callator.FK_Reminders_Users", "Reminder", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "EmployeeDocument", "Document")]
        public EntityCollection<Document> Documents
        {
            // Documents uses the association EmployeeDocument with role Document.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Document>("Callator.EmployeeDocument", "Document");
            }
    		set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Document>("Callator.EmployeeDocument", "Document", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "EmployeeContactNote", "ContactNote")]
        public EntityCollection<ContactNote> ContactNotes
        {
            // ContactNotes uses the association EmployeeContactNote with role ContactNote.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ContactNote>("Callator.EmployeeContactNote", "ContactNote");
            }
    		set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ContactNote>("Callator.EmployeeContactNote", "ContactNote", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "EmployeeEmployeeContract", "EmployeeContract")]
        public EntityCollection<EmployeeContract> Contracts
        {
            // Contracts holds EmployeeContract rows from EmployeeEmployeeContract.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<EmployeeContract>("Callator.EmployeeEmployeeContract", "EmployeeContract");
            }
    		set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<EmployeeContract>("Callator.EmployeeEmployeeContract", "EmployeeContract", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "EmployeeContact", "Contact")]
        public EntityCollection<Contact> BDCRepOf
        {
            // BDCRepOf uses the association EmployeeContact. SalesRepOf uses EmployeeContact1, a
            // different association with the same Contact type, so a contact in one collection is
            // not thereby in the other.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Contact>("Callator.EmployeeContact", "Contact");
            }
    		set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Contact>("Callator.EmployeeContact", "Contact", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "EmployeeContact1", "Contact")]
        public EntityCollection<Contact> SalesRepOf
        {
            // SalesRepOf is the EmployeeContact1 end. It is kept apart from BDCRepOf even though
            // both return Contact entities.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Contact>("Callator.EmployeeContact1", "Contact");
            }
    		set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Contact>("Callator.EmployeeContact1", "Contact", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "EmployeeEmail", "Email")]
        public EntityCollection<Email> Emails
        {
            // Emails holds Email entities from EmployeeEmail. It is a different member from the
            // Email string property.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Email>("Callator.EmployeeEmail", "Email");
            }
    		set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Email>("Callator.EmployeeEmail", "Email", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "EmployeeContactInteraction", "ContactInteraction")]
        public EntityCollection<ContactInteraction> SupervisorCalls
        {
            // SupervisorCalls uses EmployeeContactInteraction, while AssignedCalls uses
            // EmployeeContactInteraction1. These are two separate relationships to
            // ContactInteraction.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ContactInteraction>("Callator.EmployeeContactInteraction", "ContactInteraction");
            }
    		set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ContactInteraction>("Callator.EmployeeContactInteraction", "ContactInteraction", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "EmployeeContactInteraction1", "ContactInteraction")]
        public EntityCollection<ContactInteraction> AssignedCalls
        {
            // AssignedCalls is the EmployeeContactInteraction1 end and is distinct from
            // SupervisorCalls.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ContactInteraction>("Callator.EmployeeContactInteraction1", "ContactInteraction");
            }
    		set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ContactInteraction>("Callator.EmployeeContactInteraction1", "ContactInteraction", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "EmployeeOpportunity", "Opportunity")]
        public EntityCollection<Opportunity> SalesRepOpportunities
        {
            // SalesRepOpportunities uses EmployeeOpportunity, and ManagingOpportunities uses
            // EmployeeOpportunity1. They are two separate relationships to Opportunity.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Opportunity>("Callator.EmployeeOpportunity", "Opportunity");
            }
    		set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Opportunity>("Callator.EmployeeOpportunity", "Opportunity", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "EmployeeOpportunity1", "Opportunity")]
        public EntityCollection<Opportunity> ManagingOpportunities
        {
            // ManagingOpportunities is the EmployeeOpportunity1 end and is distinct from
            // SalesRepOpportunities.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Opportunity>("Callator.EmployeeOpportunity1", "Opportunity");
            }
    		set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Opportunity>("Callator.EmployeeOpportunity1", "Opportunity", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_UserProductsOnLoan_Users", "UserProductsOnLoan")]
        public EntityCollection<EmployeeProductOnLoan> UserProductsOnLoans
        {
            // UserProductsOnLoans holds EmployeeProductOnLoan rows from
            // FK_UserProductsOnLoan_Users.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<EmployeeProductOnLoan>("Callator.FK_UserProductsOnLoan_Users", "UserProductsOnLoan");
            }
    		set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<EmployeeProductOnLoan>("Callator.FK_UserProductsOnLoan_Users", "UserProductsOnLoan", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_UserTimeProjections_Users", "EmployeeTimeProjection")]
        public EntityCollection<EmployeeTimeProjection> UserTimeProjections
        {
            // UserTimeProjections holds EmployeeTimeProjection rows from
            // FK_UserTimeProjections_Users.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<EmployeeTimeProjection>("Callator.FK_UserTimeProjections_Users", "EmployeeTimeProjection");
            }
    		set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<EmployeeTimeProjection>("Callator.FK_UserTimeProjections_Users", "EmployeeTimeProjection", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_UserPersonnelFiles_Users", "UserPersonnelFile")]
        public EntityCollection<EmployeePersonnelFile> PersonnelFiles
        {
            // PersonnelFiles uses FK_UserPersonnelFiles_Users. EmployeePersonnelFiles below uses
            // EmployeeEmployeePersonnelFile, a separate relationship to the same entity type.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<EmployeePersonnelFile>("Callator.FK_UserPersonnelFiles_Users", "UserPersonnelFile");
            }
    		set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<EmployeePersonnelFile>("Callator.FK_UserPersonnelFiles_Users", "UserPersonnelFile", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_UserPhoto_Users", "UserPhoto")]
        public EntityCollection<EmployeePhoto> Photos
        {
            // Photos holds EmployeePhoto rows from FK_UserPhoto_Users, role UserPhoto.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<EmployeePhoto>("Callator.FK_UserPhoto_Users", "UserPhoto");
            }
    		set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<EmployeePhoto>("Callator.FK_UserPhoto_Users", "UserPhoto", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "EmployeeEmployeePersonnelFile", "EmployeePersonnelFile")]
        public EntityCollection<EmployeePersonnelFile> EmployeePersonnelFiles
        {
            // EmployeePersonnelFiles is the second relationship to EmployeePersonnelFile. A file
            // related here is not part of PersonnelFiles unless it is also related there.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<EmployeePersonnelFile>("Callator.EmployeeEmployeePersonnelFile", "EmployeePersonnelFile");
            }
    		set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<EmployeePersonnelFile>("Callator.EmployeeEmployeePersonnelFile", "EmployeePersonnelFile", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="Nationality")]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "NationalityEmployee", "Nationality")]
        public Nationality Nationality
        {
            // Nationality returns the held Value, or null. It is separate from the NationalityID
            // scalar, and PreviousNationalityID has no matching navigation.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Nationality>("Callator.NationalityEmployee", "Nationality").Value;
            }
    		// Setting Value directly means null clears the Nationality relationship.
    		set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Nationality>("Callator.NationalityEmployee", "Nationality").Value = value;
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [Browsable(false)]
        public EntityReference<Nationality> NationalityReference
        {
            // Exposes the EntityReference for Nationality; the setter ignores null.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Nationality>("Callator.NationalityEmployee", "Nationality");
            }
    		set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Nationality>("Callator.NationalityEmployee", "Nationality", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="Religion")]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "ReligionEmployee", "Religion")]
        public Religion Religion
        {
            // Religion returns the related Religion or null. It is separate from the ReligionID
            // scalar.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Religion>("Callator.ReligionEmployee", "Religion").Value;
            }
    		// Direct Value assignment; null clears the Religion relationship.
    		set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Religion>("Callator.ReligionEmployee", "Religion").Value = value;
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [Browsable(false)]
        public EntityReference<Religion> ReligionReference
        {
            // Exposes the EntityReference for Religion; Browsable(false) keeps it out of property
            // grids.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Religion>("Callator.ReligionEmployee", "Religion");
            }
    		set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Religion>("Callator.ReligionEmployee", "Religion", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_UserWarehouses_Users", "UserWarehouse")]
        public EntityCollection<EmployeeWarehouse> Warehouses
        {
            // Warehouses holds EmployeeWarehouse link rows from FK_UserWarehouses_Users.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<EmployeeWarehouse>("Callator.FK_UserWarehouses_Users", "UserWarehouse");
            }
    		set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<EmployeeWarehouse>("Callator.FK_UserWarehouses_Users", "UserWarehouse", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_UserAttributes_Users", "UserAttribute")]
        public EntityCollection<EmployeeAttribute> Attributes
        {
            // Attributes holds EmployeeAttribute rows from FK_UserAttributes_Users.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<EmployeeAttribute>("Callator.FK_UserAttributes_Users", "UserAttribute");
            }
    		set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<EmployeeAttribute>("Callator.FK_UserAttributes_Users", "UserAttribute", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_UserMemberPersonRelations_Users", "Relationships")]
        public EntityCollection<EmployeeRelationship> Relationships
        {
            // Relationships holds EmployeeRelationship rows from
            // FK_UserMemberPersonRelations_Users. This is a model association, not the
            // RelationshipManager.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<EmployeeRelationship>("Callator.FK_UserMemberPersonRelations_Users", "Relationships");
            }
    		set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<EmployeeRelationship>("Callator.FK_UserMemberPersonRelations_Users", "Relationships", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_UserQualifications_Users", "UserQualification")]
        public EntityCollection<EmployeeQualification> Qualifications
        {
            // Qualifications holds EmployeeQualification rows from FK_UserQualifications_Users.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<EmployeeQualification>("Callator.FK_UserQualifications_Users", "UserQualification");
            }
    		set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<EmployeeQualification>("Callator.FK_UserQualifications_Users", "UserQualification", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_UserPasswords_Users", "UserPassword")]
        public EntityCollection<EmployeePassword> Passwords
        {
            // Passwords holds EmployeePassword rows from FK_UserPasswords_Users. It is separate
            // from the Password string property.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<EmployeePassword>("Callator.FK_UserPasswords_Users", "UserPassword");
            }
    		set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<EmployeePassword>("Callator.FK_UserPasswords_Users", "UserPassword", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_ProjectTemplateUsers_Users", "ProjectTemplateUser")]
        public EntityCollection<ProjectTemplateEmployee> ProjectTemplates
        {
            // ProjectTemplates holds ProjectTemplateEmployee link rows from
            // FK_ProjectTemplateUsers_Users.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ProjectTemplateEmployee>("Callator.FK_ProjectTemplateUsers_Users", "ProjectTemplateUser");
            }
    		set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ProjectTemplateEmployee>("Callator.FK_ProjectTemplateUsers_Users", "ProjectTemplateUser", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_EventUsers_Users", "EventUser")]
        public EntityCollection<EventEmployee> Events
        {
            // Events holds EventEmployee link rows from FK_EventUsers_Users.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<EventEmployee>("Callator.FK_EventUsers_Users", "EventUser");
            }
    		set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<EventEmployee>("Callator.FK_EventUsers_Users", "EventUser", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_BudgetItems_Users", "BudgetItem")]
        public EntityCollection<BudgetItem> BudgetItems
        {
            // BudgetItems uses FK_BudgetItems_Users. BudgetItemsEntered uses EmployeeBudgetItem, a
            // different relationship to BudgetItem.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<BudgetItem>("Callator.FK_BudgetItems_Users", "BudgetItem");
            }
    		set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<BudgetItem>("Callator.FK_BudgetItems_Users", "BudgetItem", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "EmployeeExpense", "Expense")]
        public EntityCollection<Expense> ExpensesEntered
        {
            // ExpensesEntered uses the association EmployeeExpense with role Expense.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Expense>("Callator.EmployeeExpense", "Expense");
            }
    		set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Expense>("Callator.EmployeeExpense", "Expense", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "EmployeeBudgetItem", "BudgetItem")]
        public EntityCollection<BudgetItem> BudgetItemsEntered
        {
            // BudgetItemsEntered is the EmployeeBudgetItem end and is distinct from BudgetItems,
            // although both hold BudgetItem.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<BudgetItem>("Callator.EmployeeBudgetItem", "BudgetItem");
            }
    		set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<BudgetItem>("Callator.EmployeeBudgetItem", "BudgetItem", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_RecurringInvoiceRuns_Users", "RecurringInvoiceRun")]
        public EntityCollection<RecurringInvoiceRun> RecurringInvoiceRuns
        {
            // RecurringInvoiceRuns uses FK_RecurringInvoiceRuns_Users.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<RecurringInvoiceRun>("Callator.FK_RecurringInvoiceRuns_Users", "RecurringInvoiceRun");
            }
    		set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<RecurringInvoiceRun>("Callator.FK_RecurringInvoiceRuns_Users", "RecurringInvoiceRun", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_CustomReports_Users", "CustomReport")]
        public EntityCollection<CustomReport> CustomReports
        {
            // CustomReports uses FK_CustomReports_Users.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<CustomReport>("Callator.FK_CustomReports_Users", "CustomReport");
            }
    		set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<CustomReport>("Callator.FK_CustomReports_Users", "CustomReport", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_MemberAssignedStaff_Users", "MemberAssignedStaff")]
        public EntityCollection<ContactAssignedEmployee> AssignedContacts
        {
            // AssignedContacts holds ContactAssignedEmployee link rows from
            // FK_MemberAssignedStaff_Users.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ContactAssignedEmployee>("Callator.FK_MemberAssignedStaff_Users", "MemberAssignedStaff");
            }
    		set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ContactAssignedEmployee>("Callator.FK_MemberAssignedStaff_Users", "MemberAssignedStaff", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "EmployeeTaskCheckList", "TaskCheckList")]
        public EntityCollection<TaskCheckList> TaskCheckLists
        {
            // TaskCheckLists uses EmployeeTaskCheckList, and TaskCheckLists1 uses
            // EmployeeTaskCheckList1. They are two separate relationships to TaskCheckList.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<TaskCheckList>("Callator.EmployeeTaskCheckList", "TaskCheckList");
            }
    		set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<TaskCheckList>("Callator.EmployeeTaskCheckList", "TaskCheckList", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "EmployeeTaskCheckList1", "TaskCheckList")]
        public EntityCollection<TaskCheckList> TaskCheckLists1
        {
            // TaskCheckLists1 is the EmployeeTaskCheckList1 end and is distinct from
            // TaskCheckLists.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<TaskCheckList>("Callator.EmployeeTaskCheckList1", "TaskCheckList");
            }
    		set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<TaskCheckList>("Callator.EmployeeTaskCheckList1", "TaskCheckList", value);
                }
            }
        }

        #endregion

        #region Binding Properties

        /// <summary>
        /// Exposes FamilyStatus as a nullable byte for data binding. Null maps to null in both
        /// directions, and any byte converts to FamilyStatuses even when the enum has no member
        /// with that number. The DesignerSerializationVisibility.Hidden setting keeps designers
        /// from writing the value into generated code.
        /// </summary>
        [Bindable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Nullable<byte> bFamilyStatus
        {
            get
            {
                // The nullable enum converts to a nullable byte; for example, FamilyStatuses value
                // 2 reads as (byte?)2, and null reads as null.
                return (Nullable<byte>)FamilyStatus;
            }
            set
            {
                // Writes through the FamilyStatus property, so its hooks, change reporting and
                // byte round trip all run.
                FamilyStatus = (Nullable<FamilyStatuses>)value;
            }
        }

        /// <summary>
        /// Exposes DefaultAppointmentView as a nullable byte for binding. The underlying enum is
        /// not nullable.
        /// </summary>
        [Bindable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Nullable<byte> bDefaultAppointmentView
        {
            get
            {
                // Always returns a value and never null, because the non-nullable enum converts to
                // a byte that is then wrapped.
                return (byte)DefaultAppointmentView;
            }
            set
            {
                // Reading value.Value means a null from the binding throws
                // InvalidOperationException, so a binding must supply a number. For example, 3 is
                // stored as (AppointmentViews)3 through the DefaultAppointmentView setter.
                DefaultAppointmentView = (AppointmentViews)value.Value;
            }
        }

        /// <summary>
        /// Salutation is the fourth slot of NameFormat. The getter parses it out of Name on every
        /// read; nothing is cached.
        /// </summary>
        [Bindable(true)]
        public string Salutation
        {
            get
            {
                // Parse.Name extracts one part from the current Name string. An empty Name is what
                // the container factory seeds.
                return Parse.Name(Name, NameParts.Salutation);
            }
            set
            {
                // Re-reads the other four parts from the current Name, puts the new salutation in
                // slot 3, and stores the result through Name. For example, last "Smith", first
                // "Ann", no middle initial, salutation "Dr", no suffix gives "Smith, Ann, , Dr, ",
                // and TrimEnd turns it into "Smith, Ann, , Dr". Only trailing spaces and commas
                // are removed; separators for empty parts in the middle stay.
                Name = string.Format(NameFormat, Parse.Name(Name, NameParts.LastName), Parse.Name(Name, NameParts.FirstName), Parse.Name(Name, NameParts.MiddleInitial), value, Parse.Name(Name, NameParts.Suffix)).TrimEnd(" ,".ToCharArray());
            }
        }

        /// <summary>
        /// FirstName is slot 1 of NameFormat and is read from Name through Parse.Name.
        /// </summary>
        [Bindable(true)]
        public string FirstName
        {
            get
            {
                return Parse.Name(Name, NameParts.FirstName);
            }
            set
            {
                // Rebuilds Name with the new first name in slot 1 and the other parts as currently
                // parsed. For example, last "Smith" with a new first name "Ann" and nothing else
                // gives "Smith, Ann" after the trailing ", , , " is trimmed.
                Name = string.Format(NameFormat, Parse.Name(Name, NameParts.LastName), value, Parse.Name(Name, NameParts.MiddleInitial), Parse.Name(Name, NameParts.Salutation), Parse.Name(Name, NameParts.Suffix)).TrimEnd(" ,".ToCharArray());
            }
        }

        /// <summary>
        /// MiddleInitial is slot 2 of NameFormat. Its value is written as given, with no truncation
        /// to one character.
        /// </summary>
        [Bindable(true)]
        public string MiddleInitial
        {
            get
            {
                return Parse.Name(Name, NameParts.MiddleInitial);
            }
            set
            {
                // Rebuilds Name with the new middle initial in slot 2. For example, last "Smith",
                // empty first name and initial "J" give "Smith, , J, , ", which is stored as
                // "Smith, , J" because only trailing separators are trimmed.
                Name = string.Format(NameFormat, Parse.Name(Name, NameParts.LastName), Parse.Name(Name, NameParts.FirstName), value, Parse.Name(Name, NameParts.Salutation), Parse.Name(Name, NameParts.Suffix)).TrimEnd(" ,".ToCharArray());
            }
        }

        /// <summary>
        /// LastName is slot 0 of NameFormat, so it always leads the stored Name string.
        /// </summary>
        [Bindable(true)]
        public string LastName
        {
            get
            {
                return Parse.Name(Name, NameParts.LastName);
            }
            set
            {
                // Rebuilds Name with the new last name in slot 0. If every part is empty, ""
                // formats to ", , , , ", which trims to "".
                Name = string.Format(NameFormat, value, Parse.Name(Name, NameParts.FirstName), Parse.Name(Name, NameParts.MiddleInitial), Parse.Name(Name, NameParts.Salutation), Parse.Name(Name, NameParts.Suffix)).TrimEnd(" ,".ToCharArray());
            }
        }

        /// <summary>
        /// Suffix is the last slot, 4, so an empty suffix is the first thing TrimEnd removes.
        /// </summary>
        [Bindable(true)]
        public string Suffix
        {
            get
            {
                return Parse.Name(Name, NameParts.Suffix);
            }
            set
            {
                // Rebuilds Name with the new suffix in slot 4. For example, "Smith, Ann" with
                // suffix "Jr" becomes "Smith, Ann, , , Jr", and nothing is trimmed because the
                // string ends in a letter.
                Name = string.Format(NameFormat, Parse.Name(Name, NameParts.LastName), Parse.Name(Name, NameParts.FirstName), Parse.Name(Name, NameParts.MiddleInitial), Parse.Name(Name, NameParts.Salutation), value).TrimEnd(" ,".ToCharArray());
            }
        }

        /// <summary>
        /// The address part getters read through Parse.Address, while the setters rebuild through
        /// Design.Address. Every setter writes the whole string back through Address, so one part
        /// change fires Address's hooks and OnAddressChanged once.
        /// </summary>
        [Bindable(true)]
        public string AddressStreet1
        {
            get
            {
                return Parse.Address(Address, AddressParts.Street);
            }
            set
            {
                // Builds a Design.Address from the current Address string, replaces Street, and
                // stores the object's ToString() result as the new Address.
                Address = new Design.Address(Address) { Street = value }.ToString();
            }
        }

        [Bindable(true)]
        public string AddressStreet2
        {
            get
            {
                // Street2 is read from the same Address string through Parse.Address.
                return Parse.Address(Address, AddressParts.Street2);
            }
            set
            {
                // Rebuilds the whole Address with only Street2 replaced and leaves the other parts
                // as the Design.Address constructor read them.
                Address = new Design.Address(Address) { Street2 = value }.ToString();
            }
        }

        [Bindable(true)]
        public string AddressCity
        {
            get
            {
                // City is read from the current Address string on every access.
                return Parse.Address(Address, AddressParts.City);
            }
            set
            {
                // Replaces City in a Design.Address built from the current Address and stores its
                // ToString() result.
                Address = new Design.Address(Address) { City = value }.ToString();
            }
        }

        [Bindable(true)]
        public string AddressState
        {
            get
            {
                // State is read from the current Address string through Parse.Address.
                return Parse.Address(Address, AddressParts.State);
            }
            set
            {
                // Replaces State and writes the rebuilt string through the Address setter.
                Address = new Design.Address(Address) { State = value }.ToString();
            }
        }

        [Bindable(true)]
        public string AddressPostalCode
        {
            get
            {
                // PostalCode is read from the current Address string through Parse.Address.
                return Parse.Address(Address, AddressParts.PostalCode);
            }
            set
            {
                // Replaces PostalCode and writes the rebuilt string through the Address setter.
                Address = new Design.Address(Address) { PostalCode = value }.ToString();
            }
        }

        [Bindable(true)]
        public string AddressCountry
        {
            get
            {
                // Country is read from the current Address string through Parse.Address.
                return Parse.Address(Address, AddressParts.Country);
            }
            set
            {
                // Replaces Country and writes the rebuilt string through the Address setter.
                Address = new Design.Address(Address) { Country = value }.ToString();
            }
        }

        #endregion

        #region IContact

        /// <summary>
        /// IContact member. For an employee it always returns null, so a caller that reads a price
        /// list through IContact gets none here.
        /// </summary>
        public PriceList PriceList
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// An employee always counts as an individual; this is constant and unrelated to
        /// DefaultContactIndividual.
        /// </summary>
        public bool Individual
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Always reports ContactTypes.Employee, letting IContact callers tell employees apart from
        /// other contact kinds.
        /// </summary>
        public ContactTypes ContactType
        {
            get
            {
                return ContactTypes.Employee;
            }
        }

        /// <summary>
        /// Always Guid.Empty, so every employee reports the same ContactID. The employee's own key
        /// is in ID.
        /// </summary>
        public Guid ContactID
        {
            get
            {
                return Guid.Empty;
            }
        }

        /// <summary>
        /// Builds the address list once and returns the cached array afterwards. Order is Email,
        /// then HomeEmail, then each account's EmailAddress in collection order. For example, with
        /// Email set, HomeEmail empty and two accounts, the result has three entries with Email
        /// first.
        /// </summary>
        public string[] AllEmailAddresses
        {
            get
            {
                // Null means not built yet. After the first read the same array is returned even
                // if Email, HomeEmail or EmailAccounts change later.
                if (_EmailAddresses == null)
                {
                    List<string> addresses = new List<string>();
                    // Email is cast to object for Validation.Empty, and a value it reports empty
                    // is skipped.
                    if (!Caltanex.Validation.Empty((object)Email))
                        addresses.Add(Email);
                    // HomeEmail gets the same emptiness check as Email.
                    if (!Caltanex.Validation.Empty((object)HomeEmail))
                        addresses.Add(HomeEmail);
                    // Account addresses are added without an emptiness check and without removing
                    // duplicates, so an account whose address equals Email appears twice. Reading
                    // EmailAccounts here uses whatever the relationship collection holds at that
                    // moment.
                    addresses.AddRange(EmailAccounts.Select(account => account.EmailAddress).ToArray());
                    // The list is frozen into an array and stored in _EmailAddresses for every
                    // later read.
                    _EmailAddresses = addresses.ToArray();
                }
                return _EmailAddresses;
            }
        }

        #endregion

        #region CallatorObject

        /// <summary>
        /// Overrides the base hook with an empty body, so Refresh on an employee does nothing.
        /// </summary>
        public override void Refresh()
        {
        }

        /// <summary>
        /// Always returns UpdateResults.Successfull, whatever happened during the save.
        /// </summary>
        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }

        /// <summary>
        /// Always returns ValidationResults.Valid, so no employee-specific validation runs through
        /// this hook before a save.
        /// </summary>
        public override ValidationResults Saving()
        {
            return ValidationResults.Valid;
        }

        #endregion

        /// <summary>
        /// Creates an employee with defaults and adds it to the given container. Fields are written
        /// directly in the initializer, which bypasses every setter, hook and change notification
        /// except Signature's. A null DataContext fails at the AddToEmployeeSet call after the
        /// object is built.
        /// </summary>
        public static Employee CreateEmployee(CallatorContainer DataContext)
        {
            // Each of the 13 non-nullable string columns is seeded with string.Empty here, so the
            // new entity never carries null in a column whose setter would reject it. Numeric
            // defaults are PlanningDays 7, CollabrativeDays 7, checkEmailInterval 10 and
            // ExchangeSyncInterval 60. Booleans are false except ConfirmDeletions,
            // checkEmailOnStart and DefaultNotifyAppointments, which are true. Sex is "N",
            // ActivationDate is the current UTC time, and the key comes from Database.NewGuid().
            Employee employee = new Employee
            {
                _ActivationDate = DateTime.UtcNow,
                _Address = string.Empty,
                Signature = string.Empty,
                _CollabrativeCalendar = string.Empty,
                _DayCalendar = string.Empty,
                _WeekCalendar = string.Empty,
                _WorkWeekCalendar = string.Empty,
                _SyncEmail = false,
                _Status = false,
                _Spouse = string.Empty,
                _SIN = string.Empty,
                _SignatureAlways = false,
                _ShowToday = false,
                _ShowSelfOnly = false,
                _ShowFullDayUnavailable = false,
                _Sex = "N",
                _RespondToReadReceipts = false,
                _ReceivesSocialSecurity = false,
                _ProductWebsite = false,
                _PopupUpdateErrors = false,
                _PopupSyncErrors = false,
                _PopupEmailErrors = false,
                _PlanningDays = 7,
                _Phone1Ext = string.Empty,
                _Phone1 = string.Empty,
                _PagerExt = string.Empty,
                _Pager = string.Empty,
                _OutlookTaskPush = false,
                _OutlookTaskImport = false,
                _OutlookEmployeePush = false,
                _OutlookContactSaveNew = false,
                _OutlookContactPushType = 0,
                _OutlookContactImport = false,
                _OutlookAppointmentsPush = false,
                _OutlookAppointmentsImport = false,
                _NotifyPOs = false,
                _NotifyPOL = false,
                _NotifyNewOrder = false,
                _NotifyNewIncident = false,
                _NotifyInvoiceReminders = false,
                _Note = string.Empty,
                _Name = string.Empty,
                _MonthCalendar = string.Empty,
                _MillageReembursement = 0m,
                _Manager = string.Empty,
                _KeepContactEmailRecordDefault = false,
                _JobTitle = string.Empty,
                _isManager = false,
                _HomePhone1 = string.Empty,
                _HomeEmail = string.Empty,
                _Fax1 = string.Empty,
                _ExchangeSyncInterval = 60,
                _Email = string.Empty,
                _Department = string.Empty,
                _ExchangeDomain = string.Empty,
                _ExchangeLogin = string.Empty,
                _ExchangePassword = string.Empty,
                _ExchangeServiceUrl = string.Empty,
                _DefaultSendPlainText = false,
                _DefaultNotifyAppointments = true,
                _DefaultContactIndividual = false,
                _DefaultAppointmentView = AppointmentViews.Daysheet,
                _ConfirmUpdates = false,
                _ConfirmDeletions = true,
                _ConfirmAdditions = false,
                _CollabrativeDays = 7,
                _CheckSpellingOnSend = false,
                _checkEmailOnStart = true,
                _checkEmailInterval = 10,
                _Cell = string.Empty,
                _Assistant = string.Empty,
                _AREntryType = 0,
                _AppointmentOrder = string.Empty,
                _ID = Database.NewGuid(),
                _BloodType = string.Empty,
                _CountryIdentID = string.Empty
            };
            // Adds the entity to the container's employee set, where it waits as a new object
            // until the caller saves changes; this method never saves.
            DataContext.AddToEmployeeSet(employee);
            // Clears the _Updating flag declared outside this file, after the entity has been
            // added to the container.
            employee._Updating = false;
            // The returned entity is already tracked by DataContext, unlike the result of the
            // explicit-argument factory.
            return employee;
        }

        #region Reminders

        /// <summary>
        /// Reads the current user's reminder time for one item over a raw connection. All four
        /// reminder methods scope rows to CurrentUser.Employee.ID, so they see only that employee's
        /// reminders.
        /// </summary>
        public static Nullable<DateTime> ReturnReminder(Guid ItemID, IDbConnection con)
        {
            // Both Guids are placed in the SQL text through Guid.ToString(), which gives the
            // 36-character hyphenated form, wrapped in single quotes. No DBParam values are
            // passed.
            object reminder = Database.Value("SELECT Reminder FROM Reminders WHERE UserID = '" + CurrentUser.Employee.ID + "' AND ItemID = '" + ItemID + "'", con, new DBParam[0]);
            // A value that Validation.Empty reports empty, such as no row, becomes a null
            // reminder.
            if (Caltanex.Validation.Empty(reminder))
                return null;
            // Any other value is unboxed as a DateTime, so the column value must box as DateTime.
            return (DateTime)reminder;
        }

        /// <summary>
        /// Sets or clears the current user's reminder for ItemID over a raw connection. The
        /// TableName argument is stored as a column value in the row; it is not the table written
        /// to.
        /// </summary>
        public static void SaveReminder(string TableName, Guid ItemID, Nullable<DateTime> ReminderDateTime, IDbConnection con)
        {
            // A null time deletes the user's reminder row for the item instead of saving, so
            // clearing a reminder means passing null.
            if (!ReminderDateTime.HasValue)
            {
                // Deletes every row matching this user and item. When no row exists, nothing
                // happens.
                Database.ExecuteCmd("DELETE FROM Reminders WHERE UserID = '" + CurrentUser.Employee.ID + "' AND ItemID = '" + ItemID + "'", con, new DBParam[0]);
            }
            else
            {
                // Looks up an existing row ID so the save can reuse it rather than generate a new
                // one.
                object reminderID = Database.Value("Select ID From Reminders Where UserID = '" + CurrentUser.Employee.ID + "' AND ItemID = '" + ItemID + "'", con, new DBParam[0]);
                // Validation.Null is used here instead of the Validation.Empty test in
                // ReturnReminder. When no ID comes back, a fresh one from Database.NewGuid() is
                // used.
                if (Caltanex.Validation.Null(reminderID))
                    reminderID = Database.NewGuid();
                // Passes the table "Reminders", the chosen ID and four column/value pairs: the
                // reminder time, the current user's ID, TableName and ItemID. The cast requires
                // the looked-up ID to box as a Guid.
                Database.SaveRecordToDB("Reminders", (Guid)reminderID, con, new KeyValuePair<string, object>[]
                {
                    new KeyValuePair<string, object>("Reminder", ReminderDateTime.Value),
                    new KeyValuePair<string, object>("UserID", CurrentUser.Employee.ID),
                    new KeyValuePair<string, object>("TableName", TableName),
                    new KeyValuePair<string, object>("ItemID", ItemID)
                });
            }
        }

        /// <summary>
        /// The container version of SaveReminder. It decides between delete, create and update for
        /// the current user's reminder on ItemID, and leaves the changes pending in DataContext for
        /// the caller to save.
        /// </summary>
        public static void SaveReminder(ReminderTypes ReminderType, Guid ItemID, Nullable<DateTime> ReminderDateTime, CallatorContainer DataContext)
        {
            // Finds the first reminder for this user and item. With no OrderBy, which row is first
            // among several is up to the database.
            Reminder reminder = DataContext.Reminders.Where(r => r.EmployeeID == CurrentUser.Employee.ID && r.ItemID == ItemID).FirstOrDefault();
            // A null time means remove: the existing reminder, if any, is marked for deletion;
            // with no reminder nothing happens.
            if (!ReminderDateTime.HasValue)
            {
                // DeleteObject only marks the entity as deleted; the row goes away when the caller
                // saves the container.
                if (reminder != null)
                    DataContext.DeleteObject(reminder);
            }
            else if (reminder == null)
            {
                // No existing row: Reminder.CreateReminder is given the container, the current
                // user's ID, the item, the reminder type and the time.
                Reminder.CreateReminder(DataContext, CurrentUser.Employee.ID, ItemID, ReminderType, ReminderDateTime.Value);
            }
            else
            {
                // An existing row gets only the new time. Its stored reminder type stays as it
                // was, even when ReminderType differs.
                reminder.ReminderTime = ReminderDateTime;
            }
        }

        /// <summary>
        /// Returns the current user's reminder time for ItemID through the container.
        /// </summary>
        public static Nullable<DateTime> ReturnReminder(Guid ItemID, CallatorContainer DataContext)
        {
            // FirstOrDefault over the nullable ReminderTime projection returns null both when no
            // row exists and when the row's time is null, so the two cases look the same to
            // callers. Without an OrderBy, the chosen row among several is up to the database.
            return DataContext.Reminders
                .Where(r => r.EmployeeID == CurrentUser.Employee.ID && r.ItemID == ItemID)
                .Select(r => r.ReminderTime)
                .FirstOrDefault();
        }

        #endregion

        #region Subordinates

        /// <summary>
        /// Returns the IDs of every employee below EmployeeID by following SuperiorID links
        /// downward. A null DataContext makes the method create and dispose its own container.
        /// </summary>
        public static List<Guid> Subordinates(Guid EmployeeID, CallatorContainer DataContext)
        {
            // When the static map holds the key, its stored list is returned at once, with no
            // query and no context created.
            if (m_Subordinates.ContainsKey(EmployeeID))
                return m_Subordinates[EmployeeID];

            // Records whether this call created the container, so only a container created here is
            // disposed and a caller's container stays open.
            bool ownsContext = false;
            if (DataContext == null)
            {
                ownsContext = true;
                // ApplicationSettings.CreateDataContext supplies the container when the caller
                // passes none.
                DataContext = ApplicationSettings.CreateDataContext();
            }
            try
            {
                // Starts an empty list that SubordinateHelper fills depth-first. The root
                // EmployeeID is not placed in it first.
                List<Guid> subordinates = new List<Guid>();
                SubordinateHelper(ref subordinates, EmployeeID, DataContext);
                // The list holds plain Guids, so returning it before the finally block disposes
                // the container leaves nothing dependent on that container.
                return subordinates;
            }
            finally
            {
                // Only a container created by this method is disposed; one passed in by the caller
                // is left for the caller to dispose.
                if (ownsContext)
                    DataContext.Dispose();
            }
        }

        /// <summary>
        /// Depth-first walk: for each employee whose SuperiorID equals CurrentEmployeeID, the ID is
        /// added and the walk goes into that employee's own subordinates. For example, if A
        /// supervises B and C and B supervises D, and the query yields B before C, the list becomes
        /// B, D, C.
        /// </summary>
        private static void SubordinateHelper(ref List<Guid> Subordinates, Guid CurrentEmployeeID, CallatorContainer DataContext)
        {
            // Runs one query per visited employee against the same container, selecting only IDs.
            foreach (Guid subordinateID in DataContext.EmployeeSet.Where(es => es.SuperiorID == CurrentEmployeeID).Select(es => es.ID))
            {
                // An ID already in the list is neither added again nor walked again, which stops
                // the recursion when SuperiorID links form a loop. With a loop A→B→A, walking from
                // A adds B and then A, and stops there. List.Contains is a linear scan, so each
                // check costs time proportional to the list length.
                if (!Subordinates.Contains(subordinateID))
                {
                    Subordinates.Add(subordinateID);
                    // Recurses with the same list passed by reference, so all levels append to one
                    // shared result.
                    SubordinateHelper(ref Subordinates, subordinateID, DataContext);
                }
            }
        }

        /// <summary>
        /// Empties the static subordinate map for every caller in the process, so later
        /// Subordinates calls find no stored entry and query the container.
        /// </summary>
        public static void ClearSubordinateCache()
        {
            m_Subordinates.Clear();
        }

        #endregion

    }
}
