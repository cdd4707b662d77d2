/*
 * Maps IP address ranges to geographic data as an Entity Framework entity. Each row is keyed by
 * its numeric start and end addresses and carries the text form of both ends, a netmask, a country
 * code and name, optional city, region, postal, metro and area codes, and coordinates. Setters
 * route every value through StructuralObject.SetValidValue between a change-report pair, and the
 * factory fills all nine non-nullable columns through them. GetCountryData turns an address string
 * into the same numeric scale as BeginIPNum and EndIPNum and queries the container's
 * LocationDataIPs set for the row whose range contains it. It returns that row's country code and
 * name through out parameters.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Data.Objects.DataClasses;
using System.Xml.Serialization;
namespace Evolution.API
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityType(NamespaceName="Callator", Name="LocationDataIP")]
    [Serializable()]
    [DataContract(IsReference=true)]
    public class LocationDataIP : CallatorObject, ICallatorObject
    {
        /// <summary>
        /// _ID is a plain non-key column here; the entity key is the pair _BeginIPNum and
        /// _EndIPNum.
        /// </summary>
        private System.Guid _ID;
        private string _BeginIP;
        private string _EndIP;
        private Int32 _Netmask;
        /// <summary>
        /// The range bounds are Int64, which holds the full unsigned 32-bit range that
        /// GetCountryData produces, for example 4294967295 for the top address.
        /// </summary>
        private Int64 _BeginIPNum;
        private Int64 _EndIPNum;
        private string _CountryCode;
        private string _CountryName;
        private System.DateTime _Modified;
        private Nullable<System.Guid> _ModifiedByID;
        private string _City;
        private string _Region;
        private string _PostalCode;
        private Nullable<int> _MetroCode;
        private Nullable<int> _AreaCode;
        private Nullable<decimal> _Latitude;
        private Nullable<decimal> _Longitude;
        #region Factory Method
    
        /// <summary>
        /// Create a new LocationDataIP object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="beginIP">Initial value of the BeginIP property.</param>
        /// <param name="endIP">Initial value of the EndIP property.</param>
        /// <param name="netmask">Initial value of the Netmask property.</param>
        /// <param name="beginIPNum">Initial value of the BeginIPNum property.</param>
        /// <param name="endIPNum">Initial value of the EndIPNum property.</param>
        /// <param name="countryCode">Initial value of the CountryCode property.</param>
        /// <param name="countryName">Initial value of the CountryName property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        public static LocationDataIP CreateLocationDataIP(global::System.Guid id, global::System.String beginIP, global::System.String endIP, global::System.Int32 netmask, global::System.Int64 beginIPNum, global::System.Int64 endIPNum, global::System.String countryCode, global::System.String countryName, global::System.DateTime modified)
        {
            // The initializer runs each setter. A null beginIP, endIP, countryCode or countryName
            // therefore throws from the matching setter, and no object is returned.
            return new LocationDataIP
            {
                ID = id,
                BeginIP = beginIP,
                EndIP = endIP,
                Netmask = netmask,
                BeginIPNum = beginIPNum,
                EndIPNum = endIPNum,
                CountryCode = countryCode,
                CountryName = countryName,
                Modified = modified,
                
            };
        }

        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public System.Guid ID
        {
            get
            {
                return _ID;
            }
            // ID is not the key here and has no equality check, so every assignment raises both
            // reports, even one of the current value.
            set
            {
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public string BeginIP
        {
            get
            {
                return _BeginIP;
            }
            set
            {
                    ReportPropertyChanging("BeginIP");
                    // The false argument marks BeginIP as non-nullable, so assigning null throws
                    // instead of storing it. The same holds for EndIP, CountryCode and
                    // CountryName.
                    _BeginIP = StructuralObject.SetValidValue(value, false, "BeginIP");
                    ReportPropertyChanged("BeginIP");
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public string EndIP
        {
            get
            {
                return _EndIP;
            }
            set
            {
                    ReportPropertyChanging("EndIP");
                    _EndIP = StructuralObject.SetValidValue(value, false, "EndIP");
                    ReportPropertyChanged("EndIP");
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public Int32 Netmask
        {
            get
            {
                return _Netmask;
            }
            set
            {
                    // Netmask is stored as given with no range check. Nothing in this class ties
                    // it to the distance between BeginIPNum and EndIPNum.
                    ReportPropertyChanging("Netmask");
                    _Netmask = StructuralObject.SetValidValue(value, "Netmask");
                    ReportPropertyChanged("Netmask");
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public Int64 BeginIPNum
        {
            get
            {
                return _BeginIPNum;
            }
            set
            {
                // BeginIPNum is part of the key, so the setter skips both reports when the value
                // is unchanged. The same guard sits on EndIPNum.
                if (_BeginIPNum != value)
                {
                    ReportPropertyChanging("BeginIPNum");
                    _BeginIPNum = StructuralObject.SetValidValue(value, "BeginIPNum");
                    ReportPropertyChanged("BeginIPNum");
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public Int64 EndIPNum
        {
            get
            {
                return _EndIPNum;
            }
            set
            {
                // GetCountryData compares with >=, so EndIPNum is an inclusive bound. A
                // single-address range therefore has BeginIPNum equal to EndIPNum.
                if (_EndIPNum != value)
                {
                    ReportPropertyChanging("EndIPNum");
                    _EndIPNum = StructuralObject.SetValidValue(value, "EndIPNum");
                    ReportPropertyChanged("EndIPNum");
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public string CountryCode
        {
            get
            {
                return _CountryCode;
            }
            set
            {
                    ReportPropertyChanging("CountryCode");
                    _CountryCode = StructuralObject.SetValidValue(value, false, "CountryCode");
                    ReportPropertyChanged("CountryCode");
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public string CountryName
        {
            get
            {
                return _CountryName;
            }
            set
            {
                    ReportPropertyChanging("CountryName");
                    _CountryName = StructuralObject.SetValidValue(value, false, "CountryName");
                    ReportPropertyChanged("CountryName");
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.DateTime Modified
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
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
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
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string City
        {
            get
            {
                return _City;
            }
            set
            {
                    ReportPropertyChanging("City");
                    // City, Region and PostalCode are mapped nullable, so a row holding only
                    // country data can leave them null.
                    _City = StructuralObject.SetValidValue(value, true, "City");
                    ReportPropertyChanged("City");
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string Region
        {
            get
            {
                return _Region;
            }
            set
            {
                    ReportPropertyChanging("Region");
                    _Region = StructuralObject.SetValidValue(value, true, "Region");
                    ReportPropertyChanged("Region");
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string PostalCode
        {
            get
            {
                return _PostalCode;
            }
            set
            {
                    ReportPropertyChanging("PostalCode");
                    _PostalCode = StructuralObject.SetValidValue(value, true, "PostalCode");
                    ReportPropertyChanged("PostalCode");
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> MetroCode
        {
            get
            {
                return _MetroCode;
            }
            set
            {
                    // MetroCode and AreaCode are nullable ints, so a missing code is stored as
                    // null rather than 0.
                    ReportPropertyChanging("MetroCode");
                    _MetroCode = StructuralObject.SetValidValue(value, "MetroCode");
                    ReportPropertyChanged("MetroCode");
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> AreaCode
        {
            get
            {
                return _AreaCode;
            }
            set
            {
                    ReportPropertyChanging("AreaCode");
                    _AreaCode = StructuralObject.SetValidValue(value, "AreaCode");
                    ReportPropertyChanged("AreaCode");
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<decimal> Latitude
        {
            get
            {
                return _Latitude;
            }
            set
            {
                    // The coordinates are optional decimals. A null clears them, and no range
                    // check happens in this class.
                    ReportPropertyChanging("Latitude");
                    _Latitude = StructuralObject.SetValidValue(value, "Latitude");
                    ReportPropertyChanged("Latitude");
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<decimal> Longitude
        {
            get
            {
                return _Longitude;
            }
            set
            {
                    ReportPropertyChanging("Longitude");
                    _Longitude = StructuralObject.SetValidValue(value, "Longitude");
                    ReportPropertyChanged("Longitude");
            }
        }

        #endregion

        #region Methods
    
        /// <summary>
        /// Returns the country code and name for an IP
        /// </summary>
        /// <param name="IP">The IP to lookup</param>
        /// <param name="CountryCode">Country code found for IP</param>
        /// <param name="CountryName">Country name found for IP</param>
        /// <param name="DataContext">The current entity container</param>
        public static void GetCountryData(string IP, out string CountryCode,
                                                 out string CountryName, CallatorContainer DataContext)
        {
            // Both outputs are assigned first, as out parameters require. This also makes null the
            // result on every failure path and for every address with no matching range.
            CountryCode = null;
            CountryName = null;
            // Any exception is caught by the empty catch below and leaves both outputs null, so a
            // failure looks the same to the caller as a missing range. Examples are a null or
            // malformed IP string, a null DataContext or a failing query.
            try
            {
                var intAddress = (long)(uint)System.Net.IPAddress.NetworkToHostOrder(BitConverter.ToInt32(System.Net.IPAddress.Parse(IP).GetAddressBytes(), 0));
                // Both bounds are inclusive, so 16909060 matches a row with BeginIPNum 16909056
                // and EndIPNum 16909311. The projection fetches only the two country columns. With
                // no ordering, FirstOrDefault takes whichever matching row comes back first when
                // ranges overlap.
                var data = (from ldip in DataContext.LocationDataIPs where ldip.BeginIPNum <= intAddress && ldip.EndIPNum >= intAddress select new { ldip.CountryCode, ldip.CountryName }).FirstOrDefault();
                // When no range matches, both outputs keep the null they were given at the start.
                if (data != null)
                {
                    CountryName = data.CountryName;
                    CountryCode = data.CountryCode;
                }
            }
            catch
            {

            }
        }

        #endregion


        /// <summary>
        /// Refresh has an empty body and changes nothing.
        /// </summary>
        public override void Refresh()
        {
        }
        
        public override ValidationResults Saving()
        {
            // Saving returns Valid for every instance without reading any field.
            return ValidationResults.Valid;
        }
        
        public override UpdateResults Saved()
        {
            // Saved returns Successfull unconditionally.
            return UpdateResults.Successfull;
        }
    }
}
