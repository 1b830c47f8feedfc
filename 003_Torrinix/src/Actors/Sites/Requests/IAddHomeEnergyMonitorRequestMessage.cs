/*
 * Declares a site request message whose payload is an IHomeEnergyMonitorDefinition, marked with a
 * discriminator and a JSON type name.
 */
using Torrinix.Messaging;
using Torrinix.Actors.Devices.HomeEnergyMonitor;

namespace Torrinix.Actors.Sites.Requests;

[AddTypeDiscriminator]
[JsonImplementationTypeOverride(Type = "Actors/Sites/Requests/AddHomeEnergyMonitor")]
public interface IAddHomeEnergyMonitorRequestMessage : IRequestMessage<IHomeEnergyMonitorDefinition>
{
}
