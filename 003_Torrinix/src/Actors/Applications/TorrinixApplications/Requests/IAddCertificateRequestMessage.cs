/*
 * Request contract whose payload is an ICertificate, marked with a JSON type string and a type
 * discriminator.
 */
using Torrinix.Authentication.Certificates;

namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

[JsonImplementationTypeOverride(Type = "Actors/Applications/TorrinixApplications/Requests/AddCertificate")]
[AddTypeDiscriminator]
public interface IAddCertificateRequestMessage : IRequestMessage<ICertificate>
{
}
