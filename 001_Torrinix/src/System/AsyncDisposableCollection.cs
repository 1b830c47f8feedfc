using System.Collections.Generic;
using System.Threading.Tasks;

namespace System;

/// <summary>
/// Collection of disposable async collection
/// </summary>
/// <remarks>
/// This class is just a <see cref="List{T}"/>  of <see cref="IAsyncDisposable"/><br />
/// When dispose is called it loops over all disposable and calls <see cref="IAsyncDisposable.DisposeAsync"/>
/// </remarks>
public sealed class AsyncDisposableCollection : List<IAsyncDisposable>, IAsyncDisposable
{
    /// <summary>
    /// Disposes the async collection.
    /// </summary>
    public ValueTask DisposeAsync()
        => this.DisposeAllAsync();
}
