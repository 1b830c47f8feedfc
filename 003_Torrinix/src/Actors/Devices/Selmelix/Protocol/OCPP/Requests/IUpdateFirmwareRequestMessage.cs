using Torrinix.Actors.Devices.Requests;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;

/// <summary>
/// The contract of <see cref="UpdateFirmwareRequestMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface IUpdateFirmwareRequestMessage : IDeviceRequestMessage<IUpdateFirmwareRequest>
{
}
