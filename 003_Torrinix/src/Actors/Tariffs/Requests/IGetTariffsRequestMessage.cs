/*
 * Request message carrying a get-tariffs request payload, tagged with a discriminator and a type
 * path.
 */
using Torrinix.Messaging;

namespace Torrinix.Actors.Tariffs.Requests;

[AddTypeDiscriminator]
[JsonImplementationTypeOverride(Type = "Actors/Tariffs/Requests/GetTariffs")]
public interface IGetTariffsRequestMessage : IRequestMessage<IGetTariffsRequest>
{
}
