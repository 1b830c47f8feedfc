namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses;

/// <summary>
/// The contract of <see cref="LogStatusNotificationResponseMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface ILogStatusNotificationResponseMessage : IResponseMessage<ILogStatusNotificationResponse>
{
}
