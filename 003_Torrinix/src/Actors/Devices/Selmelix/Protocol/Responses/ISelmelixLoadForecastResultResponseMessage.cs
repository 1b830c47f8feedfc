namespace Torrinix.Actors.Devices.Selmelix.Protocol.Responses;

/// <summary>
/// The contract of <see cref="SelmelixLoadForecastResultResponseMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface ISelmelixLoadForecastResultResponseMessage : IResponseMessage<ISelmelixLoadForecastResultResponse>
{
}
