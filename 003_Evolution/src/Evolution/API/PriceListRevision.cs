/*
 * Defines an Entity Framework entity for one revision of a price list, holding a start date, an
 * optional end date, a type byte and an optional markdown percent. Each scalar setter wraps its
 * assignment in ReportPropertyChanging and ReportPropertyChanged so change tracking sees the edit,
 * and passes the value through StructuralObject.SetValidValue first. The links to the owning
 * PriceList and to the detail lines are kept in no field of this class; they are read and written
 * through the RelationshipManager by the association names of the Callator model. New revisions
 * come from two factories, and only the one taking a PriceList registers the revision in a
 * DataContext.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Data.EntityClient;
using System.Runtime.Serialization;

#pragma warning disable 1591

namespace Evolution.API
{
	/// <summary>
	/// Entity mapped to the PriceListRevision type in the Callator model. It holds one dated
	/// revision of a price list, and the price lines for that revision are in
	/// PriceListRevisionDetails.
	/// </summary>
	[EdmEntityTypeAttribute(NamespaceName="Callator", Name="PriceListRevision")]
    [Serializable()]    
    [DataContractAttribute(IsReference=true)]
    public class PriceListRevision : CallatorObject, ICallatorObject
    {
        /// <summary>
        /// Builds a detached revision from the values that the model marks non-nullable, going
        /// through the property setters; it links no price list and adds the revision to no
        /// context, unlike the factory that takes a PriceList.
        /// </summary>
        public static PriceListRevision CreatePriceListRevision(global::System.Guid id, global::System.DateTime modified, global::System.DateTime startDate, global::System.Byte type)
        {
            PriceListRevision priceListRevision = new PriceListRevision();
            priceListRevision.ID = id;
            priceListRevision.Modified = modified;
            priceListRevision.StartDate = startDate;
            priceListRevision.Type = type;
            return priceListRevision;
        }
        /// <summary>
        /// Entity key of the revision; the factory taking a PriceList fills it from
        /// Database.NewGuid.
        /// </summary>
        private global::System.Guid _ID;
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
                // Only a different value is reported as a change, and Entity Framework refuses to
                // modify the key of a tracked entity, so assigning the same key again passes
                // without reporting anything.
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.DateTime _Modified;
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
                // Unlike the ID setter, this setter and those below report a change even when the
                // new value equals the old one.
                ReportPropertyChanging("Modified");
                _Modified = StructuralObject.SetValidValue(value, "Modified");
                ReportPropertyChanged("Modified");
            }
        }
        private global::System.Nullable<global::System.Guid> _ModifiedByID;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> ModifiedByID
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
        private global::System.DateTime _StartDate;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime StartDate
        {
            get
            {
                return _StartDate;
            }
            set
            {
                ReportPropertyChanging("StartDate");
                _StartDate = StructuralObject.SetValidValue(value, "StartDate");
                ReportPropertyChanged("StartDate");
            }
        }
        private global::System.String _Description;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Description
        {
            get
            {
                return _Description;
            }
            set
            {
                ReportPropertyChanging("Description");
                // The true argument lets SetValidValue accept null, matching IsNullable=true; with
                // false it would throw on a null string.
                _Description = StructuralObject.SetValidValue(value, true, "Description");
                ReportPropertyChanged("Description");
            }
        }
        private global::System.Nullable<global::System.DateTime> _EndDate;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> EndDate
        {
            get
            {
                return _EndDate;
            }
            set
            {
                ReportPropertyChanging("EndDate");
                _EndDate = StructuralObject.SetValidValue(value, "EndDate");
                ReportPropertyChanged("EndDate");
            }
        }
        /// <summary>
        /// Stored as a raw byte with no range check; the factory taking a PriceList starts it at 0.
        /// </summary>
        private global::System.Byte _Type;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Byte Type
        {
            get
            {
                return _Type;
            }
            set
            {
                ReportPropertyChanging("Type");
                _Type = StructuralObject.SetValidValue(value, "Type");
                ReportPropertyChanged("Type");
            }
        }
        /// <summary>
        /// Nullable, but the factory taking a PriceList writes 0, so new revisions carry zero
        /// rather than null.
        /// </summary>
        private global::System.Nullable<global::System.Double> _MarkDownPercent;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Double> MarkDownPercent
        {
            get
            {
                return _MarkDownPercent;
            }
            set
            {
                ReportPropertyChanging("MarkDownPercent");
                _MarkDownPercent = StructuralObject.SetValidValue(value, "MarkDownPercent");
                ReportPropertyChanged("MarkDownPercent");
            }
        }
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_PriceListRevisionDetails_PriceListRevisions", "PriceListRevisionDetails")]
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        public EntityCollection<PriceListRevisionDetail> PriceListRevisionDetails
        {
            get
            {
                // Adding a detail line to the returned EntityCollection also sets that line's
                // PriceListRevision end of the same association, and setting the line's end adds
                // it here.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<PriceListRevisionDetail>("Callator.FK_PriceListRevisionDetails_PriceListRevisions", "PriceListRevisionDetails");
            }
            set
            {
                // A null value is ignored, so this setter cannot detach the collection; because of
                // the DataMember attribute, deserialization hands its collection to
                // InitializeRelatedCollection through here.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<PriceListRevisionDetail>("Callator.FK_PriceListRevisionDetails_PriceListRevisions", "PriceListRevisionDetails", value);
                }
            }
        }
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_PriceListRevisions_PriceLists", "PriceLists")]
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        public PriceList PriceList
        {
            get
            {
                // Returns the Value of the reference, which is null when no price list is related
                // or the related one has not been loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PriceList>("Callator.FK_PriceListRevisions_PriceLists", "PriceLists").Value;
            }
            // Assigning a price list replaces any earlier one, and assigning null removes the
            // link.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PriceList>("Callator.FK_PriceListRevisions_PriceLists", "PriceLists").Value = value;
            }
        }
        /// <summary>
        /// Exposes the EntityReference itself, for calls such as Load or access to its EntityKey,
        /// and Browsable(false) hides it from property grids.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<PriceList> PriceListReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PriceList>("Callator.FK_PriceListRevisions_PriceLists", "PriceLists");
            }
            set
            {
                // As with the detail collection, a null value is ignored.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<PriceList>("Callator.FK_PriceListRevisions_PriceLists", "PriceLists", value);
                }
            }
        }

        /// <summary>
        /// Nothing is reloaded for a revision.
        /// </summary>
        public override void Refresh()
        {
        }

        /// <summary>
        /// No checks are made: every revision is reported valid before it is saved.
        /// </summary>
        public override ValidationResults Saving()
        {
            return ValidationResults.Valid;
        }

        /// <summary>
        /// Every save is reported successful with no further work.
        /// </summary>
        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }

        #region Factory Method

        /// <summary>
        /// Create a new PriceListRevision object.
        /// </summary>
        /// <param name="pl">The price list the new revision belongs to.</param>
        public static PriceListRevision CreatePriceListRevision(PriceList pl)
        {
            // Builds a revision under pl and registers it in pl's DataContext, so pl must be
            // non-null because its DataContext is read.
            PriceListRevision priceListRevision = new PriceListRevision();
            // ID goes through its setter, while the defaults below are written straight to the
            // fields, so only the key assignment raises change notifications.
            priceListRevision.ID = Database.NewGuid();
            // .Date drops the time of day: a call at 15:30 stores midnight of the same day.
            // EndDate, Description and ModifiedByID stay null, and Modified keeps
            // default(DateTime).
            priceListRevision._StartDate = DateTime.Now.Date;
            priceListRevision._Type = (Byte)0;
            priceListRevision._MarkDownPercent = 0;
            // The price list link is set before the revision is added to the context.
            priceListRevision.PriceList = pl;
            // Registers the revision with the context of its price list, so a later save of that
            // context inserts it.
            pl.DataContext.AddToPriceListRevisionSet(priceListRevision);
            // Cleared last, once the defaults and the link are in place; the detail factory taking
            // a Product sets the same flag around its own assignment and clears it the same way.
            priceListRevision._Updating = false;
            return priceListRevision;
        }
        #endregion
    }
}
