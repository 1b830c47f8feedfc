using Torrinix.Actors.Devices.Requests;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests;

/// <summary>
/// The contract of <see cref="SelmelixResetRequestMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface ISelmelixResetRequestMessage : IDeviceRequestMessage<ISelmelixResetRequest>
{
}
