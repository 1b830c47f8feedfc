/*
 * Declares a discriminated IRoleRequest message that, unlike its Groups namesake, has no JSON type
 * name.
 */
namespace Torrinix.Actors.Requests;

[AddTypeDiscriminator]
public interface IAddToRoleRequestMessage : IRequestMessage<IRoleRequest>
{
}
