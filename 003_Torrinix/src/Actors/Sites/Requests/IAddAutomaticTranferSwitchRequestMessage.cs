/*
 * Declares a site request message whose payload is an IAutomaticTransferSwitchDefinition from the
 * devices namespace, marked with a discriminator and a JSON type name.
 */
using Torrinix.Messaging;
using Torrinix.Actors.Devices.AutomaticTransferSwitches;

namespace Torrinix.Actors.Sites.Requests;

[AddTypeDiscriminator]
[JsonImplementationTypeOverride(Type = "Actors/Sites/Requests/AddAutomaticTranferSwitch")]
public interface IAddAutomaticTranferSwitchRequestMessage : IRequestMessage<IAutomaticTransferSwitchDefinition>
{
}
