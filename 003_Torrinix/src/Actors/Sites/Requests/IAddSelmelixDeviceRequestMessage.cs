/*
 * Declares a site request message carrying an IAddSelmelixDeviceRequest, marked with a
 * discriminator and a JSON type name.
 */
using Torrinix.Messaging;

namespace Torrinix.Actors.Sites.Requests;

[AddTypeDiscriminator]
[JsonImplementationTypeOverride(Type = "Actors/Sites/Requests/AddSelmelixDevice")]
public interface IAddSelmelixDeviceRequestMessage : IRequestMessage<IAddSelmelixDeviceRequest>
{
}
