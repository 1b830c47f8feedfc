using Torrinix.Actors.Devices.Requests;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
/// The contract of <see cref="SelmelixCompositeScheduleRequestMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface ISelmelixCompositeScheduleRequestMessage : IDeviceRequestMessage<ISelmelixCompositeScheduleRequest>
{
}
