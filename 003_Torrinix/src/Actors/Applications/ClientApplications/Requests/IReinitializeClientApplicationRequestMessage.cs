/*
 * Grain request contract with no payload type; only its own type and JSON type string set it apart
 * from the other client requests.
 */
using Torrinix.Actors.Requests;

namespace Torrinix.Actors.Applications.ClientApplications.Requests;

[AddTypeDiscriminator]
[JsonImplementationTypeOverride(Type = "Actors/Applications/ClientApplications/Requests/ReinitializeClientApplication")]
public interface IReinitializeClientApplicationRequestMessage : IGrainRequestMessage
{
}
