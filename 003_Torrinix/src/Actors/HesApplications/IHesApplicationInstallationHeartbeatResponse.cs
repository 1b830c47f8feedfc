/*
 * Heartbeat reply with the same shape as the request: a nullable CurrentTime serialized as "data",
 * under the HeartbeatResponse kind.
 */
using System.Text.Json.Serialization;
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.HesApplications;

[ApplicationResponseType(HesApplicationResponseType.HeartbeatResponse)]
public interface IHesApplicationInstallationHeartbeatResponse : IHesApplicationResponse
{
    [JsonPropertyName("data")] DateTimeOffset? CurrentTime { get; }
}
