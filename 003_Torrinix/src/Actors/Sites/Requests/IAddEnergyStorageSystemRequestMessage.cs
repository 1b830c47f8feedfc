/*
 * Declares a site request message whose payload is an IEnergyStorageSystemDefinition, marked with
 * a discriminator and a JSON type name.
 */
using Torrinix.Messaging;
using Torrinix.Actors.Devices.EnergyStorageSystem;

namespace Torrinix.Actors.Sites.Requests;

[AddTypeDiscriminator]
[JsonImplementationTypeOverride(Type = "Actors/Sites/Requests/AddEnergyStorageSystem")]
public interface IAddEnergyStorageSystemRequestMessage : IRequestMessage<IEnergyStorageSystemDefinition>
{
}
