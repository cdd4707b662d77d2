/*
 * Abstract base for entity objects that tracks whether an object has unsaved changes and holds
 * validation messages for data binding. Property changes mark the object as changed unless update
 * mode is on or the property is ID, Modified or ModifiedByID. Update mode starts on, so an object
 * is not marked changed until EndEdit or the defaults overload of InitializeObject turns it off.
 * Errors are kept per column and as general messages, and Error joins them into one text.
 * Subclasses supply saving, post-save and refresh logic.
 */
using System;
using System.Reflection;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Data.Objects.DataClasses;

namespace Evolution.API {
    [Serializable]
    public abstract class CallatorObject: EntityObject, System.ComponentModel.IDataErrorInfo {
        private Dictionary<string, string> Errors = new Dictionary<string, string>();
        private List<string> GeneralErrors = new List<string>();
        private bool lv;
        /// <summary>
        /// Starts true so values set while an object is built or loaded do not mark it changed.
        /// </summary>
        private bool __Updating = true;
        protected CallatorObject() { }
        public abstract ValidationResults Saving();
        public abstract UpdateResults Saved();
        public abstract void Refresh();
        public bool Changed { get { return lv; } set { lv = value; } }
        [CLSCompliant(false)]
        public bool _Updating { get { return __Updating; } set { __Updating = value; } }
        public virtual void InitializeObject() { }
        /// <summary>
        /// Each key must name a public property of the runtime type. An unknown name throws
        /// ArgumentException, and defaults applied before it stay set. The finally block turns
        /// update mode off even on failure, so later changes are tracked.
        /// </summary>
        public virtual void InitializeObject(params KeyValuePair<string, object>[] Defaults) {
            //Usage: NewObject.InitializeObject(new KeyValuePair<string,object>("PropertyName",Value),...)
            try {
                _Updating = true;
                foreach (KeyValuePair<string, object> def in Defaults) {
                    PropertyInfo p = GetType().GetProperty(def.Key);
                    if (p == null) throw new ArgumentException("No such property");
                    p.SetValue(this, def.Value, null);
                }
            } finally {
                _Updating = false;
            }
        }
        protected override void OnPropertyChanged(string PropertyName) { //Marks object as dirty automatically
            base.OnPropertyChanged(PropertyName);
            // The base notification is raised first in every case; only the change flag is skipped
            // here.
            if (_Updating || PropertyName == "ModifiedByID" || PropertyName == "Modified" || PropertyName == "ID") return ;
            Changed = true;
        }
        #region IDataErrorInfo

        /// <summary>
        /// Lists the per-column messages first as "column: text", then the general messages, each
        /// added with a CRLF separator.
        /// </summary>
        public string Error {
            get {
                System.Text.StringBuilder s = new System.Text.StringBuilder();
                if (!Caltanex.Validation.Empty(Errors)) {
                    foreach (KeyValuePair<string, string> kp in this.Errors) {
                        Caltanex.Text.StringEx.Append(ref s, kp.Key + ": " + kp.Value, "\r\n", true);
                    }
                }
                foreach (string err in GeneralErrors) {
                    Caltanex.Text.StringEx.Append(ref s, err, "\r\n", true);
                }
                return s.ToString();
            }
        }

        /// <summary>
        /// Returns null when the column has no message, which binding treats as valid.
        /// </summary>
        public string this[string columnName] {
            get {
                if (Errors.ContainsKey(columnName)) {
                    return Errors[columnName];
                } else
                    return null;
            }
        }

        /// <summary>
        /// Replaces any earlier text, so each column keeps at most one message.
        /// </summary>
        public void AddError(string ColumnName, string ErrorText) {
            if (Errors.ContainsKey(ColumnName)) {
                Errors[ColumnName] = ErrorText;
            } else
                Errors.Add(ColumnName, ErrorText);
        }
        /// <summary>
        /// General messages build up, duplicates included, until ClearErrors runs.
        /// </summary>
        public void AddError(string ErrorText) {
            GeneralErrors.Add(ErrorText);
        }

        protected void ClearError(string ColumnName) {
            if (Errors.ContainsKey(ColumnName)) Errors.Remove(ColumnName);

        }

        internal void ClearErrors() {
            Errors.Clear();
            GeneralErrors.Clear();
        }


        #endregion

        #region ITransactable

        public void BeginEdit() {
            _Updating = true;
        }

        public void CancelEdit() {
        }

        public void EndEdit() {
            _Updating = false;
        }


        /// <summary>
        /// Turns tracking back on before calling the subclass Refresh.
        /// </summary>
        public void EndEdit(bool RefreshTotals) {
            EndEdit();
            if (RefreshTotals) Refresh();
        }


        #endregion

        /// <summary>
        /// Kept out of XML serialization and looked up again on each access.
        /// </summary>
        [XmlIgnore]
        public CallatorContainer DataContext { get { return ApplicationSettings.GetDataContext(this);} }


    }

}
