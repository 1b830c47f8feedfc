using Torrinix.Actors.Requests;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
/// The contract of <see cref="SetConfigurationGrainRequestMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface ISetConfigurationGrainRequestMessage : IGrainRequestMessage<ISetConfigurationRequest>
{
}
