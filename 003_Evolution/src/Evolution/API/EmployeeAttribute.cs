/*
 * Represents one value an employee holds for an attribute definition, as an entity tracked by the
 * data context. The text column DBValue holds every value, and Value converts between it and a
 * typed object according to the linked Attribute's DataType. Each scalar setter wraps its
 * assignment in ReportPropertyChanging and ReportPropertyChanged so that tracking sees the change.
 * The first factory builds a row for an employee and adds it to that employee's context. The
 * navigation properties reach the linked Attribute and Employee through named relationship ends.
 */
namespace Evolution.API
{
    using System;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using System.Data.Objects.DataClasses;
    using System.Xml.Serialization;
    using Caltanex;
    
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="Callator", Name="EmployeeAttribute")]
    public class EmployeeAttribute : CallatorObject, ICallatorObject
    {
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Only the key setter skips the change reports when the value is unchanged; the
                // other setters report even when the same value is assigned again.
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Guid _ID;
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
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
        private global::System.DateTime _Modified;
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Guid> ModifiedByID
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
        private Nullable<global::System.Guid> _ModifiedByID;
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Guid AttributeID
        {
            get
            {
                return _AttributeID;
            }
            set
            {
                ReportPropertyChanging("AttributeID");
                _AttributeID = StructuralObject.SetValidValue(value, "AttributeID");
                ReportPropertyChanged("AttributeID");
            }
        }
        private global::System.Guid _AttributeID;
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Guid EmployeeID
        {
            get
            {
                return _EmployeeID;
            }
            set
            {
                ReportPropertyChanging("EmployeeID");
                _EmployeeID = StructuralObject.SetValidValue(value, "EmployeeID");
                ReportPropertyChanged("EmployeeID");
            }
        }
        private global::System.Guid _EmployeeID;
    
        /// <summary>
        /// Internal because callers should go through Value, which formats the text to match the
        /// attribute's data type.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        internal global::System.String DBValue
        {
            get
            {
                return _DBValue;
            }
            set
            {
                ReportPropertyChanging("DBValue");
                // The true argument lets a null string pass, matching IsNullable=true on this
                // column.
                _DBValue = StructuralObject.SetValidValue(value, true, "DBValue");
                ReportPropertyChanged("DBValue");
            }
        }
        private global::System.String _DBValue;

        public object Value  
        {
            get 
            {
                // Reading Value needs the Attribute navigation to be loaded, because the
                // conversion is chosen from Attribute.DataType before DBValue is touched.
                switch (Attribute.DataType) 
                {
                    // The exact formats here must match the ones the setter writes, or stored
                    // dates will not parse back.
                    case CustomDataDataTypes.DateNoTime: return DBValue.ToDateExact("yyyy-MM-dd");
                    case CustomDataDataTypes.DateTime: return DBValue.ToDateExact("yyyy-MM-dd HH:mm:ss");
                    case CustomDataDataTypes.YesNo: return DBValue.ToBool();
                    case CustomDataDataTypes.Percentage: return DBValue.ToSingle();
                    // List values, and the measurement types below, come back as the raw stored
                    // string with no conversion.
                    case CustomDataDataTypes.List: return DBValue;
                    case CustomDataDataTypes.Currency: return DBValue.ToDecimal();
                    case CustomDataDataTypes.Number: return DBValue.ToInt();
                    case CustomDataDataTypes.Measurement:
                    case CustomDataDataTypes.Volume:
                    case CustomDataDataTypes.Mass: 
                    case CustomDataDataTypes.Temperature: return DBValue;
                    case CustomDataDataTypes.Decimal: return DBValue.ToDecimal();
                    // Any DataType not listed falls through here, so an unknown type reads like
                    // Text.
                    default: return DBValue; // Text
                }
            }
            set 
            { 
                switch (Attribute.DataType) 
                {
                    // Dates are stored in a fixed sortable layout with no culture, and DateNoTime
                    // drops the time part.
                    case CustomDataDataTypes.DateNoTime: DBValue = value.ToDate().ToString("yyyy-MM-dd"); break;
                    // HH is a 24-hour clock, so two in the afternoon is stored as 14:00:00.
                    case CustomDataDataTypes.DateTime: DBValue = value.ToDate().ToString("yyyy-MM-dd HH:mm:ss"); break;
                    // bool.ToString writes True or False.
                    case CustomDataDataTypes.YesNo: DBValue = value.ToBool().ToString(); break;
                    // Invariant culture keeps a dot as the decimal mark, so 12.5 is stored as
                    // "12.5" even when the current culture would write "12,5".
                    case CustomDataDataTypes.Percentage: DBValue = value.ToSingle().ToString(System.Globalization.CultureInfo.InvariantCulture); break;
                    case CustomDataDataTypes.List: DBValue = value.ToStringEx(); break;
                    case CustomDataDataTypes.Currency: DBValue = value.ToDecimal().ToString(System.Globalization.CultureInfo.InvariantCulture); break;
                    case CustomDataDataTypes.Number: DBValue = value.ToInt().ToString(System.Globalization.CultureInfo.InvariantCulture); break;
                    case CustomDataDataTypes.Measurement:
                    case CustomDataDataTypes.Volume:
                    case CustomDataDataTypes.Mass:
                    // These four types keep the caller's text unchanged, so any unit or format
                    // stays in the string.
                    case CustomDataDataTypes.Temperature: DBValue = value.ToStringEx(); break;
                    case CustomDataDataTypes.Decimal: DBValue = value.ToDecimal().ToString(System.Globalization.CultureInfo.InvariantCulture); break;
                    default: DBValue = value.ToStringEx(); break; // Text
                }
            }
        }


        /// <summary>
        /// Refresh does nothing, and saving always reports success and validity, so this entity
        /// adds no checks of its own to the save cycle.
        /// </summary>
        public override void Refresh() { } 

        public override UpdateResults Saved() { return UpdateResults.Successfull; }

        public override ValidationResults Saving() { return ValidationResults.Valid; } 

        public override string ToString()
        {
            // Shows the linked attribute's name, or null when no Attribute is linked.
            if (Attribute != null) return Attribute.Name; else return null;
        }
        #region Factory Method
    
        /// <summary>
        /// Create a new EmployeeAttribute object.
        /// </summary>
        /// <param name="employee">The employee the attribute belongs to.</param>
        /// <param name="AttributeID">Initial value of the AttributeID property.</param>
        public static EmployeeAttribute CreateEmployeeAttribute(Employee employee, Guid AttributeID)
        {
            // Used to add a new value row to an existing employee.
            EmployeeAttribute employeeAttribute = new EmployeeAttribute();
            // The key is written to the field directly, so no change is reported for it.
            employeeAttribute._ID = Database.NewGuid();
            // The employee is linked before the row is added to the context, and that step reads
            // employee.DataContext, so employee must not be null.
            employeeAttribute.Employee = employee;
            employeeAttribute.AttributeID = AttributeID;
            
            // Modified is not set in this factory and keeps the default DateTime until a caller
            // assigns it.
            employee.DataContext.AddToEmployeeAttributes(employeeAttribute);
            // Clears the inherited _Updating flag only after the object is in the context.
            employeeAttribute._Updating = false;

            return employeeAttribute;
        }

        public static EmployeeAttribute CreateEmployeeAttribute(global::System.Guid id, global::System.DateTime modified, global::System.Guid attributeID, global::System.Guid employeeID)
        {
            // Unlike the other factory, this one sets the key and foreign key IDs through the
            // reporting setters, links no navigation objects and adds the row to no context.
            EmployeeAttribute employeeAttribute = new EmployeeAttribute();
            employeeAttribute.ID = id;
            employeeAttribute.Modified = modified;
            employeeAttribute.AttributeID = attributeID;
            employeeAttribute.EmployeeID = employeeID;
            return employeeAttribute;
        }
        #endregion
        #region Navigation Properties

        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationProperty("Callator", "FK_UserAttributes_Attributes", "Attribute")]
        [DataMemberAttribute()]
        public Evolution.API.Attribute Attribute
        {
            get
            {
                // The relationship and role names must match the model exactly. The getter returns
                // whatever the reference holds, which is null when no Attribute is related.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.Attribute>("Callator.FK_UserAttributes_Attributes", "Attribute").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.Attribute>("Callator.FK_UserAttributes_Attributes", "Attribute").Value = value;
            }
        }

        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Evolution.API.Attribute> AttributeReference
        {
            get
            {
                // Returns the reference object itself, so callers can check or load it before
                // reading Attribute or Value.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.Attribute>("Callator.FK_UserAttributes_Attributes", "Attribute");
            }
            set
            {
                // A null assignment is ignored, so this setter cannot clear the reference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Evolution.API.Attribute>("Callator.FK_UserAttributes_Attributes", "Attribute", value);
                }
            }
        }

        [SoapIgnore]
        [XmlIgnore]
        [EdmRelationshipNavigationProperty("Callator", "FK_UserAttributes_Users", "Employee")]
        [DataMemberAttribute()]
        public Evolution.API.Employee Employee
        {
            get
            {
                // Uses the same relationship that the first factory sets when it links the
                // employee.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.Employee>("Callator.FK_UserAttributes_Users", "Employee").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.Employee>("Callator.FK_UserAttributes_Users", "Employee").Value = value;
            }
        }

        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Evolution.API.Employee> EmployeeReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.Employee>("Callator.FK_UserAttributes_Users", "Employee");
            }
            set
            {
                // As with AttributeReference, a null assignment leaves the existing reference in
                // place.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Evolution.API.Employee>("Callator.FK_UserAttributes_Users", "Employee", value);
                }
            }
        }

        #endregion
    }
}
