using Torrinix.Actors.Requests;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;

/// <summary>
/// The contract of <see cref="FirmwareStatusNotificationRequestMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface IFirmwareStatusNotificationRequestMessage : IGrainRequestMessage<IFirmwareStatusNotificationRequest>
{
}
