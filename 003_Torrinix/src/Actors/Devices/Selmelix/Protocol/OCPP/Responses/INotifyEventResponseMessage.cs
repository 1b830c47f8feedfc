namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses;

/// <summary>
/// The contract of <see cref="NotifyEventResponseMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface INotifyEventResponseMessage : IResponseMessage
{
}
