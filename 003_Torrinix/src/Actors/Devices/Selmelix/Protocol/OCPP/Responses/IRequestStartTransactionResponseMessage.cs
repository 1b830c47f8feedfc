namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses;

/// <summary>
/// The contract of <see cref="RequestStartTransactionResponseMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface IRequestStartTransactionResponseMessage : IResponseMessage<IRequestStartTransactionResponse>
{
}
