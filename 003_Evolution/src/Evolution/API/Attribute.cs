/*
 * Entity Framework entity for a named attribute with a data type, an optional description and an
 * optional category key. Each scalar setter wraps the assignment in ReportPropertyChanging and
 * ReportPropertyChanged, so the change is reported before and after it happens. The two collection
 * properties find related rows through the RelationshipManager by relationship name and role. The
 * save hooks at the end accept every save without checks.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Evolution.API
{
    /// <summary>
    /// A named attribute that can be given to employees, with the data type of its values.
    /// </summary>
    [Serializable, DataContract(IsReference = true), EdmEntityType(NamespaceName = "Callator", Name = "Attribute")]
    public partial class Attribute : CallatorObject, ICallatorObject
    {
        #region Primitive Properties

        /// <summary>
        /// Entity key (EntityKeyProperty=true). Unlike the other setters, this one does nothing
        /// when the new value equals the current one, so assigning the same key again raises no
        /// notifications.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false), DataMember]
        public global::System.Guid ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                if (this._ID != value)
                {
                    this.ReportPropertyChanging("ID");
                    this._ID = StructuralObject.SetValidValue(value, "ID");
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Guid _ID;

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public global::System.DateTime Modified
        {
            get
            {
                return this._Modified;
            }
            set
            {
                // Modified has no equality check, so every assignment raises both notifications,
                // even one that repeats the stored time.
                this.ReportPropertyChanging("Modified");
                this._Modified = StructuralObject.SetValidValue(value, "Modified");
                this.ReportPropertyChanged("Modified");
            }
        }
        private global::System.DateTime _Modified;

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public Nullable<global::System.Guid> ModifiedByID
        {
            get
            {
                return this._ModifiedByID;
            }
            set
            {
                this.ReportPropertyChanging("ModifiedByID");
                this._ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
                this.ReportPropertyChanged("ModifiedByID");
            }
        }
        private Nullable<global::System.Guid> _ModifiedByID;

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public string Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                this.ReportPropertyChanging("Name");
                // The true argument lets Name be null, which matches IsNullable=true in the
                // mapping; with false, SetValidValue would throw on null.
                this._Name = StructuralObject.SetValidValue(value, true, "Name");
                this.ReportPropertyChanged("Name");
            }
        }
        private string _Name;

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public global::Evolution.API.CustomDataDataTypes DataType
        {
            get
            {
                return this._DataType;
            }
            set
            {
                this.ReportPropertyChanging("DataType");
                // DataType is an enum, so it is assigned directly without SetValidValue. No range
                // check is made: any integer cast to CustomDataDataTypes is stored as given.
                this._DataType = value;
                this.ReportPropertyChanged("DataType");
            }
        }
        private global::Evolution.API.CustomDataDataTypes _DataType;

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public string Description
        {
            get
            {
                return this._Description;
            }
            set
            {
                this.ReportPropertyChanging("Description");
                this._Description = StructuralObject.SetValidValue(value, true, "Description");
                this.ReportPropertyChanged("Description");
            }
        }
        private string _Description;

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public Nullable<global::System.Guid> CategoryID
        {
            get
            {
                return this._CategoryID;
            }
            set
            {
                this.ReportPropertyChanging("CategoryID");
                this._CategoryID = StructuralObject.SetValidValue(value, "CategoryID");
                this.ReportPropertyChanged("CategoryID");
            }
        }
        private Nullable<global::System.Guid> _CategoryID;
        #endregion

        #region Navigation Properties

        /// <summary>
        /// EmployeeAttribute rows linked through FK_UserAttributes_Attributes. The relationship
        /// string passed to the RelationshipManager is the attribute's namespace and name joined by
        /// a dot, and the role must match, or the lookup fails. XmlIgnore and SoapIgnore leave the
        /// collection out of XML and SOAP output, while DataMember keeps it in data-contract
        /// serialization.
        /// </summary>
        [XmlIgnore, SoapIgnore, DataMember]
        [EdmRelationshipNavigationProperty("Callator", "FK_UserAttributes_Attributes", "EmployeeAttribute")]
        public EntityCollection<EmployeeAttribute> EmployeeAttributes
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<EmployeeAttribute>("Callator.FK_UserAttributes_Attributes", "EmployeeAttribute");
            }
            set
            {
                // A null assignment is ignored and the current collection stays. A non-null one is
                // attached through InitializeRelatedCollection, which is how a deserialized
                // collection gets linked to this entity.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<EmployeeAttribute>("Callator.FK_UserAttributes_Attributes", "EmployeeAttribute", value);
                }
            }
        }

        /// <summary>
        /// AttributeValue rows linked through FK_AttributeValues_Attributes. The same naming rule
        /// applies, and null assignments are likewise ignored.
        /// </summary>
        [XmlIgnore, SoapIgnore, DataMember]
        [EdmRelationshipNavigationProperty("Callator", "FK_AttributeValues_Attributes", "AttributeValue")]
        public EntityCollection<AttributeValue> AttributeValues
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<AttributeValue>("Callator.FK_AttributeValues_Attributes", "AttributeValue");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<AttributeValue>("Callator.FK_AttributeValues_Attributes", "AttributeValue", value);
                }
            }
        }
        #endregion

        /// <summary>
        /// There is nothing to reload for this entity.
        /// </summary>
        public override void Refresh()
        {
        }

        /// <summary>
        /// Reports success and does no follow-up work after a save.
        /// </summary>
        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }

        /// <summary>
        /// Accepts every save: no field, including Name, is checked beforehand.
        /// </summary>
        public override ValidationResults Saving()
        {
            return ValidationResults.Valid;
        }
    }
}
