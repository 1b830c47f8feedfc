namespace Torrinix.Actors.Devices.Selmelix.Protocol.Responses;

/// <summary>
/// The contract of <see cref="SelmelixTriggerMessageResponseMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface ISelmelixTriggerMessageResponseMessage : IResponseMessage<ISelmelixTriggerMessageResponse>
{
}
