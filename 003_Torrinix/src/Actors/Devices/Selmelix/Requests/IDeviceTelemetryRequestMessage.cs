using Torrinix.Actors.Requests;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
/// The contract of <see cref="DeviceTelemetryRequestMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface IDeviceTelemetryRequestMessage : IGrainRequestMessage<IDeviceTelemetryRequest>
{
}
