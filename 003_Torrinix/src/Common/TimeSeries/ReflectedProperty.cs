namespace Torrinix.Common.TimeSeries
{
    using System;
    using System.Linq;
    using System.Reflection;
    using Torrinix.Resources;
    
    /// <summary>
    /// ReflectedProperty representation, extends a collection of utility methods for obtaining and evaulating DataPoint<T> values
    /// </summary>
    /// <typeparam name="T">The type of data to represent</typeparam>
    internal class ReflectedProperty<T>
    {
        #region Fields
      
        internal const int SAMPLESIZE = 5;
       
        /// <summary>
        /// Ring buffer holding the last SAMPLESIZE reference/existing ratios. Empty slots stay null
        /// and are left out of the average, which falls back to 1 while no sample exists.
        /// </summary>
        private readonly double?[] deviation = new double?[SAMPLESIZE];
        private readonly MethodInfo? hasValue;
        private readonly PropertyInfo propertyInfo;

        /// <summary>
        /// Starts at -1 so that the first sample lands in slot 0.
        /// </summary>
        private int accumulator = -1;

        #endregion

        #region Constructors

        /// <summary>
        /// ReflectedProperty constructor
        /// </summary>
        /// <param name="propertyInfo">The propertyInfo</param>
        public ReflectedProperty(PropertyInfo propertyInfo)
        {
            // Only Nullable<> properties are accepted, so Type is always the wrapped value type.
            Guard.Throw.ArgumentException(Nullable.GetUnderlyingType(propertyInfo.PropertyType) == null, Strings.ArgumentException_NeedNullable, nameof(propertyInfo));

            this.propertyInfo = propertyInfo;
            this.hasValue = this.propertyInfo.PropertyType.GetProperty("HasValue")?.GetGetMethod();
        }

        #endregion

        #region Accumulators

        /// <summary>
        /// Gets AverageDeviation
        /// </summary>
        public double AverageDeviation => deviation.Where(d => d.HasValue).Average() ?? 1;

        #endregion

        #region Converters

        /// <summary>
        /// Gets GetValue delegate property
        /// </summary>
        public Func<T, object> GetValue => dataPoint => this.propertyInfo.GetValue(dataPoint);

        /// <summary>
        /// Gets HasValue delegate property
        /// </summary>
        public Func<T, bool> HasValue => dataPoint => (dataPoint != null) && (this.propertyInfo.GetValue(dataPoint) != null);

        /// <summary>
        /// Determines if the underlying type is numeric
        /// </summary>
        public bool IsNumeric => this.Type.IsPrimitive || this.Type == typeof(decimal);

        /// <summary>
        /// Gets SetValue delegate
        /// </summary>
        public Action<T, object> SetValue
            => (dataPoint, value) =>
            {
                if (dataPoint is not null)
                {
                    if ((value is not null) && this.IsNumeric)
                    {
                        // With samples 1.2 and 0.8 the factor is 1.0. With the single sample 1.2,
                        // a value of 50 is stored as 60. Convert rounds rather than truncates for
                        // integral types.
                        value = Convert.ChangeType(Convert.ToDouble(value) * AverageDeviation, this.Type);
                    }

                    this.propertyInfo.SetValue(dataPoint, value);
                }
            };

        /// <summary>
        /// Gets Type property
        /// </summary>
        public Type Type => Nullable.GetUnderlyingType(this.propertyInfo.PropertyType) ?? this.propertyInfo.PropertyType;

        #endregion

        #region Methods

        /// <summary>
        /// Accumulates a given reference and existing value
        /// </summary>
        /// <param name="existingValue">The existing value</param>
        /// <param name="referenceValue">The reference value</param>
        public void AccumulateDeviation(object existingValue, object referenceValue)
        {
            if ((existingValue is not null) && this.IsNumeric)
            {
                // A zero existing value gives an infinite or NaN ratio instead of an exception,
                // and that ratio then enters the average.
                deviation[(accumulator = ++accumulator) % SAMPLESIZE] = (Convert.ToDouble(referenceValue) / Convert.ToDouble(existingValue));
            }
        }
        
        #endregion
    }
}
