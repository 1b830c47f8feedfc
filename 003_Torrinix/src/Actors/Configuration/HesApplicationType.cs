using System.Text.Json.Serialization;
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.Configuration;

/// <summary>
/// Represents the type of HES application.
/// </summary>
/// <remarks>
/// This enumeration defines the different types of applications that can be configured
/// in the HES system, providing users with a standardized way to select and configure
/// specific application types.
/// </remarks>
[JsonStringEnum(JsonStringEnumFormat.Integer)]
public enum HesApplicationType
{
    /// <summary>
    /// A `HES Load Forecast` application provides load and on-peak forecasts given an hourly planning horizon.
    /// </summary>
    LoadForecast,

    /// <summary>
    /// A `HES Solar Forecast` application provides solar production forecasts based on a planning horizon and production location.
    /// </summary>
    SolarForecast,

    /// <summary>
    /// A `EV Availability Forecast` application provides EV availability forecasts based on a planning horizon and daily and weekly histories.
    /// </summary>
    EvAvailabilityForecast,

    /// <summary>
    /// A `DER Flexibility` enables DER Service Providers to optimize DER commitments to specific grid services
    /// </summary>
    DerFlexibility,

    /// <summary>
    /// An application that comes with its own user interface.
    /// </summary>
    AppWithUi,

    /// <summary>
    /// An application that runs locally on the device.
    /// </summary>
    Local
}
