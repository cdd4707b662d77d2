/*
 * Adds a YearEndingDate change event to the year-end entity and a factory that fills in the run
 * details, registers the object with the context and then enables the event.
 */
using System;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using Caltanex;

namespace Evolution.API
{
    public partial class YearEnd : CallatorObject
    {
        public event EventHandler<EventArgs> YearEndingDateChanged;

        private void OnYearEndingDateChanged() 
        { 
            // The event fires only when _Updating is false and there is a subscriber; the
            // YearEndingDate setter calls this method after storing the date.
            if (!_Updating && YearEndingDateChanged != null)
            {
                YearEndingDateChanged(this, EventArgs.Empty);
            }
        }

        #region Meta Methods

        /// <summary>
        /// Used to refresh the data if this entity represents a view object
        /// </summary>
        public override void Refresh() {}
        
        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }

        public override ValidationResults Saving()
        {
            return ValidationResults.Valid;
        }

        #endregion Meta Methods

        #region Creator

        public static YearEnd CreateYearEnd(CallatorContainer DataContext, Guid CompanyDivisionID)
        {
            YearEnd newObject = new YearEnd();

            newObject.ID = Database.NewGuid();
            newObject.CompanyDivisionID = CompanyDivisionID;
            
            // The factory writes the field directly, so no change is reported; with no current
            // employee, RunByID stays Guid.Empty.
            if (CurrentUser.Employee != null)
                newObject._RunByID = CurrentUser.Employee.ID;

            newObject.RunOn = DateTime.UtcNow;
            newObject.Notes = string.Empty;

            DataContext.AddToYearEnds(newObject);
            newObject._Updating = false;

            return newObject;
        }

        #endregion Creator
    }
}
