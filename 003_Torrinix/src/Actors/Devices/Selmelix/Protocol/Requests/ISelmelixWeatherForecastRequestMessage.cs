using Torrinix.Actors.Requests;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests;

/// <summary>
/// The contract of <see cref="SelmelixWeatherForecastRequestMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface ISelmelixWeatherForecastRequestMessage : IGrainRequestMessage<ISelmelixWeatherForecastRequest>
{
}
