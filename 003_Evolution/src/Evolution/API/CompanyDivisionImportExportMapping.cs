/*
 * Keeps a named map for an import or export, held as a single string and tied to a company
 * division, as a change-tracked entity. The context factory keys a new mapping with
 * Database.NewGuid, sets its division and adds it to the given context, leaving the mapping name,
 * import/export name and map text unset. A second factory copies all values into an object that is
 * not attached to any context. Saving is the only hook with rules: it checks the three strings and
 * the division ID, records an error on the object for each failure, and reports Invalid if any
 * check failed. Setters follow the hook, report, store, report, hook order.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Transactions;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Evolution.API
{
    #region Entities
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName = "Callator", Name = "CompanyDivisionImportExportMapping")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class CompanyDivisionImportExportMapping : CallatorObject, ICallatorObject
    {
        /// <summary>
        /// This method is called whenever the object has been updated from the database
        /// </summary>
        public override void Refresh()
        {
        }
        
        /// <summary>
        /// This method is called after all changes to the object have been saved to the database
        /// </summary>
        public override UpdateResults Saved()
        {
            // Nothing runs after a save; all of this entity's checks live in Saving.
            return UpdateResults.Successfull;
        }

        /// <summary>
        /// This method is called prior to validation and saving of changes to the database
        /// </summary>
        public override ValidationResults Saving()
        {
            // The result starts as Valid, and each failed check sets it to Invalid without
            // returning, so every problem is gathered in one pass. For example, a mapping with an
            // empty MapName and a Guid.Empty division gets two errors, one for MapName and one for
            // CompanyDivisionID, and returns Invalid.
            ValidationResults validationResult = ValidationResults.Valid;
            // Caltanex.Validation.Empty is used for the three string fields. A mapping made by the
            // context-based factory leaves all three as null until they are assigned, so a new
            // mapping fails here unless they are filled in.
            if (Caltanex.Validation.Empty(this.MapName))
            {
                // AddError receives the property name together with the message, so each message
                // is tied to the field it concerns.
                this.AddError("MapName", "Please ensure that there is a valid name for the mapping.");
                validationResult = ValidationResults.Invalid;
            }
            // ImportExportName gets its own check and its own error, separate from MapName, even
            // when both are empty.
            if (Caltanex.Validation.Empty(this.ImportExportName))
            {
                this.AddError("ImportExportName", "Please ensure you have correctly linked this map to the import/export in question.");
                validationResult = ValidationResults.Invalid;
            }
            // Map is tested with the same Empty check as the two names.
            if (Caltanex.Validation.Empty(this.Map))
            {
                this.AddError("Map", "Please save the xml data for the map to the Map field.");
                validationResult = ValidationResults.Invalid;
            }
            // The division is compared with Guid.Empty, not null, because CompanyDivisionID is a
            // non-nullable Guid. A mapping given Guid.Empty by either factory fails here.
            if (this.CompanyDivisionID == Guid.Empty)
            {
                this.AddError("CompanyDivisionID", "Please ensure that you set the company division that this mapping should be associated to.");
                validationResult = ValidationResults.Invalid;
            }
            // return validation state
            return validationResult;
        }
        #region Factory Methods
        
        /// <summary>
        /// Create a new CompanyDivisionImportExportMapping object and add it to the data context.
        /// </summary>
        /// <param name="CompanyDivisionID">Initial value of the CompanyDivisionID property.</param>
        /// <param name="DataContext">The data context the new object is added to.</param>
        public static CompanyDivisionImportExportMapping CreateCompanyDivisionImportExportMapping(Guid CompanyDivisionID, CallatorContainer DataContext)
        {
            // The strings get no defaults here, so they stay null. Their setters pass false to
            // SetValidValue, so they cannot later be set back to null through the properties.
            CompanyDivisionImportExportMapping Mapping = new CompanyDivisionImportExportMapping();
            // The key comes from Database.NewGuid, not from the caller, and goes through the ID
            // setter.
            Mapping.ID = Database.NewGuid();
            // The division goes through its setter and runs the hooks and change reports. Modified
            // is left at DateTime's default.
            Mapping.CompanyDivisionID = CompanyDivisionID;
            // The mapping is added to the context only after its ID and division ID are set, so it
            // enters the context already keyed.
            DataContext.AddToCompanyDivisionImportExportMappings(Mapping);
            // _Updating is set to false once the object is in the context, the same ending as the
            // employee-assignment factory above.
            Mapping._Updating = false;
            return Mapping;
        }

        /// <summary>
        /// Create a new CompanyDivisionImportExportMapping object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="companyDivisionID">Initial value of the CompanyDivisionID property.</param>
        /// <param name="importExportName">Initial value of the ImportExportName property.</param>
        /// <param name="mapName">Initial value of the MapName property.</param>
        /// <param name="map">Initial value of the Map property.</param>
        public static CompanyDivisionImportExportMapping CreateCompanyDivisionImportExportMapping(global::System.Guid id, global::System.DateTime modified, global::System.Guid companyDivisionID, global::System.String importExportName, global::System.String mapName, global::System.String map)
        {
            // This factory sends every value through the setters, so a null importExportName,
            // mapName or map throws from SetValidValue at assignment instead of reaching Saving.
            // The first null, in the order ImportExportName, MapName, Map, is the one that throws.
            CompanyDivisionImportExportMapping companyDivisionImportExportMapping = new CompanyDivisionImportExportMapping();
            companyDivisionImportExportMapping.ID = id;
            companyDivisionImportExportMapping.Modified = modified;
            companyDivisionImportExportMapping.CompanyDivisionID = companyDivisionID;
            companyDivisionImportExportMapping.ImportExportName = importExportName;
            companyDivisionImportExportMapping.MapName = mapName;
            // The returned mapping is not attached to any context.
            companyDivisionImportExportMapping.Map = map;
            return companyDivisionImportExportMapping;
        }
        #endregion
        #region Primitive Properties
        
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
                // Only the key setter compares first, so reassigning the same ID reports nothing.
                if (_ID != value)
                {
                    OnIDChanging(value);
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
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
                // Modified has no equality guard, so writing the same value still runs both hooks
                // and reports.
                OnModifiedChanging(value);
                ReportPropertyChanging("Modified");
                _Modified = StructuralObject.SetValidValue(value, "Modified");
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
                // ModifiedByID is nullable, and neither factory sets it.
                OnModifiedByIDChanging(value);
                ReportPropertyChanging("ModifiedByID");
                _ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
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
                // There is no Guid.Empty check here; an empty division is caught only when Saving
                // runs.
                OnCompanyDivisionIDChanging(value);
                ReportPropertyChanging("CompanyDivisionID");
                _CompanyDivisionID = StructuralObject.SetValidValue(value, "CompanyDivisionID");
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
        public global::System.String ImportExportName
        {
            get
            {
                return _ImportExportName;
            }
            set
            {
                OnImportExportNameChanging(value);
                ReportPropertyChanging("ImportExportName");
                // The false flag makes SetValidValue throw on null, matching IsNullable=false on
                // the attribute. An empty string passes this call, and any further check is left
                // to Saving.
                _ImportExportName = StructuralObject.SetValidValue(value, false, "ImportExportName");
                ReportPropertyChanged("ImportExportName");
                OnImportExportNameChanged();
            }
        }
        private global::System.String _ImportExportName;
        partial void OnImportExportNameChanging(global::System.String value);
        partial void OnImportExportNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String MapName
        {
            get
            {
                return _MapName;
            }
            set
            {
                OnMapNameChanging(value);
                ReportPropertyChanging("MapName");
                // MapName rejects null at assignment the same way ImportExportName does.
                _MapName = StructuralObject.SetValidValue(value, false, "MapName");
                ReportPropertyChanged("MapName");
                OnMapNameChanged();
            }
        }
        private global::System.String _MapName;
        partial void OnMapNameChanging(global::System.String value);
        partial void OnMapNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Map
        {
            get
            {
                return _Map;
            }
            set
            {
                OnMapChanging(value);
                ReportPropertyChanging("Map");
                // Map holds the whole map as one string and, like the two names, rejects null at
                // assignment.
                _Map = StructuralObject.SetValidValue(value, false, "Map");
                ReportPropertyChanged("Map");
                OnMapChanged();
            }
        }
        private global::System.String _Map;
        partial void OnMapChanging(global::System.String value);
        partial void OnMapChanged();

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "CompanyDivisionCompanyDivisionImportExportMapping", "CompanyDivision")]
        [DataMemberAttribute()]
        public Evolution.API.CompanyDivision CompanyDivision
        {
            get
            {
                // Reads through relationship
                // Callator.CompanyDivisionCompanyDivisionImportExportMapping, role
                // CompanyDivision. Value is null when nothing is attached or loaded. The
                // CompanyDivisionID column is set separately by the factories.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.CompanyDivision>("Callator.CompanyDivisionCompanyDivisionImportExportMapping", "CompanyDivision").Value;
            }
            // Assigning Value links or replaces the division. The relationship and role strings
            // must match the getter and the attribute.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.CompanyDivision>("Callator.CompanyDivisionCompanyDivisionImportExportMapping", "CompanyDivision").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Evolution.API.CompanyDivision> CompanyDivisionReference
        {
            get
            {
                // Returns the EntityReference itself, so callers can load or inspect the division
                // link.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.CompanyDivision>("Callator.CompanyDivisionCompanyDivisionImportExportMapping", "CompanyDivision");
            }
            set
            {
                // A null assignment is ignored. A non-null reference is passed to
                // InitializeRelatedReference to become this entity's reference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Evolution.API.CompanyDivision>("Callator.CompanyDivisionCompanyDivisionImportExportMapping", "CompanyDivision", value);
                }
            }
        }

        #endregion

    }
    
    #endregion
}
