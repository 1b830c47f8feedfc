/*
 * Request contract carrying an ICreateSigningAuthorityForPrincipalRequest, tagged with its own
 * JSON type string and a type discriminator.
 */
namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

[JsonImplementationTypeOverride(Type = "Actors/Applications/TorrinixApplications/Requests/CreateSigningAuthorityForPrincipal")]
[AddTypeDiscriminator]
public interface ICreateSigningAuthorityForPrincipalRequestMessage : IRequestMessage<ICreateSigningAuthorityForPrincipalRequest>
{
}
