using Torrinix.Actors.Requests;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;

/// <summary>
/// The contract of <see cref="NotifyEventRequestMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface INotifyEventRequestMessage : IGrainRequestMessage<INotifyEventRequest>
{
}
