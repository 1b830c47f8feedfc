using Torrinix.Messaging;
using Torrinix.Actors.Devices.ElectricVehicles;

namespace Torrinix.Actors.Sites.Requests;

[JsonImplementationTypeOverride(Type = "Actors/Sites/Requests/ElectricVehicleConfiguration")]
public interface IElectricVehicleConfigurationRequestMessage : IRequestMessage<IElectricVehicleDefinition>
{
}
