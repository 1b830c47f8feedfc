using Torrinix.Actors.Devices.AutomaticTransferSwitches;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
/// The contract of <see cref="AddAutomaticTranferSwitchRequestMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface IAddAutomaticTranferSwitchRequestMessage : IRequestMessage<IAutomaticTransferSwitchDefinition>
{
}
