/*
 * Defines an Entity Framework entity for one price line of a revision: a required decimal price,
 * an optional alias, optional float bounds on units and an optional package ID. Scalar setters
 * report changes around each assignment and pass values through StructuralObject.SetValidValue,
 * while the links to the owning PriceListRevision and to an optional Product go through the
 * RelationshipManager by association name. Of the three factories, the generated one fills only
 * the required values, the one taking a revision also defaults the alias and adds the line to that
 * revision's DataContext, and the one taking a Product as well calls the latter and then links the
 * product.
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
	/// Entity mapped to the PriceListRevisionDetail type in the Callator model. It is one price
	/// line of a revision, with an optional product, unit range and package.
	/// </summary>
	[EdmEntityTypeAttribute(NamespaceName="Callator", Name="PriceListRevisionDetail")]
    [Serializable()]    
    [DataContractAttribute(IsReference=true)]
    public class PriceListRevisionDetail : CallatorObject, ICallatorObject
    {
        /// <summary>
        /// Builds a detached line from its required values through the property setters; Alias
        /// stays null here, whereas the factory taking a revision sets it to an empty string, and
        /// no revision or context is involved.
        /// </summary>
        public static PriceListRevisionDetail CreatePriceListRevisionDetail(global::System.Guid id, global::System.DateTime modified, global::System.Decimal price)
        {
            PriceListRevisionDetail priceListRevisionDetail = new PriceListRevisionDetail();
            priceListRevisionDetail.ID = id;
            priceListRevisionDetail.Modified = modified;
            priceListRevisionDetail.Price = price;
            return priceListRevisionDetail;
        }
        /// <summary>
        /// Entity key of the line; the factory taking a revision fills it from Database.NewGuid.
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
                // Only a different value is reported, since Entity Framework refuses to modify the
                // key of a tracked entity; assigning the same key again does nothing.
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
                // Reports a change even when the new value equals the old one, as do the setters
                // below.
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
        /// <summary>
        /// Non-nullable decimal with no sign or range check, so zero or negative prices are stored
        /// as given; the revision factory starts it at 0.
        /// </summary>
        private global::System.Decimal _Price;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal Price
        {
            get
            {
                return _Price;
            }
            set
            {
                ReportPropertyChanging("Price");
                _Price = StructuralObject.SetValidValue(value, "Price");
                ReportPropertyChanged("Price");
            }
        }
        private global::System.String _Alias;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Alias
        {
            get
            {
                return _Alias;
            }
            set
            {
                ReportPropertyChanging("Alias");
                // The true argument lets SetValidValue accept null, matching IsNullable=true.
                _Alias = StructuralObject.SetValidValue(value, true, "Alias");
                ReportPropertyChanged("Alias");
            }
        }
        /// <summary>
        /// Nullable lower bound on units; null means no lower bound is recorded.
        /// </summary>
        private global::System.Nullable<global::System.Single> _MinUnits;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Single> MinUnits
        {
            get
            {
                return _MinUnits;
            }
            set
            {
                ReportPropertyChanging("MinUnits");
                _MinUnits = StructuralObject.SetValidValue(value, "MinUnits");
                ReportPropertyChanged("MinUnits");
            }
        }
        /// <summary>
        /// Neither setter compares the two bounds, so they are set independently: MinUnits 10 with
        /// MaxUnits 5 is accepted as it stands.
        /// </summary>
        private global::System.Nullable<global::System.Single> _MaxUnits;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Single> MaxUnits
        {
            get
            {
                return _MaxUnits;
            }
            set
            {
                ReportPropertyChanging("MaxUnits");
                _MaxUnits = StructuralObject.SetValidValue(value, "MaxUnits");
                ReportPropertyChanged("MaxUnits");
            }
        }
        /// <summary>
        /// Kept only as a scalar Guid; this class has no navigation property for the package, so
        /// reading it yields the key alone.
        /// </summary>
        private global::System.Nullable<global::System.Guid> _PackageID;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> PackageID
        {
            get
            {
                return _PackageID;
            }
            set
            {
                ReportPropertyChanging("PackageID");
                _PackageID = StructuralObject.SetValidValue(value, "PackageID");
                ReportPropertyChanged("PackageID");
            }
        }
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_PriceListRevisionDetails_PriceListRevisions", "PriceListRevisions")]
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        public PriceListRevision PriceListRevision
        {
            get
            {
                // Returns the Value of the reference, which is null when no revision is related or
                // the related one has not been loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PriceListRevision>("Callator.FK_PriceListRevisionDetails_PriceListRevisions", "PriceListRevisions").Value;
            }
            // Assigning a revision moves the line to it, and the line then appears in that
            // revision's PriceListRevisionDetails; assigning null unlinks it.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PriceListRevision>("Callator.FK_PriceListRevisionDetails_PriceListRevisions", "PriceListRevisions").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<PriceListRevision> PriceListRevisionReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PriceListRevision>("Callator.FK_PriceListRevisionDetails_PriceListRevisions", "PriceListRevisions");
            }
            set
            {
                // A null value is ignored; a non-null one, as passed in by deserialization through
                // the DataMember attribute, is wired in by InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<PriceListRevision>("Callator.FK_PriceListRevisionDetails_PriceListRevisions", "PriceListRevisions", value);
                }
            }
        }
        /// <summary>
        /// Product end of the ProductPriceListRevisionDetail association; a line with no product
        /// keeps null here.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "ProductPriceListRevisionDetail", "Product")]
        public Product Product
        {
            get
            {
                // Null when no product is related or the related one has not been loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("Callator.ProductPriceListRevisionDetail", "Product").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("Callator.ProductPriceListRevisionDetail", "Product").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Product> ProductReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("Callator.ProductPriceListRevisionDetail", "Product");
            }
            set
            {
                // As with the revision reference, a null value is ignored.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Product>("Callator.ProductPriceListRevisionDetail", "Product", value);
                }
            }
        }

        /// <summary>
        /// Nothing is reloaded for a price line.
        /// </summary>
        public override void Refresh()
        {
        }

        /// <summary>
        /// No checks are made: every line, including one with a zero price, is reported valid
        /// before it is saved.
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
        /// Create a new PriceListRevisionDetail object.
        /// </summary>
        /// <param name="plr">The price list revision the new detail belongs to.</param>
        public static PriceListRevisionDetail CreatePriceListRevisionDetail(PriceListRevision plr)
        {
            // Builds a line under plr and registers it in plr's DataContext, so plr must be
            // non-null because its DataContext is read.
            PriceListRevisionDetail priceListRevisionDetail = new PriceListRevisionDetail();
            // ID goes through its setter, while Alias and Price are written straight to the
            // fields, so only the key assignment raises change notifications.
            priceListRevisionDetail.ID = Database.NewGuid();
            // Empty string rather than null; MinUnits, MaxUnits, PackageID and ModifiedByID stay
            // null, and Modified keeps default(DateTime).
            priceListRevisionDetail._Alias = String.Empty;
            priceListRevisionDetail._Price = 0;
            // The revision link is set before the line is added to the context.
            priceListRevisionDetail.PriceListRevision = plr;
            // Registers the line with the context of its revision, so a later save of that context
            // inserts it.
            plr.DataContext.AddToPriceListRevisionDetailSet(priceListRevisionDetail);
            // Cleared last, once the defaults and the link are in place.
            priceListRevisionDetail._Updating = false;
            return priceListRevisionDetail;
        }

        /// <summary>
        /// Create a new PriceListRevisionDetail object.
        /// </summary>
        /// <param name="plr">The price list revision the new detail belongs to.</param>
        /// <param name="p">The product the new detail is priced for.</param>
        public static PriceListRevisionDetail CreatePriceListRevisionDetail(PriceListRevision plr, Product p)
        {
            // Reusing the one-argument factory means the line already has its key, its defaults,
            // its revision link and its place in the context before the product is set.
            PriceListRevisionDetail priceListRevisionDetail = CreatePriceListRevisionDetail(plr);
            // The flag is raised only for the Product assignment and cleared again afterwards, so
            // the line leaves this factory with the flag in the same state as one from the
            // one-argument factory.
            priceListRevisionDetail._Updating = true;
            // A null p leaves the line without a product, as the reference Value simply stays
            // null.
            priceListRevisionDetail.Product = p;
            priceListRevisionDetail._Updating = false;
            return priceListRevisionDetail;
        }
        #endregion
    }
}
