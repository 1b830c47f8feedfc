using Torrinix.Actors.Requests;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
/// The contract of <see cref="SelmelixGetEventsRequestMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface ISelmelixGetEventsRequestMessage : IGrainRequestMessage<ISelmelixGetEventsRequest>
{
}
