using Azure;
using Azure.Data.Tables;

using Torrinix.Common.Configuration;
using Torrinix.Common.Services.ControlStatus.Tables;
using Torrinix.Common.Services.SelmelixAnalysis.Tables;
using Torrinix.Common.Services.SelmelixEvents.Tables;
using Torrinix.Common.Services.HistoricalData.Tables;
using Torrinix.Graph.Responses;

using Microsoft.Extensions.Options;

using System.Linq.Expressions;

namespace Torrinix.Common.Azure.Storage;

/// <summary>
/// Azure Table Broker of type <typeparam name="T"></typeparam> class.
/// </summary>
/// <typeparam name="T">The type.</typeparam>
/// <seealso cref="IAzureTableBroker{T}" />
public sealed class AzureTableBroker<T> : IAzureTableBroker<T> where T : class, ITableEntity, new()
{
    private readonly TableServiceClient tableServiceClient;
    private bool disposed;

    /// <summary>
    /// Initialises a new instance of the <see cref="AzureTableBroker<T>"/> class.
    /// </summary>
    /// <param name="configStorageOptions">The storage options.</param>
    /// <param name="dataStorageOptions">The data storage options.</param>
    /// <param name="dataServiceDataStorageOptions">The data service data storage options.</param>
    public AzureTableBroker(IOptionsMonitor<ConfigurationStorageOptions> configStorageOptions,
        IOptionsMonitor<SelmelixDataStorageOptions> dataStorageOptions,
        IOptionsMonitor<DataServiceDataStorageOptions> dataServiceDataStorageOptions)
    {
        // Only the configuration options are null-checked; the other two monitors are dereferenced
        // only when T falls into their branch.
        Guard.Throw.ArgumentNullException(configStorageOptions == null, nameof(ConfigurationStorageOptions));

        var dataType = typeof(T);

        string connectionString;

        // The storage account is fixed per closed generic type. Message and telemetry entities use
        // the data-service account; notify, energy-production and control-status entities use the
        // data account; every other type uses the configuration account. Only the first connection
        // string is used, and CurrentValue is read once, so later option changes never reach an
        // existing broker.
        if (dataType == typeof(MessageTableEntity) || dataType == typeof(TelemetryTableEntity) || dataType == typeof(TelemetryInIntervalTableEntity))
        {
            connectionString = Guard.Verify.IsNotNull(dataServiceDataStorageOptions.CurrentValue.ConnectionStrings[0], nameof(DataServiceDataStorageOptions.ConnectionStrings), null);
        }
        else if (dataType == typeof(NotifyEventTableEntity) || dataType == typeof(EnergyProductionTableEntity)
            || dataType == typeof(ControlStatusTableEntity))
        {
            connectionString = Guard.Verify.IsNotNull(dataStorageOptions.CurrentValue.ConnectionStrings[0], nameof(SelmelixDataStorageOptions.ConnectionStrings), null);
        }
        else
        {
            connectionString = Guard.Verify.IsNotNull(configStorageOptions.CurrentValue.ConnectionStrings[0], nameof(ConfigurationStorageOptions.ConnectionStrings), null);
        }

        tableServiceClient = Guard.Verify.IsNotNull(new TableServiceClient(connectionString), nameof(tableServiceClient));
    }

    /// <summary>
    /// Adds the or update entity asynchronous.
    /// </summary>
    /// <param name="tableName">Name of the table.</param>
    /// <param name="entity">The entity.</param>
    /// <param name="cancellationToken">The cancellation token.</param>
    /// <returns>The task.</returns>
    public async Task<T> AddOrUpdateAsync(string tableName, T entity, CancellationToken cancellationToken = default)
    {
        Guard.Verify.IsNotNull(entity, nameof(entity));
        Guard.Verify.IsNotNull(entity.PartitionKey, nameof(entity.PartitionKey));
        Guard.Verify.IsNotNull(entity.RowKey, nameof(entity.RowKey));

        var tableClient = await GetTableClientAsync(tableName, cancellationToken);

        var response = await tableClient.UpsertEntityAsync(entity, cancellationToken: cancellationToken);

        // The stored entity is read back instead of returning the input, so the caller gets the
        // persisted values with the new ETag and Timestamp, at the cost of a second request.
        return await GetAsync(tableName, entity.PartitionKey, entity.RowKey, cancellationToken);
    }

    /// <summary>
    /// Adds the or update entity range asynchronous.
    /// </summary>
    /// <param name="tableName">Name of the table.</param>
    /// <param name="entities">The entities.</param>
    /// <param name="cancellationToken">The cancellation token.</param>
    /// <returns>The task.</returns>
    public async Task AddOrUpdateRangeAsync(string tableName, IEnumerable<T> entities, CancellationToken cancellationToken = default)
    {
        var result = entities.ToList();

        // The input is materialised once so it is enumerated a single time; an empty input returns
        // before any table is created.
        if (!result.Any())
        {
            return;
        }

        var tableClient = await GetTableClientAsync(tableName, cancellationToken);

        // All upserts start at once with no batching or concurrency limit, and no transaction is
        // used, so entities may span partitions. A failure faults the returned task while the
        // other requests still run, leaving a partial write.
        await Task.WhenAll(result.Select(x => tableClient.UpsertEntityAsync(x, cancellationToken: cancellationToken)));
    }

