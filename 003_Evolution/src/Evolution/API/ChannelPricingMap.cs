/*
 * Holds one pricing rule for a channel. The rule covers which part of the product range applies (a
 * subset type, an optional subset ID, a price band and a text filter) and how prices are adjusted
 * (an adjustment type with an optional amount or percentage). Each scalar property goes through
 * Entity Framework change reporting, and the Channel link is held by the relationship manager. New
 * maps start with the AllProducts subset type and the BaseCost adjustment type, and they are added
 * to a data context before _Updating is cleared. Setting SubSetType raises SubsetTypeChanged
 * unless _Updating is set, and the integer wrappers route through the same setters. Saving accepts
 * any state.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Xml.Serialization;


namespace Evolution.API
{
    [Serializable]
    [EdmEntityTypeAttribute(NamespaceName="Callator", Name="ChannelPricingMap")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public class ChannelPricingMap : CallatorObject, ICallatorObject
    {
        /// <summary>
        /// Raised through OnSubSetTypeChanged after SubSetType is assigned, and suppressed while
        /// _Updating is true. It carries no data, so handlers read SubSetType from the sender.
        /// </summary>
        public event EventHandler<EventArgs> SubsetTypeChanged;


        #region Factory Methods

        /// <summary>
        /// Builds the map through the context overload, so the defaults and the context
        /// registration come first. It then sets _Updating around the Channel assignment and clears
        /// it again afterwards. c and its DataContext must not be null.
        /// </summary>
        public static ChannelPricingMap CreateChannelPricingMap(Channel c)
        {
            ChannelPricingMap map = CreateChannelPricingMap(c.DataContext);
            map._Updating = true;
            map.Channel = c;
            map._Updating = false;
            return map;
        }

        /// <summary>
        /// SubSetType is set while the map is brand new, so SubsetTypeChanged cannot have a
        /// subscriber yet and nobody is notified. AllProducts and BaseCost apply until a caller
        /// changes them. The key is written to _ID directly, which skips change notification, and
        /// the map is registered with DataContext before _Updating is cleared. No Channel is linked
        /// here.
        /// </summary>
        public static ChannelPricingMap CreateChannelPricingMap(CallatorContainer DataContext)
        {
            ChannelPricingMap map = new ChannelPricingMap();
            map._ID = Database.NewGuid();
            map.SubSetType = ChannelPriceSubsetTypes.AllProducts;
            map.AdjType = ChannelPriceMapAdjustmentTypes.BaseCost;
            DataContext.AddToChannelPricingMaps(map);
            map._Updating = false;
            return map;
        }

        /// <summary>
        /// Fills each field through its setter and registers the map with no context. The
        /// SubSetType assignment runs OnSubSetTypeChanged, but no handler can be attached to a
        /// newly created object yet.
        /// </summary>
        public static ChannelPricingMap CreateChannelPricingMap(global::System.Guid id, global::System.DateTime modified, global::System.Guid channelID, Evolution.API.ChannelPriceSubsetTypes subSetType, Evolution.API.ChannelPriceMapAdjustmentTypes adjType)
        {
            ChannelPricingMap channelPricingMap = new ChannelPricingMap();
            channelPricingMap.ID = id;
            channelPricingMap.Modified = modified;
            channelPricingMap.ChannelID = channelID;
            channelPricingMap.SubSetType = subSetType;
            channelPricingMap.AdjType = adjType;
            return channelPricingMap;
        }

        #endregion

        #region Primitive Properties

        /// <summary>
        /// Exposes SubSetType as a plain int for data binding; the Hidden setting keeps the
        /// designer from writing it into generated code. The cast back to the enum does not check
        /// range, so any int is accepted. For example, setting 2 stores (ChannelPriceSubsetTypes)2
        /// and raises SubsetTypeChanged just as a direct SubSetType assignment would.
        /// </summary>
        [Browsable(true)]
        [Bindable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int iSubSetType
        {
            get { return (int)this.SubSetType; }
            set { this.SubSetType = (ChannelPriceSubsetTypes)value; }
        }

        /// <summary>
        /// Integer view of AdjType with the same unchecked cast; unlike SubSetType, changing it
        /// raises no custom event.
        /// </summary>
        [Browsable(true)]
        [Bindable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int iAdjustmentType
        {
            get { return (int)this.AdjType; }
            set { this.AdjType = (ChannelPriceMapAdjustmentTypes)value; }
        }

        /// <summary>
        /// Checks _Updating first, so callers that set that flag can change SubSetType without
        /// raising the event; when no handler is attached, nothing is raised.
        /// </summary>
        private void OnSubSetTypeChanged() { if (!_Updating) { if (this.SubsetTypeChanged != null) this.SubsetTypeChanged(this, EventArgs.Empty); } }

    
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
                // Only the key setter compares before writing, so reassigning the same ID raises
                // no change events.
                if (_ID != value)
                {
                    this.ReportPropertyChanging("ID");
                    this._ID = StructuralObject.SetValidValue(value, "ID");
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Guid _ID;
    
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
        public Evolution.API.ChannelPriceSubsetTypes SubSetType
        {
            get
            {
                return _SubSetType;
            }
            set
            {
                this.ReportPropertyChanging("SubSetType");
                // The enum is cast to int for SetValidValue and the result is cast back, so the
                // stored value equals the one assigned, including values outside the declared enum
                // members.
                this._SubSetType = (Evolution.API.ChannelPriceSubsetTypes)StructuralObject.SetValidValue((int)value, "SubSetType");
                this.ReportPropertyChanged("SubSetType");
                // The event fires after ReportPropertyChanged, so handlers already see the new
                // value. It fires even when the new value equals the old one, because the setter
                // does not compare them.
                OnSubSetTypeChanged();
            }
        }
        private Evolution.API.ChannelPriceSubsetTypes _SubSetType;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Guid> SubSetID
        {
            get
            {
                return _SubSetID;
            }
            set
            {
                this.ReportPropertyChanging("SubSetID");
                this._SubSetID = StructuralObject.SetValidValue(value, "SubSetID");
                this.ReportPropertyChanged("SubSetID");
            }
        }
        private global::System.Nullable<global::System.Guid> _SubSetID;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Decimal> PriceFrom
        {
            get
            {
                return _PriceFrom;
            }
            set
            {
                this.ReportPropertyChanging("PriceFrom");
                this._PriceFrom = StructuralObject.SetValidValue(value, "PriceFrom");
                this.ReportPropertyChanged("PriceFrom");
            }
        }
        private global::System.Nullable<global::System.Decimal> _PriceFrom;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Decimal> PriceTo
        {
            get
            {
                return _PriceTo;
            }
            set
            {
                this.ReportPropertyChanging("PriceTo");
                this._PriceTo = StructuralObject.SetValidValue(value, "PriceTo");
                this.ReportPropertyChanged("PriceTo");
            }
        }
        private global::System.Nullable<global::System.Decimal> _PriceTo;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String SubSetTextFilter
        {
            get
            {
                return _SubSetTextFilter;
            }
            set
            {
                this.ReportPropertyChanging("SubSetTextFilter");
                // The true argument allows null, so clearing the filter stores null instead of
                // being rejected.
                this._SubSetTextFilter = StructuralObject.SetValidValue(value, true, "SubSetTextFilter");
                this.ReportPropertyChanged("SubSetTextFilter");
            }
        }
        private global::System.String _SubSetTextFilter;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public Evolution.API.ChannelPriceMapAdjustmentTypes AdjType
        {
            get
            {
                return _AdjType;
            }
            set
            {
                this.ReportPropertyChanging("AdjType");
                // Uses the same int round trip as SubSetType, but no event follows the change.
                this._AdjType = (Evolution.API.ChannelPriceMapAdjustmentTypes)StructuralObject.SetValidValue((int)value, "AdjType");
                this.ReportPropertyChanged("AdjType");
            }
        }
        private Evolution.API.ChannelPriceMapAdjustmentTypes _AdjType;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Decimal> Amount
        {
            get
            {
                return _Amount;
            }
            set
            {
                this.ReportPropertyChanging("Amount");
                this._Amount = StructuralObject.SetValidValue(value, "Amount");
                this.ReportPropertyChanged("Amount");
            }
        }
        private global::System.Nullable<global::System.Decimal> _Amount;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Single> Percentage
        {
            get
            {
                return _Percentage;
            }
            set
            {
                this.ReportPropertyChanging("Percentage");
                this._Percentage = StructuralObject.SetValidValue(value, "Percentage");
                this.ReportPropertyChanged("Percentage");
            }
        }
        private global::System.Nullable<global::System.Single> _Percentage;
    
        #endregion
   
        #region Navigation Properties

        /// <summary>
        /// Held by the relationship manager under the FK_ChannelPricingMap_Channels association.
        /// The setter only assigns the reference's Value and does not write ChannelID itself.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_ChannelPricingMap_Channels", "Channel")]
        public Evolution.API.Channel Channel
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.Channel>("Callator.FK_ChannelPricingMap_Channels", "Channel").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.Channel>("Callator.FK_ChannelPricingMap_Channels", "Channel").Value = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public EntityReference<Evolution.API.Channel> ChannelReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.Channel>("Callator.FK_ChannelPricingMap_Channels", "Channel");
            }
            set
            {
                // A null value is ignored and the existing reference is kept; otherwise the
                // supplied reference is attached through InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Evolution.API.Channel>("Callator.FK_ChannelPricingMap_Channels", "Channel", value);
                }
            }
        }

        #endregion

        #region CallatorObject Members

        /// <summary>
        /// The empty body means refreshing changes nothing.
        /// </summary>
        public override void Refresh()
        {

        }

        /// <summary>
        /// Always returns Successfull, so a caller checking the result after a save never sees a
        /// failure from this map.
        /// </summary>
        public override UpdateResults Saved()
        {
            //nothing to do after save completed so far
            return UpdateResults.Successfull;
        }

        /// <summary>
        /// Returns Valid unconditionally, so no field of this map is checked before a save.
        /// </summary>
        public override ValidationResults Saving()
        {
            return ValidationResults.Valid;
        }
        #endregion
    }
}
