/*
 * Holds one row of a collaboration listing as an Entity Framework entity: sixteen backing fields,
 * each exposed through a property whose setter passes the value through
 * StructuralObject.SetValidValue between ReportPropertyChanging and ReportPropertyChanged so the
 * object context tracks the write. ID, Modified and Priority together form the entity key, and
 * only their setters skip an assignment of the value already held. CreateCollaborationDisplay
 * fills the four members that cannot be null through those setters; every other member starts out
 * null. The Refresh, Saved and Saving overrides of the CallatorObject hooks do no work and report
 * success and validity.
 */
using System;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Data.SqlClient;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Evolution.API
{
    /// <summary>
    /// Three properties carry EntityKeyProperty=true, so the key is composite: two rows with the
    /// same ID but a different Modified or Priority are distinct entities to the context.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Callator", Name="CollaborationDisplay")]
    [DataContract(IsReference=true)]
    [Serializable()]
    public class CollaborationDisplay : CallatorObject, ICallatorObject
    {
     
        /// <summary>
        /// Getters read these fields directly; writes should go through the properties, because a
        /// direct field write on a tracked object raises no change notification and the context
        /// will not see it.
        /// </summary>
        private System.Guid _ID;
        private Nullable<global::System.Int32> _Type;
        private global::System.String _Subject;
        private Nullable<global::System.DateTime> _Start;
        private Nullable<global::System.DateTime> _End;
        private Nullable<global::System.DateTime> _DueDate;
        private Nullable<global::System.Int32> _PercentComplete;
        private Nullable<global::System.DateTime> _EstCompleteDate;
        private System.DateTime _Modified;
        private Nullable<global::System.Guid> _ModifiedByID;
        /// <summary>
        /// _Employees and _Guests are single strings, not collections, and their setters accept
        /// null.
        /// </summary>
        private global::System.String _Employees;
        private global::System.String _Guests;
        private global::System.Guid _ContactID;
        private global::System.Int32 _Priority;
        private Nullable<global::System.Guid> _ContactPersonID;
        private Nullable<global::System.Boolean> _Attachment;


        /// <summary>
        /// Sets only the non-nullable members. Because the ID, Modified and Priority setters ignore
        /// a value equal to the current one, passing a value equal to the field's default, for
        /// example priority 0, raises no notification for that member, though the resulting field
        /// value is the same.
        /// </summary>
        public static CollaborationDisplay CreateCollaborationDisplay(System.Guid id, global::System.DateTime modified, global::System.Guid contactID, global::System.Int32 priority)
        {
            CollaborationDisplay collaborationDisplay = new CollaborationDisplay();
            collaborationDisplay.ID = id;
            collaborationDisplay.Modified = modified;
            collaborationDisplay.ContactID = contactID;
            collaborationDisplay.Priority = priority;
            return collaborationDisplay;
        }
        #region Primitive Properties
   
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Key guard: assigning the ID already held returns without notifying the tracker;
                // only a different value goes through the full changing/changed sequence.
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> Type
        {
            get
            {
                return _Type;
            }
            set
            {
                // Non-key setters have no equality check, so each write, even of the same value,
                // is reported as a change.
                ReportPropertyChanging("Type");
                _Type = StructuralObject.SetValidValue(value, "Type");
                ReportPropertyChanged("Type");
            }
        }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String Subject
        {
            get
            {
                return _Subject;
            }
            set
            {
                ReportPropertyChanging("Subject");
                // The true argument marks the string as nullable, so SetValidValue stores null
                // instead of rejecting it.
                _Subject = StructuralObject.SetValidValue(value, true, "Subject");
                ReportPropertyChanged("Subject");
            }
        }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> Start
        {
            get
            {
                return _Start;
            }
            set
            {
                ReportPropertyChanging("Start");
                _Start = StructuralObject.SetValidValue(value, "Start");
                ReportPropertyChanged("Start");
            }
        }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> End
        {
            get
            {
                return _End;
            }
            set
            {
                ReportPropertyChanging("End");
                _End = StructuralObject.SetValidValue(value, "End");
                ReportPropertyChanged("End");
            }
        }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> DueDate
        {
            get
            {
                return _DueDate;
            }
            set
            {
                ReportPropertyChanging("DueDate");
                _DueDate = StructuralObject.SetValidValue(value, "DueDate");
                ReportPropertyChanged("DueDate");
            }
        }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> PercentComplete
        {
            get
            {
                return _PercentComplete;
            }
            set
            {
                // SetValidValue checks no range here: any int or null is stored, so 150 or -5 is
                // accepted as is.
                ReportPropertyChanging("PercentComplete");
                _PercentComplete = StructuralObject.SetValidValue(value, "PercentComplete");
                ReportPropertyChanged("PercentComplete");
            }
        }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> EstCompleteDate
        {
            get
            {
                return _EstCompleteDate;
            }
            set
            {
                ReportPropertyChanging("EstCompleteDate");
                _EstCompleteDate = StructuralObject.SetValidValue(value, "EstCompleteDate");
                ReportPropertyChanged("EstCompleteDate");
            }
        }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.DateTime Modified
        {
            get
            {
                return _Modified;
            }
            set
            {
                // Same guard as ID, because Modified is part of the composite key.
                if (_Modified != value)
                {
                    ReportPropertyChanging("Modified");
                    _Modified = StructuralObject.SetValidValue(value, "Modified");
                    ReportPropertyChanged("Modified");
                }
            }
        }
    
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
                ReportPropertyChanging("ModifiedByID");
                _ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
                ReportPropertyChanged("ModifiedByID");
            }
        }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String Employees
        {
            get
            {
                return _Employees;
            }
            set
            {
                ReportPropertyChanging("Employees");
                _Employees = StructuralObject.SetValidValue(value, true, "Employees");
                ReportPropertyChanged("Employees");
            }
        }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String Guests
        {
            get
            {
                return _Guests;
            }
            set
            {
                ReportPropertyChanging("Guests");
                _Guests = StructuralObject.SetValidValue(value, true, "Guests");
                ReportPropertyChanged("Guests");
            }
        }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Guid ContactID
        {
            get
            {
                return _ContactID;
            }
            set
            {
                // ContactID is required but not a key, so unlike ID it notifies on every write,
                // including a repeat of the same Guid.
                ReportPropertyChanging("ContactID");
                _ContactID = StructuralObject.SetValidValue(value, "ContactID");
                ReportPropertyChanged("ContactID");
            }
        }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 Priority
        {
            get
            {
                return _Priority;
            }
            set
            {
                // Same guard as ID, because Priority is also part of the composite key.
                if (_Priority != value)
                {
                    ReportPropertyChanging("Priority");
                    _Priority = StructuralObject.SetValidValue(value, "Priority");
                    ReportPropertyChanged("Priority");
                }
            }
        }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Guid> ContactPersonID
        {
            get
            {
                return _ContactPersonID;
            }
            set
            {
                ReportPropertyChanging("ContactPersonID");
                _ContactPersonID = StructuralObject.SetValidValue(value, "ContactPersonID");
                ReportPropertyChanged("ContactPersonID");
            }
        }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Boolean> Attachment
        {
            get
            {
                return _Attachment;
            }
            set
            {
                ReportPropertyChanging("Attachment");
                _Attachment = StructuralObject.SetValidValue(value, "Attachment");
                ReportPropertyChanged("Attachment");
            }
        }


        #endregion
        /// <summary>
        /// Reloads nothing; calling it leaves every field as it was.
        /// </summary>
        public override void Refresh()
        {



        }

        /// <summary>
        /// Reports success unconditionally; no work runs after a save.
        /// </summary>
        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }

        /// <summary>
        /// Performs no checks, so any combination of values, such as a null Subject or an End
        /// earlier than Start, is reported valid.
        /// </summary>
        public override ValidationResults Saving()
        {
            return ValidationResults.Valid;
        }


    }
}
