/*
 * Defines the Entity Framework entity for a named setting of a ChannelProduct: a required
 * SettingName, an optional string Value and a ChannelProductID, with the parent itself reachable
 * as the Product navigation property. The parent-based factories give the object a new key, link
 * it to its ChannelProduct and add it to that product's DataContext. The field-based factory only
 * assigns values through the setters. Each scalar setter wraps StructuralObject.SetValidValue in
 * changing and changed notifications, and the lifecycle overrides add no behaviour of their own.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Data.Objects.DataClasses;


namespace Evolution.API
{
    /// <summary>
    ///    Product selling channel product setting table
    /// </summary>
    [Serializable()]
    [DataContract(IsReference = true)]
    [EdmEntityType(NamespaceName = "Callator", Name = "ChannelProductSetting")]
    public class ChannelProductSetting : CallatorObject, ICallatorObject
    {
		#region Refresh
		/// <summary>
		/// The override is empty, so a refresh request leaves every property exactly as it is.
		/// </summary>
		public override void Refresh()
		{
		}
		#endregion

		#region Saved
		/// <summary>
		/// No post-save work is done; the result is always Successfull.
		/// </summary>
		public override UpdateResults Saved()
		{
			return UpdateResults.Successfull;
		}
		#endregion

		#region Saving
		/// <summary>
		/// No rules are checked here, so no errors are ever added. The only required-value
		/// enforcement comes from the setters; for example, a null SettingName throws in its setter
		/// rather than failing here.
		/// </summary>
		public override ValidationResults Saving()
		{
			return ValidationResults.Valid;
		}
		#endregion

        #region CreateChannelProductSetting
        /// <summary>
        /// Create a new ChannelProductSetting object.
        /// </summary>
        /// <param name="cp">Parent channel product.</param>
        public static ChannelProductSetting CreateChannelProductSetting(ChannelProduct cp)
        {
            // The new setting gets a fresh key from Database.NewGuid, is linked to its parent
            // through Product, and is added to the parent's DataContext. If cp is null, or has no
            // DataContext, the AddToChannelProductSettings call throws. SettingName is not set and
            // stays null until assigned.
            ChannelProductSetting o = new ChannelProductSetting();
            o.ID = Database.NewGuid();
            o.Product = cp;
            cp.DataContext.AddToChannelProductSettings(o);
            // _Updating is lowered only after linking and registration, so the caller receives the
            // object with the flag false.
            o._Updating = false;
            return o;
        }

        /// <summary>
        /// Reuses the single-argument factory, then sets SettingName between raising and lowering
        /// _Updating, so the object is returned with the flag false, as in the first overload. A
        /// null SettingName throws in the setter after the object has already been added to the
        /// context.
        /// </summary>
        public static ChannelProductSetting CreateChannelProductSetting(ChannelProduct cp, string SettingName)
        {
            ChannelProductSetting o = ChannelProductSetting.CreateChannelProductSetting(cp);
            o._Updating = true;
            o.SettingName = SettingName;
            o._Updating = false;
            return o;
        }



        /// <summary>
        /// Create a new ChannelProductSetting object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="channelProductID">Initial value of the ChannelProductID property.</param>
        /// <param name="settingName">Initial value of the SettingName property.</param>
        public static ChannelProductSetting CreateChannelProductSetting(global::System.Guid id, global::System.DateTime modified, global::System.Guid channelProductID, string settingName)
        {
            // Unlike the parent-based overloads, this one neither adds the object to a context nor
            // touches _Updating. It sets ChannelProductID as a plain value rather than through
            // Product, and a null settingName throws in its setter.
            ChannelProductSetting channelProductSetting = new ChannelProductSetting();
            channelProductSetting.ID = id;
            channelProductSetting.Modified = modified;
            channelProductSetting.ChannelProductID = channelProductID;
            channelProductSetting.SettingName = settingName;
            return channelProductSetting;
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
                // Assigning the current key again raises no notifications. Any other value is
                // reported as a change to an entity key property, which the Entity Framework
                // change tracker refuses once the entity is attached.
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
                // There is no equality check, unlike ID, so every assignment raises both
                // notifications, even one that stores the same value.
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
        public global::System.Guid ChannelProductID
        {
            get
            {
                return _ChannelProductID;
            }
            set
            {
                this.ReportPropertyChanging("ChannelProductID");
                this._ChannelProductID = StructuralObject.SetValidValue(value, "ChannelProductID");
                this.ReportPropertyChanged("ChannelProductID");
            }
        }
        private global::System.Guid _ChannelProductID;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        public global::System.String SettingName
        {
            get
            {
                return _SettingName;
            }
            set
            {
                this.ReportPropertyChanging("SettingName");
                // The false argument marks the string as non-nullable, so null throws a
                // ConstraintException here. The Value setter passes true and accepts null.
                this._SettingName = StructuralObject.SetValidValue(value, false, "SettingName");
                this.ReportPropertyChanged("SettingName");
            }
        }
        private global::System.String _SettingName;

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
        /// No Metadata Documentation available.
        /// </summary>
        
        [EdmRelationshipNavigationProperty("Callator", "ChannelProductChannelProductSetting", "ChannelProduct")]
        [System.Xml.Serialization.XmlIgnore()]
        [System.Xml.Serialization.SoapIgnore()]
        [DataMember()]
        public ChannelProduct Product
        {
            get
            {
                // Reads this end of the ChannelProductChannelProductSetting relationship. The
                // result is null when no parent has been assigned or loaded, and assigning relinks
                // the setting to another ChannelProduct.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ChannelProduct>("Callator.ChannelProductChannelProductSetting", "ChannelProduct").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ChannelProduct>("Callator.ChannelProductChannelProductSetting", "ChannelProduct").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<ChannelProduct> ProductReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ChannelProduct>("Callator.ChannelProductChannelProductSetting", "ChannelProduct");
            }
            set
            {
                // A null assignment is ignored and the existing reference is kept; a non-null one
                // is installed as this end of the relationship.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ChannelProduct>("Callator.ChannelProductChannelProductSetting", "ChannelProduct", value);
                }
            }
        }

        #endregion

    }

}
