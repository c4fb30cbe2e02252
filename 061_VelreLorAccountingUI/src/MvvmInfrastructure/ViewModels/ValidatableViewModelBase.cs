// The MVVM infrastructure's view model base with per-property errors (written from its callers in 061).
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace VelreLor.MvvmInfrastructure.ViewModels
{
    /// <summary>
    /// Keeps one error string per property name and exposes them through IDataErrorInfo, so
    /// validating bindings can show them.
    /// </summary>
    public abstract class ValidatableViewModelBase : ViewModelBase, IDataErrorInfo
    {
        private readonly Dictionary<string, string> errors = new Dictionary<string, string>();

        /// <summary>
        /// An entry set to null or empty counts as no error, so HasError is true only when some
        /// message is non-empty.
        /// </summary>
        public virtual bool HasError
        {
            get { return errors.Values.Any(error => !string.IsNullOrEmpty(error)); }
        }

        public string Error
        {
            // Joins the non-empty messages one per line, and returns an empty string when there
            // are none.
            get { return string.Join(System.Environment.NewLine, errors.Values.Where(error => !string.IsNullOrEmpty(error))); }
        }

        public string this[string propertyName]
        {
            get
            {
                string error;
                // A property with no entry yields null.
                return errors.TryGetValue(propertyName, out error) ? error : null;
            }
        }

        protected void SetError(string propertyName, string error)
        {
            // Overwrites any earlier error. Raising the property itself makes the binding query
            // the indexer again.
            errors[propertyName] = error;
            RaisePropertyChanged(propertyName);
            RaisePropertyChanged("HasError");
        }

        protected void ClearError(string propertyName)
        {
            // Raises nothing when the property had no entry.
            if (errors.Remove(propertyName))
            {
                RaisePropertyChanged(propertyName);
                RaisePropertyChanged("HasError");
            }
        }
    }
}
