/*
 * Maps one company division record onto an Entity Framework entity and adds a few static database
 * helpers. The entity holds the division's contact details, tax and accounting settings, and order
 * and shipping defaults, plus links to its related records. Each scalar setter passes its value
 * through StructuralObject.SetValidValue between ReportPropertyChanging and ReportPropertyChanged,
 * so change tracking sees every edit. Navigation properties reach related entities through the
 * RelationshipManager, using relationship and role name strings. CreateCompanyDivision fills the
 * columns that cannot be null. CalculateShipping and the AccountBalance overloads run SQL on an
 * open IDbConnection and do not use any loaded instance.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.Objects.DataClasses;
using System.Data.SqlClient;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Caltanex;
using Caltanex.Text;
using Evolution;

namespace Evolution.API
{
    /// <summary>
    /// The entity type attribute binds this class to the CompanyDivision type in the Callator model
    /// namespace, so the model must contain that exact name. IsReference on the data contract makes
    /// the serializer write an object that is reached twice in the graph only once and refer to it
    /// afterwards. That matters because the many navigation collections below can share entities.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Callator", Name="CompanyDivision")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class CompanyDivision: CallatorObject, ICallatorObject
    {
        #region Primitive Properties
    
        /// <summary>
        /// Entity key of the division. EntityKeyProperty=true makes this the identity the context
        /// uses to match the object to its row, and the column is not nullable.
        /// CreateCompanyDivision assigns it before any other property.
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
                // This is the only scalar setter in the class with an equality guard. When the new
                // key equals the current one, it skips the change-tracking calls entirely. For
                // example, the factory writing Guid.Empty onto a fresh object, whose field is
                // already Guid.Empty, raises no notifications.
                if (_ID != value)
                {
                    // The Changing and Changed reports bracket the field write, so the tracker is
                    // told before the old value is overwritten and again once the new one is in
                    // place. Every scalar setter in this class keeps that order. Moving the
                    // assignment outside the pair would leave the tracked state out of step with
                    // the field.
                    ReportPropertyChanging("ID");
                    // For a value type there is no null to reject, so no nullability flag is
                    // passed. The property name goes along with the value.
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }
        /// <summary>
        /// Backing field for the key. A new CompanyDivision starts with Guid.Empty here until ID is
        /// assigned.
        /// </summary>
        private global::System.Guid _ID;
    
        /// <summary>
        /// Last-modified stamp; the column is not nullable. Saving and Saved do not touch it, so
        /// the value only changes when a caller assigns it, as CreateCompanyDivision does with its
        /// modified argument. If it is never assigned, the field keeps default(DateTime), which is
        /// DateTime.MinValue.
        /// </summary>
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
                // There is no equality check here. Assigning the same timestamp again still
                // reports Changing and Changed, and this holds for every setter below as well.
                ReportPropertyChanging("Modified");
                _Modified = StructuralObject.SetValidValue(value, "Modified");
                ReportPropertyChanged("Modified");
            }
        }
        private global::System.DateTime _Modified;
    
        /// <summary>
        /// Nullable Guid. Null is a legal stored value and SetValidValue accepts it, so assigning
        /// null clears the modifier. Guid.Empty is a different, non-null value and is stored as
        /// given.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> ModifiedByID
        {
            get
            {
                return _ModifiedByID;
            }
            set
            {
                ReportPropertyChanging("ModifiedByID");
                _ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
                ReportPropertyChanged("ModifiedByID");
            }
        }
        private global::System.Nullable<global::System.Guid> _ModifiedByID;
    
        /// <summary>
        /// Nullable text; the true argument to SetValidValue is what lets null through. ToString
        /// renders the division through this property, so a division without a name shows whatever
        /// ToStringEx yields for it.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                ReportPropertyChanging("Name");
                _Name = StructuralObject.SetValidValue(value, true, "Name");
                ReportPropertyChanged("Name");
            }
        }
        private global::System.String _Name;
    
        /// <summary>
        /// Primary address as one free-text string. CalculateShipping does not read this property:
        /// it queries the stored Address column by shipping method. An edit made here therefore
        /// affects shipping prices only once it is in the database.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Address
        {
            get
            {
                return _Address;
            }
            set
            {
                ReportPropertyChanging("Address");
                _Address = StructuralObject.SetValidValue(value, true, "Address");
                ReportPropertyChanged("Address");
            }
        }
        private global::System.String _Address;
    
        /// <summary>
        /// First phone number, nullable text stored exactly as given. The setter applies no format
        /// rule, whatever the ValidatePhoneNumbers flag on this same entity holds.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Phone1
        {
            get
            {
                return _Phone1;
            }
            set
            {
                ReportPropertyChanging("Phone1");
                _Phone1 = StructuralObject.SetValidValue(value, true, "Phone1");
                ReportPropertyChanged("Phone1");
            }
        }
        private global::System.String _Phone1;
    
        /// <summary>
        /// Extension for the first phone, kept as a separate nullable string. Nothing here ties it
        /// to Phone1, so an extension can be stored with no number, and a number can be stored with
        /// no extension.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Phone1Ext
        {
            get
            {
                return _Phone1Ext;
            }
            set
            {
                ReportPropertyChanging("Phone1Ext");
                _Phone1Ext = StructuralObject.SetValidValue(value, true, "Phone1Ext");
                ReportPropertyChanged("Phone1Ext");
            }
        }
        private global::System.String _Phone1Ext;
    
        /// <summary>
        /// Second phone number. It follows the same nullable rule as Phone1, and setting it leaves
        /// Phone1 and both extensions untouched.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Phone2
        {
            get
            {
                return _Phone2;
            }
            set
            {
                ReportPropertyChanging("Phone2");
                _Phone2 = StructuralObject.SetValidValue(value, true, "Phone2");
                ReportPropertyChanged("Phone2");
            }
        }
        private global::System.String _Phone2;
    
        /// <summary>
        /// Extension for Phone2. An empty string and null are different stored values, and
        /// SetValidValue rejects neither, so a test for "no extension" has to handle both.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Phone2Ext
        {
            get
            {
                return _Phone2Ext;
            }
            set
            {
                ReportPropertyChanging("Phone2Ext");
                _Phone2Ext = StructuralObject.SetValidValue(value, true, "Phone2Ext");
                ReportPropertyChanged("Phone2Ext");
            }
        }
        private global::System.String _Phone2Ext;
    
        /// <summary>
        /// Toll-free number as nullable text, independent of the numbered phones. Assigning it
        /// reports a change for TollFree only.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String TollFree
        {
            get
            {
                return _TollFree;
            }
            set
            {
                ReportPropertyChanging("TollFree");
                _TollFree = StructuralObject.SetValidValue(value, true, "TollFree");
                ReportPropertyChanged("TollFree");
            }
        }
        private global::System.String _TollFree;
    
        /// <summary>
        /// First fax number. It is nullable like the phones and gets no format check.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Fax1
        {
            get
            {
                return _Fax1;
            }
            set
            {
                ReportPropertyChanging("Fax1");
                _Fax1 = StructuralObject.SetValidValue(value, true, "Fax1");
                ReportPropertyChanged("Fax1");
            }
        }
        private global::System.String _Fax1;
    
        /// <summary>
        /// Second fax number, stored independently of Fax1. Assigning one never alters the other.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Fax2
        {
            get
            {
                return _Fax2;
            }
            set
            {
                ReportPropertyChanging("Fax2");
                _Fax2 = StructuralObject.SetValidValue(value, true, "Fax2");
                ReportPropertyChanged("Fax2");
            }
        }
        private global::System.String _Fax2;
    
        /// <summary>
        /// Start of a second contact set whose members match Address, Phone1 through Phone2Ext,
        /// TollFree, Fax1 and Fax2 one for one. Nothing copies or falls back between the two sets,
        /// so an empty secondary field stays empty even when its primary counterpart is filled.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String SecondaryAddress
        {
            get
            {
                return _SecondaryAddress;
            }
            set
            {
                ReportPropertyChanging("SecondaryAddress");
                _SecondaryAddress = StructuralObject.SetValidValue(value, true, "SecondaryAddress");
                ReportPropertyChanged("SecondaryAddress");
            }
        }
        private global::System.String _SecondaryAddress;
    
        /// <summary>
        /// Secondary first phone. It is nullable, has no validation, and is linked to
        /// SecondaryPhone1Ext by name only.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String SecondaryPhone1
        {
            get
            {
                return _SecondaryPhone1;
            }
            set
            {
                ReportPropertyChanging("SecondaryPhone1");
                _SecondaryPhone1 = StructuralObject.SetValidValue(value, true, "SecondaryPhone1");
                ReportPropertyChanged("SecondaryPhone1");
            }
        }
        private global::System.String _SecondaryPhone1;
    
        /// <summary>
        /// Extension for SecondaryPhone1. Null and empty string are both accepted and are stored as
        /// distinct values.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String SecondaryPhone1Ext
        {
            get
            {
                return _SecondaryPhone1Ext;
            }
            set
            {
                ReportPropertyChanging("SecondaryPhone1Ext");
                _SecondaryPhone1Ext = StructuralObject.SetValidValue(value, true, "SecondaryPhone1Ext");
                ReportPropertyChanged("SecondaryPhone1Ext");
            }
        }
        private global::System.String _SecondaryPhone1Ext;
    
        /// <summary>
        /// Secondary second phone. Setting it reports a change only for this property.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String SecondaryPhone2
        {
            get
            {
                return _SecondaryPhone2;
            }
            set
            {
                ReportPropertyChanging("SecondaryPhone2");
                _SecondaryPhone2 = StructuralObject.SetValidValue(value, true, "SecondaryPhone2");
                ReportPropertyChanged("SecondaryPhone2");
            }
        }
        private global::System.String _SecondaryPhone2;
    
        /// <summary>
        /// Extension for SecondaryPhone2, stored independently of the number it belongs to.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String SecondaryPhone2Ext
        {
            get
            {
                return _SecondaryPhone2Ext;
            }
            set
            {
                ReportPropertyChanging("SecondaryPhone2Ext");
                _SecondaryPhone2Ext = StructuralObject.SetValidValue(value, true, "SecondaryPhone2Ext");
                ReportPropertyChanged("SecondaryPhone2Ext");
            }
        }
        private global::System.String _SecondaryPhone2Ext;
    
        /// <summary>
        /// Secondary toll-free number, nullable text with no relation to TollFree in code.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String SecondaryTollFree
        {
            get
            {
                return _SecondaryTollFree;
            }
            set
            {
                ReportPropertyChanging("SecondaryTollFree");
                _SecondaryTollFree = StructuralObject.SetValidValue(value, true, "SecondaryTollFree");
                ReportPropertyChanged("SecondaryTollFree");
            }
        }
        private global::System.String _SecondaryTollFree;
    
        /// <summary>
        /// Secondary first fax, nullable, stored as given.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String SecondaryFax1
        {
            get
            {
                return _SecondaryFax1;
            }
            set
            {
                ReportPropertyChanging("SecondaryFax1");
                _SecondaryFax1 = StructuralObject.SetValidValue(value, true, "SecondaryFax1");
                ReportPropertyChanged("SecondaryFax1");
            }
        }
        private global::System.String _SecondaryFax1;
    
        /// <summary>
        /// Secondary second fax, the last member of the secondary contact set.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String SecondaryFax2
        {
            get
            {
                return _SecondaryFax2;
            }
            set
            {
                ReportPropertyChanging("SecondaryFax2");
                _SecondaryFax2 = StructuralObject.SetValidValue(value, true, "SecondaryFax2");
                ReportPropertyChanged("SecondaryFax2");
            }
        }
        private global::System.String _SecondaryFax2;
    
        /// <summary>
        /// Time zone stored as a 16-bit signed integer that cannot be null. Its range is -32768 to
        /// 32767, and it is 0 until assigned. CreateCompanyDivision requires a value for it.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 TimeZone
        {
            get
            {
                return _TimeZone;
            }
            set
            {
                ReportPropertyChanging("TimeZone");
                _TimeZone = StructuralObject.SetValidValue(value, "TimeZone");
                ReportPropertyChanged("TimeZone");
            }
        }
        private global::System.Int16 _TimeZone;
    
        /// <summary>
        /// Main email address. It is nullable and is separate from ContactUsFormEmail and
        /// SendInvoiceEmailAddress; setting one never fills the others.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Email
        {
            get
            {
                return _Email;
            }
            set
            {
                ReportPropertyChanging("Email");
                _Email = StructuralObject.SetValidValue(value, true, "Email");
                ReportPropertyChanged("Email");
            }
        }
        private global::System.String _Email;
    
        /// <summary>
        /// Web site text. It is nullable and independent of MailingWebsite and WebsiteTitle.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String WebSite
        {
            get
            {
                return _WebSite;
            }
            set
            {
                ReportPropertyChanging("WebSite");
                _WebSite = StructuralObject.SetValidValue(value, true, "WebSite");
                ReportPropertyChanged("WebSite");
            }
        }
        private global::System.String _WebSite;
    
        /// <summary>
        /// Billing name kept apart from Name. Either can be null without affecting the other.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String BillingName
        {
            get
            {
                return _BillingName;
            }
            set
            {
                ReportPropertyChanging("BillingName");
                _BillingName = StructuralObject.SetValidValue(value, true, "BillingName");
                ReportPropertyChanged("BillingName");
            }
        }
        private global::System.String _BillingName;
    
        /// <summary>
        /// Label for the first tax. The label may be null while Tax1Amount, its partner column,
        /// cannot.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Tax1Name
        {
            get
            {
                return _Tax1Name;
            }
            set
            {
                ReportPropertyChanging("Tax1Name");
                _Tax1Name = StructuralObject.SetValidValue(value, true, "Tax1Name");
                ReportPropertyChanged("Tax1Name");
            }
        }
        private global::System.String _Tax1Name;
    
        /// <summary>
        /// First tax amount as a non-nullable double, 0.0 until set. A binary double holds a value
        /// such as 0.07 only as its nearest approximation, so exact equality tests on computed
        /// amounts can miss.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double Tax1Amount
        {
            get
            {
                return _Tax1Amount;
            }
            set
            {
                ReportPropertyChanging("Tax1Amount");
                _Tax1Amount = StructuralObject.SetValidValue(value, "Tax1Amount");
                ReportPropertyChanged("Tax1Amount");
            }
        }
        private global::System.Double _Tax1Amount;
    
        /// <summary>
        /// Label for the second tax. It is nullable, like Tax1Name.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Tax2Name
        {
            get
            {
                return _Tax2Name;
            }
            set
            {
                ReportPropertyChanging("Tax2Name");
                _Tax2Name = StructuralObject.SetValidValue(value, true, "Tax2Name");
                ReportPropertyChanged("Tax2Name");
            }
        }
        private global::System.String _Tax2Name;
    
        /// <summary>
        /// Second tax amount, a non-nullable double like Tax1Amount. Each amount is stored as
        /// given; the two are not combined in this class.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double Tax2Amount
        {
            get
            {
                return _Tax2Amount;
            }
            set
            {
                ReportPropertyChanging("Tax2Amount");
                _Tax2Amount = StructuralObject.SetValidValue(value, "Tax2Amount");
                ReportPropertyChanged("Tax2Amount");
            }
        }
        private global::System.Double _Tax2Amount;
    
        /// <summary>
        /// This is the only string column here that is marked not nullable, and its setter passes
        /// false to SetValidValue, which throws on null before the field is written. An empty
        /// string is accepted, so a division with no notes needs "" here, including when it is
        /// passed to CreateCompanyDivision.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Notes
        {
            get
            {
                return _Notes;
            }
            set
            {
                ReportPropertyChanging("Notes");
                _Notes = StructuralObject.SetValidValue(value, false, "Notes");
                ReportPropertyChanged("Notes");
            }
        }
        private global::System.String _Notes;
    
        /// <summary>
        /// Optional default account ID. Null means none is set; no check here confirms that a
        /// non-null Guid refers to an existing account.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> DefaultAccountID
        {
            get
            {
                return _DefaultAccountID;
            }
            set
            {
                ReportPropertyChanging("DefaultAccountID");
                _DefaultAccountID = StructuralObject.SetValidValue(value, "DefaultAccountID");
                ReportPropertyChanged("DefaultAccountID");
            }
        }
        private global::System.Nullable<global::System.Guid> _DefaultAccountID;
    
        /// <summary>
        /// Non-nullable flag that is false on a new object and is set by the factory. A bool cannot
        /// hold null, so it has exactly two states.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean AutoClear
        {
            get
            {
                return _AutoClear;
            }
            set
            {
                ReportPropertyChanging("AutoClear");
                _AutoClear = StructuralObject.SetValidValue(value, "AutoClear");
                ReportPropertyChanged("AutoClear");
            }
        }
        private global::System.Boolean _AutoClear;
    
        /// <summary>
        /// Stored as a byte, so the range is 0 to 255. An int needs an explicit cast to be assigned
        /// here, and in unchecked code (byte)300 silently becomes 44, because 300 minus 256 is 44.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Byte MinPerShipment
        {
            get
            {
                return _MinPerShipment;
            }
            set
            {
                ReportPropertyChanging("MinPerShipment");
                _MinPerShipment = StructuralObject.SetValidValue(value, "MinPerShipment");
                ReportPropertyChanged("MinPerShipment");
            }
        }
        private global::System.Byte _MinPerShipment;
    
        /// <summary>
        /// Non-nullable flag. It is stored separately from InvoiceOnOrderShipped and
        /// InvoiceOnFullShipmentOnly, and no code here forbids any combination of the three.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean InvoiceOnOrderComplete
        {
            get
            {
                return _InvoiceOnOrderComplete;
            }
            set
            {
                ReportPropertyChanging("InvoiceOnOrderComplete");
                _InvoiceOnOrderComplete = StructuralObject.SetValidValue(value, "InvoiceOnOrderComplete");
                ReportPropertyChanged("InvoiceOnOrderComplete");
            }
        }
        private global::System.Boolean _InvoiceOnOrderComplete;
    
        /// <summary>
        /// Non-nullable flag, false until assigned, required by CreateCompanyDivision.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean RequireSerialNosIncoming
        {
            get
            {
                return _RequireSerialNosIncoming;
            }
            set
            {
                ReportPropertyChanging("RequireSerialNosIncoming");
                _RequireSerialNosIncoming = StructuralObject.SetValidValue(value, "RequireSerialNosIncoming");
                ReportPropertyChanged("RequireSerialNosIncoming");
            }
        }
        private global::System.Boolean _RequireSerialNosIncoming;
    
        /// <summary>
        /// Nullable byte array. Passing true to SetValidValue accepts null, so a division can have
        /// no logo.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Byte[] Logo
        {
            get
            {
                // This is the only scalar getter in the class that routes its field through
                // StructuralObject.GetValidValue instead of returning it directly.
                return StructuralObject.GetValidValue(_Logo);
            }
            set
            {
                ReportPropertyChanging("Logo");
                _Logo = StructuralObject.SetValidValue(value, true, "Logo");
                ReportPropertyChanged("Logo");
            }
        }
        private global::System.Byte[] _Logo;
    
        /// <summary>
        /// A second web address column, set independently of WebSite. Null and empty are both
        /// accepted.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String MailingWebsite
        {
            get
            {
                return _MailingWebsite;
            }
            set
            {
                ReportPropertyChanging("MailingWebsite");
                _MailingWebsite = StructuralObject.SetValidValue(value, true, "MailingWebsite");
                ReportPropertyChanged("MailingWebsite");
            }
        }
        private global::System.String _MailingWebsite;
    
        /// <summary>
        /// Non-nullable flag. It is false on a new object until the factory assigns the caller's
        /// value.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean AllowDirectInvoicing
        {
            get
            {
                return _AllowDirectInvoicing;
            }
            set
            {
                ReportPropertyChanging("AllowDirectInvoicing");
                _AllowDirectInvoicing = StructuralObject.SetValidValue(value, "AllowDirectInvoicing");
                ReportPropertyChanged("AllowDirectInvoicing");
            }
        }
        private global::System.Boolean _AllowDirectInvoicing;
    
        /// <summary>
        /// Optional category ID. Null leaves it unset, and the setter does not check that the
        /// category exists.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> SalesRepCategoryID
        {
            get
            {
                return _SalesRepCategoryID;
            }
            set
            {
                ReportPropertyChanging("SalesRepCategoryID");
                _SalesRepCategoryID = StructuralObject.SetValidValue(value, "SalesRepCategoryID");
                ReportPropertyChanged("SalesRepCategoryID");
            }
        }
        private global::System.Nullable<global::System.Guid> _SalesRepCategoryID;
    
        /// <summary>
        /// Email for the contact form, nullable. It stays null even when Email is filled, because
        /// nothing here copies one into the other.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ContactUsFormEmail
        {
            get
            {
                return _ContactUsFormEmail;
            }
            set
            {
                ReportPropertyChanging("ContactUsFormEmail");
                _ContactUsFormEmail = StructuralObject.SetValidValue(value, true, "ContactUsFormEmail");
                ReportPropertyChanged("ContactUsFormEmail");
            }
        }
        private global::System.String _ContactUsFormEmail;
    
        /// <summary>
        /// Stored as a byte, range 0 to 255, not nullable. This class gives its numbers no meaning
        /// of its own.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Byte OrderAssignment
        {
            get
            {
                return _OrderAssignment;
            }
            set
            {
                ReportPropertyChanging("OrderAssignment");
                _OrderAssignment = StructuralObject.SetValidValue(value, "OrderAssignment");
                ReportPropertyChanged("OrderAssignment");
            }
        }
        private global::System.Byte _OrderAssignment;
    
        /// <summary>
        /// Nullable date. Null is distinct from DateTime.MinValue, so a missing start and the
        /// earliest date can be told apart. It is set independently of FiscalYearLabel.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> FiscalYearStart
        {
            get
            {
                return _FiscalYearStart;
            }
            set
            {
                ReportPropertyChanging("FiscalYearStart");
                _FiscalYearStart = StructuralObject.SetValidValue(value, "FiscalYearStart");
                ReportPropertyChanged("FiscalYearStart");
            }
        }
        private global::System.Nullable<global::System.DateTime> _FiscalYearStart;
    
        /// <summary>
        /// Non-nullable flag. Assigning it reports a change even when the value does not differ.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean UseOutsideSalesData
        {
            get
            {
                return _UseOutsideSalesData;
            }
            set
            {
                ReportPropertyChanging("UseOutsideSalesData");
                _UseOutsideSalesData = StructuralObject.SetValidValue(value, "UseOutsideSalesData");
                ReportPropertyChanged("UseOutsideSalesData");
            }
        }
        private global::System.Boolean _UseOutsideSalesData;
    
        /// <summary>
        /// Non-nullable flag, required by the factory.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean UseInventoryOnInvoices
        {
            get
            {
                return _UseInventoryOnInvoices;
            }
            set
            {
                ReportPropertyChanging("UseInventoryOnInvoices");
                _UseInventoryOnInvoices = StructuralObject.SetValidValue(value, "UseInventoryOnInvoices");
                ReportPropertyChanged("UseInventoryOnInvoices");
            }
        }
        private global::System.Boolean _UseInventoryOnInvoices;
    
        /// <summary>
        /// Non-nullable flag. It is false until set.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean AllowMemberBillDetails
        {
            get
            {
                return _AllowMemberBillDetails;
            }
            set
            {
                ReportPropertyChanging("AllowMemberBillDetails");
                _AllowMemberBillDetails = StructuralObject.SetValidValue(value, "AllowMemberBillDetails");
                ReportPropertyChanged("AllowMemberBillDetails");
            }
        }
        private global::System.Boolean _AllowMemberBillDetails;
    
        /// <summary>
        /// Scalar Guid for the trust account. This setter writes only its own field and does not
        /// touch the TrustAccount navigation reference, which goes through its own relationship.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> TrustAccountID
        {
            get
            {
                return _TrustAccountID;
            }
            set
            {
                ReportPropertyChanging("TrustAccountID");
                _TrustAccountID = StructuralObject.SetValidValue(value, "TrustAccountID");
                ReportPropertyChanged("TrustAccountID");
            }
        }
        private global::System.Nullable<global::System.Guid> _TrustAccountID;
    
        /// <summary>
        /// Nullable title text, separate from WebSite and MailingWebsite.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String WebsiteTitle
        {
            get
            {
                return _WebsiteTitle;
            }
            set
            {
                ReportPropertyChanging("WebsiteTitle");
                _WebsiteTitle = StructuralObject.SetValidValue(value, true, "WebsiteTitle");
                ReportPropertyChanged("WebsiteTitle");
            }
        }
        private global::System.String _WebsiteTitle;
    
        /// <summary>
        /// Optional account ID; null means none is set.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> InventoryLiabilityAccountID
        {
            get
            {
                return _InventoryLiabilityAccountID;
            }
            set
            {
                ReportPropertyChanging("InventoryLiabilityAccountID");
                _InventoryLiabilityAccountID = StructuralObject.SetValidValue(value, "InventoryLiabilityAccountID");
                ReportPropertyChanged("InventoryLiabilityAccountID");
            }
        }
        private global::System.Nullable<global::System.Guid> _InventoryLiabilityAccountID;
    
        /// <summary>
        /// Scalar Guid for the AP account. Assigning it leaves the APAccount navigation reference
        /// as it was, since that reference is reached through the
        /// CompanyDivisionAccountCompanyDivision relationship.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> APAccountID
        {
            get
            {
                return _APAccountID;
            }
            set
            {
                ReportPropertyChanging("APAccountID");
                _APAccountID = StructuralObject.SetValidValue(value, "APAccountID");
                ReportPropertyChanged("APAccountID");
            }
        }
        private global::System.Nullable<global::System.Guid> _APAccountID;
    
        /// <summary>
        /// Scalar Guid for the AR account. This setter writes only this field and does not change
        /// ARAccount.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> ARAccountID
        {
            get
            {
                return _ARAccountID;
            }
            set
            {
                ReportPropertyChanging("ARAccountID");
                _ARAccountID = StructuralObject.SetValidValue(value, "ARAccountID");
                ReportPropertyChanged("ARAccountID");
            }
        }
        private global::System.Nullable<global::System.Guid> _ARAccountID;
    
        /// <summary>
        /// Stored as a byte, range 0 to 255, not nullable. The factory takes it as a byte
        /// parameter.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Byte InventoryClearing
        {
            get
            {
                return _InventoryClearing;
            }
            set
            {
                ReportPropertyChanging("InventoryClearing");
                _InventoryClearing = StructuralObject.SetValidValue(value, "InventoryClearing");
                ReportPropertyChanged("InventoryClearing");
            }
        }
        private global::System.Byte _InventoryClearing;
    
        /// <summary>
        /// Non-nullable flag, false until assigned.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean AutoAccountNo
        {
            get
            {
                return _AutoAccountNo;
            }
            set
            {
                ReportPropertyChanging("AutoAccountNo");
                _AutoAccountNo = StructuralObject.SetValidValue(value, "AutoAccountNo");
                ReportPropertyChanged("AutoAccountNo");
            }
        }
        private global::System.Boolean _AutoAccountNo;
    
        /// <summary>
        /// Optional account ID. A null value and Guid.Empty are stored as different values.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> DiscountAccountID
        {
            get
            {
                return _DiscountAccountID;
            }
            set
            {
                ReportPropertyChanging("DiscountAccountID");
                _DiscountAccountID = StructuralObject.SetValidValue(value, "DiscountAccountID");
                ReportPropertyChanged("DiscountAccountID");
            }
        }
        private global::System.Nullable<global::System.Guid> _DiscountAccountID;
    
        /// <summary>
        /// Optional account ID, nullable like the other account columns.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> RebateAccountID
        {
            get
            {
                return _RebateAccountID;
            }
            set
            {
                ReportPropertyChanging("RebateAccountID");
                _RebateAccountID = StructuralObject.SetValidValue(value, "RebateAccountID");
                ReportPropertyChanged("RebateAccountID");
            }
        }
        private global::System.Nullable<global::System.Guid> _RebateAccountID;
    
        /// <summary>
        /// Non-nullable flag, required by CreateCompanyDivision.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean InventoryOnOrder
        {
            get
            {
                return _InventoryOnOrder;
            }
            set
            {
                ReportPropertyChanging("InventoryOnOrder");
                _InventoryOnOrder = StructuralObject.SetValidValue(value, "InventoryOnOrder");
                ReportPropertyChanged("InventoryOnOrder");
            }
        }
        private global::System.Boolean _InventoryOnOrder;
    
        /// <summary>
        /// Optional account ID. Null leaves it unset.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> DamagedGoodsAccountID
        {
            get
            {
                return _DamagedGoodsAccountID;
            }
            set
            {
                ReportPropertyChanging("DamagedGoodsAccountID");
                _DamagedGoodsAccountID = StructuralObject.SetValidValue(value, "DamagedGoodsAccountID");
                ReportPropertyChanged("DamagedGoodsAccountID");
            }
        }
        private global::System.Nullable<global::System.Guid> _DamagedGoodsAccountID;
    
        /// <summary>
        /// Optional account ID; the setter does not check whether the account exists.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> COGSAccountID
        {
            get
            {
                return _COGSAccountID;
            }
            set
            {
                ReportPropertyChanging("COGSAccountID");
                _COGSAccountID = StructuralObject.SetValidValue(value, "COGSAccountID");
                ReportPropertyChanged("COGSAccountID");
            }
        }
        private global::System.Nullable<global::System.Guid> _COGSAccountID;
    
        /// <summary>
        /// Optional account ID, stored as given.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> IncomeAccountID
        {
            get
            {
                return _IncomeAccountID;
            }
            set
            {
                ReportPropertyChanging("IncomeAccountID");
                _IncomeAccountID = StructuralObject.SetValidValue(value, "IncomeAccountID");
                ReportPropertyChanged("IncomeAccountID");
            }
        }
        private global::System.Nullable<global::System.Guid> _IncomeAccountID;
    
        /// <summary>
        /// Optional account ID. It is separate from InventoryLiabilityAccountID and
        /// InventoryTransferAccountID, and setting one leaves the others alone.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> InventoryAccountID
        {
            get
            {
                return _InventoryAccountID;
            }
            set
            {
                ReportPropertyChanging("InventoryAccountID");
                _InventoryAccountID = StructuralObject.SetValidValue(value, "InventoryAccountID");
                ReportPropertyChanged("InventoryAccountID");
            }
        }
        private global::System.Nullable<global::System.Guid> _InventoryAccountID;
    
        /// <summary>
        /// Stored as a byte, range 0 to 255, not nullable. It is independent of FiscalYearStart.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Byte FiscalYearLabel
        {
            get
            {
                return _FiscalYearLabel;
            }
            set
            {
                ReportPropertyChanging("FiscalYearLabel");
                _FiscalYearLabel = StructuralObject.SetValidValue(value, "FiscalYearLabel");
                ReportPropertyChanged("FiscalYearLabel");
            }
        }
        private global::System.Byte _FiscalYearLabel;
    
        /// <summary>
        /// Optional account ID. Null means none.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> ShippingAccountID
        {
            get
            {
                return _ShippingAccountID;
            }
            set
            {
                ReportPropertyChanging("ShippingAccountID");
                _ShippingAccountID = StructuralObject.SetValidValue(value, "ShippingAccountID");
                ReportPropertyChanged("ShippingAccountID");
            }
        }
        private global::System.Nullable<global::System.Guid> _ShippingAccountID;
    
        /// <summary>
        /// Non-nullable flag, false until set.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean AllowTaxEdit
        {
            get
            {
                return _AllowTaxEdit;
            }
            set
            {
                ReportPropertyChanging("AllowTaxEdit");
                _AllowTaxEdit = StructuralObject.SetValidValue(value, "AllowTaxEdit");
                ReportPropertyChanged("AllowTaxEdit");
            }
        }
        private global::System.Boolean _AllowTaxEdit;
    
        /// <summary>
        /// Nullable stylesheet text, stored verbatim with no length or content check in this class.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String CSS
        {
            get
            {
                return _CSS;
            }
            set
            {
                ReportPropertyChanging("CSS");
                _CSS = StructuralObject.SetValidValue(value, true, "CSS");
                ReportPropertyChanged("CSS");
            }
        }
        private global::System.String _CSS;
    
        /// <summary>
        /// Nullable stylesheet text, kept separate from CSS.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String EmailCSS
        {
            get
            {
                return _EmailCSS;
            }
            set
            {
                ReportPropertyChanging("EmailCSS");
                _EmailCSS = StructuralObject.SetValidValue(value, true, "EmailCSS");
                ReportPropertyChanged("EmailCSS");
            }
        }
        private global::System.String _EmailCSS;
    
        /// <summary>
        /// Non-nullable flag. CalculateShipping does not consult it; that method returns the
        /// billing table's cost as read.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean TaxShipping
        {
            get
            {
                return _TaxShipping;
            }
            set
            {
                ReportPropertyChanging("TaxShipping");
                _TaxShipping = StructuralObject.SetValidValue(value, "TaxShipping");
                ReportPropertyChanged("TaxShipping");
            }
        }
        private global::System.Boolean _TaxShipping;
    
        /// <summary>
        /// Non-nullable flag, required by the factory.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean AllowUpdatedShippingCost
        {
            get
            {
                return _AllowUpdatedShippingCost;
            }
            set
            {
                ReportPropertyChanging("AllowUpdatedShippingCost");
                _AllowUpdatedShippingCost = StructuralObject.SetValidValue(value, "AllowUpdatedShippingCost");
                ReportPropertyChanged("AllowUpdatedShippingCost");
            }
        }
        private global::System.Boolean _AllowUpdatedShippingCost;
    
        /// <summary>
        /// Optional category ID. Null leaves it unset.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> WebLeadCategoryID
        {
            get
            {
                return _WebLeadCategoryID;
            }
            set
            {
                ReportPropertyChanging("WebLeadCategoryID");
                _WebLeadCategoryID = StructuralObject.SetValidValue(value, "WebLeadCategoryID");
                ReportPropertyChanged("WebLeadCategoryID");
            }
        }
        private global::System.Nullable<global::System.Guid> _WebLeadCategoryID;
    
        /// <summary>
        /// Optional status ID, set independently of WebLeadCategoryID.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> WebLeadStatusID
        {
            get
            {
                return _WebLeadStatusID;
            }
            set
            {
                ReportPropertyChanging("WebLeadStatusID");
                _WebLeadStatusID = StructuralObject.SetValidValue(value, "WebLeadStatusID");
                ReportPropertyChanged("WebLeadStatusID");
            }
        }
        private global::System.Nullable<global::System.Guid> _WebLeadStatusID;
    
        /// <summary>
        /// Single-precision value that cannot be null. A float carries about seven significant
        /// digits, so 0.1f is held only approximately, and arithmetic on it drifts in the last
        /// digits.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Single OpenBoxDiscountValuation
        {
            get
            {
                return _OpenBoxDiscountValuation;
            }
            set
            {
                ReportPropertyChanging("OpenBoxDiscountValuation");
                _OpenBoxDiscountValuation = StructuralObject.SetValidValue(value, "OpenBoxDiscountValuation");
                ReportPropertyChanged("OpenBoxDiscountValuation");
            }
        }
        private global::System.Single _OpenBoxDiscountValuation;
    
        /// <summary>
        /// Non-nullable flag, stored separately from InvoiceOnOrderComplete.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean InvoiceOnOrderShipped
        {
            get
            {
                return _InvoiceOnOrderShipped;
            }
            set
            {
                ReportPropertyChanging("InvoiceOnOrderShipped");
                _InvoiceOnOrderShipped = StructuralObject.SetValidValue(value, "InvoiceOnOrderShipped");
                ReportPropertyChanged("InvoiceOnOrderShipped");
            }
        }
        private global::System.Boolean _InvoiceOnOrderShipped;
    
        /// <summary>
        /// Scalar Guid for the default web warehouse. This setter leaves the DefaultWebWarehouse
        /// navigation reference as it was; that reference uses the WarehouseCompanyDivision
        /// relationship.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> DefaultWebwarehouseID
        {
            get
            {
                return _DefaultWebwarehouseID;
            }
            set
            {
                ReportPropertyChanging("DefaultWebwarehouseID");
                _DefaultWebwarehouseID = StructuralObject.SetValidValue(value, "DefaultWebwarehouseID");
                ReportPropertyChanged("DefaultWebwarehouseID");
            }
        }
        private global::System.Nullable<global::System.Guid> _DefaultWebwarehouseID;
    
        /// <summary>
        /// Optional template ID. Null means no template is set.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> SuccessfulInvoiceEmailTemplateID
        {
            get
            {
                return _SuccessfulInvoiceEmailTemplateID;
            }
            set
            {
                ReportPropertyChanging("SuccessfulInvoiceEmailTemplateID");
                _SuccessfulInvoiceEmailTemplateID = StructuralObject.SetValidValue(value, "SuccessfulInvoiceEmailTemplateID");
                ReportPropertyChanged("SuccessfulInvoiceEmailTemplateID");
            }
        }
        private global::System.Nullable<global::System.Guid> _SuccessfulInvoiceEmailTemplateID;
    
        /// <summary>
        /// Optional template ID, set independently of SuccessfulInvoiceEmailTemplateID.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> SuccessfulOrderEmailTemplateID
        {
            get
            {
                return _SuccessfulOrderEmailTemplateID;
            }
            set
            {
                ReportPropertyChanging("SuccessfulOrderEmailTemplateID");
                _SuccessfulOrderEmailTemplateID = StructuralObject.SetValidValue(value, "SuccessfulOrderEmailTemplateID");
                ReportPropertyChanged("SuccessfulOrderEmailTemplateID");
            }
        }
        private global::System.Nullable<global::System.Guid> _SuccessfulOrderEmailTemplateID;
    
        /// <summary>
        /// Optional account ID; null leaves it unset.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> PayrollAccountID
        {
            get
            {
                return _PayrollAccountID;
            }
            set
            {
                ReportPropertyChanging("PayrollAccountID");
                _PayrollAccountID = StructuralObject.SetValidValue(value, "PayrollAccountID");
                ReportPropertyChanged("PayrollAccountID");
            }
        }
        private global::System.Nullable<global::System.Guid> _PayrollAccountID;
    
        /// <summary>
        /// Non-nullable flag. It is false until assigned.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean BillOnReceiveShipment
        {
            get
            {
                return _BillOnReceiveShipment;
            }
            set
            {
                ReportPropertyChanging("BillOnReceiveShipment");
                _BillOnReceiveShipment = StructuralObject.SetValidValue(value, "BillOnReceiveShipment");
                ReportPropertyChanged("BillOnReceiveShipment");
            }
        }
        private global::System.Boolean _BillOnReceiveShipment;
    
        /// <summary>
        /// Stored as a byte, range 0 to 255, not nullable. The factory takes a byte for it.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Byte DefaultCostingMethod
        {
            get
            {
                return _DefaultCostingMethod;
            }
            set
            {
                ReportPropertyChanging("DefaultCostingMethod");
                _DefaultCostingMethod = StructuralObject.SetValidValue(value, "DefaultCostingMethod");
                ReportPropertyChanged("DefaultCostingMethod");
            }
        }
        private global::System.Byte _DefaultCostingMethod;
    
        /// <summary>
        /// Nullable decimal. Null and 0 are distinct stored values, so "no limit set" and "a limit
        /// of zero" can be told apart.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> DefaultCreditLimit
        {
            get
            {
                return _DefaultCreditLimit;
            }
            set
            {
                ReportPropertyChanging("DefaultCreditLimit");
                _DefaultCreditLimit = StructuralObject.SetValidValue(value, "DefaultCreditLimit");
                ReportPropertyChanged("DefaultCreditLimit");
            }
        }
        private global::System.Nullable<global::System.Decimal> _DefaultCreditLimit;
    
        /// <summary>
        /// Optional referral ID. It is stored as given.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> DefaultReferralID
        {
            get
            {
                return _DefaultReferralID;
            }
            set
            {
                ReportPropertyChanging("DefaultReferralID");
                _DefaultReferralID = StructuralObject.SetValidValue(value, "DefaultReferralID");
                ReportPropertyChanged("DefaultReferralID");
            }
        }
        private global::System.Nullable<global::System.Guid> _DefaultReferralID;
    
        /// <summary>
        /// Nullable text column. It sits beside DefaultShipmentStatusEmailID, but the two are
        /// separate columns and setting one never changes the other.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String DefaultShipmentStatusEmail
        {
            get
            {
                return _DefaultShipmentStatusEmail;
            }
            set
            {
                ReportPropertyChanging("DefaultShipmentStatusEmail");
                _DefaultShipmentStatusEmail = StructuralObject.SetValidValue(value, true, "DefaultShipmentStatusEmail");
                ReportPropertyChanged("DefaultShipmentStatusEmail");
            }
        }
        private global::System.String _DefaultShipmentStatusEmail;
    
        /// <summary>
        /// Optional Guid. It is independent of the text column DefaultShipmentStatusEmail.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> DefaultShipmentStatusEmailID
        {
            get
            {
                return _DefaultShipmentStatusEmailID;
            }
            set
            {
                ReportPropertyChanging("DefaultShipmentStatusEmailID");
                _DefaultShipmentStatusEmailID = StructuralObject.SetValidValue(value, "DefaultShipmentStatusEmailID");
                ReportPropertyChanged("DefaultShipmentStatusEmailID");
            }
        }
        private global::System.Nullable<global::System.Guid> _DefaultShipmentStatusEmailID;
    
        /// <summary>
        /// Non-nullable float. Any float value is accepted, including negatives, because the setter
        /// applies no range rule.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Single MinQuantityOveragePercent
        {
            get
            {
                return _MinQuantityOveragePercent;
            }
            set
            {
                ReportPropertyChanging("MinQuantityOveragePercent");
                _MinQuantityOveragePercent = StructuralObject.SetValidValue(value, "MinQuantityOveragePercent");
                ReportPropertyChanged("MinQuantityOveragePercent");
            }
        }
        private global::System.Single _MinQuantityOveragePercent;
    
        /// <summary>
        /// Non-nullable flag, required by the factory.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean SendShipmentStatusEmail
        {
            get
            {
                return _SendShipmentStatusEmail;
            }
            set
            {
                ReportPropertyChanging("SendShipmentStatusEmail");
                _SendShipmentStatusEmail = StructuralObject.SetValidValue(value, "SendShipmentStatusEmail");
                ReportPropertyChanged("SendShipmentStatusEmail");
            }
        }
        private global::System.Boolean _SendShipmentStatusEmail;
    
        /// <summary>
        /// Non-nullable flag. It is false until assigned.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean UseAutoMinQuantity
        {
            get
            {
                return _UseAutoMinQuantity;
            }
            set
            {
                ReportPropertyChanging("UseAutoMinQuantity");
                _UseAutoMinQuantity = StructuralObject.SetValidValue(value, "UseAutoMinQuantity");
                ReportPropertyChanged("UseAutoMinQuantity");
            }
        }
        private global::System.Boolean _UseAutoMinQuantity;
    
        /// <summary>
        /// Non-nullable flag, required by the factory.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean AuthorizeOrderPaymentsByDefault
        {
            get
            {
                return _AuthorizeOrderPaymentsByDefault;
            }
            set
            {
                ReportPropertyChanging("AuthorizeOrderPaymentsByDefault");
                _AuthorizeOrderPaymentsByDefault = StructuralObject.SetValidValue(value, "AuthorizeOrderPaymentsByDefault");
                ReportPropertyChanged("AuthorizeOrderPaymentsByDefault");
            }
        }
        private global::System.Boolean _AuthorizeOrderPaymentsByDefault;
    
        /// <summary>
        /// Optional price list ID, set independently of PriceListID.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> DiscountPriceListID
        {
            get
            {
                return _DiscountPriceListID;
            }
            set
            {
                ReportPropertyChanging("DiscountPriceListID");
                _DiscountPriceListID = StructuralObject.SetValidValue(value, "DiscountPriceListID");
                ReportPropertyChanged("DiscountPriceListID");
            }
        }
        private global::System.Nullable<global::System.Guid> _DiscountPriceListID;
    
        /// <summary>
        /// Non-nullable flag. It is false until set.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean OrderInProductionOnShippingPrint
        {
            get
            {
                return _OrderInProductionOnShippingPrint;
            }
            set
            {
                ReportPropertyChanging("OrderInProductionOnShippingPrint");
                _OrderInProductionOnShippingPrint = StructuralObject.SetValidValue(value, "OrderInProductionOnShippingPrint");
                ReportPropertyChanged("OrderInProductionOnShippingPrint");
            }
        }
        private global::System.Boolean _OrderInProductionOnShippingPrint;
    
        /// <summary>
        /// Optional price list ID. Null leaves it unset.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> PriceListID
        {
            get
            {
                return _PriceListID;
            }
            set
            {
                ReportPropertyChanging("PriceListID");
                _PriceListID = StructuralObject.SetValidValue(value, "PriceListID");
                ReportPropertyChanged("PriceListID");
            }
        }
        private global::System.Nullable<global::System.Guid> _PriceListID;
    
        /// <summary>
        /// Non-nullable flag, separate from SendShipmentStatusEmail.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean SendOrderStatusEmail
        {
            get
            {
                return _SendOrderStatusEmail;
            }
            set
            {
                ReportPropertyChanging("SendOrderStatusEmail");
                _SendOrderStatusEmail = StructuralObject.SetValidValue(value, "SendOrderStatusEmail");
                ReportPropertyChanged("SendOrderStatusEmail");
            }
        }
        private global::System.Boolean _SendOrderStatusEmail;
    
        /// <summary>
        /// Nullable text. Any string is stored as given, with no check against a currency list in
        /// this class.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String DefaultCurrency
        {
            get
            {
                return _DefaultCurrency;
            }
            set
            {
                ReportPropertyChanging("DefaultCurrency");
                _DefaultCurrency = StructuralObject.SetValidValue(value, true, "DefaultCurrency");
                ReportPropertyChanged("DefaultCurrency");
            }
        }
        private global::System.String _DefaultCurrency;
    
        /// <summary>
        /// Scalar Guid for the exchange account. Assigning it leaves the ExchangePLAccount
        /// navigation reference, which uses relationship CompanyDivisionAccountCompanyDivision4, as
        /// it was.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> ExchangePLAccountID
        {
            get
            {
                return _ExchangePLAccountID;
            }
            set
            {
                ReportPropertyChanging("ExchangePLAccountID");
                _ExchangePLAccountID = StructuralObject.SetValidValue(value, "ExchangePLAccountID");
                ReportPropertyChanged("ExchangePLAccountID");
            }
        }
        private global::System.Nullable<global::System.Guid> _ExchangePLAccountID;
    
        /// <summary>
        /// Non-nullable 32-bit integer, 0 until set. This class attaches no meaning to its values.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 AccountingStyle
        {
            get
            {
                return _AccountingStyle;
            }
            set
            {
                ReportPropertyChanging("AccountingStyle");
                _AccountingStyle = StructuralObject.SetValidValue(value, "AccountingStyle");
                ReportPropertyChanged("AccountingStyle");
            }
        }
        private global::System.Int32 _AccountingStyle;
    
        /// <summary>
        /// Optional account ID; null means none is set.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> VacationAccountID
        {
            get
            {
                return _VacationAccountID;
            }
            set
            {
                ReportPropertyChanging("VacationAccountID");
                _VacationAccountID = StructuralObject.SetValidValue(value, "VacationAccountID");
                ReportPropertyChanged("VacationAccountID");
            }
        }
        private global::System.Nullable<global::System.Guid> _VacationAccountID;
    
        /// <summary>
        /// Nullable float. Null means no percent is set and is stored differently from 0.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Single> VacationPercent
        {
            get
            {
                return _VacationPercent;
            }
            set
            {
                ReportPropertyChanging("VacationPercent");
                _VacationPercent = StructuralObject.SetValidValue(value, "VacationPercent");
                ReportPropertyChanged("VacationPercent");
            }
        }
        private global::System.Nullable<global::System.Single> _VacationPercent;
    
        /// <summary>
        /// Non-nullable flag, required by CreateCompanyDivision.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean RequireOrderType
        {
            get
            {
                return _RequireOrderType;
            }
            set
            {
                ReportPropertyChanging("RequireOrderType");
                _RequireOrderType = StructuralObject.SetValidValue(value, "RequireOrderType");
                ReportPropertyChanged("RequireOrderType");
            }
        }
        private global::System.Boolean _RequireOrderType;
    
        /// <summary>
        /// Optional account ID. Null leaves it unset.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> MileageAccountID
        {
            get
            {
                return _MileageAccountID;
            }
            set
            {
                ReportPropertyChanging("MileageAccountID");
                _MileageAccountID = StructuralObject.SetValidValue(value, "MileageAccountID");
                ReportPropertyChanged("MileageAccountID");
            }
        }
        private global::System.Nullable<global::System.Guid> _MileageAccountID;
    
        /// <summary>
        /// Optional template ID, stored as given.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> CallLogEmailTemplateID
        {
            get
            {
                return _CallLogEmailTemplateID;
            }
            set
            {
                ReportPropertyChanging("CallLogEmailTemplateID");
                _CallLogEmailTemplateID = StructuralObject.SetValidValue(value, "CallLogEmailTemplateID");
                ReportPropertyChanged("CallLogEmailTemplateID");
            }
        }
        private global::System.Nullable<global::System.Guid> _CallLogEmailTemplateID;
    
        /// <summary>
        /// Non-nullable 32-bit integer. The setter accepts any int, including negatives, and Saving
        /// adds no check either.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 DisplayDecimalPlaces
        {
            get
            {
                return _DisplayDecimalPlaces;
            }
            set
            {
                ReportPropertyChanging("DisplayDecimalPlaces");
                _DisplayDecimalPlaces = StructuralObject.SetValidValue(value, "DisplayDecimalPlaces");
                ReportPropertyChanged("DisplayDecimalPlaces");
            }
        }
        private global::System.Int32 _DisplayDecimalPlaces;
    
        /// <summary>
        /// Scalar Guid for the rounding account. This setter writes only its own field and does not
        /// change the RoundingPLAccount reference reached through relationship
        /// CompanyDivisionAccountCompanyDivision1.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> RoundingPLAccountID
        {
            get
            {
                return _RoundingPLAccountID;
            }
            set
            {
                ReportPropertyChanging("RoundingPLAccountID");
                _RoundingPLAccountID = StructuralObject.SetValidValue(value, "RoundingPLAccountID");
                ReportPropertyChanged("RoundingPLAccountID");
            }
        }
        private global::System.Nullable<global::System.Guid> _RoundingPLAccountID;
    
        /// <summary>
        /// Non-nullable flag. It is false until assigned.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean ExpenseTaxWithLine
        {
            get
            {
                return _ExpenseTaxWithLine;
            }
            set
            {
                ReportPropertyChanging("ExpenseTaxWithLine");
                _ExpenseTaxWithLine = StructuralObject.SetValidValue(value, "ExpenseTaxWithLine");
                ReportPropertyChanged("ExpenseTaxWithLine");
            }
        }
        private global::System.Boolean _ExpenseTaxWithLine;
    
        /// <summary>
        /// Optional payment type ID; null means none.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> DefaultSupplierPaymentTypeID
        {
            get
            {
                return _DefaultSupplierPaymentTypeID;
            }
            set
            {
                ReportPropertyChanging("DefaultSupplierPaymentTypeID");
                _DefaultSupplierPaymentTypeID = StructuralObject.SetValidValue(value, "DefaultSupplierPaymentTypeID");
                ReportPropertyChanged("DefaultSupplierPaymentTypeID");
            }
        }
        private global::System.Nullable<global::System.Guid> _DefaultSupplierPaymentTypeID;
    
        /// <summary>
        /// Non-nullable flag. No setter in this class reads it, so phone values are stored
        /// unvalidated regardless of its value.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean ValidatePhoneNumbers
        {
            get
            {
                return _ValidatePhoneNumbers;
            }
            set
            {
                ReportPropertyChanging("ValidatePhoneNumbers");
                _ValidatePhoneNumbers = StructuralObject.SetValidValue(value, "ValidatePhoneNumbers");
                ReportPropertyChanged("ValidatePhoneNumbers");
            }
        }
        private global::System.Boolean _ValidatePhoneNumbers;
    
        /// <summary>
        /// Optional account ID, separate from InventoryAccountID.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> InventoryTransferAccountID
        {
            get
            {
                return _InventoryTransferAccountID;
            }
            set
            {
                ReportPropertyChanging("InventoryTransferAccountID");
                _InventoryTransferAccountID = StructuralObject.SetValidValue(value, "InventoryTransferAccountID");
                ReportPropertyChanged("InventoryTransferAccountID");
            }
        }
        private global::System.Nullable<global::System.Guid> _InventoryTransferAccountID;
    
        /// <summary>
        /// Scalar Guid for a product. Assigning it leaves the DrophShipServiceProduct navigation
        /// reference, which uses relationship ProductCompanyDivision, as it was.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> DropShipServiceProductID
        {
            get
            {
                return _DropShipServiceProductID;
            }
            set
            {
                ReportPropertyChanging("DropShipServiceProductID");
                _DropShipServiceProductID = StructuralObject.SetValidValue(value, "DropShipServiceProductID");
                ReportPropertyChanged("DropShipServiceProductID");
            }
        }
        private global::System.Nullable<global::System.Guid> _DropShipServiceProductID;
    
        /// <summary>
        /// Non-nullable flag. It is the last plain scalar the factory requires before the enum
        /// below.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean PrintPackingSlipDefault
        {
            get
            {
                return _PrintPackingSlipDefault;
            }
            set
            {
                ReportPropertyChanging("PrintPackingSlipDefault");
                _PrintPackingSlipDefault = StructuralObject.SetValidValue(value, "PrintPackingSlipDefault");
                ReportPropertyChanged("PrintPackingSlipDefault");
            }
        }
        private global::System.Boolean _PrintPackingSlipDefault;
    
        /// <summary>
        /// Exposes the FulfillmentDirections enum over a column stored as a byte, so the model sees
        /// a byte while callers see the enum.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public FulfillmentDirections DefaultOrderFulfillmentDirections
        {
            get
            {
                // The stored byte is cast to the enum on every read. A number with no named member
                // still converts, so code that switches on this value needs a default branch.
                return (FulfillmentDirections)_DefaultOrderFulfillmentDirections;
            }
            set
            {
                ReportPropertyChanging("DefaultOrderFulfillmentDirections");
                // The enum is cast to a byte before validation and storage. A round trip preserves
                // any member whose numeric value fits in 0 to 255.
                _DefaultOrderFulfillmentDirections = StructuralObject.SetValidValue((global::System.Byte)value, "DefaultOrderFulfillmentDirections");
                ReportPropertyChanged("DefaultOrderFulfillmentDirections");
            }
        }
        /// <summary>
        /// The byte storage behind DefaultOrderFulfillmentDirections. It is 0 until set, and a 0
        /// reads back as the enum member with value 0, if one exists.
        /// </summary>
        private global::System.Byte _DefaultOrderFulfillmentDirections;
    
        /// <summary>
        /// Optional Guid despite the name lacking "ID". Null means no template is set.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> SendInvoiceEmailTemplate
        {
            get
            {
                return _SendInvoiceEmailTemplate;
            }
            set
            {
                ReportPropertyChanging("SendInvoiceEmailTemplate");
                _SendInvoiceEmailTemplate = StructuralObject.SetValidValue(value, "SendInvoiceEmailTemplate");
                ReportPropertyChanged("SendInvoiceEmailTemplate");
            }
        }
        private global::System.Nullable<global::System.Guid> _SendInvoiceEmailTemplate;
    
        /// <summary>
        /// Nullable address text, independent of Email and SendInvoiceEmailTemplate.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String SendInvoiceEmailAddress
        {
            get
            {
                return _SendInvoiceEmailAddress;
            }
            set
            {
                ReportPropertyChanging("SendInvoiceEmailAddress");
                _SendInvoiceEmailAddress = StructuralObject.SetValidValue(value, true, "SendInvoiceEmailAddress");
                ReportPropertyChanged("SendInvoiceEmailAddress");
            }
        }
        private global::System.String _SendInvoiceEmailAddress;
    
        /// <summary>
        /// Nullable bool with three states: true, false, or null for unset. The factory does not
        /// require it, so a new division leaves it null.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> RequireSignatureDefault
        {
            get
            {
                return _RequireSignatureDefault;
            }
            set
            {
                ReportPropertyChanging("RequireSignatureDefault");
                _RequireSignatureDefault = StructuralObject.SetValidValue(value, "RequireSignatureDefault");
                ReportPropertyChanged("RequireSignatureDefault");
            }
        }
        private global::System.Nullable<global::System.Boolean> _RequireSignatureDefault;
    
        /// <summary>
        /// Nullable bool. Null is distinct from false, and nothing here reconciles it with
        /// InvoiceOnOrderShipped.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> InvoiceOnFullShipmentOnly
        {
            get
            {
                return _InvoiceOnFullShipmentOnly;
            }
            set
            {
                ReportPropertyChanging("InvoiceOnFullShipmentOnly");
                _InvoiceOnFullShipmentOnly = StructuralObject.SetValidValue(value, "InvoiceOnFullShipmentOnly");
                ReportPropertyChanged("InvoiceOnFullShipmentOnly");
            }
        }
        private global::System.Nullable<global::System.Boolean> _InvoiceOnFullShipmentOnly;

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// Single parent Company through relationship FK_CompanyDivisions_Companies, role
        /// Companies. The strings in the getter and setter must match this attribute with the
        /// Callator namespace prefixed.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_CompanyDivisions_Companies", "Companies")]
        public global::Evolution.API.Company ParentCompany
        {
            get
            {
                // Returns whatever Company the reference currently holds. Assigning goes straight
                // to Value, null included, unlike ParentCompanyReference whose setter ignores
                // null.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.Company>("Callator.FK_CompanyDivisions_Companies", "Companies").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.Company>("Callator.FK_CompanyDivisions_Companies", "Companies").Value = value;
            }
        }
        
        /// <summary>
        /// The raw EntityReference behind ParentCompany. Browsable(false) keeps it out of property
        /// grids.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Evolution.API.Company> ParentCompanyReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.Company>("Callator.FK_CompanyDivisions_Companies", "Companies");
            }
            set
            {
                // Only a non-null reference is handed to InitializeRelatedReference. Assigning
                // null leaves the current reference in place.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Evolution.API.Company>("Callator.FK_CompanyDivisions_Companies", "Companies", value);
                }
            }
        }
        
        /// <summary>
        /// Collection of CompanyDivisionAccount entities. It is reached through relationship
        /// FK_CompanyDivisionAccounts_CompanyDivisions and role CompanyDivisionAccounts, and the
        /// strings must match the model, not the property name.
        /// </summary>
        [SoapIgnore()]
        [XmlIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_CompanyDivisionAccounts_CompanyDivisions", "CompanyDivisionAccounts")]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::Evolution.API.CompanyDivisionAccount> Accounts
        {
            get
            {
                // Each read asks the RelationshipManager for the collection by relationship and
                // role name. No collection is cached in a field of this class.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Evolution.API.CompanyDivisionAccount>("Callator.FK_CompanyDivisionAccounts_CompanyDivisions", "CompanyDivisionAccounts");
            }
            set
            {
                // A null assignment is ignored; only a real collection is passed to
                // InitializeRelatedCollection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Evolution.API.CompanyDivisionAccount>("Callator.FK_CompanyDivisionAccounts_CompanyDivisions", "CompanyDivisionAccounts", value);
                }
            }
        }
        
        /// <summary>
        /// Sales tax entries. The relationship name says Taxes while the entity type is
        /// CompanyDivisionSalesTax, so renaming the property or type must leave these strings
        /// alone.
        /// </summary>
        [SoapIgnore()]
        [XmlIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_CompanyDivisionTaxes_CompanyDivisions", "CompanyDivisionTaxes")]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::Evolution.API.CompanyDivisionSalesTax> SalesTaxes
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Evolution.API.CompanyDivisionSalesTax>("Callator.FK_CompanyDivisionTaxes_CompanyDivisions", "CompanyDivisionTaxes");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Evolution.API.CompanyDivisionSalesTax>("Callator.FK_CompanyDivisionTaxes_CompanyDivisions", "CompanyDivisionTaxes", value);
                }
            }
        }
        
        /// <summary>
        /// Quotes, reached through role ContactQuote of FK_MemberQuotes_CompanyDivisions. The role
        /// name differs from both the property and the entity type.
        /// </summary>
        [SoapIgnore()]
        [XmlIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_MemberQuotes_CompanyDivisions", "ContactQuote")]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::Evolution.API.Quote> Quotes
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Evolution.API.Quote>("Callator.FK_MemberQuotes_CompanyDivisions", "ContactQuote");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Evolution.API.Quote>("Callator.FK_MemberQuotes_CompanyDivisions", "ContactQuote", value);
                }
            }
        }
        
        /// <summary>
        /// Orders, reached through role MemberOrders. The collection holds Order entities for this
        /// division.
        /// </summary>
        [SoapIgnore()]
        [XmlIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_MemberOrders_CompanyDivisions", "MemberOrders")]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::Evolution.API.Order> Orders
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Evolution.API.Order>("Callator.FK_MemberOrders_CompanyDivisions", "MemberOrders");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Evolution.API.Order>("Callator.FK_MemberOrders_CompanyDivisions", "MemberOrders", value);
                }
            }
        }
        
        /// <summary>
        /// Invoices, reached through relationship FK_Invoices_CompanyDivisions, whose role name
        /// matches the property.
        /// </summary>
        [SoapIgnore()]
        [XmlIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_Invoices_CompanyDivisions", "Invoices")]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::Evolution.API.Invoice> Invoices
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Evolution.API.Invoice>("Callator.FK_Invoices_CompanyDivisions", "Invoices");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Evolution.API.Invoice>("Callator.FK_Invoices_CompanyDivisions", "Invoices", value);
                }
            }
        }
        
        /// <summary>
        /// Despite its singular name this property returns a collection of PaymentTypeAccount
        /// entities, reached through CompanyDivisionPaymentTypeAccount.
        /// </summary>
        [SoapIgnore()]
        [XmlIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "CompanyDivisionPaymentTypeAccount", "PaymentTypeAccount")]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::Evolution.API.PaymentTypeAccount> PaymentTypeAccount
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Evolution.API.PaymentTypeAccount>("Callator.CompanyDivisionPaymentTypeAccount", "PaymentTypeAccount");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Evolution.API.PaymentTypeAccount>("Callator.CompanyDivisionPaymentTypeAccount", "PaymentTypeAccount", value);
                }
            }
        }
        
        /// <summary>
        /// Payments, reached through relationship CompanyDivisionPayments with role Payments.
        /// </summary>
        [SoapIgnore()]
        [XmlIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "CompanyDivisionPayments", "Payments")]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::Evolution.API.Payment> Payments
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Evolution.API.Payment>("Callator.CompanyDivisionPayments", "Payments");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Evolution.API.Payment>("Callator.CompanyDivisionPayments", "Payments", value);
                }
            }
        }
        
        /// <summary>
        /// Employees, reached through role CompanyDivisionUsers of
        /// FK_CompanyDivisionUsers_CompanyDivisions; the elements are CompanyDivisionEmployee
        /// entities.
        /// </summary>
        [SoapIgnore()]
        [XmlIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_CompanyDivisionUsers_CompanyDivisions", "CompanyDivisionUsers")]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::Evolution.API.CompanyDivisionEmployee> Employees
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Evolution.API.CompanyDivisionEmployee>("Callator.FK_CompanyDivisionUsers_CompanyDivisions", "CompanyDivisionUsers");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Evolution.API.CompanyDivisionEmployee>("Callator.FK_CompanyDivisionUsers_CompanyDivisions", "CompanyDivisionUsers", value);
                }
            }
        }

        /// <summary>
        /// Web site records of type CompanyDivisionWebSite, separate from the WebSite text column.
        /// </summary>
        [SoapIgnore()]
        [XmlIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "CompanyDivisionCompanyDivisionWebSite", "CompanyDivisionWebSite")]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::Evolution.API.CompanyDivisionWebSite> WebSites
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Evolution.API.CompanyDivisionWebSite>("Callator.CompanyDivisionCompanyDivisionWebSite", "CompanyDivisionWebSite");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Evolution.API.CompanyDivisionWebSite>("Callator.CompanyDivisionCompanyDivisionWebSite", "CompanyDivisionWebSite", value);
                }
            }
        }
        
        /// <summary>
        /// Localized press releases, reached through FK_PressReleaseLocalized_CompanyDivisions.
        /// </summary>
        [SoapIgnore()]
        [XmlIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_PressReleaseLocalized_CompanyDivisions", "PressReleaseLocalized")]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::Evolution.API.PressReleaseLocalized> PressReleaseLocalized
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Evolution.API.PressReleaseLocalized>("Callator.FK_PressReleaseLocalized_CompanyDivisions", "PressReleaseLocalized");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Evolution.API.PressReleaseLocalized>("Callator.FK_PressReleaseLocalized_CompanyDivisions", "PressReleaseLocalized", value);
                }
            }
        }
        
        /// <summary>
        /// RFQ records, reached through role MemberRFQs.
        /// </summary>
        [SoapIgnore()]
        [XmlIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_MemberRFQs_CompanyDivisions", "MemberRFQs")]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::Evolution.API.RFQ> RFQs
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Evolution.API.RFQ>("Callator.FK_MemberRFQs_CompanyDivisions", "MemberRFQs");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Evolution.API.RFQ>("Callator.FK_MemberRFQs_CompanyDivisions", "MemberRFQs", value);
                }
            }
        }
        
        /// <summary>
        /// Shipping services, reached through CompanyDivisionShippingService. These entities are
        /// separate from the ShippingMethods table that CalculateShipping queries directly.
        /// </summary>
        [SoapIgnore()]
        [XmlIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "CompanyDivisionShippingService", "ShippingService")]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::Evolution.API.ShippingService> ShippingServices
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Evolution.API.ShippingService>("Callator.CompanyDivisionShippingService", "ShippingService");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Evolution.API.ShippingService>("Callator.CompanyDivisionShippingService", "ShippingService", value);
                }
            }
        }
        
        /// <summary>
        /// Collection of ProductLocalizedPhoto entities, reached through a relationship still named
        /// ProductDivisionInfoPhotos.
        /// </summary>
        [SoapIgnore()]
        [XmlIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_ProductDivisionInfoPhotos_CompanyDivisions", "ProductDivisionInfoPhotos")]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::Evolution.API.ProductLocalizedPhoto> ProductDivisionInfoPhotos
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Evolution.API.ProductLocalizedPhoto>("Callator.FK_ProductDivisionInfoPhotos_CompanyDivisions", "ProductDivisionInfoPhotos");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Evolution.API.ProductLocalizedPhoto>("Callator.FK_ProductDivisionInfoPhotos_CompanyDivisions", "ProductDivisionInfoPhotos", value);
                }
            }
        }
        
        /// <summary>
        /// Collection of ProductLocalizedSpecification entities, reached through role
        /// ProductDivisionInfoSpecs.
        /// </summary>
        [SoapIgnore()]
        [XmlIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_ProductDivisionInfoSpecs_CompanyDivisions", "ProductDivisionInfoSpecs")]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::Evolution.API.ProductLocalizedSpecification> ProductDivisionInfoSpecs
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Evolution.API.ProductLocalizedSpecification>("Callator.FK_ProductDivisionInfoSpecs_CompanyDivisions", "ProductDivisionInfoSpecs");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Evolution.API.ProductLocalizedSpecification>("Callator.FK_ProductDivisionInfoSpecs_CompanyDivisions", "ProductDivisionInfoSpecs", value);
                }
            }
        }
        
        /// <summary>
        /// Journal entries, reached through FK_JournalEntries_CompanyDivisions.
        /// </summary>
        [SoapIgnore()]
        [XmlIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_JournalEntries_CompanyDivisions", "JournalEntries")]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::Evolution.API.JournalEntry> JournalEntries
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Evolution.API.JournalEntry>("Callator.FK_JournalEntries_CompanyDivisions", "JournalEntries");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Evolution.API.JournalEntry>("Callator.FK_JournalEntries_CompanyDivisions", "JournalEntries", value);
                }
            }
        }

        /// <summary>
        /// Product valuations, reached through FK_ProductValuations_CompanyDivisions.
        /// </summary>
        [SoapIgnore()]
        [XmlIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_ProductValuations_CompanyDivisions", "ProductValuations")]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::Evolution.API.ProductValuation> ProductValuations
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Evolution.API.ProductValuation>("Callator.FK_ProductValuations_CompanyDivisions", "ProductValuations");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Evolution.API.ProductValuation>("Callator.FK_ProductValuations_CompanyDivisions", "ProductValuations", value);
                }
            }
        }
        
        /// <summary>
        /// Screen layouts, reached through CompanyDivisionScreenLayouts with role ScreenLayouts.
        /// </summary>
        [SoapIgnore()]
        [XmlIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "CompanyDivisionScreenLayouts", "ScreenLayouts")]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::Evolution.API.ScreenLayout> ScreenLayouts
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Evolution.API.ScreenLayout>("Callator.CompanyDivisionScreenLayouts", "ScreenLayouts");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Evolution.API.ScreenLayout>("Callator.CompanyDivisionScreenLayouts", "ScreenLayouts", value);
                }
            }
        }
        
        /// <summary>
        /// Localized knowledge base entries, reached through role KnowledgeBaseLocalized.
        /// </summary>
        [SoapIgnore()]
        [XmlIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_KnowledgeBaseLocalized_CompanyDivisions", "KnowledgeBaseLocalized")]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::Evolution.API.KnowledgeBaseLocalized> KnowledgeBaseLocalizeds
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Evolution.API.KnowledgeBaseLocalized>("Callator.FK_KnowledgeBaseLocalized_CompanyDivisions", "KnowledgeBaseLocalized");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Evolution.API.KnowledgeBaseLocalized>("Callator.FK_KnowledgeBaseLocalized_CompanyDivisions", "KnowledgeBaseLocalized", value);
                }
            }
        }

        /// <summary>
        /// Credit memos, reached through relationship CompanyDivisionCreditMemo, role CreditMemo.
        /// </summary>
        [SoapIgnore()]
        [XmlIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "CompanyDivisionCreditMemo", "CreditMemo")]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::Evolution.API.CreditMemo> CreditMemoes
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Evolution.API.CreditMemo>("Callator.CompanyDivisionCreditMemo", "CreditMemo");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Evolution.API.CreditMemo>("Callator.CompanyDivisionCreditMemo", "CreditMemo", value);
                }
            }
        }
        
        /// <summary>
        /// Bills, reached through role Bill of FK_MemberBills_CompanyDivisions.
        /// </summary>
        [SoapIgnore()]
        [XmlIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_MemberBills_CompanyDivisions", "Bill")]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::Evolution.API.Bill> Bills
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Evolution.API.Bill>("Callator.FK_MemberBills_CompanyDivisions", "Bill");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Evolution.API.Bill>("Callator.FK_MemberBills_CompanyDivisions", "Bill", value);
                }
            }
        }
        
        /// <summary>
        /// One of five references to CompanyDivisionAccount that all use the role name
        /// CompanyDivisionAccount. Only the relationship name tells them apart: this one is
        /// CompanyDivisionAccountCompanyDivision, and the others add suffixes 1 to 4.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "CompanyDivisionAccountCompanyDivision", "CompanyDivisionAccount")]
        public global::Evolution.API.CompanyDivisionAccount APAccount
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.CompanyDivisionAccount>("Callator.CompanyDivisionAccountCompanyDivision", "CompanyDivisionAccount").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.CompanyDivisionAccount>("Callator.CompanyDivisionAccountCompanyDivision", "CompanyDivisionAccount").Value = value;
            }
        }
        
        /// <summary>
        /// Raw EntityReference for APAccount, hidden from property grids. Its setter ignores null.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Evolution.API.CompanyDivisionAccount> APAccountReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.CompanyDivisionAccount>("Callator.CompanyDivisionAccountCompanyDivision", "CompanyDivisionAccount");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Evolution.API.CompanyDivisionAccount>("Callator.CompanyDivisionAccountCompanyDivision", "CompanyDivisionAccount", value);
                }
            }
        }
        
        /// <summary>
        /// Rounding account reference through relationship suffix 1. Swapping the suffix would
        /// silently read another account link.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "CompanyDivisionAccountCompanyDivision1", "CompanyDivisionAccount")]
        public global::Evolution.API.CompanyDivisionAccount RoundingPLAccount
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.CompanyDivisionAccount>("Callator.CompanyDivisionAccountCompanyDivision1", "CompanyDivisionAccount").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.CompanyDivisionAccount>("Callator.CompanyDivisionAccountCompanyDivision1", "CompanyDivisionAccount").Value = value;
            }
        }
        
        /// <summary>
        /// Raw EntityReference for RoundingPLAccount. Only non-null values are passed to
        /// InitializeRelatedReference.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Evolution.API.CompanyDivisionAccount> RoundingPLAccountReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.CompanyDivisionAccount>("Callator.CompanyDivisionAccountCompanyDivision1", "CompanyDivisionAccount");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Evolution.API.CompanyDivisionAccount>("Callator.CompanyDivisionAccountCompanyDivision1", "CompanyDivisionAccount", value);
                }
            }
        }
        
        /// <summary>
        /// AR account reference through relationship suffix 2, with the same shared role name as
        /// the other account links.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "CompanyDivisionAccountCompanyDivision2", "CompanyDivisionAccount")]
        public global::Evolution.API.CompanyDivisionAccount ARAccount
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.CompanyDivisionAccount>("Callator.CompanyDivisionAccountCompanyDivision2", "CompanyDivisionAccount").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.CompanyDivisionAccount>("Callator.CompanyDivisionAccountCompanyDivision2", "CompanyDivisionAccount").Value = value;
            }
        }
        
        /// <summary>
        /// Raw EntityReference for ARAccount. A null assignment is ignored.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Evolution.API.CompanyDivisionAccount> ARAccountReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.CompanyDivisionAccount>("Callator.CompanyDivisionAccountCompanyDivision2", "CompanyDivisionAccount");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Evolution.API.CompanyDivisionAccount>("Callator.CompanyDivisionAccountCompanyDivision2", "CompanyDivisionAccount", value);
                }
            }
        }
        
        /// <summary>
        /// Purchase orders, reached through CompanyDivisionPurchaseOrder.
        /// </summary>
        [SoapIgnore()]
        [XmlIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "CompanyDivisionPurchaseOrder", "PurchaseOrder")]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::Evolution.API.PurchaseOrder> PurchaseOrders
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Evolution.API.PurchaseOrder>("Callator.CompanyDivisionPurchaseOrder", "PurchaseOrder");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Evolution.API.PurchaseOrder>("Callator.CompanyDivisionPurchaseOrder", "PurchaseOrder", value);
                }
            }
        }
        
        /// <summary>
        /// Time sheets of type EmployeeTime, reached through relationship CompanyDivisionUserPunch
        /// and role UserPunch.
        /// </summary>
        [SoapIgnore()]
        [XmlIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "CompanyDivisionUserPunch", "UserPunch")]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::Evolution.API.EmployeeTime> TimeSheets
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Evolution.API.EmployeeTime>("Callator.CompanyDivisionUserPunch", "UserPunch");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Evolution.API.EmployeeTime>("Callator.CompanyDivisionUserPunch", "UserPunch", value);
                }
            }
        }
        
        /// <summary>
        /// Product accounting rows, reached through CompanyDivisionProductAccounting.
        /// </summary>
        [SoapIgnore()]
        [XmlIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "CompanyDivisionProductAccounting", "ProductAccounting")]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::Evolution.API.ProductAccounting> ProductAccountings
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Evolution.API.ProductAccounting>("Callator.CompanyDivisionProductAccounting", "ProductAccounting");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Evolution.API.ProductAccounting>("Callator.CompanyDivisionProductAccounting", "ProductAccounting", value);
                }
            }
        }
        
        /// <summary>
        /// Trust account reference through relationship suffix 3. It is reached separately from the
        /// TrustAccountID scalar column.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "CompanyDivisionAccountCompanyDivision3", "CompanyDivisionAccount")]
        public global::Evolution.API.CompanyDivisionAccount TrustAccount
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.CompanyDivisionAccount>("Callator.CompanyDivisionAccountCompanyDivision3", "CompanyDivisionAccount").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.CompanyDivisionAccount>("Callator.CompanyDivisionAccountCompanyDivision3", "CompanyDivisionAccount").Value = value;
            }
        }
        
        /// <summary>
        /// Raw EntityReference for TrustAccount; null assignments leave it unchanged.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Evolution.API.CompanyDivisionAccount> TrustAccountReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.CompanyDivisionAccount>("Callator.CompanyDivisionAccountCompanyDivision3", "CompanyDivisionAccount");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Evolution.API.CompanyDivisionAccount>("Callator.CompanyDivisionAccountCompanyDivision3", "CompanyDivisionAccount", value);
                }
            }
        }
        
        /// <summary>
        /// Exchange account reference through relationship suffix 4, the last of the five account
        /// links.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "CompanyDivisionAccountCompanyDivision4", "CompanyDivisionAccount")]
        public global::Evolution.API.CompanyDivisionAccount ExchangePLAccount
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.CompanyDivisionAccount>("Callator.CompanyDivisionAccountCompanyDivision4", "CompanyDivisionAccount").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.CompanyDivisionAccount>("Callator.CompanyDivisionAccountCompanyDivision4", "CompanyDivisionAccount").Value = value;
            }
        }
        
        /// <summary>
        /// Raw EntityReference for ExchangePLAccount. Only non-null references are initialized.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Evolution.API.CompanyDivisionAccount> ExchangePLAccountReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.CompanyDivisionAccount>("Callator.CompanyDivisionAccountCompanyDivision4", "CompanyDivisionAccount");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Evolution.API.CompanyDivisionAccount>("Callator.CompanyDivisionAccountCompanyDivision4", "CompanyDivisionAccount", value);
                }
            }
        }
        
        /// <summary>
        /// Localized product documents, reached through role ProductDivisionInfoDocument.
        /// </summary>
        [SoapIgnore()]
        [XmlIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_ProductDivisionInfoDocuments_CompanyDivisions", "ProductDivisionInfoDocument")]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::Evolution.API.ProductLocalizedDocument> ProductLocalizedDocuments
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Evolution.API.ProductLocalizedDocument>("Callator.FK_ProductDivisionInfoDocuments_CompanyDivisions", "ProductDivisionInfoDocument");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Evolution.API.ProductLocalizedDocument>("Callator.FK_ProductDivisionInfoDocuments_CompanyDivisions", "ProductDivisionInfoDocument", value);
                }
            }
        }
        
        /// <summary>
        /// Localized accessories of type ProductLocalizedAccessory, reached through role
        /// ProductDivisionInfoRelatedProduct.
        /// </summary>
        [SoapIgnore()]
        [XmlIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_ProductDivisionInfoRelatedProducts_CompanyDivisions", "ProductDivisionInfoRelatedProduct")]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::Evolution.API.ProductLocalizedAccessory> ProductLocalizedAccessories
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Evolution.API.ProductLocalizedAccessory>("Callator.FK_ProductDivisionInfoRelatedProducts_CompanyDivisions", "ProductDivisionInfoRelatedProduct");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Evolution.API.ProductLocalizedAccessory>("Callator.FK_ProductDivisionInfoRelatedProducts_CompanyDivisions", "ProductDivisionInfoRelatedProduct", value);
                }
            }
        }
        
        /// <summary>
        /// Tax services, reached through CompanyDivisionTaxService.
        /// </summary>
        [SoapIgnore()]
        [XmlIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "CompanyDivisionTaxService", "TaxService")]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::Evolution.API.TaxService> TaxServices
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Evolution.API.TaxService>("Callator.CompanyDivisionTaxService", "TaxService");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Evolution.API.TaxService>("Callator.CompanyDivisionTaxService", "TaxService", value);
                }
            }
        }
        
        /// <summary>
        /// Single Warehouse through relationship WarehouseCompanyDivision. The Warehouses
        /// collection below uses the same role name, Warehouse, so only the relationship name
        /// separates the default warehouse from the collection.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "WarehouseCompanyDivision", "Warehouse")]
        public global::Evolution.API.Warehouse DefaultWebWarehouse
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.Warehouse>("Callator.WarehouseCompanyDivision", "Warehouse").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.Warehouse>("Callator.WarehouseCompanyDivision", "Warehouse").Value = value;
            }
        }
        
        /// <summary>
        /// Raw EntityReference for DefaultWebWarehouse. Its setter ignores null.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Evolution.API.Warehouse> DefaultWebWarehouseReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.Warehouse>("Callator.WarehouseCompanyDivision", "Warehouse");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Evolution.API.Warehouse>("Callator.WarehouseCompanyDivision", "Warehouse", value);
                }
            }
        }
        
        /// <summary>
        /// All warehouses linked through CompanyDivisionWarehouse, a different relationship from
        /// the default web warehouse reference.
        /// </summary>
        [SoapIgnore()]
        [XmlIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "CompanyDivisionWarehouse", "Warehouse")]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::Evolution.API.Warehouse> Warehouses
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Evolution.API.Warehouse>("Callator.CompanyDivisionWarehouse", "Warehouse");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Evolution.API.Warehouse>("Callator.CompanyDivisionWarehouse", "Warehouse", value);
                }
            }
        }

        /// <summary>
        /// Channels, reached through CompanyDivisionChannel.
        /// </summary>
        [SoapIgnore()]
        [XmlIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "CompanyDivisionChannel", "Channel")]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::Evolution.API.Channel> Channels
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Evolution.API.Channel>("Callator.CompanyDivisionChannel", "Channel");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Evolution.API.Channel>("Callator.CompanyDivisionChannel", "Channel", value);
                }
            }
        }
        
        /// <summary>
        /// Employee contracts, reached through CompanyDivisionEmployeeContract.
        /// </summary>
        [SoapIgnore()]
        [XmlIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "CompanyDivisionEmployeeContract", "EmployeeContract")]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::Evolution.API.EmployeeContract> Contracts
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Evolution.API.EmployeeContract>("Callator.CompanyDivisionEmployeeContract", "EmployeeContract");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Evolution.API.EmployeeContract>("Callator.CompanyDivisionEmployeeContract", "EmployeeContract", value);
                }
            }
        }
        
        /// <summary>
        /// Single Product reference through ProductCompanyDivision. Unlike the other references it
        /// carries the Soap and Xml ignore attributes in the opposite order, which has the same
        /// effect.
        /// </summary>
        [SoapIgnore()]
        [XmlIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "ProductCompanyDivision", "Product")]
        public global::Evolution.API.Product DrophShipServiceProduct
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.Product>("Callator.ProductCompanyDivision", "Product").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.Product>("Callator.ProductCompanyDivision", "Product").Value = value;
            }
        }
        
        /// <summary>
        /// Raw EntityReference for DrophShipServiceProduct; null is not passed on.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Evolution.API.Product> DrophShipServiceProductReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.Product>("Callator.ProductCompanyDivision", "Product");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Evolution.API.Product>("Callator.ProductCompanyDivision", "Product", value);
                }
            }
        }

        /// <summary>
        /// Departments, reached through FK_CompanyDivisionDepartments_CompanyDivisions.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_CompanyDivisionDepartments_CompanyDivisions", "CompanyDivisionDepartment")]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::Evolution.API.CompanyDivisionDepartment> Departments
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Evolution.API.CompanyDivisionDepartment>("Callator.FK_CompanyDivisionDepartments_CompanyDivisions", "CompanyDivisionDepartment");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Evolution.API.CompanyDivisionDepartment>("Callator.FK_CompanyDivisionDepartments_CompanyDivisions", "CompanyDivisionDepartment", value);
                }
            }
        }
        
        /// <summary>
        /// Custom packagings, reached through CompanyDivisionShippingCustomPackaging.
        /// </summary>
        [SoapIgnore()]
        [XmlIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "CompanyDivisionShippingCustomPackaging", "ShippingCustomPackaging")]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::Evolution.API.ShippingCustomPackaging> ShippingCustomPackagings
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Evolution.API.ShippingCustomPackaging>("Callator.CompanyDivisionShippingCustomPackaging", "ShippingCustomPackaging");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Evolution.API.ShippingCustomPackaging>("Callator.CompanyDivisionShippingCustomPackaging", "ShippingCustomPackaging", value);
                }
            }
        }
        
        /// <summary>
        /// Accounting periods, reached through
        /// FK_CompanyDivisionAccountingPeriods_CompanyDivisions.
        /// </summary>
        [SoapIgnore()]
        [XmlIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_CompanyDivisionAccountingPeriods_CompanyDivisions", "CompanyDivisionAccountingPeriod")]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::Evolution.API.CompanyDivisionAccountingPeriod> CompanyDivisionAccountingPeriods
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Evolution.API.CompanyDivisionAccountingPeriod>("Callator.FK_CompanyDivisionAccountingPeriods_CompanyDivisions", "CompanyDivisionAccountingPeriod");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Evolution.API.CompanyDivisionAccountingPeriod>("Callator.FK_CompanyDivisionAccountingPeriods_CompanyDivisions", "CompanyDivisionAccountingPeriod", value);
                }
            }
        }
        
        /// <summary>
        /// AR transaction templates, reached through role MemberARTransactionTemplate.
        /// </summary>
        [SoapIgnore()]
        [XmlIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_MemberARTransactionTemplates_CompanyDivisions", "MemberARTransactionTemplate")]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::Evolution.API.ARTransactionTemplate> ARTransactionTemplates
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Evolution.API.ARTransactionTemplate>("Callator.FK_MemberARTransactionTemplates_CompanyDivisions", "MemberARTransactionTemplate");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Evolution.API.ARTransactionTemplate>("Callator.FK_MemberARTransactionTemplates_CompanyDivisions", "MemberARTransactionTemplate", value);
                }
            }
        }
        
        /// <summary>
        /// Import and export mappings, reached through
        /// CompanyDivisionCompanyDivisionImportExportMapping.
        /// </summary>
        [SoapIgnore()]
        [XmlIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "CompanyDivisionCompanyDivisionImportExportMapping", "CompanyDivisionImportExportMapping")]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::Evolution.API.CompanyDivisionImportExportMapping> ImportExportMappings
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Evolution.API.CompanyDivisionImportExportMapping>("Callator.CompanyDivisionCompanyDivisionImportExportMapping", "CompanyDivisionImportExportMapping");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Evolution.API.CompanyDivisionImportExportMapping>("Callator.CompanyDivisionCompanyDivisionImportExportMapping", "CompanyDivisionImportExportMapping", value);
                }
            }
        }

        #endregion
    
        #region Factory Methods
        
        /// <summary>
        /// Create a new CompanyDivision object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="timeZone">Initial value of the TimeZone property.</param>
        /// <param name="tax1Amount">Initial value of the Tax1Amount property.</param>
        /// <param name="tax2Amount">Initial value of the Tax2Amount property.</param>
        /// <param name="notes">Initial value of the Notes property.</param>
        /// <param name="autoClear">Initial value of the AutoClear property.</param>
        /// <param name="minPerShipment">Initial value of the MinPerShipment property.</param>
        /// <param name="invoiceOnOrderComplete">Initial value of the InvoiceOnOrderComplete property.</param>
        /// <param name="requireSerialNosIncoming">Initial value of the RequireSerialNosIncoming property.</param>
        /// <param name="allowDirectInvoicing">Initial value of the AllowDirectInvoicing property.</param>
        /// <param name="orderAssignment">Initial value of the OrderAssignment property.</param>
        /// <param name="useOutsideSalesData">Initial value of the UseOutsideSalesData property.</param>
        /// <param name="useInventoryOnInvoices">Initial value of the UseInventoryOnInvoices property.</param>
        /// <param name="allowMemberBillDetails">Initial value of the AllowMemberBillDetails property.</param>
        /// <param name="inventoryClearing">Initial value of the InventoryClearing property.</param>
        /// <param name="autoAccountNo">Initial value of the AutoAccountNo property.</param>
        /// <param name="inventoryOnOrder">Initial value of the InventoryOnOrder property.</param>
        /// <param name="fiscalYearLabel">Initial value of the FiscalYearLabel property.</param>
        /// <param name="allowTaxEdit">Initial value of the AllowTaxEdit property.</param>
        /// <param name="taxShipping">Initial value of the TaxShipping property.</param>
        /// <param name="allowUpdatedShippingCost">Initial value of the AllowUpdatedShippingCost property.</param>
        /// <param name="openBoxDiscountValuation">Initial value of the OpenBoxDiscountValuation property.</param>
        /// <param name="invoiceOnOrderShipped">Initial value of the InvoiceOnOrderShipped property.</param>
        /// <param name="billOnReceiveShipment">Initial value of the BillOnReceiveShipment property.</param>
        /// <param name="defaultCostingMethod">Initial value of the DefaultCostingMethod property.</param>
        /// <param name="minQuantityOveragePercent">Initial value of the MinQuantityOveragePercent property.</param>
        /// <param name="sendShipmentStatusEmail">Initial value of the SendShipmentStatusEmail property.</param>
        /// <param name="useAutoMinQuantity">Initial value of the UseAutoMinQuantity property.</param>
        /// <param name="authorizeOrderPaymentsByDefault">Initial value of the AuthorizeOrderPaymentsByDefault property.</param>
        /// <param name="orderInProductionOnShippingPrint">Initial value of the OrderInProductionOnShippingPrint property.</param>
        /// <param name="sendOrderStatusEmail">Initial value of the SendOrderStatusEmail property.</param>
        /// <param name="accountingStyle">Initial value of the AccountingStyle property.</param>
        /// <param name="requireOrderType">Initial value of the RequireOrderType property.</param>
        /// <param name="displayDecimalPlaces">Initial value of the DisplayDecimalPlaces property.</param>
        /// <param name="expenseTaxWithLine">Initial value of the ExpenseTaxWithLine property.</param>
        /// <param name="validatePhoneNumbers">Initial value of the ValidatePhoneNumbers property.</param>
        /// <param name="printPackingSlipDefault">Initial value of the PrintPackingSlipDefault property.</param>
        /// <param name="defaultOrderFulfillmentDirections">Initial value of the DefaultOrderFulfillmentDirections property.</param>
        public static CompanyDivision CreateCompanyDivision(global::System.Guid id, global::System.DateTime modified, global::System.Int16 timeZone, global::System.Double tax1Amount, global::System.Double tax2Amount, global::System.String notes, global::System.Boolean autoClear, global::System.Byte minPerShipment, global::System.Boolean invoiceOnOrderComplete, global::System.Boolean requireSerialNosIncoming, global::System.Boolean allowDirectInvoicing, global::System.Byte orderAssignment, global::System.Boolean useOutsideSalesData, global::System.Boolean useInventoryOnInvoices, global::System.Boolean allowMemberBillDetails, global::System.Byte inventoryClearing, global::System.Boolean autoAccountNo, global::System.Boolean inventoryOnOrder, global::System.Byte fiscalYearLabel, global::System.Boolean allowTaxEdit, global::System.Boolean taxShipping, global::System.Boolean allowUpdatedShippingCost, global::System.Single openBoxDiscountValuation, global::System.Boolean invoiceOnOrderShipped, global::System.Boolean billOnReceiveShipment, byte defaultCostingMethod, float minQuantityOveragePercent, bool sendShipmentStatusEmail, bool useAutoMinQuantity, bool authorizeOrderPaymentsByDefault, bool orderInProductionOnShippingPrint, bool sendOrderStatusEmail, int accountingStyle, bool requireOrderType, int displayDecimalPlaces, bool expenseTaxWithLine, bool validatePhoneNumbers, bool printPackingSlipDefault, FulfillmentDirections defaultOrderFulfillmentDirections)
        {
            // Every value goes through the public setters, so each one passes SetValidValue and
            // the change reports. A null notes argument throws at the Notes line and no object is
            // returned. Nullable columns keep their defaults of null, and no related entities are
            // assigned.
            CompanyDivision companyDivision = new CompanyDivision();
            // ID is written first. When id is Guid.Empty, the key setter's guard skips the write,
            // which leaves the same Guid.Empty in place.
            companyDivision.ID = id;
            companyDivision.Modified = modified;
            companyDivision.TimeZone = timeZone;
            companyDivision.Tax1Amount = tax1Amount;
            companyDivision.Tax2Amount = tax2Amount;
            // Passing null here throws because Notes rejects null. Callers without notes must pass
            // an empty string.
            companyDivision.Notes = notes;
            companyDivision.AutoClear = autoClear;
            companyDivision.MinPerShipment = minPerShipment;
            companyDivision.InvoiceOnOrderComplete = invoiceOnOrderComplete;
            companyDivision.RequireSerialNosIncoming = requireSerialNosIncoming;
            companyDivision.AllowDirectInvoicing = allowDirectInvoicing;
            companyDivision.OrderAssignment = orderAssignment;
            companyDivision.UseOutsideSalesData = useOutsideSalesData;
            companyDivision.UseInventoryOnInvoices = useInventoryOnInvoices;
            companyDivision.AllowMemberBillDetails = allowMemberBillDetails;
            companyDivision.InventoryClearing = inventoryClearing;
            companyDivision.AutoAccountNo = autoAccountNo;
            companyDivision.InventoryOnOrder = inventoryOnOrder;
            companyDivision.FiscalYearLabel = fiscalYearLabel;
            companyDivision.AllowTaxEdit = allowTaxEdit;
            companyDivision.TaxShipping = taxShipping;
            companyDivision.AllowUpdatedShippingCost = allowUpdatedShippingCost;
            companyDivision.OpenBoxDiscountValuation = openBoxDiscountValuation;
            companyDivision.InvoiceOnOrderShipped = invoiceOnOrderShipped;
            companyDivision.BillOnReceiveShipment = billOnReceiveShipment;
            companyDivision.DefaultCostingMethod = defaultCostingMethod;
            companyDivision.MinQuantityOveragePercent = minQuantityOveragePercent;
            companyDivision.SendShipmentStatusEmail = sendShipmentStatusEmail;
            companyDivision.UseAutoMinQuantity = useAutoMinQuantity;
            companyDivision.AuthorizeOrderPaymentsByDefault = authorizeOrderPaymentsByDefault;
            companyDivision.OrderInProductionOnShippingPrint = orderInProductionOnShippingPrint;
            companyDivision.SendOrderStatusEmail = sendOrderStatusEmail;
            companyDivision.AccountingStyle = accountingStyle;
            companyDivision.RequireOrderType = requireOrderType;
            companyDivision.DisplayDecimalPlaces = displayDecimalPlaces;
            companyDivision.ExpenseTaxWithLine = expenseTaxWithLine;
            companyDivision.ValidatePhoneNumbers = validatePhoneNumbers;
            companyDivision.PrintPackingSlipDefault = printPackingSlipDefault;
            // The enum argument reaches storage as a byte through the property's cast.
            companyDivision.DefaultOrderFulfillmentDirections = defaultOrderFulfillmentDirections;
            // The object is created with new and is not attached to any context here, so saving it
            // needs the caller to add it to one.
            return companyDivision;
        }

        #endregion
        #region Other

        /// <summary>
        /// The body is empty, so calling Refresh on a division reloads nothing and leaves every
        /// property as it was.
        /// </summary>
        public override void Refresh()
        {
        }

        /// <summary>
        /// Text form of a division.
        /// </summary>
        public override string ToString()
        {
            // Name is converted with the ToStringEx extension instead of being returned directly.
            return Name.ToStringEx();
        }

        /// <summary>
        /// Reports Successfull unconditionally, so the post-save step for this type has no failing
        /// branch.
        /// </summary>
        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }

        /// <summary>
        /// Returns Valid for any state, so this type adds no pre-save rules. A null Name or a
        /// negative DisplayDecimalPlaces passes; only Notes has already refused null at its setter.
        /// </summary>
        public override ValidationResults Saving()
        {
            return ValidationResults.Valid;
        }

        /// <summary>
        /// Works only from the database through con and needs no loaded entity. htProducts maps
        /// each product ID key to a quantity value. The result is 0.00m both when the shipping
        /// method is not found and when no billing row matches, so a zero does not tell those cases
        /// apart.
        /// </summary>
        public static decimal CalculateShipping(Guid ShippingMethodID, string ShippingAddress, Hashtable htProducts, IDbConnection con)
        {
            // Defaults for the lookup below. The not-found path returns early, so from the weight
            // step on both values come from the row.
            string sDivisionAddress = string.Empty;
            Guid DivisionID = Guid.Empty;
            decimal returnValue;
            // The inner join means a method whose division row is absent yields no row and takes
            // the 0.00m exit, just like an unknown method ID.
            using (IDataReader dr = Database.DataReader("SELECT CompanyDivisions.Address, ShippingMethods.CompanyDivisionID FROM ShippingMethods INNER JOIN CompanyDivisions ON ShippingMethods.CompanyDivisionID = CompanyDivisions.ID WHERE ShippingMethods.ID = @ShippingMethodID", con, new DBParam("ShippingMethodID", ShippingMethodID)))
            {
                if (dr.Read())
                {
                    // A NULL address arrives as DBNull, whose ToString gives an empty string, so
                    // the address parsing below works on "" rather than on null.
                    sDivisionAddress = dr["Address"].ToString();
                    // The join equates this column to CompanyDivisions.ID, so a returned row
                    // cannot hold NULL here, and the direct Guid cast has a value to unbox.
                    DivisionID = (Guid)dr["CompanyDivisionID"];
                }
                else
                {
                    // Returning inside the using block still disposes the reader before the method
                    // exits.
                    return 0.00m;
                }
            }
            // Accumulates stock weight times quantity. For example, StockWeight 2.5 with quantity
            // 4 adds 10, and StockWeight 1.2 with quantity 5 adds 6, for a total of 16.
            float totalWeight = 0;
            foreach (DictionaryEntry de in htProducts)
            {
                // Runs one query per hashtable entry, so N products cost N round trips on con.
                // Both factors are converted with ToSingle and the sum is kept as a float.
                totalWeight += Database.Value("SELECT StockWeight FROM Products WHERE ID = @ProductID", con, new DBParam("ProductID", de.Key)).ToSingle() * de.Value.ToSingle();
            }
            string strWeight = string.Empty;
            // With a positive weight, only billing rows whose band contains it qualify, and both
            // ends are inclusive: 16 matches a band of 10 to 20 and also one of 16 to 30. At zero
            // or below, as with an empty htProducts, no band filter is added and every band of the
            // method remains.
            if (totalWeight > 0)
                strWeight = " AND (WeightBottom <= @Weight AND WeightTop >= @Weight)";
            // The same three parameters serve all four queries. Weight is sent even when strWeight
            // is empty and the chosen query has no @Weight in it.
            DBParam[] billingParams = new DBParam[] { new DBParam("ShippingMethodID", ShippingMethodID), new DBParam("DivisionID", DivisionID), new DBParam("Weight", totalWeight) };
            // Picks one of four queries by comparing the uppercased country, then state, then city
            // of the division address against the destination. All three equal gives no Location
            // filter; a different city keeps Location of 1 or more; a different state keeps 2 or
            // more; a different country keeps only 3. Each later part is compared only when the
            // earlier ones matched.
            using (IDataReader dr = (Parse.Address(sDivisionAddress, AddressParts.Country).ToUpper() == Parse.Address(ShippingAddress, AddressParts.Country).ToUpper()) ? (Parse.Address(sDivisionAddress, AddressParts.State).ToUpper() == Parse.Address(ShippingAddress, AddressParts.State).ToUpper()) ? (Parse.Address(sDivisionAddress, AddressParts.City).ToUpper() == Parse.Address(ShippingAddress, AddressParts.City).ToUpper()) ?
                Database.DataReader("SELECT DISTINCT ShippingMethodBillingTables.Location, ShippingMethodBillingTables.EndUserCost AS Cost FROM ShippingMethods INNER JOIN ShippingMethodBillingTables ON ShippingMethods.ID = ShippingMethodBillingTables.ShipmentMethodID WHERE ShippingMethods.ID = @ShippingMethodID AND CompanyDivisionID = @DivisionID" + strWeight + " ORDER BY Location", con, billingParams) :
                Database.DataReader("SELECT DISTINCT ShippingMethodBillingTables.Location, ShippingMethodBillingTables.EndUserCost AS Cost FROM ShippingMethods INNER JOIN ShippingMethodBillingTables ON ShippingMethods.ID = ShippingMethodBillingTables.ShipmentMethodID WHERE ShippingMethods.ID = @ShippingMethodID AND CompanyDivisionID = @DivisionID AND Location >= 1" + strWeight + " ORDER BY Location", con, billingParams) :
                Database.DataReader("SELECT DISTINCT ShippingMethodBillingTables.Location, ShippingMethodBillingTables.EndUserCost AS Cost FROM ShippingMethods INNER JOIN ShippingMethodBillingTables ON ShippingMethods.ID = ShippingMethodBillingTables.ShipmentMethodID WHERE ShippingMethods.ID = @ShippingMethodID AND CompanyDivisionID = @DivisionID AND Location >= 2" + strWeight + " ORDER BY Location", con, billingParams) :
                Database.DataReader("SELECT DISTINCT ShippingMethodBillingTables.Location, ShippingMethodBillingTables.EndUserCost AS Cost FROM ShippingMethods INNER JOIN ShippingMethodBillingTables ON ShippingMethods.ID = ShippingMethodBillingTables.ShipmentMethodID WHERE ShippingMethods.ID = @ShippingMethodID AND CompanyDivisionID = @DivisionID AND Location = 3" + strWeight + " ORDER BY Location", con, billingParams))
            {
                // Rows are ordered by Location ascending, so the first read is the lowest eligible
                // location. For example, shipping to another city in the same state admits
                // Locations 1 to 3 and returns a Location 1 cost when one exists within the weight
                // band.
                if (dr.Read())
                {
                    // The Cost column is the EndUserCost alias from the query, converted with
                    // ToDecimal.
                    returnValue = dr["Cost"].ToDecimal();
                }
                else
                {
                    // No row in the chosen location range and weight band gives 0.00m, the same
                    // value as the not-found exit above.
                    returnValue = 0.00m;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Balance as of DateTime.Today, the local date at midnight, with child accounts included.
        /// It delegates to the four-argument form.
        /// </summary>
        public static decimal AccountBalance(Guid AccountID, IDbConnection con)
        {
            return AccountBalance(AccountID, DateTime.Today, true, con);
        }

        /// <summary>
        /// Caller-chosen date with child accounts included, through the same four-argument form.
        /// </summary>
        public static decimal AccountBalance(Guid AccountID, DateTime AsOf, IDbConnection con)
        {
            return AccountBalance(AccountID, AsOf, true, con);
        }

        /// <summary>
        /// All three overloads end here. This form builds a query around the database function
        /// dbo.AccountBalance, and only AccountID and AsOf are sent as parameters.
        /// </summary>
        public static decimal AccountBalance(Guid AccountID, DateTime AsOf, bool IncludeChildAccounts, IDbConnection con)
        {
            // IncludeChildAccounts is turned into text with ToZeroOne and spliced into the SQL,
            // and the fourth function argument is the literal 1. Changing either means editing
            // this string, not a parameter list.
            string sbQry = "SELECT dbo.AccountBalance(@AccountID, @AsOf, " + IncludeChildAccounts.ToZeroOne() + ", 1) AS Balance";

            // Runs the single-value query on con and returns the Balance column as a decimal
            // through DecimalValue.
            return Database.DecimalValue(sbQry, con, new DBParam("AccountID", AccountID), new DBParam("AsOf", AsOf));
        }

        #endregion
    }
}
