/*
 * Asynchronous tariff persistence: lists tariffs for a request, and saves, updates or
 * decommissions a tariff described by a tariff request.
 */
using Torrinix.Actors.Tariffs;
using Torrinix.Actors.Tariffs.Requests;

namespace Torrinix.Providers;

public interface ITariffHandler
{
    /// <summary>
    /// Returns only a success flag, whereas save and update return the resulting tariff.
    /// </summary>
    Task<bool> DecommissionTariffAsync(ITariffRequest request, CancellationToken cancellationToken = default);
    Task<IReadOnlyList<ITariff>> GetTariffsAsync(IGetTariffsRequest request, CancellationToken cancellationToken = default);
    Task<ITariff> SaveTariffAsync(ITariffRequest request, CancellationToken cancellationToken = default);
    Task<ITariff> UpdateTariffAsync(ITariffRequest request, CancellationToken cancellationToken = default);
}
