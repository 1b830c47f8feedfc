using Torrinix.Actors.Requests;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
/// The contract of <see cref="SelmelixGetTransactionsRequestMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface ISelmelixGetTransactionsRequestMessage : IGrainRequestMessage<ISelmelixGetTransactionsRequest>
{
}
