namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses;

/// <summary>
/// The contract of <see cref="FirmwareStatusNotificationResponseMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface IFirmwareStatusNotificationResponseMessage : IResponseMessage<IFirmwareStatusNotificationResponse>
{
}
