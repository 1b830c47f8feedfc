using Torrinix.Messaging;

namespace Torrinix.Actors.Tariffs.Requests;

[JsonImplementationTypeOverride(Type = "Actors/Tariffs/Requests/DecommissionTariff")]
public interface IDecommissionTariffRequestMessage : IRequestMessage<ITariffRequest>
{
}
