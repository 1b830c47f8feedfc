/*
 * Response message wrapping an add-tariff response; it has a type path but no discriminator
 * attribute.
 */
using Torrinix.Messaging;

namespace Torrinix.Actors.Tariffs.Responses;

[JsonImplementationTypeOverride(Type = "Actors/Tariffs/Responses/AddTariff")]
public interface IAddTariffResponseMessage : IResponseMessage<IAddTariffResponse>
{
}
