/*
 * Declares a request message carrying an IRoleRequest, marked with a JSON type name and a type
 * discriminator.
 */
using Torrinix.Messaging;

namespace Torrinix.Actors.Groups.Requests;

[JsonImplementationTypeOverride(Type = "Actors/Groups/Requests/AddToRole")]
[AddTypeDiscriminator]
public interface IAddToRoleRequestMessage : IRequestMessage<IRoleRequest>
{
}
