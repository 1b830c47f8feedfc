/*
 * Request contract carrying an IAddDeviceRequest, tagged with a JSON type string and a type
 * discriminator.
 */
namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

[JsonImplementationTypeOverride(Type = "Actors/Applications/TorrinixApplications/Requests/AddDevice")]
[AddTypeDiscriminator]
public interface IAddDeviceRequestMessage : IRequestMessage<IAddDeviceRequest>
{
}
