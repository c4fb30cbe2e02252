using System.Collections.Generic;
using System.ComponentModel;

namespace VelreLor.AccountingServices.Common
{
    /// <summary>
    /// Base of the setup models: property values are kept by name, a change raises PropertyChanged and marks
    /// the model dirty.
    /// </summary>
    public abstract class SetupModelBase<TKey> : INotifyPropertyChanged
    {
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        public event PropertyChangedEventHandler PropertyChanged;

        public abstract TKey PrimaryKey { get; set; }

        public bool IsDirty { get; set; }

        protected T GetPropertyValue<T>(string propertyName)
        {
            return this._values.TryGetValue(propertyName, out object value) ? (T)value : default(T);
        }

        /// <summary>
        /// Stores the value; returns false, and raises nothing, when it equals the stored one.
        /// </summary>
        protected bool SetPropertyValue<T>(T value, string propertyName)
        {
            if (EqualityComparer<T>.Default.Equals(value, this.GetPropertyValue<T>(propertyName)) && this._values.ContainsKey(propertyName))
            {
                return false;
            }

            this._values[propertyName] = value;
            this.IsDirty = true;
            this.OnPropertyChanged(propertyName);
            return true;
        }

        protected void OnPropertyChanged(string propertyName)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
