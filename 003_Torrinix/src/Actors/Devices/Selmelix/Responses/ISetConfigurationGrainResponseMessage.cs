namespace Torrinix.Actors.Devices.Selmelix.Responses;

/// <summary>
/// The contract of <see cref="SetConfigurationGrainResponseMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface ISetConfigurationGrainResponseMessage : IResponseMessage<Torrinix.Actors.Configuration.IConfigurationDefinition>
{
}
