namespace Torrinix.Common.TimeSeries
{
    /// <summary>
    /// DataPoint extensions
    /// </summary>
    internal static class DataPointExtensions
    {
        #region Methods

        /// <summary>
        /// Gets the value of dataPoint property
        /// </summary>
        /// <typeparam name="T">The typeof dataPoint</typeparam>
        /// <param name="data">The dataPoint</param>
        /// <param name="property">The property</param>
        /// <returns>The property value</returns>
        public static object GetPropertyValue<T>(this T data, ReflectedProperty<T> property)
        {
            // Forwards to the ReflectedProperty delegates so that call sites read as
            // data.GetPropertyValue(property).
            return property.GetValue(data);
        }

        /// <summary>
        /// True if dataPoint property has value
        /// </summary>
        /// <typeparam name="T">The typeof dataPoint</typeparam>
        /// <param name="data">The dataPoint</param>
        /// <param name="property">The property</param>
        /// <returns>True if has value; otherwise false</returns>
        public static bool HasPropertyValue<T>(this T data, ReflectedProperty<T> property)
        {
            // False for a null data point.
            return property.HasValue(data);
        }

        /// <summary>
        /// Sets the value of dataPoint property
        /// </summary>
        /// <typeparam name="T">The typeof dataPoint</typeparam>
        /// <param name="data">The dataPoint</param>
        /// <param name="property">The property</param>
        /// <param name="value">The value</param>
        public static void SetPropertyValue<T>(this T data, ReflectedProperty<T> property, object value)
        {
            // Null data points are ignored. Numeric values are scaled by the property's
            // AverageDeviation before they are stored, so the stored value can differ from value.
            property.SetValue(data, value);
        }

        #endregion
    }
}
