using System.Net.Http;

namespace Torrinix.Graph
{
    /// <summary>
    /// Defines the  communication capabilities of an API client.
    /// </summary>
    public interface IBaseClient
    {
        /// <summary>
        /// Returns the base URL for the given client.
        /// </summary>
        string BaseUrl { get; }

        /// <summary>
        /// Returns a client based on the current conditions set by the parent ie. controller.
        /// </summary>
        IBaseClient Client { get; }

        /// <summary>
        /// The starting segments that request builders append to when forming request URLs for this
        /// client.
        /// </summary>
        IRequestSegments RequestSegments { get; }

        /// <summary>
        /// Gets the <see cref="IHttpProvider"/> to use when sending requests.
        /// </summary>
        IHttpProvider HttpProvider { get; }

        /// <summary>
        /// Gets the content type to use for content transmitted to or received from
        /// requests.
        /// </summary>
        string ContentType { get; }
    }
}
