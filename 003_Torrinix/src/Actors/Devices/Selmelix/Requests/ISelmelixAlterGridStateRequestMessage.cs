using Torrinix.Actors.Devices.Requests;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
/// The contract of <see cref="SelmelixAlterGridStateRequestMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface ISelmelixAlterGridStateRequestMessage : IDeviceRequestMessage<ISelmelixAlterGridStateRequest>
{
}
