namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses;

/// <summary>
/// The contract of <see cref="SetDisplayMessageResponseMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface ISetDisplayMessageResponseMessage : IResponseMessage<ISetDisplayMessageResponse>
{
}
