/*
 * Adds behavior to EmployeeTime: local-time views of the stored punch times, a pay-rate lookup
 * when EmployeeID or In changes, save validation, and factories that register new punches with a
 * context. The factories either write backing fields directly or raise _Updating, so building a
 * punch does not run the lookup.
 */
using System;
using System.ComponentModel;
using System.Linq;

namespace Evolution.API
{
    public partial class EmployeeTime
    {
        [System.ComponentModel.Bindable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DateTime LocalIn
        {
            // In is treated as UTC; for a value of unspecified kind, ToLocalTime also assumes UTC.
            get { return this.In.ToLocalTime(); }
            set { this.In = value.ToUniversalTime(); }
        }

        [System.ComponentModel.Bindable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DateTime? LocalOut
        {
            // A null Out maps to null in both directions; otherwise the value is converted between
            // UTC and local time.
            get { return this.Out == null ? (DateTime?)null : this.Out.Value.ToLocalTime(); }
            set { this.Out = value == null ? (DateTime?)null : value.Value.ToUniversalTime(); }
        }


        public override void Refresh()
        {
        }

        /// <summary>
        /// Both change hooks skip the lookup while _Updating is set, which the factories rely on
        /// during construction.
        /// </summary>
        private void OnEmployeeIDChanged()
        {
            if (_Updating)
                return;

            GetBillRate();
        }

        private void OnInChanged()
        {
            if (_Updating)
                return;

            GetBillRate();
        }

        /// <summary>
        /// Sets Payrate to the BillRate of the first availability on the employee's default
        /// schedules whose window holds In. The window excludes From and includes To, so a
        /// 09:00–10:00 window matches In 10:00 but not 09:00. No match, or a null rate, gives 0. A
        /// null Employee or an unset In leaves Payrate unchanged.
        /// </summary>
        private void GetBillRate()
        {

            if (Employee != null
                && this.In > DateTime.MinValue)
                this.Payrate = (from s in Employee.Schedules
                                join a in DataContext.ScheduleAvailabilities on s.ID equals a.ScheduleID
                                where s.Default
                                    && a.From < this.In
                                    && a.To >= this.In
                                select a.BillRate).FirstOrDefault() ?? 0;
        }

        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }

        /// <summary>
        /// Checks all rules instead of stopping at the first failure. Each time error is added
        /// under both the UTC and Local property names, so a bound editor of either shows it. An
        /// Out equal to In is rejected.
        /// </summary>
        public override ValidationResults Saving()
        {
            ValidationResults results = ValidationResults.Valid;
            if (this.Out.HasValue && this.Out.Value <= this.In)
            {
                AddError("Out", "The Punch Out Time Must be after the punch in time.");
                AddError("LocalOut", "The Punch Out Time Must be after the punch in time.");
                results = ValidationResults.Invalid;
            }
            if (this.EmployeeID == Guid.Empty)
            {
                AddError("EmployeeID", "The Employee must be specified.");
                results = ValidationResults.Invalid;
            }
            if (this.In == DateTime.MinValue)
            {
                AddError("In", "The Punch In Time must be specified.");
                AddError("LocalIn", "The Punch In Time must be specified.");
                results = ValidationResults.Invalid;
            }

            return results;
        }

        /// <summary>
        /// Writes fields directly to skip change notifications and the Payrate lookup, so Payrate
        /// stays null. In and EntryDate are set to the current UTC time.
        /// </summary>
        public static EmployeeTime CreateEmployeeTime(CallatorContainer DataContext, Guid EmployeeID)
        {
            EmployeeTime value = new EmployeeTime();
            value._ID = Database.NewGuid();

            if (CurrentUser.Division != null)
                value._CompanyDivisionID = CurrentUser.Division.ID;

            value._EmployeeID = EmployeeID;
            value._In = DateTime.UtcNow;
            value._Note = string.Empty;
            value.EntryDate = DateTime.UtcNow;


            DataContext.AddToEmployeeTimes(value);
            value._Updating = false;
            return value;
        }

        public static EmployeeTime CreateEmployeeTime(CallatorContainer DataContext, Guid EmployeeID, DateTime dtIn)
        {
            EmployeeTime value = CreateEmployeeTime(DataContext, EmployeeID);
            // Raising _Updating around the In assignment records the property change but still
            // skips the Payrate lookup.
            value._Updating = true;
            value.In = dtIn;
            value._Updating = false;

            return value;
        }
    }
}
