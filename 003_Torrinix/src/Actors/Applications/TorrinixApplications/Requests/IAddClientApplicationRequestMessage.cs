/*
 * Request contract whose payload is an ITorrinixClientApplicationDefinition rather than a separate
 * request type, marked with a JSON type string and a discriminator.
 */
using Torrinix.Actors.Applications.ClientApplications;

namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

[JsonImplementationTypeOverride(Type = "Actors/Applications/TorrinixApplications/Requests/AddClientApplication")]
[AddTypeDiscriminator]
public interface IAddClientApplicationRequestMessage : IRequestMessage<ITorrinixClientApplicationDefinition>
{
}
