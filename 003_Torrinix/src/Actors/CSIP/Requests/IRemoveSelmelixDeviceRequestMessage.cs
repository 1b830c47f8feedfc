/*
 * Request contract carrying an IRemoveSelmelixDeviceRequest, with a type discriminator and a JSON
 * type string.
 */
using Torrinix.Messaging;

namespace Torrinix.Actors.CSIP.Requests;

[AddTypeDiscriminator]
[JsonImplementationTypeOverride(Type = "Actors/CSIP/Requests/RemoveSelmelixDevice")]
public interface IRemoveSelmelixDeviceRequestMessage : IRequestMessage<IRemoveSelmelixDeviceRequest>
{
}
