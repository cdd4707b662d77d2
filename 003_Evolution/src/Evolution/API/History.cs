/*
 * Stores one history entry as an Entity Framework entity. Scalar properties hold a description, an
 * item ID, an optional reason, reason ID and workstation ID, and an optional employee ID. A
 * navigation pair links the entry to Employee through the EmployeeHistory relationship. Scalar
 * setters report each change to the tracker and validate through StructuralObject.SetValidValue
 * before storing. Besides the generated factory, four CreateHistory overloads take a
 * CallatorContainer, give the entry a key from Database.NewGuid and add it to the context's
 * Histories set; some of them write backing fields directly and skip the setter sequence. Saving
 * rejects an entry whose Employee reference is empty.
 */
using System;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Transactions;
using System.Data.Objects;
using System.Data.Objects.DataClasses;

namespace Evolution.API
{
    /// <summary>
    /// There are no comments for Callator.History in the schema.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Callator", Name="History")]
    [DataContract(IsReference=true)]
    [Serializable()]
    public partial class History: CallatorObject, Evolution.API.ICallatorObject
    {
        #region Primitive Properties
        /// <summary>
        /// There are no comments for ID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Equal keys skip everything below. A new key runs the Changing hook, the tracker
                // notifications and validation, in that order.
                if (_ID != value)
                {
                    OnIDChanging(value);
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                    OnIDChanged();
                }
            }
        }
        private global::System.Guid _ID;
        partial void OnIDChanging(global::System.Guid value);
        partial void OnIDChanged();
    
        /// <summary>
        /// There are no comments for Modified in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.DateTime Modified
        {
            get
            {
                return _Modified;
            }
            set
            {
                OnModifiedChanging(value);
                ReportPropertyChanging("Modified");
                _Modified = StructuralObject.SetValidValue(value, "Modified");
                ReportPropertyChanged("Modified");
                OnModifiedChanged();
            }
        }
        private global::System.DateTime _Modified;
        partial void OnModifiedChanging(global::System.DateTime value);
        partial void OnModifiedChanged();
    
        /// <summary>
        /// There are no comments for ModifiedByID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Guid> ModifiedByID
        {
            get
            {
                return _ModifiedByID;
            }
            set
            {
                OnModifiedByIDChanging(value);
                ReportPropertyChanging("ModifiedByID");
                _ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
                ReportPropertyChanged("ModifiedByID");
                OnModifiedByIDChanged();
            }
        }
        private Nullable<global::System.Guid> _ModifiedByID;
        partial void OnModifiedByIDChanging(Nullable<global::System.Guid> value);
        partial void OnModifiedByIDChanged();
    
        /// <summary>
        /// There are no comments for Description in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String Description
        {
            get
            {
                return _Description;
            }
            set
            {
                OnDescriptionChanging(value);
                ReportPropertyChanging("Description");
                // Passing false makes Description non-nullable, so SetValidValue throws on null.
                // The CreateHistory overloads that write _Description directly, or build the entry
                // without a description, do not go through this check.
                _Description = StructuralObject.SetValidValue(value, false, "Description");
                ReportPropertyChanged("Description");
                OnDescriptionChanged();
            }
        }
        private global::System.String _Description;
        partial void OnDescriptionChanging(global::System.String value);
        partial void OnDescriptionChanged();
    
        /// <summary>
        /// There are no comments for ItemID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Guid ItemID
        {
            get
            {
                return _ItemID;
            }
            set
            {
                OnItemIDChanging(value);
                ReportPropertyChanging("ItemID");
                _ItemID = StructuralObject.SetValidValue(value, "ItemID");
                ReportPropertyChanged("ItemID");
                OnItemIDChanged();
            }
        }
        private global::System.Guid _ItemID;
        partial void OnItemIDChanging(global::System.Guid value);
        partial void OnItemIDChanged();
    
        /// <summary>
        /// There are no comments for Reason in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String Reason
        {
            get
            {
                return _Reason;
            }
            set
            {
                OnReasonChanging(value);
                ReportPropertyChanging("Reason");
                // Passing true makes Reason nullable, unlike Description, so null is stored
                // without error.
                _Reason = StructuralObject.SetValidValue(value, true, "Reason");
                ReportPropertyChanged("Reason");
                OnReasonChanged();
            }
        }
        private global::System.String _Reason;
        partial void OnReasonChanging(global::System.String value);
        partial void OnReasonChanged();
    
        /// <summary>
        /// There are no comments for WorkstationID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Guid> WorkstationID
        {
            get
            {
                return _WorkstationID;
            }
            set
            {
                OnWorkstationIDChanging(value);
                ReportPropertyChanging("WorkstationID");
                _WorkstationID = StructuralObject.SetValidValue(value, "WorkstationID");
                ReportPropertyChanged("WorkstationID");
                OnWorkstationIDChanged();
            }
        }
        private Nullable<global::System.Guid> _WorkstationID;
        partial void OnWorkstationIDChanging(Nullable<global::System.Guid> value);
        partial void OnWorkstationIDChanged();
    
        /// <summary>
        /// There are no comments for ReasonID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Guid> ReasonID
        {
            get
            {
                return _ReasonID;
            }
            set
            {
                OnReasonIDChanging(value);
                ReportPropertyChanging("ReasonID");
                _ReasonID = StructuralObject.SetValidValue(value, "ReasonID");
                ReportPropertyChanged("ReasonID");
                OnReasonIDChanged();
            }
        }
        private Nullable<global::System.Guid> _ReasonID;
        partial void OnReasonIDChanging(Nullable<global::System.Guid> value);
        partial void OnReasonIDChanged();
    
        /// <summary>
        /// There are no comments for EmployeeID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Guid> EmployeeID
        {
            get
            {
                return _EmployeeID;
            }
            set
            {
                OnEmployeeIDChanging(value);
                ReportPropertyChanging("EmployeeID");
                // EmployeeID is the nullable scalar. The Employee navigation property below is a
                // separate member, and Saving checks only the navigation property.
                _EmployeeID = StructuralObject.SetValidValue(value, "EmployeeID");
                ReportPropertyChanged("EmployeeID");
                OnEmployeeIDChanged();
            }
        }
        private Nullable<global::System.Guid> _EmployeeID;
        partial void OnEmployeeIDChanging(Nullable<global::System.Guid> value);
        partial void OnEmployeeIDChanged();

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "EmployeeHistory", "Employee")]
        [DataMember]
        public Employee Employee
        {
            get
            {
                // Returns the Employee held by the EmployeeHistory reference under the Employee
                // role. This is null when no related Employee is in the reference, and Saving
                // reports that null as an error.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.EmployeeHistory", "Employee").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.EmployeeHistory", "Employee").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [Browsable(false)]
        [DataMember]
        public EntityReference<Employee> EmployeeReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.EmployeeHistory", "Employee");
            }
            set
            {
                // Null is ignored and the existing reference is kept. Otherwise the given
                // reference is installed with InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Employee>("Callator.EmployeeHistory", "Employee", value);
                }
            }
        }

        #endregion

        #region Factory Method
    
        /// <summary>
        /// Create a new History object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="description">Initial value of the Description property.</param>
        /// <param name="itemID">Initial value of the ItemID property.</param>
        public static History CreateHistory(global::System.Guid id, global::System.DateTime modified, global::System.String description, global::System.Guid itemID)
        {
            // Sets the four non-nullable columns through the public setters, so a null description
            // throws here. EmployeeID, Reason, ReasonID and WorkstationID stay null, and the entry
            // is not added to any context.
            return new History
            {
                ID = id,
                Modified = modified,
                Description = description,
                ItemID = itemID,
            };
        }

        #endregion

        /// <summary>
        /// Two of the other overloads start from this one. It stamps EmployeeID from
        /// CurrentUser.Employee when one is set and writes a key from Database.NewGuid straight to
        /// _ID, so no change notifications run. It then adds the entry to the context's Histories
        /// set and leaves _Updating false. Description stays null and ItemID keeps its default
        /// until a caller fills them.
        /// </summary>
        public static History CreateHistory(CallatorContainer DataContext)
        {
            History history = new History();
            // With no current employee, EmployeeID stays null; the Employee reference is not set
            // here either.
            if (CurrentUser.Employee != null) history.EmployeeID = CurrentUser.Employee.ID;
            history._ID = Database.NewGuid();
            // The key is written before the entry is added to the context, so it is attached with
            // that ID already in place.
            DataContext.AddToHistories(history);
            history._Updating = false;
            return history;
        }

        public static History CreateHistory(CallatorContainer DataContext, string Description)
        {
            // Calls the base overload, then writes _Description directly between setting _Updating
            // to true and back to false. The direct write skips the Description setter, so no
            // change notification is raised and a null Description is not rejected at this point.
            History history = CreateHistory(DataContext);
            history._Updating = true;
            history._Description = Description;
            history._Updating = false;
            return history;
        }

        public static History CreateHistory(CallatorContainer DataContext, Guid employeeID, Guid itemID)
        {
            // Unlike the other context-bound overloads, this one does not read CurrentUser. The
            // object initializer writes _ID, _EmployeeID and _ItemID straight to their fields, so
            // none of the setters run and _Updating is not touched. Description stays null.
            History history = new History
            {
                _ID = Database.NewGuid(),
                _EmployeeID = employeeID,
                _ItemID = itemID
            };
            // The entry is added to the context only after all three fields are filled.
            DataContext.AddToHistories(history);
            return history;
        }

        public static History CreateHistory(CallatorContainer DataContext, Guid ItemID, string Description)
        {
            // Goes through the Description overload, so the entry gets the current user's employee
            // ID when there is one, a new key and the description. ItemID is then set through its
            // public setter, which raises the tracker notifications, unlike the direct field
            // writes. Example: CreateHistory(ctx, item, desc) returns an entry in the context with
            // that ItemID and desc, and EmployeeID filled if CurrentUser.Employee is set.
            History history = CreateHistory(DataContext, Description);
            history._Updating = true;
            history.ItemID = ItemID;
            history._Updating = false;
            return history;
        }

        public override void Refresh()
        {
        }

        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }
    
        public override ValidationResults Saving()
        {
            // Starts as Valid and switches to Invalid only when the check fails. In that case
            // AddError records the message under the Employee key.
            ValidationResults results = ValidationResults.Valid;
            // The check reads the Employee navigation property, not the EmployeeID scalar.
            if (Employee == null)
            {
                AddError("Employee", "Please enter an employee");
                results = ValidationResults.Invalid;
            }
            return results;
        }
    }
}
