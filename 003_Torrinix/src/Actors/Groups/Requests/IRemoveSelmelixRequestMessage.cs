/*
 * Declares a request message carrying an ISelmelixRequest, using the same payload as the add
 * message but its own JSON type name.
 */
using Torrinix.Messaging;

namespace Torrinix.Actors.Groups.Requests;

[JsonImplementationTypeOverride(Type = "Actors/Groups/Requests/RemoveSelmelix")]
[AddTypeDiscriminator]
public interface IRemoveSelmelixRequestMessage : IRequestMessage<ISelmelixRequest>
{
}
