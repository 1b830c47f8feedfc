/*
 * Request message with an optional Source (_s) drawn from RequestSource, and a generic form that
 * carries a typed request payload under request.
 */
using Torrinix.Graph;
using System.Text.Json.Serialization;

namespace Torrinix.Messaging;

public interface IRequestMessage : IMessage
{
    [JsonPropertyName("_s")]
    RequestSource? Source { get; }
}

public enum RequestSource
{
    Unknown,
    TorrinixGraphClient,
    Inner,
    None
}

public interface IRequestMessage<T> : IRequestMessage
    where T : IGraphSerializable
{
    [JsonPropertyName("request")]
    T Request { get; }
}
