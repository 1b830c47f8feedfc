using Torrinix.Actors.Requests;
using Torrinix.Actors.Devices.Selmelix.Activities;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
/// The contract of <see cref="SelmelixActivityLogDeleteRequestMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface ISelmelixActivityLogDeleteRequestMessage : IGrainRequestMessage<ISelmelixActivityLogDeleteRequest>
{
}
