using Torrinix.Actors.Devices.Selmelix.Components;
using Torrinix.Graph;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Torrinix.Providers.Models;

/// <summary>
/// Represents power forecasting data
/// </summary>
public interface IPowerForecastModel : IGraphSerializable
{
    /// <summary>
    /// Forecast periods
    /// </summary>
    IReadOnlyList<IPowerForecastPoint> Forecast { get; }

    /// <summary>
    /// Specify when was the data fetched.
    /// </summary>
    long Timestamp { get; }
}

/// <summary>
/// Represents power forecasting data.
/// </summary>
public interface IPowerForecastPoint : IGraphSerializable
{
    /// <summary>
    /// The energy storage system charging state.
    /// </summary>
    ChargingState? EssChargingState { get; }

    /// <summary>
    /// The energy storage system energy data.
    /// </summary>
    double? EssEnergy { get; }

    /// <summary>
    /// The energy storage system power data.
    /// </summary>
    double? EssPower { get; }

    /// <summary>
    /// The energy storage sytem state of charge data.
    /// </summary>
    double? EssSoc { get; }

    /// <summary>
    /// Electric vehicle AC charging state.
    /// </summary>
    ChargingState? EvAcChargingState { get; }

    /// <summary>
    /// Electric vehicle AC energy data.
    /// </summary>
    double? EvAcEnergy { get; }

    /// <summary>
    /// Electric vehicle AC power data.
    /// </summary>
    double? EvAcPower { get; }

    /// <summary>
    /// Electric vehicle DC charging state.
    /// </summary>
    ChargingState? EvDcChargingState { get; }

    /// <summary>
    /// Electric vehicle DC energy data.
    /// </summary>
    double? EvDcEnergy { get; }

    /// <summary>
    /// Electric vehicle DC power data.
    /// </summary>
    double? EvDcPower { get; }

    /// <summary>
    /// Electric vehicle DC state of charge data.
    /// </summary>
    double? EvDcSoc { get; }

    /// <summary>
    /// Electric grid power data.
    /// </summary>
    double? GridPower { get; }

    /// <summary>
    /// Home power data
    /// </summary>
    double? HomePower { get; }

    /// <summary>
    /// Solar PV power data
    /// </summary>
    double? PvPower { get; }

    /// <summary>
    /// Time range in minutes
    /// </summary>
    long TimeStamp { get; }
}
