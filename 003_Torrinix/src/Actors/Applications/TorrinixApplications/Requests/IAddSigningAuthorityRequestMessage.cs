/*
 * Request contract carrying an IAddSigningAuthorityRequest, tagged with a JSON type string and a
 * type discriminator.
 */
namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

[JsonImplementationTypeOverride(Type = "Actors/Applications/TorrinixApplications/Requests/AddSigningAuthority")]
[AddTypeDiscriminator]
public interface IAddSigningAuthorityRequestMessage : IRequestMessage<IAddSigningAuthorityRequest>
{
}
