/*
 * Stores one custom field value for a contact person as a string column and converts it to and
 * from a typed .NET value. The CustomDataField the row points to sets the DataType, and Value
 * reads that DataType on every get and set to decide how DBValue is parsed or formatted. DBValue
 * is private but mapped, so the framework persists it while callers go through Value. Factory
 * overloads create a row for a person, either from a field key or from a field object, and add it
 * to the person's DataContext. A plain factory builds a detached row from raw values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Data.Objects.DataClasses;

namespace Evolution.API
{
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="Callator", Name="ContactPersonCustomData")]
    [Serializable()]
	public class ContactPersonCustomData : CallatorObject, ICallatorObject
    {
        /// <summary>
        /// The CallatorObject hooks add nothing here: Saving always reports Valid and Saved always
        /// reports Successfull.
        /// </summary>
        public override void Refresh()
        {
        }

        public override ValidationResults Saving()
        {
            return ValidationResults.Valid;
        }

        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }

        /// <summary>
        /// Returns the value of this key, converted from the string data base value to the .NET type as specified
        /// in the CustomData-instance
        /// </summary>
        public object Value
        {
            get
            {
                // Both accessors read CustomData.DataType first, so the CustomData reference must
                // be resolvable; otherwise the access throws before any conversion.
                switch (CustomData.DataType)
                {
                    case CustomDataDataTypes.DateNoTime:
                        // These parse formats must stay identical to the ones the setter writes
                        // below; changing one side alone would stop stored values from being read
                        // back.
                        return Caltanex.ConvertEx.ToDateExact(DBValue, "yyyy-MM-dd");
                    case CustomDataDataTypes.DateTime:
                        return Caltanex.ConvertEx.ToDateExact(DBValue, "yyyy-MM-dd HH:mm:ss");
                    case CustomDataDataTypes.YesNo:
                        // The setter stores booleans through bool.ToString, which yields "True" or
                        // "False", and this parse has to accept that form.
                        return Caltanex.ConvertEx.ToBool(DBValue);
                    case CustomDataDataTypes.Percentage:
                        return Caltanex.ConvertEx.ToSingle(DBValue);
                    case CustomDataDataTypes.List:
                        return DBValue;
                    case CustomDataDataTypes.Currency:
                        // Currency and Decimal are both read as decimal; Percentage is read as
                        // float and Number as int.
                        return Caltanex.ConvertEx.ToDecimal(DBValue);
                    case CustomDataDataTypes.Number:
                        return Caltanex.ConvertEx.ToInt(DBValue);
                    case CustomDataDataTypes.Measurement:
                    case CustomDataDataTypes.Volume:
                    case CustomDataDataTypes.Mass:
                    case CustomDataDataTypes.Temperature:
                        // we store it as it is - we have agreed that only metric is stored
                        // and all transformation to other measurement units will be done only on UI layer
                        return DBValue;
                    case CustomDataDataTypes.Decimal:
                        return Caltanex.ConvertEx.ToDecimal(DBValue);
                    case CustomDataDataTypes.Text:
                    default:
                        return DBValue;
                }
            }
            // Every branch writes a string to DBValue. Numeric types are formatted with the
            // invariant culture, so the stored text does not depend on the current thread's
            // culture.
            set
            {
                switch (CustomData.DataType)
                {
                    case CustomDataDataTypes.DateNoTime:
                        DBValue = Caltanex.ConvertEx.ToDate(value).ToString("yyyy-MM-dd");
                        break;
                    case CustomDataDataTypes.DateTime:
                        DBValue = Caltanex.ConvertEx.ToDate(value).ToString("yyyy-MM-dd HH:mm:ss");
                        break;
                    case CustomDataDataTypes.YesNo:
                        // bool.ToString is not culture-dependent, so no culture argument is needed
                        // here.
                        DBValue = Caltanex.ConvertEx.ToBool(value).ToString();
                        break;
                    case CustomDataDataTypes.Percentage:
                        DBValue = Caltanex.ConvertEx.ToSingle(value).ToString(System.Globalization.CultureInfo.InvariantCulture);
                        break;
                    case CustomDataDataTypes.List:
                        DBValue = Caltanex.ConvertEx.ToStringEx(value);
                        break;
                    case CustomDataDataTypes.Currency:
                        // For example, 12.5m is stored as "12.5" even under a culture that uses a
                        // comma as the decimal separator, which keeps the getter's parse
                        // consistent.
                        DBValue = Caltanex.ConvertEx.ToDecimal(value).ToString(System.Globalization.CultureInfo.InvariantCulture);
                        break;
                    case CustomDataDataTypes.Number:
                        DBValue = Caltanex.ConvertEx.ToInt(value).ToString(System.Globalization.CultureInfo.InvariantCulture);
                        break;
                    case CustomDataDataTypes.Measurement:
                    case CustomDataDataTypes.Volume:
                    case CustomDataDataTypes.Mass:
                    case CustomDataDataTypes.Temperature:
                        // we store it as it is - we have agreed that only metric is stored
                        // and all transformation to other measurement units will be done only on UI layer
                        DBValue = Caltanex.ConvertEx.ToStringEx(value);
                        break;
                    case CustomDataDataTypes.Decimal:
                        DBValue = Caltanex.ConvertEx.ToDecimal(value).ToString(System.Globalization.CultureInfo.InvariantCulture);
                        break;
                    case CustomDataDataTypes.Text:
                    // Text and any DataType not listed above fall through to plain string
                    // conversion, matching the getter's default branch.
                    default:
                        DBValue = Caltanex.ConvertEx.ToStringEx(value);
                        break;
                }
            }
        }

        /// <summary>
        /// Creates a row for person c that refers to a field by key only. ID goes through the
        /// property, so its change is reported, and the row is added to c's DataContext after the
        /// person is set.
        /// </summary>
        public static ContactPersonCustomData CreateContactPersonCustomData(ContactPerson c, Guid CustomDataID)
        {
            Evolution.API.ContactPersonCustomData data = new Evolution.API.ContactPersonCustomData();
            data.ID = Database.NewGuid();
            data.ContactPerson = c;
            // Writes the field directly, so no change notification is raised for CustomDataID; the
            // CustomData navigation property is not set by this overload.
            data._CustomDataID = CustomDataID;
            c.DataContext.AddToContactPersonCustomDatas(data);
            data._Updating = false;

            return data;
        }
        /// <summary>
        /// Same as the overload above, but links the field object itself, so Value can read its
        /// DataType straight away.
        /// </summary>
        public static ContactPersonCustomData CreateContactPersonCustomData(ContactPerson c, CustomDataField CustomData)
        {
            Evolution.API.ContactPersonCustomData data = new Evolution.API.ContactPersonCustomData();
            data.ID = Database.NewGuid();
            data.ContactPerson = c;
            data.CustomData = CustomData;
            c.DataContext.AddToContactPersonCustomDatas(data);
            data._Updating = false;

            return data;
        }

        /// <summary>
        /// Builds a detached row from raw values: no new key is generated, the row is not added to
        /// a context and _Updating is left untouched.
        /// </summary>
        public static ContactPersonCustomData CreateContactPersonCustomData(global::System.Guid id, global::System.DateTime modified, global::System.Guid customDataID, global::System.Guid contactPersonID)
        {
            ContactPersonCustomData contactPersonCustomData = new ContactPersonCustomData();
            contactPersonCustomData.ID = id;
            contactPersonCustomData.Modified = modified;
            contactPersonCustomData.CustomDataID = customDataID;
            contactPersonCustomData.ContactPersonID = contactPersonID;
            return contactPersonCustomData;
        }
        /// <summary>
        /// Entity key; the setter reports a change only when the value differs.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember()]
        public global::System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                if (_ID != value)
                {
                    this.ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Guid _ID;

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
                this.ReportPropertyChanging("Modified");
                _Modified = StructuralObject.SetValidValue(value, "Modified");
                this.ReportPropertyChanged("Modified");
            }
        }
        private global::System.DateTime _Modified;

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Guid> ModifiedByID
        {
            get
            {
                return _ModifiedByID;
            }
            set
            {
                this.ReportPropertyChanging("ModifiedByID");
                _ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
                this.ReportPropertyChanged("ModifiedByID");
            }
        }
        private Nullable<global::System.Guid> _ModifiedByID;

        /// <summary>
        /// Non-nullable scalar key of the custom field, written independently of the CustomData
        /// reference.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Guid CustomDataID
        {
            get
            {
                return _CustomDataID;
            }
            set
            {
                this.ReportPropertyChanging("CustomDataID");
                _CustomDataID = StructuralObject.SetValidValue(value, "CustomDataID");
                this.ReportPropertyChanged("CustomDataID");
            }
        }
        private global::System.Guid _CustomDataID;

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Guid ContactPersonID
        {
            get
            {
                return _ContactPersonID;
            }
            set
            {
                this.ReportPropertyChanging("ContactPersonID");
                _ContactPersonID = StructuralObject.SetValidValue(value, "ContactPersonID");
                this.ReportPropertyChanged("ContactPersonID");
            }
        }
        private global::System.Guid _ContactPersonID;

        /// <summary>
        /// Private but carries the mapping and DataMember attributes, so the framework and the
        /// serializer still read and write it; null is accepted because SetValidValue gets true.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        private global::System.String DBValue
        {
            get
            {
                return _DBValue;
            }
            set
            {
                this.ReportPropertyChanging("DBValue");
                _DBValue = StructuralObject.SetValidValue(value, true, "DBValue");
                this.ReportPropertyChanged("DBValue");
            }
        }
        private global::System.String _DBValue;
    
        /// <summary>
        /// Navigation to the field definition whose DataType controls every conversion in Value.
        /// The relationship strings are looked up by name and must match the model.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Callator", "FK_MemberPersonCustomData_CustomData", "CustomDataField")]
        public CustomDataField CustomData
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.
                       GetRelatedReference<CustomDataField>("Callator.FK_MemberPersonCustomData_CustomData", "CustomDataField").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.
                    GetRelatedReference<CustomDataField>("Callator.FK_MemberPersonCustomData_CustomData", "CustomDataField").Value = value;
            }
        }
        /// <summary>
        /// Raw EntityReference for the field definition; a null assignment is ignored.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<CustomDataField> CustomDataReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.
                       GetRelatedReference<CustomDataField>("Callator.FK_MemberPersonCustomData_CustomData", "CustomDataField");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CustomDataField>("Callator.FK_MemberPersonCustomData_CustomData", "CustomDataField", value);
                }
            }
        }
    
        /// <summary>
        /// Navigation to the owning person, assigned by both linking factories.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Callator", "FK_MemberPersonCustomData_MemberPersons", "ContactPerson")]
        public ContactPerson ContactPerson
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.
                       GetRelatedReference<ContactPerson>("Callator.FK_MemberPersonCustomData_MemberPersons", "ContactPerson").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.
                    GetRelatedReference<ContactPerson>("Callator.FK_MemberPersonCustomData_MemberPersons", "ContactPerson").Value = value;
            }
        }
        /// <summary>
        /// Raw EntityReference for the person; setting it to null leaves the current reference in
        /// place.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<ContactPerson> ContactPersonReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.
                       GetRelatedReference<ContactPerson>("Callator.FK_MemberPersonCustomData_MemberPersons", "ContactPerson");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ContactPerson>("Callator.FK_MemberPersonCustomData_MemberPersons", "ContactPerson", value);
                }
            }
        }
    }
}
