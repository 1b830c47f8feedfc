using Torrinix.Common.TimeSeries;
using Torrinix.Graph;

namespace Torrinix.Actors.Requests
{
    /// <summary>
    /// Represents a request for time series data with a specified interval.
    /// </summary>
    /// <remarks>A time series request may only be used with a time series data grain.</remarks>
    public interface ITimeSeriesRequest : IGraphSerializable
    {
        /// <summary>
        /// Gets the collection of columns associated with the time series data.
        /// </summary>
        IReadOnlyList<string> Columns { get; }

        /// <summary>
        /// Gets the end date and time of the request.
        /// </summary>
        DateTimeOffset EndDate { get; }

        /// <summary>
        /// Gets the time interval over which the time series is defined.
        /// </summary>
        TimeSeriesInterval Interval { get; }

        /// <summary>
        /// Gets the start date and time of the request.
        /// </summary>
        DateTimeOffset StartDate { get; }

    }
}
