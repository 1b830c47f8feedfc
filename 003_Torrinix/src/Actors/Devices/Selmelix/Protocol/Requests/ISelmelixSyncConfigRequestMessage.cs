using Torrinix.Actors.Requests;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests;

/// <summary>
/// The contract of <see cref="SelmelixSyncConfigRequestMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface ISelmelixSyncConfigRequestMessage : IGrainRequestMessage<ISelmelixSyncConfigRequest>
{
}
