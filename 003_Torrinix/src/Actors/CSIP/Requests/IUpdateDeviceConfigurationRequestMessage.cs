/*
 * Request contract carrying an IUpdateDeviceConfigurationRequest, with a discriminator and a JSON
 * type string.
 */
using Torrinix.Messaging;

namespace Torrinix.Actors.CSIP.Requests;

[AddTypeDiscriminator]
[JsonImplementationTypeOverride(Type = "Actors/CSIP/Requests/UpdateDeviceConfiguration")]
public interface IUpdateDeviceConfigurationRequestMessage : IRequestMessage<IUpdateDeviceConfigurationRequest>
{
}
