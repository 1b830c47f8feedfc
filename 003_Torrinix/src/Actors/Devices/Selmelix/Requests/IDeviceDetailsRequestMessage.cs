using Torrinix.Actors.Requests;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
/// The contract of <see cref="DeviceDetailsRequestMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface IDeviceDetailsRequestMessage : IGrainRequestMessage<IDeviceDetailsRequest>
{
}
