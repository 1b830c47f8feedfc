/*
 * Request contract carrying an IAddSelmelixGroupRequest, tagged with a JSON type string and a type
 * discriminator.
 */
namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

[JsonImplementationTypeOverride(Type = "Actors/Applications/TorrinixApplications/Requests/AddSelmelixGroup")]
[AddTypeDiscriminator]
public interface IAddSelmelixGroupRequestMessage : IRequestMessage<IAddSelmelixGroupRequest>
{
}
