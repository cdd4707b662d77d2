/*
 * Represents one person attached to a contact as an Entity Framework entity. Each scalar property
 * stores into a private field between ReportPropertyChanging and ReportPropertyChanged, and
 * StructuralObject.SetValidValue enforces the declared nullability. Navigation properties reach
 * related entities through the RelationshipManager by relationship and role name. Custom
 * properties split the single Name and Address strings into parts through Parse and rebuild them
 * on assignment. Factory methods build new persons from explicit values, or with defaults inside a
 * CallatorContainer, optionally copying details from a Contact, and Lookup finds one person by
 * phone, email or address through a SQL query on the Members table.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Windows.Forms;
using Caltanex;
using Caltanex.Text;
using System.Data;
using System.ComponentModel;
using System.Data.Objects;
using System.Runtime.Serialization;
using System.Xml.Serialization;

using Evolution.API.Contacts;
using Address = Evolution.API.Design.Address;

namespace Evolution.API {
    /// <summary>
    /// There are no comments for Callator.ContactPerson in the schema.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Callator", Name="ContactPerson")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class ContactPerson : CallatorObject, IContact, ICallatorObject {
        #region Factory Method
        /// <summary>
        /// Create a new ContactPerson object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="personType">Initial value of the PersonType property.</param>
        /// <param name="active">Initial value of the Active property.</param>
        /// <param name="note">Initial value of the Note property.</param>
        /// <param name="keyPersonnel">Initial value of the KeyPersonnel property.</param>
        /// <param name="primaryContact">Initial value of the PrimaryContact property.</param>
        /// <param name="webForum">Initial value of the WebForum property.</param>
        /// <param name="mailNews">Initial value of the MailNews property.</param>
        /// <param name="mailPrice">Initial value of the MailPrice property.</param>
        /// <param name="spiff">Initial value of the Spiff property.</param>
        /// <param name="plainTextOnly">Initial value of the PlainTextOnly property.</param>
        /// <param name="keepContactEmailRecordDefault">Initial value of the KeepContactEmailRecordDefault property.</param>
        /// <param name="mobileEmail">Initial value of the MobileEmail property.</param>
        /// <param name="sendInvoices">Initial value of the SendInvoices property.</param>
        /// <param name="contactID">Initial value of the ContactID property.</param>
        public static ContactPerson CreateContactPerson(global::System.Guid id, global::System.DateTime modified, global::Evolution.API.PersonTypes personType, global::System.Boolean active, global::System.String note, global::System.Boolean keyPersonnel, global::System.Boolean primaryContact, global::System.Int32 webForum, global::System.Boolean mailNews, global::System.Boolean mailPrice, global::System.Boolean spiff, global::System.Boolean plainTextOnly, global::System.Boolean keepContactEmailRecordDefault, global::System.String mobileEmail, global::System.Boolean sendInvoices, global::System.Guid contactID, global::System.String twitter, global::System.String facebook, global::System.String linkedIn, global::System.String skype, global::System.String mSN, global::System.String gTalk, global::System.String faceTime) {
            // Each value goes through the public setter rather than the backing field, so
            // SetValidValue checks it. A null for a non-nullable string, such as note, mobileEmail
            // or any of the seven social and messaging arguments, throws before the object is
            // returned.
            ContactPerson contactPerson = new ContactPerson();
			// The caller supplies the key. This factory does not call Database.NewGuid as the
			// container overload does, so two calls with the same id produce two objects with the
			// same key.
			contactPerson.ID = id;
			contactPerson.Modified = modified;
			// The PersonType setter round-trips the value through Byte, so the enum is stored in
			// its byte form.
			contactPerson.PersonType = personType;
			// Like the other flags below, Active raises change events here, because its setter
			// reports a change even for the value the field already holds.
			contactPerson.Active = active;
			contactPerson.Note = note;
			contactPerson.KeyPersonnel = keyPersonnel;
			contactPerson.PrimaryContact = primaryContact;
			// WebForum is an Int32 rather than a flag, so any integer is accepted; the container
			// factory starts it at 0.
			contactPerson.WebForum = webForum;
			contactPerson.MailNews = mailNews;
			contactPerson.MailPrice = mailPrice;
			contactPerson.Spiff = spiff;
			contactPerson.PlainTextOnly = plainTextOnly;
			contactPerson.KeepContactEmailRecordDefault = keepContactEmailRecordDefault;
			// MobileEmail is non-nullable, so pass string.Empty when there is no mobile address,
			// as the container factory does.
			contactPerson.MobileEmail = mobileEmail;
			contactPerson.SendInvoices = sendInvoices;
			// Only the scalar ContactID is assigned. This factory never sets the Contact
			// navigation property, which Individual, ContactType, PriceList and PriceListID read.
			contactPerson.ContactID = contactID;
			// From here on each argument feeds a non-nullable string, so all seven must be
			// non-null.
			contactPerson.Twitter = twitter;
			contactPerson.Facebook = facebook;
			contactPerson.LinkedIn = linkedIn;
			contactPerson.Skype = skype;
			contactPerson.MSN = mSN;
			contactPerson.GTalk = gTalk;
			contactPerson.FaceTime = faceTime;
            // The object is returned without being added to any container. WebAccess keeps the
            // true from its field initializer, because no argument sets it.
            return contactPerson;
        }
        #endregion
        #region Scalar Properties
        /// <summary>
        /// Slot order used by the name setters: last name, first name, middle initial, nickname,
        /// suffix. With last Doe, first Jane and the rest empty, the format yields "Doe, Jane, , ,
        /// ", and the setters' TrimEnd of spaces and commas cuts it to "Doe, Jane". Empty slots
        /// between filled ones are not removed, so adding only a nickname of Jo gives "Doe, Jane, ,
        /// Jo".
        /// </summary>
        private const string NameFormat = "{0}, {1}, {2}, {3}, {4}";
        /// <summary>
        /// Backing field of the entity key; the ID setter is the only one that compares before
        /// writing.
        /// </summary>
        private Guid _ID;
        /// <summary>
        /// There are no comments for ID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid ID {
            get {
                return _ID;
            }
            set {
                // Assigning the key the entity already holds does nothing and raises no change
                // events. Every other scalar setter in this class reports a change even when the
                // value is the same.
                if (_ID != value) {
                    // Changing is reported before the field is overwritten and Changed after it,
                    // so the change tracker can capture the original value before it is lost.
                    // Every setter below keeps this order.
                    this.ReportPropertyChanging("ID");
                    // A Guid has no null to reject, so SetValidValue returns the value unchanged.
                    this._ID = StructuralObject.SetValidValue(value, "ID");
                    this.ReportPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// Non-nullable timestamp. Only the value-based factory sets it, so the container factories
        /// leave it at default(DateTime) until a caller assigns one.
        /// </summary>
        private DateTime _Modified;
        /// <summary>
        /// There are no comments for Modified in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime Modified {
            get {
                return _Modified;
            }
            set {
                // Raises both events on every assignment, including assigning the current value,
                // so the property is reported as changed either way.
                this.ReportPropertyChanging("Modified");
                this._Modified = StructuralObject.SetValidValue(value, "Modified");
                this.ReportPropertyChanged("Modified");
            }
        }
        /// <summary>
        /// Nullable Guid: unlike ID and ContactID, null passes through SetValidValue without error.
        /// </summary>
        private Nullable<global::System.Guid> _ModifiedByID;

        /// <summary>
        /// There are no comments for ModifiedByID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> ModifiedByID {
            get {
                return _ModifiedByID;
            }
            set {
                this.ReportPropertyChanging("ModifiedByID");
                this._ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
                this.ReportPropertyChanged("ModifiedByID");
            }
        }
        /// <summary>
        /// Kept as its own field. Nothing in this class copies it to or from the Superior
        /// navigation property, which the RelationshipManager tracks separately.
        /// </summary>
        private Nullable<global::System.Guid> _SuperiorID;

        /// <summary>
        /// There are no comments for SuperiorID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> SuperiorID {
            get {
                return _SuperiorID;
            }
            set {
                this.ReportPropertyChanging("SuperiorID");
                this._SuperiorID = StructuralObject.SetValidValue(value, "SuperiorID");
                this.ReportPropertyChanged("SuperiorID");
            }
        }
        /// <summary>
        /// Nullable Guid with no matching navigation property in this class; it is only stored and
        /// reported.
        /// </summary>
        private Nullable<global::System.Guid> _CategoryID;

        /// <summary>
        /// There are no comments for CategoryID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> CategoryID {
            get {
                return _CategoryID;
            }
            set {
                this.ReportPropertyChanging("CategoryID");
                this._CategoryID = StructuralObject.SetValidValue(value, "CategoryID");
                this.ReportPropertyChanged("CategoryID");
            }
        }
        /// <summary>
        /// CreateContactPerson(Contact, ...) writes this field directly, choosing Individual or
        /// Personnel from the contact's Individual flag, so that choice raises no change event.
        /// </summary>
        private PersonTypes _PersonType;

        /// <summary>
        /// There are no comments for PersonType in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::Evolution.API.PersonTypes PersonType {
            get {
                return _PersonType;
            }
            set {
                this.ReportPropertyChanging("PersonType");
                // The enum is cast to Byte for the Byte overload of SetValidValue, and the result
                // is cast back, so the stored value is the enum's byte form.
                this._PersonType = (PersonTypes)StructuralObject.SetValidValue((Byte)value, "PersonType");
                this.ReportPropertyChanged("PersonType");
            }
        }
        /// <summary>
        /// The whole personal name in one string. FirstName, MiddleInitial, LastName, Salutation
        /// and Suffix each parse it with Parse.Name and write it back in NameFormat order.
        /// </summary>
        private string _Name;

        /// <summary>
        /// There are no comments for Name in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Name {
            get {
                return _Name;
            }
            set {
                this.ReportPropertyChanging("Name");
                // true marks the value nullable, so null is stored without error.
                this._Name = StructuralObject.SetValidValue(value, true, "Name");
                this.ReportPropertyChanged("Name");
            }
        }
        /// <summary>
        /// Free-form nullable text; no set of allowed values is checked here.
        /// </summary>
        private string _Sex;

        /// <summary>
        /// There are no comments for Sex in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Sex {
            get {
                return _Sex;
            }
            set {
                this.ReportPropertyChanging("Sex");
                this._Sex = StructuralObject.SetValidValue(value, true, "Sex");
                this.ReportPropertyChanged("Sex");
            }
        }
        /// <summary>
        /// The business address as one string. AddressStreet1 through AddressCountry read its parts
        /// with Parse.Address and write it back whole through Design.Address, and the contact
        /// factory copies it from the owning contact.
        /// </summary>
        private string _Address;

        /// <summary>
        /// There are no comments for Address in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Address {
            get {
                return _Address;
            }
            set {
                this.ReportPropertyChanging("Address");
                this._Address = StructuralObject.SetValidValue(value, true, "Address");
                this.ReportPropertyChanged("Address");
            }
        }
        /// <summary>
        /// The container factory sets this through the property, so Active is the one default there
        /// that raises change events.
        /// </summary>
        private Boolean _Active;

        /// <summary>
        /// There are no comments for Active in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean Active {
            get {
                return _Active;
            }
            set {
                this.ReportPropertyChanging("Active");
                this._Active = StructuralObject.SetValidValue(value, "Active");
                this.ReportPropertyChanged("Active");
            }
        }
        /// <summary>
        /// Non-nullable free text, which the container factory seeds with string.Empty.
        /// </summary>
        private string _Note;

        /// <summary>
        /// There are no comments for Note in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Note {
            get {
                return _Note;
            }
            set {
                this.ReportPropertyChanging("Note");
                // false declares Note non-nullable, so assigning null throws from SetValidValue;
                // callers clearing a note must use string.Empty.
                this._Note = StructuralObject.SetValidValue(value, false, "Note");
                this.ReportPropertyChanged("Note");
            }
        }
        /// <summary>
        /// CreateContactPerson(Contact, ...) copies this from the contact through this setter, so
        /// the copy raises change events.
        /// </summary>
        private string _Phone1;

        /// <summary>
        /// There are no comments for Phone1 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Phone1 {
            get {
                return _Phone1;
            }
            set {
                this.ReportPropertyChanging("Phone1");
                this._Phone1 = StructuralObject.SetValidValue(value, true, "Phone1");
                this.ReportPropertyChanged("Phone1");
            }
        }
        /// <summary>
        /// The extension is kept apart from the number and is copied from the contact together with
        /// Phone1.
        /// </summary>
        private string _Phone1Ext;

        /// <summary>
        /// There are no comments for Phone1Ext in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Phone1Ext {
            get {
                return _Phone1Ext;
            }
            set {
                this.ReportPropertyChanging("Phone1Ext");
                this._Phone1Ext = StructuralObject.SetValidValue(value, true, "Phone1Ext");
                this.ReportPropertyChanged("Phone1Ext");
            }
        }
        /// <summary>
        /// Second business number, also copied from the contact.
        /// </summary>
        private string _Phone2;

        /// <summary>
        /// There are no comments for Phone2 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Phone2 {
            get {
                return _Phone2;
            }
            set {
                this.ReportPropertyChanging("Phone2");
                this._Phone2 = StructuralObject.SetValidValue(value, true, "Phone2");
                this.ReportPropertyChanged("Phone2");
            }
        }
        /// <summary>
        /// Copied from the contact together with Phone2.
        /// </summary>
        private string _Phone2Ext;

        /// <summary>
        /// There are no comments for Phone2Ext in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Phone2Ext {
            get {
                return _Phone2Ext;
            }
            set {
                this.ReportPropertyChanging("Phone2Ext");
                this._Phone2Ext = StructuralObject.SetValidValue(value, true, "Phone2Ext");
                this.ReportPropertyChanged("Phone2Ext");
            }
        }
        /// <summary>
        /// Neither container factory copies fax numbers from the contact, so a new person starts
        /// with null here.
        /// </summary>
        private string _Fax1;

        /// <summary>
        /// There are no comments for Fax1 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Fax1 {
            get {
                return _Fax1;
            }
            set {
                this.ReportPropertyChanging("Fax1");
                this._Fax1 = StructuralObject.SetValidValue(value, true, "Fax1");
                this.ReportPropertyChanged("Fax1");
            }
        }
        /// <summary>
        /// Nullable like Fax1; null is stored as is.
        /// </summary>
        private string _Fax2;

        /// <summary>
        /// There are no comments for Fax2 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Fax2 {
            get {
                return _Fax2;
            }
            set {
                this.ReportPropertyChanging("Fax2");
                this._Fax2 = StructuralObject.SetValidValue(value, true, "Fax2");
                this.ReportPropertyChanged("Fax2");
            }
        }
        /// <summary>
        /// Mobile number; it is nullable and no factory fills it.
        /// </summary>
        private string _Cell;

        /// <summary>
        /// There are no comments for Cell in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Cell {
            get {
                return _Cell;
            }
            set {
                this.ReportPropertyChanging("Cell");
                this._Cell = StructuralObject.SetValidValue(value, true, "Cell");
                this.ReportPropertyChanged("Cell");
            }
        }
        /// <summary>
        /// The pager number and its separate extension are both nullable, and no factory fills
        /// them.
        /// </summary>
        private string _Pager;

        /// <summary>
        /// There are no comments for Pager in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Pager {
            get {
                return _Pager;
            }
            set {
                this.ReportPropertyChanging("Pager");
                this._Pager = StructuralObject.SetValidValue(value, true, "Pager");
                this.ReportPropertyChanged("Pager");
            }
        }
        private string _PagerExt;

        /// <summary>
        /// There are no comments for PagerExt in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String PagerExt {
            get {
                return _PagerExt;
            }
            set {
                this.ReportPropertyChanging("PagerExt");
                this._PagerExt = StructuralObject.SetValidValue(value, true, "PagerExt");
                this.ReportPropertyChanged("PagerExt");
            }
        }
        /// <summary>
        /// Business email, copied from the contact by the contact factory. MobileEmail and
        /// HomeEmail are separate fields.
        /// </summary>
        private string _Email;

        /// <summary>
        /// There are no comments for Email in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Email {
            get {
                return _Email;
            }
            set {
                this.ReportPropertyChanging("Email");
                this._Email = StructuralObject.SetValidValue(value, true, "Email");
                this.ReportPropertyChanged("Email");
            }
        }
        /// <summary>
        /// Stored as given; no URL format is checked.
        /// </summary>
        private string _SiteURL;

        /// <summary>
        /// There are no comments for SiteURL in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String SiteURL {
            get {
                return _SiteURL;
            }
            set {
                this.ReportPropertyChanging("SiteURL");
                this._SiteURL = StructuralObject.SetValidValue(value, true, "SiteURL");
                this.ReportPropertyChanged("SiteURL");
            }
        }
        /// <summary>
        /// Non-nullable flag; the container factory leaves it at false, the bool default.
        /// </summary>
        private Boolean _KeyPersonnel;

        /// <summary>
        /// There are no comments for KeyPersonnel in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean KeyPersonnel {
            get {
                return _KeyPersonnel;
            }
            set {
                this.ReportPropertyChanging("KeyPersonnel");
                this._KeyPersonnel = StructuralObject.SetValidValue(value, "KeyPersonnel");
                this.ReportPropertyChanged("KeyPersonnel");
            }
        }
        private string _JobTitle;

        /// <summary>
        /// There are no comments for JobTitle in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String JobTitle {
            get {
                return _JobTitle;
            }
            set {
                this.ReportPropertyChanging("JobTitle");
                this._JobTitle = StructuralObject.SetValidValue(value, true, "JobTitle");
                this.ReportPropertyChanged("JobTitle");
            }
        }
        private string _Spouse;

        /// <summary>
        /// There are no comments for Spouse in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Spouse {
            get {
                return _Spouse;
            }
            set {
                this.ReportPropertyChanging("Spouse");
                this._Spouse = StructuralObject.SetValidValue(value, true, "Spouse");
                this.ReportPropertyChanged("Spouse");
            }
        }
        /// <summary>
        /// Nullable date; the Nullable&lt;DateTime&gt; overload of SetValidValue accepts null.
        /// </summary>
        private Nullable<global::System.DateTime> _BirthDay;

        /// <summary>
        /// There are no comments for BirthDay in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> BirthDay {
            get {
                return _BirthDay;
            }
            set {
                this.ReportPropertyChanging("BirthDay");
                this._BirthDay = StructuralObject.SetValidValue(value, "BirthDay");
                this.ReportPropertyChanged("BirthDay");
            }
        }
        /// <summary>
        /// Same nullable-date handling as BirthDay.
        /// </summary>
        private Nullable<global::System.DateTime> _Anniversary;

        /// <summary>
        /// There are no comments for Anniversary in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> Anniversary {
            get {
                return _Anniversary;
            }
            set {
                this.ReportPropertyChanging("Anniversary");
                this._Anniversary = StructuralObject.SetValidValue(value, "Anniversary");
                this.ReportPropertyChanged("Anniversary");
            }
        }
        /// <summary>
        /// Free text, separate from the Superior relationship and from SuperiorID; setting one does
        /// not change the others in this class.
        /// </summary>
        private string _Manager;

        /// <summary>
        /// There are no comments for Manager in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Manager {
            get {
                return _Manager;
            }
            set {
                this.ReportPropertyChanging("Manager");
                this._Manager = StructuralObject.SetValidValue(value, true, "Manager");
                this.ReportPropertyChanged("Manager");
            }
        }
        private string _Assistant;

        /// <summary>
        /// There are no comments for Assistant in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Assistant {
            get {
                return _Assistant;
            }
            set {
                this.ReportPropertyChanging("Assistant");
                this._Assistant = StructuralObject.SetValidValue(value, true, "Assistant");
                this.ReportPropertyChanged("Assistant");
            }
        }
        /// <summary>
        /// A second address string, split and rebuilt by the HomeAddress* properties in the same
        /// way as Address. No factory copies it from the contact.
        /// </summary>
        private string _HomeAddress;

        /// <summary>
        /// There are no comments for HomeAddress in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String HomeAddress {
            get {
                return _HomeAddress;
            }
            set {
                this.ReportPropertyChanging("HomeAddress");
                this._HomeAddress = StructuralObject.SetValidValue(value, true, "HomeAddress");
                this.ReportPropertyChanged("HomeAddress");
            }
        }
        /// <summary>
        /// The home numbers and home email are separate from the business fields and are not copied
        /// from the contact.
        /// </summary>
        private string _HomePhone1;

        /// <summary>
        /// There are no comments for HomePhone1 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String HomePhone1 {
            get {
                return _HomePhone1;
            }
            set {
                this.ReportPropertyChanging("HomePhone1");
                this._HomePhone1 = StructuralObject.SetValidValue(value, true, "HomePhone1");
                this.ReportPropertyChanged("HomePhone1");
            }
        }
        private string _HomePhone2;

        /// <summary>
        /// There are no comments for HomePhone2 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String HomePhone2 {
            get {
                return _HomePhone2;
            }
            set {
                this.ReportPropertyChanging("HomePhone2");
                this._HomePhone2 = StructuralObject.SetValidValue(value, true, "HomePhone2");
                this.ReportPropertyChanged("HomePhone2");
            }
        }
        private string _HomeFax;

        /// <summary>
        /// There are no comments for HomeFax in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String HomeFax {
            get {
                return _HomeFax;
            }
            set {
                this.ReportPropertyChanging("HomeFax");
                this._HomeFax = StructuralObject.SetValidValue(value, true, "HomeFax");
                this.ReportPropertyChanged("HomeFax");
            }
        }
        private string _HomeEmail;

        /// <summary>
        /// There are no comments for HomeEmail in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String HomeEmail {
            get {
                return _HomeEmail;
            }
            set {
                this.ReportPropertyChanging("HomeEmail");
                this._HomeEmail = StructuralObject.SetValidValue(value, true, "HomeEmail");
                this.ReportPropertyChanged("HomeEmail");
            }
        }
        private string _TollFree;

        /// <summary>
        /// There are no comments for TollFree in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String TollFree {
            get {
                return _TollFree;
            }
            set {
                this.ReportPropertyChanging("TollFree");
                this._TollFree = StructuralObject.SetValidValue(value, true, "TollFree");
                this.ReportPropertyChanged("TollFree");
            }
        }
        /// <summary>
        /// Nullable string stored as given; no format is checked.
        /// </summary>
        private string _SIN;

        /// <summary>
        /// There are no comments for SIN in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String SIN {
            get {
                return _SIN;
            }
            set {
                this.ReportPropertyChanging("SIN");
                this._SIN = StructuralObject.SetValidValue(value, true, "SIN");
                this.ReportPropertyChanged("SIN");
            }
        }
        /// <summary>
        /// The contact factory writes _PrimaryContact directly, so that assignment raises no change
        /// event, unlike a later write through this property.
        /// </summary>
        private Boolean _PrimaryContact;

        /// <summary>
        /// There are no comments for PrimaryContact in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean PrimaryContact {
            get {
                return _PrimaryContact;
            }
            set {
                this.ReportPropertyChanging("PrimaryContact");
                this._PrimaryContact = StructuralObject.SetValidValue(value, "PrimaryContact");
                this.ReportPropertyChanged("PrimaryContact");
            }
        }
        /// <summary>
        /// Nullable login name; no uniqueness is checked in this class.
        /// </summary>
        private string _UserName;

        /// <summary>
        /// There are no comments for UserName in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UserName {
            get {
                return _UserName;
            }
            set {
                this.ReportPropertyChanging("UserName");
                this._UserName = StructuralObject.SetValidValue(value, true, "UserName");
                this.ReportPropertyChanged("UserName");
            }
        }
        private string _Password;

        /// <summary>
        /// There are no comments for Password in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Password {
            get {
                return _Password;
            }
            set {
                this.ReportPropertyChanging("Password");
                this._Password = StructuralObject.SetValidValue(value, true, "Password");
                this.ReportPropertyChanged("Password");
            }
        }

        /// <summary>
        /// There are no comments for WebAccess in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        private Boolean WebAccess {
            // Private, so code outside the class can neither read nor set it, yet it carries the
            // same model and DataMember attributes as the public properties. DataMember includes
            // private members in data-contract serialization. Its backing field _WebAccess is
            // declared in the Custom Properties region with an initializer of true.
            get {
                return _WebAccess;
            }
            set {
                this.ReportPropertyChanging("WebAccess");
                this._WebAccess = StructuralObject.SetValidValue(value, "WebAccess");
                this.ReportPropertyChanged("WebAccess");
            }
        }
        /// <summary>
        /// An integer rather than a flag. The container factory starts it at 0, and the value-based
        /// factory takes it as an argument.
        /// </summary>
        private Int32 _WebForum;

        /// <summary>
        /// There are no comments for WebForum in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 WebForum {
            get {
                return _WebForum;
            }
            set {
                this.ReportPropertyChanging("WebForum");
                this._WebForum = StructuralObject.SetValidValue(value, "WebForum");
                this.ReportPropertyChanged("WebForum");
            }
        }
        /// <summary>
        /// This flag and the mail-price and spiff flags below are non-nullable, and the container
        /// factory sets all three to false.
        /// </summary>
        private Boolean _MailNews;

        /// <summary>
        /// There are no comments for MailNews in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean MailNews {
            get {
                return _MailNews;
            }
            set {
                this.ReportPropertyChanging("MailNews");
                this._MailNews = StructuralObject.SetValidValue(value, "MailNews");
                this.ReportPropertyChanged("MailNews");
            }
        }
        private Boolean _MailPrice;

        /// <summary>
        /// There are no comments for MailPrice in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean MailPrice {
            get {
                return _MailPrice;
            }
            set {
                this.ReportPropertyChanging("MailPrice");
                this._MailPrice = StructuralObject.SetValidValue(value, "MailPrice");
                this.ReportPropertyChanged("MailPrice");
            }
        }
        private Boolean _Spiff;

        /// <summary>
        /// There are no comments for Spiff in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean Spiff {
            get {
                return _Spiff;
            }
            set {
                this.ReportPropertyChanging("Spiff");
                this._Spiff = StructuralObject.SetValidValue(value, "Spiff");
                this.ReportPropertyChanged("Spiff");
            }
        }
        private string _Department;

        /// <summary>
        /// There are no comments for Department in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Department {
            get {
                return _Department;
            }
            set {
                this.ReportPropertyChanging("Department");
                this._Department = StructuralObject.SetValidValue(value, true, "Department");
                this.ReportPropertyChanged("Department");
            }
        }
        private string _CorrespondsAs;

        /// <summary>
        /// There are no comments for CorrespondsAs in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String CorrespondsAs {
            get {
                return _CorrespondsAs;
            }
            set {
                this.ReportPropertyChanging("CorrespondsAs");
                this._CorrespondsAs = StructuralObject.SetValidValue(value, true, "CorrespondsAs");
                this.ReportPropertyChanged("CorrespondsAs");
            }
        }
        /// <summary>
        /// Non-nullable flag; it is false in persons created by the container factory.
        /// </summary>
        private Boolean _PlainTextOnly;

        /// <summary>
        /// There are no comments for PlainTextOnly in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean PlainTextOnly {
            get {
                return _PlainTextOnly;
            }
            set {
                this.ReportPropertyChanging("PlainTextOnly");
                this._PlainTextOnly = StructuralObject.SetValidValue(value, "PlainTextOnly");
                this.ReportPropertyChanged("PlainTextOnly");
            }
        }
        /// <summary>
        /// Nullable binary value; null is allowed on both get and set.
        /// </summary>
        private Byte[] _BusinessCard;

        /// <summary>
        /// There are no comments for BusinessCard in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Byte[] BusinessCard {
            get {
                // GetValidValue returns a copy of the stored array, so changing the returned bytes
                // does not change the entity; assign the property to store new bytes.
                return StructuralObject.GetValidValue(_BusinessCard);
            }
            set {
                this.ReportPropertyChanging("BusinessCard");
                // true allows null here, so a cleared card is stored as null.
                this._BusinessCard = StructuralObject.SetValidValue(value, true, "BusinessCard");
                this.ReportPropertyChanged("BusinessCard");
            }
        }
        private string _DriverLicence;

        /// <summary>
        /// There are no comments for DriverLicence in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String DriverLicence {
            get {
                return _DriverLicence;
            }
            set {
                this.ReportPropertyChanging("DriverLicence");
                this._DriverLicence = StructuralObject.SetValidValue(value, true, "DriverLicence");
                this.ReportPropertyChanged("DriverLicence");
            }
        }
        /// <summary>
        /// Non-nullable flag; it is false in persons created by the container factory.
        /// </summary>
        private Boolean _KeepContactEmailRecordDefault;

        /// <summary>
        /// There are no comments for KeepContactEmailRecordDefault in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool KeepContactEmailRecordDefault {
            get {
                return _KeepContactEmailRecordDefault;
            }
            set {
                this.ReportPropertyChanging("KeepContactEmailRecordDefault");
                this._KeepContactEmailRecordDefault = StructuralObject.SetValidValue(value, "KeepContactEmailRecordDefault");
                this.ReportPropertyChanged("KeepContactEmailRecordDefault");
            }
        }
        /// <summary>
        /// Non-nullable even though the content is optional. Both factories give it a value:
        /// string.Empty in the container factory, the argument in the value-based one.
        /// </summary>
        private String _MobileEmail;

        /// <summary>
        /// There are no comments for MobileEmail in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string MobileEmail {
            get {
                return _MobileEmail;
            }
            set {
                this.ReportPropertyChanging("MobileEmail");
                // false rejects null here, as it does for Note.
                this._MobileEmail = StructuralObject.SetValidValue(value, false, "MobileEmail");
                this.ReportPropertyChanged("MobileEmail");
            }
        }
        private Boolean _SendInvoices;

        /// <summary>
        /// There are no comments for SendInvoices in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool SendInvoices {
            get {
                return _SendInvoices;
            }
            set {
                this.ReportPropertyChanging("SendInvoices");
                this._SendInvoices = StructuralObject.SetValidValue(value, "SendInvoices");
                this.ReportPropertyChanged("SendInvoices");
            }
        }
        /// <summary>
        /// Non-nullable key value. The container factory does not set it, and the contact factory
        /// assigns the Contact navigation property instead.
        /// </summary>
        private Guid _ContactID;

        /// <summary>
        /// There are no comments for ContactID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public Guid ContactID {
            get {
                return _ContactID;
            }
            set {
                this.ReportPropertyChanging("ContactID");
                this._ContactID = StructuralObject.SetValidValue(value, "ContactID");
                this.ReportPropertyChanged("ContactID");
            }
        }
        /// <summary>
        /// Nullable scalar stored next to the Role navigation property; this class does not keep
        /// the two in step itself.
        /// </summary>
        private Nullable<Guid> _RoleID;

        /// <summary>
        /// There are no comments for RoleID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Guid? RoleID {
            get {
                return _RoleID;
            }
            set {
                this.ReportPropertyChanging("RoleID");
                this._RoleID = StructuralObject.SetValidValue(value, "RoleID");
                this.ReportPropertyChanged("RoleID");
            }
        }
        /// <summary>
        /// Nullable scalar stored next to the WebAccessType navigation property; this class does
        /// not keep the two in step itself.
        /// </summary>
        private Nullable<Guid> _WebAccessTypeID;

        /// <summary>
        /// There are no comments for WebAccessTypeID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Guid? WebAccessTypeID {
            get {
                return _WebAccessTypeID;
            }
            set {
                this.ReportPropertyChanging("WebAccessTypeID");
                this._WebAccessTypeID = StructuralObject.SetValidValue(value, "WebAccessTypeID");
                this.ReportPropertyChanged("WebAccessTypeID");
            }
        }
        /// <summary>
        /// Binary image data, handled like BusinessCard.
        /// </summary>
        private Byte[] _Photo;

        /// <summary>
        /// There are no comments for Photo in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public byte[] Photo {
            get {
                // Returns a copy of the stored bytes, as BusinessCard does.
                return StructuralObject.GetValidValue(_Photo);
            }
            set {
                this.ReportPropertyChanging("Photo");
                this._Photo = StructuralObject.SetValidValue(value, true, "Photo");
                this.ReportPropertyChanged("Photo");
            }
        }
        /// <summary>
        /// Every string from here to FaceTime is non-nullable. The container factory sets each to
        /// string.Empty, and the value-based factory requires each as an argument.
        /// </summary>
        private String _Twitter;

        /// <summary>
        /// There are no comments for Twitter in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Twitter {
            get {
                return _Twitter;
            }
            set {
                this.ReportPropertyChanging("Twitter");
                this._Twitter = StructuralObject.SetValidValue(value, false, "Twitter");
                this.ReportPropertyChanged("Twitter");
            }
        }
        private String _Facebook;

        /// <summary>
        /// There are no comments for Facebook in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Facebook {
            get {
                return _Facebook;
            }
            set {
                this.ReportPropertyChanging("Facebook");
                this._Facebook = StructuralObject.SetValidValue(value, false, "Facebook");
                this.ReportPropertyChanged("Facebook");
            }
        }
        private String _LinkedIn;

        /// <summary>
        /// There are no comments for LinkedIn in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string LinkedIn {
            get {
                return _LinkedIn;
            }
            set {
                this.ReportPropertyChanging("LinkedIn");
                this._LinkedIn = StructuralObject.SetValidValue(value, false, "LinkedIn");
                this.ReportPropertyChanged("LinkedIn");
            }
        }
        /// <summary>
        /// Nullable enum; bFamilyStatus exposes the same value as byte? for data binding.
        /// </summary>
        private Nullable<FamilyStatuses> _FamilyStatus;

        /// <summary>
        /// There are no comments for FamilyStatus in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<FamilyStatuses> FamilyStatus {
            get {
                return _FamilyStatus;
            }
            set {
                this.ReportPropertyChanging("FamilyStatus");
                // The nullable enum is converted to Byte? so the nullable overload of
                // SetValidValue applies, and the result is cast back. Null stays null, and a value
                // such as (FamilyStatuses)2 is stored as 2.
                this._FamilyStatus = (FamilyStatuses?)StructuralObject.SetValidValue((value == null ? (Byte?)null : (Byte?)value.Value), "FamilyStatus");
                this.ReportPropertyChanged("FamilyStatus");
            }
        }
        private String _Skype;

        /// <summary>
        /// There are no comments for Skype in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Skype {
            get {
                return _Skype;
            }
            set {
                this.ReportPropertyChanging("Skype");
                this._Skype = StructuralObject.SetValidValue(value, false, "Skype");
                this.ReportPropertyChanged("Skype");
            }
        }
        private String _MSN;

        /// <summary>
        /// There are no comments for MSN in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string MSN {
            get {
                return _MSN;
            }
            set {
                this.ReportPropertyChanging("MSN");
                this._MSN = StructuralObject.SetValidValue(value, false, "MSN");
                this.ReportPropertyChanged("MSN");
            }
        }
        private String _GTalk;

        /// <summary>
        /// There are no comments for GTalk in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string GTalk {
            get {
                return _GTalk;
            }
            set {
                this.ReportPropertyChanging("GTalk");
                this._GTalk = StructuralObject.SetValidValue(value, false, "GTalk");
                this.ReportPropertyChanged("GTalk");
            }
        }
        private String _FaceTime;

        /// <summary>
        /// There are no comments for FaceTime in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string FaceTime {
            get {
                return _FaceTime;
            }
            set {
                this.ReportPropertyChanging("FaceTime");
                this._FaceTime = StructuralObject.SetValidValue(value, false, "FaceTime");
                this.ReportPropertyChanged("FaceTime");
            }
        }
        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// There are no comments for Callator.FK_MemberPersons_Members in the schema.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_MemberPersons_Members", "Contact")]
        public Contact Contact {
            // XmlIgnore and SoapIgnore keep this link out of XML and SOAP serialization, while
            // DataMember keeps it in data-contract serialization. The getter returns the Value of
            // the reference on FK_MemberPersons_Members. When that Value is null, Individual,
            // ContactType, PriceList and PriceListID throw NullReferenceException.
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.Contact>("Callator.FK_MemberPersons_Members", "Contact").Value;
            }
            // Assigning replaces the related contact on that relationship, and assigning null
            // removes the link.
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.Contact>("Callator.FK_MemberPersons_Members", "Contact").Value = value;
            }
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the Contact reference using a key value.
        /// Use the 'Contact' property to set a new entity instead.
        /// </summary>
        [DataMemberAttribute()]
        [Browsable(false)]
        public EntityReference<Evolution.API.Contact> ContactReference {
            // Returns the EntityReference itself, which gives access to its EntityKey and Load
            // rather than only the related entity.
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.Contact>("Callator.FK_MemberPersons_Members", "Contact");
            }
            set {
                // A null assignment is ignored, and a non-null reference is attached with
                // InitializeRelatedReference, the path a deserializer takes to restore the link.
                // Every reference and collection setter in this region follows the same null
                // check.
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Evolution.API.Contact>("Callator.FK_MemberPersons_Members", "Contact", value);
                }
            }
        }
        
        /// <summary>
        /// There are no comments for Callator.ContactPersonContactQuote in the schema.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "ContactPersonContactQuote", "ContactQuote")]
        public EntityCollection<Quote> Quotes {
            // Collection side of ContactPersonContactQuote with role ContactQuote. The property
            // name differs from the role name, and the strings passed to the RelationshipManager
            // must match the model, not the property.
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Evolution.API.Quote>("Callator.ContactPersonContactQuote", "ContactQuote");
            }
            set {
                // Null is ignored, and a non-null collection is handed to
                // InitializeRelatedCollection rather than copied item by item.
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Evolution.API.Quote>("Callator.ContactPersonContactQuote", "ContactQuote", value);
                }
            }
        }
        
        /// <summary>
        /// There are no comments for Callator.ContactPersonInvoice in the schema.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "ContactPersonInvoice", "Invoice")]
        public EntityCollection<Invoice> Invoices {
            // Invoices related through ContactPersonInvoice; adding an invoice to this collection
            // links it to this person.
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Evolution.API.Invoice>("Callator.ContactPersonInvoice", "Invoice");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Evolution.API.Invoice>("Callator.ContactPersonInvoice", "Invoice", value);
                }
            }
        }
        
        /// <summary>
        /// There are no comments for Callator.ContactPersonContactOrder in the schema.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "ContactPersonContactOrder", "ContactOrder")]
        public EntityCollection<Order> Orders {
            // Orders on ContactPersonContactOrder, reached through the role name ContactOrder.
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Evolution.API.Order>("Callator.ContactPersonContactOrder", "ContactOrder");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Evolution.API.Order>("Callator.ContactPersonContactOrder", "ContactOrder", value);
                }
            }
        }
        
        /// <summary>
        /// There are no comments for Callator.WebAccessTypeContactPerson in the schema.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "WebAccessTypeContactPerson", "WebAccessType")]
        public WebAccessType WebAccessType {
            // The single WebAccessType on WebAccessTypeContactPerson. It is handled apart from the
            // scalar WebAccessTypeID and from the private WebAccess flag.
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.WebAccessType>("Callator.WebAccessTypeContactPerson", "WebAccessType").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.WebAccessType>("Callator.WebAccessTypeContactPerson", "WebAccessType").Value = value;
            }
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the WebAccessType reference using a key value.
        /// Use the 'WebAccessType' property to set a new entity instead.
        /// </summary>
        [DataMemberAttribute()]
        [Browsable(false)]
        public EntityReference<Evolution.API.WebAccessType> WebAccessTypeReference {
            // Reference object for WebAccessType, giving access to its key and Load.
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.WebAccessType>("Callator.WebAccessTypeContactPerson", "WebAccessType");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Evolution.API.WebAccessType>("Callator.WebAccessTypeContactPerson", "WebAccessType", value);
                }
            }
        }
        
        /// <summary>
        /// There are no comments for Callator.RolesContactPerson in the schema.
        /// </summary>
        [SoapIgnore]
        [XmlIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "RolesContactPerson", "Roles")]
        public Role Role {
            // The single Role on RolesContactPerson, reached through the role name Roles; further
            // roles are held in SecondaryRoles.
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.Role>("Callator.RolesContactPerson", "Roles").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.Role>("Callator.RolesContactPerson", "Roles").Value = value;
            }
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the Role reference using a key value.
        /// Use the 'Role' property to set a new entity instead.
        /// </summary>
        [DataMemberAttribute()]
        [Browsable(false)]
        public EntityReference<Evolution.API.Role> RoleReference {
            // Reference object for Role; null assignments are ignored like those of the other
            // reference setters.
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.Role>("Callator.RolesContactPerson", "Roles");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Evolution.API.Role>("Callator.RolesContactPerson", "Roles", value);
                }
            }
        }
        
        /// <summary>
        /// There are no comments for Callator.FK_MemberPersonCommunications_MemberPersons in the schema.
        /// </summary>
        [SoapIgnore]
        [XmlIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_MemberPersonCommunications_MemberPersons", "MemberPersonCommunications")]
        public EntityCollection<ContactPersonCommunication> Subscriptions {
            // Named Subscriptions, but it reads relationship
            // FK_MemberPersonCommunications_MemberPersons with role MemberPersonCommunications and
            // holds ContactPersonCommunication entities.
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Evolution.API.ContactPersonCommunication>("Callator.FK_MemberPersonCommunications_MemberPersons", "MemberPersonCommunications");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Evolution.API.ContactPersonCommunication>("Callator.FK_MemberPersonCommunications_MemberPersons", "MemberPersonCommunications", value);
                }
            }
        }
        
        /// <summary>
        /// There are no comments for Callator.FK_ProductReviews_MemberPersons in the schema.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_ProductReviews_MemberPersons", "ProductReviews")]
        public EntityCollection<ProductReview> ProductReviews {
            // ProductReview entities on FK_ProductReviews_MemberPersons.
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Evolution.API.ProductReview>("Callator.FK_ProductReviews_MemberPersons", "ProductReviews");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Evolution.API.ProductReview>("Callator.FK_ProductReviews_MemberPersons", "ProductReviews", value);
                }
            }
        }
        
        /// <summary>
        /// There are no comments for Callator.FK_ForumPosts_MemberPersons in the schema.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_ForumPosts_MemberPersons", "ForumPosts")]
        public EntityCollection<ForumPost> ForumPosts {
            // ForumPost entities on FK_ForumPosts_MemberPersons.
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Evolution.API.ForumPost>("Callator.FK_ForumPosts_MemberPersons", "ForumPosts");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Evolution.API.ForumPost>("Callator.FK_ForumPosts_MemberPersons", "ForumPosts", value);
                }
            }
        }
        
        /// <summary>
        /// There are no comments for Callator.FK_AppointmentMemberStaffAttendees_MemberPersons in the schema.
        /// </summary>
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_AppointmentMemberStaffAttendees_MemberPersons", "AppointmentMemberStaffAttendee")]
        [XmlIgnore]
        [SoapIgnore]
        public EntityCollection<AppointmentGuest> Appointments {
            // Holds AppointmentGuest link entities on role AppointmentMemberStaffAttendee, not
            // appointment entities themselves.
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Evolution.API.AppointmentGuest>("Callator.FK_AppointmentMemberStaffAttendees_MemberPersons", "AppointmentMemberStaffAttendee");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Evolution.API.AppointmentGuest>("Callator.FK_AppointmentMemberStaffAttendees_MemberPersons", "AppointmentMemberStaffAttendee", value);
                }
            }
        }
        
        /// <summary>
        /// There are no comments for Callator.ContactPersonBill in the schema.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "ContactPersonBill", "Bill")]
        public EntityCollection<Bill> Bills {
            // Bill entities on ContactPersonBill.
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Evolution.API.Bill>("Callator.ContactPersonBill", "Bill");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Evolution.API.Bill>("Callator.ContactPersonBill", "Bill", value);
                }
            }
        }
        
        /// <summary>
        /// There are no comments for Callator.ContactPersonContactInteraction in the schema.
        /// </summary>
        [SoapIgnore]
        [XmlIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "ContactPersonContactInteraction", "ContactInteraction")]
        public EntityCollection<ContactInteraction> ContactInteractions {
            // ContactInteraction entities on ContactPersonContactInteraction.
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Evolution.API.ContactInteraction>("Callator.ContactPersonContactInteraction", "ContactInteraction");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Evolution.API.ContactInteraction>("Callator.ContactPersonContactInteraction", "ContactInteraction", value);
                }
            }
        }
        
        /// <summary>
        /// There are no comments for Callator.FK_ProjectMembers_MemberPersons in the schema.
        /// </summary>
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_ProjectMembers_MemberPersons", "ProjectMember")]
        [SoapIgnore]
        [XmlIgnore]
        public EntityCollection<ProjectContact> Projects {
            // Holds ProjectContact link entities on role ProjectMember, not project entities
            // directly.
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Evolution.API.ProjectContact>("Callator.FK_ProjectMembers_MemberPersons", "ProjectMember");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Evolution.API.ProjectContact>("Callator.FK_ProjectMembers_MemberPersons", "ProjectMember", value);
                }
            }
        }
        
        /// <summary>
        /// There are no comments for Callator.FK_MemberOpertunityPersonnel_MemberPersons in the schema.
        /// </summary>
        [SoapIgnore]
        [XmlIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_MemberOpertunityPersonnel_MemberPersons", "MemberOpertunityPersonnel")]
        public EntityCollection<OpportunityPerson> MemberOpertunityPersonnels {
            // OpportunityPerson entities on role MemberOpertunityPersonnel; the relationship and
            // role strings must keep this exact spelling to match the model.
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Evolution.API.OpportunityPerson>("Callator.FK_MemberOpertunityPersonnel_MemberPersons", "MemberOpertunityPersonnel");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Evolution.API.OpportunityPerson>("Callator.FK_MemberOpertunityPersonnel_MemberPersons", "MemberOpertunityPersonnel", value);
                }
            }
        }
        
        /// <summary>
        /// There are no comments for Callator.ContactPersonContactPerson in the schema.
        /// </summary>
        [SoapIgnore]
        [XmlIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "ContactPersonContactPerson", "ContactPerson1")]
        public EntityCollection<ContactPerson> Subordinates {
            // Subordinates and Superior are the two ends of the self-relationship
            // ContactPersonContactPerson: role ContactPerson1 is the many side, and role
            // ContactPerson is the single side. The relationship manager keeps both ends in step,
            // so setting a.Superior = b also puts a into b.Subordinates.
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Evolution.API.ContactPerson>("Callator.ContactPersonContactPerson", "ContactPerson1");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Evolution.API.ContactPerson>("Callator.ContactPersonContactPerson", "ContactPerson1", value);
                }
            }
        }
        
        /// <summary>
        /// There are no comments for Callator.ContactPersonContactPerson in the schema.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "ContactPersonContactPerson", "ContactPerson")]
        public ContactPerson Superior {
            // The single side of the same self-relationship; assigning null removes this person
            // from the former superior's Subordinates.
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.ContactPerson>("Callator.ContactPersonContactPerson", "ContactPerson").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.ContactPerson>("Callator.ContactPersonContactPerson", "ContactPerson").Value = value;
            }
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the Superior reference using a key value.
        /// Use the 'Superior' property to set a new entity instead.
        /// </summary>
        [Browsable(false)]
        [DataMemberAttribute()]
        public EntityReference<Evolution.API.ContactPerson> SuperiorReference {
            // Reference object for Superior, giving access to its key and Load.
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.ContactPerson>("Callator.ContactPersonContactPerson", "ContactPerson");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Evolution.API.ContactPerson>("Callator.ContactPersonContactPerson", "ContactPerson", value);
                }
            }
        }
        
        /// <summary>
        /// There are no comments for Callator.FK_MemberPersonRoles_MemberPersons in the schema.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_MemberPersonRoles_MemberPersons", "MemberPersonRole")]
        public EntityCollection<ContactPersonSecondaryRole> SecondaryRoles {
            // ContactPersonSecondaryRole entities on role MemberPersonRole, held alongside the
            // single Role.
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Evolution.API.ContactPersonSecondaryRole>("Callator.FK_MemberPersonRoles_MemberPersons", "MemberPersonRole");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Evolution.API.ContactPersonSecondaryRole>("Callator.FK_MemberPersonRoles_MemberPersons", "MemberPersonRole", value);
                }
            }
        }
        
        /// <summary>
        /// There are no comments for Callator.ContactPersonWebStatistic in the schema.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "ContactPersonWebStatistic", "WebStatistic")]
        public EntityCollection<WebStatistic> WebStatistics {
            // WebStatistic entities on ContactPersonWebStatistic.
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Evolution.API.WebStatistic>("Callator.ContactPersonWebStatistic", "WebStatistic");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Evolution.API.WebStatistic>("Callator.ContactPersonWebStatistic", "WebStatistic", value);
                }
            }
        }
        
        /// <summary>
        /// There are no comments for Callator.FK_MemberPersonProductsOnLoan_MemberPersons in the schema.
        /// </summary>
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_MemberPersonProductsOnLoan_MemberPersons", "MemberPersonProductsOnLoan")]
        [SoapIgnore]
        [XmlIgnore]
        public EntityCollection<ContactPersonProductOnLoan> ProductsOnLoan {
            // ContactPersonProductOnLoan entities on FK_MemberPersonProductsOnLoan_MemberPersons.
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Evolution.API.ContactPersonProductOnLoan>("Callator.FK_MemberPersonProductsOnLoan_MemberPersons", "MemberPersonProductsOnLoan");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Evolution.API.ContactPersonProductOnLoan>("Callator.FK_MemberPersonProductsOnLoan_MemberPersons", "MemberPersonProductsOnLoan", value);
                }
            }
        }
        
        /// <summary>
        /// There are no comments for Callator.FK_MemberPersonCustomData_MemberPersons in the schema.
        /// </summary>
        [SoapIgnore]
        [XmlIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_MemberPersonCustomData_MemberPersons", "MemberPersonCustomData")]
        public EntityCollection<ContactPersonCustomData> CustomData {
            // ContactPersonCustomData entities on role MemberPersonCustomData.
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Evolution.API.ContactPersonCustomData>("Callator.FK_MemberPersonCustomData_MemberPersons", "MemberPersonCustomData");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Evolution.API.ContactPersonCustomData>("Callator.FK_MemberPersonCustomData_MemberPersons", "MemberPersonCustomData", value);
                }
            }
        }
        
        /// <summary>
        /// There are no comments for Callator.FK_UserMemberPersonRelations_MemberPersons in the schema.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_UserMemberPersonRelations_MemberPersons", "Relationships")]
        public EntityCollection<EmployeeRelationship> UserMemberPersonRelations {
            // EmployeeRelationship entities on role Relationships of
            // FK_UserMemberPersonRelations_MemberPersons.
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Evolution.API.EmployeeRelationship>("Callator.FK_UserMemberPersonRelations_MemberPersons", "Relationships");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Evolution.API.EmployeeRelationship>("Callator.FK_UserMemberPersonRelations_MemberPersons", "Relationships", value);
                }
            }
        }
        
        /// <summary>
        /// There are no comments for Callator.FK_ProjectTemplateMemberPersons_MemberPersons in the schema.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_ProjectTemplateMemberPersons_MemberPersons", "ProjectTemplateMemberPerson")]
        public EntityCollection<ProjectTemplateContactPerson> ProjectTemplates {
            // ProjectTemplateContactPerson entities on role ProjectTemplateMemberPerson.
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Evolution.API.ProjectTemplateContactPerson>("Callator.FK_ProjectTemplateMemberPersons_MemberPersons", "ProjectTemplateMemberPerson");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Evolution.API.ProjectTemplateContactPerson>("Callator.FK_ProjectTemplateMemberPersons_MemberPersons", "ProjectTemplateMemberPerson", value);
                }
            }
        }
        
        /// <summary>
        /// There are no comments for Callator.FK_EventMemberPersons_MemberPersons in the schema.
        /// </summary>
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_EventMemberPersons_MemberPersons", "EventMemberPerson")]
        [SoapIgnore]
        [XmlIgnore]
        public EntityCollection<EventContactPerson> Events {
            // EventContactPerson link entities on role EventMemberPerson.
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Evolution.API.EventContactPerson>("Callator.FK_EventMemberPersons_MemberPersons", "EventMemberPerson");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Evolution.API.EventContactPerson>("Callator.FK_EventMemberPersons_MemberPersons", "EventMemberPerson", value);
                }
            }
        }
        
        /// <summary>
        /// There are no comments for Callator.ContactPersonContactPaymentProfile in the schema.
        /// </summary>
        [SoapIgnore]
        [XmlIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "ContactPersonContactPaymentProfile", "ContactPaymentProfile")]
        public EntityCollection<ContactPaymentProfile> ContactPaymentProfiles {
            // ContactPaymentProfile entities on ContactPersonContactPaymentProfile.
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Evolution.API.ContactPaymentProfile>("Callator.ContactPersonContactPaymentProfile", "ContactPaymentProfile");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Evolution.API.ContactPaymentProfile>("Callator.ContactPersonContactPaymentProfile", "ContactPaymentProfile", value);
                }
            }
        }
        
        /// <summary>
        /// There are no comments for Callator.PurchaseOrderDetailContactPerson in the schema.
        /// </summary>
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "PurchaseOrderDetailContactPerson", "PurchaseOrderDetail")]
        [SoapIgnore]
        [XmlIgnore]
        public EntityCollection<PurchaseOrderDetail> DropShipDetails {
            // Named DropShipDetails, and holds every PurchaseOrderDetail related through
            // PurchaseOrderDetailContactPerson.
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Evolution.API.PurchaseOrderDetail>("Callator.PurchaseOrderDetailContactPerson", "PurchaseOrderDetail");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Evolution.API.PurchaseOrderDetail>("Callator.PurchaseOrderDetailContactPerson", "PurchaseOrderDetail", value);
                }
            }
        }
        #endregion

        #region Custom Properties
        /// <summary>
        /// A bindable byte view of FamilyStatus, hidden from designer code serialization.
        /// </summary>
        [Bindable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public byte? bFamilyStatus {
            // Casting the nullable enum to byte? keeps null as null and turns a set value into its
            // byte.
            get { return (byte?)FamilyStatus; }
            // Casting back accepts any byte, including one with no named FamilyStatuses member.
            // The write goes through the FamilyStatus setter, so change events are raised.
            set { FamilyStatus = (FamilyStatuses?)value; }
        }
        /// <summary>
        /// Backing field of the private WebAccess property. The initializer runs for every new
        /// ContactPerson, so the value-based factory yields true, while
        /// CreateContactPerson(CallatorContainer) overwrites it with false.
        /// </summary>
        private bool _WebAccess = true;

        /// <summary>
        /// These four read through the Contact navigation property, so they need a related contact
        /// and throw NullReferenceException when Contact is null.
        /// </summary>
        public Boolean Individual { get { return Contact.Individual; } }
        public ContactTypes ContactType { get { return Contact.ContactType; } }
        public PriceList PriceList { get { return Contact.PriceList; } }
        /// <summary>
        /// Read-only, with no setter, so the price list is changed on the Contact.
        /// </summary>
        public Guid? PriceListID { get { return Contact.PriceListID; } }

        /// <summary>
        /// Salutation is the nickname part of Name; the other name-part properties below share the
        /// same read-modify-write pattern.
        /// </summary>
        [Bindable(true)]
        public string Salutation {
            // Parse.Name extracts one part from the combined Name string.
            get { return Parse.Name(this.Name, NameParts.Nickname); }
            // All five arguments are evaluated from the current Name before the assignment, so
            // only the nickname slot changes. For example, a Name parsed as last Doe and first
            // Jane, with no middle initial or suffix, and Salutation set to Jo, formats to "Doe,
            // Jane, , Jo, ", which TrimEnd cuts to "Doe, Jane, , Jo".
            set { this.Name = String.Format(NameFormat, Parse.Name(Name, NameParts.LastName), Parse.Name(Name, NameParts.FirstName), Parse.Name(Name, NameParts.MiddleInitial), value, Parse.Name(Name, NameParts.Suffix)).TrimEnd(" ,".ToCharArray()); }
        }
        [Bindable(true)]
        public string FirstName {
            // Same parse as Salutation, for the first-name part.
            get { return Parse.Name(this.Name, NameParts.FirstName); }
            // Replaces only the second slot. Starting from "Doe, Jane", setting FirstName to Ann
            // formats "Doe, Ann, , , " and trims to "Doe, Ann"; setting it to empty leaves "Doe",
            // because the trailing commas are trimmed.
            set { this.Name = String.Format(NameFormat, Parse.Name(Name, NameParts.LastName), value, Parse.Name(Name, NameParts.MiddleInitial), Parse.Name(Name, NameParts.Nickname), Parse.Name(Name, NameParts.Suffix)).TrimEnd(" ,".ToCharArray()); }
        }
        [Bindable(true)]
        public string MiddleInitial {
            get { return Parse.Name(this.Name, NameParts.MiddleInitial); }
            // Replaces only the third slot. An empty middle initial between filled slots stays in
            // Name as ", , " rather than being dropped.
            set { this.Name = String.Format(NameFormat, Parse.Name(Name, NameParts.LastName), Parse.Name(Name, NameParts.FirstName), value, Parse.Name(Name, NameParts.Nickname), Parse.Name(Name, NameParts.Suffix)).TrimEnd(" ,".ToCharArray()); }
        }
        [Bindable(true)]
        public string LastName {
            get { return Parse.Name(this.Name, NameParts.LastName); }
            // Replaces only the first slot. Because TrimEnd trims only the end, an empty last name
            // with a first name set gives a Name starting with ", ", such as ", Jane".
            set { this.Name = String.Format(NameFormat, value, Parse.Name(Name, NameParts.FirstName), Parse.Name(Name, NameParts.MiddleInitial), Parse.Name(Name, NameParts.Nickname), Parse.Name(Name, NameParts.Suffix)).TrimEnd(" ,".ToCharArray()); }
        }
        [Bindable(true)]
        public string Suffix {
            get { return Parse.Name(this.Name, NameParts.Suffix); }
            // The suffix is the last slot, so clearing it always leaves only trailing separators,
            // which TrimEnd removes.
            set { this.Name = String.Format(NameFormat, Parse.Name(Name, NameParts.LastName), Parse.Name(Name, NameParts.FirstName), Parse.Name(Name, NameParts.MiddleInitial), Parse.Name(Name, NameParts.Nickname), value).TrimEnd(" ,".ToCharArray()); }
        }

        /// <summary>
        /// The getter reads the part with Parse.Address. The setter instead parses the stored
        /// string with the Design.Address constructor, replaces one part through the object
        /// initializer and stores ToString. A part read back after a write matches what was written
        /// only if the two parsers agree on the format.
        /// </summary>
        [Bindable(true)]
        public string AddressStreet1 {
            get { return Parse.Address(this.Address, AddressParts.Street); }
            // Rebuilding from the current string keeps the other parts, and the Address setter
            // then raises one pair of change events for the whole string.
            set { this.Address = new Address(this.Address) { Street = value }.ToString(); }
        }
        [Bindable(true)]
        public string AddressStreet2 {
            get { return Parse.Address(this.Address, AddressParts.Street2); }
            // Same rebuild, replacing only the second street line.
            set { this.Address = new Address(this.Address) { Street2 = value }.ToString(); }
        }
        [Bindable(true)]
        public string AddressCity {
            get { return Parse.Address(this.Address, AddressParts.City); }
            // Same rebuild, replacing only City.
            set { this.Address = new Address(this.Address) { City = value }.ToString(); }
        }
        [Bindable(true)]
        public string AddressState {
            get { return Parse.Address(this.Address, AddressParts.State); }
            // Same rebuild, replacing only State.
            set { this.Address = new Address(this.Address) { State = value }.ToString(); }
        }
        [Bindable(true)]
        public string AddressPostalCode {
            get { return Parse.Address(this.Address, AddressParts.PostalCode); }
            // Same rebuild, replacing only PostalCode.
            set { this.Address = new Address(this.Address) { PostalCode = value }.ToString(); }
        }
        [Bindable(true)]
        public string AddressCountry {
            get { return Parse.Address(this.Address, AddressParts.Country); }
            // Same rebuild, replacing only Country.
            set { this.Address = new Address(this.Address) { Country = value }.ToString(); }
        }
        /// <summary>
        /// The HomeAddress parts follow the same read-modify-write pattern, applied to HomeAddress
        /// instead of Address.
        /// </summary>
        [Bindable(true)]
        public string HomeAddressStreet1 {
            get { return Parse.Address(this.HomeAddress, AddressParts.Street); }
            // Writes HomeAddress and leaves the business Address untouched.
            set { this.HomeAddress = new Address(this.HomeAddress) { Street = value }.ToString(); }
        }
        [Bindable(true)]
        public string HomeAddressStreet2 {
            get { return Parse.Address(this.HomeAddress, AddressParts.Street2); }
            set { this.HomeAddress = new Address(this.HomeAddress) { Street2 = value }.ToString(); }
        }
        [Bindable(true)]
        public string HomeAddressCity {
            get { return Parse.Address(this.HomeAddress, AddressParts.City); }
            set { this.HomeAddress = new Address(this.HomeAddress) { City = value }.ToString(); }
        }
        [Bindable(true)]
        public string HomeAddressState {
            get { return Parse.Address(this.HomeAddress, AddressParts.State); }
            set { this.HomeAddress = new Address(this.HomeAddress) { State = value }.ToString(); }
        }
        [Bindable(true)]
        public string HomeAddressPostalCode {
            get { return Parse.Address(this.HomeAddress, AddressParts.PostalCode); }
            set { this.HomeAddress = new Address(this.HomeAddress) { PostalCode = value }.ToString(); }
        }
        [Bindable(true)]
        public string HomeAddressCountry {
            get { return Parse.Address(this.HomeAddress, AddressParts.Country); }
            // Replacing Country rebuilds and stores the full HomeAddress string.
            set { this.HomeAddress = new Address(this.HomeAddress) { Country = value }.ToString(); }
        }
        #endregion
        #region Custom Methods
		/// <summary>
		/// Refresh does nothing for this type.
		/// </summary>
		public override void Refresh() {}
		/// <summary>
		/// Saved always reports success and does no follow-up work after a save.
		/// </summary>
		public override UpdateResults Saved() { return UpdateResults.Successfull;}
		/// <summary>
		/// Saving always returns Valid, so no rule in this class blocks a ContactPerson from being
		/// saved.
		/// </summary>
		public override ValidationResults Saving() { return ValidationResults.Valid;}

        /// <summary>
        /// Convenience overload that searches across all contact types by passing ContactTypes.Any.
        /// </summary>
        public static ContactPerson Lookup(CallatorContainer DataContext, Address Address, string PhoneNo, string Email) { return Lookup(DataContext, ContactTypes.Any, Address, PhoneNo, Email); }
        /// <summary>
        /// Builds a WHERE clause for the Members table from the non-empty inputs and runs it on a
        /// connection. It returns the ContactPerson only when exactly one row matches; zero or
        /// several matches return null. Phone and email conditions are joined with AND, the address
        /// condition is added as an OR alternative, and the whole clause is then limited to
        /// individual, non-deleted rows.
        /// </summary>
        public static ContactPerson Lookup(CallatorContainer DataContext, ContactTypes ContactType, Address Address, string PhoneNo, string Email) {
            string Criteria = string.Empty;
            // Null and empty phone numbers are skipped alike.
            if (PhoneNo != null && PhoneNo != string.Empty) {
                // Each column is matched with a leading % and no trailing one, so the search is by
                // suffix: any stored number that ends with PhoneNo matches, whatever comes before
                // it. The input passes through ConvertEx.ToSQLString before it is spliced into
                // each of the eight column tests.
                string PhoneCriteria = "(Phone1 LIKE '%" + ConvertEx.ToSQLString(PhoneNo) + "' OR Phone2 LIKE '%" + ConvertEx.ToSQLString(PhoneNo) + "' OR Cell LIKE '%" + ConvertEx.ToSQLString(PhoneNo) + "' OR Tollfree LIKE '%" + ConvertEx.ToSQLString(PhoneNo) + "' OR SecondaryPhone1 LIKE '%" + ConvertEx.ToSQLString(PhoneNo) + "' OR SecondaryPhone2 LIKE '%" + ConvertEx.ToSQLString(PhoneNo) + "' OR SecondaryCell LIKE '%" + ConvertEx.ToSQLString(PhoneNo) + "' OR SecondaryTollfree LIKE '%" + ConvertEx.ToSQLString(PhoneNo) + "')";
                // Appended with an AND separator, so when an email is also given, both conditions
                // must hold.
                StringEx.Append(ref Criteria, PhoneCriteria, " AND ", false);
            }
            // Email must match exactly, not by pattern.
            if (Email != null && Email != string.Empty) StringEx.Append(ref Criteria, "Email = '" + ConvertEx.ToSQLString(Email) + "'", " AND ", false);
            if (Address != null) {
                // Wrapping the phone and email group first makes the following OR apply to the
                // group as a whole. With all three inputs, the clause becomes ((phone tests) AND
                // Email = ...) OR (address tests).
                if (Criteria != string.Empty) Criteria = "(" + Criteria + ")";
                // The address is compared with LIKE but without % wildcards, against both the
                // primary and the secondary address columns of Members.
                StringEx.Append(ref Criteria, "(Members.Address LIKE '" + ConvertEx.ToSQLString(Address) + "' OR Members.SecondaryAddress LIKE '" + ConvertEx.ToSQLString(Address) + "')", " OR ");
            }
            // Parenthesizing again keeps the OR inside when the type filter is ANDed on next.
            if (Criteria != string.Empty) Criteria = "(" + Criteria + ")";
            if (ContactType != ContactTypes.Any) {
                // A specific type adds a MemberType test using the enum's integer value, together
                // with the individual and not-deleted tests.
                StringEx.Append(ref Criteria, "Members.MemberType = " + (int)(ContactType) + " AND Members.Individual = 1 AND Members.Deleted = 0", " AND ");
            } else {
                // ContactTypes.Any drops the MemberType test but still limits rows to individual,
                // non-deleted members. With no phone, email or address given, this filter is the
                // whole clause.
                StringEx.Append(ref Criteria, "Members.Individual = 1 AND Members.Deleted = 0", " AND ");
            }
            if (Criteria != string.Empty) {
                // The using block disposes the connection obtained from
                // ApplicationSettings.Connection when the lookup ends, whether or not a row is
                // found.
                using (IDbConnection Connection = ApplicationSettings.Connection) {
                    using (DataTable Ids = Database.DataTable("SELECT ID FROM Members WHERE " + Criteria, Connection)) {
                        // Only a single match is accepted; an ambiguous result is treated the same
                        // as no result.
                        if (Ids.Rows.Count == 1) {
                            Guid ID = (Guid)Ids.Rows[0]["ID"];
                            // The matching Members ID is looked up in the container's
                            // ContactPersonSet, and FirstOrDefault returns null when no
                            // ContactPerson has that ID.
                            return DataContext.ContactPersonSet.Where(contact => contact.ID == ID).FirstOrDefault();
                        }
                    }
                }
            }
            // Reached whenever no single match exists.
            return null;
        }
        /// <summary>
        /// Finds the contact by key and builds a person for it. First throws
        /// InvalidOperationException when no contact has that ID.
        /// </summary>
        public static ContactPerson CreateContactPerson(CallatorContainer DataContext, Guid ContactID) {
            Contact Contact = DataContext.ContactSet.Where(c => c.ID == ContactID).First();
            // The person starts with an empty Name and with PrimaryContact false.
            return CreateContactPerson(Contact, string.Empty, false);
		}
        /// <summary>
        /// Builds a person in the contact's own container and fills it from the contact. Name,
        /// PrimaryContact and PersonType are written to their fields directly, while Contact,
        /// Address, the phones and the email go through their setters and so raise change events.
        /// </summary>
        public static ContactPerson CreateContactPerson(Contact contact, string name, bool primaryContact) {
            // The container overload supplies the new key, the defaults and the addition to
            // ContactPersonSet before the contact's details are copied on top.
            ContactPerson Person = CreateContactPerson(contact.DataContext);
            // _Updating is raised for the copying steps and lowered again just before returning.
            Person._Updating = true;
            // Linking the navigation property first ties the person to the contact in the
            // relationship manager before its details are copied.
            Person.Contact = contact;
            Person._Name = name;
            Person._PrimaryContact = primaryContact;
            // Individual contacts get an Individual person; every other contact gets Personnel,
            // which is also the container default.
            if (contact.Individual) {
                Person._PersonType = PersonTypes.Individual;
            } else {
                Person._PersonType = PersonTypes.Personnel;
            }
            // Only the business address, both phones with their extensions, and the email are
            // copied; fax, cell, toll-free and home fields stay empty.
            Person.Address = contact.Address;
            Person.Phone1 = contact.Phone1;
            Person.Phone1Ext = contact.Phone1Ext;
            Person.Email = contact.Email;
            Person.Phone2 = contact.Phone2;
            Person.Phone2Ext = contact.Phone2Ext;
            Person._Updating = false;
            return Person;
        }
        /// <summary>
        /// Creates a person with a fresh key and non-null defaults, and adds it to the container.
        /// The defaults are assigned to fields directly, so none of them except Active raises
        /// change events.
        /// </summary>
        public static ContactPerson CreateContactPerson(CallatorContainer DataContext) {
            ContactPerson Person = new ContactPerson();
            // Database.NewGuid supplies the key, which is written to the field, so the ID setter's
            // comparison and events are skipped.
            Person._ID = Database.NewGuid();
			// Set through the property, so this one default does raise change events.
			Person.Active = true;
			// Non-nullable strings get string.Empty, so the instance meets the model's non-null
			// rules without going through SetValidValue.
			Person._Twitter = string.Empty;
			Person._Facebook = string.Empty;
			Person._LinkedIn = string.Empty;
			Person._Note = string.Empty;
            // Overrides the field initializer's true, so persons created by this factory start
            // without web access.
            Person._WebAccess = false;
			Person._WebForum = 0;
			Person._MailNews = false;
			Person._MailPrice = false;
			Person._Spiff = false;
			Person._PlainTextOnly = false;
			Person._KeepContactEmailRecordDefault = false;
			Person._MobileEmail = string.Empty;
			Person._SendInvoices = false;
			// The literal 0 converts to the nullable enum as a value, so FamilyStatus starts
			// non-null rather than null.
			Person._FamilyStatus = 0;
			Person._Skype = string.Empty;
			Person._Twitter = string.Empty;
			Person._Facebook = string.Empty;
			Person._LinkedIn = string.Empty;
			Person._MSN = string.Empty;
			Person._GTalk = string.Empty;
			Person._FaceTime = string.Empty;
            // Personnel by default; the contact factory replaces it according to the contact's
            // Individual flag.
            Person._PersonType = PersonTypes.Personnel;
            // The person is added to ContactPersonSet only after every default is in place.
            DataContext.AddToContactPersonSet(Person);
            // _Updating is set to false after the person joins the container.
            Person._Updating = false;
            return Person;
        }
        #endregion
    }
}
