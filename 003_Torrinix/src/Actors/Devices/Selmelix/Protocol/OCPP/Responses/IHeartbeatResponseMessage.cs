namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses;

/// <summary>
/// The contract of <see cref="HeartbeatResponseMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface IHeartbeatResponseMessage : IResponseMessage<IHeartbeatResponse>
{
}
