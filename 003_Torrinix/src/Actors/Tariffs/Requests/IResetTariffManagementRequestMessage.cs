using Torrinix.Messaging;
using Torrinix.Actors.Requests;

namespace Torrinix.Actors.Tariffs.Requests;

[JsonImplementationTypeOverride(Type = "Actors/Tariffs/Requests/ResetTariffManagement")]
public interface IResetTariffManagementRequestMessage : IGrainRequestMessage<IResetTariffManagementRequest>
{
}
