/*
 * Holds per-value bookkeeping for one value passing through the expression tree. Pooled bit arrays
 * mark which expressions, filters and groups are processed or locked, and per-filter and per-group
 * longs collect which descendents have reported true. An id maps to word id / 32 and bit id % 32
 * of its array. Bits are only ever set, with Interlocked.Or, so a flag once set stays set for the
 * life of the state. DisposeAsync returns every array to its pool cleared, so rented arrays start
 * with all bits clear.
 */
using System;
using System.Buffers;
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

namespace Torrinix.Filters.Expressions;

/// <summary>
/// Propagates the state of the <see cref="AsyncExpression{T}"/>.
/// </summary>
public sealed class AsyncExpressionState<T> : IAsyncDisposable
{
    /// <summary>
    /// These pools are private to this class and every return clears the array, so any array rented
    /// from them starts zeroed.
    /// </summary>
    private static readonly ArrayPool<uint> ArrayPool = ArrayPool<uint>.Create();
    private static readonly ArrayPool<long> LongArrayPool = ArrayPool<long>.Create();
    /// <summary>
    /// Number of flag bits held in each uint word.
    /// </summary>
    private static readonly int PageSize = 32;

    private readonly uint[] processedExpressions;
    private readonly uint[] processedFilters;
    private readonly long[] filterStates;
    private readonly long[] groupStates;
    private readonly uint[] filterLocks;
    private readonly uint[] groupLocks;
    private readonly uint[] processedGroups;
    private bool disposed;

    internal AsyncExpressionState(T value, int numberOfExpressions, int numberOfFilters, int numberOfGroups)
    {
        Value = value;
        // Each array gets one word per 32 ids plus one. For example, 40 expressions rent at least
        // 40 / 32 + 1 = 2 words. Rent may hand back a longer array, which does no harm because
        // only indexed words are touched.
        processedExpressions = ArrayPool.Rent(numberOfExpressions / PageSize + 1);
        processedFilters = ArrayPool.Rent(numberOfFilters / PageSize + 1);
        filterLocks = ArrayPool.Rent(numberOfFilters/PageSize + 1);
        // State arrays hold one long per id rather than one bit, and are indexed directly by
        // filter or group id.
        filterStates = LongArrayPool.Rent(numberOfFilters + 1);
        processedGroups = ArrayPool.Rent(numberOfGroups / PageSize + 1);
        groupLocks = ArrayPool.Rent(numberOfGroups/PageSize + 1);
        groupStates = LongArrayPool.Rent(numberOfGroups + 1);
    }

    internal T Value { get; }

    /// <inheritdoc />
    public ValueTask DisposeAsync()
    {
        // This check stops the same arrays from being returned to the pool twice.
        if (disposed) return ValueTask.CompletedTask;
        disposed = true;
        ArrayPool.Return(processedExpressions, true);
        ArrayPool.Return(processedFilters, true);
        ArrayPool.Return(filterLocks, true);
        ArrayPool.Return(groupLocks, true);
        ArrayPool.Return(processedGroups, true);
        LongArrayPool.Return(filterStates, true);
        LongArrayPool.Return(groupStates, true);
        return ValueTask.CompletedTask;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    internal void CompleteFilter(int filterId)
        => Interlocked.Or(ref processedFilters[filterId / PageSize], 1U << filterId % PageSize);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    internal void CompleteGroup(int groupId)
        => Interlocked.Or(ref processedGroups[groupId / PageSize], 1U << groupId % PageSize);


    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    internal long FilterState(int filterId, int descendentId)
    {
        // Marks descendent descendentId of this filter as having reported true, and the caller
        // compares the returned long against the bits it needs. The value is read again after the
        // Or, so it may include bits that other callers set in between.
        Interlocked.Or(ref filterStates[filterId], 1U << descendentId);
        return filterStates[filterId];
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    internal long GroupState(int groupId, int descendentId)
    {
        Interlocked.Or(ref groupStates[groupId], 1U << descendentId);
        return groupStates[groupId];
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    internal bool ShouldEvaluateExpression(int expressionId)
    {
        var page = expressionId / PageSize;
        var mask = 1U << expressionId % PageSize;
        // The flag is tested first and then set with an Or. The caller whose Or finds the bit clear
        // gets true, and the check makes repeat calls for the same id return false.
        if ((processedExpressions[page] & mask) == mask) return false;
        return (Interlocked.Or(ref processedExpressions[page], mask) & mask) != mask;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    internal bool ShouldEvaluateFilter(int filterId)
    {
        var page = filterId / PageSize;
        var mask = 1U << filterId % PageSize;
        // This only reads the flag. CompleteFilter is what sets it, so every caller sees true
        // until then.
        return (processedFilters[page] & mask) != mask;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    internal bool ShouldEvaluateGroup(int groupId)
    {
        var page = groupId / PageSize;
        var mask = 1U << groupId % PageSize;
        return (processedGroups[page] & mask) != mask;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    internal bool TryGetFilterLock(int filterId)
    {
        var page = filterId / PageSize;
        var mask = 1U << filterId % PageSize;
        // This uses the same test-then-set pattern as ShouldEvaluateExpression: whoever's Or finds
        // the bit clear takes the lock for this state, and the lock stays held until the state is
        // disposed.
        if ((filterLocks[page] & mask) == mask) return false;
        return (Interlocked.Or(ref filterLocks[page], mask) & mask) != mask;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    internal bool TryGetGroupLock(int filterId)
    {
        var page = filterId / PageSize;
        var mask = 1U << filterId % PageSize;
        if ((groupLocks[page] & mask) == mask) return false;
        return (Interlocked.Or(ref groupLocks[page], mask) & mask) != mask;
    }
}
