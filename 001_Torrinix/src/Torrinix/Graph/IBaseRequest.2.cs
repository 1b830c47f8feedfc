using Torrinix.CodeGeneration;
using System.Collections.Immutable;


namespace Torrinix.Graph;
/// <summary>
/// The interface for the base request.
/// </summary>
public interface IBaseRequest
{
    /// <summary>
    /// Gets the client for the request.
    /// </summary>
    IBaseClient Client { get; }

    /// <summary>
    /// Gets the headers for the request.
    /// </summary>
    IList<HeaderOption> Headers { get; }
    
    /// <summary>
    /// Gets the query options for the request.
    /// </summary>
    IList<QueryOption> QueryOptions { get; }

    /// <summary>
    /// Gets the segments for the request.
    /// </summary>
    IRequestSegments RequestSegments { get; }
}
