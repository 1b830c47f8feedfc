namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses;

/// <summary>
/// The contract of <see cref="RequestStopTransactionResponseMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface IRequestStopTransactionResponseMessage : IResponseMessage<IRequestStopTransactionResponse>
{
}
