/*
 * Request message carrying an electric vehicle definition as its payload, tagged with a type
 * discriminator and a fixed type path.
 */
using Torrinix.Messaging;
using Torrinix.Actors.Devices.ElectricVehicles;

namespace Torrinix.Actors.Sites.Requests;

[AddTypeDiscriminator]
[JsonImplementationTypeOverride(Type = "Actors/Sites/Requests/ElectricVehicleConfiguration")]
public interface IElectricVehicleConfigurationRequestMessage : IRequestMessage<IElectricVehicleDefinition>
{
}
