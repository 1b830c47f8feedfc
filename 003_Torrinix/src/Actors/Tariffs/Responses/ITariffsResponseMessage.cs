/*
 * Response message wrapping a tariffs response, with a type path and no discriminator.
 */
using Torrinix.Messaging;

namespace Torrinix.Actors.Tariffs.Responses;

[JsonImplementationTypeOverride(Type = "Actors/Tariffs/Responses/Tariffs")]
public interface ITariffsResponseMessage : IResponseMessage<ITariffsResponse>
{
}
