#pragma warning disable CA1716

namespace Torrinix.Graph;

/// <summary>
/// Provides a contract for a collection response.
/// </summary>
/// <typeparam name="T">The type of items contained in the response.</typeparam>
public interface ICollectionPage<T> : IReadOnlyList<T>
{
    /// <summary>
    /// The items in the current page.
    /// </summary>
    IReadOnlyList<T> CurrentPage { get; }
}
