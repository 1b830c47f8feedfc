using Torrinix.Common.Services.Catalog.Models;

namespace Torrinix.Common.Services.Catalog
{
    /// <summary>
    /// Entrega el catálogo de tipos de superficie para los paneles solares
    /// </summary>
    public interface ISolarPanelSurfaceTypeProvider
    {
        /// <summary>
        /// Entrega el valor asociado a la clase de superficie correspondiente
        /// </summary>
        /// <param name="kindName">Nombre de la clase de la superficie</param>
        /// <returns>Valor asociado a la clase de superficie</returns>
        Task<double> GetAlbedoValueAsync(string kindName);

        /// <summary>
        /// Entrega información de todos superficies disponibles en el catálogo
        /// </summary>
        /// <returns>Lista con las superficies disponibles</returns>
        Task<IEnumerable<SolarPanelSurfaceTypeModel>> GetSolarPanelSurfaceTypesAsync();

        /// <summary>
        /// Entrega información de todas las superficies de la clase correspondiente
        /// </summary>
        /// <param name="kindName">Nombre de la clase a buscar</param>
        /// <returns>Lista con las superficies de la clase</returns>
        Task<IEnumerable<SolarPanelSurfaceTypeModel>> GetSolarPanelSurfaceTypesByKindAsync(string kindName);
    }
}
