/*
 * Payload-free grain request contract, built on the non-generic IGrainRequestMessage, with a type
 * discriminator and its own JSON type string.
 */
using Torrinix.Actors.Requests;

namespace Torrinix.Actors.Applications.ClientApplications.Requests;

[AddTypeDiscriminator]
[JsonImplementationTypeOverride(Type = "Actors/Applications/ClientApplications/Requests/RegisterClientApplication")]
public interface IRegisterClientApplicationRequestMessage : IGrainRequestMessage
{
}
