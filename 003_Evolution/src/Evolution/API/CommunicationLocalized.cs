/*
 * Holds one localized variant of a communication as an Entity Framework entity: a Guid key, a
 * region number, a name and description, a website flag and modification stamps. Each property
 * setter reports the change, writes the backing field through StructuralObject.SetValidValue, and
 * reports again. The factory method assigns through those same setters, so it takes the same path.
 * The parent communication is reached through the relationship manager by relationship name and
 * role name, and the save hooks accept every save without checks.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Data.Objects.DataClasses;
using System.Xml.Serialization;
namespace Evolution.API
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityType(NamespaceName="Callator", Name="CommunicationLocalized")]
    [Serializable()]
    [DataContract(IsReference=true)]
    public class CommunicationLocalized : CallatorObject, ICallatorObject
    {
        /// <summary>
        /// The backing fields are written only by the property setters below, so every stored value
        /// has passed through SetValidValue and the change-report pair.
        /// </summary>
        private System.Guid _ID;
        private System.DateTime _Modified;
        private Nullable<System.Guid> _ModifiedByID;
        private string _Description;
        private string _Name;
        private Int32 _RegionID;
        private Boolean _ShowOnWebSite;
        #region Factory Method
    
        /// <summary>
        /// Create a new CommunicationLocalized object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="regionID">Initial value of the RegionID property.</param>
        /// <param name="showOnWebSite">Initial value of the ShowOnWebSite property.</param>
        public static CommunicationLocalized CreateCommunicationLocalized(global::System.Guid id, global::System.DateTime modified, global::System.Int32 regionID, global::System.Boolean showOnWebSite)
        {
            // The object initializer runs each public setter, so creation already raises change
            // reports for ID, Modified, RegionID and ShowOnWebSite. Name and Description are left
            // out and stay null, which the mapping allows because both are nullable.
            return new CommunicationLocalized
            {
                ID = id,
                Modified = modified,
                RegionID = regionID,
                ShowOnWebSite = showOnWebSite,
                
            };
        }

        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // ID is the entity key, so its setter compares first and returns without reporting
                // when given the value it already holds. Every other setter in this class reports
                // even when the value is unchanged.
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    // For a Guid, SetValidValue returns the value as given, so the key is stored
                    // exactly as assigned.
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                    // There is no equality check here, so setting Modified to the value it already
                    // holds still raises both reports.
                    ReportPropertyChanging("Modified");
                    _Modified = StructuralObject.SetValidValue(value, "Modified");
                    ReportPropertyChanged("Modified");
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<System.Guid> ModifiedByID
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
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                    ReportPropertyChanging("Description");
                    // The true argument marks Description as nullable, so SetValidValue stores
                    // null here. With false it would throw for null instead, as Nationality.Name
                    // does.
                    _Description = StructuralObject.SetValidValue(value, true, "Description");
                    ReportPropertyChanged("Description");
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                    ReportPropertyChanging("Name");
                    _Name = StructuralObject.SetValidValue(value, true, "Name");
                    ReportPropertyChanged("Name");
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public Int32 RegionID
        {
            get
            {
                return _RegionID;
            }
            set
            {
                    // RegionID is a non-nullable Int32, so an object built with new instead of the
                    // factory holds 0 until this setter runs.
                    ReportPropertyChanging("RegionID");
                    _RegionID = StructuralObject.SetValidValue(value, "RegionID");
                    ReportPropertyChanged("RegionID");
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public Boolean ShowOnWebSite
        {
            get
            {
                return _ShowOnWebSite;
            }
            set
            {
                    ReportPropertyChanging("ShowOnWebSite");
                    _ShowOnWebSite = StructuralObject.SetValidValue(value, "ShowOnWebSite");
                    ReportPropertyChanged("ShowOnWebSite");
            }
        }

        #endregion

        #region Navigation Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Callator", "FK_CommunicationsLocalized_Communications", "Communications")]
        public Evolution.API.Communication Communication
        {
            get
            {
                // The getter looks up the reference by the qualified relationship name and the
                // role name Communications and returns its Value. That Value is null when no
                // communication is attached or loaded. The setter changes the target through the
                // same lookup.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.Communication>("Callator.FK_CommunicationsLocalized_Communications", "Communications").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.Communication>("Callator.FK_CommunicationsLocalized_Communications", "Communications").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Evolution.API.Communication> CommunicationReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.Communication>("Callator.FK_CommunicationsLocalized_Communications", "Communications");
            }
            set
            {
                // A null assignment is ignored, so this setter can install a reference object but
                // cannot remove one. Clearing the parent goes through the Communication property
                // instead.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Evolution.API.Communication>("Callator.FK_CommunicationsLocalized_Communications", "Communications", value);
                }
            }
        }

        #endregion

        /// <summary>
        /// Refresh has an empty body, so calling it leaves every field as it is.
        /// </summary>
        public override void Refresh()
        {
        }
        
        public override ValidationResults Saving()
        {
            // Saving returns Valid without reading any field, so the SetValidValue calls in the
            // setters are the only checks this class applies itself.
            return ValidationResults.Valid;
        }
        
        public override UpdateResults Saved()
        {
            // Saved returns Successfull without inspecting anything, so every save of this type
            // reports success.
            return UpdateResults.Successfull;
        }
    }
}
