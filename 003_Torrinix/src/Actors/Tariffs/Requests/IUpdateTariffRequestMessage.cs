/*
 * Update request message carrying the same tariff request payload that the add and decommission
 * messages use.
 */
using Torrinix.Messaging;

namespace Torrinix.Actors.Tariffs.Requests;

[AddTypeDiscriminator]
[JsonImplementationTypeOverride(Type = "Actors/Tariffs/Requests/UpdateTariff")]
public interface IUpdateTariffRequestMessage : IRequestMessage<ITariffRequest>
{
}
