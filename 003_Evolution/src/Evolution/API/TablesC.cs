/*
 * Defines two Entity Framework entities that map a selling channel's shipping descriptor strings
 * to shipping methods. ChannelShippingMap is linked to a Channel and, through a nullable ID, to a
 * ShippingMethod. ChannelShippingMapAlternate hangs off one map, and any number of them appear in
 * that map's Alternates collection. The Create factories either link a new object to its parent
 * and register it with a DataContext, or only fill scalar values through the setters. Scalar
 * setters wrap StructuralObject.SetValidValue in change notifications, navigation properties go
 * through the RelationshipManager, and Saving gathers every validation error before reporting the
 * result.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Data.Objects.DataClasses;


namespace Evolution.API
{
    /// <summary>
    ///    Channel shipping map table, used to map a selling channel's shipping descriptors to shipping methods.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference = true)]
    [EdmEntityType(NamespaceName = "Callator", Name = "ChannelShippingMap")]
    public class ChannelShippingMap : CallatorObject, ICallatorObject
	{
		#region Refresh
		/// <summary>
		/// The override is empty; nothing is reloaded.
		/// </summary>
		public override void Refresh()
		{
		}
		#endregion

		#region Saved
		/// <summary>
		/// No post-save work; the result is always Successfull.
		/// </summary>
		public override UpdateResults Saved()
		{
			return UpdateResults.Successfull;
		}
		#endregion

		#region Saving
		public override ValidationResults Saving()
		{
			// Every rule is checked rather than stopping at the first failure. Each failing rule
			// adds an error keyed by its property name and flips Results to Invalid. For example,
			// a map with an empty descriptor and no shipping method comes back Invalid with two
			// errors, Descriptor and ShippingMethodID.
			ValidationResults Results = ValidationResults.Valid;
			// Reads the backing field, so the tested value is whatever the setter last stored.
			// Whether it counts as empty is decided by Caltanex.Validation.Empty.
			if (Caltanex.Validation.Empty(_Descriptor))
			{
				this.AddError("Descriptor", "Please enter a channel shipping method descriptor.");
				Results = ValidationResults.Invalid;
			}
			// ShippingMethodID is a nullable Guid. This rule fails only when it has no value, and
			// it does not look at the ShippingMethod navigation property.
			if (_ShippingMethodID == null)
			{
				this.AddError("ShippingMethodID", "Please enter a Shipping Method.");
				Results = ValidationResults.Invalid;
			}
			// To pass, ChannelID must be non-empty and Channel must be reachable through the
			// relationship. Either one missing adds the same single ChannelID error.
			if (_ChannelID == Guid.Empty || Channel == null)
			{
				this.AddError("ChannelID", "Channel Required.");
				Results = ValidationResults.Invalid;
			}
			return Results;
		}
		#endregion

        #region CreateChannelShippingMap
        /// <summary>
        /// Create a new ChannelShippingMap object.
        /// </summary>
        public static ChannelShippingMap CreateChannelShippingMap(Channel channel)
        {
            // The map gets a key from Database.NewGuid, is linked to channel through the Channel
            // navigation, and is then registered with the channel's DataContext. A null channel,
            // or one without a DataContext, makes the AddToChannelShippingMaps call throw.
            // ShippingMethodID stays null, so Saving reports it until one is assigned.
            ChannelShippingMap o = new ChannelShippingMap();
            o.ID = Database.NewGuid();
            o.Channel = channel;
            channel.DataContext.AddToChannelShippingMaps(o);
            // _Updating is lowered only after linking and registration are done.
            o._Updating = false;
            return o;
        }


        /// <summary>
        /// Create a new ChannelShippingMap object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="channelID">Initial value of the ChannelID property.</param>
        /// <param name="descriptor">Initial value of the Descriptor property.</param>
        public static ChannelShippingMap CreateChannelShippingMap(global::System.Guid id, global::System.DateTime modified, global::System.Guid channelID, global::System.String descriptor)
        {
            // This overload is not added to any context and does not touch _Updating. It sets
            // ChannelID as a plain value but not the Channel navigation, and leaves
            // ShippingMethodID null, which Saving reports until one is assigned. A null descriptor
            // throws in its setter.
            ChannelShippingMap channelShippingMap = new ChannelShippingMap();
            channelShippingMap.ID = id;
            channelShippingMap.Modified = modified;
            channelShippingMap.ChannelID = channelID;
            channelShippingMap.Descriptor = descriptor;
            return channelShippingMap;
        }
        #endregion
        #region Primitive Properties

        /// <summary>
        /// No Metadata Documentation available.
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
                // Re-assigning the same key raises no notifications. A different value is reported
                // as a key change, which the change tracker refuses for an attached entity.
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
                // There is no equality guard, so every assignment raises both notifications.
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
        public global::System.String Descriptor
        {
            get
            {
                return _Descriptor;
            }
            set
            {
                this.ReportPropertyChanging("Descriptor");
                // Non-nullable, so null throws. Saving also rejects a descriptor that
                // Caltanex.Validation.Empty treats as empty.
                this._Descriptor = StructuralObject.SetValidValue(value, false, "Descriptor");
                this.ReportPropertyChanged("Descriptor");
            }
        }
        private global::System.String _Descriptor;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public Nullable<global::System.Guid> ShippingMethodID
        {
            get
            {
                return _ShippingMethodID;
            }
            set
            {
                // The nullable type lets null through here; Saving is where a missing shipping
                // method ID is rejected.
                this.ReportPropertyChanging("ShippingMethodID");
                this._ShippingMethodID = StructuralObject.SetValidValue(value, "ShippingMethodID");
                this.ReportPropertyChanged("ShippingMethodID");
            }
        }
        private Nullable<global::System.Guid> _ShippingMethodID;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public global::System.String Class
        {
            get
            {
                return _Class;
            }
            set
            {
                this.ReportPropertyChanging("Class");
                // True marks Class as nullable, so null is stored as is, and no Saving rule checks
                // it.
                this._Class = StructuralObject.SetValidValue(value, true, "Class");
                this.ReportPropertyChanged("Class");
            }
        }
        private global::System.String _Class;

        #endregion


        #region Navigation Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmRelationshipNavigationProperty("Callator", "ChannelChannelShippingMap", "Channel")]
        [System.Xml.Serialization.XmlIgnore()]
        [System.Xml.Serialization.SoapIgnore()]
        [DataMember()]
        public Channel Channel
        {
            get
            {
                // The result is null until a channel is assigned or loaded. Saving's Channel ==
                // null test reads this getter.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Channel>("Callator.ChannelChannelShippingMap", "Channel").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Channel>("Callator.ChannelChannelShippingMap", "Channel").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<Channel> ChannelReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Channel>("Callator.ChannelChannelShippingMap", "Channel");
            }
            set
            {
                // A null reference is ignored; a non-null one is installed as this end of the
                // relationship.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Channel>("Callator.ChannelChannelShippingMap", "Channel", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmRelationshipNavigationProperty("Callator", "ShippingMethodChannelShippingMap", "ShippingMethod")]
        [System.Xml.Serialization.XmlIgnore()]
        [System.Xml.Serialization.SoapIgnore()]
        [DataMember()]
        public ShippingMethod ShippingMethod
        {
            get
            {
                // This is a separate relationship end from the ShippingMethodID scalar, and Saving
                // checks only the scalar.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ShippingMethod>("Callator.ShippingMethodChannelShippingMap", "ShippingMethod").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ShippingMethod>("Callator.ShippingMethodChannelShippingMap", "ShippingMethod").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<ShippingMethod> ShippingMethodReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ShippingMethod>("Callator.ShippingMethodChannelShippingMap", "ShippingMethod");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ShippingMethod>("Callator.ShippingMethodChannelShippingMap", "ShippingMethod", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmRelationshipNavigationProperty("Callator", "FK_ChannelShippingMapAlternates_ChannelShippingMap", "ChannelShippingMapAlternate")]
        [System.Xml.Serialization.XmlIgnore()]
        [System.Xml.Serialization.SoapIgnore()]
        [DataMember()]
        public EntityCollection<ChannelShippingMapAlternate> Alternates
        {
            get
            {
                // Returns the collection end of the relationship whose other end is each
                // alternate's ShippingMap property, so both sides describe the same parent-child
                // link.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ChannelShippingMapAlternate>("Callator.FK_ChannelShippingMapAlternates_ChannelShippingMap", "ChannelShippingMapAlternate");
            }
            set
            {
                // A null collection is ignored and the current one is kept.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ChannelShippingMapAlternate>("Callator.FK_ChannelShippingMapAlternates_ChannelShippingMap", "ChannelShippingMapAlternate", value);
                }
            }
        }

        #endregion

    }
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityType(NamespaceName = "Callator", Name = "ChannelShippingMapAlternate")]
    [Serializable()]
    [DataContract(IsReference = true)]
    public class ChannelShippingMapAlternate : CallatorObject, ICallatorObject
	{
		#region Refresh
		/// <summary>
		/// The override is empty; nothing is reloaded.
		/// </summary>
		public override void Refresh()
		{
		}
		#endregion



		#region Saved
		/// <summary>
		/// No post-save work; always Successfull.
		/// </summary>
		public override UpdateResults Saved()
		{
			return UpdateResults.Successfull;
		}
		#endregion

		#region Saving
		public override ValidationResults Saving()
		{
			// Follows the same collect-all pattern as the map's Saving. The parent rule tests only
			// ShippingMapID against Guid.Empty, not the ShippingMap navigation, so an alternate
			// built from a parent ID alone can pass it.
			ValidationResults Results = ValidationResults.Valid;
			if (Caltanex.Validation.Empty(this.Descriptor))
			{
				this.AddError("Descriptor", "Please enter a descriptor");
				Results = ValidationResults.Invalid;
			}
			if (this.ShippingMapID == Guid.Empty)
			{
				this.AddError("ShippingMapID", "Please select a parent Shipping Map");
				Results = ValidationResults.Invalid;
			}
			return Results;
		}
		#endregion

		#region CreateChannelShippingMapAlternate

		/// <summary>
		/// Create a new ChannelShippingMapAlternate object.
		/// </summary>
		public static ChannelShippingMapAlternate CreateChannelShippingMapAlternate(ChannelShippingMap ShippingMap)
		{
			// Descriptor is written straight to its field as a non-null empty string, bypassing
			// the setter and its notifications. ShippingMapID itself is not assigned here; only
			// the ShippingMap navigation is set.
			ChannelShippingMapAlternate sma = new ChannelShippingMapAlternate();
			sma.ID = Database.NewGuid();
			sma.ShippingMap = ShippingMap;
			sma._Descriptor = string.Empty;
			// ShippingMap must be non-null and carry a DataContext; the alternate is added to its
			// parent's context.
			ShippingMap.DataContext.AddToChannelShippingMapAlternates(sma);
			sma._Updating = false;
			return sma;
		}

		/// <summary>
		/// Create a new ChannelShippingMapAlternate object.
		/// <param name="DataContext">Required.  Parent DataContext.</param>
		/// <param name="ShippingMapID">Required.  Parent shipping map ID.</param>
		/// </summary>
		public static ChannelShippingMapAlternate CreateChannelShippingMapAlternate(CallatorContainer DataContext, Guid ShippingMapID)
		{
			// This overload is for callers holding only the parent's ID. ShippingMapID is assigned
			// directly, the ShippingMap navigation is left unset, and the object is added to the
			// given DataContext, which must be non-null. A Guid.Empty parent ID is accepted here
			// but fails Saving.
			ChannelShippingMapAlternate sma = new ChannelShippingMapAlternate();
			sma.ID = Database.NewGuid();
			sma.ShippingMapID = ShippingMapID;
			sma._Descriptor = string.Empty;			
			DataContext.AddToChannelShippingMapAlternates(sma);
			sma._Updating = false;
			return sma;
		}

		/// <summary>
		/// Create a new ChannelShippingMapAlternate object.
		/// </summary>
		/// <param name="id">Initial value of the ID property.</param>
		/// <param name="modified">Initial value of the Modified property.</param>
		/// <param name="shippingMapID">Initial value of the ShippingMapID property.</param>
		/// <param name="descriptor">Initial value of the Descriptor property.</param>
		public static ChannelShippingMapAlternate CreateChannelShippingMapAlternate(global::System.Guid id, global::System.DateTime modified, global::System.Guid shippingMapID, global::System.String descriptor)
		{
			// This overload is not added to any context and leaves _Updating alone. Every value
			// goes through its setter, so a null descriptor throws.
			ChannelShippingMapAlternate channelShippingMapAlternate = new ChannelShippingMapAlternate();
			channelShippingMapAlternate.ID = id;
			channelShippingMapAlternate.Modified = modified;
			channelShippingMapAlternate.ShippingMapID = shippingMapID;
			channelShippingMapAlternate.Descriptor = descriptor;
			return channelShippingMapAlternate;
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
				// Re-assigning the current key is a no-op; a different value is reported as a key
				// change, which the change tracker refuses for an attached entity.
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
		public global::System.Guid ShippingMapID
		{
			get
			{
				return _ShippingMapID;
			}
			set
			{
				this.ReportPropertyChanging("ShippingMapID");
				// There is no equality check, so every assignment raises notifications. This
				// scalar, not the ShippingMap navigation, is what Saving tests for a parent.
				this._ShippingMapID = StructuralObject.SetValidValue(value, "ShippingMapID");
				this.ReportPropertyChanged("ShippingMapID");
			}
		}
		private global::System.Guid _ShippingMapID;

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMember()]
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
		public global::System.String Descriptor
		{
			get
			{
				return _Descriptor;
			}
			set
			{
				this.ReportPropertyChanging("Descriptor");
				// False makes Descriptor non-nullable, so null throws here. The two parent-based
				// factories avoid the setter by writing an empty string straight to the field.
				this._Descriptor = StructuralObject.SetValidValue(value, false, "Descriptor");
				this.ReportPropertyChanged("Descriptor");
			}
		}
		private global::System.String _Descriptor;

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMember()]
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
		public global::System.String Class
		{
			get
			{
				return _Class;
			}
			set
			{
				this.ReportPropertyChanging("Class");
				// True marks Class as nullable, so null is accepted and stored.
				this._Class = StructuralObject.SetValidValue(value, true, "Class");
				this.ReportPropertyChanged("Class");
			}
		}
		private global::System.String _Class;

		#endregion


		#region Navigation Properties

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmRelationshipNavigationProperty("Callator", "FK_ChannelShippingMapAlternates_ChannelShippingMap", "ChannelShippingMap")]
		[System.Xml.Serialization.XmlIgnore()]
		[System.Xml.Serialization.SoapIgnore()]
		[DataMember()]
		public ChannelShippingMap ShippingMap
		{
			get
			{
				// Reads this end of FK_ChannelShippingMapAlternates_ChannelShippingMap; the other
				// end is the map's Alternates collection. The result is null when no parent has
				// been assigned or loaded.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ChannelShippingMap>("Callator.FK_ChannelShippingMapAlternates_ChannelShippingMap", "ChannelShippingMap").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ChannelShippingMap>("Callator.FK_ChannelShippingMapAlternates_ChannelShippingMap", "ChannelShippingMap").Value = value;
			}
		}
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[BrowsableAttribute(false)]
		[DataMember()]
		public EntityReference<ChannelShippingMap> ShippingMapReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ChannelShippingMap>("Callator.FK_ChannelShippingMapAlternates_ChannelShippingMap", "ChannelShippingMap");
			}
			set
			{
				// A null reference is ignored; a non-null one becomes this end of the
				// relationship.
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ChannelShippingMap>("Callator.FK_ChannelShippingMapAlternates_ChannelShippingMap", "ChannelShippingMap", value);
				}
			}
		}
		#endregion
	}
}
