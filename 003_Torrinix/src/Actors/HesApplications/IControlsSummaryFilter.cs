using System.Text.Json.Serialization;
using Torrinix.Graph;

namespace Torrinix.Actors.HesApplications;

/// <summary>
/// Represents a filter for querying control summaries, allowing for date range filtering, pagination, and
/// continuation.
/// </summary>
/// <remarks>Use this interface to specify criteria when requesting control summaries from a data source. Filters
/// may include start and end dates, the maximum number of results to return, and a continuation token for fetching
/// subsequent result pages.</remarks>
public interface IControlsSummaryFilter : IGraphSerializable
{
    /// <summary>
    /// Gets the token used to retrieve the next set of results in a paginated query.
    /// </summary>
    /// <remarks>Provide the value of this property in subsequent requests to continue fetching results from
    /// where the previous request ended. This approach is useful for efficiently navigating large result sets without
    /// retrieving all data at once.</remarks>
    string? ContinuationToken { get; }

    /// <summary>
    /// Gets the starting date and time for the query filter range.
    /// </summary>
    /// <remarks>This property is typically used to restrict results to items that occurred on or after the
    /// specified date and time. The value is inclusive, meaning results with a timestamp equal to FromDate are
    /// included.</remarks>
    DateTimeOffset FromDate { get; }

    /// <summary>
    /// Gets the maximum number of items to return in a single page of results.
    /// </summary>
    /// <remarks>Specifying a page size can help control memory usage and response time when retrieving large result
    /// sets. If not specified, the default page size is determined by the server implementation.</remarks>
    int PageSize { get; }

    /// <summary>
    /// Gets the ending date and time for the query range.
    /// </summary>
    /// <remarks>Use this property to specify the upper bound of the date and time range for which results should
    /// be returned. The value is inclusive of entries occurring at the specified time.</remarks>
    DateTimeOffset ToDate { get; }
}
