/*
 * Declares a site request message whose payload is an IHomeDefinition, marked with a discriminator
 * and a JSON type name.
 */
using Torrinix.Messaging;
using Torrinix.Actors.Devices.Home;

namespace Torrinix.Actors.Sites.Requests;

[AddTypeDiscriminator]
[JsonImplementationTypeOverride(Type = "Actors/Sites/Requests/AddHome")]
public interface IAddHomeRequestMessage : IRequestMessage<IHomeDefinition>
{
}
