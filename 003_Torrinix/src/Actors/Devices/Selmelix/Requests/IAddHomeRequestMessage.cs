namespace Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
/// The contract of <see cref="AddHomeRequestMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface IAddHomeRequestMessage : IRequestMessage<Home.IHomeDefinition>
{
}
