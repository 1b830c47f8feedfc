/*
 * Declares a site request message whose payload is an IHVACDefinition, marked with a discriminator
 * and a JSON type name.
 */
using Torrinix.Messaging;
using Torrinix.Actors.Devices.HVACs;

namespace Torrinix.Actors.Sites.Requests;

[AddTypeDiscriminator]
[JsonImplementationTypeOverride(Type = "Actors/Sites/Requests/AddHvacDevice")]
public interface IAddHvacDeviceRequestMessage : IRequestMessage<IHVACDefinition>
{
}
