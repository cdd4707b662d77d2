/*
 * Maps one loan record to an Entity Framework entity. Its scalar properties hold the loan's keys,
 * dates, condition, shipping and reference text. Its navigation properties reach the related
 * Product, the Employee and a ContactPersonProductOnLoan collection through the entity's
 * RelationshipManager. Every scalar setter wraps its field write in ReportPropertyChanging and
 * ReportPropertyChanged; only ID skips the pair when the value is unchanged. The static factory
 * fills the five non-nullable fields and leaves the rest null, without attaching the object to any
 * context. The three lifecycle overrides do no work.
 */
namespace Evolution.API
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// IsReference=true makes the data-contract serializer write object references instead of
    /// copies. A loan, its Employee and its Product can then point at each other without being
    /// repeated or looping. EdmEntityType binds the class to the "EmployeeProductOnLoan" type of
    /// the "Callator" model, so renaming either side breaks the mapping.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="Callator", Name="EmployeeProductOnLoan")]
    public class EmployeeProductOnLoan : CallatorObject, ICallatorObject
    {
        /// <summary>
        /// Backing fields for the scalar properties. In this class they are written only through
        /// the setters, so every write is reported to the change tracker. The Nullable&lt;T&gt; and
        /// string fields match the properties marked IsNullable=true.
        /// </summary>
        private System.Guid _ID;
        private System.DateTime _Modified;
        private Nullable<System.Guid> _ModifiedByID;
        private System.Guid _ProductID;
        private System.Guid _EmployeeID;
        private System.DateTime _LoanedOn;
        private Nullable<System.DateTime> _ReturnedOn;
        private string _SerialNumber;
        private string _Notes;
        private Nullable<System.DateTime> _DueDate;
        private string _LoanedCondition;
        private Nullable<System.Guid> _LoanedShippingMethodID;
        private string _LoanedShippingNo;
        private string _ReferenceNo;
        private string _ReturnedCondition;
        private Nullable<System.Guid> _ReturnedShippingMethodID;
        private string _ReturnedShippingNo;
    
        /// <summary>
        /// Empty override, so a refresh changes nothing held by this class.
        /// </summary>
        public override void Refresh()
        {
        }
    
        /// <summary>
        /// Returns Valid without reading any field, so this class adds no condition to a save.
        /// </summary>
        public override ValidationResults Saving()
        {
            return ValidationResults.Valid;
        }
    
        /// <summary>
        /// Reports Successfull without doing any work after the save.
        /// </summary>
        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }
    
        /// <summary>
        /// Builds a detached loan with an object initializer, so each assignment runs its setter
        /// and raises change events. Fields that are not passed, such as ReturnedOn, DueDate and
        /// all strings, stay null. Example: (g1, t, p, e, t) gives ID g1, Modified t, ProductID p,
        /// EmployeeID e, LoanedOn t and ReturnedOn null. The object must still be added to a
        /// context before it can be saved.
        /// </summary>
        public static EmployeeProductOnLoan CreateEmployeeProductOnLoan(System.Guid id, System.DateTime modified, System.Guid productID, System.Guid employeeID, System.DateTime loanedOn)
        {
            return new EmployeeProductOnLoan
            		{
                		ID = id, 
            			Modified = modified, 
            			ProductID = productID, 
            			EmployeeID = employeeID, 
            			LoanedOn = loanedOn
            		};
        }
        /// <summary>
        /// Entity key. Assigning the current ID again passes the inequality check as false, so no
        /// change events fire. Any other value goes through the same changing/changed pair as the
        /// other setters.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                if (_ID != value)
                {
                    this.ReportPropertyChanging("ID");
                    this._ID = StructuralObject.SetValidValue(value, "ID");
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        /// <summary>
        /// Unlike ID, this setter reports a change on every assignment, even an equal value. The
        /// same holds for every scalar setter after it.
        /// </summary>
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public System.DateTime Modified
        {
            get
            {
                return _Modified;
            }
            set
            {
                // The changing call must run before the field is overwritten so the tracker and
                // listeners can still see the old value. The changed call comes after the write.
                this.ReportPropertyChanging("Modified");
                this._Modified = StructuralObject.SetValidValue(value, "Modified");
                this.ReportPropertyChanged("Modified");
            }
        }
        /// <summary>
        /// SetValidValue accepts null for a Nullable&lt;Guid&gt;, so null is stored as is.
        /// </summary>
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<System.Guid> ModifiedByID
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
        /// <summary>
        /// ProductID is a plain Guid and is stored apart from the Product navigation property
        /// below. Nothing in this class copies one into the other.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public System.Guid ProductID
        {
            get
            {
                return _ProductID;
            }
            set
            {
                this.ReportPropertyChanging("ProductID");
                this._ProductID = StructuralObject.SetValidValue(value, "ProductID");
                this.ReportPropertyChanged("ProductID");
            }
        }
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public System.Guid EmployeeID
        {
            get
            {
                return _EmployeeID;
            }
            set
            {
                this.ReportPropertyChanging("EmployeeID");
                this._EmployeeID = StructuralObject.SetValidValue(value, "EmployeeID");
                this.ReportPropertyChanged("EmployeeID");
            }
        }
        /// <summary>
        /// LoanedOn is required. ReturnedOn, next, is nullable, so a loan can exist with no return
        /// date.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public System.DateTime LoanedOn
        {
            get
            {
                return _LoanedOn;
            }
            set
            {
                this.ReportPropertyChanging("LoanedOn");
                this._LoanedOn = StructuralObject.SetValidValue(value, "LoanedOn");
                this.ReportPropertyChanged("LoanedOn");
            }
        }
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<System.DateTime> ReturnedOn
        {
            get
            {
                return _ReturnedOn;
            }
            set
            {
                this.ReportPropertyChanging("ReturnedOn");
                this._ReturnedOn = StructuralObject.SetValidValue(value, "ReturnedOn");
                this.ReportPropertyChanged("ReturnedOn");
            }
        }
        /// <summary>
        /// Passing true as the nullable flag lets SetValidValue accept null. With false, a null
        /// string would be rejected with an exception.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string SerialNumber
        {
            get
            {
                return _SerialNumber;
            }
            set
            {
                this.ReportPropertyChanging("SerialNumber");
                this._SerialNumber = StructuralObject.SetValidValue(value, true, "SerialNumber");
                this.ReportPropertyChanged("SerialNumber");
            }
        }
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public string Notes
        {
            get
            {
                return _Notes;
            }
            set
            {
                this.ReportPropertyChanging("Notes");
                this._Notes = StructuralObject.SetValidValue(value, true, "Notes");
                this.ReportPropertyChanged("Notes");
            }
        }
        /// <summary>
        /// Nullable: a loan may have no due date.
        /// </summary>
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<System.DateTime> DueDate
        {
            get
            {
                return _DueDate;
            }
            set
            {
                this.ReportPropertyChanging("DueDate");
                this._DueDate = StructuralObject.SetValidValue(value, "DueDate");
                this.ReportPropertyChanged("DueDate");
            }
        }
        /// <summary>
        /// The loaned group and the returned group each pair a condition string, a nullable
        /// shipping method ID and a shipping number string. Each of these fields accepts null
        /// independently of the others.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string LoanedCondition
        {
            get
            {
                return _LoanedCondition;
            }
            set
            {
                this.ReportPropertyChanging("LoanedCondition");
                this._LoanedCondition = StructuralObject.SetValidValue(value, true, "LoanedCondition");
                this.ReportPropertyChanged("LoanedCondition");
            }
        }
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<System.Guid> LoanedShippingMethodID
        {
            get
            {
                return _LoanedShippingMethodID;
            }
            set
            {
                this.ReportPropertyChanging("LoanedShippingMethodID");
                this._LoanedShippingMethodID = StructuralObject.SetValidValue(value, "LoanedShippingMethodID");
                this.ReportPropertyChanged("LoanedShippingMethodID");
            }
        }
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string LoanedShippingNo
        {
            get
            {
                return _LoanedShippingNo;
            }
            set
            {
                this.ReportPropertyChanging("LoanedShippingNo");
                this._LoanedShippingNo = StructuralObject.SetValidValue(value, true, "LoanedShippingNo");
                this.ReportPropertyChanged("LoanedShippingNo");
            }
        }
        /// <summary>
        /// Free-text reference, nullable like the other strings.
        /// </summary>
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public string ReferenceNo
        {
            get
            {
                return _ReferenceNo;
            }
            set
            {
                this.ReportPropertyChanging("ReferenceNo");
                this._ReferenceNo = StructuralObject.SetValidValue(value, true, "ReferenceNo");
                this.ReportPropertyChanged("ReferenceNo");
            }
        }
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string ReturnedCondition
        {
            get
            {
                return _ReturnedCondition;
            }
            set
            {
                this.ReportPropertyChanging("ReturnedCondition");
                this._ReturnedCondition = StructuralObject.SetValidValue(value, true, "ReturnedCondition");
                this.ReportPropertyChanged("ReturnedCondition");
            }
        }
        /// <summary>
        /// Same shape as LoanedShippingMethodID, but for the return shipment.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<System.Guid> ReturnedShippingMethodID
        {
            get
            {
                return _ReturnedShippingMethodID;
            }
            set
            {
                this.ReportPropertyChanging("ReturnedShippingMethodID");
                this._ReturnedShippingMethodID = StructuralObject.SetValidValue(value, "ReturnedShippingMethodID");
                this.ReportPropertyChanged("ReturnedShippingMethodID");
            }
        }
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string ReturnedShippingNo
        {
            get
            {
                return _ReturnedShippingNo;
            }
            set
            {
                this.ReportPropertyChanging("ReturnedShippingNo");
                this._ReturnedShippingNo = StructuralObject.SetValidValue(value, true, "ReturnedShippingNo");
                this.ReportPropertyChanged("ReturnedShippingNo");
            }
        }
    
        /// <summary>
        /// Related collection fetched by the namespace-qualified relationship name plus the target
        /// role. Both strings must match the attribute and the model exactly. XmlIgnore and
        /// SoapIgnore keep it out of XML and SOAP output, while DataMember keeps it in
        /// data-contract output.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Callator", "FK_MemberPersonProductsOnLoan_UserProductsOnLoan", "MemberPersonProductsOnLoan")]
        public EntityCollection<ContactPersonProductOnLoan> LoanedTo
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ContactPersonProductOnLoan>("Callator.FK_MemberPersonProductsOnLoan_UserProductsOnLoan", "MemberPersonProductsOnLoan");
            }
            set
            {
                // A null assignment is ignored. A non-null collection is handed to
                // InitializeRelatedCollection for this relationship.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ContactPersonProductOnLoan>("Callator.FK_MemberPersonProductsOnLoan_UserProductsOnLoan", "MemberPersonProductsOnLoan", value);
                }
            }
        }
    
        /// <summary>
        /// Getter returns the reference's Value, which is null while no related Product is held by
        /// the reference. Setting it creates or replaces the relationship; null removes it.
        /// </summary>
        [EdmRelationshipNavigationProperty("Callator", "FK_UserProductsOnLoan_Products", "Product")]
        [DataMember()]
        [XmlIgnore()]
        [SoapIgnore()]
        public Product Product
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("Callator.FK_UserProductsOnLoan_Products", "Product").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("Callator.FK_UserProductsOnLoan_Products", "Product").Value = value;
            }
        }
        /// <summary>
        /// Exposes the EntityReference itself, for example to load it or read its key.
        /// Browsable(false) hides it from designers and property grids.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<Product> ProductReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("Callator.FK_UserProductsOnLoan_Products", "Product");
            }
            set
            {
                // A null assignment is ignored and leaves the current reference in place.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Product>("Callator.FK_UserProductsOnLoan_Products", "Product", value);
                }
            }
        }
    
        /// <summary>
        /// Same pattern as Product, over the FK_UserProductsOnLoan_Users relationship with role
        /// "Employee".
        /// </summary>
        [DataMember()]
        [EdmRelationshipNavigationProperty("Callator", "FK_UserProductsOnLoan_Users", "Employee")]
        [XmlIgnore()]
        [SoapIgnore()]
        public Employee Employee
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.FK_UserProductsOnLoan_Users", "Employee").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.FK_UserProductsOnLoan_Users", "Employee").Value = value;
            }
        }
        /// <summary>
        /// Reference object for the Employee relationship, hidden from property grids like
        /// ProductReference.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<Employee> EmployeeReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.FK_UserProductsOnLoan_Users", "Employee");
            }
            set
            {
                // A null assignment is ignored; only a non-null reference is initialized.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Employee>("Callator.FK_UserProductsOnLoan_Users", "Employee", value);
                }
            }
        }
    }
}
