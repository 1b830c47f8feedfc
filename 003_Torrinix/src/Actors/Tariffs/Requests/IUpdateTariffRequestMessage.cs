using Torrinix.Messaging;

namespace Torrinix.Actors.Tariffs.Requests;

[JsonImplementationTypeOverride(Type = "Actors/Tariffs/Requests/UpdateTariff")]
public interface IUpdateTariffRequestMessage : IRequestMessage<ITariffRequest>
{
}
