/*
 * Defines an email record that the entity framework tracks, with change-notifying scalar
 * properties and navigation properties to its attachments, addresses, owning employee and sending
 * account. Read-only helpers turn the related address rows into display strings and build an HTML
 * "Original Message" header from them. Static factories create emails: one fills defaults from the
 * current user and adds the email to the data context, one layers folder, sender and content on
 * top of it, and one builds a detached email from explicit values. A pair of query builders
 * restrict which emails an employee may see. A parser rewrites local image paths in HTML into
 * content-id references and returns the matching path map.
 */
namespace Evolution.API
{
    using System;
    using System.Windows.Forms;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.Security.Cryptography;
    using System.Text.RegularExpressions;
    using System.Xml.Serialization;
    using Caltanex.Text;


    /// <summary>
    /// Entity mapped to the "Email" type of the conceptual model; serializable both through the
    /// binary serializer and as a data contract that keeps object references, so shared related
    /// entities are not duplicated in a graph.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Callator", Name="Email")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class Email : CallatorObject, ICallatorObject
    {
        #region Primitive Properties
    
        /// <summary>
        /// Entity key of the email; it is the only scalar property whose setter compares against
        /// the current value, so assigning the same Guid raises no changing or changed
        /// notifications.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Skipping equal values avoids reporting a change to the key, which the change
                // tracker would treat as an attempt to modify an entity key.
                if (_ID != value)
                {
                    this.ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Guid _ID;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime Modified
        {
            get
            {
                return _Modified;
            }
            set
            {
                // Unlike ID, this and the other scalar setters report changing and changed even
                // when the new value equals the old one, so the entity can be marked modified by a
                // no-op assignment.
                this.ReportPropertyChanging("Modified");
                _Modified = StructuralObject.SetValidValue(value, "Modified");
                this.ReportPropertyChanged("Modified");
            }
        }
        private global::System.DateTime _Modified;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> ModifiedByID
        {
            get
            {
                return _ModifiedByID;
            }
            set
            {
                this.ReportPropertyChanging("ModifiedByID");
                _ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
                this.ReportPropertyChanged("ModifiedByID");
            }
        }
        private Nullable<global::System.Guid> _ModifiedByID;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> EmployeeID
        {
            get
            {
                return _EmployeeID;
            }
            set
            {
                this.ReportPropertyChanging("EmployeeID");
                _EmployeeID = StructuralObject.SetValidValue(value, "EmployeeID");
                this.ReportPropertyChanged("EmployeeID");
            }
        }
        private Nullable<global::System.Guid> _EmployeeID;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid FolderID
        {
            get
            {
                return _FolderID;
            }
            set
            {
                this.ReportPropertyChanging("FolderID");
                _FolderID = StructuralObject.SetValidValue(value, "FolderID");
                this.ReportPropertyChanged("FolderID");
            }
        }
        private global::System.Guid _FolderID;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public byte LocationType
        {
            get
            {
                return _LocationType;
            }
            set
            {
                this.ReportPropertyChanging("LocationType");
                _LocationType = StructuralObject.SetValidValue(value, "LocationType");
                this.ReportPropertyChanged("LocationType");
            }
        }
        private byte _LocationType;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ServerID
        {
            get
            {
                return _ServerID;
            }
            set
            {
                this.ReportPropertyChanging("ServerID");
                // The true argument marks the string as nullable, so null is stored as is; Message
                // passes false instead and its setter rejects null.
                _ServerID = StructuralObject.SetValidValue(value, true, "ServerID");
                this.ReportPropertyChanged("ServerID");
            }
        }
        private string _ServerID;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Message
        {
            get
            {
                return _Message;
            }
            set
            {
                this.ReportPropertyChanging("Message");
                // Message is declared non-nullable, so assigning null throws from SetValidValue
                // rather than being stored; the factories set it to string.Empty for that reason.
                _Message = StructuralObject.SetValidValue(value, false, "Message");
                this.ReportPropertyChanged("Message");
            }
        }
        private string _Message;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime Date
        {
            get
            {
                return _Date;
            }
            set
            {
                this.ReportPropertyChanging("Date");
                _Date = StructuralObject.SetValidValue(value, "Date");
                this.ReportPropertyChanged("Date");
            }
        }
        private global::System.DateTime _Date;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> DueDate
        {
            get
            {
                return _DueDate;
            }
            set
            {
                this.ReportPropertyChanging("DueDate");
                _DueDate = StructuralObject.SetValidValue(value, "DueDate");
                this.ReportPropertyChanged("DueDate");
            }
        }
        private Nullable<global::System.DateTime> _DueDate;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public byte Importance
        {
            get
            {
                return _Importance;
            }
            set
            {
                this.ReportPropertyChanging("Importance");
                _Importance = StructuralObject.SetValidValue(value, "Importance");
                this.ReportPropertyChanged("Importance");
            }
        }
        private byte _Importance;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Subject
        {
            get
            {
                return _Subject;
            }
            set
            {
                this.ReportPropertyChanging("Subject");
                _Subject = StructuralObject.SetValidValue(value, true, "Subject");
                this.ReportPropertyChanged("Subject");
            }
        }
        private string _Subject;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<EmailMessageTypes> MessageType
        {
            get
            {
                return _MessageType;
            }
            set
            {
                this.ReportPropertyChanging("MessageType");
                // A null input yields a null short, which the first comparison maps back to a null
                // enum; otherwise the short result is cast to EmailMessageTypes. SetValidValue is
                // called twice with the same input, once for the null test and once for the value.
                _MessageType = StructuralObject.SetValidValue(value == null ? (Nullable<short>)null : (short)value, "MessageType") == null ? (Nullable<EmailMessageTypes>)null : (EmailMessageTypes)StructuralObject.SetValidValue(value == null ? (Nullable<short>)null : (short)value, "MessageType");
                this.ReportPropertyChanged("MessageType");
            }
        }
        private Nullable<EmailMessageTypes> _MessageType;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool New
        {
            get
            {
                return _New;
            }
            set
            {
                this.ReportPropertyChanging("New");
                _New = StructuralObject.SetValidValue(value, "New");
                this.ReportPropertyChanged("New");
            }
        }
        private bool _New;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<byte> Flag
        {
            get
            {
                return _Flag;
            }
            set
            {
                this.ReportPropertyChanging("Flag");
                _Flag = StructuralObject.SetValidValue(value, "Flag");
                this.ReportPropertyChanged("Flag");
            }
        }
        private Nullable<byte> _Flag;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool hasAttachments
        {
            get
            {
                return _hasAttachments;
            }
            set
            {
                this.ReportPropertyChanging("hasAttachments");
                _hasAttachments = StructuralObject.SetValidValue(value, "hasAttachments");
                this.ReportPropertyChanged("hasAttachments");
            }
        }
        private bool _hasAttachments;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public byte Status
        {
            get
            {
                return _Status;
            }
            set
            {
                this.ReportPropertyChanging("Status");
                _Status = StructuralObject.SetValidValue(value, "Status");
                this.ReportPropertyChanged("Status");
            }
        }
        private byte _Status;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string FromAddress
        {
            get
            {
                return _FromAddress;
            }
            set
            {
                this.ReportPropertyChanging("FromAddress");
                _FromAddress = StructuralObject.SetValidValue(value, true, "FromAddress");
                this.ReportPropertyChanged("FromAddress");
            }
        }
        private string _FromAddress;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool Personal
        {
            get
            {
                return _Personal;
            }
            set
            {
                this.ReportPropertyChanging("Personal");
                _Personal = StructuralObject.SetValidValue(value, "Personal");
                this.ReportPropertyChanged("Personal");
            }
        }
        private bool _Personal;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> RepliedOn
        {
            get
            {
                return _RepliedOn;
            }
            set
            {
                this.ReportPropertyChanging("RepliedOn");
                _RepliedOn = StructuralObject.SetValidValue(value, "RepliedOn");
                this.ReportPropertyChanged("RepliedOn");
            }
        }
        private Nullable<global::System.DateTime> _RepliedOn;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string FromName
        {
            get
            {
                return _FromName;
            }
            set
            {
                this.ReportPropertyChanging("FromName");
                _FromName = StructuralObject.SetValidValue(value, true, "FromName");
                this.ReportPropertyChanged("FromName");
            }
        }
        private string _FromName;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public byte ReceiptType
        {
            get
            {
                return _ReceiptType;
            }
            set
            {
                this.ReportPropertyChanging("ReceiptType");
                _ReceiptType = StructuralObject.SetValidValue(value, "ReceiptType");
                this.ReportPropertyChanged("ReceiptType");
            }
        }
        private byte _ReceiptType;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public byte ResponseType
        {
            get
            {
                return _ResponseType;
            }
            set
            {
                this.ReportPropertyChanging("ResponseType");
                _ResponseType = StructuralObject.SetValidValue(value, "ResponseType");
                this.ReportPropertyChanged("ResponseType");
            }
        }
        private byte _ResponseType;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ReadReceiptAddress
        {
            get
            {
                return _ReadReceiptAddress;
            }
            set
            {
                this.ReportPropertyChanging("ReadReceiptAddress");
                _ReadReceiptAddress = StructuralObject.SetValidValue(value, true, "ReadReceiptAddress");
                this.ReportPropertyChanged("ReadReceiptAddress");
            }
        }
        private string _ReadReceiptAddress;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool DeleteOriginal
        {
            get
            {
                return _DeleteOriginal;
            }
            set
            {
                this.ReportPropertyChanging("DeleteOriginal");
                _DeleteOriginal = StructuralObject.SetValidValue(value, "DeleteOriginal");
                this.ReportPropertyChanged("DeleteOriginal");
            }
        }
        private bool _DeleteOriginal;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> ForwardedOn
        {
            get
            {
                return _ForwardedOn;
            }
            set
            {
                this.ReportPropertyChanging("ForwardedOn");
                _ForwardedOn = StructuralObject.SetValidValue(value, "ForwardedOn");
                this.ReportPropertyChanged("ForwardedOn");
            }
        }
        private Nullable<global::System.DateTime> _ForwardedOn;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool NoSendLog
        {
            get
            {
                return _NoSendLog;
            }
            set
            {
                this.ReportPropertyChanging("NoSendLog");
                _NoSendLog = StructuralObject.SetValidValue(value, "NoSendLog");
                this.ReportPropertyChanged("NoSendLog");
            }
        }
        private bool _NoSendLog;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> EmailAccountID
        {
            get
            {
                return _EmailAccountID;
            }
            set
            {
                this.ReportPropertyChanging("EmailAccountID");
                _EmailAccountID = StructuralObject.SetValidValue(value, "EmailAccountID");
                this.ReportPropertyChanged("EmailAccountID");
            }
        }
        private Nullable<global::System.Guid> _EmailAccountID;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> DeletedOn
        {
            get
            {
                return _DeletedOn;
            }
            set
            {
                this.ReportPropertyChanging("DeletedOn");
                _DeletedOn = StructuralObject.SetValidValue(value, "DeletedOn");
                this.ReportPropertyChanged("DeletedOn");
            }
        }
        private Nullable<global::System.DateTime> _DeletedOn;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> MovedOn
        {
            get
            {
                return _MovedOn;
            }
            set
            {
                this.ReportPropertyChanging("MovedOn");
                _MovedOn = StructuralObject.SetValidValue(value, "MovedOn");
                this.ReportPropertyChanged("MovedOn");
            }
        }
        private Nullable<global::System.DateTime> _MovedOn;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> RestoredOn
        {
            get
            {
                return _RestoredOn;
            }
            set
            {
                this.ReportPropertyChanging("RestoredOn");
                _RestoredOn = StructuralObject.SetValidValue(value, "RestoredOn");
                this.ReportPropertyChanged("RestoredOn");
            }
        }
        private Nullable<global::System.DateTime> _RestoredOn;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> ViewedOn
        {
            get
            {
                return _ViewedOn;
            }
            set
            {
                this.ReportPropertyChanging("ViewedOn");
                _ViewedOn = StructuralObject.SetValidValue(value, "ViewedOn");
                this.ReportPropertyChanged("ViewedOn");
            }
        }
        private Nullable<global::System.DateTime> _ViewedOn;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Keywords
        {
            get
            {
                return _Keywords;
            }
            set
            {
                this.ReportPropertyChanging("Keywords");
                _Keywords = StructuralObject.SetValidValue(value, true, "Keywords");
                this.ReportPropertyChanged("Keywords");
            }
        }
        private string _Keywords;

        #endregion

        /// <summary>
        /// Display list of the To recipients, built on each read from the related EmailAddresses
        /// collection, so it reflects only the address rows that are loaded or attached.
        /// </summary>
        public string ToAddresses
        {
            get
            {
                // Entries are joined with "; "; an entry whose Name is empty shows only its
                // address, otherwise it becomes "Name <Address>", so names N1 and empty with
                // addresses A1 and A2 give "N1 <A1>; A2". No recipients gives an empty string.
                return string.Join("; ", from ea in EmailAddresses where ea.Type == EmailAddressTypes.To select Caltanex.Validation.Empty(ea.Name) ? ea.Address : ea.Name + " <" + ea.Address + ">");
            }
        }
        /// <summary>
        /// Same formatting as ToAddresses, filtered to CC address rows.
        /// </summary>
        public string CCAddresses
        {
            get
            {
                return string.Join("; ", from ea in EmailAddresses where ea.Type == EmailAddressTypes.CC select Caltanex.Validation.Empty(ea.Name) ? ea.Address : ea.Name + " <" + ea.Address + ">");
            }
        }
        /// <summary>
        /// Same formatting as ToAddresses, filtered to BCC address rows; Header does not include
        /// this list.
        /// </summary>
        public string BCCAddresses
        {
            get
            {
                return string.Join("; ", from ea in EmailAddresses where ea.Type == EmailAddressTypes.BCC select Caltanex.Validation.Empty(ea.Name) ? ea.Address : ea.Name + " <" + ea.Address + ">");
            }
        }

        /// <summary>
        /// HTML block placed above quoted text when replying or forwarding; each read rebuilds it
        /// from the current property values and address rows.
        /// </summary>
        public string Header
        {
            get
            {
                // Angle brackets are removed from the sender name and address, and the address is
                // then wrapped in &lt; and &gt; entities, so a null name becomes an empty string
                // and the block shows " <address>" as text rather than as a tag.
                string msg = "<div id=\"OriginalMessageHeader\">-----Original Message-----" +
                    "<br/>From: " + (FromName ?? string.Empty).Replace("<", "").Replace(">", "") + " &lt;" + (FromAddress ?? string.Empty).Replace("<", "").Replace(">", "") + "&gt;";

                // The UTC Date is converted to local time before formatting with a month
                // abbreviation, day, two-digit year and 12-hour clock; each line is passed to
                // StringEx.Append with "<br/>" as its separator argument.
                StringEx.Append(ref msg, "Sent: " + Date.ToLocalTime().ToString("MMM/d/yy h:mm tt").Replace("<", "").Replace(">", ""), "<br/>");
                // Recipient lists keep their brackets but encode them as entities, so "Name
                // <address>" displays literally instead of being parsed as HTML.
                StringEx.Append(ref msg, "To: " + ToAddresses.Replace("<", "&lt;").Replace(">", "&gt;"), "<br/>");
                StringEx.Append(ref msg, "Cc: " + CCAddresses.Replace("<", "&lt;").Replace(">", "&gt;"), "<br/>");
                // Subject, like the sender fields, has brackets stripped rather than encoded, and
                // a null subject is treated as empty.
                StringEx.Append(ref msg, "Subject: " + (Subject ?? string.Empty).Replace("<", "").Replace(">", ""), "<br/>");

                // Closes the header div and adds two line breaks so the quoted body starts below
                // it.
                msg += "</div><br/><br/>";
                return msg;
            }
        }

        #region Navigation Properties
    
        /// <summary>
        /// Excluded from XML and SOAP serialization but kept in the data contract; reads go through
        /// the relationship manager using the attachment foreign key association.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_EmailAttachments_Email", "EmailAttachment")]
        public EntityCollection<EmailAttachment> EmailAttachments
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<EmailAttachment>("Callator.FK_EmailAttachments_Email", "EmailAttachment");
            }
            set
            {
                // Assigning null is ignored; a non-null collection is attached through
                // InitializeRelatedCollection, which the data contract serializer relies on when
                // it rebuilds the graph.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<EmailAttachment>("Callator.FK_EmailAttachments_Email", "EmailAttachment", value);
                }
            }
        }
    
        /// <summary>
        /// Related address rows; ToAddresses, CCAddresses and BCCAddresses filter this collection
        /// by type.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_EmailAddresses_Email", "EmailAddress")]
        public EntityCollection<EmailAddress> EmailAddresses
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<EmailAddress>("Callator.FK_EmailAddresses_Email", "EmailAddress");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<EmailAddress>("Callator.FK_EmailAddresses_Email", "EmailAddress", value);
                }
            }
        }
    
        /// <summary>
        /// Owning employee, reached through the employee association; the getter returns the Value
        /// of the reference, which is null when no related employee is loaded or set.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "EmployeeEmail", "Employee")]
        public Employee Employee
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.EmployeeEmail", "Employee").Value;
            }
            // Assigning Value lets the framework update the relationship, including setting it to
            // null.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.EmployeeEmail", "Employee").Value = value;
            }
        }
        /// <summary>
        /// Hidden from designers; exposes the reference object itself so callers can load it or
        /// read its key, and a non-null value assigned here is attached with
        /// InitializeRelatedReference.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Employee> EmployeeReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.EmployeeEmail", "Employee");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Employee>("Callator.EmployeeEmail", "Employee", value);
                }
            }
        }
    
        /// <summary>
        /// Sending account, handled in the same way as Employee but through the account
        /// association.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "EmailAccountEmail", "EmailAccount")]
        public EmailAccount EmailAccount
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<EmailAccount>("Callator.EmailAccountEmail", "EmailAccount").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<EmailAccount>("Callator.EmailAccountEmail", "EmailAccount").Value = value;
            }
        }
        /// <summary>
        /// Same pattern as EmployeeReference for the account association; a null assignment is
        /// ignored.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<EmailAccount> EmailAccountReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<EmailAccount>("Callator.EmailAccountEmail", "EmailAccount");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<EmailAccount>("Callator.EmailAccountEmail", "EmailAccount", value);
                }
            }
        }

        #endregion

        public override void Refresh()
        {
        }

        /// <summary>
        /// Post-save hook that always reports success without further work.
        /// </summary>
        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }

        /// <summary>
        /// Pre-save hook that always reports the email as valid, so no field checks happen here
        /// before a save.
        /// </summary>
        public override ValidationResults Saving()
        {
            return ValidationResults.Valid;
        }

        #region Security

        /// <summary>
        /// Builds an unexecuted query of emails visible to an employee: those owned by the employee
        /// plus those with LocationType 1 whose FolderID matches the ID of a contact the contact
        /// security filter returns for that employee.
        /// </summary>
        public static IQueryable<Email> ReturnSecurityFilteredResults(Guid EmployeeID, CallatorContainer DataContext)
        {
            // The contact query is composed into the email query rather than run here, so the
            // whole filter becomes one database query when enumerated.
            IQueryable<Contact> ContactSet = Contact.ReturnSecurityFilteredResults(EmployeeID, DataContext);

            // FolderID is compared with contact IDs, so for these rows the folder field holds a
            // contact key.
            var query = DataContext.Email.Where(e => e.EmployeeID == EmployeeID || (e.LocationType == 1 && ContactSet.Any(c => c.ID == e.FolderID)));
            return query;
        }

        /// <summary>
        /// Narrows visibility to a single contact and a date: the employee's own emails are always
        /// included, while LocationType 1 emails are included only if the contact passes the
        /// contact security filter, the email is on or after DateFilter, and it is filed under the
        /// contact or one of its persons.
        /// </summary>
        public static IQueryable<Email> ReturnSecurityFilteredResults(Guid EmployeeID, Guid ContactID, DateTime DateFilter, CallatorContainer DataContext)
        {
            IQueryable<Contact> FilteredContacts = Contact.ReturnSecurityFilteredResults(EmployeeID, ContactID, DataContext);
            // Executed immediately with ToArray, so the person IDs become a fixed list that the
            // later Contains call turns into a set membership test in the query.
            Guid[] Employees = DataContext.ContactPersonSet.Where(p => p.ContactID == ContactID).Select(p => p.ID).ToArray();
            // The date test uses DueDate when present and falls back to Date, so an email dated
            // before DateFilter but due after it still matches. FilteredContacts.Any checks the
            // given ContactID once, not each email's folder, so an inaccessible contact drops all
            // of its LocationType 1 emails.
            return DataContext.Email.Where(e => e.EmployeeID == EmployeeID || (e.LocationType == 1 && FilteredContacts.Any(c => c.ID == ContactID) && ((e.DueDate ?? e.Date) >= DateFilter) && (e.FolderID == ContactID || Employees.Contains(e.FolderID))));
        }

        #endregion        

        /// <summary>
        /// Creates a blank email with defaults, fills sender data from the current user, and adds
        /// it to the given context, so it is inserted on the next save.
        /// </summary>
        public static Email CreateEmail(CallatorContainer Context)
        {
            Email newEmail = new Email();
            newEmail.ID = Database.NewGuid();
            // Date and LocationType are written to their fields, bypassing the setters, so no
            // change notifications are raised for them; Date is stored in UTC and Header converts
            // it back to local time.
            newEmail._Date = DateTime.UtcNow;
            newEmail._LocationType = 0;
            // Every email starts as text with all flags off and numeric codes zero; the strings
            // are set to empty rather than null so the non-nullable Message accepts them.
            newEmail.MessageType = EmailMessageTypes.Text;
            newEmail.New = false;
            newEmail.NoSendLog = false;
            newEmail.DeleteOriginal = false;
            newEmail.hasAttachments = false;
            newEmail.Importance = 0;
            newEmail.Personal = false;
            newEmail.ReceiptType = 0;
            newEmail.ResponseType = 0;
            newEmail.Status = 0;
            // ServerID is also written straight to its field and starts empty rather than null.
            newEmail._ServerID = string.Empty;
            newEmail.Message = string.Empty;
            newEmail.Subject = string.Empty;
            newEmail.Flag = (byte)0;

            // Without a current employee the email has no owner, account, sender or folder set,
            // though it is still added to the context.
            if (CurrentUser.Employee != null)
            {
                newEmail.EmployeeID = CurrentUser.Employee.ID;
                // Only the first account marked isDefault is taken, projected to its ID and
                // address; with no default account the query yields null.
                var Account = (from ea in CurrentUser.Employee.EmailAccounts
                               where ea.isDefault
                               select new { ID = ea.ID, EmailAddress = ea.EmailAddress }).FirstOrDefault();
                // When no default account exists, EmailAccountID and FromAddress stay null.
                if (Account != null)
                {
                    newEmail._EmailAccountID = Account.ID;
                    newEmail.FromAddress = Account.EmailAddress;
                }
                // The email lands in the current user's Drafts folder only when that folder is
                // known; otherwise FolderID is left as initialized.
                if (CurrentUser.Drafts != null) newEmail.FolderID = CurrentUser.Drafts.ID;
                // The sender name is "First Last" with one space, so a missing part leaves a
                // leading or trailing space.
                newEmail.FromName = string.Format("{0} {1}", CurrentUser.Employee.FirstName, CurrentUser.Employee.LastName);
            }

            // Adding to the context begins tracking the email as a new entity.
            Context.AddToEmail(newEmail);

            // Cleared after the object is set up and tracked.
            newEmail._Updating = false;
            return newEmail;
        }

        /// <summary>
        /// Builds on the defaults overload, so the email is already tracked by the context, then
        /// overrides the folder, sender and content.
        /// </summary>
        public static Email CreateEmail(Guid folderID, string fromAddress, string fromName,
            string subject, string content, CallatorContainer context)
        {
            Email email = CreateEmail(context);

            // Folder and sender are written straight to fields while _Updating is set, replacing
            // the values taken from the current user without setter notifications.
            email._Updating = true;
            email._FolderID = folderID;
            email._FromName = fromName;
            email._FromAddress = fromAddress;

            // Subject and Message go through their setters; a null content throws because Message
            // is non-nullable, while a null subject is stored.
            email.Subject = subject;
            email.Message = content;

            email._Updating = false;

            return email;
        }

        /// <summary>
        /// Rewrites local image references in HTML into cid references and returns a map from each
        /// new content id to its upper-cased file path, so the caller can attach the files under
        /// those ids. The rewritten HTML comes back through processedMessage.
        /// </summary>
        public static IDictionary<string, string> ParseMessageForImages(string message, out string processedMessage)
        {
            // Starts with room for 20 entries; it grows as needed when more images are found.
            Dictionary<string, string> attachments = new Dictionary<string, string>(20);

            // Matches IMG and BODY tags case-insensitively, allowing quoted attribute values that
            // contain ">", so BODY tags with a background image are caught as well as images.
            MatchCollection imagesTags = Regex.Matches(message, "<[\\s!]*(IMG|BODY)(?:[^\"']+?|.+?(?:\"|').*?(?:\"|')?.*?)*?>", RegexOptions.IgnoreCase);
            // Tags are processed from last to first because each replacement can change the
            // message length; edits near the end do not move earlier tags, so their Match.Index
            // values stay correct. Going forwards, replacing a 30-character tag with a
            // 60-character one would shift every later tag by 30.
            for (int i = imagesTags.Count - 1; i >= 0; i--)
            {
                string imageID = null;
                Match m = imagesTags[i];
                string tag = "SRC";
                // SRC is tried first; the name of the attribute actually used is kept in tag so
                // the same attribute is rewritten later.
                string imageURL = Caltanex.Text.HTML.TagAttribute(m.Value, "SRC");

                // Tags without SRC, such as BODY, fall back to the BACKGROUND attribute.
                if (Caltanex.Validation.Empty(imageURL))
                {
                    imageURL = Caltanex.Text.HTML.TagAttribute(m.Value, "BACKGROUND");
                    tag = "BACKGROUND";
                }

                // Tags with neither attribute are left unchanged.
                if (!Caltanex.Validation.Empty(imageURL))
                {
                    Match path = Regex.Match(imageURL, "[a-z]{1}:\\x5C.+", RegexOptions.IgnoreCase);

                    if (Regex.IsMatch(imageURL, "FILE://.+", RegexOptions.IgnoreCase) || Regex.IsMatch(imageURL, "[a-z]{1}:\\x5C.+", RegexOptions.IgnoreCase))
                    {
                        string physicalPath = Regex.Replace(imageURL, "FILE://", string.Empty, RegexOptions.IgnoreCase)
                            .ToUpper().Replace("\r\n", "").Replace("\r", "").Replace("\n", "");

                        // Each key is a new Guid string with braces and hyphens removed, followed
                        // by "@" and the machine name, a form usable as a content id; the same key
                        // is kept in imageID for the rewrite.
                        attachments.Add(imageID = Database.NewGuid().ToString().Replace("{", "").Replace("}", "").Replace("-", "") + "@" + Environment.MachineName, physicalPath);
                    }

                    // Only set when the URL was a local file, so other images keep their original
                    // attribute.
                    if (!Caltanex.Validation.Empty(imageID))
                    {
                        string replaceTag = m.Value;
                        // The attribute value is replaced with "cid:" plus the content id, and the
                        // rewritten copy of the tag is then spliced back in place of the original.
                        Caltanex.Text.HTML.SetTagAttribute(ref replaceTag, tag, tag + "=\"cid:" + imageID.Replace("New",""));
                        // The message is rebuilt around the match using its index and length from
                        // the original scan, which is valid only because later tags were already
                        // handled.
                        message = message.Substring(0, m.Index) + replaceTag + message.Substring(m.Index + m.Length);
                    }
                }
            }

            // With no local images the message comes back unchanged and the map is empty.
            processedMessage = message;
            return attachments;
        }

        /// <summary>
        /// Builds a detached email from explicit values for every non-nullable scalar, going
        /// through the property setters so each one is checked; unlike the other overloads it
        /// neither adds the email to a context nor reads the current user.
        /// </summary>
        public static Email CreateEmail(global::System.Guid id, global::System.DateTime modified, global::System.Guid folderID, byte locationType, string message, global::System.DateTime date, byte importance, bool @new, bool hasAttachments, byte status, bool personal, byte receiptType, byte responseType, bool deleteOriginal, bool noSendLog)
        {
            return new Email() {ID = id, Modified = modified, FolderID = folderID, LocationType = locationType, Message = message, Date = date, Importance = importance, New = @new, hasAttachments = hasAttachments, Status = status, Personal = personal, ReceiptType = receiptType, ResponseType = responseType, DeleteOriginal = deleteOriginal, NoSendLog = noSendLog };
        }
    }
}
