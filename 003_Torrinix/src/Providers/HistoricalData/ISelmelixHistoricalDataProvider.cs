/*
 * Time-windowed reads of a device's stored messages and telemetry, plus power data computed from
 * telemetry the caller supplies. The paged queries take a page size that defaults to 50 and a
 * continuation token that defaults to null. The power query instead takes an in-memory telemetry
 * list and returns a plain list without paging.
 */
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Graph.Responses;
using Torrinix.Providers.HistoricalData.Models;
using Torrinix.Providers.Models;
using System.Collections.Immutable;

namespace Torrinix.Providers.HistoricalData;

/// <summary>
/// Represents an interface for a historical data provider for Selmelix telemetry.
/// </summary>
public interface ISelmelixHistoricalDataProvider
{
    /// <summary>
    /// Filters messages by the type string as well as by the device id and the from–to window.
    /// </summary>
    Task<PagedResult<IMessageModel>> GetMessagesAsync(
        Guid selmelixId,
        DateTimeOffset from,
        DateTimeOffset to,
        string type,
        int maxPerPage = 50,
        string? continuationToken = null,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// Gets the power data for a device.
    /// </summary>
    /// <param name="deviceTelemetry">The device telemetry.</param>
    Task<IReadOnlyList<IPowerForecastPoint>> GetPowerDataAsync(
        ISelmelixDevice device,
        ImmutableList<SelmelixDeviceTelemetry> deviceTelemetry,
        DateTimeOffset from,
        DateTimeOffset to,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// Uses the same paging parameters as the message query, but has no type filter.
    /// </summary>
    Task<PagedResult<ITelemetryModel>> GetTelemetryAsync(
        Guid selmelixId,
        DateTimeOffset from,
        DateTimeOffset to,
        int maxPerPage = 50,
        string? continuationToken = null,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// Returns interval records that carry meter readings rather than raw telemetry data.
    /// </summary>
    Task<PagedResult<ITelemetryInIntervalModel>> GetTelemetryInIntervalAsync(
        Guid selmelixId,
        DateTimeOffset from,
        DateTimeOffset to,
        int maxPerPage = 50,
        string? continuationToken = null,
        CancellationToken cancellationToken = default);
}
