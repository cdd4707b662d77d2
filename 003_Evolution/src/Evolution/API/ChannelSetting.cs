using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Data.Objects.DataClasses;

namespace Evolution.API
{
    /// <summary>
    ///  Selling channel setting table, used to provide channel specific settings.
    /// </summary>
    [Serializable]
    [DataContract(IsReference = true)]
    [EdmEntityType(NamespaceName = "Callator", Name = "ChannelSetting")]
    public class ChannelSetting : CallatorObject, ICallatorObject
	{
		#region Refresh
		/// <summary>
		/// Nothing to reload. The entity holds only its own columns and the channel reference.
		/// </summary>
		public override void Refresh()
		{
		}
		#endregion

		#region Saved
		public override UpdateResults Saved()
		{
			return UpdateResults.Successfull;
		}
		#endregion

		#region Saving
		/// <summary>
		/// Runs every check rather than stopping at the first, so the caller sees all errors at
		/// once. Invalid is sticky once set.
		/// </summary>
		public override ValidationResults Saving()
		{
			ValidationResults Results = ValidationResults.Valid;
			if (Caltanex.Validation.Empty(_Tag))
			{
				this.AddError("Tag", "Please enter a valid tag.");
				Results = ValidationResults.Invalid;
			}
			// Both the foreign key and the loaded navigation must be present. A channel ID with no
			// Channel loaded still fails.
			if (_ChannelID == Guid.Empty || Channel == null)
			{
				this.AddError("ChannelID", "Channel Required.");
				Results = ValidationResults.Invalid;
			}
			return Results;
		}
		#endregion

		#region CreateChannelSetting

		/// <summary>
		/// Create a new ChannelSetting object.	
		/// </summary>
		/// <param name="Channel">Parent channel.</param>
        public static ChannelSetting CreateChannelSetting(Channel Channel)
		{
			ChannelSetting cs = new ChannelSetting();
			// Writes the backing field directly, so no change notification is raised for the key.
			// The other factories go through the ID property instead.
			cs._ID = Database.NewGuid();
            cs.Channel = Channel;
            // Channel must be non-null and already belong to a context. Its context is the one
            // that tracks the new setting.
            Channel.DataContext.AddToChannelSettings(cs);
			cs._Updating = false;
			return cs;
		}

		/// <summary>
		/// Create a new ChannelSetting object.
		/// </summary>
		/// <param name="id">Initial value of the ID property.</param>
		/// <param name="modified">Initial value of the Modified property.</param>
		/// <param name="channelID">Initial value of the ChannelID property.</param>
		/// <param name="tag">Initial value of the Tag property.</param>
		public static ChannelSetting CreateChannelSetting(global::System.Guid id, global::System.DateTime modified, global::System.Guid channelID, global::System.String tag)
		{
			// Generated form. It does not add the entity to any context.
			ChannelSetting channelSetting = new ChannelSetting();
			channelSetting.ID = id;
			channelSetting.Modified = modified;
			channelSetting.ChannelID = channelID;
			channelSetting.Tag = tag;
			return channelSetting;
		}
		#endregion
		#region Primitive Properties

		// primary key

		/// <summary>
		/// primary key
		/// </summary>
		[DataMember()]
		[EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
		public global::System.Guid ID
		{
			get
			{
				return _ID;
			}
			set
			{
				// Assigning an equal key raises no change notification.
				if (_ID != value)
				{
					this.ReportPropertyChanging("ID");
					this._ID = StructuralObject.SetValidValue(value, "ID");
					this.ReportPropertyChanged("ID");
				}
			}
		}
		private global::System.Guid _ID;

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMember()]
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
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
		private global::System.DateTime _Modified;

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMember()]
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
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
		private Nullable<global::System.Guid> _ModifiedByID;

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMember()]
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
		public global::System.Guid ChannelID
		{
			get
			{
				return _ChannelID;
			}
			set
			{
				this.ReportPropertyChanging("ChannelID");
				this._ChannelID = StructuralObject.SetValidValue(value, "ChannelID");
				this.ReportPropertyChanged("ChannelID");
			}
		}
		private global::System.Guid _ChannelID;

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMember()]
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
		public global::System.String Tag
		{
			get
			{
				return _Tag;
			}
			set
			{
				this.ReportPropertyChanging("Tag");
				// Tag is non-nullable, so null throws here. Saving additionally rejects a value
				// that Caltanex.Validation.Empty treats as empty.
				this._Tag = StructuralObject.SetValidValue(value, false, "Tag");
				this.ReportPropertyChanged("Tag");
			}
		}
		private global::System.String _Tag;

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMember()]
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
		public global::System.String Value
		{
			get
			{
				return _Value;
			}
			set
			{
				this.ReportPropertyChanging("Value");
				this._Value = StructuralObject.SetValidValue(value, true, "Value");
				this.ReportPropertyChanged("Value");
			}
		}
		private global::System.String _Value;

		#endregion

	
		#region Navigation Properties

		/// <summary>
		/// Navigation Property: Channel
		/// </summary>
		[EdmRelationshipNavigationProperty("Callator", "ChannelChannelSetting", "Channel")]
		[System.Xml.Serialization.XmlIgnore()]
		[System.Xml.Serialization.SoapIgnore()]
		[DataMember()]
		public Channel Channel
		{
			get
			{
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Channel>("Callator.ChannelChannelSetting", "Channel").Value;
			}
			set
			{
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Channel>("Callator.ChannelChannelSetting", "Channel").Value = value;
			}
		}
		/// <summary>
		/// Navigation Reference Property: Channel
		/// </summary>
		[BrowsableAttribute(false)]
	    [DataMember()]
		public System.Data.Objects.DataClasses.EntityReference<Channel> ChannelReference
		{
			get
			{
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Channel>("Callator.ChannelChannelSetting", "Channel");
			}
			set
			{
				// A null reference assignment is ignored, so the existing link is kept.
				if ((value != null))
				{
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Channel>("Callator.ChannelChannelSetting", "Channel", value);
				}
			}
		}
		#endregion
	}
}
