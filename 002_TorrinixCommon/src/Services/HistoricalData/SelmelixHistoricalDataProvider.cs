/*
 * Reads a Selmelix device's history from Azure tables, with a separate table per device for each
 * record kind. The message, telemetry and interval-telemetry queries each build an OData filter
 * over a date range. Each one passes that filter with the page size and continuation token to its
 * own injected table broker, then maps the returned page with AutoMapper into model interfaces.
 * Table names come from GetTableNameByType, which joins a fixed prefix to the device Guid. Power
 * data is not read from tables: it is computed by SelmelixHistoricalDataProviderClient from the
 * telemetry the caller supplies.
 */
using System.Collections.Immutable;
using Azure.Data.Tables;
using AutoMapper;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Common.Azure.Storage;
using Torrinix.Common.Services.HistoricalData.Tables;
using Torrinix.Graph.Responses;
using Torrinix.Providers.HistoricalData;
using Torrinix.Providers.HistoricalData.Models;
using Torrinix.Providers.Models;
using Microsoft.Extensions.DependencyInjection;
using Task = System.Threading.Tasks.Task;

namespace Torrinix.Common.Services.HistoricalData;

public class SelmelixHistoricalDataProvider : ISelmelixHistoricalDataProvider
{
    #region ISelmelixHistoricalDataProvider Members

    /// <inheritdoc />
    public async Task<PagedResult<IMessageModel>> GetMessagesAsync(Guid selmelixId, DateTimeOffset from,
        DateTimeOffset to, string type, int maxPerPage = 50,
        string continuationToken = default, CancellationToken cancellationToken = default)
    {
        // Each device has its own message table, so the table name already scopes the query to
        // this device.
        var tableName = GetTableNameByType(typeof(MessageTableEntity), selmelixId);

        // The PartitionKey range is passed with both ends marked exclusive, and the parentheses
        // keep this clause intact when further "and" clauses are appended.
        var filter = "(" + AzureTableEntityHelper.BuildFilterByDateRange(nameof(TableEntity.PartitionKey), from, to,
            filterToInclusive: false, filterFromInclusive: false) + ")";

        // The RowKey range uses different flags from the partition clause: from is inclusive and
        // to is exclusive.
        var typeFilter = " and (" + AzureTableEntityHelper.BuildFilterByDateRange(nameof(MessageTableEntity.RowKey),
            from, to, filterToInclusive: false, filterFromInclusive: true) + ")";

        // The chained assignment first extends typeFilter with the optional Type clause, then
        // appends the whole to filter. Single quotes are doubled as OData string literals require,
        // so a type a'b becomes 'a''b'. A null or empty type adds no clause, so messages of every
        // type are returned.
        filter += typeFilter = typeFilter +
                               (string.IsNullOrEmpty(type) ? string.Empty : $" and ({nameof(MessageTableEntity.Type)} eq '{type.Replace("'", "''")}')");

        var data = await azureTableBrokerMessage.GetByFilterAsync(tableName, filter, maxPerPage, continuationToken,
            cancellationToken);

        // AutoMapper needs a configured map from the broker's result to
        // PagedResult<IMessageModel>; without one the call throws at runtime.
        return mapper.Map<PagedResult<IMessageModel>>(data);
    }

    /// <inheritdoc />
    public Task<IReadOnlyList<IPowerForecastPoint>> GetPowerDataAsync(ISelmelixDevice device,
        ImmutableList<SelmelixDeviceTelemetry> deviceTelemetry, DateTimeOffset from, DateTimeOffset to,
        CancellationToken cancellationToken = default)
    {
        // Power data comes from the telemetry passed in, not from the tables: the client
        // implementation computes it.
        return new SelmelixHistoricalDataProviderClient().GetPowerDataAsync(device, deviceTelemetry, from, to,
            cancellationToken);
    }

    /// <inheritdoc />
    public async Task<PagedResult<ITelemetryModel>> GetTelemetryAsync(Guid selmelixId, DateTimeOffset from,
        DateTimeOffset to, int maxPerPage = 50,
        string continuationToken = default, CancellationToken cancellationToken = default)
    {
        // Builds the same two date-range clauses as for messages, against the device's telemetry
        // table, with no type clause.
        var tableName = GetTableNameByType(typeof(TelemetryTableEntity), selmelixId);

        var filter = "(" + AzureTableEntityHelper.BuildFilterByDateRange(nameof(TableEntity.PartitionKey), from, to,
            filterToInclusive: false, filterFromInclusive: false) + ")";
        var typeFilter = " and (" + AzureTableEntityHelper.BuildFilterByDateRange(nameof(TelemetryTableEntity.RowKey),
            from, to, filterToInclusive: false, filterFromInclusive: true) + ")";

        filter += typeFilter;

        var data = await azureTableBrokerTelemetry.GetByFilterAsync(tableName, filter, maxPerPage, continuationToken,
            cancellationToken);

        return mapper.Map<PagedResult<ITelemetryModel>>(data);
    }

