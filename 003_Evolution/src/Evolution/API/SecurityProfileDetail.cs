/*
 * Maps one entry of a security profile onto the Entity Framework "Callator" model: an optional
 * name paired with a single byte value, tied to its owning profile. Scalar setters report each
 * change to the context through ReportPropertyChanging and ReportPropertyChanged. The owning
 * profile is reached through the RelationshipManager on the association
 * FK_UserTypeDetails_UserTypes, whose other end is SecurityProfile.SecurityProfileDetails. Setting
 * the SecurityProfile property or adding the detail to that collection links the same pair.
 */
using System;
using System.Data.SqlClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Runtime.Serialization.Formatters.Binary;


namespace Evolution.API
{
    [Serializable, DataContract(IsReference = true), EdmEntityType(NamespaceName = "Callator", Name = "SecurityProfileDetail")]
    public class SecurityProfileDetail : CallatorObject, ICallatorObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new SecurityProfileDetail object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="value">Initial value of the Value property.</param>
        public static SecurityProfileDetail CreateSecurityProfileDetail(global::System.Guid id, global::System.DateTime modified, global::System.Byte value)
        {
            // Name and ModifiedByID stay null and no profile is linked; the caller attaches the
            // detail to a profile afterwards.
            return new SecurityProfileDetail() { ID = id, Modified = modified, Value = value};
        }
        #endregion
        #region Primitive Properties
    
        [DataMember, EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Guid ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                // The key is reported as changed only when it differs from the current one.
                if (this._ID != value)
                {
                    this.ReportPropertyChanging("ID");
                    this._ID = StructuralObject.SetValidValue(value, "ID");
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Guid _ID;
    
        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public global::System.DateTime Modified
        {
            get
            {
                return this._Modified;
            }
            set
            {
                this.ReportPropertyChanging("Modified");
                this._Modified = StructuralObject.SetValidValue(value, "Modified");
                this.ReportPropertyChanged("Modified");
            }
        }
        private global::System.DateTime _Modified;

        [DataMember, EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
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
    
        /// <summary>
        /// Stored as a byte, so values are limited to 0 through 255 by the type itself; no further
        /// check is made.
        /// </summary>
        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Byte Value
        {
            get
            {
                return this._Value;
            }
            set
            {
                this.ReportPropertyChanging("Value");
                this._Value = StructuralObject.SetValidValue(value, "Value");
                this.ReportPropertyChanged("Value");
            }
        }
        private global::System.Byte _Value;
    
        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                // The true argument lets Name be null.
                this.ReportPropertyChanging("Name");
                this._Name = StructuralObject.SetValidValue(value, true, "Name");
                this.ReportPropertyChanged("Name");
            }
        }
        private global::System.String _Name;
    
        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// Role UserTypes is this end of the association that
        /// SecurityProfile.SecurityProfileDetails reaches under role UserTypeDetails.
        /// </summary>
        [XmlIgnore, SoapIgnore, DataMember]
        [EdmRelationshipNavigationProperty("Callator", "FK_UserTypeDetails_UserTypes", "UserTypes")]
        public SecurityProfile SecurityProfile
        {
            get
            {
                // Value is null when no profile is attached to this reference.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SecurityProfile>("Callator.FK_UserTypeDetails_UserTypes", "UserTypes").Value;
            }
            set
            {            
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SecurityProfile>("Callator.FK_UserTypeDetails_UserTypes", "UserTypes").Value = value;
            }
        }
        [BrowsableAttribute(false), DataMember]
        public EntityReference<SecurityProfile> SecurityProfileReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SecurityProfile>("Callator.FK_UserTypeDetails_UserTypes", "UserTypes");
            }
            set
            {
                // A null assignment is ignored; to unlink the profile, set SecurityProfile to null
                // instead.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SecurityProfile>("Callator.FK_UserTypeDetails_UserTypes", "UserTypes", value);
                }
            }
        }
    
        #endregion

        public override void Refresh()
        {
            
        }

        /// <summary>
        /// Reports success unconditionally after a save.
        /// </summary>
        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }

        /// <summary>
        /// Returns Valid unconditionally, so no entry is refused at save time by this class.
        /// </summary>
        public override ValidationResults Saving()
        {
            return ValidationResults.Valid;
        }


    }
}
