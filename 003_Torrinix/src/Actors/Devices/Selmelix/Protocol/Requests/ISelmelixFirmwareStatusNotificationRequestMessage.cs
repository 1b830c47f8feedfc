using Torrinix.Actors.Requests;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests;

/// <summary>
/// The contract of <see cref="SelmelixFirmwareStatusNotificationRequestMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface ISelmelixFirmwareStatusNotificationRequestMessage : IGrainRequestMessage<ISelmelixFirmwareStatusNotificationRequest>
{
}