    /// <inheritdoc />
    public async Task<PagedResult<ITelemetryInIntervalModel>> GetTelemetryInIntervalAsync(Guid selmelixId,
        DateTimeOffset from, DateTimeOffset to, int maxPerPage = 50,
        string continuationToken = default, CancellationToken cancellationToken = default)
    {
        // Queries the interval-telemetry table with the same partition and row date-range clauses
        // as plain telemetry.
        var tableName = GetTableNameByType(typeof(TelemetryInIntervalTableEntity), selmelixId);

        var filter = "(" + AzureTableEntityHelper.BuildFilterByDateRange(nameof(TableEntity.PartitionKey), from, to,
            filterToInclusive: false, filterFromInclusive: false) + ")";
        var typeFilter = " and (" + AzureTableEntityHelper.BuildFilterByDateRange(nameof(TelemetryTableEntity.RowKey),
            from, to, filterToInclusive: false, filterFromInclusive: true) + ")";

        filter += typeFilter;

        var data = await azureTableBrokerTelemetryInInterval.GetByFilterAsync(tableName, filter, maxPerPage,
            continuationToken, cancellationToken);

        return mapper.Map<PagedResult<ITelemetryInIntervalModel>>(data);
    }

    #endregion

    #region Constructors

    /// <summary>
    /// Brokers are resolved here, not per call, so a missing registration fails at construction
    /// with InvalidOperationException from GetRequiredService.
    /// </summary>
    public SelmelixHistoricalDataProvider(IServiceProvider serviceProvider,
        IMapper mapper)
    {
        azureTableBrokerMessage = serviceProvider
            .GetRequiredService<IAzureTableBroker<MessageTableEntity>>();
        azureTableBrokerTelemetry = serviceProvider
            .GetRequiredService<IAzureTableBroker<TelemetryTableEntity>>();
        azureTableBrokerTelemetryInInterval = serviceProvider
            .GetRequiredService<IAzureTableBroker<TelemetryInIntervalTableEntity>>();
        this.mapper = mapper;
    }

    #endregion

    #region Fields

    /// <summary>
    /// Prefixes are lowercase letters only, so each generated table name starts with a letter as
    /// Azure table names require.
    /// </summary>
    private const string MessagesTablePrefix = "messages";
    private const string TelemetryInIntervalTablePrefix = "telemetryininterval";
    private const string TelemetryTablePrefix = "telemetry";
    private readonly IAzureTableBroker<MessageTableEntity> azureTableBrokerMessage;
    private readonly IAzureTableBroker<TelemetryTableEntity> azureTableBrokerTelemetry;
    private readonly IAzureTableBroker<TelemetryInIntervalTableEntity> azureTableBrokerTelemetryInInterval;
    private readonly IMapper mapper;

    #endregion

    #region Utilities

    /// <summary>
    /// Maps an entity type to the name of that device's table for that entity.
    /// </summary>
    private static string GetTableNameByType(Type type, Guid selmelixId)
    {
        // Removing hyphens leaves the 32 hex digits of the Guid, keeping the name alphanumeric.
        // For example "telemetryininterval" has 19 characters, plus 32 gives 51, within the
        // 63-character Azure limit.
        var id = selmelixId.ToString().Replace("-", string.Empty);

        // A null type fails every "not null" arm, and any other type falls through; both reach the
        // throwing default.
        return type switch
        {
            not null when type == typeof(MessageTableEntity) => $"{MessagesTablePrefix}{id}",
            not null when type == typeof(TelemetryTableEntity) => $"{TelemetryTablePrefix}{id}",
            not null when type == typeof(TelemetryInIntervalTableEntity) => $"{TelemetryInIntervalTablePrefix}{id}",
            _ => throw new ArgumentOutOfRangeException(nameof(type), "Can't identify the type provided.")
        };
    }

    #endregion
}
