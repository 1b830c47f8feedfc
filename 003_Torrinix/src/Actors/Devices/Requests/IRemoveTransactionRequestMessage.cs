using Torrinix.Actors.Devices.Selmelix;

namespace Torrinix.Actors.Devices.Requests;

/// <summary>
/// The contract of <see cref="RemoveTransactionRequestMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface IRemoveTransactionRequestMessage : IRequestMessage<ITransactionDefinition>
{
}
