using Torrinix.Actors.Devices.SolarPanels;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
/// The contract of <see cref="AddSolarPanelRequestMessage"/>.
/// </summary>
[AddTypeDiscriminator]
public interface IAddSolarPanelRequestMessage : IRequestMessage<ISolarPanelDefinition>
{
}
