namespace Torrinix.Actors.Devices.Selmelix.Protocol.Responses;

/// <summary>
/// The contract of <see cref="SelmelixResetResponseMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface ISelmelixResetResponseMessage : IResponseMessage<ISelmelixResetResponse>
{
}
