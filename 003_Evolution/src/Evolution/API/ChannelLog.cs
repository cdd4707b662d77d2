/*
 * Describes a log entry attached to a channel in the Callator model. Each entry records an
 * incident date, an item key with an integer item type and an optional description.
 * CreateChannelLog(Channel) builds an entry linked to the given channel, stamps the current UTC
 * time and adds it to that channel's container; the second factory only fills in fields. Saving
 * accepts every entry and Saved always reports success, so no validation stands between an entry
 * and the save.
 */
namespace Evolution.API
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    
    [EdmEntityTypeAttribute(NamespaceName="Callator", Name="ChannelLog")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class ChannelLog : CallatorObject, ICallatorObject
    {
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
        /// <summary>
        /// Needs a non-null channel whose DataContext is set, because the entry is added to that
        /// same container. The entry is linked through the Channel navigation property, and
        /// ChannelID is not assigned directly here.
        /// </summary>
        public static ChannelLog CreateChannelLog(Channel c)
        {
            ChannelLog channelLog = new ChannelLog();
            // Unlike the Channel factory, the key goes through the ID setter, so change
            // notifications are reported for it.
            channelLog.ID = Database.NewGuid();
            // Initialize non-nullable properties with defaults or passed in values.
            channelLog.Channel = c;
            // Written to the backing field, so no change notification is reported for it. For
            // example, an entry created at 14:00 local time in a UTC+2 zone is stamped 12:00.
            channelLog._IncidentDate = DateTime.UtcNow;
            // Adds the entry to the channel's container, so it is inserted when that container
            // saves changes.
            c.DataContext.AddToChannelLogs(channelLog);
    
            // Cleared once the entry is complete; no member of this class reads the flag.
            channelLog._Updating = false;
            return channelLog;
       }
        /// <summary>
        /// Create a new ChannelLog object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="channelID">Initial value of the ChannelID property.</param>
        /// <param name="incidentDate">Initial value of the IncidentDate property.</param>
        /// <param name="itemID">Initial value of the ItemID property.</param>
        /// <param name="itemType">Initial value of the ItemType property.</param>
        public static ChannelLog CreateChannelLog(global::System.Guid id, global::System.DateTime modified, global::System.Guid channelID, global::System.DateTime incidentDate, global::System.Guid itemID, global::System.Int32 itemType)
        {
            // Initialiser that adds the entry to no container and sets the scalar ChannelID
            // instead of the Channel reference. ItemID and ItemType are stored as given, with no
            // check against any item.
            ChannelLog channelLog = new ChannelLog();
            channelLog.ID = id;
            channelLog.Modified = modified;
            channelLog.ChannelID = channelID;
            channelLog.IncidentDate = incidentDate;
            channelLog.ItemID = itemID;
            channelLog.ItemType = itemType;
            return channelLog;
        }

        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Only the key setter skips notification when the value is unchanged.
                if (_ID != value)
                {
                    this.ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Guid _ID = default(global::System.Guid);
    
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
        private global::System.DateTime _Modified = default(global::System.DateTime);
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Guid> ModifiedByID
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
        private Nullable<global::System.Guid> _ModifiedByID = default(Nullable<global::System.Guid>);
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Guid ChannelID
        {
            get
            {
                return _ChannelID;
            }
            set
            {
                this.ReportPropertyChanging("ChannelID");
                _ChannelID = StructuralObject.SetValidValue(value, "ChannelID");
                this.ReportPropertyChanged("ChannelID");
            }
        }
        private global::System.Guid _ChannelID = default(global::System.Guid);
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.DateTime IncidentDate
        {
            get
            {
                return _IncidentDate;
            }
            set
            {
                this.ReportPropertyChanging("IncidentDate");
                _IncidentDate = StructuralObject.SetValidValue(value, "IncidentDate");
                this.ReportPropertyChanged("IncidentDate");
            }
        }
        private global::System.DateTime _IncidentDate = default(global::System.DateTime);
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Guid ItemID
        {
            get
            {
                return _ItemID;
            }
            set
            {
                this.ReportPropertyChanging("ItemID");
                _ItemID = StructuralObject.SetValidValue(value, "ItemID");
                this.ReportPropertyChanged("ItemID");
            }
        }
        private global::System.Guid _ItemID = default(global::System.Guid);
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 ItemType
        {
            get
            {
                return _ItemType;
            }
            set
            {
                this.ReportPropertyChanging("ItemType");
                _ItemType = StructuralObject.SetValidValue(value, "ItemType");
                this.ReportPropertyChanged("ItemType");
            }
        }
        private int _ItemType = default(global::System.Int32);
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String Description
        {
            get
            {
                return _Description;
            }
            set
            {
                this.ReportPropertyChanging("Description");
                // The true argument allows null, so an entry may have no description.
                _Description = StructuralObject.SetValidValue(value, true, "Description");
                this.ReportPropertyChanged("Description");
            }
        }
        private string _Description = default(global::System.String);

        #region Navigation Properties
    
        /// <summary>
        /// Assigned by CreateChannelLog. Reading returns the Value of the ChannelChannelLog
        /// reference, which is null when no channel is loaded or related.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "ChannelChannelLog", "Channel")]
        public Channel Channel
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Channel>("Callator.ChannelChannelLog", "Channel").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Channel>("Callator.ChannelChannelLog", "Channel").Value = value;
            }
        }
        /// <summary>
        /// Gives access to the underlying EntityReference for loading or inspection; a null
        /// assignment is ignored.
        /// </summary>
        [DataMember()]
        [Browsable(false)]
        public EntityReference<Channel> ChannelReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Channel>("Callator.ChannelChannelLog", "Channel");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Channel>("Callator.ChannelChannelLog", "Channel", value);
                }
            }
        }

        #endregion
    }
    
}
