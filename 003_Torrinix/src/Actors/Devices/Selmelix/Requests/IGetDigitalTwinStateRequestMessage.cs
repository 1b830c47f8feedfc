using Torrinix.Actors.Devices.Requests;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
/// The contract of <see cref="GetDigitalTwinStateRequestMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface IGetDigitalTwinStateRequestMessage : IDeviceRequestMessage<IDigitalTwinStateRequest>
{
}
