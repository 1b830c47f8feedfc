namespace Torrinix.Actors.Devices.Requests;

/// <summary>
/// The contract of <see cref="SetConfigurationRequestMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface ISetConfigurationRequestMessage : IRequestMessage<Torrinix.Actors.Configuration.IConfigurationDefinition>
{
}
