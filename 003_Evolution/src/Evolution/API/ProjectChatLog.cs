/*
 * Stores one chat entry as an entity: who wrote it (EmployeeID), which project it belongs to
 * (ProjectID), when it was written (Date), its text, and two flags, New and Internal. Each setter
 * reports the change around the store so the tracker sees the old and new values, and the ID
 * setter alone skips the reports when the value is unchanged. EmployeeID and ProjectID are
 * non-nullable Guids, so a new entry that is never assigned them holds Guid.Empty. The
 * CallatorObject hooks do no work, report success and report validity.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Evolution.API
{
    /// <summary>
    /// One message in the chat log of a project (table ProjectMemos).
    /// </summary>
    [Serializable, DataContract(IsReference = true), EdmEntityType(NamespaceName = "Callator", Name = "ProjectChatLog")]
    public partial class ProjectChatLog : CallatorObject, ICallatorObject
    {
        #region Primitive Properties

        /// <summary>
        /// ID is the entity key and cannot be null, so an entry saved without one carries
        /// Guid.Empty.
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
                // Assigning the key it already holds raises no notifications, unlike every other
                // setter here.
                if (this._ID != value)
                {
                    this.ReportPropertyChanging("ID");
                    this._ID = StructuralObject.SetValidValue(value, "ID");
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Guid _ID;

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public global::System.DateTime Modified
        {
            get
            {
                return this._Modified;
            }
            // Modified is not stamped by this class and changes only when a caller sets it.
            set
            {
                this.ReportPropertyChanging("Modified");
                this._Modified = StructuralObject.SetValidValue(value, "Modified");
                this.ReportPropertyChanged("Modified");
            }
        }
        private global::System.DateTime _Modified;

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
        /// A required Guid with no null state: an unset EmployeeID reads as Guid.Empty, not as
        /// missing.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public global::System.Guid EmployeeID
        {
            get
            {
                return this._EmployeeID;
            }
            set
            {
                this.ReportPropertyChanging("EmployeeID");
                this._EmployeeID = StructuralObject.SetValidValue(value, "EmployeeID");
                this.ReportPropertyChanged("EmployeeID");
            }
        }
        private global::System.Guid _EmployeeID;

        /// <summary>
        /// ProjectID is required in the same way and ties the entry to one project by key only.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public global::System.Guid ProjectID
        {
            get
            {
                return this._ProjectID;
            }
            set
            {
                this.ReportPropertyChanging("ProjectID");
                this._ProjectID = StructuralObject.SetValidValue(value, "ProjectID");
                this.ReportPropertyChanged("ProjectID");
            }
        }
        private global::System.Guid _ProjectID;

        /// <summary>
        /// Date is kept apart from Modified. Both start at DateTime.MinValue until assigned, and
        /// editing the entry later does not move Date.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public global::System.DateTime Date
        {
            get
            {
                return this._Date;
            }
            set
            {
                this.ReportPropertyChanging("Date");
                this._Date = StructuralObject.SetValidValue(value, "Date");
                this.ReportPropertyChanged("Date");
            }
        }
        private global::System.DateTime _Date;

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public string Message
        {
            get
            {
                return this._Message;
            }
            set
            {
                this.ReportPropertyChanging("Message");
                // isNullable=true lets Message be null, so an entry can exist with no text.
                this._Message = StructuralObject.SetValidValue(value, true, "Message");
                this.ReportPropertyChanged("Message");
            }
        }
        private string _Message;

        /// <summary>
        /// New is a plain bool stored as given. The setter reports a change even when the flag
        /// already has that value.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public global::System.Boolean New
        {
            get
            {
                return this._New;
            }
            set
            {
                this.ReportPropertyChanging("New");
                this._New = StructuralObject.SetValidValue(value, "New");
                this.ReportPropertyChanged("New");
            }
        }
        private global::System.Boolean _New;

        /// <summary>
        /// Internal is a second independent flag. Nothing here ties it to New or to the message
        /// text.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public global::System.Boolean Internal
        {
            get
            {
                return this._Internal;
            }
            set
            {
                this.ReportPropertyChanging("Internal");
                this._Internal = StructuralObject.SetValidValue(value, "Internal");
                this.ReportPropertyChanged("Internal");
            }
        }
        private global::System.Boolean _Internal;
        #endregion

        /// <summary>
        /// Refresh reloads nothing for a chat entry.
        /// </summary>
        public override void Refresh()
        {
        }

        /// <summary>
        /// Always returns Successfull, so saving an entry never reports a failure from this hook.
        /// </summary>
        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }

        /// <summary>
        /// Returns Valid without inspecting the entry, so an empty Message or a Guid.Empty
        /// ProjectID does not stop a save here.
        /// </summary>
        public override ValidationResults Saving()
        {
            return ValidationResults.Valid;
        }
    }
}
