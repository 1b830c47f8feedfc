using Torrinix.Actors.Requests;
using Torrinix.Actors.Devices.Selmelix.ForecastData;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
/// The contract of <see cref="SelmelixGetForecastDataRequestMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface ISelmelixGetForecastDataRequestMessage : IGrainRequestMessage<ISelmelixGetForecastDataRequest>
{
}
