using Torrinix.CodeGeneration;

namespace Torrinix.Actors.HesApplications;

/// <summary>
/// Represents a request to retrieve a list of control summaries from an HES application.
/// </summary>
/// <remarks>This request type is used to query summary information about controls managed by the HES application.
/// The summary filter can be used to limit the results to specific controls or criteria, allowing for efficient
/// retrieval of relevant data. Implementations of this interface should ensure that the request is properly validated
/// and processed by the HES application backend.</remarks>
[ApplicationRequestType(HesApplicationRequestType.HesApplicationListControlSummaryRequest)]
public interface IHesApplicationListControlSummaryRequest : IHesApplicationRequest
{
    /// <summary>
    /// Supplies the date range, page size and continuation token; pass the ContinuationToken from
    /// the previous response to fetch the next page.
    /// </summary>
    IControlsSummaryFilter SummaryFilter { get; }
}
