namespace Torrinix.Actors.Devices.Selmelix.Protocol.Responses;

/// <summary>
/// The contract of <see cref="SelmelixEvAvailabilityForecastResultResponseMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface ISelmelixEvAvailabilityForecastResultResponseMessage : IResponseMessage<ISelmelixEvAvailabilityForecastResultResponse>
{
}
