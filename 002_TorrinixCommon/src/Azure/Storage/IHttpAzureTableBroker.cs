/*
 * Table storage operations over HTTP against an explicit endpoint Uri instead of a table name.
 * Paged reads take a partition-key token and a row-key token for the next page, and two helper
 * methods convert between that pair and a single continuation string. Filtered reads come paged or
 * as a full IEnumerable, each with or without a select argument.
 */
using Azure.Data.Tables;
using Torrinix.Graph.Responses;

namespace Torrinix.Common.Azure.Storage;

public interface IHttpAzureTableBroker<T> where T : ITableEntity
{
    Task<bool> AddAsync(Uri endpoint, T entity, CancellationToken cancellationToken = default);

    string CreateContinuationToken(string? nextPartitionKeyToken, string? nextRowKeyToken);

    Task<bool> DeleteAsync(Uri endpoint, T entity, CancellationToken cancellationToken = default);

    /// <summary>
    /// Deletes by keys and an eTag alone, without an entity instance.
    /// </summary>
    Task<bool> DeleteAsync(Uri endpoint, string partitionKey, string rowKey, string eTag, CancellationToken cancellationToken = default);

    /// <summary>
    /// Page size defaults to 50 and both next-key tokens to null, the starting point for paging.
    /// </summary>
    Task<PagedResult<T>> GetAllHttpAsync(Uri endpoint, int? pageSize = 50, string? nextPartitionKeyToken = null, string? nextRowKeyToken = null, CancellationToken cancellationToken = default);

    Task<PagedResult<T>> GetByFilterAsync(Uri endpoint, string select, string filter, int? pageSize = 50, string? nextPartitionKeyToken = null,
        string? nextRowKeyToken = null, CancellationToken cancellationToken = default);
    Task<PagedResult<T>> GetByFilterAsync(Uri endpoint, string filter, int? pageSize = 50, string? nextPartitionKeyToken = null,
        string? nextRowKeyToken = null, CancellationToken cancellationToken = default);

    /// <summary>
    /// Overloads without paging arguments return a plain IEnumerable instead of a PagedResult.
    /// </summary>
    Task<IEnumerable<T>> GetByFilterAsync(Uri endpoint, string filter, CancellationToken cancellationToken = default);

    Task<IEnumerable<T>> GetByFilterAsync(Uri endpoint, string select, string filter, CancellationToken cancellationToken = default);

    Task<PagedResult<T>> GetByPartitionKeyHttpAsync(Uri endpoint, string partitionKey, int? pageSize = 50, string? nextPartitionKeyToken = null, 
        string? nextRowKeyToken = null, CancellationToken cancellationToken = default);

    Task<T> GetHttpAsync(Uri endpoint, string partitionKey, string rowKey, CancellationToken cancellationToken = default);

    (string? partitionKeyToken, string? rowKeyToken) GetTokensFromContinuationToken(string continuationToken);

    Task<bool> UpdateAsync(Uri endpoint, T entity, CancellationToken cancellationToken = default);
}
