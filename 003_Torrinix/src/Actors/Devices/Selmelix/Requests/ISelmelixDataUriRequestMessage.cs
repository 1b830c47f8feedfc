using Torrinix.Actors.Authorization;
using Torrinix.Actors.Requests;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
/// The contract of <see cref="SelmelixDataUriRequestMessage"/>.
/// </summary>
[AddTypeDiscriminator]
[DefaultRoles(RoleQualifier.Administrator, RoleQualifier.Device)]
public interface ISelmelixDataUriRequestMessage : IGrainRequestMessage<ISelmelixDataUriRequest>
{
}
