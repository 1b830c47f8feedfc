using Torrinix.Graph;
using Torrinix.Messaging;
using System.Text.Json.Serialization;

namespace Torrinix.Actors.Devices.Requests;

/// <summary>
/// A request message that is forwarded to the device itself.
/// </summary>
public interface IDeviceRequestMessage : IRequestMessage
{
}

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
