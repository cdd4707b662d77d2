/*
 * Represents a custom data field definition as an Entity Framework entity: each scalar property
 * wraps a private field and reports the change to the object context before and after assignment.
 * The two enum properties, CustomDataType and DataType, are converted to byte on the way into
 * SetValidValue. The factory fills the key, the timestamp and both enums on a detached object,
 * leaving the text values null. Navigation properties expose list values, a category, and the
 * contact, product, person and project custom data rows tied to the field, each fetched by
 * relationship name through the relationship manager; Refresh, Saved and Saving do no work.
 */
namespace Evolution.API
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// IsReference=true lets DataContract serialization keep shared references, so a field reached
    /// again through its related rows is written once.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Callator", Name="CustomDataField")]
    [DataContractAttribute(IsReference=true)]
    [Serializable()]
    public class CustomDataField : CallatorObject, ICallatorObject
    {
        #region Private Fields
        /// <summary>
        /// Backing fields for the mapped columns; _CustomDataType and _DataType hold enum values
        /// directly, and Name, Description and Format are nullable strings in the model.
        /// </summary>
        private System.Guid _ID;
        private System.DateTime _Modified;
        private System.Nullable<System.Guid> _ModifiedByID;
        private global::Evolution.API.CustomDataLocations _CustomDataType;
        private string _Name;
        private string _Description;
        private global::Evolution.API.CustomDataDataTypes _DataType;
        private string _Format;
        #endregion

        /// <summary>
        /// Empty override, so refreshing a field changes nothing.
        /// </summary>
        public override void Refresh()
        {
            
        }
        
        /// <summary>
        /// Reports success without doing any work after a save.
        /// </summary>
        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }

        /// <summary>
        /// Returns Valid unconditionally, so Name, Format and the enum values are not checked here
        /// before a save.
        /// </summary>
        public override ValidationResults Saving()
        {
            return ValidationResults.Valid;
        }

        /// <summary>
        /// Create a new CustomDataField object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="customDataType">Initial value of the CustomDataType property.</param>
        /// <param name="dataType">Initial value of the DataType property.</param>
        public static CustomDataField CreateCustomDataField(global::System.Guid id, global::System.DateTime modified, global::Evolution.API.CustomDataLocations customDataType, global::Evolution.API.CustomDataDataTypes dataType)
        {
            // Builds a detached field without adding it to any container. Name, Description and
            // Format stay null, which their IsNullable=true mapping permits, and every value goes
            // through its setter, so change notification is raised for each.
            CustomDataField customDataField = new CustomDataField();
            customDataField.ID = id;
            customDataField.Modified = modified;
            customDataField.CustomDataType = customDataType;
            customDataField.DataType = dataType;
            return customDataField;
        }
        #region Primitive Properties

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
                // Reassigning the current key raises no notification; every other setter in this
                // class reports a change even when the value is the same.
                if (_ID != value)
                {
                    this.ReportPropertyChanging("ID");
                    this._ID = StructuralObject.SetValidValue(value, "ID");
                    this.ReportPropertyChanged("ID");
                }
            }
        }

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
                this.ReportPropertyChanging("Modified");
                this._Modified = StructuralObject.SetValidValue(value, "Modified");
                this.ReportPropertyChanged("Modified");
            }
        }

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
                this.ReportPropertyChanging("ModifiedByID");
                this._ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
                this.ReportPropertyChanged("ModifiedByID");
            }
        }

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::Evolution.API.CustomDataLocations CustomDataType
        {
            get
            {
                return _CustomDataType;
            }
            set
            {
                this.ReportPropertyChanging("CustomDataType");
                // The enum is converted to byte so the byte overload of SetValidValue is used, and
                // the result is cast back to CustomDataLocations before it is stored in the field.
                this._CustomDataType = (global::Evolution.API.CustomDataLocations)StructuralObject.SetValidValue((byte)value, "CustomDataType");
                this.ReportPropertyChanged("CustomDataType");
            }
        }

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                this.ReportPropertyChanging("Name");
                // With isNullable true, SetValidValue stores null as given.
                this._Name = StructuralObject.SetValidValue(value, true, "Name");
                this.ReportPropertyChanged("Name");
            }
        }

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                this.ReportPropertyChanging("Description");
                this._Description = StructuralObject.SetValidValue(value, true, "Description");
                this.ReportPropertyChanged("Description");
            }
        }

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::Evolution.API.CustomDataDataTypes DataType
        {
            get
            {
                return _DataType;
            }
            set
            {
                this.ReportPropertyChanging("DataType");
                // Uses the same byte conversion as CustomDataType, this time cast back to
                // CustomDataDataTypes.
                this._DataType = (global::Evolution.API.CustomDataDataTypes)StructuralObject.SetValidValue((byte)value, "DataType");
                this.ReportPropertyChanged("DataType");
            }
        }

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string Format
        {
            get
            {
                return _Format;
            }
            set
            {
                this.ReportPropertyChanging("Format");
                this._Format = StructuralObject.SetValidValue(value, true, "Format");
                this.ReportPropertyChanged("Format");
            }
        }

        #endregion
        #region Navigation Properties

        /// <summary>
        /// Collection getters fetch the related end by relationship name and role. XmlIgnore and
        /// SoapIgnore leave these members out of XML and SOAP output, while DataMember keeps them
        /// for DataContract serialization.
        /// </summary>
        [SoapIgnore()]
        [XmlIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_CustomDataValues_CustomData", "CustomDataValue")]
        public EntityCollection<CustomDataListValue> ListValues
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<CustomDataListValue>("Callator.FK_CustomDataValues_CustomData", "CustomDataValue");
            }
            set
            {
                // A null assignment is ignored, leaving the current collection in place; the
                // collection and reference setters below follow the same rule.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<CustomDataListValue>("Callator.FK_CustomDataValues_CustomData", "CustomDataValue", value);
                }
            }
        }

        [XmlIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "CategoryCustomDataField", "Category")]
        [SoapIgnore()]
        public Category Category
        {
            get
            {
                // Value is null when no category is related or the reference has not been loaded;
                // the getter does not load it.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("Callator.CategoryCustomDataField", "Category").Value;
            }
            // There is no null check here, so assigning null clears the category link, unlike
            // CategoryReference, whose setter ignores null.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("Callator.CategoryCustomDataField", "Category").Value = value;
            }
        }

        /// <summary>
        /// Exposes the EntityReference itself, hidden from property grids by Browsable(false), for
        /// loading or checking the category link.
        /// </summary>
        [DataMemberAttribute()]
        [BrowsableAttribute(false)]
        public EntityReference<Category> CategoryReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("Callator.CategoryCustomDataField", "Category");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Category>("Callator.CategoryCustomDataField", "Category", value);
                }
            }
        }

        /// <summary>
        /// The trailing 1 in FK_MemberCustomData_CustomData1 is part of the relationship name and
        /// must match the model exactly.
        /// </summary>
        [XmlIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_MemberCustomData_CustomData1", "MemberCustomData")]
        [SoapIgnore()]
        public EntityCollection<ContactCustomData> ContactCustomData
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ContactCustomData>("Callator.FK_MemberCustomData_CustomData1", "MemberCustomData");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ContactCustomData>("Callator.FK_MemberCustomData_CustomData1", "MemberCustomData", value);
                }
            }
        }

        /// <summary>
        /// The relationship and role strings name MemberProductsCustomData, while the property and
        /// type say ContactProductCustomData; the strings decide what is fetched.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_MemberProductsCustomData_CustomData", "MemberProductsCustomData")]
        public EntityCollection<ContactProductCustomData> ContactProductCustomData
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ContactProductCustomData>("Callator.FK_MemberProductsCustomData_CustomData", "MemberProductsCustomData");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ContactProductCustomData>("Callator.FK_MemberProductsCustomData_CustomData", "MemberProductsCustomData", value);
                }
            }
        }

        /// <summary>
        /// Same pattern for person-level rows; the MemberPersonCustomData strings must match the
        /// attribute above.
        /// </summary>
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_MemberPersonCustomData_CustomData", "MemberPersonCustomData")]
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        public EntityCollection<ContactPersonCustomData> ContactPersonCustomData
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ContactPersonCustomData>("Callator.FK_MemberPersonCustomData_CustomData", "MemberPersonCustomData");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ContactPersonCustomData>("Callator.FK_MemberPersonCustomData_CustomData", "MemberPersonCustomData", value);
                }
            }
        }

        /// <summary>
        /// Project custom data rows reached through the CustomDataFieldProjectCustomData
        /// association; the setter follows the same null rule as the others.
        /// </summary>
        [XmlIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "CustomDataFieldProjectCustomData", "ProjectCustomData")]
        [SoapIgnore()]
        public EntityCollection<ProjectCustomData> Projects
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ProjectCustomData>("Callator.CustomDataFieldProjectCustomData", "ProjectCustomData");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ProjectCustomData>("Callator.CustomDataFieldProjectCustomData", "ProjectCustomData", value);
                }
            }
        }

        #endregion
    }
}
