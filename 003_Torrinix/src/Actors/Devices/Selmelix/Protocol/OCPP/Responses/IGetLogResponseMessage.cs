namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses;

/// <summary>
/// The contract of <see cref="GetLogResponseMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface IGetLogResponseMessage : IResponseMessage<IGetLogResponse>
{
}
