namespace Torrinix.Actors.Requests;

public interface IAddToRoleRequestMessage : IRequestMessage<IRoleRequest>
{
}
