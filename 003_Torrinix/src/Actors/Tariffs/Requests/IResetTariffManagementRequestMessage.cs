/*
 * Reset request message built on the grain request message interface rather than the plain request
 * message, tagged with a discriminator.
 */
using Torrinix.Messaging;
using Torrinix.Actors.Requests;

namespace Torrinix.Actors.Tariffs.Requests;

[AddTypeDiscriminator]
[JsonImplementationTypeOverride(Type = "Actors/Tariffs/Requests/ResetTariffManagement")]
public interface IResetTariffManagementRequestMessage : IGrainRequestMessage<IResetTariffManagementRequest>
{
}
