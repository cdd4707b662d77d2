/*
 * Stores a saved screen layout as an Entity Framework entity. Scalar properties hold a form name,
 * a layout string, a display name, sharing and division-default flags, an optional user ID and a
 * division ID. A navigation pair links the layout to CompanyDivision through the
 * CompanyDivisionScreenLayouts relationship. Scalar setters report every change to the tracker and
 * validate through StructuralObject.SetValidValue, and the non-nullable strings reject null. The
 * generated factory fills every non-nullable column. The two CreateScreenLayout overloads that
 * take a CallatorContainer add the layout to the context's ScreenLayoutSet with fixed defaults,
 * and the longer one also looks up the division by ID. Saving checks only Name.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Linq;
using System.Transactions;
using System.Data.Objects;
using System.Data.Objects.DataClasses;

namespace Evolution.API
{
    /// <summary>
    /// There are no comments for Callator.ScreenLayout in the schema.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Callator", Name="ScreenLayout")]
    [DataContract(IsReference=true)]
    [Serializable()]
    public partial class ScreenLayout: CallatorObject, Evolution.API.ICallatorObject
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
                // Because of this equality check, reassigning the current ID raises no
                // notifications. The context-bound CreateScreenLayout assigns its new key through
                // this public setter, so that key goes through the full sequence.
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
        /// There are no comments for UserID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Guid> UserID
        {
            get
            {
                return _UserID;
            }
            set
            {
                OnUserIDChanging(value);
                ReportPropertyChanging("UserID");
                // UserID is nullable, so a layout can be stored with no user; null passes
                // SetValidValue.
                _UserID = StructuralObject.SetValidValue(value, "UserID");
                ReportPropertyChanged("UserID");
                OnUserIDChanged();
            }
        }
        private Nullable<global::System.Guid> _UserID;
        partial void OnUserIDChanging(Nullable<global::System.Guid> value);
        partial void OnUserIDChanged();
    
        /// <summary>
        /// There are no comments for FormName in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String FormName
        {
            get
            {
                return _FormName;
            }
            set
            {
                OnFormNameChanging(value);
                ReportPropertyChanging("FormName");
                // FormName, Layout and Name all pass false as the nullability flag, so
                // SetValidValue throws for null on each of them.
                _FormName = StructuralObject.SetValidValue(value, false, "FormName");
                ReportPropertyChanged("FormName");
                OnFormNameChanged();
            }
        }
        private global::System.String _FormName;
        partial void OnFormNameChanging(global::System.String value);
        partial void OnFormNameChanged();
    
        /// <summary>
        /// There are no comments for Layout in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String Layout
        {
            get
            {
                return _Layout;
            }
            set
            {
                OnLayoutChanging(value);
                ReportPropertyChanging("Layout");
                // Neither context-bound CreateScreenLayout overload assigns Layout or FormName, so
                // both stay null until a caller sets them through these setters.
                _Layout = StructuralObject.SetValidValue(value, false, "Layout");
                ReportPropertyChanged("Layout");
                OnLayoutChanged();
            }
        }
        private global::System.String _Layout;
        partial void OnLayoutChanging(global::System.String value);
        partial void OnLayoutChanged();
    
        /// <summary>
        /// There are no comments for Name in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                OnNameChanging(value);
                ReportPropertyChanging("Name");
                _Name = StructuralObject.SetValidValue(value, false, "Name");
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        private global::System.String _Name;
        partial void OnNameChanging(global::System.String value);
        partial void OnNameChanged();
    
        /// <summary>
        /// There are no comments for DivisionDefault in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Boolean DivisionDefault
        {
            get
            {
                return _DivisionDefault;
            }
            set
            {
                OnDivisionDefaultChanging(value);
                ReportPropertyChanging("DivisionDefault");
                // The context-bound factory sets DivisionDefault and Share to false through these
                // setters, so both changes are reported to the tracker.
                _DivisionDefault = StructuralObject.SetValidValue(value, "DivisionDefault");
                ReportPropertyChanged("DivisionDefault");
                OnDivisionDefaultChanged();
            }
        }
        private global::System.Boolean _DivisionDefault;
        partial void OnDivisionDefaultChanging(global::System.Boolean value);
        partial void OnDivisionDefaultChanged();
    
        /// <summary>
        /// There are no comments for Share in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Boolean Share
        {
            get
            {
                return _Share;
            }
            set
            {
                OnShareChanging(value);
                ReportPropertyChanging("Share");
                _Share = StructuralObject.SetValidValue(value, "Share");
                ReportPropertyChanged("Share");
                OnShareChanged();
            }
        }
        private global::System.Boolean _Share;
        partial void OnShareChanging(global::System.Boolean value);
        partial void OnShareChanged();
    
        /// <summary>
        /// There are no comments for DivisionID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Guid DivisionID
        {
            get
            {
                return _DivisionID;
            }
            set
            {
                OnDivisionIDChanging(value);
                ReportPropertyChanging("DivisionID");
                // DivisionID is the non-nullable scalar. The longer CreateScreenLayout overload
                // sets the Division navigation property instead and never writes this field
                // directly.
                _DivisionID = StructuralObject.SetValidValue(value, "DivisionID");
                ReportPropertyChanged("DivisionID");
                OnDivisionIDChanged();
            }
        }
        private global::System.Guid _DivisionID;
        partial void OnDivisionIDChanging(global::System.Guid value);
        partial void OnDivisionIDChanged();

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "CompanyDivisionScreenLayouts", "CompanyDivision")]
        [DataMember]
        public CompanyDivision Division
        {
            get
            {
                // Returns the CompanyDivision held by the CompanyDivisionScreenLayouts reference
                // under the CompanyDivision role. The setter replaces the reference's target, and
                // the longer factory overload uses it to link the layout to its division.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivision>("Callator.CompanyDivisionScreenLayouts", "CompanyDivision").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivision>("Callator.CompanyDivisionScreenLayouts", "CompanyDivision").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [Browsable(false)]
        [DataMember]
        public EntityReference<CompanyDivision> DivisionReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivision>("Callator.CompanyDivisionScreenLayouts", "CompanyDivision");
            }
            set
            {
                // A null reference is skipped and the current one is kept. A non-null one is
                // installed through InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CompanyDivision>("Callator.CompanyDivisionScreenLayouts", "CompanyDivision", value);
                }
            }
        }

        #endregion

        #region Factory Method
    
        /// <summary>
        /// Create a new ScreenLayout object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="formName">Initial value of the FormName property.</param>
        /// <param name="layout">Initial value of the Layout property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="divisionDefault">Initial value of the DivisionDefault property.</param>
        /// <param name="share">Initial value of the Share property.</param>
        /// <param name="divisionID">Initial value of the DivisionID property.</param>
        public static ScreenLayout CreateScreenLayout(global::System.Guid id, global::System.DateTime modified, global::System.String formName, global::System.String layout, global::System.String name, global::System.Boolean divisionDefault, global::System.Boolean share, global::System.Guid divisionID)
        {
            // Assigns all eight non-nullable columns through the public setters, so a null
            // formName, layout or name throws. UserID stays null and no context is involved.
            return new ScreenLayout
            {
                ID = id,
                Modified = modified,
                FormName = formName,
                Layout = layout,
                Name = name,
                DivisionDefault = divisionDefault,
                Share = share,
                DivisionID = divisionID,
            };
        }

        #endregion

        /// <summary>
        /// Creates a layout bound to a context. It gives the layout a fresh key, turns Share and
        /// DivisionDefault off and sets Name to string.Empty so it is not null. It then adds the
        /// layout to ScreenLayoutSet and leaves _Updating false.
        /// </summary>
        public static ScreenLayout CreateScreenLayout(CallatorContainer DataContext)
        {
            ScreenLayout sl = new ScreenLayout();
            sl.ID = Database.NewGuid();
            sl.Share = false;
            // Name gets a non-null value here because its setter and column are non-nullable.
            // Saving then decides whether that value counts as filled.
            sl.Name = string.Empty;
            sl.DivisionDefault = false;
            // The entity is added after its defaults are set, so it enters the context with them
            // in place.
            DataContext.AddToScreenLayoutSet(sl);
            // _Updating is left false on return, the same state the History factories leave it in.
            sl._Updating = false;
            return sl;
        }

        public static ScreenLayout CreateScreenLayout(CallatorContainer DataContext, Guid DivisionID, Guid UserID)
        {
            // Builds on the base overload, then sets UserID and Division between setting _Updating
            // to true and back to false.
            ScreenLayout sl = CreateScreenLayout(DataContext);
            sl._Updating = true;
            sl.UserID = UserID;
            // Queries CompanyDivisionSet for the division with the given ID. First throws
            // InvalidOperationException when no division matches, so an unknown DivisionID stops
            // creation here; by then the base overload has already added the layout to the
            // context.
            sl.Division = DataContext.CompanyDivisionSet.Where(cd => cd.ID == DivisionID).First();
            sl._Updating = false;
            return sl;
        }

        /// <summary>
        /// No refresh or after-save work for this entity; Saved always reports Successfull.
        /// </summary>
        public override void Refresh()
        {
        }

        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }

        public override ValidationResults Saving()
        {
            // Starts as Valid; only the Name check can make it Invalid.
            ValidationResults results = ValidationResults.Valid;
            // Name is tested through the _Name field with the external Empty check. A name that
            // fails records an error keyed Name and marks the result Invalid.
            if (Caltanex.Validation.Empty(_Name))
            {
                AddError("Name", "You must enter a name");
                results = ValidationResults.Invalid;
            }
            else
            {
                // A name that passes clears any earlier Name error, so an error added by a
                // previous Saving call disappears once the name is fixed.
                ClearError("Name");
            }
            return results;
        }
    }
}
