/*
 * Base message envelope whose actor id, correlation id, user id and posted time carry short JSON
 * names, with Type (_t) acting as the discriminator for the generated abstract base. Notification
 * messages add request actor, request and response ids and a success flag. Their RequestType (_rt)
 * discriminates notification subclasses, and the generic form adds a typed request payload under
 * request.
 */
using Torrinix.CodeGeneration;
using Torrinix.Graph;
using System;
using System.Text.Json.Serialization;

namespace Torrinix.Messaging;

[GenerateClass( 
    IsAbstract = true,
    DiscriminatorAttribute = typeof(AddTypeDiscriminatorAttribute),
    DiscriminatorField = "Type"
)]
public interface IMessage : IGraphSerializable
{
    [JsonPropertyName("_aid")]
    Guid ActorId { get; }

    [JsonPropertyName("_cid")]
    Guid CorrelationId { get; }

    Guid Id { get; }

    [JsonPropertyName("_p")]
    Int64 PostedTime { get; }

    [JsonPropertyName("_t")]
    [IsDiscriminator]
    String Type { get; }

    [JsonPropertyName("_uid")]
    Guid UserId { get; }
}

[AddTypeDiscriminator]
[GenerateClass( 
    IsAbstract = true,
    DiscriminatorAttribute = typeof(AddTypeDiscriminatorAttribute),
    DiscriminatorField = "RequestType"
)]
public interface INotificationMessage : IMessage
{
    Guid RequestActorId { get; }

    Guid RequestId { get; }

    [JsonPropertyName("_rt")]
    [IsDiscriminator]
    String RequestType { get; }

    Guid ResponseId { get; }

    Boolean Succeeded { get; }
}

public interface INotificationMessage<T> : INotificationMessage
    where T : IGraphSerializable
{
    [JsonPropertyName("request")]
    T Request { get; }
}
