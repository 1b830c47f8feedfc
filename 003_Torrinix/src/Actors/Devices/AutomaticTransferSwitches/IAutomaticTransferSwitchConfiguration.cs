namespace Torrinix.Actors.Devices.AutomaticTransferSwitches;

using Torrinix.Actors.Configuration;

[ConfigurableComponentType(type: ConfigurableComponentType.ATS)]
public partial interface IAutomaticTransferSwitchConfiguration : IComponentConfiguration
{
}
