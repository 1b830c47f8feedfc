/*
 * Loads the events catalog asynchronously; callers must handle a null result.
 */
using Torrinix.Actors.Devices.Selmelix;

using Torrinix.AdminPortal.Services.Base;

namespace Torrinix.AdminPortal.Services.Catalog;

public interface IEventsCatalogService : IScopedService
{
    Task<EventsCatalog?> GetEventsCatalogAsync();
}
