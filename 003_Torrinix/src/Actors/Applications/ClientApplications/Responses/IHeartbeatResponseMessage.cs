/*
 * Response contract wrapping an IClientApplicationHeartbeatResponse; it carries a JSON type string
 * but no type discriminator.
 */
namespace Torrinix.Actors.Applications.ClientApplications.Responses;

[JsonImplementationTypeOverride(Type = "Actors/Applications/ClientApplications/Responses/Heartbeat")]
public interface IHeartbeatResponseMessage : IResponseMessage<IClientApplicationHeartbeatResponse>
{
}
