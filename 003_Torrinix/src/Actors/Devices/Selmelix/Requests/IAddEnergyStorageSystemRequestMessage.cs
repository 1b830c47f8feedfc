using Torrinix.Actors.Devices.EnergyStorageSystem;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
/// The contract of <see cref="AddEnergyStorageSystemRequestMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface IAddEnergyStorageSystemRequestMessage : IRequestMessage<IEnergyStorageSystemDefinition>
{
}
