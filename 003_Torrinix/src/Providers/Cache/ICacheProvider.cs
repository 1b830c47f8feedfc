namespace Torrinix.Providers.Cache;

/// <summary>
/// Represents a cache provider interface.
/// </summary>
public interface ICacheProvider
{
    /// <summary>
    /// Retrieves the value associated with the specified key from the cache.
    /// </summary>
    Task<T> GetAsync<T>(string key);

    /// <summary>
    /// Retrieves the value associated with the specified key from the cache. If the value does not exist, it is added to the cache using the provided factory.
    /// </summary>
    Task<T> GetOrAddAsync<T>(string key, Func<Task<T>> addItemFactory);

    /// <summary>
    /// Retrieves the value associated with the specified key from the cache. If the value does not exist, it is added to the cache using the provided factory.
    /// </summary>
    Task<T> GetOrAddAsync<T>(string key, Func<Task<T>> addItemFactory, int cacheDurationInSeconds);

    /// <summary>
    /// Removes the value associated with the specified key from the cache.
    /// </summary>
    Task<bool> RemoveAsync(string key);
}
