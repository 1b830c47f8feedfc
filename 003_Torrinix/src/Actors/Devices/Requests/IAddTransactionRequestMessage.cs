using Torrinix.Actors.Devices.Selmelix;

namespace Torrinix.Actors.Devices.Requests;

/// <summary>
/// The contract of <see cref="AddTransactionRequestMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface IAddTransactionRequestMessage : IRequestMessage<ITransactionDefinition>
{
}
