using Torrinix.Common.Services.Catalog.Models;
using Torrinix.AdminPortal.Services.Base;

namespace Torrinix.AdminPortal.Services.Catalog
{
    /// <summary>
    /// Scoped lookup of tariffs, grouped by the utility that offers them.
    /// </summary>
    public interface ITariffsService : IScopedService
    {
        /// <summary>
        /// Gets tariffs by utility
        /// </summary>
        /// <param name="utilityName"></param>
        /// <returns></returns>
        Task<IEnumerable<TariffModel>> GetTariffsByUtilityAsync(string utilityName);

        /// <summary>
        /// Get all utilities
        /// </summary>
        /// <returns></returns>
        Task<IEnumerable<string>> GetUtilitiesAsync();

    }
}
