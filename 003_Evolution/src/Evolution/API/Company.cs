/*
 * Holds one company's profile and display settings as an Entity Framework entity, and supplies
 * static helpers that hand out sequential document and account numbers and look up currency
 * exchange rates. Each number helper runs the shared nextSettingCount batch against a named row of
 * the Settings table. A helper either opens and disposes its own connection or works on one the
 * caller passes in and keeps. The counters are kept only in Settings: the entity's own count
 * properties are neither read nor written by these helpers, and the Settings rows are keyed by
 * name alone, with no company column. Exchange-rate lookups read CompanyExchangeRates for a rate
 * whose period covers a given date, and fall back to 1 when no currency is given or the rate read
 * is zero. The entity links to divisions, price lists and exchange rates through
 * relationship-manager collections, and its save hooks accept every instance without doing any
 * work.
 */
namespace Evolution.API
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using Caltanex;
    using System.Data;
    using System.Data.SqlClient;
    
    /// <summary>
    /// Entity for the business's own company profile, mapped to the Callator model. Change
    /// tracking runs through the ReportPropertyChanging and ReportPropertyChanged pairs in each
    /// setter.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Callator", Name="Company")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class Company : CallatorObject, ICallatorObject
    {
        #region Primitive Properties
    
        /// <summary>
        /// Entity key of the company, marked as the key property and non-nullable in the model
        /// attribute, so it is the value the context uses to identify the row.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // This is the only setter in the class that compares before reporting. Assigning
                // the key it already holds raises no change notification at all. Every other
                // setter reports a Changing/Changed pair even when the new value equals the old
                // one.
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }
        private System.Guid _ID;
    
        /// <summary>
        /// Non-nullable timestamp. The setter stores whatever it is given. Only CreateCompany and
        /// outside callers assign it; the Saving and Saved hooks below leave it untouched.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public System.DateTime Modified
        {
            get
            {
                return _Modified;
            }
            set
            {
                ReportPropertyChanging("Modified");
                _Modified = StructuralObject.SetValidValue(value, "Modified");
                ReportPropertyChanged("Modified");
            }
        }
        private System.DateTime _Modified;
    
        /// <summary>
        /// Nullable, so null is a legal stored value here, unlike the non-nullable Guid key above.
        /// The counter batch further down writes a ModifiedByID on Settings rows, not on this
        /// entity.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<System.Guid> ModifiedByID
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
        private Nullable<System.Guid> _ModifiedByID;
    
        /// <summary>
        /// Nullable text. ToString returns this value through ConvertEx.ToStringEx, so the
        /// company's text form follows whatever is stored here, null included.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Name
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
        private string _Name;
    
        /// <summary>
        /// Raw image bytes, nullable. Unlike the plain field reads in the other getters, the getter
        /// passes the field through StructuralObject.GetValidValue.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public byte[] Logo
        {
            get
            {
                return StructuralObject.GetValidValue(_Logo);
            }
            set
            {
                ReportPropertyChanging("Logo");
                _Logo = StructuralObject.SetValidValue(value, true, "Logo");
                ReportPropertyChanged("Logo");
            }
        }
        private byte[] _Logo;
    
        /// <summary>
        /// Primary address. The Secondary* properties further down hold a second set of address,
        /// phone, toll-free and fax fields under the same nullable rule.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Address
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
        private string _Address;
    
        /// <summary>
        /// Phone numbers and their extensions are separate nullable strings. The setter checks no
        /// format or length, so any text, including an empty string or null, is stored as given.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Phone1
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
        private string _Phone1;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Phone1Ext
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
        private string _Phone1Ext;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Phone2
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
        private string _Phone2;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Phone2Ext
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
        private string _Phone2Ext;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string TollFree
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
        private string _TollFree;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Fax1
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
        private string _Fax1;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Fax2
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
        private string _Fax2;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string SecondaryAddress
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
        private string _SecondaryAddress;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string SecondaryPhone1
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
        private string _SecondaryPhone1;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string SecondaryPhone1Ext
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
        private string _SecondaryPhone1Ext;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string SecondaryPhone2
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
        private string _SecondaryPhone2;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string SecondaryPhone2Ext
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
        private string _SecondaryPhone2Ext;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string SecondaryTollFree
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
        private string _SecondaryTollFree;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string SecondaryFax1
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
        private string _SecondaryFax1;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string SecondaryFax2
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
        private string _SecondaryFax2;
    
        /// <summary>
        /// Non-nullable Int16 that holds 0 on a new instance until assigned, and CreateCompany
        /// requires it. The setter applies no range check of its own.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public Int16 TimeZone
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
        private Int16 _TimeZone;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Email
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
        private string _Email;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string WebSite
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
        private string _WebSite;
    
        /// <summary>
        /// Non-nullable string: SetValidValue is called with false, so Entity Framework throws a
        /// ConstraintException on a null assignment instead of storing it, while an empty string is
        /// accepted. SyncWebServiceURL, DimensionalUnits, MassUnits and BaseImagePath follow the
        /// same rule. Every other string property in the class passes true and accepts null.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Notes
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
        private string _Notes;
    
        /// <summary>
        /// Stored as a required Int64 on the entity. returnInvoiceNo takes invoice numbers from the
        /// Settings row named InvoiceCount, and this property is not consulted there.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public Int64 InvoiceCount
        {
            get
            {
                return _InvoiceCount;
            }
            set
            {
                ReportPropertyChanging("InvoiceCount");
                _InvoiceCount = StructuralObject.SetValidValue(value, "InvoiceCount");
                ReportPropertyChanged("InvoiceCount");
            }
        }
        private Int64 _InvoiceCount;
    
        /// <summary>
        /// Required string holding a service address. Only null is refused by the setter; an empty
        /// or malformed value is stored unchecked.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string SyncWebServiceURL
        {
            get
            {
                return _SyncWebServiceURL;
            }
            set
            {
                ReportPropertyChanging("SyncWebServiceURL");
                _SyncWebServiceURL = StructuralObject.SetValidValue(value, false, "SyncWebServiceURL");
                ReportPropertyChanged("SyncWebServiceURL");
            }
        }
        private string _SyncWebServiceURL;
    
        /// <summary>
        /// Like InvoiceCount, QuoteCount, OrderCount and POCount are plain required Int64 columns.
        /// The number helpers below draw from Settings rows with the same names instead of from
        /// these properties.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public Int64 QuoteCount
        {
            get
            {
                return _QuoteCount;
            }
            set
            {
                ReportPropertyChanging("QuoteCount");
                _QuoteCount = StructuralObject.SetValidValue(value, "QuoteCount");
                ReportPropertyChanged("QuoteCount");
            }
        }
        private Int64 _QuoteCount;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public Int64 OrderCount
        {
            get
            {
                return _OrderCount;
            }
            set
            {
                ReportPropertyChanging("OrderCount");
                _OrderCount = StructuralObject.SetValidValue(value, "OrderCount");
                ReportPropertyChanged("OrderCount");
            }
        }
        private Int64 _OrderCount;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public Int64 POCount
        {
            get
            {
                return _POCount;
            }
            set
            {
                ReportPropertyChanging("POCount");
                _POCount = StructuralObject.SetValidValue(value, "POCount");
                ReportPropertyChanged("POCount");
            }
        }
        private Int64 _POCount;
    
        /// <summary>
        /// Maximum width and height pairs for the main, IGI, release and category images are Int32
        /// values with no range check in their setters, so zero or negative values are stored as
        /// given.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public Int32 MainImageMaxWidth
        {
            get
            {
                return _MainImageMaxWidth;
            }
            set
            {
                ReportPropertyChanging("MainImageMaxWidth");
                _MainImageMaxWidth = StructuralObject.SetValidValue(value, "MainImageMaxWidth");
                ReportPropertyChanged("MainImageMaxWidth");
            }
        }
        private Int32 _MainImageMaxWidth;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public Int32 MainImageMaxHeight
        {
            get
            {
                return _MainImageMaxHeight;
            }
            set
            {
                ReportPropertyChanging("MainImageMaxHeight");
                _MainImageMaxHeight = StructuralObject.SetValidValue(value, "MainImageMaxHeight");
                ReportPropertyChanged("MainImageMaxHeight");
            }
        }
        private Int32 _MainImageMaxHeight;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public Int32 IGIMaxWidth
        {
            get
            {
                return _IGIMaxWidth;
            }
            set
            {
                ReportPropertyChanging("IGIMaxWidth");
                _IGIMaxWidth = StructuralObject.SetValidValue(value, "IGIMaxWidth");
                ReportPropertyChanged("IGIMaxWidth");
            }
        }
        private Int32 _IGIMaxWidth;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public Int32 IGIMaxHeight
        {
            get
            {
                return _IGIMaxHeight;
            }
            set
            {
                ReportPropertyChanging("IGIMaxHeight");
                _IGIMaxHeight = StructuralObject.SetValidValue(value, "IGIMaxHeight");
                ReportPropertyChanged("IGIMaxHeight");
            }
        }
        private Int32 _IGIMaxHeight;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public Int32 ReleaseImageMaxWidth
        {
            get
            {
                return _ReleaseImageMaxWidth;
            }
            set
            {
                ReportPropertyChanging("ReleaseImageMaxWidth");
                _ReleaseImageMaxWidth = StructuralObject.SetValidValue(value, "ReleaseImageMaxWidth");
                ReportPropertyChanged("ReleaseImageMaxWidth");
            }
        }
        private Int32 _ReleaseImageMaxWidth;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public Int32 ReleaseImageMaxHeight
        {
            get
            {
                return _ReleaseImageMaxHeight;
            }
            set
            {
                ReportPropertyChanging("ReleaseImageMaxHeight");
                _ReleaseImageMaxHeight = StructuralObject.SetValidValue(value, "ReleaseImageMaxHeight");
                ReportPropertyChanged("ReleaseImageMaxHeight");
            }
        }
        private Int32 _ReleaseImageMaxHeight;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string CallText
        {
            get
            {
                return _CallText;
            }
            set
            {
                ReportPropertyChanging("CallText");
                _CallText = StructuralObject.SetValidValue(value, true, "CallText");
                ReportPropertyChanged("CallText");
            }
        }
        private string _CallText;
    
        /// <summary>
        /// The Show* flags are non-nullable booleans that hold false on a new instance until
        /// CreateCompany or a caller sets them.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public Boolean ShowSpecifications
        {
            get
            {
                return _ShowSpecifications;
            }
            set
            {
                ReportPropertyChanging("ShowSpecifications");
                _ShowSpecifications = StructuralObject.SetValidValue(value, "ShowSpecifications");
                ReportPropertyChanged("ShowSpecifications");
            }
        }
        private Boolean _ShowSpecifications;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public Boolean ShowAccessories
        {
            get
            {
                return _ShowAccessories;
            }
            set
            {
                ReportPropertyChanging("ShowAccessories");
                _ShowAccessories = StructuralObject.SetValidValue(value, "ShowAccessories");
                ReportPropertyChanged("ShowAccessories");
            }
        }
        private Boolean _ShowAccessories;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public Boolean ShowImageGallery
        {
            get
            {
                return _ShowImageGallery;
            }
            set
            {
                ReportPropertyChanging("ShowImageGallery");
                _ShowImageGallery = StructuralObject.SetValidValue(value, "ShowImageGallery");
                ReportPropertyChanged("ShowImageGallery");
            }
        }
        private Boolean _ShowImageGallery;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public Boolean ShowDocuments
        {
            get
            {
                return _ShowDocuments;
            }
            set
            {
                ReportPropertyChanging("ShowDocuments");
                _ShowDocuments = StructuralObject.SetValidValue(value, "ShowDocuments");
                ReportPropertyChanged("ShowDocuments");
            }
        }
        private Boolean _ShowDocuments;
    
        /// <summary>
        /// Layout selectors are stored as single bytes, so only 0 to 255 can be held. Nothing in
        /// this class attaches a meaning to particular values.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public Byte ProductDisplayLayout
        {
            get
            {
                return _ProductDisplayLayout;
            }
            set
            {
                ReportPropertyChanging("ProductDisplayLayout");
                _ProductDisplayLayout = StructuralObject.SetValidValue(value, "ProductDisplayLayout");
                ReportPropertyChanged("ProductDisplayLayout");
            }
        }
        private Byte _ProductDisplayLayout;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public Byte ProductListDisplayLayout
        {
            get
            {
                return _ProductListDisplayLayout;
            }
            set
            {
                ReportPropertyChanging("ProductListDisplayLayout");
                _ProductListDisplayLayout = StructuralObject.SetValidValue(value, "ProductListDisplayLayout");
                ReportPropertyChanged("ProductListDisplayLayout");
            }
        }
        private Byte _ProductListDisplayLayout;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public Int32 CategoryImageMaxWidth
        {
            get
            {
                return _CategoryImageMaxWidth;
            }
            set
            {
                ReportPropertyChanging("CategoryImageMaxWidth");
                _CategoryImageMaxWidth = StructuralObject.SetValidValue(value, "CategoryImageMaxWidth");
                ReportPropertyChanged("CategoryImageMaxWidth");
            }
        }
        private Int32 _CategoryImageMaxWidth;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public Int32 CategoryImageMaxHeight
        {
            get
            {
                return _CategoryImageMaxHeight;
            }
            set
            {
                ReportPropertyChanging("CategoryImageMaxHeight");
                _CategoryImageMaxHeight = StructuralObject.SetValidValue(value, "CategoryImageMaxHeight");
                ReportPropertyChanged("CategoryImageMaxHeight");
            }
        }
        private Int32 _CategoryImageMaxHeight;
    
        /// <summary>
        /// YesText and NoText are nullable strings with no default text in this class, so code that
        /// displays them has to allow for null.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string YesText
        {
            get
            {
                return _YesText;
            }
            set
            {
                ReportPropertyChanging("YesText");
                _YesText = StructuralObject.SetValidValue(value, true, "YesText");
                ReportPropertyChanged("YesText");
            }
        }
        private string _YesText;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string NoText
        {
            get
            {
                return _NoText;
            }
            set
            {
                ReportPropertyChanging("NoText");
                _NoText = StructuralObject.SetValidValue(value, true, "NoText");
                ReportPropertyChanged("NoText");
            }
        }
        private string _NoText;
    
        /// <summary>
        /// Like the other *Count properties, this is a required Int64 that none of the numbering
        /// helpers in this class reference.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public Int64 WorkOrderCount
        {
            get
            {
                return _WorkOrderCount;
            }
            set
            {
                ReportPropertyChanging("WorkOrderCount");
                _WorkOrderCount = StructuralObject.SetValidValue(value, "WorkOrderCount");
                ReportPropertyChanged("WorkOrderCount");
            }
        }
        private Int64 _WorkOrderCount;
    
        /// <summary>
        /// returnAccountNo issues account numbers from a Settings row named ContactAccountNo, which
        /// differs from this property's name. This property is not updated when an account number
        /// is issued.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public Int64 ContactAccountCount
        {
            get
            {
                return _ContactAccountCount;
            }
            set
            {
                ReportPropertyChanging("ContactAccountCount");
                _ContactAccountCount = StructuralObject.SetValidValue(value, "ContactAccountCount");
                ReportPropertyChanged("ContactAccountCount");
            }
        }
        private Int64 _ContactAccountCount;
    
        /// <summary>
        /// No helper in this class issues journal entry numbers; this count is only stored on the
        /// entity and passed through CreateCompany.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public Int64 JournalEntryCount
        {
            get
            {
                return _JournalEntryCount;
            }
            set
            {
                ReportPropertyChanging("JournalEntryCount");
                _JournalEntryCount = StructuralObject.SetValidValue(value, "JournalEntryCount");
                ReportPropertyChanged("JournalEntryCount");
            }
        }
        private Int64 _JournalEntryCount;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public Boolean ShowRequestInfo
        {
            get
            {
                return _ShowRequestInfo;
            }
            set
            {
                ReportPropertyChanging("ShowRequestInfo");
                _ShowRequestInfo = StructuralObject.SetValidValue(value, "ShowRequestInfo");
                ReportPropertyChanged("ShowRequestInfo");
            }
        }
        private Boolean _ShowRequestInfo;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string KnowledgeBaseHomePage
        {
            get
            {
                return _KnowledgeBaseHomePage;
            }
            set
            {
                ReportPropertyChanging("KnowledgeBaseHomePage");
                _KnowledgeBaseHomePage = StructuralObject.SetValidValue(value, true, "KnowledgeBaseHomePage");
                ReportPropertyChanged("KnowledgeBaseHomePage");
            }
        }
        private string _KnowledgeBaseHomePage;
    
        /// <summary>
        /// Required unit labels (non-null, as with Notes). The class performs no conversion between
        /// units with them.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string DimensionalUnits
        {
            get
            {
                return _DimensionalUnits;
            }
            set
            {
                ReportPropertyChanging("DimensionalUnits");
                _DimensionalUnits = StructuralObject.SetValidValue(value, false, "DimensionalUnits");
                ReportPropertyChanged("DimensionalUnits");
            }
        }
        private string _DimensionalUnits;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string MassUnits
        {
            get
            {
                return _MassUnits;
            }
            set
            {
                ReportPropertyChanging("MassUnits");
                _MassUnits = StructuralObject.SetValidValue(value, false, "MassUnits");
                ReportPropertyChanged("MassUnits");
            }
        }
        private string _MassUnits;
    
        /// <summary>
        /// Required path string. Nothing in this class checks that the path exists or combines it
        /// with other paths.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string BaseImagePath
        {
            get
            {
                return _BaseImagePath;
            }
            set
            {
                ReportPropertyChanging("BaseImagePath");
                _BaseImagePath = StructuralObject.SetValidValue(value, false, "BaseImagePath");
                ReportPropertyChanged("BaseImagePath");
            }
        }
        private string _BaseImagePath;

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// Related CompanyDivision entities, fetched from the relationship manager on every get
        /// rather than held in a field. XmlIgnore and SoapIgnore keep it out of XML and SOAP
        /// serialization, and DataMember keeps it in data contract serialization. There,
        /// IsReference on the class lets shared or circular references between entities round-trip.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_CompanyDivisions_Companies", "CompanyDivisions")]
        public EntityCollection<CompanyDivision> Divisions
        {
            get
            {
                // The relationship and role names must match the Callator model exactly, or the
                // relationship manager cannot resolve the collection.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<CompanyDivision>("Callator.FK_CompanyDivisions_Companies", "CompanyDivisions");
            }
            set
            {
                // A null assignment is ignored, so the collection cannot be cleared by setting it
                // to null. A non-null value goes to InitializeRelatedCollection, which wires the
                // received collection into this entity's relationships.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<CompanyDivision>("Callator.FK_CompanyDivisions_Companies", "CompanyDivisions", value);
                }
            }
        }

        /// <summary>
        /// Same pattern as Divisions, over the CompanyPriceList relationship with the PriceList
        /// role. Null assignments are likewise dropped.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "CompanyPriceList", "PriceList")]
        public EntityCollection<PriceList> PriceLists
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<PriceList>("Callator.CompanyPriceList", "PriceList");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<PriceList>("Callator.CompanyPriceList", "PriceList", value);
                }
            }
        }

        /// <summary>
        /// Rate rows reachable from the entity. The static GetCurrentExchangeRate methods do not
        /// use this collection; they query CompanyExchangeRates directly in SQL on the given
        /// connection.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "CompanyCompanyExchangeRate", "CompanyExchangeRate")]
        public EntityCollection<CompanyExchangeRate> ExchangeRates
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<CompanyExchangeRate>("Callator.CompanyCompanyExchangeRate", "CompanyExchangeRate");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<CompanyExchangeRate>("Callator.CompanyCompanyExchangeRate", "CompanyExchangeRate", value);
                }
            }
        }

        #endregion
        
        #region METHODS
        /// <summary>
        /// Required override with an empty body, so calling it reloads nothing and changes no
        /// property.
        /// </summary>
        public override void Refresh()
        {
        }
        /// <summary>
        /// The text form is the Name run through ConvertEx.ToStringEx, so two companies with the
        /// same name print alike.
        /// </summary>
        public override string ToString()
        {
            return ConvertEx.ToStringEx(this.Name);
        }
        
        /// <summary>
        /// Post-save hook that does no work and reports success for every save.
        /// </summary>
        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }
        
        /// <summary>
        /// Pre-save hook that accepts every Company unconditionally. Null required strings are
        /// already refused earlier, by their own setters.
        /// </summary>
        public override ValidationResults Saving()
        {
            return ValidationResults.Valid;
        }
        
        /// <summary>
        /// Returns a bill number as text, built from the Settings Prefix and the next UserBillCount
        /// value. The connection from ApplicationSettings.Connection is disposed when the using
        /// block ends, including on the return from inside it.
        /// </summary>
        public static string returnUserBillNo()
        {
            Int64 NextNumber = 0;

            using (IDbConnection con = ApplicationSettings.Connection)
            {
                // The value read here is the number returned to the caller. The row keeps the next
                // one, so the stored value is always one ahead of the last number issued.
                // The insert branch creates the setting on first use, so no counter row has to be
                // seeded. The read and the write run together in one batch in SQL.
                NextNumber = nextSettingCount("UserBillCount", con);
                // The prefix is read on the same connection after the counter batch has committed,
                // so it is not part of the counter's transaction. The number is appended with no
                // padding or separator: a Prefix of "B" and an issued number of 7 give "B7".
                return Database.StringValue("SELECT Value FROM Settings WHERE Name = 'Prefix'", con) + NextNumber;
            }
        }

        /// <summary>
        /// Stores the named counter setting plus one and returns the value it held, in one batch:
        /// the update takes the row's lock before reading it, so two callers never get the same
        /// value. The setting is created with 1 on first use.
        /// </summary>
        private static Int64 nextSettingCount(string name, IDbConnection con)
        {
            // SET NOCOUNT ON silences row-count messages, and SELECT @Next = only assigns a
            // variable, so the closing SELECT @Next is the batch's single result set. IF
            // @@ROWCOUNT must stay directly after the UPDATE, because any statement in between
            // would reset it. Value is stored as text, hence the CASTs, and a NULL Value counts as
            // 0 through ISNULL. Trace: a stored '41' is rewritten as '42', and the read gives 42 −
            // 1 = 41. With no row, the INSERT writes '1' and the read gives 1 − 1 = 0, so a new
            // name issues 0 first.
            return Convert.ToInt64(Database.DecimalValue("SET NOCOUNT ON" +
                "\r\n" + "DECLARE @Next bigint" +
                "\r\n" + "BEGIN TRAN" +
                "\r\n" + "UPDATE Settings SET ModifiedByID = @ModifiedByID, Value = CAST(ISNULL(CAST(Value AS bigint), 0) + 1 AS varchar(20)) WHERE Name = @Name" +
                "\r\n" + "IF @@ROWCOUNT = 0" +
                "\r\n" + " INSERT INTO Settings (ModifiedByID, Name, Value) VALUES (@ModifiedByID, @Name, '1');" +
                "\r\n" + "SELECT @Next = CAST(Value AS bigint) - 1 FROM Settings WHERE Name = @Name" +
                "\r\n" + "COMMIT TRAN" +
                "\r\n" + "SELECT @Next", con,
                new DBParam("Name", name),
                new DBParam("ModifiedByID", Validation.Null(CurrentUser.Employee) ? Guid.Empty : CurrentUser.Employee.ID)));
        }

        /// <summary>
        /// Issues the next invoice number as Int64 from the InvoiceCount setting. It disposes the
        /// connection it gets from ApplicationSettings.Connection once the batch has run.
        /// </summary>
        public static Int64 returnInvoiceNo()
        {
            Int64 NextNumber = 0;

            using (IDbConnection con = ApplicationSettings.Connection)
            {
                // This is the number issued. The same batch also prepares the following number.
                // ModifiedByID is written as Guid.Empty when no employee is signed in, so the
                // column receives an all-zero id rather than NULL.
                NextNumber = nextSettingCount("InvoiceCount", con);
            }

            return NextNumber;
        }

        /// <summary>
        /// Same flow as returnInvoiceNo for the POCount setting. Because the Settings row is found
        /// by name only, one sequence serves every company rather than one per company.
        /// </summary>
        public static Int64 returnPONo()
        {
            Int64 NextNumber = 0;

            using (IDbConnection con = ApplicationSettings.Connection)
            {
                NextNumber = nextSettingCount("POCount", con);
            }
            return NextNumber;
        }
         
        /// <summary>
        /// Parameterless form: it opens a connection, delegates to the overload below and disposes
        /// the connection. Both forms draw from the same OrderCount row, so they share one
        /// sequence.
        /// </summary>
        public static Int64 returnOrderNo()
        {
            Int64 NextNumber = 0;

            using (IDbConnection con = ApplicationSettings.Connection)
            {
                NextNumber = returnOrderNo(con);
            }

            return NextNumber;
        }

        /// <summary>
        /// Overload for callers that already hold a connection. This method neither closes nor
        /// disposes con, so ownership stays with the caller.
        /// </summary>
        public static Int64 returnOrderNo(IDbConnection con)
        {
            Int64 NextNumber = 0;

            NextNumber = nextSettingCount("OrderCount", con);

            return NextNumber;
        }

        /// <summary>
        /// Uses its own setting, PartsOrderCount, so parts orders run on a sequence separate from
        /// OrderCount. By the trace in nextSettingCount, that sequence starts at 0 when its row is
        /// first created.
        /// </summary>
        public static Int64 returnPartsOrderNo(IDbConnection con)
        {
            Int64 NextNumber = 0;

            NextNumber = nextSettingCount("PartsOrderCount", con);

            return NextNumber;
        }

        /// <summary>
        /// Separate EquipmentOrderCount sequence. As with the other helpers that take a connection,
        /// the caller supplies con and keeps it.
        /// </summary>
        public static Int64 returnEquipmentOrderNo(IDbConnection con)
        {
            Int64 NextNumber = 0;

            NextNumber = nextSettingCount("EquipmentOrderCount", con);

            return NextNumber;
        }

        /// <summary>
        /// Separate ServiceOrderCount sequence on the caller's connection; it shares no numbers
        /// with OrderCount or the other order counters.
        /// </summary>
        public static Int64 returnServiceOrderNo(IDbConnection con)
        {
            Int64 NextNumber = 0;

            NextNumber = nextSettingCount("ServiceOrderCount", con);

            return NextNumber;
        }

        /// <summary>
        /// Separate RepairOrderCount sequence on the caller's connection, created on first use like
        /// every other setting here.
        /// </summary>
        public static Int64 returnRepairOrderNo(IDbConnection con)
        {
            Int64 NextNumber = 0;

            NextNumber = nextSettingCount("RepairOrderCount", con);

            return NextNumber;
        }

        /// <summary>
        /// Quote numbers come from the QuoteCount setting, on a connection opened and disposed
        /// here. This class has no quote overload that takes a caller's connection.
        /// </summary>
        public static Int64 returnQuoteNo()
        {
            Int64 NextNumber = 0;

            using (IDbConnection con = ApplicationSettings.Connection)
            {
                NextNumber = nextSettingCount("QuoteCount", con);
            }

            return NextNumber;
        }

        /// <summary>
        /// Issues account numbers from the ContactAccountNo setting on the caller's connection,
        /// with no prefix or formatting applied.
        /// </summary>
        public static Int64 returnAccountNo(IDbConnection con)
        {
            Int64 NextNumber = nextSettingCount("ContactAccountNo", con);

            return NextNumber;
        }

        /// <summary>
        /// Finds the rate for an account's currency at a given moment. It follows the account to
        /// its division, then to the division's company, then to that company's rate rows. A rate
        /// qualifies when DateFrom &lt;= AsOf and DateTo is null or &gt;= AsOf, so both ends are
        /// inclusive and a null DateTo leaves the period open.
        /// </summary>
        public static decimal GetCurrentExchangeRate(Guid AccountID, DateTime AsOf, IDbConnection con)
        {
            string c;
            decimal result;

            // Trim removes surrounding blanks, so a code made only of spaces reaches
            // Validation.Empty as an empty string.
            c = Database.StringValue("SELECT Currency FROM CompanyDivisionAccounts WHERE ID = @AccountID", 
                con, new DBParam("AccountID", AccountID)).Trim();

            // With no currency on the account, the lookup is skipped and a rate of 1 is used, so
            // amounts pass through unconverted.
            if (Validation.Empty(c))
            {// Currency code of the company division account is empty. Return 1.
                return 1.0m;
            }
            else
            {//Grab the exchange rate that is assigned within the effective period.
                // The SQL compares the account's stored Currency column with the rate's Currency
                // column, not the trimmed c read above. AccountID and AsOf go in as parameters,
                // not spliced into the text.
                result = Database.DecimalValue("SELECT ExchangeRate " +
                "FROM CompanyExchangeRates INNER JOIN " +
                "Companies ON Companies.ID = CompanyExchangeRates.CompanyID INNER JOIN " +
                "CompanyDivisions ON Companies.ID = CompanyDivisions.CompanyID INNER JOIN " +
                "CompanyDivisionAccounts ON CompanyDivisions.ID = CompanyDivisionAccounts.CompanyDivisionID " +
                "WHERE CompanyDivisionAccounts.ID = @AccountID AND DateFrom <= @Date AND (DateTo IS NULL OR DateTo >= @Date) " +
                "AND CompanyDivisionAccounts.Currency = CompanyExchangeRates.Currency",
                con, new DBParam("AccountID", AccountID), new DBParam("Date", AsOf));


                // A zero result, whether no row matched or a rate of zero is stored, yields 1, so
                // a missing rate acts as one-to-one. Example: an eligible stored rate of 1.35
                // comes back as 1.35.
                if (result == new decimal(0.00))
                {//Means there are no rates specified within the system.
                    return 1.0m;
                }
                else
                {
                    return result;
                }

            }
        }

        /// <summary>
        /// Variant for when the currency code and company are already known. It reads
        /// CompanyExchangeRates directly by CompanyID and Currency, skipping the account joins,
        /// with the same inclusive date rule. Unlike the account form, Currency is not trimmed
        /// before it is used.
        /// </summary>
        public static decimal GetCurrentExchangeRate(string Currency, Guid CompanyID, DateTime AsOf, IDbConnection con)
        {
            decimal result;

            if (Validation.Empty(Currency))
            {// Currency code is empty. Return 1.
                // The int literal 1 converts implicitly to 1m, so this gives the same value as the
                // 1.0m returned in the account form.
                return 1;
            }
            else
            {//Grab the exchange rate that is assigned within the effective period.
                // All three values go in as parameters, so the currency text is matched as data
                // and never becomes part of the SQL.
                result = Database.DecimalValue("SELECT ExchangeRate " +
                "FROM CompanyExchangeRates " +
                "WHERE CompanyID = @CompanyID AND DateFrom <= @Date AND (DateTo IS NULL OR DateTo >= @Date) " +
                "AND Currency = @Currency",
                con, new DBParam("CompanyID", CompanyID), new DBParam("Date", AsOf), new DBParam("Currency", Currency));


                // Same fallback as the account form: a zero result becomes 1, and any other value
                // is returned unchanged.
                if (result == new decimal(0.00))
                {//Means there are no rates specified within the system.
                    return 1.0m;
                }
                else
                {
                    return result;
                }

            }
        }
        #endregion

        /// <summary>
        /// Factory whose parameters cover exactly the non-nullable scalar properties. Every
        /// nullable property, such as Name, Logo or Email, stays null on the returned instance, and
        /// nothing here attaches it to a context or saves it.
        /// </summary>
        public static Company CreateCompany(global::System.Guid id, global::System.DateTime modified, global::System.Int16 timeZone, global::System.String notes, global::System.Int64 invoiceCount, global::System.String syncWebServiceURL, global::System.Int64 quoteCount, global::System.Int64 orderCount, global::System.Int64 pOCount, global::System.Int32 mainImageMaxWidth, global::System.Int32 mainImageMaxHeight, global::System.Int32 iGIMaxWidth, global::System.Int32 iGIMaxHeight, global::System.Int32 releaseImageMaxWidth, global::System.Int32 releaseImageMaxHeight, global::System.Boolean showSpecifications, global::System.Boolean showAccessories, global::System.Boolean showImageGallery, global::System.Boolean showDocuments, global::System.Byte productDisplayLayout, global::System.Byte productListDisplayLayout, global::System.Int32 categoryImageMaxWidth, global::System.Int32 categoryImageMaxHeight, global::System.Int64 workOrderCount, global::System.Int64 contactAccountCount, global::System.Int64 journalEntryCount, global::System.Boolean showRequestInfo, global::System.String dimensionalUnits, global::System.String massUnits, global::System.String baseImagePath)
        {
            Company company = new Company();
            // Each assignment runs the property setter rather than writing the field, so each one
            // goes through change reporting. A null notes, syncWebServiceURL, dimensionalUnits,
            // massUnits or baseImagePath throws partway through, and the partly filled instance is
            // never returned.
            company.ID = id;
            company.Modified = modified;
            company.TimeZone = timeZone;
            company.Notes = notes;
            company.InvoiceCount = invoiceCount;
            company.SyncWebServiceURL = syncWebServiceURL;
            company.QuoteCount = quoteCount;
            company.OrderCount = orderCount;
            company.POCount = pOCount;
            company.MainImageMaxWidth = mainImageMaxWidth;
            company.MainImageMaxHeight = mainImageMaxHeight;
            company.IGIMaxWidth = iGIMaxWidth;
            company.IGIMaxHeight = iGIMaxHeight;
            company.ReleaseImageMaxWidth = releaseImageMaxWidth;
            company.ReleaseImageMaxHeight = releaseImageMaxHeight;
            company.ShowSpecifications = showSpecifications;
            company.ShowAccessories = showAccessories;
            company.ShowImageGallery = showImageGallery;
            company.ShowDocuments = showDocuments;
            company.ProductDisplayLayout = productDisplayLayout;
            company.ProductListDisplayLayout = productListDisplayLayout;
            company.CategoryImageMaxWidth = categoryImageMaxWidth;
            company.CategoryImageMaxHeight = categoryImageMaxHeight;
            company.WorkOrderCount = workOrderCount;
            company.ContactAccountCount = contactAccountCount;
            company.JournalEntryCount = journalEntryCount;
            company.ShowRequestInfo = showRequestInfo;
            company.DimensionalUnits = dimensionalUnits;
            company.MassUnits = massUnits;
            company.BaseImagePath = baseImagePath;
            return company;
        }
    }
}
