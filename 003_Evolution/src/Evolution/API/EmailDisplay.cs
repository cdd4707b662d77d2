/*
 * Represents one row of a flattened e-mail listing as an entity in the "Callator" model namespace.
 * It can be serialized as a binary [Serializable] object or through a data contract that keeps
 * object references, so an instance reached twice in a graph is written once. Every property pairs
 * a public accessor with a private backing field. Each setter runs ReportPropertyChanging, then
 * stores the value through StructuralObject.SetValidValue, then runs ReportPropertyChanged. Only
 * the ID setter first checks whether the value differs. Saving always returns Valid, Saved always
 * returns Successfull, and Refresh does nothing.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Evolution.API
{
    /// <summary>
    /// One row of the EmailDisplay list: an e-mail with its account name and addresses flattened for display.
    /// </summary>
    [Serializable, DataContract(IsReference = true), EdmEntityType(NamespaceName = "Callator", Name = "EmailDisplay")]
    public partial class EmailDisplay : CallatorObject, ICallatorObject
    {
        #region Primitive Properties

        /// <summary>
        /// ID is the only property marked as the entity key, and it is not nullable; it is also the
        /// only setter that checks for a real change before reporting.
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
                // Assigning the Guid the field already holds does nothing, so no changing or
                // changed report is raised. Any different value, Guid.Empty included, goes through
                // all three steps below.
                if (this._ID != value)
                {
                    // Order matters: ReportPropertyChanging runs while the field still holds the
                    // old value, and ReportPropertyChanged runs only after the new value is
                    // stored.
                    this.ReportPropertyChanging("ID");
                    // For a non-nullable Guid, SetValidValue has no constraint to apply and
                    // returns the value it was given.
                    this._ID = StructuralObject.SetValidValue(value, "ID");
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        /// <summary>
        /// Until something is assigned, the key holds default(Guid), Guid.Empty.
        /// </summary>
        private global::System.Guid _ID;

        /// <summary>
        /// A nullable Guid: null is accepted and stored as given.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public Nullable<global::System.Guid> EmployeeID
        {
            get
            {
                return this._EmployeeID;
            }
            set
            {
                // Unlike ID, this setter reports changing and changed on every assignment, even
                // when the new value equals the old one; every setter below behaves the same way.
                this.ReportPropertyChanging("EmployeeID");
                this._EmployeeID = StructuralObject.SetValidValue(value, "EmployeeID");
                this.ReportPropertyChanged("EmployeeID");
            }
        }
        private Nullable<global::System.Guid> _EmployeeID;

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public global::System.Guid FolderID
        {
            get
            {
                return this._FolderID;
            }
            set
            {
                this.ReportPropertyChanging("FolderID");
                this._FolderID = StructuralObject.SetValidValue(value, "FolderID");
                this.ReportPropertyChanged("FolderID");
            }
        }
        private global::System.Guid _FolderID;

        /// <summary>
        /// Stored as a single byte, so the value lies between 0 and 255; the setter does no further
        /// range check.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public global::System.Byte LocationType
        {
            get
            {
                return this._LocationType;
            }
            set
            {
                this.ReportPropertyChanging("LocationType");
                this._LocationType = StructuralObject.SetValidValue(value, "LocationType");
                this.ReportPropertyChanged("LocationType");
            }
        }
        private global::System.Byte _LocationType;

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public string ServerID
        {
            get
            {
                return this._ServerID;
            }
            set
            {
                this.ReportPropertyChanging("ServerID");
                // The true argument marks the string as nullable, so SetValidValue lets null
                // through instead of raising a constraint error. Every string property in this
                // class passes true, matching IsNullable=true on its attribute.
                this._ServerID = StructuralObject.SetValidValue(value, true, "ServerID");
                this.ReportPropertyChanged("ServerID");
            }
        }
        private string _ServerID;

        /// <summary>
        /// Until assigned, the field holds default(DateTime), DateTime.MinValue; the setter applies
        /// no range check to the date.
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

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public global::System.Byte Importance
        {
            get
            {
                return this._Importance;
            }
            set
            {
                this.ReportPropertyChanging("Importance");
                this._Importance = StructuralObject.SetValidValue(value, "Importance");
                this.ReportPropertyChanged("Importance");
            }
        }
        private global::System.Byte _Importance;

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
                this._Subject = StructuralObject.SetValidValue(value, true, "Subject");
                this.ReportPropertyChanged("Subject");
            }
        }
        private string _Subject;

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
        /// Flag is the only byte property that may be null; LocationType, Importance, Status and
        /// ResponseType always hold a number.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public Nullable<global::System.Byte> Flag
        {
            get
            {
                return this._Flag;
            }
            set
            {
                this.ReportPropertyChanging("Flag");
                this._Flag = StructuralObject.SetValidValue(value, "Flag");
                this.ReportPropertyChanged("Flag");
            }
        }
        private Nullable<global::System.Byte> _Flag;

        /// <summary>
        /// Attachments is text, while HasAttachments further down is a separate bool. The class
        /// keeps no link between them, so setting one leaves the other unchanged.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public string Attachments
        {
            get
            {
                return this._Attachments;
            }
            set
            {
                this.ReportPropertyChanging("Attachments");
                this._Attachments = StructuralObject.SetValidValue(value, true, "Attachments");
                this.ReportPropertyChanged("Attachments");
            }
        }
        private string _Attachments;

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public global::System.Byte Status
        {
            get
            {
                return this._Status;
            }
            set
            {
                this.ReportPropertyChanging("Status");
                this._Status = StructuralObject.SetValidValue(value, "Status");
                this.ReportPropertyChanged("Status");
            }
        }
        private global::System.Byte _Status;

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public string FromAddress
        {
            get
            {
                return this._FromAddress;
            }
            set
            {
                this.ReportPropertyChanging("FromAddress");
                this._FromAddress = StructuralObject.SetValidValue(value, true, "FromAddress");
                this.ReportPropertyChanged("FromAddress");
            }
        }
        private string _FromAddress;

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public global::System.Boolean Personal
        {
            get
            {
                return this._Personal;
            }
            set
            {
                this.ReportPropertyChanging("Personal");
                this._Personal = StructuralObject.SetValidValue(value, "Personal");
                this.ReportPropertyChanged("Personal");
            }
        }
        private global::System.Boolean _Personal;

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public string FromName
        {
            get
            {
                return this._FromName;
            }
            set
            {
                this.ReportPropertyChanging("FromName");
                this._FromName = StructuralObject.SetValidValue(value, true, "FromName");
                this.ReportPropertyChanged("FromName");
            }
        }
        private string _FromName;

        /// <summary>
        /// RepliedOn, ForwardedOn, DeletedOn and ViewedOn are nullable dates, where null means no
        /// time is stored. Each has its own setter, and none reads or changes another.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public Nullable<global::System.DateTime> RepliedOn
        {
            get
            {
                return this._RepliedOn;
            }
            set
            {
                this.ReportPropertyChanging("RepliedOn");
                this._RepliedOn = StructuralObject.SetValidValue(value, "RepliedOn");
                this.ReportPropertyChanged("RepliedOn");
            }
        }
        private Nullable<global::System.DateTime> _RepliedOn;

        /// <summary>
        /// ResponseType is a non-nullable byte, set apart from RepliedOn and ForwardedOn; no setter
        /// derives one value from another.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public global::System.Byte ResponseType
        {
            get
            {
                return this._ResponseType;
            }
            set
            {
                this.ReportPropertyChanging("ResponseType");
                this._ResponseType = StructuralObject.SetValidValue(value, "ResponseType");
                this.ReportPropertyChanged("ResponseType");
            }
        }
        private global::System.Byte _ResponseType;

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public Nullable<global::System.DateTime> ForwardedOn
        {
            get
            {
                return this._ForwardedOn;
            }
            set
            {
                this.ReportPropertyChanging("ForwardedOn");
                this._ForwardedOn = StructuralObject.SetValidValue(value, "ForwardedOn");
                this.ReportPropertyChanged("ForwardedOn");
            }
        }
        private Nullable<global::System.DateTime> _ForwardedOn;

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public Nullable<global::System.DateTime> DeletedOn
        {
            get
            {
                return this._DeletedOn;
            }
            set
            {
                this.ReportPropertyChanging("DeletedOn");
                this._DeletedOn = StructuralObject.SetValidValue(value, "DeletedOn");
                this.ReportPropertyChanged("DeletedOn");
            }
        }
        private Nullable<global::System.DateTime> _DeletedOn;

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public Nullable<global::System.DateTime> ViewedOn
        {
            get
            {
                return this._ViewedOn;
            }
            set
            {
                this.ReportPropertyChanging("ViewedOn");
                this._ViewedOn = StructuralObject.SetValidValue(value, "ViewedOn");
                this.ReportPropertyChanged("ViewedOn");
            }
        }
        private Nullable<global::System.DateTime> _ViewedOn;

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public string Keywords
        {
            get
            {
                return this._Keywords;
            }
            set
            {
                this.ReportPropertyChanging("Keywords");
                this._Keywords = StructuralObject.SetValidValue(value, true, "Keywords");
                this.ReportPropertyChanged("Keywords");
            }
        }
        private string _Keywords;

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public string EmailAccount
        {
            get
            {
                return this._EmailAccount;
            }
            set
            {
                this.ReportPropertyChanging("EmailAccount");
                this._EmailAccount = StructuralObject.SetValidValue(value, true, "EmailAccount");
                this.ReportPropertyChanged("EmailAccount");
            }
        }
        private string _EmailAccount;

        /// <summary>
        /// ToAddresses, CCAddresses and BCCAddresses are single strings. The class does no
        /// splitting or parsing of them, so their format is whatever was assigned.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public string ToAddresses
        {
            get
            {
                return this._ToAddresses;
            }
            set
            {
                this.ReportPropertyChanging("ToAddresses");
                this._ToAddresses = StructuralObject.SetValidValue(value, true, "ToAddresses");
                this.ReportPropertyChanged("ToAddresses");
            }
        }
        private string _ToAddresses;

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public string CCAddresses
        {
            get
            {
                return this._CCAddresses;
            }
            set
            {
                this.ReportPropertyChanging("CCAddresses");
                this._CCAddresses = StructuralObject.SetValidValue(value, true, "CCAddresses");
                this.ReportPropertyChanged("CCAddresses");
            }
        }
        private string _CCAddresses;

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public string BCCAddresses
        {
            get
            {
                return this._BCCAddresses;
            }
            set
            {
                this.ReportPropertyChanging("BCCAddresses");
                this._BCCAddresses = StructuralObject.SetValidValue(value, true, "BCCAddresses");
                this.ReportPropertyChanged("BCCAddresses");
            }
        }
        private string _BCCAddresses;

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public global::System.Boolean HasAttachments
        {
            get
            {
                return this._HasAttachments;
            }
            set
            {
                this.ReportPropertyChanging("HasAttachments");
                this._HasAttachments = StructuralObject.SetValidValue(value, "HasAttachments");
                this.ReportPropertyChanged("HasAttachments");
            }
        }
        private global::System.Boolean _HasAttachments;

        /// <summary>
        /// Modified is required (IsNullable=false), while ModifiedByID below may be null; the two
        /// are set independently and nothing here keeps them in step.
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
        #endregion

        /// <summary>
        /// The override is empty: calling Refresh on this type leaves every field as it is.
        /// </summary>
        public override void Refresh()
        {
        }

        /// <summary>
        /// Returns Successfull without inspecting any state, so a caller checking the save result
        /// of this type always sees success.
        /// </summary>
        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }

        /// <summary>
        /// Returns Valid unconditionally, so this class adds no validation beyond the per-property
        /// nullability that SetValidValue enforces.
        /// </summary>
        public override ValidationResults Saving()
        {
            return ValidationResults.Valid;
        }
    }
}
