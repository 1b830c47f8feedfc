using Torrinix.Actors.Devices.HomeEnergyMonitor;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
/// The contract of <see cref="AddHomeEnergyMonitorRequestMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface IAddHomeEnergyMonitorRequestMessage : IRequestMessage<IHomeEnergyMonitorDefinition>
{
}
