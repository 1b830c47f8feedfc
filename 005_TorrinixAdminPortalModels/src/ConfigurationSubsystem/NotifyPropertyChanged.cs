using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Torrinix.AdminPortal.Models.ConfigurationSubsystem
{
    /// <summary>
    /// Class for property change notification
    /// </summary>
    public class NotifyPropertyChanged : INotifyPropertyChanged
    {
        /// <summary>
        /// Storage of all variables
        /// </summary>
        private readonly Dictionary<string, object> _properties = new Dictionary<string, object>();

        /// <summary>
        /// Event of property changed
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Gets property by name
        /// </summary>
        /// <typeparam name="T">Type of prop</typeparam>
        /// <param name="name">Prop name</param>
        /// <returns>Val</returns>
        protected T Get<T>([CallerMemberName] string name = "")
        {
            // Missing names and stored nulls both yield default(T), for example false for bool and
            // 0 for int.
            object? prop = null;

            if (_properties.TryGetValue(name, out prop))
            {
                if (prop != null)
                {
                    // Throws InvalidCastException if a value was stored under this name with a
                    // different type.
                    return (T)prop;
                }

                return default(T);
            }

            return default(T);
        }

        protected void OnPropertyChanged(string propertyName)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Sets property by name
        /// </summary>
        /// <typeparam name="T">Type of prop</typeparam>
        /// <param name="value">Val</param>
        /// <param name="name">Name of prop</param>
        protected void Set<T>(T value, [CallerMemberName] string name = "")
        {
            // Setting an equal value raises no event, so bindings do not refresh needlessly.
            if (Equals(value, Get<T>(name)))
            {
                return;
            }

            // Null is stored as-is; Get turns it back into default(T).
            this._properties[name] = value!;

            this.OnPropertyChanged(name);
        }
    }
}
