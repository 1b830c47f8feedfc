using Torrinix.Common.Services.Catalog.Models;

namespace Torrinix.Common.Services.Catalog
{
    /// <summary>
    /// Entrega el catálogo de sistemas de alimentación ininterrumpida disponibles
    /// </summary>
    public interface IUninterruptedPowerSupplyProvider
    {
        /// <summary>
        /// Entrega información de todos los sistemas de alimentación ininterrumpida disponibles en el catálogo
        /// </summary>
        /// <returns>Lista con los sistemas de alimentación ininterrumpida disponibles</returns>
        Task<IEnumerable<UninterruptedPowerSupplyModel>> GetUninterruptedPowerSupplyAsync();
    }
}
