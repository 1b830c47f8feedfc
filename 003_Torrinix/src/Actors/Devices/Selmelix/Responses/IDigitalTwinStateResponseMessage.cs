namespace Torrinix.Actors.Devices.Selmelix.Responses;

/// <summary>
/// The contract of <see cref="DigitalTwinStateResponseMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface IDigitalTwinStateResponseMessage : IResponseMessage<IDigitalTwinStateResponse>
{
}
