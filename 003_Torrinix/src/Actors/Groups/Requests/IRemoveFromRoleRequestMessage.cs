/*
 * Declares a request message carrying an IRoleRequest, using the same payload as the add-to-role
 * message but a different JSON type name.
 */
using Torrinix.Messaging;

namespace Torrinix.Actors.Groups.Requests;

[JsonImplementationTypeOverride(Type = "Actors/Groups/Requests/RemoveFromRole")]
[AddTypeDiscriminator]
public interface IRemoveFromRoleRequestMessage : IRequestMessage<IRoleRequest>
{
}
