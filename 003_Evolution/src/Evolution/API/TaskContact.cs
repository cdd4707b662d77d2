/*
 * Defines the link between a task and a contact, mapped to the Callator model's TaskContact entity
 * and tied to its Task through the FK_TaskMembers_Tasks relationship. Each scalar property reports
 * the change, validates the value through StructuralObject.SetValidValue and stores it in the
 * backing field. The Type enum passes through a Byte conversion, and bType exposes the same value
 * as a plain byte for data binding. CreateTaskContact(Task) makes a keyed instance related to the
 * task and registered in the task's DataContext. The overload taking a contact ID builds on it and
 * then sets ContactID, the only field Saving checks.
 */
using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace Evolution.API
{
    [EdmEntityType(NamespaceName = "Callator", Name = "TaskContact")]
    [Serializable()]
    [DataContract(IsReference = true)]
    public class TaskContact : CallatorObject, ICallatorObject
    {
        private System.Guid _ID;
        private System.DateTime _Modified;
        private Nullable<System.Guid> _ModifiedByID;
        private System.Guid _ContactID;
        private System.Guid _TaskID;
        private TaskAssigneeTypes _Type;
        private bool _Notify;
    
        /// <summary>
        /// Assigns every non-nullable member through its setter. ModifiedByID stays null, and the
        /// Task relation and context registration are left to the caller.
        /// </summary>
        public static TaskContact CreateTaskContact(global::System.Guid id, global::System.DateTime modified, global::System.Guid contactID, global::System.Guid taskID, global::Evolution.API.TaskAssigneeTypes type, global::System.Boolean notify)
        {
            return new TaskContact() { ID = id, Modified = modified, ContactID = contactID, TaskID = taskID, Type = type, Notify = notify };
        }
    
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=true,IsNullable=false)]
        public global::System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // An unchanged ID raises no notifications, while every other setter here reports
                // even when the value is the same.
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }
    
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false,IsNullable=false)]
        public global::System.DateTime Modified
        {
            get
            {
                return _Modified;
            }
            set
            {
                ReportPropertyChanging("Modified");
                _Modified = StructuralObject.SetValidValue(value, "Modified");
                ReportPropertyChanged("Modified");
            }
        }
    
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false,IsNullable=true)]
        public Nullable<global::System.Guid> ModifiedByID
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
    
        [EdmScalarProperty(EntityKeyProperty=false,IsNullable=false)]
        [DataMember()]
        public global::System.Guid ContactID
        {
            get
            {
                return _ContactID;
            }
            set
            {
                ReportPropertyChanging("ContactID");
                _ContactID = StructuralObject.SetValidValue(value, "ContactID");
                ReportPropertyChanged("ContactID");
            }
        }
    
        [EdmScalarProperty(EntityKeyProperty=false,IsNullable=false)]
        [DataMember()]
        public global::System.Guid TaskID
        {
            get
            {
                return _TaskID;
            }
            set
            {
                ReportPropertyChanging("TaskID");
                _TaskID = StructuralObject.SetValidValue(value, "TaskID");
                ReportPropertyChanged("TaskID");
            }
        }
    
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false,IsNullable=false)]
        public global::Evolution.API.TaskAssigneeTypes Type
        {
            get
            {
                return _Type;
            }
            set
            {
                ReportPropertyChanging("Type");
                // The enum is cast to Byte for SetValidValue and then cast back to
                // TaskAssigneeTypes. Reading bType after setting Type therefore returns that
                // value's byte form.
                _Type = (TaskAssigneeTypes)StructuralObject.SetValidValue((Byte)value, "Type");
                ReportPropertyChanged("Type");
            }
        }
    
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false,IsNullable=false)]
        public global::System.Boolean Notify
        {
            get
            {
                return _Notify;
            }
            set
            {
                ReportPropertyChanging("Notify");
                _Notify = StructuralObject.SetValidValue(value, "Notify");
                ReportPropertyChanged("Notify");
            }
        }


        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Callator", "FK_TaskMembers_Tasks", "Task")]
        public Task Task
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Task>("Callator.FK_TaskMembers_Tasks", "Task").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Task>("Callator.FK_TaskMembers_Tasks", "Task").Value = value;
            }
        }

        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Task> TaskReference
        {
            get
            {
               return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Task>("Callator.FK_TaskMembers_Tasks", "Task");
            }
            set
            {
                // Null is ignored, so this setter never clears an existing reference.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Task>("Callator.FK_TaskMembers_Tasks", "Task", value);
                }
            }
        }
        /// <summary>
        /// Byte view of Type for binding. Its setter goes through Type, so assigning bType raises
        /// the Type change notifications. DesignerSerializationVisibility.Hidden keeps designers
        /// from serializing it as a separate value.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Bindable(true)]
        public byte bType
        {
            get { return (byte)this.Type; }
            set { this.Type = (Evolution.API.TaskAssigneeTypes)value; }
        }

        public override void Refresh() { }
        /// <summary>
        /// Only ContactID is checked: a link with Guid.Empty gets the Contact error and Invalid.
        /// TaskID, Type and Notify are not validated here.
        /// </summary>
        public override ValidationResults Saving()
        {
            var valid = ValidationResults.Valid;
            if (ContactID == Guid.Empty)
            {
                AddError("ContactID", "Please enter a valid Contact");
                valid = ValidationResults.Invalid;
            }
            return valid;
        }

        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }

        /// <summary>
        /// Sets only the key and the task relation. ContactID is left as Guid.Empty, so Saving
        /// rejects the result until a contact is supplied. t must be non-null because t.DataContext
        /// is dereferenced.
        /// </summary>
        public static TaskContact CreateTaskContact(Task t)
        {
            var mc = new TaskContact();
            mc.ID = Database.NewGuid();
            mc.Task = t;
            t.DataContext.AddToTaskContacts(mc);
            mc._Updating = false;
            return mc;
        }
        public static TaskContact CreateTaskContact(Task t, Guid ContactID)
        {
            // Reuses the single-argument factory, which has already registered the entity and
            // cleared _Updating. The flag is raised again only around the ContactID assignment and
            // then cleared.
            var mc = CreateTaskContact(t);
            mc._Updating = true;
            // Passing Guid.Empty here still succeeds, but Saving then reports the Contact error.
            mc.ContactID = ContactID;
            mc._Updating = false;
            return mc;
        }
    }
}
