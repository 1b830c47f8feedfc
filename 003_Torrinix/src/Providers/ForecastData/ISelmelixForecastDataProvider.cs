using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Providers.Models;

namespace Torrinix.Providers.ForecastData;

/// <summary>
/// Forecast Data Provider
/// </summary>
public interface ISelmelixForecastDataProvider
{
    /// <summary>
    /// Gets the power data for a device.
    /// </summary>
    /// <param name="forecastDataLocation">The Azure Blob storage URI.</param>
    /// <returns>Power Forecast Data.</returns>
    Task<IPowerForecastModel> GetPowerDataAsync(
        ISelmelixDevice device,
        Uri forecastDataLocation,
        DateTimeOffset from,
        DateTimeOffset to,
        CancellationToken cancellationToken = default);
}
