/*
 * Declares a request message whose payload is IAddSelmelixGroupRequest, taken from the
 * TorrinixApplications requests namespace through the extra using, and marks it with a JSON type
 * name.
 */
using Torrinix.Messaging;
using Torrinix.Actors.Applications.TorrinixApplications.Requests;

namespace Torrinix.Actors.Groups.Requests;

[JsonImplementationTypeOverride(Type = "Actors/Groups/Requests/UpdateGroup")]
[AddTypeDiscriminator]
public interface IUpdateGroupRequestMessage : IRequestMessage<IAddSelmelixGroupRequest>
{
}
