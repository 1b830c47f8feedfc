using Torrinix.Actors.Devices.UninterruptiblePowerSupplies;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
/// The contract of <see cref="AddUninterruptiblePowerSupplyRequestMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface IAddUninterruptiblePowerSupplyRequestMessage : IRequestMessage<IUninterruptiblePowerSupplyDefinition>
{
}
