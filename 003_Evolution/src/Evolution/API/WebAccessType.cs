/*
 * Maps a web access type as an Entity Framework entity: a named entry with a default flag and
 * three capability switches, linked to collections of employees, contact persons and several
 * per-item access rows. Scalar properties keep values in private fields and wrap each write in the
 * change notifications. Each collection property has no field and is served by the relationship
 * manager. CreateWebAccessType builds a tracked row stamped with the current time and user.
 * DefaultAccessType and DefaultAccessTypeID resolve the default, with both preferring the type
 * named in the web site settings, and Saving and Saved accept every row unchanged.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Linq;
using System.Linq.Expressions;
using System.Data.Objects;


namespace Evolution.API
{
    [Serializable]
    [EdmEntityType(NamespaceName = "Callator", Name = "WebAccessType")]
    [DataContract(IsReference = true)]
    public class WebAccessType : CallatorObject, ICallatorObject
    {
        private Guid _ID;
        private DateTime _Modified;
        private Guid? _ModifiedByID;
        private string _Name;
        private string _Description;
        /// <summary>
        /// IsDefault is the flag DefaultAccessType filters on when the web site settings name no
        /// type.
        /// </summary>
        private bool _IsDefault;
        private bool _CanModifyBusinessContactInfo;
        private bool _CanModifyPersonnel;
        private bool _CanRequestBillLater;

        /// <summary>
        /// Fills only the non-nullable scalars through their public setters; Name, Description and
        /// ModifiedByID stay null, and the object is not added to a context.
        /// </summary>
        public static WebAccessType CreateWebAccessType(Guid id, DateTime modified, bool isDefault, bool canModifyBusinessContactInfo, bool canModifyPersonnel, bool canRequestBillLater)
        {
            return new WebAccessType { ID = id, Modified = modified, IsDefault = isDefault, CanModifyBusinessContactInfo = canModifyBusinessContactInfo, CanModifyPersonnel = canModifyPersonnel, CanRequestBillLater = canRequestBillLater };
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        public Guid ID
        {
            get { return _ID; }
            set
            {
                // As in the other entities, only the ID setter suppresses notifications for an
                // unchanged value.
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        public DateTime Modified
        {
            get { return _Modified; }
            set
            {
                ReportPropertyChanging("Modified");
                _Modified = StructuralObject.SetValidValue(value, "Modified");
                ReportPropertyChanged("Modified");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public Guid? ModifiedByID
        {
            get { return _ModifiedByID; }
            set
            {
                ReportPropertyChanging("ModifiedByID");
                _ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
                ReportPropertyChanged("ModifiedByID");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public string Name
        {
            get { return _Name; }
            set
            {
                ReportPropertyChanging("Name");
                // The true argument lets SetValidValue accept null, matching IsNullable = true on
                // the column; Description uses the same rule.
                _Name = StructuralObject.SetValidValue(value, true, "Name");
                ReportPropertyChanged("Name");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public string Description
        {
            get { return _Description; }
            set
            {
                ReportPropertyChanging("Description");
                _Description = StructuralObject.SetValidValue(value, true, "Description");
                ReportPropertyChanged("Description");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        public bool IsDefault
        {
            get { return _IsDefault; }
            set
            {
                ReportPropertyChanging("IsDefault");
                _IsDefault = StructuralObject.SetValidValue(value, "IsDefault");
                ReportPropertyChanged("IsDefault");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        public bool CanModifyBusinessContactInfo
        {
            get { return _CanModifyBusinessContactInfo; }
            set
            {
                ReportPropertyChanging("CanModifyBusinessContactInfo");
                _CanModifyBusinessContactInfo = StructuralObject.SetValidValue(value, "CanModifyBusinessContactInfo");
                ReportPropertyChanged("CanModifyBusinessContactInfo");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        public bool CanModifyPersonnel
        {
            get { return _CanModifyPersonnel; }
            set
            {
                ReportPropertyChanging("CanModifyPersonnel");
                _CanModifyPersonnel = StructuralObject.SetValidValue(value, "CanModifyPersonnel");
                ReportPropertyChanged("CanModifyPersonnel");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        public bool CanRequestBillLater
        {
            get { return _CanRequestBillLater; }
            set
            {
                ReportPropertyChanging("CanRequestBillLater");
                _CanRequestBillLater = StructuralObject.SetValidValue(value, "CanRequestBillLater");
                ReportPropertyChanged("CanRequestBillLater");
            }
        }

        /// <summary>
        /// Serialized by data contract but hidden from XML and SOAP serialization, like every
        /// collection property that follows.
        /// </summary>
        [SoapIgnore]
        [XmlIgnore]
        [EdmRelationshipNavigationProperty("Callator", "WebAccessTypeEmployee", "Employee")]
        [DataMember]
        public EntityCollection<Employee> Employees
        {
            // Returns the EntityCollection kept by the relationship manager for the
            // WebAccessTypeEmployee association, so adding or removing items on it changes this
            // entity's relationships.
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Employee>("Callator.WebAccessTypeEmployee", "Employee"); }
            set
            {
                // A null assignment is ignored; a non-null collection is bound to this entity
                // under the same association and role, and every collection setter below follows
                // this pattern.
                if (value != null)
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Employee>("Callator.WebAccessTypeEmployee", "Employee", value);
            }
        }

        [XmlIgnore]
        [EdmRelationshipNavigationProperty("Callator", "WebAccessTypeContactPerson", "ContactPerson")]
        [SoapIgnore]
        [DataMember]
        public EntityCollection<ContactPerson> ContactPerson
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ContactPerson>("Callator.WebAccessTypeContactPerson", "ContactPerson"); }
            set
            {
                if (value != null)
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ContactPerson>("Callator.WebAccessTypeContactPerson", "ContactPerson", value);
            }
        }

        [SoapIgnore]
        [EdmRelationshipNavigationProperty("Callator", "FK_DocumentWebAccess_WebAccessTypes", "DocumentWebAccess")]
        [XmlIgnore]
        [DataMember]
        public EntityCollection<DocumentWebAccess> Documents
        {
            // The role name DocumentWebAccess differs from the property name Documents; the
            // association and role strings, not the property name, choose what is loaded.
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DocumentWebAccess>("Callator.FK_DocumentWebAccess_WebAccessTypes", "DocumentWebAccess"); }
            set
            {
                if (value != null)
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DocumentWebAccess>("Callator.FK_DocumentWebAccess_WebAccessTypes", "DocumentWebAccess", value);
            }
        }

        [EdmRelationshipNavigationProperty("Callator", "FK_KnowledgeBaseWebAccess_WebAccessTypes", "KnowledgeBaseWebAccess")]
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        public EntityCollection<KnowledgeBaseWebAccess> KnowledgeBaseArticles
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<KnowledgeBaseWebAccess>("Callator.FK_KnowledgeBaseWebAccess_WebAccessTypes", "KnowledgeBaseWebAccess"); }
            set
            {
                if (value != null)
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<KnowledgeBaseWebAccess>("Callator.FK_KnowledgeBaseWebAccess_WebAccessTypes", "KnowledgeBaseWebAccess", value);
            }
        }

        [XmlIgnore]
        [EdmRelationshipNavigationProperty("Callator", "FK_PressReleaseWebAccess_WebAccessTypes", "PressReleaseWebAccess")]
        [SoapIgnore]
        [DataMember]
        public EntityCollection<PressReleaseWebAccess> PressReleases
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<PressReleaseWebAccess>("Callator.FK_PressReleaseWebAccess_WebAccessTypes", "PressReleaseWebAccess"); }
            set
            {
                if (value != null)
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<PressReleaseWebAccess>("Callator.FK_PressReleaseWebAccess_WebAccessTypes", "PressReleaseWebAccess", value);
            }
        }

        [XmlIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("Callator", "WebAccessTypeProductWebAccess", "ProductWebAccess")]
        [SoapIgnore]
        public EntityCollection<ProductWebAccess> Products
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ProductWebAccess>("Callator.WebAccessTypeProductWebAccess", "ProductWebAccess"); }
            set
            {
                if (value != null)
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ProductWebAccess>("Callator.WebAccessTypeProductWebAccess", "ProductWebAccess", value);
            }
        }

        [EdmRelationshipNavigationProperty("Callator", "WebAccessTypeCompanyDivisionWebSite", "CompanyDivisionWebSite")]
        [DataMember]
        [XmlIgnore]
        [SoapIgnore]
        public EntityCollection<CompanyDivisionWebSite> WebSites
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<CompanyDivisionWebSite>("Callator.WebAccessTypeCompanyDivisionWebSite", "CompanyDivisionWebSite"); }
            set
            {
                if (value != null)
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<CompanyDivisionWebSite>("Callator.WebAccessTypeCompanyDivisionWebSite", "CompanyDivisionWebSite", value);
            }
        }

        /// <summary>
        /// Uses the FK_ProductCustomPageWebAccessTypes_WebAccessTypes association; like the other
        /// collections, its contents live only in the relationship manager, with no field in this
        /// class.
        /// </summary>
        [SoapIgnore]
        [XmlIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("Callator", "FK_ProductCustomPageWebAccessTypes_WebAccessTypes", "ProductCustomPageWebAccessType")]
        public EntityCollection<ProductCustomPageWebAccessType> ProductCustomPageWebAccessTypes
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ProductCustomPageWebAccessType>("Callator.FK_ProductCustomPageWebAccessTypes_WebAccessTypes", "ProductCustomPageWebAccessType"); }
            set
            {
                if (value != null)
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ProductCustomPageWebAccessType>("Callator.FK_ProductCustomPageWebAccessTypes_WebAccessTypes", "ProductCustomPageWebAccessType", value);
            }
        }

        public static WebAccessType CreateWebAccessType(CallatorContainer DataContext)
        {
            WebAccessType webAccessType = new WebAccessType();
            // The key is assigned before the object is added to the context.
            webAccessType.ID = Database.NewGuid();
            // Because the object is added before Modified and ModifiedByID are written, those two
            // assignments happen while it is already tracked.
            DataContext.AddToWebAccessTypeSet(webAccessType);
            webAccessType.Modified = System.DateTime.UtcNow;
            // With no current employee, ModifiedByID becomes Guid.Empty rather than null, so a
            // non-null ModifiedByID does not by itself mean a known user.
            webAccessType.ModifiedByID = (CurrentUser.Employee == null) ? Guid.Empty : CurrentUser.Employee.ID;

            // _Updating is cleared before the new object is handed back.
            webAccessType._Updating = false;

            return webAccessType;
        }


        public static WebAccessType DefaultAccessType(CallatorContainer DataContext)
        {
            // Example: when the web site settings name a type, the row with that ID is returned.
            // When they don't, and two rows have IsDefault true with modification times an hour
            // apart, the descending order on Modified returns the later one. FirstOrDefault yields
            // null if nothing matches, so callers must handle a missing default.
            if (ApplicationSettings.WebSite.WebAccessType != null)
                return DataContext.WebAccessTypeSet.Where(w => w.ID == ApplicationSettings.WebSite.WebAccessType.ID).OrderByDescending(w => w.Modified).FirstOrDefault();
            else
                return DataContext.WebAccessTypeSet.Where(w => w.IsDefault == true).OrderByDescending(w => w.Modified).FirstOrDefault();
        }

        public static Guid DefaultAccessTypeID(CallatorContainer DataContext)
        {
            // Unlike DefaultAccessType, this never queries DataContext and has no fallback to rows
            // flagged IsDefault: the ID comes straight from the web site settings, and an unset
            // setting throws ArgumentNullException rather than returning Guid.Empty.
            if (ApplicationSettings.WebSite.WebAccessType != null)
                return ApplicationSettings.WebSite.WebAccessType.ID;
            else
                throw new ArgumentNullException("Please select a default web access type under your web site.");
        }


        #region " - Methods"

        /// <summary>
        /// This method is called every time the object is added to or restored in an System.Data.Objects.ObjectContext.
        /// </summary>
        public override void Refresh()
        {
        }


        /// <summary>
        /// This method allows you to Validate Item before it saves to database
        /// </summary>
        public override ValidationResults Saving()
        {
            // No checks run, so every row, including one with a null Name, is accepted for saving.
            return ValidationResults.Valid;
        }


        /// <summary>
        /// This method allows you to Run Code after item is saved
        /// </summary>
        public override UpdateResults Saved()
        {
            // No post-save work exists here; the result is always Successfull.
            return UpdateResults.Successfull;
        }

        #endregion


    }
}
