/*
 * Response message with an optional error (JSON error), plus a generic form that carries a typed
 * result under result.
 */
using Torrinix.CodeGeneration;
using Torrinix.Graph;
using System.Text.Json.Serialization;

namespace Torrinix.Messaging;

public interface IResponseMessage : IMessage
{
    [JsonPropertyName("error")]
    IRequestError? Error { get; }
}

public interface IResponseMessage<T> : IResponseMessage
    where T : IGraphSerializable
{
    [JsonPropertyName("result")]
    T Result { get; }
}
