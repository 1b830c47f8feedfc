using Torrinix.Common.Services.Catalog.Models;

namespace Torrinix.Common.Services.Catalog
{
    /// <summary>
    /// Entrega el catálogo de vehículos electricos disponibles
    /// </summary>
    public interface IElectricVehicleProvider
    {
        /// <summary>
        /// Entrega la información del vehiculo electrico correspondiente
        /// </summary>
        /// <param name="brandName">Nombre de la marca del vehiculo eléctrico</param>
        /// <param name="modelName">Nombre del modelo del vehiculo eléctrico</param>
        /// <returns>La información del vehiculo electrico</returns>
        Task<ElectricVehicleModel> GetElectricVehicleByModelAsync(string brandName, string modelName);

        /// <summary>
        /// Entrega información de todos los vehiculos electricos disponibles en el catálogo
        /// </summary>
        /// <returns>Lista con los vehiculos electricos disponibles</returns>
        Task<IEnumerable<ElectricVehicleModel>> GetElectricVehiclesAsync();

        /// <summary>
        /// Entrega información de todos los vehiculos electricos de la marca correspondiente
        /// </summary>
        /// <param name="brandName">Nombre de la marca a buscar</param>
        /// <returns>Lista con vehiculos electricos de la marca</returns>
        Task<IEnumerable<ElectricVehicleModel>> GetElectricVehiclesByBrandAsync(string brandName);
    }
}
