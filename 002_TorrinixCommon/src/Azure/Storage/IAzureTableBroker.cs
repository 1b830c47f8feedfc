/*
 * Generic Azure Table storage operations over one ITableEntity type, with every call naming its
 * table. Single reads take partition and row key, partition reads return a whole partition, and
 * filtered reads come back one PagedResult at a time.
 */
using Azure.Data.Tables;
using Torrinix.Graph.Responses;

namespace Torrinix.Common.Azure.Storage;

public interface IAzureTableBroker<T> where T : ITableEntity
{
    Task<T> AddOrUpdateAsync(string tableName, T entity, CancellationToken cancellationToken = default);
    Task AddOrUpdateRangeAsync(string tableName, IEnumerable<T> entities, CancellationToken cancellationToken = default);

    Task<bool> DeleteAsync(string tableName, T entity, CancellationToken cancellationToken = default);

    Task DeleteTableAsync(string tableName, CancellationToken cancellationToken = default);

    Task<IEnumerable<T>> GetAllAsync(string tableName, CancellationToken cancellationToken = default);

    Task<T> GetAsync(string tableName, string partitionKey, string rowKey, CancellationToken cancellationToken = default);

    /// <summary>
    /// maxPerPage defaults to 50 and the continuation token to null, so a call with only table and
    /// filter reads a single page.
    /// </summary>
    Task<PagedResult<T>> GetByFilterAsync(string tableName, string filter, int maxPerPage = 50,
        string? continuationToken = default, CancellationToken cancellationToken = default);

    Task<IEnumerable<T>> GetByPartitionKeyAsync(string tableName, string partitionKey, CancellationToken cancellationToken = default);

    Task TruncateTableAsync(string tableName, CancellationToken cancellationToken = default);
}
