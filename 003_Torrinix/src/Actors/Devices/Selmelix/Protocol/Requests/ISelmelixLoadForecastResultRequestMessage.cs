using Torrinix.Actors.Requests;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests;

/// <summary>
/// The contract of <see cref="SelmelixLoadForecastResultRequestMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface ISelmelixLoadForecastResultRequestMessage : IGrainRequestMessage<ISelmelixLoadForecastResultRequest>
{
}
