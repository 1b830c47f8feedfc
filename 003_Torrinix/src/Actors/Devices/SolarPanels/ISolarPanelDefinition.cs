using Torrinix.Actors.Configuration;

namespace Torrinix.Actors.Devices.SolarPanels;

/// <summary>
/// Defines the definition of a solar panel.
/// </summary>
public interface ISolarPanelDefinition : IConfigurableComponent
{
}
