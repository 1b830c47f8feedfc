using System.Text.Json.Serialization;
using Torrinix.CodeGeneration;
using Torrinix.Graph;
using Torrinix.Messaging;

namespace Torrinix.Actors.Requests;

/// <summary>
/// Defines a request for a grain endpoint.
/// </summary>
public interface IGrainRequestMessage : IRequestMessage
{
}

/// <summary>
/// Defines a general request for a grain endpoint.
/// </summary>
/// <typeparam name="T">The type of the request.</typeparam>
public interface IGrainRequestMessage<T>: IGrainRequestMessage
    where T: IGraphSerializable
{
    /// <summary>
    /// Gets the grain request.
    /// </summary>
    [JsonPropertyName("request")]
    T Request { get; }
}
