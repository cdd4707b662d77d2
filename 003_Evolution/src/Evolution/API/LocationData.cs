/*
 * Represents one row of place data keyed by a Guid: a code and its type, a city and city type, a
 * state and state code, an area code, decimal latitude and longitude, a country and modification
 * stamps. Every mapped property writes its backing field through StructuralObject.SetValidValue
 * between a change-report pair. The factory fills the two non-nullable columns, ID and Modified,
 * through those same setters. The Refresh, Saving and Saved overrides do no work and report
 * validity and success.
 */
using System;
using System.Runtime.Serialization;
using System.Data.Objects.DataClasses;
namespace Evolution.API
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityType(NamespaceName="Callator", Name="LocationData")]
    [Serializable()]
    [DataContract(IsReference=true)]
    public class LocationData : CallatorObject, ICallatorObject
    {
        /// <summary>
        /// Only _ID and _Modified are non-nullable in the mapping, which is why the factory takes
        /// just those two. The eleven other fields start null and may stay null.
        /// </summary>
        private System.Guid _ID;
        private string _Code;
        private string _CodeType;
        private string _City;
        private string _CityType;
        private string _State;
        private string _StateCode;
        private string _AreaCode;
        private Nullable<decimal> _Latitude;
        private Nullable<decimal> _Longitude;
        private string _Country;
        private System.DateTime _Modified;
        /// <summary>
        /// _ModifiedByID is nullable, so a row can carry a Modified time with no modifier recorded.
        /// </summary>
        private Nullable<System.Guid> _ModifiedByID;
        #region Factory Method
    
        /// <summary>
        /// Create a new LocationData object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        public static LocationData CreateLocationData(global::System.Guid id, global::System.DateTime modified)
        {
            // Only ID and Modified are set here. The other columns stay null until assigned, which
            // the mapping allows because all of them are nullable.
            return new LocationData
            {
                ID = id,
                Modified = modified,
                
            };
        }

        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // The entity key compares before writing, so assigning the same Guid again raises
                // no report. This is the only setter in the class with such a check.
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string Code
        {
            get
            {
                return _Code;
            }
            set
            {
                    ReportPropertyChanging("Code");
                    // Passing true lets SetValidValue accept a null Code. Every string column in
                    // this class is mapped nullable, so none of these setters rejects null.
                    _Code = StructuralObject.SetValidValue(value, true, "Code");
                    ReportPropertyChanged("Code");
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string CodeType
        {
            get
            {
                return _CodeType;
            }
            set
            {
                    ReportPropertyChanging("CodeType");
                    // CodeType is stored independently of Code, so either one can be set or null
                    // without the other.
                    _CodeType = StructuralObject.SetValidValue(value, true, "CodeType");
                    ReportPropertyChanged("CodeType");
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
                    _City = StructuralObject.SetValidValue(value, true, "City");
                    ReportPropertyChanged("City");
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string CityType
        {
            get
            {
                return _CityType;
            }
            set
            {
                    ReportPropertyChanging("CityType");
                    _CityType = StructuralObject.SetValidValue(value, true, "CityType");
                    ReportPropertyChanged("CityType");
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string State
        {
            get
            {
                return _State;
            }
            set
            {
                    ReportPropertyChanging("State");
                    // State and StateCode below are separate columns, and neither is checked
                    // against the other here.
                    _State = StructuralObject.SetValidValue(value, true, "State");
                    ReportPropertyChanged("State");
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string StateCode
        {
            get
            {
                return _StateCode;
            }
            set
            {
                    ReportPropertyChanging("StateCode");
                    _StateCode = StructuralObject.SetValidValue(value, true, "StateCode");
                    ReportPropertyChanged("StateCode");
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string AreaCode
        {
            get
            {
                return _AreaCode;
            }
            set
            {
                    ReportPropertyChanging("AreaCode");
                    // AreaCode is a string here, so leading zeros and non-digit text are kept as
                    // given. LocationDataIP stores its AreaCode as a nullable int instead.
                    _AreaCode = StructuralObject.SetValidValue(value, true, "AreaCode");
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
                    ReportPropertyChanging("Latitude");
                    // Latitude uses the Nullable<decimal> overload of SetValidValue. A null clears
                    // the coordinate, and any decimal is stored without a range check in this
                    // class.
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
                    // Longitude follows the same rule as Latitude. The two are set independently,
                    // so one can be null while the other holds a value.
                    _Longitude = StructuralObject.SetValidValue(value, "Longitude");
                    ReportPropertyChanged("Longitude");
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string Country
        {
            get
            {
                return _Country;
            }
            set
            {
                    ReportPropertyChanging("Country");
                    _Country = StructuralObject.SetValidValue(value, true, "Country");
                    ReportPropertyChanged("Country");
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
                    // Modified is non-nullable, so an instance built with new instead of the
                    // factory holds DateTime.MinValue until this setter runs.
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
                    // A null ModifiedByID is stored as given, because the Guid? overload of
                    // SetValidValue lets null through.
                    ReportPropertyChanging("ModifiedByID");
                    _ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
                    ReportPropertyChanged("ModifiedByID");
            }
        }

        #endregion


        public System.DateTime Modifed
        {
            get { return System.DateTime.UtcNow; }
            set {  }
        }

        /// <summary>
        /// Refresh has an empty body, so it neither reloads nor resets any column.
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
            // Saved returns Successfull for every instance without reading any field, so the
            // result never differs between saves of this type.
            return UpdateResults.Successfull;
        }
    }
}
