using Torrinix.Actors.Requests;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
/// The contract of <see cref="ForecastUpdateNotificationRequestMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface IForecastUpdateNotificationRequestMessage : IGrainRequestMessage<IForecastUpdateNotificationRequest>
{
}
