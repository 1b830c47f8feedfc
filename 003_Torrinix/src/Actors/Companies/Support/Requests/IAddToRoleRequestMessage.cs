/*
 * Request contract with an IRoleRequest payload, the same payload the remove-from-role request
 * uses.
 */
using Torrinix.Messaging;

namespace Torrinix.Actors.Companies.Support.Requests;

[JsonImplementationTypeOverride(Type = "Actors/Companies/Support/Requests/AddToRole")]
[AddTypeDiscriminator]
public interface IAddToRoleRequestMessage : IRequestMessage<IRoleRequest>
{
}
