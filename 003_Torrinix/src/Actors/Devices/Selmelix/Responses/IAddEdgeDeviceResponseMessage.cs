namespace Torrinix.Actors.Devices.Selmelix.Responses;

/// <summary>
/// The contract of <see cref="AddEdgeDeviceResponseMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface IAddEdgeDeviceResponseMessage : IResponseMessage<IEdgeDevice>
{
}
