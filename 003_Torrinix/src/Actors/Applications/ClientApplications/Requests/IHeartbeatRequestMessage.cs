/*
 * Grain request contract carrying an IClientApplicationHeartbeatRequest, tagged with a type
 * discriminator and a fixed JSON type string.
 */
using Torrinix.Actors.Requests;

namespace Torrinix.Actors.Applications.ClientApplications.Requests;

[AddTypeDiscriminator]
[JsonImplementationTypeOverride(Type = "Actors/Applications/ClientApplications/Requests/Heartbeat")]
public interface IHeartbeatRequestMessage : IGrainRequestMessage<IClientApplicationHeartbeatRequest>
{
}
