/*
 * Represents one link between a channel and a payment type, stored under a display name. Entity
 * Framework change tracking covers each scalar property, and the Channel and PaymentType links are
 * looked up through the relationship manager. The first factory builds a new map with a generated
 * key, links it to a channel and registers it in that channel's data context; the second only
 * fills scalar fields and registers nothing. Before a save, Saving checks that a name, a payment
 * type and a channel are all present, and it collects every failure rather than stopping at the
 * first; Saved and Refresh do no work.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Xml.Serialization;

namespace Evolution.API
{
    [Serializable]
    [EdmEntityTypeAttribute(NamespaceName="Callator", Name="ChannelPaymentMap")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public class ChannelPaymentMap : CallatorObject, ICallatorObject
    {

        #region Factory Methods

        /// <summary>
        /// Writes the generated key into _ID directly, so no property-change notification is raised
        /// for it. It links the channel before the map is added to c.DataContext, and only then
        /// clears _Updating. c must not be null and must expose a DataContext, since both are
        /// dereferenced. Name and PaymentType are left unset, so a save without them fails in
        /// Saving.
        /// </summary>
        public static ChannelPaymentMap CreateChannelPaymentMap(Channel c)
        {
            ChannelPaymentMap map = new ChannelPaymentMap();
            map._ID = Database.NewGuid();
            map.Channel = c;
            c.DataContext.AddToChannelPaymentMaps(map);
            map._Updating = false;
            return map;
        }

        /// <summary>
        /// Assigns each value through its public setter, so each one raises change notifications
        /// and passes through StructuralObject.SetValidValue; a null name is rejected there because
        /// Name is non-nullable. The map is not attached to any context and no Channel or
        /// PaymentType object is linked, so Saving reports both as missing until the navigation
        /// properties are set.
        /// </summary>
        public static ChannelPaymentMap CreateChannelPaymentMap(global::System.Guid id, global::System.DateTime modified, global::System.Guid channelID, global::System.String name, global::System.Guid paymentTypeID)
        {
            ChannelPaymentMap channelPaymentMap = new ChannelPaymentMap();
            channelPaymentMap.ID = id;
            channelPaymentMap.Modified = modified;
            channelPaymentMap.ChannelID = channelID;
            channelPaymentMap.Name = name;
            channelPaymentMap.PaymentTypeID = paymentTypeID;
            return channelPaymentMap;
        }

        #endregion

        #region Primitive Properties
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Only the key setter compares before writing, so assigning the same ID again
                // raises no change events; the other setters report a change even when the value
                // is unchanged.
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
        /// Modified is a non-nullable DateTime, so a map from the channel factory keeps the default
        /// DateTime value until something assigns it.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        private global::System.DateTime _Modified;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Guid> ModifiedByID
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
        private global::System.Nullable<global::System.Guid> _ModifiedByID;
    
        /// <summary>
        /// This scalar is separate from the Channel navigation property, and Saving requires both
        /// to be set.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                this.ReportPropertyChanging("Name");
                // The false argument marks the string as non-nullable, so SetValidValue rejects
                // null instead of storing it.
                this._Name = StructuralObject.SetValidValue(value, false, "Name");
                this.ReportPropertyChanged("Name");
            }
        }
        private global::System.String _Name;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Guid PaymentTypeID
        {
            get
            {
                return _PaymentTypeID;
            }
            set
            {
                this.ReportPropertyChanging("PaymentTypeID");
                this._PaymentTypeID = StructuralObject.SetValidValue(value, "PaymentTypeID");
                this.ReportPropertyChanged("PaymentTypeID");
            }
        }
        private global::System.Guid _PaymentTypeID;
    
        #endregion
   
        #region Navigation Properties

        /// <summary>
        /// The related object is reached through the relationship manager rather than a field.
        /// XmlIgnore and SoapIgnore keep it out of XML and SOAP serialization, while the data
        /// contract still includes it.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "ChannelChannelPaymentMap", "Channel")]
        public Channel Channel
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Channel>("Callator.ChannelChannelPaymentMap", "Channel").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Channel>("Callator.ChannelChannelPaymentMap", "Channel").Value = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public EntityReference<Channel> ChannelReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Channel>("Callator.ChannelChannelPaymentMap", "Channel");
            }
            set
            {
                // A null assignment is ignored and the current reference stays in place; a
                // non-null one is handed to InitializeRelatedReference to become this map's
                // Channel reference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Channel>("Callator.ChannelChannelPaymentMap", "Channel", value);
                }
            }
        }
    
        /// <summary>
        /// Saving requires this object and not just PaymentTypeID, so a map whose related
        /// PaymentType resolves to null fails validation.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "PaymentTypeChannelPaymentMap", "PaymentType")]
        public PaymentType PaymentType
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PaymentType>("Callator.PaymentTypeChannelPaymentMap", "PaymentType").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PaymentType>("Callator.PaymentTypeChannelPaymentMap", "PaymentType").Value = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public EntityReference<PaymentType> PaymentTypeReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PaymentType>("Callator.PaymentTypeChannelPaymentMap", "PaymentType");
            }
            set
            {
                // Same null rule as ChannelReference: null leaves the existing PaymentType
                // reference untouched.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<PaymentType>("Callator.PaymentTypeChannelPaymentMap", "PaymentType", value);
                }
            }
        }

        #endregion



        #region CallatorObject Members

        /// <summary>
        /// The empty body means a refresh leaves every value as it is.
        /// </summary>
        public override void Refresh()
        {

        }

        public override UpdateResults Saved()
        {
            //nothing to do after save completed so far
            return UpdateResults.Successfull;
        }

        /// <summary>
        /// Runs every check and returns Invalid if any of them failed, so the caller gets one error
        /// per bad field. For example, a map with an empty name and no channel gets two errors,
        /// keyed Name and ChannelID, while the payment-type check passes if both PaymentTypeID and
        /// the PaymentType object are set.
        /// </summary>
        public override ValidationResults Saving()
        {
            ValidationResults ret = ValidationResults.Valid;

            // What counts as empty is decided by Caltanex.Validation.Empty; the error is keyed by
            // the property name.
            if (Caltanex.Validation.Empty(_Name))
            {
                this.AddError("Name", "Please enter a channel Payment Type");
                ret = ValidationResults.Invalid;
            }

            // The foreign key value and the resolved PaymentType object must both be present; a
            // map with a non-empty PaymentTypeID but a null PaymentType still fails.
            if (_PaymentTypeID == Guid.Empty || PaymentType == null)
            {
                this.AddError("PaymentTypeID", "Please enter a Payment Type");
                ret = ValidationResults.Invalid;
            }

            // The same two-part rule applies to the channel: a non-empty ChannelID and a linked
            // Channel object.
            if (_ChannelID == Guid.Empty || Channel == null)
            {
                this.AddError("ChannelID", "Channel Required.");
                ret = ValidationResults.Invalid;
            }
            return ret;
        }
        #endregion

    }
}
