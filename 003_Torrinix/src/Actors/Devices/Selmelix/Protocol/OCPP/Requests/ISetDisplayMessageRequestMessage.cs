using Torrinix.Actors.Devices.Requests;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;

/// <summary>
/// The contract of <see cref="SetDisplayMessageRequestMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface ISetDisplayMessageRequestMessage : IDeviceRequestMessage<ISetDisplayMessageRequest>
{
}
