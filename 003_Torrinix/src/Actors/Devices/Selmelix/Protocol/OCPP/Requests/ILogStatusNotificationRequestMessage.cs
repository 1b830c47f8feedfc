using Torrinix.Actors.Authorization;
using Torrinix.Actors.Requests;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;

/// <summary>
/// The contract of <see cref="LogStatusNotificationRequestMessage"/>.
/// </summary>
[AddTypeDiscriminator]
[DefaultRoles(RoleQualifier.Administrator, RoleQualifier.Device)]
public interface ILogStatusNotificationRequestMessage : IGrainRequestMessage<ILogStatusNotificationRequest>
{
}
