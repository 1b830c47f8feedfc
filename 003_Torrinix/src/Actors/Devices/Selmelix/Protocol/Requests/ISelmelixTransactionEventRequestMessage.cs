using Torrinix.Actors.Authorization;
using Torrinix.Actors.Requests;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests;

/// <summary>
/// The contract of <see cref="SelmelixTransactionEventRequestMessage"/>.
/// </summary>
[AddTypeDiscriminator]
[DefaultRoles(RoleQualifier.Administrator, RoleQualifier.Device)]
public interface ISelmelixTransactionEventRequestMessage : IGrainRequestMessage<ISelmelixTransactionEventRequest>
{
}
