/*
 * Request contract carrying an IAddSelmelixDeviceRequest, with a type discriminator and a JSON
 * type string.
 */
using Torrinix.Messaging;

namespace Torrinix.Actors.CSIP.Requests;

[AddTypeDiscriminator]
[JsonImplementationTypeOverride(Type = "Actors/CSIP/Requests/AddSelmelixDevice")]
public interface IAddSelmelixDeviceRequestMessage : IRequestMessage<IAddSelmelixDeviceRequest>
{
}
