/*
 * Declares a request message carrying an IAddDeviceRequest, marked with a type discriminator and a
 * JSON type name.
 */
namespace Torrinix.Actors.SigningAuthorities.Devices.Selmelix.Requests;

[AddTypeDiscriminator]
[JsonImplementationTypeOverride(Type = "Actors/SigningAuthorities/Devices/Selmelix/Requests/AddDevice")]
public interface IAddDeviceRequestMessage : IRequestMessage<IAddDeviceRequest>
{
}
