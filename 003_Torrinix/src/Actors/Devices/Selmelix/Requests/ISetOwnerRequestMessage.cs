using Torrinix.Actors.Requests;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
/// The contract of <see cref="SetOwnerRequestMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface ISetOwnerRequestMessage : IGrainRequestMessage<ISetOwnerRequest>
{
}
