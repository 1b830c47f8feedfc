using Torrinix.Actors.Devices.Requests;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;

/// <summary>
/// The contract of <see cref="GetLogRequestMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface IGetLogRequestMessage : IDeviceRequestMessage<IGetLogRequest>
{
}
