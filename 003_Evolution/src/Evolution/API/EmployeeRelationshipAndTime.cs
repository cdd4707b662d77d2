/*
 * Defines two Entity Framework entity classes for the Callator model. EmployeeRelationship ties an
 * employee to a contact person and a relation type, with an optional child number. EmployeeTime is
 * a punch record: in and out times, division, case, invoice, note and pay rate. Each scalar setter
 * wraps its backing field between ReportPropertyChanging and ReportPropertyChanged so the object
 * context can track the change, and each navigation property reads or writes through the
 * RelationshipManager by association and role name. In EmployeeTime, the EmployeeID and In setters
 * also call hooks in the partial class that can recompute Payrate.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

namespace Evolution.API
{
    /// <summary>
    /// Mapped to the Callator EmployeeRelationship entity type. DataContract with IsReference true
    /// makes the data contract serializer write repeated objects as references, so cycles through
    /// the navigation properties do not recurse.
    /// </summary>
    [EdmEntityType(NamespaceName="Callator", Name="EmployeeRelationship")]
    [Serializable()]
    [DataContract(IsReference = true)]
    public class EmployeeRelationship : CallatorObject, ICallatorObject
    {
        /// <summary>
        /// Refresh is overridden with an empty body, so nothing is reloaded or recomputed for this
        /// type.
        /// </summary>
        public override void Refresh()
        {
        }


        /// <summary>
        /// Builds a relationship for an existing employee and registers it with that employee's
        /// context. A null employee, or one without a DataContext, makes the registration step
        /// throw. ContactPersonID, RelationTypeID and Modified keep their defaults (Guid.Empty and
        /// DateTime.MinValue) unless the caller sets them afterwards.
        /// </summary>
        public static EmployeeRelationship CreateEmployeeRelationship(Employee employee)
        {
            EmployeeRelationship employeeRelationship = new EmployeeRelationship();
            // The key comes from Database.NewGuid rather than from the database, so the entity has
            // its key before it joins the context.
            employeeRelationship.ID = Database.NewGuid();
            // Only the navigation property is set here; the link goes through the
            // RelationshipManager, and EmployeeID is not written directly by this method.
            employeeRelationship.Employee = employee;
            // Adding the object to the context is what makes a later save of that context insert
            // it.
            employee.DataContext.AddToEmployeeRelationships(employeeRelationship);
            // _Updating is cleared only after the object is set up and added to the context.
            employeeRelationship._Updating = false;

            return employeeRelationship;
        }

        /// <summary>
        /// No checks are made for this type; every relationship is reported as valid at save time.
        /// </summary>
        public override ValidationResults Saving()
        {
            return ValidationResults.Valid;
        }

        /// <summary>
        /// Nothing runs after a save; success is always returned.
        /// </summary>
        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }
        /// <summary>
        /// Create a new EmployeeRelationship object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="contactPersonID">Initial value of the ContactPersonID property.</param>
        /// <param name="relationTypeID">Initial value of the RelationTypeID property.</param>
        /// <param name="employeeID">Initial value of the EmployeeID property.</param>
        public static EmployeeRelationship CreateEmployeeRelationship(global::System.Guid id, global::System.DateTime modified, global::System.Guid contactPersonID, global::System.Guid relationTypeID, global::System.Guid employeeID)
        {
            // Fills every non-nullable scalar through the property setters, so each assignment
            // raises change notifications. Unlike the Employee overload, it neither generates a
            // key nor adds the object to a context; the caller must do that.
            EmployeeRelationship employeeRelationship = new EmployeeRelationship();
            employeeRelationship.ID = id;
            employeeRelationship.Modified = modified;
            employeeRelationship.ContactPersonID = contactPersonID;
            employeeRelationship.RelationTypeID = relationTypeID;
            employeeRelationship.EmployeeID = employeeID;
            return employeeRelationship;
        }

        #region Properties

        /// <summary>
        /// Entity key. Its setter returns early when the value is unchanged. Every other scalar
        /// setter in this class reports a change on each assignment, even when the new value is
        /// equal.
        /// </summary>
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
                if (this._ID != value)
                {
                    this.ReportPropertyChanging("ID");
                    this._ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ID");
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Guid _ID;

        /// <summary>
        /// Required timestamp column. The Employee-based factory leaves it at DateTime.MinValue.
        /// </summary>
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
        private global::System.DateTime _Modified;

        /// <summary>
        /// Nullable GUID column; SetValidValue passes null through, so clearing it is allowed.
        /// </summary>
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
        private global::System.Nullable<global::System.Guid> _ModifiedByID;

        /// <summary>
        /// Nullable int column. No range is checked here, so any int or null is stored.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<int> ChildNumber
        {
            get
            {
                return this._ChildNumber;
            }
            set
            {
                this.ReportPropertyChanging("ChildNumber");
                this._ChildNumber = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ChildNumber");
                this.ReportPropertyChanged("ChildNumber");
            }
        }
        private global::System.Nullable<int> _ChildNumber;

        /// <summary>
        /// Required GUID column. Guid.Empty is accepted, because SetValidValue does no content
        /// check on a GUID.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Guid ContactPersonID
        {
            get
            {
                return this._ContactPersonID;
            }
            set
            {
                this.ReportPropertyChanging("ContactPersonID");
                this._ContactPersonID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ContactPersonID");
                this.ReportPropertyChanged("ContactPersonID");
            }
        }
        private global::System.Guid _ContactPersonID;

        /// <summary>
        /// Required GUID column for the relation type; like ContactPersonID, it defaults to
        /// Guid.Empty when not assigned.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Guid RelationTypeID
        {
            get
            {
                return this._RelationTypeID;
            }
            set
            {
                this.ReportPropertyChanging("RelationTypeID");
                this._RelationTypeID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "RelationTypeID");
                this.ReportPropertyChanged("RelationTypeID");
            }
        }
        private global::System.Guid _RelationTypeID;

        /// <summary>
        /// Required GUID column for the employee. The Employee-based factory sets the Employee
        /// navigation property instead of this scalar.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Guid EmployeeID
        {
            get
            {
                return this._EmployeeID;
            }
            set
            {
                this.ReportPropertyChanging("EmployeeID");
                this._EmployeeID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "EmployeeID");
                this.ReportPropertyChanged("EmployeeID");
            }
        }
        private global::System.Guid _EmployeeID;

        #endregion

        #region Navigation Properties

        /// <summary>
        /// Related ContactPerson, looked up on each access through the RelationshipManager. The
        /// association and role strings must match the Callator model metadata. XmlIgnore and
        /// SoapIgnore keep the XML and SOAP serializers out of the related graph, while DataMember
        /// still includes it for data contract serialization.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Callator", "FK_UserMemberPersonRelations_MemberPersons", "ContactPerson")]
        public global::Evolution.API.ContactPerson ContactPerson
        {
            get
            {
                // Value is null when no related contact person is set or loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.ContactPerson>("Callator.FK_UserMemberPersonRelations_MemberPersons", "ContactPerson").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.ContactPerson>("Callator.FK_UserMemberPersonRelations_MemberPersons", "ContactPerson").Value = value;
            }
        }
        /// <summary>
        /// Exposes the EntityReference for the same association, which is what callers use to load
        /// the related object or inspect its state. Browsable false hides it from designers and
        /// property grids.
        /// </summary>
        [Browsable(false)]
        [DataMember()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Evolution.API.ContactPerson> ContactPersonReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.ContactPerson>("Callator.FK_UserMemberPersonRelations_MemberPersons", "ContactPerson");
            }
            set
            {
                // A null assignment is ignored, leaving the current reference in place. A non-null
                // reference is handed to InitializeRelatedReference to become this entity's
                // reference for the association.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Evolution.API.ContactPerson>("Callator.FK_UserMemberPersonRelations_MemberPersons", "ContactPerson", value);
                }
            }
        }

        /// <summary>
        /// Related Employee, resolved through the FK_UserMemberPersonRelations_Users association.
        /// CreateEmployeeRelationship(Employee) sets this property rather than EmployeeID.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Callator", "FK_UserMemberPersonRelations_Users", "Employee")]
        public Evolution.API.Employee Employee
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.Employee>("Callator.FK_UserMemberPersonRelations_Users", "Employee").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.Employee>("Callator.FK_UserMemberPersonRelations_Users", "Employee").Value = value;
            }
        }

        /// <summary>
        /// EntityReference form of the Employee association, for explicit loading and reference
        /// state.
        /// </summary>
        [DataMember()]
        [Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Evolution.API.Employee> EmployeeReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.Employee>("Callator.FK_UserMemberPersonRelations_Users", "Employee");
            }
            set
            {
                // As with ContactPersonReference, null is ignored and only a non-null reference is
                // initialized.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Evolution.API.Employee>("Callator.FK_UserMemberPersonRelations_Users", "Employee", value);
                }
            }
        }

        #endregion
    }

    [EdmEntityType(NamespaceName = "Callator", Name = "EmployeeTime")]
    [Serializable()]
    [DataContract(IsReference = true)]
    public partial class EmployeeTime : CallatorObject, ICallatorObject
    {
        /// <summary>
        /// Create a new EmployeeTime object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="employeeID">Initial value of the EmployeeID property.</param>
        /// <param name="in">Initial value of the In property.</param>
        public static EmployeeTime CreateEmployeeTime(global::System.Guid id, global::System.DateTime modified, global::System.Guid employeeID, global::System.DateTime @in)
        {
            // Assigns the four required scalars through their setters. The EmployeeID and In
            // setters call OnEmployeeIDChanged and OnInChanged, so whether Payrate is looked up
            // during this call depends on _Updating at that moment. The object is not added to any
            // context here.
            EmployeeTime employeeTime = new EmployeeTime();
            employeeTime.ID = id;
            employeeTime.Modified = modified;
            employeeTime.EmployeeID = employeeID;
            employeeTime.In = @in;
            return employeeTime;
        }

        #region Properties

        /// <summary>
        /// Entity key of the punch; the setter skips notifications when the value is unchanged.
        /// </summary>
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
                if (this._ID != value)
                {
                    this.ReportPropertyChanging("ID");
                    this._ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ID");
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Guid _ID;

        /// <summary>
        /// Required timestamp column; the context-based factories in the partial class do not set
        /// it, so it stays DateTime.MinValue there.
        /// </summary>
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
        private global::System.DateTime _Modified;

        /// <summary>
        /// Nullable GUID column; null is passed through unchanged.
        /// </summary>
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
        private global::System.Nullable<global::System.Guid> _ModifiedByID;

        /// <summary>
        /// Required employee key. After the change notifications, the setter runs
        /// OnEmployeeIDChanged, so listeners see the new ID before Payrate is recomputed.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Guid EmployeeID
        {
            get
            {
                return this._EmployeeID;
            }
            set
            {
                this.ReportPropertyChanging("EmployeeID");
                this._EmployeeID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "EmployeeID");
                this.ReportPropertyChanged("EmployeeID");
                OnEmployeeIDChanged();
            }
        }
        private global::System.Guid _EmployeeID;

        /// <summary>
        /// Null means no punch-out is recorded. Saving rejects any non-null value that is not later
        /// than In.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.DateTime> Out
        {
            get
            {
                return this._Out;
            }
            set
            {
                this.ReportPropertyChanging("Out");
                this._Out = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Out");
                this.ReportPropertyChanged("Out");
            }
        }
        private global::System.Nullable<global::System.DateTime> _Out;

        /// <summary>
        /// Private, yet still mapped and marked DataMember, so it is persisted and serialized while
        /// only this class can set it. The context-based factory stores the UTC creation time here.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        private global::System.DateTime EntryDate
        {
            get
            {
                return this._EntryDate;
            }
            set
            {
                this.ReportPropertyChanging("EntryDate");
                this._EntryDate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "EntryDate");
                this.ReportPropertyChanged("EntryDate");
            }
        }
        private global::System.DateTime _EntryDate;

        /// <summary>
        /// Punch-in time, which LocalIn treats as UTC. After notifying, the setter calls
        /// OnInChanged, which can refresh Payrate for the new time.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.DateTime In
        {
            get
            {
                return this._In;
            }
            set
            {
                this.ReportPropertyChanging("In");
                this._In = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "In");
                this.ReportPropertyChanged("In");
                OnInChanged();
            }
        }
        private global::System.DateTime _In;

        /// <summary>
        /// Nullable division key. The context-based factory copies it from CurrentUser.Division
        /// when there is one and leaves it null otherwise.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Guid> CompanyDivisionID
        {
            get
            {
                return this._CompanyDivisionID;
            }
            set
            {
                this.ReportPropertyChanging("CompanyDivisionID");
                this._CompanyDivisionID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "CompanyDivisionID");
                this.ReportPropertyChanged("CompanyDivisionID");
            }
        }
        private global::System.Nullable<global::System.Guid> _CompanyDivisionID;

        /// <summary>
        /// Nullable GUID column; null leaves the punch without a case.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Guid> CaseID
        {
            get
            {
                return this._CaseID;
            }
            set
            {
                this.ReportPropertyChanging("CaseID");
                this._CaseID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "CaseID");
                this.ReportPropertyChanged("CaseID");
            }
        }
        private global::System.Nullable<global::System.Guid> _CaseID;

        /// <summary>
        /// Nullable bool, so it has three states: true, false, or null when never set.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<bool> Complete
        {
            get
            {
                return this._Complete;
            }
            set
            {
                this.ReportPropertyChanging("Complete");
                this._Complete = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Complete");
                this.ReportPropertyChanged("Complete");
            }
        }
        private global::System.Nullable<bool> _Complete;

        /// <summary>
        /// Nullable invoice key; the Invoice navigation property below uses the InvoiceEmployeeTime
        /// association.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Guid> InvoiceID
        {
            get
            {
                return this._InvoiceID;
            }
            set
            {
                this.ReportPropertyChanging("InvoiceID");
                this._InvoiceID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "InvoiceID");
                this.ReportPropertyChanged("InvoiceID");
            }
        }
        private global::System.Nullable<global::System.Guid> _InvoiceID;

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String Note
        {
            get
            {
                return this._Note;
            }
            set
            {
                this.ReportPropertyChanging("Note");
                // The true argument marks the column as nullable for SetValidValue, so null is
                // stored instead of raising a ConstraintException.
                this._Note = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "Note");
                this.ReportPropertyChanged("Note");
            }
        }
        private global::System.String _Note;

        /// <summary>
        /// Nullable decimal. Callers can set it directly, and GetBillRate overwrites it, storing 0
        /// when no matching rate exists.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Decimal> Payrate
        {
            get
            {
                return this._Payrate;
            }
            set
            {
                this.ReportPropertyChanging("Payrate");
                this._Payrate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Payrate");
                this.ReportPropertyChanged("Payrate");
            }
        }
        private global::System.Nullable<global::System.Decimal> _Payrate;

        #endregion

        #region Navigation Properties

        /// <summary>
        /// Related Employee, through the FK_UserPunch_Users association. GetBillRate reads this
        /// property and does nothing while it is null.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Callator", "FK_UserPunch_Users", "Employee")]
        public global::Evolution.API.Employee Employee
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.Employee>("Callator.FK_UserPunch_Users", "Employee").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.Employee>("Callator.FK_UserPunch_Users", "Employee").Value = value;
            }
        }

        /// <summary>
        /// EntityReference for the employee association, for explicit loading; hidden from
        /// designers.
        /// </summary>
        [Browsable(false)]
        [DataMember()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Evolution.API.Employee> EmployeeReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.Employee>("Callator.FK_UserPunch_Users", "Employee");
            }
            set
            {
                // Null assignments are ignored, so only a non-null reference replaces the
                // association's reference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Evolution.API.Employee>("Callator.FK_UserPunch_Users", "Employee", value);
                }
            }
        }

        /// <summary>
        /// Related CompanyDivision, through the CompanyDivisionUserPunch association; XmlIgnore and
        /// SoapIgnore keep it out of XML and SOAP output.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Callator", "CompanyDivisionUserPunch", "CompanyDivision")]
        public global::Evolution.API.CompanyDivision CompanyDivision
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.CompanyDivision>("Callator.CompanyDivisionUserPunch", "CompanyDivision").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.CompanyDivision>("Callator.CompanyDivisionUserPunch", "CompanyDivision").Value = value;
            }
        }

        /// <summary>
        /// EntityReference form of the division association; hidden from designers.
        /// </summary>
        [Browsable(false)]
        [DataMember()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Evolution.API.CompanyDivision> CompanyDivisionReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.CompanyDivision>("Callator.CompanyDivisionUserPunch", "CompanyDivision");
            }
            set
            {
                // A null value leaves the current division reference untouched.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Evolution.API.CompanyDivision>("Callator.CompanyDivisionUserPunch", "CompanyDivision", value);
                }
            }
        }

        /// <summary>
        /// Related Invoice, through the InvoiceEmployeeTime association; it pairs with the
        /// InvoiceID scalar.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Callator", "InvoiceEmployeeTime", "Invoice")]
        public global::Evolution.API.Invoice Invoice
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.Invoice>("Callator.InvoiceEmployeeTime", "Invoice").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.Invoice>("Callator.InvoiceEmployeeTime", "Invoice").Value = value;
            }
        }

        /// <summary>
        /// EntityReference form of the invoice association, used to load or inspect the related
        /// invoice.
        /// </summary>
        [Browsable(false)]
        [DataMember()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Evolution.API.Invoice> InvoiceReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.Invoice>("Callator.InvoiceEmployeeTime", "Invoice");
            }
            set
            {
                // A null value is ignored; a non-null reference is initialized for the
                // association.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Evolution.API.Invoice>("Callator.InvoiceEmployeeTime", "Invoice", value);
                }
            }
        }

        #endregion
    }
}
