using Torrinix.CodeGeneration;

namespace Torrinix.Graph
{
    /// <summary>
    /// The interface for the base client.
    /// </summary>
    public interface IBaseClient
    {
        /// <summary>
        /// The base URL of the service (e.g. https://graph.microsoft.com).
        /// </summary>
        string BaseUrl { get; }

        /// <summary>
        /// The http client the SDK uses to make requests.
        /// </summary>
        IHttpProvider HttpProvider { get; }

        /// <summary>
        /// The Content-Type header value to use for requests. The default is application/json.
        /// </summary>
        string ContentType { get; }
    }
}
