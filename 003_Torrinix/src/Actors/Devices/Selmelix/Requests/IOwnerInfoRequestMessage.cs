using Torrinix.Actors.Requests;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
/// The contract of <see cref="OwnerInfoRequestMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface IOwnerInfoRequestMessage : IGrainRequestMessage<IOwnerInfoRequest>
{
}
