using Torrinix.Messaging;

namespace Torrinix.Actors.Tariffs.Requests;

[JsonImplementationTypeOverride(Type = "Actors/Tariffs/Requests/AddTariff")]
public interface IAddTariffRequestMessage : IRequestMessage<ITariffRequest>
{
}
