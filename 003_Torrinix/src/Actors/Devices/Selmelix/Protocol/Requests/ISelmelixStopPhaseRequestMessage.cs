using Torrinix.Actors.Devices.Requests;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests;

/// <summary>
/// The contract of <see cref="SelmelixStopPhaseRequestMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface ISelmelixStopPhaseRequestMessage : IDeviceRequestMessage<ISelmelixStopPhaseRequest>
{
}
