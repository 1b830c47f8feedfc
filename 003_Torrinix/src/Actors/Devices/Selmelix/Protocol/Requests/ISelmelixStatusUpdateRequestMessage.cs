using Torrinix.Actors.Requests;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests;

/// <summary>
/// The contract of <see cref="SelmelixStatusUpdateRequestMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface ISelmelixStatusUpdateRequestMessage : IGrainRequestMessage<ISelmelixStatusUpdateRequest>
{
}
