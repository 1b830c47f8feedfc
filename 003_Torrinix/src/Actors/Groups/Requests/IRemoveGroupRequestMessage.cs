/*
 * Declares a request message carrying an IGroupRequest, marked with a JSON type name and a type
 * discriminator.
 */
using Torrinix.Messaging;

namespace Torrinix.Actors.Groups.Requests;

[JsonImplementationTypeOverride(Type = "Actors/Groups/Requests/RemoveGroup")]
[AddTypeDiscriminator]
public interface IRemoveGroupRequestMessage : IRequestMessage<IGroupRequest>
{
}
