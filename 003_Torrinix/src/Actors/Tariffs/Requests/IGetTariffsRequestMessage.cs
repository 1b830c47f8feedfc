using Torrinix.Messaging;

namespace Torrinix.Actors.Tariffs.Requests;

[JsonImplementationTypeOverride(Type = "Actors/Tariffs/Requests/GetTariffs")]
public interface IGetTariffsRequestMessage : IRequestMessage<IGetTariffsRequest>
{
}
