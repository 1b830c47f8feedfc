using Torrinix.Actors.Devices.Requests;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests;

/// <summary>
/// The contract of <see cref="SelmelixTriggerMessageRequestMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface ISelmelixTriggerMessageRequestMessage : IDeviceRequestMessage<ISelmelixTriggerMessageRequest>
{
}
