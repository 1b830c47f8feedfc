using Torrinix.Messaging;

namespace Torrinix.Actors.Groups.Requests;

[JsonImplementationTypeOverride(Type = "Actors/Groups/Requests/AddToRole")]
public interface IAddToRoleRequestMessage : IRequestMessage<IRoleRequest>
{
}
