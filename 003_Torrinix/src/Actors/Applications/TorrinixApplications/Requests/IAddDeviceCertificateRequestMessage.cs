/*
 * Request contract carrying an IAddDeviceCertificateRequest, tagged with a JSON type string and a
 * type discriminator.
 */
namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

[JsonImplementationTypeOverride(Type = "Actors/Applications/TorrinixApplications/Requests/AddDeviceCertificate")]
[AddTypeDiscriminator]
public interface IAddDeviceCertificateRequestMessage : IRequestMessage<IAddDeviceCertificateRequest>
{
}
