using System.Net;
using System.Text.Json.Serialization;

namespace Torrinix.Graph
{
    /// <summary>
    /// Contract for response errors.
    /// </summary>
    public interface IRequestError : IJsonSerialize, IXmlSerialize
    {
        /// <summary>
        /// The message from the error.
        /// </summary>
        [JsonPropertyName("m")]
        string ErrorMessage { get; }

        /// <summary>
        /// The status code of the response associated with this error.
        /// </summary>
        [JsonPropertyName("e")]
        HttpStatusCode StatusCode { get; }
    }
}
