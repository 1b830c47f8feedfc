/*
 * Declares a request message carrying an IAddDeviceCertificateRequest, marked with a type
 * discriminator and a JSON type name.
 */
namespace Torrinix.Actors.SigningAuthorities.Devices.Selmelix.Requests;

[AddTypeDiscriminator]
[JsonImplementationTypeOverride(Type = "Actors/SigningAuthorities/Devices/Selmelix/Requests/AddDeviceCertificate")]
public interface IAddDeviceCertificateRequestMessage : IRequestMessage<IAddDeviceCertificateRequest>
{
}