    /// <summary>
    /// Deletes the entity asynchronous.
    /// </summary>
    /// <param name="tableName">Name of the table.</param>
    /// <param name="entity">The entity.</param>
    /// <param name="cancellationToken">The cancellation token.</param>
    /// <returns>The <see cref="Task<T>" />.</returns>
    public async Task<bool> DeleteAsync(string tableName, T entity, CancellationToken cancellationToken = default)
    {
        Guard.Verify.IsNotNull(entity, nameof(entity));
        Guard.Verify.IsNotNull(entity.PartitionKey, nameof(entity.PartitionKey));
        Guard.Verify.IsNotNull(entity.RowKey, nameof(entity.RowKey));

        var tableClient = await GetTableClientAsync(tableName, cancellationToken);

        // Passing the entity's ETag makes the delete conditional; an ETag that no longer matches
        // makes the service reject the delete.
        using var response = await tableClient.DeleteEntityAsync(entity.PartitionKey, entity.RowKey, entity.ETag, cancellationToken);

        return response != null && !response.IsError;
    }

    /// <summary>
    /// Deletes the table asynchronous.
    /// </summary>
    /// <param name="tableName">Name of the table.</param>
    /// <param name="cancellationToken">The cancellation token.</param>
    /// <returns>The <see cref="Task"/></returns>
    public async Task DeleteTableAsync(string tableName, CancellationToken cancellationToken = default)
    {
        await tableServiceClient.DeleteTableAsync(tableName, cancellationToken);
    }

    /// <summary>
    /// Dispose the table broker.
    /// </summary>
    public void Dispose()
    {
        // Repeated calls do nothing.
        if (disposed)
        {
            return;
        }

        disposed = true;

        (tableServiceClient as IDisposable)?.Dispose();
    }

    /// <summary>
    /// Gets all entities in the table asynchronous.
    /// </summary>
    /// <param name="tableName">Name of the table.</param>
    /// <param name="cancellationToken">The cancellation token.</param>
    /// <returns>All entities of the table.</returns>
    public async Task<IEnumerable<T>> GetAllAsync(string tableName, CancellationToken cancellationToken = default)
    {
        var tableClient = await GetTableClientAsync(tableName, cancellationToken);

        // With no filter every entity is read, page by page, into one in-memory list.
        var queryResult = tableClient.QueryAsync<T>();

        var tableEntityList = new List<T>();

        await foreach (var tableEntities in queryResult.AsPages().WithCancellation(cancellationToken))
        {
            tableEntityList.AddRange(tableEntities.Values);
        }

        return tableEntityList;
    }

    /// <summary>
    /// Gets the specified entity asynchronous.
    /// </summary>
    /// <param name="tableName">Name of the table.</param>
    /// <param name="partitionKey">The partition key.</param>
    /// <param name="rowKey">The row key.</param>
    /// <param name="cancellationToken">The cancellation token.</param>
    /// <returns>Entity of the table.</returns>
    public async Task<T> GetAsync(string tableName, string partitionKey, string rowKey, CancellationToken cancellationToken = default)
    {
        var tableClient = await GetTableClientAsync(tableName, cancellationToken);

        // Single quotes are doubled so a key containing an apostrophe still forms a valid filter,
        // e.g. O'Neil becomes O''Neil.
        var filter = $"PartitionKey eq '{AzureTableEntityHelper.EscapeFilter(partitionKey)}' and RowKey eq '{AzureTableEntityHelper.EscapeFilter(rowKey)}'";
        // Returns null when no entity matches.
        return await tableClient.QueryAsync<T>(filter, cancellationToken: cancellationToken).FirstOrDefaultAsync(cancellationToken);
    }

