using Torrinix.Actors.Devices.Requests;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests;

/// <summary>
/// The contract of <see cref="SelmelixStartPhaseRequestMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface ISelmelixStartPhaseRequestMessage : IDeviceRequestMessage<ISelmelixStartPhaseRequest>
{
}
