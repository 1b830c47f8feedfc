using Torrinix.Actors.Devices.Requests;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;

/// <summary>
/// The contract of <see cref="ChangeAvailabilityRequestMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface IChangeAvailabilityRequestMessage : IDeviceRequestMessage<IChangeAvailabilityRequest>
{
}
