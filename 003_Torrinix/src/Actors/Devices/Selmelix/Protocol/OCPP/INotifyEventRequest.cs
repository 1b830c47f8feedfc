/*
 * Batch of IEventData under the JSON key "eventData", with a GeneratedAt time, a SeqNo and a Tbc
 * flag.
 */
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;
using Torrinix.Graph;
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

public interface INotifyEventRequest : IGraphSerializable
{
    DateTimeOffset GeneratedAt { get; }

    bool Tbc { get; }

    long SeqNo { get; }

    [JsonPropertyName("eventData")]
    IReadOnlyList<IEventData> Events { get; }
}
