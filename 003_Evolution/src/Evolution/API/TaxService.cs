/*
 * Maps one tax service record for the Entity Framework: a keyed row tied to a company division,
 * with a service name, a service object type and a collection of settings rows. Each scalar setter
 * wraps the store between ReportPropertyChanging and ReportPropertyChanged so the change tracker
 * records the edit. It also calls a pair of partial hooks that another part of the class may
 * implement. The navigation properties read and attach related objects through the relationship
 * manager rather than through fields, so they reflect whatever the context has loaded.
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
    [EdmEntityTypeAttribute(NamespaceName="Callator", Name="TaxService")]
    public partial class TaxService : CallatorObject, ICallatorObject
    {
    	/// <summary>
    	/// The persistence hooks inherited from CallatorObject are empty here: refreshing does
    	/// nothing, saving always passes validation and a save always reports success.
    	/// </summary>
    	public override void Refresh() { }
    	public override ValidationResults Saving() { return ValidationResults.Valid; }
    	public override UpdateResults Saved() { return UpdateResults.Successfull; }
	    /// <summary>
	    /// Create a new "Callator.TaxService" object.
	    /// </summary>
	    /// <param name="id">Initial value of the ID property.</param>
	    /// <param name="modified">Initial value of the Modified property.</param>
	    /// <param name="companyDivisionID">Initial value of the CompanyDivisionID property.</param>
	    /// <param name="serviceName">Initial value of the ServiceName property.</param>
	    /// <param name="serviceObjectType">Initial value of the ServiceObjectType property.</param>
	    public static TaxService CreateTaxService(global::System.Guid id, global::System.DateTime modified, global::System.Guid companyDivisionID, global::System.String serviceName, global::System.String serviceObjectType)
	    {
	        // The object initializer runs each property setter, so notifications and the null
	        // checks on ServiceName and ServiceObjectType apply, and ModifiedByID stays null. A
	        // null name makes SetValidValue throw rather than leaving an invalid entity.
	        return new TaxService() {ID = id, Modified = modified, CompanyDivisionID = companyDivisionID, ServiceName = serviceName, ServiceObjectType = serviceObjectType};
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
	            // Assigning the key it already holds does nothing, so no change is reported for
	            // the key; the other setters have no such check and report every assignment.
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
	    /// Other parts of this partial class may implement these hooks to act before and after an
	    /// ID change; if none does, C# removes the calls.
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
	            // ModifiedByID is the only nullable scalar on this entity, so assigning null is
	            // accepted and stored.
	            OnModifiedByIDChanging(value);
	            ReportPropertyChanging("ModifiedByID");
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
	    public global::System.Guid CompanyDivisionID
	    {
	        get
	        {
	            return _CompanyDivisionID;
	        }
	        set
	        {
	            OnCompanyDivisionIDChanging(value);
	            ReportPropertyChanging("CompanyDivisionID");
	            _CompanyDivisionID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "CompanyDivisionID");
	            ReportPropertyChanged("CompanyDivisionID");
	            OnCompanyDivisionIDChanged();
	        }
	    }
	    private global::System.Guid _CompanyDivisionID;
	    partial void OnCompanyDivisionIDChanging(global::System.Guid value);
	    partial void OnCompanyDivisionIDChanged();
	
	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
	    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            [DataMemberAttribute()]
	    public global::System.String ServiceName
	    {
	        get
	        {
	            return _ServiceName;
	        }
	        set
	        {
	            OnServiceNameChanging(value);
	            ReportPropertyChanging("ServiceName");
	            // The false argument marks the property as non-nullable, so a null name makes
	            // SetValidValue throw after ReportPropertyChanging has run but before the field
	            // changes.
	            _ServiceName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "ServiceName");
	            ReportPropertyChanged("ServiceName");
	            OnServiceNameChanged();
	        }
	    }
	    private global::System.String _ServiceName;
	    partial void OnServiceNameChanging(global::System.String value);
	    partial void OnServiceNameChanged();
	
	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
	    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            [DataMemberAttribute()]
	    public global::System.String ServiceObjectType
	    {
	        get
	        {
	            return _ServiceObjectType;
	        }
	        set
	        {
	            OnServiceObjectTypeChanging(value);
	            ReportPropertyChanging("ServiceObjectType");
	            // The same non-null rule as ServiceName applies; the string is stored as given and
	            // is not checked against any type here.
	            _ServiceObjectType = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "ServiceObjectType");
	            ReportPropertyChanged("ServiceObjectType");
	            OnServiceObjectTypeChanged();
	        }
	    }
	    private global::System.String _ServiceObjectType;
	    partial void OnServiceObjectTypeChanging(global::System.String value);
	    partial void OnServiceObjectTypeChanged();

	    #region Navigation Properties
	
	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
	    [XmlIgnore()]
            [SoapIgnore()]
            [DataMemberAttribute()]
	    [EdmRelationshipNavigationPropertyAttribute("Callator", "TaxServiceTaxServiceSetting", "TaxServiceSetting")]
	    public global::System.Data.Objects.DataClasses.EntityCollection<TaxServiceSetting> TaxServiceSettings
	    {
	        get
	        {
	            // Returns the live collection of settings on the TaxServiceTaxServiceSetting
	            // association, whose other end TaxServiceSetting.TaxService reads, so adding a
	            // setting here and pointing its TaxService at this service link the same pair.
	            return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Evolution.API.TaxServiceSetting>("Callator.TaxServiceTaxServiceSetting", "TaxServiceSetting");
	        }
		set
		{
	                // A null collection is ignored and the current related collection stays in
	                // place; a non-null one is handed to InitializeRelatedCollection to be
	                // attached to this entity.
	                if ((value != null))
	                {
	                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Evolution.API.TaxServiceSetting>("Callator.TaxServiceTaxServiceSetting", "TaxServiceSetting", value);
	                }
		}
	    }
	
	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
	    [XmlIgnore()]
            [SoapIgnore()]
            [DataMemberAttribute()]
	    [EdmRelationshipNavigationPropertyAttribute("Callator", "CompanyDivisionTaxService", "CompanyDivision")]
	    public CompanyDivision CompanyDivision
	    {
	        get
	        {
	            // Gives the CompanyDivision held by the reference, which is null when it has not
	            // been loaded; assigning through the setter changes the association itself.
	            return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.CompanyDivision>("Callator.CompanyDivisionTaxService", "CompanyDivision").Value;
	        }
	        set
	        {
	            ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.CompanyDivision>("Callator.CompanyDivisionTaxService", "CompanyDivision").Value = value;
	        }
	    }

            /// <summary>
            /// Exposes the reference object itself for callers that need to load it or read its
            /// key, and Browsable(false) keeps it out of property grids. As with the collection, a
            /// null assignment is skipped.
            /// </summary>
            [Browsable(false)]
            [DataMemberAttribute()]
	    public global::System.Data.Objects.DataClasses.EntityReference<CompanyDivision> CompanyDivisionReference
	    {
	        get
	        {
	            return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.CompanyDivision>("Callator.CompanyDivisionTaxService", "CompanyDivision");
	        }
		set
		{
	                if ((value != null))
	                {
	                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Evolution.API.CompanyDivision>("Callator.CompanyDivisionTaxService", "CompanyDivision", value);
	                }
		}
	    }

	    #endregion

    }

}
