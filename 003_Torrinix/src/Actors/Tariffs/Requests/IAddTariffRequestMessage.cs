/*
 * Add-tariff request message carrying a tariff request payload, tagged with a discriminator and
 * path.
 */
using Torrinix.Messaging;

namespace Torrinix.Actors.Tariffs.Requests;

[AddTypeDiscriminator]
[JsonImplementationTypeOverride(Type = "Actors/Tariffs/Requests/AddTariff")]
public interface IAddTariffRequestMessage : IRequestMessage<ITariffRequest>
{
}
