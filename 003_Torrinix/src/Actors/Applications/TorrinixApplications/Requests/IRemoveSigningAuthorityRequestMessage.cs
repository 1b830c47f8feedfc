/*
 * Request contract carrying an IRemoveSigningAuthorityRequest, tagged with a JSON type string and
 * a type discriminator.
 */
namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

[JsonImplementationTypeOverride(Type = "Actors/Applications/TorrinixApplications/Requests/RemoveSigningAuthority")]
[AddTypeDiscriminator]
public interface IRemoveSigningAuthorityRequestMessage : IRequestMessage<IRemoveSigningAuthorityRequest>
{
}
