namespace Torrinix.Actors.Devices.Selmelix.Protocol.Responses;

/// <summary>
/// The contract of <see cref="SelmelixSolarForecastResultResponseMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface ISelmelixSolarForecastResultResponseMessage : IResponseMessage<ISelmelixSolarForecastResultResponse>
{
}
