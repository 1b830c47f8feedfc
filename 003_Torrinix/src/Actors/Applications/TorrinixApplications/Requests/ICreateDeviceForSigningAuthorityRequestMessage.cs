/*
 * Request contract carrying an ICreateDeviceForSigningAuthorityRequest, tagged with its own JSON
 * type string and a type discriminator.
 */
namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

[JsonImplementationTypeOverride(Type = "Actors/Applications/TorrinixApplications/Requests/CreateDeviceForSigningAuthority")]
[AddTypeDiscriminator]
public interface ICreateDeviceForSigningAuthorityRequestMessage : IRequestMessage<ICreateDeviceForSigningAuthorityRequest>
{
}
