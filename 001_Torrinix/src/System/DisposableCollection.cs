using System.Collections.Generic;

namespace System;

/// <summary>
/// Defines a disposable collection of <see cref="IDisposable"/>
/// </summary>
/// <remarks>
/// This class is just a <see cref="List{T}"/> of <see cref="IDisposable"/>.
/// When dispose is called it loops over all disposable and calls <see cref="IDisposable.Dispose"/>.
/// <para>Exceptions are all collected and an aggregate exception is raised at the end of the process</para>
/// </remarks>
public sealed class DisposableCollection : List<IDisposable>, IDisposable
{
    /// <summary>
    /// Creates a new instance of the <see cref="DisposableCollection"/> class.
    /// </summary>
    public DisposableCollection() : base()
    {

    }

    /// <summary>
    /// Creates a new instance of the <see cref="DisposableCollection"/> class.
    /// </summary>
    /// <param name="capacity">
    /// Number of elements that the collection can initially store
    /// </param>
    public DisposableCollection(int capacity) : base(capacity)
    {

    }

    /// <summary>
    /// Disposes all disposable objects
    /// </summary>
    public void Dispose()
        => this.DisposeAll();
}
