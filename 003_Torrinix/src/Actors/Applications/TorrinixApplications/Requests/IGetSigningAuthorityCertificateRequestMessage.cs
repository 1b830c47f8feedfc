/*
 * Request contract carrying an IGetSigningAuthorityCertificateRequest, tagged with a JSON type
 * string and a type discriminator.
 */
namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

[JsonImplementationTypeOverride(Type = "Actors/Applications/TorrinixApplications/Requests/GetSigningAuthorityCertificate")]
[AddTypeDiscriminator]
public interface IGetSigningAuthorityCertificateRequestMessage : IRequestMessage<IGetSigningAuthorityCertificateRequest>
{
}
