namespace Torrinix.Actors.Devices.Selmelix.Protocol.Responses;

/// <summary>
/// The contract of <see cref="SelmelixStopPhaseResponseMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface ISelmelixStopPhaseResponseMessage : IResponseMessage<ISelmelixStopPhaseResponse>
{
}
