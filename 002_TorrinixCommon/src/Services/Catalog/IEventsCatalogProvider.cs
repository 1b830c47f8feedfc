/*
 * Read access to an events catalog: one event by code, application events, events of a severity,
 * the whole catalog, and a batch lookup by code list.
 */
using Torrinix.Actors.Devices.Selmelix;

namespace Torrinix.Common.Services.Catalog;

public interface IEventsCatalogProvider
{
    Task<IEventType> GetEventByCodeAsync(string code);

    Task<IEnumerable<IEventType>> GetApplicationEventsAsync();

    Task<IEnumerable<IEventType>> GetEventsBySeverityAsync(EventSeverityType severity);

    Task<IEventsCatalog> GetEventsCatalogAsync();

    Task<Dictionary<string, IEventType>> GetEventsInfoByCodesAsync(List<string> codes);
}
