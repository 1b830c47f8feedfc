/*
 * Declares a response message carrying an IAddDeviceCertificateResponse, marked with a JSON type
 * name and no discriminator.
 */
namespace Torrinix.Actors.SigningAuthorities.Devices.Responses;

[JsonImplementationTypeOverride(Type = "Actors/SigningAuthorities/Devices/Responses/AddDeviceCertificate")]
public interface IAddDeviceCertificateResponseMessage : IResponseMessage<IAddDeviceCertificateResponse>
{
}
