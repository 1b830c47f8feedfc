namespace Torrinix.Actors.Devices.Requests;

/// <summary>
/// The contract of <see cref="GetConfigurationRequestMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface IGetConfigurationRequestMessage : IRequestMessage<Torrinix.Actors.Devices.Requests.IConfigurationRequest>
{
}
