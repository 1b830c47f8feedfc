using Torrinix.Actors.Requests;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests;

/// <summary>
/// The contract of <see cref="SelmelixEvAvailabilityForecastResultRequestMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface ISelmelixEvAvailabilityForecastResultRequestMessage : IGrainRequestMessage<ISelmelixEvAvailabilityForecastResultRequest>
{
}
