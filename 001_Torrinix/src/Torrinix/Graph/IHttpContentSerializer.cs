#pragma warning disable CA1716

using System.Net.Http;

namespace Torrinix.Graph
{
    /// <summary>
    /// Provides a contract to deserialize and serialize content of messages received and sent via <see cref="IHttpProvider"/>.
    /// </summary>
    /// <typeparam name="T">The type of the serialized value.</typeparam>
    public interface IHttpContentSerializer<T>
    {
        /// <summary>
        /// Deserializes the output stream of the provided <paramref name="httpResponseMessage"/>.
        /// </summary>
        /// <param name="httpResponseMessage">The http response messge to deserialize.</param>
        /// <returns>The deserialized value from the output stream.</returns>
        ValueTask<T> DeserializeAsync(HttpResponseMessage httpResponseMessage);

        /// <summary>
        /// Creates a serialized <see cref="HttpContent"/>.
        /// </summary>
        /// <param name="value">The value to serialize.</param>
        /// <param name="contentType">The content type to serialize with.</param>
        /// <returns>The new serialized HTTP content.</returns>
        ValueTask<HttpContent> SerializeAsync(T value, string contentType);
    }
}
