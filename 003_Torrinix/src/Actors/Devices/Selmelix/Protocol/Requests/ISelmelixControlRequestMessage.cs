using Torrinix.Actors.Devices.Requests;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests;

/// <summary>
/// The contract of <see cref="SelmelixControlRequestMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface ISelmelixControlRequestMessage : IDeviceRequestMessage<IControlRequest>
{
}
