using Torrinix.Common.Services.Catalog.Models;

namespace Torrinix.Common.Services.Catalog
{
    /// <summary>
    /// Entrega el catálogo de baterias disponibles
    /// </summary>
    public interface IBatteryProvider
    {
        /// <summary>
        /// Entrega información de todas las baterias disponibles en el catálogo
        /// </summary>
        /// <returns>Lista con las baterias disponibles</returns>
        Task<IEnumerable<BatteryModel>> GetBatteriesAsync();

        /// <summary>
        /// Entrega información de todas las baterias de la marca correspondiente
        /// </summary>
        /// <param name="brandName">Nombre de la marca a buscar</param>
        /// <returns>Lista con las baterias de la marca</returns>
        Task<IEnumerable<BatteryModel>> GetBatteriesByBrandAsync(string brandName);

        /// <summary>
        /// Entrega la información de la batería correspondiente
        /// </summary>
        /// <param name="brandName">Nombre de la marca de la la batería a consultar</param>
        /// <param name="modelName">Nombre del modelo de la batería a consultar</param>
        /// <returns>La información de la batería</returns>
        Task<BatteryModel> GetBatteryByModelAsync(string brandName, string modelName);
    }
}
