namespace Torrinix.Actors.Devices.Selmelix.Responses;

/// <summary>
/// The contract of <see cref="SelmelixStatusUpdateResponseMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface ISelmelixStatusUpdateResponseMessage : IResponseMessage<ISelmelixStatusUpdateResponse>
{
}
