using Torrinix.Actors.Devices.Requests;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;

/// <summary>
/// The contract of <see cref="GetControlsRequestMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface IGetControlsRequestMessage : IDeviceRequestMessage<IGetControlsRequest>
{
}
