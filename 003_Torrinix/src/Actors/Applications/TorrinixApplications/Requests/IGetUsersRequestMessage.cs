/*
 * Request contract with no payload, built on the non-generic IRequestMessage.
 */
namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

[JsonImplementationTypeOverride(Type = "Actors/Applications/TorrinixApplications/Requests/GetUsers")]
[AddTypeDiscriminator]
public interface IGetUsersRequestMessage : IRequestMessage
{
}
