/*
 * Maps a task row to an Entity Framework entity. It has scalar properties for subject, priority,
 * status, progress, four optional dates, notes, script and optional link fields, plus navigation
 * properties for its category and four child collections: assigned employees, chats, contacts and
 * check-list entries. Every scalar setter reports the change to the framework before and after
 * storing it, so tracked instances are marked modified and change events fire. Enum and byte
 * values are stored without a range check. The RelationshipManager owns the child collections, so
 * callers change the collection they get back instead of replacing it. The three overrides at the
 * end accept every state.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Evolution.API
{
    /// <summary>
    /// A task: subject, priority, status and dates, optionally part of a project (ItemID), with its assigned employees, contacts, chat and check list.
    /// </summary>
    [Serializable, DataContract(IsReference = true), EdmEntityType(NamespaceName = "Callator", Name = "Task")]
    public partial class Task : CallatorObject, ICallatorObject
    {
        #region Primitive Properties

        /// <summary>
        /// Entity key. The setter returns without notifying when the value is unchanged.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false), DataMember]
        public global::System.Guid ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                // Only the key setter has this guard. Every other setter below reports a change
                // even when the same value is assigned again.
                if (this._ID != value)
                {
                    this.ReportPropertyChanging("ID");
                    this._ID = StructuralObject.SetValidValue(value, "ID");
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Guid _ID;

        /// <summary>
        /// Required timestamp. Nothing in this class sets it, so it stays DateTime.MinValue until a
        /// caller assigns it.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public global::System.DateTime Modified
        {
            get
            {
                return this._Modified;
            }
            set
            {
                // This changing/store/changed order repeats in every scalar setter. The tracker
                // takes the old value on the first call and the new one on the second, so the
                // store must sit between them.
                this.ReportPropertyChanging("Modified");
                this._Modified = StructuralObject.SetValidValue(value, "Modified");
                this.ReportPropertyChanged("Modified");
            }
        }
        private global::System.DateTime _Modified;

        /// <summary>
        /// Nullable; null is accepted.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public Nullable<global::System.Guid> ModifiedByID
        {
            get
            {
                return this._ModifiedByID;
            }
            set
            {
                this.ReportPropertyChanging("ModifiedByID");
                this._ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
                this.ReportPropertyChanged("ModifiedByID");
            }
        }
        private Nullable<global::System.Guid> _ModifiedByID;

        /// <summary>
        /// Scalar copy of the category link. Setting it does not go through the
        /// RelationshipManager, so it leaves a loaded Category object untouched.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public Nullable<global::System.Guid> CategoryID
        {
            get
            {
                return this._CategoryID;
            }
            set
            {
                this.ReportPropertyChanging("CategoryID");
                this._CategoryID = StructuralObject.SetValidValue(value, "CategoryID");
                this.ReportPropertyChanged("CategoryID");
            }
        }
        private Nullable<global::System.Guid> _CategoryID;

        /// <summary>
        /// Nullable text.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public string Subject
        {
            get
            {
                return this._Subject;
            }
            set
            {
                this.ReportPropertyChanging("Subject");
                // The true flag lets null through; with false, SetValidValue would throw on a null
                // subject.
                this._Subject = StructuralObject.SetValidValue(value, true, "Subject");
                this.ReportPropertyChanged("Subject");
            }
        }
        private string _Subject;

        /// <summary>
        /// Required enum.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public global::Evolution.API.Priorities Priority
        {
            get
            {
                return this._Priority;
            }
            set
            {
                this.ReportPropertyChanging("Priority");
                // Enums are stored without SetValidValue, so an integer cast to Priorities that
                // matches no named value is kept as is.
                this._Priority = value;
                this.ReportPropertyChanged("Priority");
            }
        }
        private global::Evolution.API.Priorities _Priority;

        /// <summary>
        /// Required enum. Setting it does not touch CompletedOn or PercentComplete; each field
        /// changes only through its own setter.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public global::Evolution.API.TaskStatuses Status
        {
            get
            {
                return this._Status;
            }
            set
            {
                this.ReportPropertyChanging("Status");
                // As with Priority, any underlying value is stored unchecked.
                this._Status = value;
                this.ReportPropertyChanged("Status");
            }
        }
        private global::Evolution.API.TaskStatuses _Status;

        /// <summary>
        /// A byte holds 0 to 255. Neither this setter nor Saving narrows that range, so 150 is
        /// stored as 150.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public global::System.Byte PercentComplete
        {
            get
            {
                return this._PercentComplete;
            }
            set
            {
                this.ReportPropertyChanging("PercentComplete");
                // For a byte, SetValidValue returns the value as given.
                this._PercentComplete = StructuralObject.SetValidValue(value, "PercentComplete");
                this.ReportPropertyChanged("PercentComplete");
            }
        }
        private global::System.Byte _PercentComplete;

        /// <summary>
        /// The four date properties are independent nullable columns. No setter compares one with
        /// another, so a start date later than the due date is stored as given.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public Nullable<global::System.DateTime> DueDate
        {
            get
            {
                return this._DueDate;
            }
            set
            {
                this.ReportPropertyChanging("DueDate");
                this._DueDate = StructuralObject.SetValidValue(value, "DueDate");
                this.ReportPropertyChanged("DueDate");
            }
        }
        private Nullable<global::System.DateTime> _DueDate;

        /// <summary>
        /// Nullable; null means no start date is recorded.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public Nullable<global::System.DateTime> StartDate
        {
            get
            {
                return this._StartDate;
            }
            set
            {
                this.ReportPropertyChanging("StartDate");
                this._StartDate = StructuralObject.SetValidValue(value, "StartDate");
                this.ReportPropertyChanged("StartDate");
            }
        }
        private Nullable<global::System.DateTime> _StartDate;

        /// <summary>
        /// Nullable and set only through this setter; changing Status does not fill it.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public Nullable<global::System.DateTime> CompletedOn
        {
            get
            {
                return this._CompletedOn;
            }
            set
            {
                this.ReportPropertyChanging("CompletedOn");
                this._CompletedOn = StructuralObject.SetValidValue(value, "CompletedOn");
                this.ReportPropertyChanged("CompletedOn");
            }
        }
        private Nullable<global::System.DateTime> _CompletedOn;

        /// <summary>
        /// Nullable free text, stored with the same null-allowing check as Subject.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public string Notes
        {
            get
            {
                return this._Notes;
            }
            set
            {
                this.ReportPropertyChanging("Notes");
                this._Notes = StructuralObject.SetValidValue(value, true, "Notes");
                this.ReportPropertyChanged("Notes");
            }
        }
        private string _Notes;

        /// <summary>
        /// Nullable link to the item this task belongs to; null leaves the task standalone.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public Nullable<global::System.Guid> ItemID
        {
            get
            {
                return this._ItemID;
            }
            set
            {
                this.ReportPropertyChanging("ItemID");
                this._ItemID = StructuralObject.SetValidValue(value, "ItemID");
                this.ReportPropertyChanged("ItemID");
            }
        }
        private Nullable<global::System.Guid> _ItemID;

        /// <summary>
        /// Nullable estimated completion date, independent of DueDate and CompletedOn.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public Nullable<global::System.DateTime> EstCompleteDate
        {
            get
            {
                return this._EstCompleteDate;
            }
            set
            {
                this.ReportPropertyChanging("EstCompleteDate");
                this._EstCompleteDate = StructuralObject.SetValidValue(value, "EstCompleteDate");
                this.ReportPropertyChanged("EstCompleteDate");
            }
        }
        private Nullable<global::System.DateTime> _EstCompleteDate;

        /// <summary>
        /// Nullable text column.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public string Script
        {
            get
            {
                return this._Script;
            }
            set
            {
                this.ReportPropertyChanging("Script");
                // Null passes because of the true flag.
                this._Script = StructuralObject.SetValidValue(value, true, "Script");
                this.ReportPropertyChanged("Script");
            }
        }
        private string _Script;
        #endregion

        #region Navigation Properties

        /// <summary>
        /// Kept out of XML and SOAP serialization but carried by the data contract. Reading it
        /// gives null when the category is not loaded or not set.
        /// </summary>
        [XmlIgnore, SoapIgnore, DataMember]
        [EdmRelationshipNavigationProperty("Callator", "CategoryTask", "Category")]
        public Category Category
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("Callator.CategoryTask", "Category").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("Callator.CategoryTask", "Category").Value = value;
            }
        }
        /// <summary>
        /// Exposes the EntityReference itself so callers can check IsLoaded or call Load.
        /// Browsable(false) hides it from property grids.
        /// </summary>
        [Browsable(false), DataMember]
        public EntityReference<Category> CategoryReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("Callator.CategoryTask", "Category");
            }
            set
            {
                // Assigning null is ignored and keeps the current reference; a non-null value is
                // attached through InitializeRelatedReference, as after deserialization.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Category>("Callator.CategoryTask", "Category", value);
                }
            }
        }

        /// <summary>
        /// Assigned employees. The collection holds only rows that were loaded or added, so an
        /// empty result does not by itself mean the task has none.
        /// </summary>
        [XmlIgnore, SoapIgnore, DataMember]
        [EdmRelationshipNavigationProperty("Callator", "FK_TaskUsers_Tasks", "TaskEmployee")]
        public EntityCollection<TaskEmployee> Employees
        {
            get
            {
                // The RelationshipManager returns the collection it keeps for this association and
                // role name. Adding to or removing from it changes the relationship, and those
                // changes are saved with the context.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<TaskEmployee>("Callator.FK_TaskUsers_Tasks", "TaskEmployee");
            }
            set
            {
                // A null assignment is ignored. A non-null collection goes to
                // InitializeRelatedCollection, which data-contract deserialization relies on to
                // reattach the child list.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<TaskEmployee>("Callator.FK_TaskUsers_Tasks", "TaskEmployee", value);
                }
            }
        }

        /// <summary>
        /// Chat entries of the task. Lookup, loading and null-setter rules are the same as for
        /// Employees.
        /// </summary>
        [XmlIgnore, SoapIgnore, DataMember]
        [EdmRelationshipNavigationProperty("Callator", "FK_TaskMemos_Tasks", "TaskChat")]
        public EntityCollection<TaskChat> Chats
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<TaskChat>("Callator.FK_TaskMemos_Tasks", "TaskChat");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<TaskChat>("Callator.FK_TaskMemos_Tasks", "TaskChat", value);
                }
            }
        }

        /// <summary>
        /// Contacts attached to the task; same rules as Employees.
        /// </summary>
        [XmlIgnore, SoapIgnore, DataMember]
        [EdmRelationshipNavigationProperty("Callator", "FK_TaskMembers_Tasks", "TaskContact")]
        public EntityCollection<TaskContact> Contacts
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<TaskContact>("Callator.FK_TaskMembers_Tasks", "TaskContact");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<TaskContact>("Callator.FK_TaskMembers_Tasks", "TaskContact", value);
                }
            }
        }

        /// <summary>
        /// Check-list entries. Like the other three collections, it is reached through its own
        /// association name, and assigning null to it does nothing.
        /// </summary>
        [XmlIgnore, SoapIgnore, DataMember]
        [EdmRelationshipNavigationProperty("Callator", "FK_TaskCheckList_Tasks", "TaskCheckList")]
        public EntityCollection<TaskCheckList> CheckList
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<TaskCheckList>("Callator.FK_TaskCheckList_Tasks", "TaskCheckList");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<TaskCheckList>("Callator.FK_TaskCheckList_Tasks", "TaskCheckList", value);
                }
            }
        }
        #endregion

        /// <summary>
        /// Empty override; calling it reloads nothing.
        /// </summary>
        public override void Refresh()
        {
        }

        /// <summary>
        /// Always reports success.
        /// </summary>
        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }

        /// <summary>
        /// Always returns Valid. No field is checked here, including PercentComplete, the date
        /// order and the nullable links.
        /// </summary>
        public override ValidationResults Saving()
        {
            return ValidationResults.Valid;
        }
    }
}
