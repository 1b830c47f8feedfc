using Torrinix.Actors.Requests;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;

/// <summary>
/// The contract of <see cref="ChangeAvailabilityGrainRequestMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface IChangeAvailabilityGrainRequestMessage : IGrainRequestMessage<IChangeAvailabilityRequest>
{
}
