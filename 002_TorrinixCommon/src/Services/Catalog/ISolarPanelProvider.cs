using Torrinix.Common.Services.Catalog.Models;

namespace Torrinix.Common.Services.Catalog
{
    /// <summary>
    /// Entrega el catálogo de paneles disponibles
    /// </summary>
    public interface ISolarPanelProvider
    {
        /// <summary>
        /// Entrega la información del panel correspondiente
        /// </summary>
        /// <param name="brandName">Nombre de la marca del panel</param>
        /// <param name="modelName">Nombre del modelo del panel</param>
        /// <returns>La información del panel</returns>
        Task<SolarPanelModel> GetSolarPanelByModelAsync(string brandName, string modelName);

        /// <summary>
        /// Entrega información de todos los paneles disponibles en el catálogo
        /// </summary>
        /// <returns>Lista con los paneles disponibles</returns>
        Task<IEnumerable<SolarPanelModel>> GetSolarPanelsAsync();

        /// <summary>
        /// Entrega información de todas los paneles de la marca correspondiente
        /// </summary>
        /// <param name="brandName">Nombre de la marca a buscar</param>
        /// <returns>Lista con los paneles de la marca</returns>
        Task<IEnumerable<SolarPanelModel>> GetSolarPanelsByBrandAsync(string brandName);
    }
}
