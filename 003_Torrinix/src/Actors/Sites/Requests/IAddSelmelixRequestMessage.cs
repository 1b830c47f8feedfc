/*
 * Declares a site request message carrying an ISelmelixDevice, unlike the same-named Groups
 * message, whose payload is ISelmelixRequest.
 */
using Torrinix.Messaging;
using Torrinix.Actors.Devices.Selmelix;

namespace Torrinix.Actors.Sites.Requests;

[AddTypeDiscriminator]
[JsonImplementationTypeOverride(Type = "Actors/Sites/Requests/AddSelmelix")]
public interface IAddSelmelixRequestMessage : IRequestMessage<ISelmelixDevice>
{
}
