/*
 * Stores one custom field value for a project as a single string column and exposes it as a typed
 * object. The Value property reads the related CustomDataField's DataType and converts between
 * that type and the DBValue string in both directions, so the field definition must be reachable
 * whenever Value is read or written. The context-based factory builds a new row with a fresh key
 * and attaches it to its project's data context, while the other factory only fills scalar columns
 * from its arguments. The scalar properties wrap their backing fields in Entity Framework change
 * notifications, and two associations link the row to its project and its field definition.
 */
namespace Evolution.API {
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using Caltanex;
    using Evolution;
    
    
    [EdmEntityTypeAttribute(NamespaceName="Callator", Name="ProjectCustomData")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class ProjectCustomData : CallatorObject, ICallatorObject {
        /// <summary>
        /// Backing fields for the mapped columns; each property setter below writes its field
        /// through StructuralObject.SetValidValue between the changing and changed notifications.
        /// </summary>
        private System.Guid _ID;
        private System.DateTime _Modified;
        private System.Nullable<System.Guid> _ModifiedByID;
        /// <summary>
        /// Holds every kind of value as text, whatever the field's data type; Value is the only
        /// public way to read or write it.
        /// </summary>
        private string _DBValue;
        private System.Guid _CustomDataID;
        private System.Guid _ProjectID;

        /// <summary>
        /// Typed view over DBValue. Both accessors switch on CustomDataField.DataType, so
        /// CustomDataField must resolve to a non-null entity first or reading DataType throws a
        /// NullReferenceException. List, Measurement, Volume, Mass, Temperature and any unmatched
        /// type pass the string through unchanged in both directions.
        /// </summary>
        public object Value {
            get {
    			switch (CustomDataField.DataType) {
    				case CustomDataDataTypes.Currency: return DBValue.ToDecimal();
    				// Dates are parsed with exactly the patterns the setter writes below, so a
    				// pattern changed in one accessor must be changed in the other or stored
    				// values will no longer match.
    				case CustomDataDataTypes.DateNoTime: return DBValue.ToDateExact("yyyy-MM-dd");
    				case CustomDataDataTypes.DateTime: return DBValue.ToDateExact("yyyy-MM-dd HH:mm:ss");
    				case CustomDataDataTypes.Decimal: return DBValue.ToDecimal();
    				case CustomDataDataTypes.List: return DBValue;
    				case CustomDataDataTypes.Measurement: 
    				case CustomDataDataTypes.Volume: 
    				case CustomDataDataTypes.Mass: 
    				case CustomDataDataTypes.Temperature: 
    					return DBValue;
    				case CustomDataDataTypes.Number: return DBValue.ToInt();
    				case CustomDataDataTypes.Percentage: return DBValue.ToSingle();
    				case CustomDataDataTypes.YesNo:   return DBValue.ToBool();
    				default: return DBValue;
    			}
              }
      		// The incoming object is first converted to the field's type and then formatted.
      		// Numbers are written with the invariant culture, so the stored text does not depend
      		// on the current thread culture: a Currency value of 12.5 is stored as "12.5" even
      		// where the local decimal separator is a comma.
      		set {
    			switch (CustomDataField.DataType) {
    				case CustomDataDataTypes.Currency: DBValue = value.ToDecimal().ToString( System.Globalization.CultureInfo.InvariantCulture); break;
    				// DateNoTime keeps only year, month and day, so any time of day in the input
    				// is dropped on write. DateTime keeps hours in 24-hour form, minutes and
    				// seconds, but no fractions of a second.
    				case CustomDataDataTypes.DateNoTime: DBValue = value.ToDate().ToString("yyyy-MM-dd"); break;
    				case CustomDataDataTypes.DateTime: DBValue = value.ToDate().ToString("yyyy-MM-dd HH:mm:ss"); break;
    				case CustomDataDataTypes.Decimal: DBValue = value.ToDecimal().ToString(System.Globalization.CultureInfo.InvariantCulture); break;
    				case CustomDataDataTypes.List: DBValue = value.ToStringEx(); break;
    				case CustomDataDataTypes.Measurement: 
    				case CustomDataDataTypes.Volume: 
    				case CustomDataDataTypes.Mass: 
    				case CustomDataDataTypes.Temperature: 
    					DBValue = value.ToStringEx(); 
    					break;
    				case CustomDataDataTypes.Number: DBValue = value.ToInt().ToString( System.Globalization.CultureInfo.InvariantCulture); break;
    				case CustomDataDataTypes.Percentage: DBValue = value.ToSingle().ToString(System.Globalization.CultureInfo.InvariantCulture); break;
    				// bool.ToString() takes no culture here and writes "True" or "False".
    				case CustomDataDataTypes.YesNo: DBValue = value.ToBool().ToString(); break;
    				default: DBValue = value.ToStringEx(); break;
    			}
      		}
      	}
      
    
        public override void Refresh() {
        }
        
        /// <summary>
        /// Reports success to the caller without doing any further work after a save.
        /// </summary>
        public override UpdateResults Saved() {
            return UpdateResults.Successfull;
        }
        
        /// <summary>
        /// No field checks run for this entity; every state is reported as valid.
        /// </summary>
        public override ValidationResults Saving() {
            return ValidationResults.Valid;
        }

        #region Factory Method
        
        /// <summary>
        /// Create a new ProjectCustomData object.
        /// </summary>
        public static ProjectCustomData CreateProjectCustomData(Project project, System.Guid CustomDataID) {
            // The project argument must be non-null and have a DataContext, because the new row is
            // added to that context. The assignments below go through the property setters, so
            // each one raises change notifications.
            ProjectCustomData projectCustomData = new ProjectCustomData();
            // The key comes from Database.NewGuid, not from the caller.
            projectCustomData.ID = Database.NewGuid();
            // Only the Project navigation is set here, not ProjectID. CustomDataID is assigned as
            // a raw key, and the CustomDataField navigation is not set.
            projectCustomData.Project = project;
            projectCustomData.CustomDataID = CustomDataID;
            project.DataContext.AddToProjectCustomDatas(projectCustomData);
            // The base class _Updating flag is cleared last, after every assignment and the attach
            // to the context.
            projectCustomData._Updating = false;
            return projectCustomData;
        }

        /// <summary>
        /// Create a new ProjectCustomData object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="customDataID">Initial value of the CustomDataID property.</param>
        /// <param name="projectID">Initial value of the ProjectID property.</param>
        public static ProjectCustomData CreateProjectCustomData(global::System.Guid id, global::System.DateTime modified, global::System.Guid customDataID, global::System.Guid projectID)
        {
            // Fills the four non-nullable columns from the arguments through the setters. The row
            // is not attached to any context and no key is generated. DBValue and both
            // associations stay unset.
            ProjectCustomData projectCustomData = new ProjectCustomData();
            projectCustomData.ID = id;
            projectCustomData.Modified = modified;
            projectCustomData.CustomDataID = customDataID;
            projectCustomData.ProjectID = projectID;
            return projectCustomData;
        }
        #endregion
        #region Primitive Properties
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid ID {
            get {
                return _ID;
            }
            set {
                // Unlike the other setters, ID raises change notifications only when the value
                // actually differs, so assigning the same key again does nothing.
                if (_ID != value) {
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime Modified {
            get {
                return _Modified;
            }
            set {
                ReportPropertyChanging("Modified");
                _Modified = StructuralObject.SetValidValue(value, "Modified");
                ReportPropertyChanged("Modified");
            }
        }
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> ModifiedByID {
            get {
                return _ModifiedByID;
            }
            set {
                ReportPropertyChanging("ModifiedByID");
                _ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
                ReportPropertyChanged("ModifiedByID");
            }
        }

        /// <summary>
        /// Mapped as a column but private, so code outside this class reaches the stored text only
        /// through Value.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        private string DBValue {
            get {
                return _DBValue;
            }
            set {
                ReportPropertyChanging("DBValue");
                // The true argument lets null through, matching IsNullable=true on this column.
                _DBValue = StructuralObject.SetValidValue(value, true, "DBValue");
                ReportPropertyChanged("DBValue");
            }
        }
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid CustomDataID {
            get {
                return _CustomDataID;
            }
            set {
                ReportPropertyChanging("CustomDataID");
                _CustomDataID = StructuralObject.SetValidValue(value, "CustomDataID");
                ReportPropertyChanged("CustomDataID");
            }
        }
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid ProjectID {
            get {
                return _ProjectID;
            }
            set {
                ReportPropertyChanging("ProjectID");
                _ProjectID = StructuralObject.SetValidValue(value, "ProjectID");
                ReportPropertyChanged("ProjectID");
            }
        }
        #endregion
        #region Navigation Properties
        
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "ProjectProjectCustomData", "Project")]
        public global::Evolution.API.Project Project {
            get {
                // Reads the related project through the relationship manager by association and
                // role name. These strings must match the model's
                // Callator.ProjectProjectCustomData association exactly.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.Project>("Callator.ProjectProjectCustomData", "Project").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.Project>("Callator.ProjectProjectCustomData", "Project").Value = value;
            }
        }
        
        /// <summary>
        /// There are no comments for Project in the schema.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Evolution.API.Project> ProjectReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.Project>("Callator.ProjectProjectCustomData", "Project");
            }
            set {
                // A null reference object is ignored. Any other value is wired into this entity's
                // relationship manager by InitializeRelatedReference.
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Evolution.API.Project>("Callator.ProjectProjectCustomData", "Project", value);
                }
            }
        }

        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "CustomDataFieldProjectCustomData", "CustomDataField")]
        public global::Evolution.API.CustomDataField CustomDataField {
            get {
                // Value depends on this navigation, because its DataType switch reads
                // CustomDataField from here on every get and set.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.CustomDataField>("Callator.CustomDataFieldProjectCustomData", "CustomDataField").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.CustomDataField>("Callator.CustomDataFieldProjectCustomData", "CustomDataField").Value = value;
            }
        }
        
        /// <summary>
        /// There are no comments for CustomDataField in the schema.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public System.Data.Objects.DataClasses.EntityReference<global::Evolution.API.CustomDataField> CustomDataFieldReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.CustomDataField>("Callator.CustomDataFieldProjectCustomData", "CustomDataField");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Evolution.API.CustomDataField>("Callator.CustomDataFieldProjectCustomData", "CustomDataField", value);
                }
            }
        }
        #endregion
    }
}
