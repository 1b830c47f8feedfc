namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses;

/// <summary>
/// The contract of <see cref="BootNotificationResponseMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface IBootNotificationResponseMessage : IResponseMessage<IBootResponse>
{
}
