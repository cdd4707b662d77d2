/*
 * Maps the CommunicationLocation entity onto an Entity Framework object that ties one
 * Communication to a Byte Location value. Each scalar setter writes its private field between
 * ReportPropertyChanging and ReportPropertyChanged calls, which lets change tracking record the
 * edit. The Communication and CommunicationReference properties both reach the single
 * Communication end of the association whose other end is read by Communication.Locations.
 * CreateCommunicationLocation sets the key, the timestamp and Location, and the save hooks pass
 * every save.
 */
namespace Evolution.API
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    [Serializable(), DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="Callator", Name="CommunicationLocation")]
    public partial class CommunicationLocation : CallatorObject, ICallatorObject
    {
        #region Primitive Properties
    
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
                // The equality guard makes reassigning the current key a no-op that raises no
                // change notifications.
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Guid _ID;
        #endregion
        #region Primitive Properties
    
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
                // This setter and the ModifiedByID setter have no equality check, so an identical
                // value still raises both notifications.
                ReportPropertyChanging("Modified");
                _Modified = StructuralObject.SetValidValue(value, "Modified");
                ReportPropertyChanged("Modified");
            }
        }
        private global::System.DateTime _Modified;
        #endregion
        #region Primitive Properties
    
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
                ReportPropertyChanging("ModifiedByID");
                _ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
                ReportPropertyChanged("ModifiedByID");
            }
        }
        private Nullable<global::System.Guid> _ModifiedByID;
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// Location is a non-nullable Byte, so it holds 0 to 255 and stays 0 until it is set.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Byte Location
        {
            get
            {
                return _Location;
            }
            set
            {
                ReportPropertyChanging("Location");
                _Location = StructuralObject.SetValidValue(value, "Location");
                ReportPropertyChanged("Location");
            }
        }
        private global::System.Byte _Location;
        #endregion

        #region Navigation Properties
    
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_CommunicationLocations_Communications", "Communications")]
        public Communication Communication
        {
            get
            {
                // Reads Value from the EntityReference for the Communications role. It is null
                // when no Communication is attached or the reference has not been loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Communication>("Callator.FK_CommunicationLocations_Communications", "Communications").Value;
            }
            // Assigning sets the reference's Value. A new Communication moves this row to it, null
            // breaks the link, and the Locations collection on the other side follows the same
            // association.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Communication>("Callator.FK_CommunicationLocations_Communications", "Communications").Value = value;
            }
        }
        /// <summary>
        /// Exposes the EntityReference itself so callers can load or inspect the link.
        /// Browsable(false) hides it from property grids.
        /// </summary>
        [DataMemberAttribute()]
        [Browsable(false)]
        public EntityReference<Communication> CommunicationReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Communication>("Callator.FK_CommunicationLocations_Communications", "Communications");
            }
            set
            {
                // Null is ignored. A non-null reference is installed as this end of the
                // association.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Communication>("Callator.FK_CommunicationLocations_Communications", "Communications", value);
                }
            }
        }

        #endregion

        #region Simple Factory Method
        /// <summary>
        /// Create a new CommunicationLocation object
        /// </summary>
        public static CommunicationLocation CreateCommunicationLocation(global::System.Guid id, global::System.DateTime modified, global::System.Byte location)
        {
            // Communication is not set here, so a new location points at no Communication until
            // one is assigned, and ModifiedByID stays null.
            CommunicationLocation communicationlocation = new CommunicationLocation();
            communicationlocation.ID = id;
            communicationlocation.Modified = modified;
            communicationlocation.Location = location;
            return communicationlocation;
        }
        #endregion
        
        /// <summary>
        /// Refresh does no work.
        /// </summary>
        public override void Refresh()
        {
        }

        public override UpdateResults Saved()
        {
            // Saved always reports Successfull.
            return UpdateResults.Successfull;
        }

        public override ValidationResults Saving()
        {
            // Saving always returns Valid, so no save is refused by this type.
            return ValidationResults.Valid;
        }
    }
}
