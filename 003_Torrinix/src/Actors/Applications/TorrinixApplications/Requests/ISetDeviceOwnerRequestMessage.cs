/*
 * Request contract carrying an ISetDeviceOwnerRequest, tagged with a JSON type string and a type
 * discriminator.
 */
namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

[JsonImplementationTypeOverride(Type = "Actors/Applications/TorrinixApplications/Requests/SetDeviceOwner")]
[AddTypeDiscriminator]
public interface ISetDeviceOwnerRequestMessage : IRequestMessage<ISetDeviceOwnerRequest>
{
}
