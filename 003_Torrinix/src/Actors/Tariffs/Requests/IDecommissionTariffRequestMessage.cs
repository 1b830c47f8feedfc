/*
 * Decommission request message that shares the tariff request payload type with the add and update
 * messages.
 */
using Torrinix.Messaging;

namespace Torrinix.Actors.Tariffs.Requests;

[AddTypeDiscriminator]
[JsonImplementationTypeOverride(Type = "Actors/Tariffs/Requests/DecommissionTariff")]
public interface IDecommissionTariffRequestMessage : IRequestMessage<ITariffRequest>
{
}
