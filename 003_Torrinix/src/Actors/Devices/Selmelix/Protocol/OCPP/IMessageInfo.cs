/*
 * Display message: id, priority, an optional state and time window, a transaction id, the content,
 * and the component to show it on.
 */
using System;
using System.Text.Json.Serialization;
using Torrinix.Graph;
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

public interface IMessageInfo : IGraphSerializable
{
    long Id { get; }
    MessagePriority Priority { get; }
    MessageState? State { get; }
    DateTimeOffset? StartDateTime { get; }
    DateTimeOffset? EndDateTime { get; }
    string TransactionId { get; }

    /// <summary>
    /// These two members map to the JSON keys "message" and "display", not to their property names.
    /// </summary>
    [JsonPropertyName("message")]
    IMessageContent MessageContent { get; }

    [JsonPropertyName("display")]
    IComponent MessageDisplay { get; }
}
