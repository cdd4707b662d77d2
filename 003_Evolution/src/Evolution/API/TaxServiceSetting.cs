/*
 * Maps one configuration setting of a tax service: a key, a display name, a value held as text, a
 * numeric type code and an editable flag. The setting is linked to its service both by
 * TaxServiceID and by a navigation reference. These are the same columns that
 * TaxServiceBase.CreateEmptyConfigurationTable lays out for its in-memory settings table, where
 * PropertyName is the key that GetConfigurationSetting and SetConfigurationSetting filter on. Each
 * scalar setter reports the change around SetValidValue and calls optional partial hooks. The
 * navigation members use the association that TaxService.TaxServiceSettings reads from the other
 * end.
 */
using System;
using System.Data.Common;
using System.Data.Objects.DataClasses;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Transactions;
using System.Xml.Serialization;

using Caltanex;

namespace Evolution.API
{
    [DataContract(IsReference = true), Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="Callator", Name="TaxServiceSetting")]
    public partial class TaxServiceSetting : CallatorObject, ICallatorObject
    {
    	/// <summary>
    	/// As in TaxService, the persistence hooks do nothing: saving always validates and always
    	/// reports success.
    	/// </summary>
    	public override void Refresh() { }
    	public override ValidationResults Saving() { return ValidationResults.Valid; }
    	public override UpdateResults Saved() { return UpdateResults.Successfull; }
	    /// <summary>
	    /// Create a new "Callator.TaxServiceSetting" object.
	    /// </summary>
	    /// <param name="id">Initial value of the ID property.</param>
	    /// <param name="modified">Initial value of the Modified property.</param>
	    /// <param name="dataType">Initial value of the DataType property.</param>
	    /// <param name="friendlyName">Initial value of the FriendlyName property.</param>
	    /// <param name="propertyName">Initial value of the PropertyName property.</param>
	    /// <param name="taxServiceID">Initial value of the TaxServiceID property.</param>
	    /// <param name="userEditable">Initial value of the UserEditable property.</param>
	    /// <param name="value">Initial value of the Value property.</param>
	    public static TaxServiceSetting CreateTaxServiceSetting(global::System.Guid id, global::System.DateTime modified, global::System.Int16 dataType, global::System.String friendlyName, global::System.String propertyName, global::System.Guid taxServiceID, global::System.Boolean userEditable, global::System.String value)
	    {
	        // Only ModifiedByID is left out, so it starts as null; the three string arguments must
	        // be non-null or their setters throw.
	        return new TaxServiceSetting() {ID = id, Modified = modified, DataType = dataType, FriendlyName = friendlyName, PropertyName = propertyName, TaxServiceID = taxServiceID, UserEditable = userEditable, Value = value};
	    }
	    /// <summary>
	    /// No Metadata Documentation available.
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
	            // Reassigning the current key reports nothing; any other key value goes through
	            // the full change sequence.
	            if (_ID != value)
	            {
	                OnIDChanging(value);
	                ReportPropertyChanging("ID");
	                _ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ID");
	                ReportPropertyChanged("ID");
	                OnIDChanged();
	            }
	        }
	    }
	    private global::System.Guid _ID;
	    /// <summary>
	    /// These hooks let another part of the class act before and after an ID change; without an
	    /// implementation, the calls are removed.
	    /// </summary>
	    partial void OnIDChanging(global::System.Guid value);
	    partial void OnIDChanged();
	
	    /// <summary>
	    /// No Metadata Documentation available.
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
	            OnModifiedByIDChanging(value);
	            ReportPropertyChanging("ModifiedByID");
	            // Null is accepted here, whereas TaxServiceBase.AddNewConfigurationRow writes
	            // Guid.Empty into the matching table column.
	            _ModifiedByID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ModifiedByID");
	            ReportPropertyChanged("ModifiedByID");
	            OnModifiedByIDChanged();
	        }
	    }
	    private Nullable<global::System.Guid> _ModifiedByID;
	    partial void OnModifiedByIDChanging(Nullable<global::System.Guid> value);
	    partial void OnModifiedByIDChanged();
	
	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
	    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            [DataMemberAttribute()]
	    public global::System.Int16 DataType
	    {
	        get
	        {
	            return _DataType;
	        }
	        set
	        {
	            OnDataTypeChanging(value);
	            ReportPropertyChanging("DataType");
	            // This holds the code for how Value is meant to be read. TaxServiceBase fills the
	            // matching table column as an int cast of a CustomDataTypes value, while this
	            // entity holds it as Int16.
	            _DataType = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "DataType");
	            ReportPropertyChanged("DataType");
	            OnDataTypeChanged();
	        }
	    }
	    private global::System.Int16 _DataType;
	    partial void OnDataTypeChanging(global::System.Int16 value);
	    partial void OnDataTypeChanged();
	
	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
	    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            [DataMemberAttribute()]
	    public global::System.String FriendlyName
	    {
	        get
	        {
	            return _FriendlyName;
	        }
	        set
	        {
	            OnFriendlyNameChanging(value);
	            ReportPropertyChanging("FriendlyName");
	            // The false argument makes a null display name throw after the change has been
	            // announced but before the field is stored.
	            _FriendlyName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "FriendlyName");
	            ReportPropertyChanged("FriendlyName");
	            OnFriendlyNameChanged();
	        }
	    }
	    private global::System.String _FriendlyName;
	    partial void OnFriendlyNameChanging(global::System.String value);
	    partial void OnFriendlyNameChanged();
	
	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
	    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            [DataMemberAttribute()]
	    public global::System.String PropertyName
	    {
	        get
	        {
	            return _PropertyName;
	        }
	        set
	        {
	            OnPropertyNameChanging(value);
	            ReportPropertyChanging("PropertyName");
	            // PropertyName is the key that the TaxServiceBase lookups match. This setter only
	            // rejects null, so empty or duplicate names are not stopped here, and
	            // GetConfigurationAsLookup keeps just the first row for a duplicated name.
	            _PropertyName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "PropertyName");
	            ReportPropertyChanged("PropertyName");
	            OnPropertyNameChanged();
	        }
	    }
	    private global::System.String _PropertyName;
	    partial void OnPropertyNameChanging(global::System.String value);
	    partial void OnPropertyNameChanged();
	
	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
	    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            [DataMemberAttribute()]
	    public global::System.Guid TaxServiceID
	    {
	        get
	        {
	            return _TaxServiceID;
	        }
	        set
	        {
	            OnTaxServiceIDChanging(value);
	            ReportPropertyChanging("TaxServiceID");
	            // This is the owning service's key as a plain Guid;
	            // TaxServiceBase.GetConfigurationSettings selects settings rows by this value.
	            _TaxServiceID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "TaxServiceID");
	            ReportPropertyChanged("TaxServiceID");
	            OnTaxServiceIDChanged();
	        }
	    }
	    private global::System.Guid _TaxServiceID;
	    partial void OnTaxServiceIDChanging(global::System.Guid value);
	    partial void OnTaxServiceIDChanged();
	
	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
	    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            [DataMemberAttribute()]
	    public global::System.Boolean UserEditable
	    {
	        get
	        {
	            return _UserEditable;
	        }
	        set
	        {
	            OnUserEditableChanging(value);
	            ReportPropertyChanging("UserEditable");
	            // The flag is only stored; the Value setter does not consult it.
	            _UserEditable = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "UserEditable");
	            ReportPropertyChanged("UserEditable");
	            OnUserEditableChanged();
	        }
	    }
	    private global::System.Boolean _UserEditable;
	    partial void OnUserEditableChanging(global::System.Boolean value);
	    partial void OnUserEditableChanged();
	
	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
	    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            [DataMemberAttribute()]
	    public global::System.String Value
	    {
	        get
	        {
	            return _Value;
	        }
	        set
	        {
	            OnValueChanging(value);
	            ReportPropertyChanging("Value");
	            // Value is always text whatever DataType says, and the typed
	            // GetConfigurationSetting overloads in TaxServiceBase convert it on read. A null
	            // throws, so an empty setting must be stored as an empty string.
	            _Value = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "Value");
	            ReportPropertyChanged("Value");
	            OnValueChanged();
	        }
	    }
	    private global::System.String _Value;
	    partial void OnValueChanging(global::System.String value);
	    partial void OnValueChanged();

	    #region Navigation Properties
	
	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
	    [XmlIgnore()]
            [SoapIgnore()]
            [DataMemberAttribute()]
	    [EdmRelationshipNavigationPropertyAttribute("Callator", "TaxServiceTaxServiceSetting", "TaxService")]
	    public TaxService TaxService
	    {
	        get
	        {
	            // Returns the owning TaxService when it is loaded, otherwise null; setting it
	            // moves this row onto that service's TaxServiceSettings through the shared
	            // association.
	            return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.TaxService>("Callator.TaxServiceTaxServiceSetting", "TaxService").Value;
	        }
	        set
	        {
	            ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.TaxService>("Callator.TaxServiceTaxServiceSetting", "TaxService").Value = value;
	        }
	    }

            /// <summary>
            /// This is the underlying reference, hidden from property grids; a null assignment is
            /// ignored rather than detaching anything.
            /// </summary>
            [Browsable(false)]
            [DataMemberAttribute()]
	    public global::System.Data.Objects.DataClasses.EntityReference<TaxService> TaxServiceReference
	    {
	        get
	        {
	            return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.TaxService>("Callator.TaxServiceTaxServiceSetting", "TaxService");
	        }
		set
		{
	                if ((value != null))
	                {
	                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Evolution.API.TaxService>("Callator.TaxServiceTaxServiceSetting", "TaxService", value);
	                }
		}
	    }

	    #endregion

    }

}
