/*
 * Tariff storage operations: add, bulk add or update, update, decommission, delete, and lookups by
 * utility and tariff name. The single lookup may return null, while the list lookups return
 * collections.
 */
using Torrinix.Actors.Tariffs;

namespace Torrinix.Common.Services.Tariff;

public interface ITariffProvider
{
    Task AddOrUpdateRangeAsync(IEnumerable<ITariff> tariffs, CancellationToken cancellationToken = default);

    Task<ITariff> AddTariffAsync(ITariff tariff, CancellationToken cancellationToken = default);

    /// <summary>
    /// Decommission and delete are separate calls, each reporting its outcome as a bool.
    /// </summary>
    Task<bool> DecommissionTariffAsync(ITariff tariff, CancellationToken cancellationToken = default);

    Task<bool> DeleteTariffAsync(ITariff tariff, CancellationToken cancellationToken = default);

    Task<ITariff?> GetTariffAsync(string utilityName, string tariffName, CancellationToken cancellationToken = default);
    
    Task<IEnumerable<ITariff>> GetTariffsAsync(string utilityName, string tariffName, CancellationToken cancellationToken = default);

    Task<IEnumerable<ITariff>> GetTariffsByUtilityNameAsync(string utilityName, CancellationToken cancellationToken = default);

    Task<ITariff> UpdateTariffAsync(ITariff tariff, CancellationToken cancellationToken = default);
}
