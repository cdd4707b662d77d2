/*
 * Stores one list value as an Entity Framework entity. Four scalar properties hold the row's
 * columns, and a navigation pair links the value to its CustomDataField through the
 * FK_CustomDataValues_CustomData relationship. Every scalar setter runs the same steps in order: a
 * partial Changing hook, a change-tracker notification, validation and assignment through
 * StructuralObject.SetValidValue, a Changed notification, then a partial Changed hook. The static
 * factory fills all non-nullable columns through those setters. The three CallatorObject overrides
 * do no work for refresh, after-save or before-save handling.
 */
using System;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Transactions;
using System.Data.Objects;
using System.Data.Objects.DataClasses;

namespace Evolution.API
{
    /// <summary>
    /// There are no comments for Callator.CustomDataListValue in the schema.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Callator", Name="CustomDataListValue")]
    [DataContract(IsReference=true)]
    [Serializable()]
    public partial class CustomDataListValue: CallatorObject, Evolution.API.ICallatorObject
    {
        #region Primitive Properties
        /// <summary>
        /// There are no comments for ID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Assigning the value ID already holds does nothing: no hooks and no notifications
                // run. Only a real change goes through the tracked sequence below. The other
                // setters in this class lack this check and report a change on every assignment.
                if (_ID != value)
                {
                    OnIDChanging(value);
                    // ReportPropertyChanging comes before the field is written and
                    // ReportPropertyChanged after it, so the change tracker sees the old value and
                    // then the new one.
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                    OnIDChanged();
                }
            }
        }
        private global::System.Guid _ID;
        /// <summary>
        /// These are partial hooks. If no other part of this partial class implements them, calls
        /// to them do nothing, so the setters behave the same either way.
        /// </summary>
        partial void OnIDChanging(global::System.Guid value);
        partial void OnIDChanged();
    
        /// <summary>
        /// There are no comments for Modified in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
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
                _Modified = StructuralObject.SetValidValue(value, "Modified");
                ReportPropertyChanged("Modified");
                OnModifiedChanged();
            }
        }
        private global::System.DateTime _Modified;
        partial void OnModifiedChanging(global::System.DateTime value);
        partial void OnModifiedChanged();
    
        /// <summary>
        /// There are no comments for ModifiedByID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Guid> ModifiedByID
        {
            get
            {
                return _ModifiedByID;
            }
            set
            {
                // ModifiedByID is nullable, so null passes SetValidValue and is stored as no
                // value.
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
        /// There are no comments for CustomDataID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Guid CustomDataID
        {
            get
            {
                return _CustomDataID;
            }
            set
            {
                OnCustomDataIDChanging(value);
                ReportPropertyChanging("CustomDataID");
                _CustomDataID = StructuralObject.SetValidValue(value, "CustomDataID");
                ReportPropertyChanged("CustomDataID");
                OnCustomDataIDChanged();
            }
        }
        private global::System.Guid _CustomDataID;
        partial void OnCustomDataIDChanging(global::System.Guid value);
        partial void OnCustomDataIDChanged();
    
        /// <summary>
        /// There are no comments for Value in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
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
                // Passing false marks the string as non-nullable: SetValidValue throws a
                // ConstraintException for null, so Value is never null.
                _Value = StructuralObject.SetValidValue(value, false, "Value");
                ReportPropertyChanged("Value");
                OnValueChanged();
            }
        }
        private global::System.String _Value;
        partial void OnValueChanging(global::System.String value);
        partial void OnValueChanged();

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_CustomDataValues_CustomData", "CustomData")]
        [DataMember]
        public CustomDataField CustomDataField
        {
            // XmlIgnore and SoapIgnore leave this navigation property out of XML and SOAP
            // serialization, while DataMember keeps it for data-contract serialization.
            // IsReference=true on the class lets that serializer keep shared and circular object
            // references.
            get
            {
                // Reads the related field through the relationship manager, keyed by the
                // relationship name and the target role name. Value is whatever entity that
                // reference currently holds, and the setter assigns to it to re-link this value to
                // another field.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CustomDataField>("Callator.FK_CustomDataValues_CustomData", "CustomData").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CustomDataField>("Callator.FK_CustomDataValues_CustomData", "CustomData").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [Browsable(false)]
        [DataMember]
        public EntityReference<CustomDataField> CustomDataFieldReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CustomDataField>("Callator.FK_CustomDataValues_CustomData", "CustomData");
            }
            set
            {
                // A null assignment is skipped and the existing reference stays in place. A
                // non-null EntityReference is passed to InitializeRelatedReference and becomes
                // this entity's reference for the relationship.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CustomDataField>("Callator.FK_CustomDataValues_CustomData", "CustomData", value);
                }
            }
        }

        #endregion

        #region Factory Method
    
        /// <summary>
        /// Create a new CustomDataListValue object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="customDataID">Initial value of the CustomDataID property.</param>
        /// <param name="value">Initial value of the Value property.</param>
        public static CustomDataListValue CreateCustomDataListValue(global::System.Guid id, global::System.DateTime modified, global::System.Guid customDataID, global::System.String value)
        {
            // Builds the entity through the public setters, so each value gets the same
            // notifications and checks as a normal assignment. A null value argument makes the
            // Value setter throw. ModifiedByID is not a parameter and stays null.
            return new CustomDataListValue
            {
                ID = id,
                Modified = modified,
                CustomDataID = customDataID,
                Value = value,
            };
        }

        #endregion

        /// <summary>
        /// These override the CallatorObject hooks. This entity has nothing to reload, Saved always
        /// reports Successfull, and Saving always reports Valid without checking any property.
        /// </summary>
        public override void Refresh()
        {
        }

        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }
    
        public override ValidationResults Saving()
        {
            return ValidationResults.Valid;
        }
    }
}
