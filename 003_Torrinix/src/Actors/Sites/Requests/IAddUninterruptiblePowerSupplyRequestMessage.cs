/*
 * Marks a request message whose payload is an uninterruptible power supply definition, tagged with
 * a type discriminator and a fixed type path.
 */
using Torrinix.Messaging;
using Torrinix.Actors.Devices.UninterruptiblePowerSupplies;

namespace Torrinix.Actors.Sites.Requests;

[AddTypeDiscriminator]
[JsonImplementationTypeOverride(Type = "Actors/Sites/Requests/AddUninterruptiblePowerSupply")]
public interface IAddUninterruptiblePowerSupplyRequestMessage : IRequestMessage<IUninterruptiblePowerSupplyDefinition>
{
}
