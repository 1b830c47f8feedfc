using Torrinix.Actors.Requests;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests;

/// <summary>
/// The contract of <see cref="SelmelixBootNotificationRequestMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface ISelmelixBootNotificationRequestMessage : IGrainRequestMessage<ISelmelixBootRequest>
{
}
