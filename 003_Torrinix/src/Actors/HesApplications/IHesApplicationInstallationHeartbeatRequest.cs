/*
 * Heartbeat request of the HeartbeatRequest kind, carrying a nullable timestamp serialized as
 * "data".
 */
using System.Text.Json.Serialization;
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.HesApplications;

[ApplicationRequestType(HesApplicationRequestType.HeartbeatRequest)]
public interface IHesApplicationInstallationHeartbeatRequest : IHesApplicationRequest
{
    [JsonPropertyName("data")] DateTimeOffset? CurrentTime { get; }
}
