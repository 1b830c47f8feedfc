using Torrinix.Actors.Requests;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;

/// <summary>
/// The contract of <see cref="LogStatusNotificationRequestMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface ILogStatusNotificationRequestMessage : IGrainRequestMessage<ILogStatusNotificationRequest>
{
}
