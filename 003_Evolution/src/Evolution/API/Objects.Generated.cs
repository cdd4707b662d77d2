using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using Caltanex;
using Caltanex.Text;

namespace Evolution.API {
    #region Entities
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable()]
    [EdmEntityType(NamespaceName="Callator", Name="InventoryTransferDetail")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public class InventoryTransferDetail : CallatorObject, ICallatorObject 
    {
        /// <summary>
        /// Create a new InventoryTransferDetail entity.
        /// </summary>
    	/// <param name="id">Initial value of the ID property.</param>
    	/// <param name="modified">Initial value of the Modified property.</param>
    	/// <param name="units">Initial value of the Units property.</param>
    	/// <param name="stockValue">Initial value of the StockValue property.</param>
        public static InventoryTransferDetail CreateInventoryTransferDetail(global::System.Guid id, global::System.DateTime modified, double units, decimal stockValue)
        {
            // The generated factory sets only the required columns. TransferID, ProductID,
            // PackageID and SerialNo stay null.
            return new InventoryTransferDetail() { ID = id, Modified = modified, Units = units, StockValue = stockValue };
        }
        private global::System.Guid _ID;
        /// <summary>
        /// Documentation is not available.
        /// </summary>
    	/// <remarks>
    	/// This property was automatically generated from the
    	/// source code at compile time. Any changes made 
    	/// to this property will be lost with the next compile
    	/// unless this comment is changed.
    	/// </remarks>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Guid ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                // The key is changed only when the new value differs. Setting the same ID again
                // raises no change notifications.
                if (this._ID != value)
                {
                    this.ReportPropertyChanging("ID");
                    this._ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ID");
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        
        private global::System.DateTime _Modified;
        /// <summary>
        /// Documentation is not available.
        /// </summary>
    	/// <remarks>
    	/// This property was automatically generated from the
    	/// source code at compile time. Any changes made 
    	/// to this property will be lost with the next compile
    	/// unless this comment is changed.
    	/// </remarks>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.DateTime Modified
        {
            get
            {
                return this._Modified;
            }
            set
            {
                this.ReportPropertyChanging("Modified");
                this._Modified = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Modified");
                this.ReportPropertyChanged("Modified");
            }
        }
        
        private global::System.Nullable<global::System.Guid> _ModifiedByID;
        /// <summary>
        /// Documentation is not available.
        /// </summary>
    	/// <remarks>
    	/// This property was automatically generated from the
    	/// source code at compile time. Any changes made 
    	/// to this property will be lost with the next compile
    	/// unless this comment is changed.
    	/// </remarks>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Guid> ModifiedByID
        {
            get
            {
                return this._ModifiedByID;
            }
            set
            {
                this.ReportPropertyChanging("ModifiedByID");
                this._ModifiedByID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ModifiedByID");
                this.ReportPropertyChanged("ModifiedByID");
            }
        }
        
        private global::System.Nullable<global::System.Guid> _TransferID;
        /// <summary>
        /// Documentation is not available.
        /// </summary>
    	/// <remarks>
    	/// This property was automatically generated from the
    	/// source code at compile time. Any changes made 
    	/// to this property will be lost with the next compile
    	/// unless this comment is changed.
    	/// </remarks>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Guid> TransferID
        {
            get
            {
                return this._TransferID;
            }
            set
            {
                this.ReportPropertyChanging("TransferID");
                this._TransferID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "TransferID");
                this.ReportPropertyChanged("TransferID");
            }
        }
        
        private double _Units;
        /// <summary>
        /// Documentation is not available.
        /// </summary>
    	/// <remarks>
    	/// This property was automatically generated from the
    	/// source code at compile time. Any changes made 
    	/// to this property will be lost with the next compile
    	/// unless this comment is changed.
    	/// </remarks>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double Units
        {
            get
            {
                return this._Units;
            }
            set
            {
                this.ReportPropertyChanging("Units");
                this._Units = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Units");
                this.ReportPropertyChanged("Units");
            }
        }
        
        private global::System.Nullable<global::System.Guid> _ProductID;
        /// <summary>
        /// Documentation is not available.
        /// </summary>
    	/// <remarks>
    	/// This property was automatically generated from the
    	/// source code at compile time. Any changes made 
    	/// to this property will be lost with the next compile
    	/// unless this comment is changed.
    	/// </remarks>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Guid> ProductID
        {
            get
            {
                return this._ProductID;
            }
            set
            {
                this.ReportPropertyChanging("ProductID");
                this._ProductID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ProductID");
                this.ReportPropertyChanged("ProductID");
            }
        }
        
        private string _SerialNo;
        /// <summary>
        /// Documentation is not available.
        /// </summary>
    	/// <remarks>
    	/// This property was automatically generated from the
    	/// source code at compile time. Any changes made 
    	/// to this property will be lost with the next compile
    	/// unless this comment is changed.
    	/// </remarks>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string SerialNo
        {
            get
            {
                return this._SerialNo;
            }
            set
            {
                this.ReportPropertyChanging("SerialNo");
                // Passing true allows SerialNo to be null.
                this._SerialNo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "SerialNo");
                this.ReportPropertyChanged("SerialNo");
            }
        }
        
        private decimal _StockValue;
        /// <summary>
        /// Documentation is not available.
        /// </summary>
    	/// <remarks>
    	/// This property was automatically generated from the
    	/// source code at compile time. Any changes made 
    	/// to this property will be lost with the next compile
    	/// unless this comment is changed.
    	/// </remarks>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public decimal StockValue
        {
            get
            {
                return this._StockValue;
            }
            set
            {
                this.ReportPropertyChanging("StockValue");
                this._StockValue = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "StockValue");
                this.ReportPropertyChanged("StockValue");
            }
        }
        
        private global::System.Nullable<global::System.Guid> _PackageID;
        /// <summary>
        /// Documentation is not available.
        /// </summary>
    	/// <remarks>
    	/// This property was automatically generated from the
    	/// source code at compile time. Any changes made 
    	/// to this property will be lost with the next compile
    	/// unless this comment is changed.
    	/// </remarks>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Guid> PackageID
        {
            get
            {
                return this._PackageID;
            }
            set
            {
                this.ReportPropertyChanging("PackageID");
                this._PackageID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "PackageID");
                this.ReportPropertyChanged("PackageID");
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_InventoryTransferDetails_InventoryTransfers", "InventoryTransfer")]
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        public InventoryTransfer Transfer
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<InventoryTransfer>("Callator.FK_InventoryTransferDetails_InventoryTransfers", "InventoryTransfer").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<InventoryTransfer>("Callator.FK_InventoryTransferDetails_InventoryTransfers", "InventoryTransfer").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<InventoryTransfer> TransferReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<InventoryTransfer>("Callator.FK_InventoryTransferDetails_InventoryTransfers", "InventoryTransfer");
            }
            set
            {
                // A null value is ignored, so assigning null to TransferReference never clears the
                // existing reference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<InventoryTransfer>("Callator.FK_InventoryTransferDetails_InventoryTransfers", "InventoryTransfer", value);
                }
            }
        }

        public override void Refresh() {

        }

        /// <summary>
        /// Detail lines have no checks of their own before saving, so every line is accepted.
        /// </summary>
        public override ValidationResults Saving()
        {
            return ValidationResults.Valid;
        }

        /// <summary>
        /// Nothing follows a save of a detail line.
        /// </summary>
        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }

        /// <summary>
        /// Creates a detail line under the given transfer with defaults of one unit, zero stock
        /// value and no serial number. The transfer must be attached to a data context, because the
        /// new line is added through it.
        /// </summary>
        public static InventoryTransferDetail CreateInventoryTransferDetail(InventoryTransfer it) {
            InventoryTransferDetail inventoryTransferDetail = new InventoryTransferDetail();
            // A new key is generated for each call, so repeated calls never produce the same ID.
            inventoryTransferDetail.ID = Database.NewGuid();
            // These defaults are written to the backing fields, so no property change is reported
            // for them.
            inventoryTransferDetail._StockValue = 0;
            inventoryTransferDetail._SerialNo = null;
            inventoryTransferDetail._Units = 1.0;
            // The transfer is linked before the line is added to the context, so the relationship
            // is already set when the context takes ownership of the line.
            inventoryTransferDetail.Transfer = it;
            it.DataContext.AddToInventoryTransferDetails(inventoryTransferDetail);
            // _Updating is cleared last, after the line is fully set up and attached.
            inventoryTransferDetail._Updating = false;
            return inventoryTransferDetail;
        }
    }
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable()]
    [EdmEntityType(NamespaceName="Callator", Name="KnowledgeBaseArticle")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public class KnowledgeBaseArticle : CallatorObject, ICallatorObject 
    {
        /// <summary>
        /// Create a new KnowledgeBaseArticle entity.
        /// </summary>
    	/// <param name="id">Initial value of the ID property.</param>
    	/// <param name="modified">Initial value of the Modified property.</param>
    	/// <param name="article">Initial value of the Article property.</param>
    	/// <param name="createdBy">Initial value of the CreatedBy property.</param>
    	/// <param name="date">Initial value of the Date property.</param>
    	/// <param name="private">Initial value of the Private property.</param>
    	/// <param name="articleDate">Initial value of the ArticleDate property.</param>
    	/// <param name="shortDescription">Initial value of the ShortDescription property.</param>
    	/// <param name="defaultArticle">Initial value of the DefaultArticle property.</param>
    	/// <param name="showInHelpIndex">Initial value of the ShowInHelpIndex property.</param>
    	/// <param name="rank">Initial value of the Rank property.</param>
        public static KnowledgeBaseArticle CreateKnowledgeBaseArticle(global::System.Guid id, global::System.DateTime modified, string article, global::System.Guid createdBy, global::System.DateTime date, bool @private, global::System.DateTime articleDate, string shortDescription, bool defaultArticle, bool showInHelpIndex, int rank)
        {
            // The generated factory sets only the required columns. Optional values such as
            // Subject, Keywords and ParentID stay null.
            return new KnowledgeBaseArticle() { ID = id, Modified = modified, Article = article, CreatedBy = createdBy, Date = date, Private = @private, ArticleDate = articleDate, ShortDescription = shortDescription, DefaultArticle = defaultArticle, ShowInHelpIndex = showInHelpIndex, Rank = rank };
        }
        private global::System.Guid _ID;
        /// <summary>
        /// Documentation is not available.
        /// </summary>
    	/// <remarks>
    	/// This property was automatically generated from the
    	/// source code at compile time. Any changes made 
    	/// to this property will be lost with the next compile
    	/// unless this comment is changed.
    	/// </remarks>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Guid ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                // The key is changed only when the new value differs. Setting the same ID again
                // raises no change notifications.
                if (this._ID != value)
                {
                    this.ReportPropertyChanging("ID");
                    this._ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ID");
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        
        private global::System.DateTime _Modified;
        /// <summary>
        /// Documentation is not available.
        /// </summary>
    	/// <remarks>
    	/// This property was automatically generated from the
    	/// source code at compile time. Any changes made 
    	/// to this property will be lost with the next compile
    	/// unless this comment is changed.
    	/// </remarks>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.DateTime Modified
        {
            get
            {
                return this._Modified;
            }
            set
            {
                this.ReportPropertyChanging("Modified");
                this._Modified = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Modified");
                this.ReportPropertyChanged("Modified");
            }
        }
        
        private global::System.Nullable<global::System.Guid> _ModifiedByID;
        /// <summary>
        /// Documentation is not available.
        /// </summary>
    	/// <remarks>
    	/// This property was automatically generated from the
    	/// source code at compile time. Any changes made 
    	/// to this property will be lost with the next compile
    	/// unless this comment is changed.
    	/// </remarks>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Guid> ModifiedByID
        {
            get
            {
                return this._ModifiedByID;
            }
            set
            {
                this.ReportPropertyChanging("ModifiedByID");
                this._ModifiedByID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ModifiedByID");
                this.ReportPropertyChanged("ModifiedByID");
            }
        }
        
        private string _Subject;
        /// <summary>
        /// Documentation is not available.
        /// </summary>
    	/// <remarks>
    	/// This property was automatically generated from the
    	/// source code at compile time. Any changes made 
    	/// to this property will be lost with the next compile
    	/// unless this comment is changed.
    	/// </remarks>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string Subject
        {
            get
            {
                return this._Subject;
            }
            set
            {
                this.ReportPropertyChanging("Subject");
                // Passing true allows Subject to be null.
                this._Subject = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "Subject");
                this.ReportPropertyChanged("Subject");
            }
        }
        
        private string _Article;
        /// <summary>
        /// Documentation is not available.
        /// </summary>
    	/// <remarks>
    	/// This property was automatically generated from the
    	/// source code at compile time. Any changes made 
    	/// to this property will be lost with the next compile
    	/// unless this comment is changed.
    	/// </remarks>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public string Article
        {
            get
            {
                return this._Article;
            }
            set
            {
                this.ReportPropertyChanging("Article");
                // Passing false makes Article reject null, matching IsNullable=false on the
                // column.
                this._Article = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "Article");
                this.ReportPropertyChanged("Article");
            }
        }
        
        private global::System.Guid _CreatedBy;
        /// <summary>
        /// Documentation is not available.
        /// </summary>
    	/// <remarks>
    	/// This property was automatically generated from the
    	/// source code at compile time. Any changes made 
    	/// to this property will be lost with the next compile
    	/// unless this comment is changed.
    	/// </remarks>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Guid CreatedBy
        {
            get
            {
                return this._CreatedBy;
            }
            set
            {
                this.ReportPropertyChanging("CreatedBy");
                this._CreatedBy = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "CreatedBy");
                this.ReportPropertyChanged("CreatedBy");
            }
        }
        
        private global::System.DateTime _Date;
        /// <summary>
        /// Documentation is not available.
        /// </summary>
    	/// <remarks>
    	/// This property was automatically generated from the
    	/// source code at compile time. Any changes made 
    	/// to this property will be lost with the next compile
    	/// unless this comment is changed.
    	/// </remarks>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.DateTime Date
        {
            get
            {
                return this._Date;
            }
            set
            {
                this.ReportPropertyChanging("Date");
                this._Date = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Date");
                this.ReportPropertyChanged("Date");
            }
        }
        
        private bool _Private;
        /// <summary>
        /// Documentation is not available.
        /// </summary>
    	/// <remarks>
    	/// This property was automatically generated from the
    	/// source code at compile time. Any changes made 
    	/// to this property will be lost with the next compile
    	/// unless this comment is changed.
    	/// </remarks>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public bool Private
        {
            get
            {
                return this._Private;
            }
            set
            {
                this.ReportPropertyChanging("Private");
                this._Private = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Private");
                this.ReportPropertyChanged("Private");
            }
        }
        
        private global::System.DateTime _ArticleDate;
        /// <summary>
        /// Documentation is not available.
        /// </summary>
    	/// <remarks>
    	/// This property was automatically generated from the
    	/// source code at compile time. Any changes made 
    	/// to this property will be lost with the next compile
    	/// unless this comment is changed.
    	/// </remarks>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.DateTime ArticleDate
        {
            get
            {
                return this._ArticleDate;
            }
            set
            {
                this.ReportPropertyChanging("ArticleDate");
                this._ArticleDate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ArticleDate");
                this.ReportPropertyChanged("ArticleDate");
            }
        }
        
        private string _ShortDescription;
        /// <summary>
        /// Documentation is not available.
        /// </summary>
    	/// <remarks>
    	/// This property was automatically generated from the
    	/// source code at compile time. Any changes made 
    	/// to this property will be lost with the next compile
    	/// unless this comment is changed.
    	/// </remarks>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public string ShortDescription
        {
            get
            {
                return this._ShortDescription;
            }
            set
            {
                this.ReportPropertyChanging("ShortDescription");
                // Passing false makes ShortDescription reject null, matching IsNullable=false on
                // the column.
                this._ShortDescription = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "ShortDescription");
                this.ReportPropertyChanged("ShortDescription");
            }
        }
        
        private global::System.Nullable<global::System.Guid> _ParentID;
        /// <summary>
        /// Documentation is not available.
        /// </summary>
    	/// <remarks>
    	/// This property was automatically generated from the
    	/// source code at compile time. Any changes made 
    	/// to this property will be lost with the next compile
    	/// unless this comment is changed.
    	/// </remarks>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Guid> ParentID
        {
            get
            {
                return this._ParentID;
            }
            set
            {
                this.ReportPropertyChanging("ParentID");
                this._ParentID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ParentID");
                this.ReportPropertyChanged("ParentID");
            }
        }
        
        private bool _DefaultArticle;
        /// <summary>
        /// Documentation is not available.
        /// </summary>
    	/// <remarks>
    	/// This property was automatically generated from the
    	/// source code at compile time. Any changes made 
    	/// to this property will be lost with the next compile
    	/// unless this comment is changed.
    	/// </remarks>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public bool DefaultArticle
        {
            get
            {
                return this._DefaultArticle;
            }
            set
            {
                this.ReportPropertyChanging("DefaultArticle");
                this._DefaultArticle = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "DefaultArticle");
                this.ReportPropertyChanged("DefaultArticle");
            }
        }
        
        private bool _ShowInHelpIndex;
        /// <summary>
        /// Documentation is not available.
        /// </summary>
    	/// <remarks>
    	/// This property was automatically generated from the
    	/// source code at compile time. Any changes made 
    	/// to this property will be lost with the next compile
    	/// unless this comment is changed.
    	/// </remarks>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public bool ShowInHelpIndex
        {
            get
            {
                return this._ShowInHelpIndex;
            }
            set
            {
                this.ReportPropertyChanging("ShowInHelpIndex");
                this._ShowInHelpIndex = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ShowInHelpIndex");
                this.ReportPropertyChanged("ShowInHelpIndex");
            }
        }
        
        private int _Rank;
        /// <summary>
        /// Documentation is not available.
        /// </summary>
    	/// <remarks>
    	/// This property was automatically generated from the
    	/// source code at compile time. Any changes made 
    	/// to this property will be lost with the next compile
    	/// unless this comment is changed.
    	/// </remarks>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public int Rank
        {
            get
            {
                return this._Rank;
            }
            set
            {
                this.ReportPropertyChanging("Rank");
                this._Rank = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Rank");
                this.ReportPropertyChanged("Rank");
            }
        }
        
        private string _Keywords;
        /// <summary>
        /// Documentation is not available.
        /// </summary>
    	/// <remarks>
    	/// This property was automatically generated from the
    	/// source code at compile time. Any changes made 
    	/// to this property will be lost with the next compile
    	/// unless this comment is changed.
    	/// </remarks>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string Keywords
        {
            get
            {
                return this._Keywords;
            }
            set
            {
                this.ReportPropertyChanging("Keywords");
                // Passing true allows Keywords to be null.
                this._Keywords = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "Keywords");
                this.ReportPropertyChanged("Keywords");
            }
        }
        
        private string _WebDescription;
        /// <summary>
        /// Documentation is not available.
        /// </summary>
    	/// <remarks>
    	/// This property was automatically generated from the
    	/// source code at compile time. Any changes made 
    	/// to this property will be lost with the next compile
    	/// unless this comment is changed.
    	/// </remarks>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string WebDescription
        {
            get
            {
                return this._WebDescription;
            }
            set
            {
                this.ReportPropertyChanging("WebDescription");
                // Passing true allows WebDescription to be null.
                this._WebDescription = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "WebDescription");
                this.ReportPropertyChanged("WebDescription");
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_KnowledgeBaseCategories_KnowledgeBase", "KnowledgeBaseCategories")]
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        public global::System.Data.Objects.DataClasses.EntityCollection<KnowledgeBaseCategory> Categories
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<KnowledgeBaseCategory>("Callator.FK_KnowledgeBaseCategories_KnowledgeBase", "KnowledgeBaseCategories");
            }
            set
            {
                // A null value is ignored, so assigning null to the collection never replaces the
                // existing one.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<KnowledgeBaseCategory>("Callator.FK_KnowledgeBaseCategories_KnowledgeBase", "KnowledgeBaseCategories", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_KnowledgeBaseImages_KnowledgeBase", "KnowledgeBaseImages")]
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        public global::System.Data.Objects.DataClasses.EntityCollection<KnowledgeBaseImage> Images
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<KnowledgeBaseImage>("Callator.FK_KnowledgeBaseImages_KnowledgeBase", "KnowledgeBaseImages");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<KnowledgeBaseImage>("Callator.FK_KnowledgeBaseImages_KnowledgeBase", "KnowledgeBaseImages", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_KnowledgeBaseProducts_KnowledgeBase", "KnowledgeBaseProducts")]
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        public global::System.Data.Objects.DataClasses.EntityCollection<KnowledgeBaseProducts> Products
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<KnowledgeBaseProducts>("Callator.FK_KnowledgeBaseProducts_KnowledgeBase", "KnowledgeBaseProducts");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<KnowledgeBaseProducts>("Callator.FK_KnowledgeBaseProducts_KnowledgeBase", "KnowledgeBaseProducts", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_KnowledgeBaseRelatedArticles_KnowledgeBase", "KnowledgeBaseRelatedArticles")]
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        public global::System.Data.Objects.DataClasses.EntityCollection<KnowledgeBaseRelatedArticle> RelatedArticles
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<KnowledgeBaseRelatedArticle>("Callator.FK_KnowledgeBaseRelatedArticles_KnowledgeBase", "KnowledgeBaseRelatedArticles");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<KnowledgeBaseRelatedArticle>("Callator.FK_KnowledgeBaseRelatedArticles_KnowledgeBase", "KnowledgeBaseRelatedArticles", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_KnowledgeBaseUserTypes_KnowledgeBase", "KnowledgeBaseUserTypes")]
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        public global::System.Data.Objects.DataClasses.EntityCollection<KnowledgeBaseSecurityProfile> SecurityProfiles
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<KnowledgeBaseSecurityProfile>("Callator.FK_KnowledgeBaseUserTypes_KnowledgeBase", "KnowledgeBaseUserTypes");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<KnowledgeBaseSecurityProfile>("Callator.FK_KnowledgeBaseUserTypes_KnowledgeBase", "KnowledgeBaseUserTypes", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_KnowledgeBaseWebAccess_KnowledgeBase", "KnowledgeBaseWebAccess")]
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        public EntityCollection<KnowledgeBaseWebAccess> WebAccessTypes {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<KnowledgeBaseWebAccess>("Callator.FK_KnowledgeBaseWebAccess_KnowledgeBase", "KnowledgeBaseWebAccess");
            }
            set {
                // A null value is ignored, so assigning null to the collection never replaces the
                // existing one.
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<KnowledgeBaseWebAccess>("Callator.FK_KnowledgeBaseWebAccess_KnowledgeBase", "KnowledgeBaseWebAccess", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("Callator", "KnowledgeBaseArticleKnowledgeBaseRelatedArticle", "KnowledgeBaseRelatedArticle")]
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        public global::System.Data.Objects.DataClasses.EntityCollection<KnowledgeBaseRelatedArticle> RelatedToArticles
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<KnowledgeBaseRelatedArticle>("Callator.KnowledgeBaseArticleKnowledgeBaseRelatedArticle", "KnowledgeBaseRelatedArticle");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<KnowledgeBaseRelatedArticle>("Callator.KnowledgeBaseArticleKnowledgeBaseRelatedArticle", "KnowledgeBaseRelatedArticle", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_KnowledgeBaseLocalized_KnowledgeBase", "KnowledgeBaseLocalized")]
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        public global::System.Data.Objects.DataClasses.EntityCollection<KnowledgeBaseLocalized> Localizations
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<KnowledgeBaseLocalized>("Callator.FK_KnowledgeBaseLocalized_KnowledgeBase", "KnowledgeBaseLocalized");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<KnowledgeBaseLocalized>("Callator.FK_KnowledgeBaseLocalized_KnowledgeBase", "KnowledgeBaseLocalized", value);
                }
            }
        }

        public string ArticleMerged {
            get {
                // This works on a local copy, so the stored Article text is never modified. Only
                // the returned value carries the rewritten image paths.
                string res = Article;

                // Each IMG tag in the article HTML is found case-insensitively. The pattern allows
                // quoted attribute values that contain other characters, so a quoted ">" inside an
                // attribute does not end the match early.
                MatchCollection m = Regex.Matches(res, @"<[\s!]*IMG(?:[^""']+?|.+?(?:""|').*?(?:""|')?.*?)*?>", RegexOptions.IgnoreCase);
                if (m.Count > 0) {
                    // The matches are walked from last to first. Each replacement can change the
                    // length of the string, and working backwards keeps the Index of every earlier
                    // match valid against the partly rewritten string. A forward walk would splice
                    // the later tags at shifted positions.
                    for (int iMatch = m.Count - 1; iMatch >= 0; iMatch--) {
                        Match match = m[iMatch];

                        // The SRC value is upper-cased before it is tested and reused. The "CID:"
                        // check is therefore case-insensitive, but the id placed into the new path
                        // is upper case too. For example, cid:abc becomes ABC.png.
                        string src = HTML.TagAttribute(match.Value, "SRC").ToUpper();
                        // Tags with no SRC, or an empty SRC, are left as they are.
                        if (!Validation.Empty(src))
                            if (src.StartsWith("CID:")) {
                                string newTag = match.Value;

                                // The ApplicationSettings.LocalizeWebContent setting picks the
                                // image folder. When it is on, images are served from
                                // /images/kblocal/cid, and otherwise from /images/kb/cid.
                                if (ApplicationSettings.LocalizeWebContent) {
                                    // Remove(0, 4) strips the four characters of "CID:" and keeps
                                    // the id. For example, "CID:IMG01" gives
                                    // "/images/kblocal/cid/IMG01.png".
                                    HTML.SetTagAttribute(ref newTag, "SRC", string.Format("SRC=\"/images/kblocal/cid/{0}.png", src.Remove(0, 4)));
                                } else {
                                    HTML.SetTagAttribute(ref newTag, "SRC", string.Format("SRC=\"/images/kb/cid/{0}.png", src.Remove(0, 4)));
                                }
                                // The original tag text is replaced in place with the rewritten
                                // tag. The text before and after the match is kept exactly.
                                res = res.Substring(0, match.Index) + newTag + res.Substring(match.Index + match.Length);
                            }
                    }
                }

                // If there are no IMG tags, or none uses a CID source, the Article text is
                // returned unchanged.
                return res;
            }
        }


        public override void Refresh() {

        }

        /// <summary>
        /// Called when record is successfully saved in the database.
        /// </summary>
        public override UpdateResults Saved()
        {
            // Only one article at a time is meant to carry DefaultArticle. After this record is
            // saved as the default, every other article that still has the flag is cleared. The
            // cleared records are changed in the context but are not saved here.
            if (DefaultArticle)
                DataContext.KnowledgeBaseArticleSet.Where(a => (a.ID != ID) && a.DefaultArticle).ForEach(a => a.DefaultArticle = false);

            return UpdateResults.Successfull;
        }

        /// <summary>
        /// Articles have no checks before saving, so every article is accepted.
        /// </summary>
        public override ValidationResults Saving()
        {
            return ValidationResults.Valid;
        }

        /// <summary>
        /// Builds a new article with a fresh key, dated today, and marked Private. The article is
        /// added to the given context before any security profile row is attached, so the child row
        /// joins the same context.
        /// </summary>
        public static KnowledgeBaseArticle CreateKnowledgeBaseArticle(CallatorContainer DataContext) {

            KnowledgeBaseArticle article = new KnowledgeBaseArticle();
            article.ID = Database.NewGuid();
            // The backing fields are set directly for Date and ArticleDate, so no property change
            // is reported for these defaults.
            article._Date = DateTime.Today;
            article._ArticleDate = DateTime.Today;
            // Private is set through the property and so does report a change, unlike the dates
            // above.
            article.Private = true;
            DataContext.AddToKnowledgeBaseArticleSet(article);
            // A security profile link is added only when the current user is an employee who has a
            // security profile. Otherwise the article has no security profile rows at first.
            if ((CurrentUser.Employee != null) && CurrentUser.Employee.SecurityProfileID.HasValue) {
                KnowledgeBaseSecurityProfile securityProfile = KnowledgeBaseSecurityProfile.CreateKnowledgeBaseSecurityProfile(article);
                // This cast is safe because HasValue was checked just above.
                securityProfile.SecurityProfileID = (Guid)CurrentUser.Employee.SecurityProfileID; 
            }
            // _Updating is cleared only after the whole new record, including any security
            // profile, is in place.
            article._Updating = false;
            return article;
        }
    }
    #endregion
}
