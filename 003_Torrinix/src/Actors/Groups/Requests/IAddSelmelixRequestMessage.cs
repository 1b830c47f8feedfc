/*
 * Declares a request message carrying an ISelmelixRequest, marked with a JSON type name and a type
 * discriminator.
 */
using Torrinix.Messaging;

namespace Torrinix.Actors.Groups.Requests;

[JsonImplementationTypeOverride(Type = "Actors/Groups/Requests/AddSelmelix")]
[AddTypeDiscriminator]
public interface IAddSelmelixRequestMessage : IRequestMessage<ISelmelixRequest>
{
}
