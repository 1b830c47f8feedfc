using Torrinix.Actors.Devices.Requests;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
/// The contract of <see cref="AlterDigitalTwinStateRequestMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface IAlterDigitalTwinStateRequestMessage : IDeviceRequestMessage<IAlterDigitalTwinStateRequest>
{
}
