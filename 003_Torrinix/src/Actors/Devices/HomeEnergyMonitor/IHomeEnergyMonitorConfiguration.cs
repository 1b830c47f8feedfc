namespace Torrinix.Actors.Devices.HomeEnergyMonitor;

using Torrinix.Actors.Configuration;

[ConfigurableComponentType(type: ConfigurableComponentType.HEM)]
public partial interface IHomeEnergyMonitorConfiguration : IComponentConfiguration
{
}
