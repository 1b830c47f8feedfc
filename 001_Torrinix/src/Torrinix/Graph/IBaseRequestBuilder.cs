using Torrinix.CodeGeneration;

namespace Torrinix.Graph;
/// <summary>
/// The interface for the base request builder.
/// </summary>
public interface IBaseRequestBuilder
{
    /// <summary>
    /// Gets the client for the request.
    /// </summary>
    IBaseClient Client { get; }

    /// <summary>
    /// Gets the url segments for the request.
    /// </summary>
    IRequestSegments RequestSegments { get; }

    /// <summary>
    /// Appends a segment to the request.
    /// </summary>
    /// <param name="urlSegment">The segment to append.</param>
    /// <returns>An updated collection of request segments.</returns>
    IRequestSegments AppendSegmentToRequest(string urlSegment);

    /// <summary>
    /// Resolves any dynamic url segments if any.
    /// </summary>
    /// <param name="segment">The segment to resolve.</param>
    /// <returns>The resolved url segment or the param if the <paramref name="segment" /> isn't dynamic.</returns>
    ValueTask<string> ResolveDynamicSegmentAsync(string segment);
}
