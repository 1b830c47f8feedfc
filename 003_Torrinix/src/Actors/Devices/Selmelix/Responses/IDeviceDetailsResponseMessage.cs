namespace Torrinix.Actors.Devices.Selmelix.Responses;

/// <summary>
/// The contract of <see cref="DeviceDetailsResponseMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface IDeviceDetailsResponseMessage : IResponseMessage<IDeviceDetailsResponse>
{
}
