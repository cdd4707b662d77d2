/*
 * Maps one year-end run for a company division: the year's ending date, who ran it and when, the
 * division account involved, and optional notes. Each setter wraps the store between
 * ReportPropertyChanging and ReportPropertyChanged so the change tracker sees the edit. Unlike the
 * tax service entities it has no partial hooks, and only YearEndingDate notifies further, by
 * raising YearEndingDateChanged. The static factory here takes every required value, while the
 * overload in the other part of the class takes its values from the current user and the clock.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

using Caltanex;

namespace Evolution.API
{
    [DataContract(IsReference = true), Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="Callator", Name="YearEnd")]
    public partial class YearEnd : CallatorObject, ICallatorObject
    {
	    /// <summary>
	    /// Create a new "Callator.YearEnd" object.
	    /// </summary>
	    public static YearEnd CreateYearEnd(global::System.Guid id, global::System.DateTime modified, global::System.Guid companyDivisionID, global::System.DateTime yearEndingDate, global::System.Guid runByID, global::System.DateTime runOn, global::System.Guid companyDivisionAccountID)
	    {
	        // Sets every member except ModifiedByID and Notes, which stay null. Because the
	        // setters run, assigning YearEndingDate here raises YearEndingDateChanged whenever
	        // _Updating is false and there is a subscriber.
	        return new YearEnd() {ID = id, Modified = modified, CompanyDivisionID = companyDivisionID, YearEndingDate = yearEndingDate, RunByID = runByID, RunOn = runOn, CompanyDivisionAccountID = companyDivisionAccountID};
	    }

	    [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
            [DataMemberAttribute()]
	    public global::System.Guid ID
	    {
	        get
	        {
	            return _ID;
	        }
	        set
	        {
	            // Only a different key is reported, so reassigning the same ID leaves the tracker
	            // untouched.
	            if (_ID != value)
	            {
	                ReportPropertyChanging("ID");
	                _ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ID");
	                ReportPropertyChanged("ID");
	            }
	        }
	    }
	    private global::System.Guid _ID;

	    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            [DataMemberAttribute()]
	    public global::System.DateTime Modified
	    {
	        get
	        {
	            return _Modified;
	        }
	        set
	        {
	            // There is no equality check, so every assignment is reported as a change, even
	            // one with the same value.
	            ReportPropertyChanging("Modified");
	            _Modified = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Modified");
	            ReportPropertyChanged("Modified");
	        }
	    }
	    private global::System.DateTime _Modified;

	    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
            [DataMemberAttribute()]
	    public Nullable<global::System.Guid> ModifiedByID
	    {
	        get
	        {
	            return _ModifiedByID;
	        }
	        set
	        {
	            ReportPropertyChanging("ModifiedByID");
	            _ModifiedByID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ModifiedByID");
	            ReportPropertyChanged("ModifiedByID");
	        }
	    }
	    private Nullable<global::System.Guid> _ModifiedByID;

	    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            [DataMemberAttribute()]
	    public global::System.Guid CompanyDivisionID
	    {
	        get
	        {
	            return _CompanyDivisionID;
	        }
	        set
	        {
	            ReportPropertyChanging("CompanyDivisionID");
	            _CompanyDivisionID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "CompanyDivisionID");
	            ReportPropertyChanged("CompanyDivisionID");
	        }
	    }
	    private global::System.Guid _CompanyDivisionID;

	    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            [DataMemberAttribute()]
	    public global::System.DateTime YearEndingDate
	    {
	        get
	        {
	            return _YearEndingDate;
	        }
	        set
	        {
	            ReportPropertyChanging("YearEndingDate");
	            _YearEndingDate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "YearEndingDate");
	            ReportPropertyChanged("YearEndingDate");
	            // This runs after the change is reported and the field is stored, so
	            // YearEndingDateChanged handlers read the new date. OnYearEndingDateChanged raises
	            // nothing while _Updating is true.
	            OnYearEndingDateChanged();
	        }
	    }
	    private global::System.DateTime _YearEndingDate;

	    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            [DataMemberAttribute()]
	    public global::System.Guid RunByID
	    {
	        get
	        {
	            return _RunByID;
	        }
	        set
	        {
	            ReportPropertyChanging("RunByID");
	            // The context-based factory in YearEnd.ExtendedProperties writes _RunByID
	            // directly, so that value never passes through this setter or its notifications.
	            _RunByID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "RunByID");
	            ReportPropertyChanged("RunByID");
	        }
	    }
	    private global::System.Guid _RunByID;

	    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            [DataMemberAttribute()]
	    public global::System.DateTime RunOn
	    {
	        get
	        {
	            return _RunOn;
	        }
	        set
	        {
	            ReportPropertyChanging("RunOn");
	            _RunOn = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "RunOn");
	            ReportPropertyChanged("RunOn");
	        }
	    }
	    private global::System.DateTime _RunOn;

	    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            [DataMemberAttribute()]
	    public global::System.Guid CompanyDivisionAccountID
	    {
	        get
	        {
	            return _CompanyDivisionAccountID;
	        }
	        set
	        {
	            ReportPropertyChanging("CompanyDivisionAccountID");
	            // The context-based factory does not set this account, so a year end created that
	            // way keeps Guid.Empty here until it is assigned.
	            _CompanyDivisionAccountID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "CompanyDivisionAccountID");
	            ReportPropertyChanged("CompanyDivisionAccountID");
	        }
	    }
	    private global::System.Guid _CompanyDivisionAccountID;

	    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
            [DataMemberAttribute()]
	    public global::System.String Notes
	    {
	        get
	        {
	            return _Notes;
	        }
	        set
	        {
	            ReportPropertyChanging("Notes");
	            // Notes is the one string allowed to be null, since true marks it nullable; the
	            // context-based factory starts it as an empty string.
	            _Notes = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "Notes");
	            ReportPropertyChanged("Notes");
	        }
	    }
	    private global::System.String _Notes;
    }

}
