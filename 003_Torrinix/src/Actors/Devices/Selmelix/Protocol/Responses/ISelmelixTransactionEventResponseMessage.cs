namespace Torrinix.Actors.Devices.Selmelix.Protocol.Responses;

/// <summary>
/// The contract of <see cref="SelmelixTransactionEventResponseMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface ISelmelixTransactionEventResponseMessage : IResponseMessage<ISelmelixTransactionEventResponse>
{
}
