namespace Torrinix.Actors.Devices.ElectricVehicles.Requests;

/// <summary>
/// The contract of <see cref="SetElectricVehicleStateRequestMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface ISetElectricVehicleStateRequestMessage : IRequestMessage<IElectricVehicleState>
{
}
