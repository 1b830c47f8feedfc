namespace Torrinix.Actors.Requests;

public interface IRemoveFromRoleRequestMessage : IRequestMessage<IRoleRequest>
{
}
