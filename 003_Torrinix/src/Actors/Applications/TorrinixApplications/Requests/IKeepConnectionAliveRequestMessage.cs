/*
 * Request contract carrying an IKeepConnectionAliveRequest, tagged with a JSON type string and a
 * type discriminator.
 */
namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

[JsonImplementationTypeOverride(Type = "Actors/Applications/TorrinixApplications/Requests/KeepConnectionAlive")]
[AddTypeDiscriminator]
public interface IKeepConnectionAliveRequestMessage : IRequestMessage<IKeepConnectionAliveRequest>
{
}
