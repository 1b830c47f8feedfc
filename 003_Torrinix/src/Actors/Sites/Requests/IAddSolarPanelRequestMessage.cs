/*
 * Declares a site request message whose payload is an ISolarPanelDefinition, marked with a
 * discriminator and a JSON type name.
 */
using Torrinix.Messaging;
using Torrinix.Actors.Devices.SolarPanels;

namespace Torrinix.Actors.Sites.Requests;

[AddTypeDiscriminator]
[JsonImplementationTypeOverride(Type = "Actors/Sites/Requests/AddSolarPanel")]
public interface IAddSolarPanelRequestMessage : IRequestMessage<ISolarPanelDefinition>
{
}
