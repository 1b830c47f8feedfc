namespace Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
/// The contract of <see cref="AddElectricVehicleRequestMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface IAddElectricVehicleRequestMessage : IRequestMessage<ElectricVehicles.IElectricVehicleDefinition>
{
}
