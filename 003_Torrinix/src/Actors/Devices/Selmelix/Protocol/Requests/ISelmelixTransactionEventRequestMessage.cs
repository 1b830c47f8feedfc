using Torrinix.Actors.Requests;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests;

/// <summary>
/// The contract of <see cref="SelmelixTransactionEventRequestMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface ISelmelixTransactionEventRequestMessage : IGrainRequestMessage<ISelmelixTransactionEventRequest>
{
}
