/*
 * Request contract sharing the IRoleRequest payload with the add-to-role request; only the message
 * type differs.
 */
using Torrinix.Messaging;

namespace Torrinix.Actors.Companies.Support.Requests;

[JsonImplementationTypeOverride(Type = "Actors/Companies/Support/Requests/RemoveFromRole")]
[AddTypeDiscriminator]
public interface IRemoveFromRoleRequestMessage : IRequestMessage<IRoleRequest>
{
}
