/*
 * Defines an Entity Framework entity for a budget line holding cost, hours, priority,
 * authorization state and who entered it. Every scalar setter wraps the store in
 * ReportPropertyChanging and ReportPropertyChanged so that the owning object context tracks the
 * edit. The three navigation properties read and write through the relationship manager. Setting
 * Authorized calls OnAuthorizedChanged, which records the current employee's ID as AuthorizationID
 * unless the inherited _Updating flag is set. The context-taking factory fills in defaults, adds
 * the item to the context and only then clears _Updating.
 */
using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Evolution.API
{
    /// <summary>
    /// Entity mapped to BudgetItem in the Callator model; ID is its only key. AuthorizedBy,
    /// Category and EnteredBy are reached through the relationship manager rather than stored
    /// fields.
    /// </summary>
    [Serializable]
    [DataContract(IsReference = true)]
    [EdmEntityType(NamespaceName = "Callator", Name = "BudgetItem")]
    public class BudgetItem : CallatorObject, ICallatorObject
    {
        /// <summary>
        /// Backing fields. The first factory writes several of them directly, which raises no
        /// change notifications, unlike the property setters.
        /// </summary>
        private Guid _ID;
        private DateTime _Modified;
        private Guid? _ModifiedByID;
        private Guid? _EnteredByID;
        private Guid? _CategoryID;
        private Guid? _AuthorizationID;
        private Guid? _ItemID;
        private string _Description;
        private bool _Authorized;
        private decimal _Cost;
        private DateTime _EnteredOn;
        /// <summary>
        /// Stored as the enum, but the Priority setter passes it through SetValidValue as a byte.
        /// </summary>
        private BudgetPriorities _Priority;
        private double _Hours;
        private string _Company;

        /// <summary>
        /// Byte view of Priority for data binding. Setting it goes through the Priority setter, so
        /// change events still fire. For example, setting 0 stores (BudgetPriorities)0. Any byte is
        /// accepted, even one that matches no named enum member.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Bindable(true)]
        public byte bPriority 
        {
            get
            {
                return (byte)Priority;
            }
            set
            {
                this.Priority = (BudgetPriorities)value;
            }
        }

        /// <summary>
        /// Runs after every set of Authorized, including setting it to false. While _Updating is
        /// true it does nothing. When there is no current employee, AuthorizationID keeps its
        /// previous value.
        /// </summary>
        private void OnAuthorizedChanged()
        {
            if(this._Updating)
                return;
            if (CurrentUser.Employee != null)
                this.AuthorizationID = CurrentUser.Employee.ID;
        }

        /// <summary>
        /// Intentionally empty override, so refreshing leaves all values unchanged.
        /// </summary>
        public override void Refresh()
        {

        }

        /// <summary>
        /// Always reports success and does no post-save work.
        /// </summary>
        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }

        /// <summary>
        /// Always returns Valid, so this type never blocks a save through validation.
        /// </summary>
        public override ValidationResults Saving()
        {
            return ValidationResults.Valid;
        }

        /// <summary>
        /// Creates a new item that is already tracked by the given context, with defaults filled
        /// in.
        /// </summary>
        public static BudgetItem CreateBudgetItem(CallatorContainer DataContext)
        {
            var Item = new BudgetItem();
            // ID is written to the field, so setting the key raises no change events. It must be
            // set before AddToBudgetItems attaches the item.
            Item._ID = Database.NewGuid();
            // Goes through the property and stores a UTC timestamp.
            Item.EnteredOn = DateTime.UtcNow;
            // With no current employee, EnteredByID stays null.
            if(CurrentUser.Employee != null)
                Item.EnteredByID = CurrentUser.Employee.ID;
            // Strings default to empty rather than null, numbers to zero, and Priority to
            // Optional.
            Item._Authorized = false;
            Item._Company = string.Empty;
            Item._Cost = 0.0M;
            Item._Description = string.Empty;
            Item._Hours = 0.0;
            Item._Priority = BudgetPriorities.Optional;
            // _Updating is cleared only after the item is attached. From then on, setting
            // Authorized records the current employee in AuthorizationID.
            DataContext.AddToBudgetItems(Item);
            Item._Updating = false;
            return Item;
        }

        /// <summary>
        /// Builds an unattached item through the property setters, so each value raises change
        /// events. Description and Company stay null, and the Authorized setter also triggers
        /// OnAuthorizedChanged, subject to the inherited _Updating flag at that point.
        /// </summary>
        public static BudgetItem CreateBudgetItem(Guid id, DateTime modified, bool authorized, decimal cost, DateTime enteredOn, BudgetPriorities priority, double hours)
        {
            var Item = new BudgetItem();
            Item.ID = id;
            Item.Modified = modified;
            Item.Authorized = authorized;
            Item.Cost = cost;
            Item.EnteredOn = enteredOn;
            Item.Priority = priority;
            Item.Hours = hours;
            return Item;
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        public Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Only the key setter skips notifications when the value is unchanged. The other
                // setters report a change on every assignment, even when the value is equal.
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    // SetValidValue returns the value to store and raises no change events of its
                    // own.
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        public DateTime Modified
        {
            get
            {
                return _Modified;
            }
            set
            {
                // Reported even when the same value is assigned again.
                ReportPropertyChanging("Modified");
                _Modified = StructuralObject.SetValidValue(value, "Modified");
                ReportPropertyChanged("Modified");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public Guid? ModifiedByID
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

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public Guid? EnteredByID
        {
            get
            {
                return _EnteredByID;
            }
            set
            {
                // The navigation to this row's entering employee is exposed separately as
                // EnteredBy.
                ReportPropertyChanging("EnteredByID");
                _EnteredByID = StructuralObject.SetValidValue(value, "EnteredByID");
                ReportPropertyChanged("EnteredByID");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public Guid? CategoryID
        {
            get
            {
                return _CategoryID;
            }
            set
            {
                ReportPropertyChanging("CategoryID");
                _CategoryID = StructuralObject.SetValidValue(value, "CategoryID");
                ReportPropertyChanged("CategoryID");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public Guid? AuthorizationID
        {
            get
            {
                return _AuthorizationID;
            }
            set
            {
                ReportPropertyChanging("AuthorizationID");
                _AuthorizationID = StructuralObject.SetValidValue(value, "AuthorizationID");
                ReportPropertyChanged("AuthorizationID");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public Guid? ItemID
        {
            get
            {
                return _ItemID;
            }
            set
            {
                ReportPropertyChanging("ItemID");
                _ItemID = StructuralObject.SetValidValue(value, "ItemID");
                ReportPropertyChanged("ItemID");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                ReportPropertyChanging("Description");
                // The true argument marks the string as nullable, so null is stored instead of
                // rejected.
                _Description = StructuralObject.SetValidValue(value, true, "Description");
                ReportPropertyChanged("Description");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        public bool Authorized
        {
            get
            {
                return _Authorized;
            }
            set
            {
                ReportPropertyChanging("Authorized");
                _Authorized = StructuralObject.SetValidValue(value, "Authorized");
                ReportPropertyChanged("Authorized");
                // Called after the change has been reported, so listeners see Authorized updated
                // before AuthorizationID changes.
                OnAuthorizedChanged();
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        public decimal Cost
        {
            get
            {
                return _Cost;
            }
            set
            {
                ReportPropertyChanging("Cost");
                _Cost = StructuralObject.SetValidValue(value, "Cost");
                ReportPropertyChanged("Cost");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        public DateTime EnteredOn
        {
            get
            {
                return _EnteredOn;
            }
            set
            {
                ReportPropertyChanging("EnteredOn");
                _EnteredOn = StructuralObject.SetValidValue(value, "EnteredOn");
                ReportPropertyChanged("EnteredOn");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        public BudgetPriorities Priority
        {
            get
            {
                return _Priority;
            }
            set
            {
                ReportPropertyChanging("Priority");
                // The enum is cast to byte for SetValidValue and the result is cast back. A value
                // with no named member round-trips unchanged.
                _Priority = (BudgetPriorities)StructuralObject.SetValidValue((byte)value, "Priority");
                ReportPropertyChanged("Priority");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        public double Hours
        {
            get
            {
                return _Hours;
            }
            set
            {
                ReportPropertyChanging("Hours");
                _Hours = StructuralObject.SetValidValue(value, "Hours");
                ReportPropertyChanged("Hours");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public string Company
        {
            get
            {
                return _Company;
            }
            set
            {
                ReportPropertyChanging("Company");
                // Nullable string, as with Description, so null is allowed here.
                _Company = StructuralObject.SetValidValue(value, true, "Company");
                ReportPropertyChanged("Company");
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("Callator", "FK_BudgetItems_Users", "Employee")]
        public Employee AuthorizedBy
        {
            get
            {
                // Returns the related employee, or null when no related entity is set or loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.FK_BudgetItems_Users", "Employee").Value;
            }
            // Assigning null clears the relationship through the reference's Value.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.FK_BudgetItems_Users", "Employee").Value = value;
            }
        }

        [Browsable(false)]
        [DataMember]
        public EntityReference<Employee> AuthorizedByReference
        {
            get
            {
                // Returns the live EntityReference, which callers use to inspect or load the
                // related employee.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.FK_BudgetItems_Users", "Employee");
            }
            set
            {
                // Null is ignored, so assigning null here leaves the current reference in place.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Employee>("Callator.FK_BudgetItems_Users", "Employee", value);
                }
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("Callator", "CategoryBudgetItem", "Category")]
        public Category Category
        {
            get
            {
                // Same pattern as AuthorizedBy, using the CategoryBudgetItem relationship.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("Callator.CategoryBudgetItem", "Category").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("Callator.CategoryBudgetItem", "Category").Value = value;
            }
        }

        [Browsable(false)]
        [DataMember]
        public EntityReference<Category> CategoryReference
        {
            get
            {
                // The reference object behind Category, for loading or inspecting the
                // relationship.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("Callator.CategoryBudgetItem", "Category");
            }
            set
            {
                // A null assignment is skipped, as with the other reference setters.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Category>("Callator.CategoryBudgetItem", "Category", value);
                }
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("Callator", "EmployeeBudgetItem", "Employee")]
        public Employee EnteredBy
        {
            get
            {
                // Relationship navigation for the employee who entered the item. It is separate
                // from the EnteredByID scalar, which the factory sets directly.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.EmployeeBudgetItem", "Employee").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.EmployeeBudgetItem", "Employee").Value = value;
            }
        }

        [Browsable(false)]
        [DataMember]
        public EntityReference<Employee> EnteredByReference
        {
            get
            {
                // Live reference for EnteredBy, used to load or inspect it.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.EmployeeBudgetItem", "Employee");
            }
            set
            {
                // Only a non-null reference is installed, so null keeps the existing one.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Employee>("Callator.EmployeeBudgetItem", "Employee", value);
                }
            }
        }
    }
}
