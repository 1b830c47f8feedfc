using Torrinix.Graph;
using Torrinix.Messaging;
using Torrinix.Graph.Binary;
using System.Text.Json.Serialization;

namespace Torrinix.Actors.Devices.Requests;

/// <summary>
/// T must be graph serializable so the wrapped request can travel with the message.
/// </summary>
public interface IDeviceRequestMessage<T> : IDeviceRequestMessage
   where T : IGraphSerializable
{
    /// <summary>
    /// The payload is always serialized under the key "request".
    /// </summary>
    [JsonPropertyName("request")]
    T Request { get; }
}
