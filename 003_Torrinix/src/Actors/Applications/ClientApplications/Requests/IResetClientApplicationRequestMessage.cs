/*
 * Payload-free grain request contract, marked with a type discriminator and its own JSON type
 * string.
 */
using Torrinix.Actors.Requests;

namespace Torrinix.Actors.Applications.ClientApplications.Requests;

[AddTypeDiscriminator]
[JsonImplementationTypeOverride(Type = "Actors/Applications/ClientApplications/Requests/ResetClientApplication")]
public interface IResetClientApplicationRequestMessage : IGrainRequestMessage
{
}
