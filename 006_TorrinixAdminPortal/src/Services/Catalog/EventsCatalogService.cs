/*
 * Loads the Selmelix events catalog from a fixed route through the caching fetch logic inherited
 * from FetchService, turning any exception into an empty catalog instead of letting it reach the
 * caller.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.AdminPortal.Services.Base;
using Microsoft.JSInterop;
using IServiceProvider = System.IServiceProvider;

namespace Torrinix.AdminPortal.Services.Catalog;

/// <summary>
/// Fetches the Selmelix events catalog through the browser-storage and memory caches.
/// </summary>
public sealed class EventsCatalogService : FetchService, IEventsCatalogService, IScopedService
{
    private const string EventsCatalogRoute = "devices/selmelix/eventscatalog";
    public EventsCatalogService(IServiceProvider serviceProvider, IHttpClientFactory factory) : base(serviceProvider, factory)
    {
    }

    /// <inheritdoc />
    public async Task<EventsCatalog> GetEventsCatalogAsync()
    {
        try
        {
            // GetEventsCatalog turns the JSON root into the catalog; a non-success response yields
            // null here rather than an exception.
            return await FetchAsync(EventsCatalogRoute, j => j.GetEventsCatalog());
        }
        catch
        {
            return new EventsCatalog(Enumerable.Empty<EventType>(), 0);
        }
    }
}
