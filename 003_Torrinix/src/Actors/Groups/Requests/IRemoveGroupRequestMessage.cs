using Torrinix.Messaging;

namespace Torrinix.Actors.Groups.Requests;

[JsonImplementationTypeOverride(Type = "Actors/Groups/Requests/RemoveGroup")]
public interface IRemoveGroupRequestMessage : IRequestMessage<IGroupRequest>
{
}
