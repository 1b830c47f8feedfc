/*
 * Declares a site request message whose payload is an ITransformerDefinition, marked with a
 * discriminator and a JSON type name.
 */
using Torrinix.Messaging;
using Torrinix.Actors.Devices.Transformer;

namespace Torrinix.Actors.Sites.Requests;

[AddTypeDiscriminator]
[JsonImplementationTypeOverride(Type = "Actors/Sites/Requests/AddTransformer")]
public interface IAddTransformerRequestMessage : IRequestMessage<ITransformerDefinition>
{
}
