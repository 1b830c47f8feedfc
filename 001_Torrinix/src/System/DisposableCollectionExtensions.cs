using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace System;

/// <summary>
/// Extension for managing collections of disposable <see cref="IAsyncDisposable"/>
/// </summary>
public static class DisposableCollectionExtensions
{
    /// <summary>
    /// Add disposable object to an collection
    /// </summary>
    /// <param name="value">Disposable object to add</param>
    /// <param name="collection">Disposable collection</param>
    public static void DisposeWith(this IDisposable value, IList<IDisposable> collection)
        => collection.Add(value);

    /// <summary>
    /// Add async disposable object to an collection
    /// </summary>
    /// <param name="value">Disposable object to add</param>
    /// <param name="collection">Disposable collection</param>
    public static void DisposeWith(this IAsyncDisposable value, IList<IAsyncDisposable> collection)
        => collection.Add(value);

    /// <summary>
    /// Loops over a collection of async disposable and awaits disposal of each <see cref="IAsyncDisposable"/>
    /// </summary>
    /// <typeparam name="T">Type of <see cref="IAsyncDisposable"/></typeparam>
    /// <param name="asyncDisposables">Collection of async disposable</param>
    /// <param name="cancellationToken">Cancellation token <see cref="CancellationToken"/></param>
    /// <returns></returns>
    public static async ValueTask DisposeAllAsync<T>(this IEnumerable<T> asyncDisposables, CancellationToken cancellationToken = default) where T:IAsyncDisposable
        =>await new ValueTask(Task.WhenAll(asyncDisposables.Select(async s => await s.DisposeAsync())));
}
