/*
 * Request message carrying a remove-edge-device request, tagged with a discriminator and a type
 * path.
 */
using Torrinix.Messaging;

namespace Torrinix.Actors.Sites.Requests;

[AddTypeDiscriminator]
[JsonImplementationTypeOverride(Type = "Actors/Sites/Requests/RemoveEdgeDevice")]
public interface IRemoveEdgeDeviceRequestMessage : IRequestMessage<IRemoveEdgeDeviceRequest>
{
}
