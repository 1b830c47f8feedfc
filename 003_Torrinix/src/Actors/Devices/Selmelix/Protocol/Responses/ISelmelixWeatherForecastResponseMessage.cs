namespace Torrinix.Actors.Devices.Selmelix.Protocol.Responses;

/// <summary>
/// The contract of <see cref="SelmelixWeatherForecastResponseMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface ISelmelixWeatherForecastResponseMessage : IResponseMessage<ISelmelixWeatherForecastResponse>
{
}
