/*
 * Request message carrying a role request payload, tagged with a discriminator and a type path.
 */
using Torrinix.Messaging;

namespace Torrinix.Actors.Tariffs.Requests;

[AddTypeDiscriminator]
[JsonImplementationTypeOverride(Type = "Actors/Tariffs/Requests/RemoveFromRole")]
public interface IRemoveFromRoleRequestMessage : IRequestMessage<IRoleRequest>
{
}
