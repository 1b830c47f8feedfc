using Torrinix.Messaging;

namespace Torrinix.Actors.Sites.Requests;

[JsonImplementationTypeOverride(Type = "Actors/Sites/Requests/RemoveEdgeDevice")]
public interface IRemoveEdgeDeviceRequestMessage : IRequestMessage<IRemoveEdgeDeviceRequest>
{
}
