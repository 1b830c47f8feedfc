namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses;

/// <summary>
/// The contract of <see cref="GetControlsResponseMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface IGetControlsResponseMessage : IResponseMessage<IGetControlsResponse>
{
}
