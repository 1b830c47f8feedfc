using Torrinix.Actors.Requests;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;

/// <summary>
/// The contract of <see cref="HeartbeatRequestMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface IHeartbeatRequestMessage : IGrainRequestMessage<IHeartbeatRequest>
{
}
