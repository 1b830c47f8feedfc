namespace Torrinix.Common.TimeSeries
{
    using System;
    
    /// <summary>
    /// DataPoint Extensions class.
    /// </summary>
    public static class IDataPointExtensions
    {
        /// <summary>
        /// To a Datetime offbset method.
        /// </summary>
        /// <param name="value">The IDataPoint value.</param>
        /// <returns>The DateTimeOffset.</returns>
        public static DateTimeOffset DateTimeOffset(this IDataPoint value)
        {
            // UnixDateTime is read as milliseconds since the Unix epoch, and the result has a zero
            // offset.
            return System.DateTimeOffset.FromUnixTimeMilliseconds((long) value.UnixDateTime);
        }
    }
}
