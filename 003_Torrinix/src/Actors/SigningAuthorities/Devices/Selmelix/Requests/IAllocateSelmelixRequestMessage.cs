/*
 * Declares a request message carrying an IAllocateSelmelixRequest, marked with a type
 * discriminator and a JSON type name.
 */
namespace Torrinix.Actors.SigningAuthorities.Devices.Selmelix.Requests;

[AddTypeDiscriminator]
[JsonImplementationTypeOverride(Type = "Actors/SigningAuthorities/Devices/Selmelix/Requests/AllocateSelmelix")]
public interface IAllocateSelmelixRequestMessage : IRequestMessage<IAllocateSelmelixRequest>
{
}
