/*
 * Response message wrapping a single tariff response, with a type path only.
 */
using Torrinix.Messaging;

namespace Torrinix.Actors.Tariffs.Responses;

[JsonImplementationTypeOverride(Type = "Actors/Tariffs/Responses/Tariff")]
public interface ITariffResponseMessage : IResponseMessage<ITariffResponse>
{
}
