using Torrinix.Actors.Requests;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests;

/// <summary>
/// The contract of <see cref="SelmelixSolarForecastResultRequestMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface ISelmelixSolarForecastResultRequestMessage : IGrainRequestMessage<ISelmelixSolarForecastResultRequest>
{
}
