/*
 * Holds one batch of results with an optional continuation token and page size, all set at
 * construction.
 */
using System.Collections.Generic;

namespace Torrinix.Graph.Responses;

public class PagedResult<T>(
    IEnumerable<T> results,
    string? token = default,
    int? pageSize = default
)
{
    public IEnumerable<T> Results { get; init; } = results;

    public string? ContinuationToken { get; init; } = token;

    public int? PageSize { get; init; } = pageSize;
}
