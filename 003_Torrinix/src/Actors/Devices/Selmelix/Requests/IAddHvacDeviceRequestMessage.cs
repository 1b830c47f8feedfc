using Torrinix.Actors.Devices.HVACs;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
/// The contract of <see cref="AddHvacDeviceRequestMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface IAddHvacDeviceRequestMessage : IRequestMessage<IHVACDefinition>
{
}
