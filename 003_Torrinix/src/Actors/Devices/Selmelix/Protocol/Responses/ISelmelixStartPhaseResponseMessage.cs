namespace Torrinix.Actors.Devices.Selmelix.Protocol.Responses;

/// <summary>
/// The contract of <see cref="SelmelixStartPhaseResponseMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface ISelmelixStartPhaseResponseMessage : IResponseMessage<ISelmelixStartPhaseResponse>
{
}
