/*
 * Declares a site request message whose payload is an IElectricVehicleDefinition, marked with a
 * discriminator and a JSON type name.
 */
using Torrinix.Messaging;
using Torrinix.Actors.Devices.ElectricVehicles;

namespace Torrinix.Actors.Sites.Requests;

[AddTypeDiscriminator]
[JsonImplementationTypeOverride(Type = "Actors/Sites/Requests/AddElectricVehicle")]
public interface IAddElectricVehicleRequestMessage : IRequestMessage<IElectricVehicleDefinition>
{
}
