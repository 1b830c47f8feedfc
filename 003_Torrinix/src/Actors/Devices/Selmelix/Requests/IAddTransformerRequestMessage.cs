using Torrinix.Actors.Devices.Transformer;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
/// The contract of <see cref="AddTransformerRequestMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface IAddTransformerRequestMessage : IRequestMessage<ITransformerDefinition>
{
}