    /// <summary>
    /// Gets the entities matching the filter asynchronous.
    /// </summary>
    /// <param name="tableName">Name of the table.</param>
    /// <param name="filter">The filter.</param>
    /// <param name="maxPerPage">The maximum number of entities per page.</param>
    /// <param name="continuationToken">The continuation token.</param>
    /// <param name="cancellationToken">The cancellation token.</param>
    /// <returns>A page of entities of the table.</returns>
    public async Task<PagedResult<T>> GetByFilterAsync(string tableName,
        string filter,
        int maxPerPage = 50,
        string continuationToken = null,
        CancellationToken cancellationToken = default)
    {
        // An empty filter becomes null so the query returns the whole table instead of sending an
        // empty filter expression.
        var queryFilter = string.IsNullOrEmpty(filter) ? null : filter;
        var tableClient = await GetTableClientAsync(tableName, cancellationToken);

        // Take(1) reads only the page starting at the given continuation token. That page's token
        // is returned so the caller can ask for the next page; a null token means there are no
        // more pages.
        var queryResult = tableClient.QueryAsync<T>(queryFilter, maxPerPage, cancellationToken: cancellationToken)
            .AsPages(continuationToken).Take(1);

        string nextContinuationToken = null;
        var tableEntityList = new List<T>();

        await foreach (var tableEntities in queryResult.WithCancellation(cancellationToken))
        {
            nextContinuationToken = tableEntities.ContinuationToken;
            tableEntityList.AddRange(tableEntities.Values);
        }

        return new PagedResult<T>(tableEntityList, nextContinuationToken, maxPerPage);
    }

    /// <summary>
    /// Gets all entities in the table partition asynchronous.
    /// </summary>
    /// <param name="tableName">Name of the table.</param>
    /// <param name="partitionKey">The partition key.</param>
    /// <param name="cancellationToken">The cancellation token.</param>
    /// <returns>All entities in the table partition.</returns>
    public async Task<IEnumerable<T>> GetByPartitionKeyAsync(string tableName, string partitionKey, CancellationToken cancellationToken = default)
    {
        var tableClient = await GetTableClientAsync(tableName, cancellationToken);

        var queryResult = tableClient.QueryAsync<T>(
            // Define the filter condition.
            filter: t => t.PartitionKey == partitionKey
        );

        var tableEntityList = new List<T>();

        await foreach (var tableEntities in queryResult.AsPages().WithCancellation(cancellationToken))
        {
            tableEntityList.AddRange(tableEntities.Values);
        }

        return tableEntityList;
    }

    /// <summary>
    /// Truncates all entities in the table asynchronous.
    /// </summary>
    /// <param name="tableName">Name of the table.</param>
    /// <param name="cancellationToken">The cancellation token.</param>
    /// <returns>The task.</returns>
    public async Task TruncateTableAsync(string tableName, CancellationToken cancellationToken = default)
    {
        // Only the two key columns are selected because a delete needs nothing else, and this
        // keeps each page of up to 1000 rows small.
        var maxPerPage = 1000;
        var columnList = new[] { nameof(ITableEntity.PartitionKey), nameof(ITableEntity.RowKey) };
        var tableClient = await GetTableClientAsync(tableName, cancellationToken);

        // Pages are handled one at a time; each page's deletes finish before the next page is
        // read.
        await tableClient.QueryAsync<TableEntity>(select: columnList, maxPerPage: maxPerPage, cancellationToken: cancellationToken)
            .AsPages().ForEachAwaitAsync(async page =>
            {
                // Delete all entities in a single transaction
                await BatchManipulateEntitiesAsync(tableClient, page.Values, TableTransactionActionType.Delete).ConfigureAwait(false);
            }, cancellationToken);
    }

    /// <summary>
    /// An entity group transaction must share one partition key and hold at most 100 operations.
    /// Entities are therefore grouped by partition and each group is sent in chunks of 100, e.g.
    /// 250 entities in one partition give batches of 100, 100 and 50.
    /// </summary>
    private static async Task<List<Response<IReadOnlyList<Response>>>> BatchManipulateEntitiesAsync<TEntity>(TableClient tableClient,
        IEnumerable<TEntity> entities,
        TableTransactionActionType tableTransactionActionType) where TEntity : class, ITableEntity, new()
    {
        var maxItems = 100;
        var partitionGroups = entities.GroupBy(x => x.PartitionKey);
        var responses = new List<Response<IReadOnlyList<Response>>>();

        foreach (var group in partitionGroups)
        {
            var items = group.AsEnumerable();

            while (items.Any())
            {
                var batch = items.Take(maxItems);
                items = items.Skip(maxItems);

                var submitTransactionAction = new List<TableTransactionAction>();
                submitTransactionAction.AddRange(batch.Select(e => new TableTransactionAction(tableTransactionActionType, e)));

                // A failing transaction throws and stops the remaining batches; batches already
                // submitted stay committed.
                Response<IReadOnlyList<Response>> result = await tableClient.SubmitTransactionAsync(submitTransactionAction).ConfigureAwait(false);
                responses.Add(result);
            }
        }

        return responses;
    }

    // Create if not exists the specific table name
    private async Task<TableClient> GetTableClientAsync(string tableName, CancellationToken cancellationToken = default)
    {
        // Every operation first ensures the table exists, so reading a missing table creates it
        // empty, and each call costs an extra request.
        _ = await tableServiceClient.CreateTableIfNotExistsAsync(tableName, cancellationToken);

        return Guard.Verify.IsNotNull(tableServiceClient.GetTableClient(tableName), nameof(tableName));
    }
}
