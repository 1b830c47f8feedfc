using Torrinix.Providers.Cache;

using Microsoft.Extensions.Caching.Memory;

using System.Collections.Concurrent;

namespace Torrinix.Common.Services.Cache;

/// <summary>
/// A memory cache provider that uses a lazy intialization technique to ensure the expensive value factory Func is only called once even with multiple threads/call sites.
/// </summary>
public sealed class MemoryCacheProvider : ICacheProvider, IDisposable
{
    /// <summary>
    /// Static, so one lock is shared by every instance. All cache misses across instances run one
    /// at a time.
    /// </summary>
    private static readonly SemaphoreSlim AsyncLock = new(1);
    /// <summary>
    /// Absolute lifetime in seconds (2 hours). The sliding window is 3600 seconds, so an entry that
    /// is not read for an hour drops out earlier.
    /// </summary>
    private const int DefaultCacheDuration = 7200;
    private const int DefaultSlidingDuration = 3600;
    private readonly IMemoryCache memoryCache = new MemoryCache(new MemoryCacheOptions());
    private bool disposed;

    public void Dispose()
    {
        if (disposed)
            return;

        disposed = true;
        memoryCache.Dispose();
    }

    public async Task<T?> GetAsync<T>(string key)
    {
        ValidateKey(key);
        var item = memoryCache.Get(key);
        if (item is null)
            return default;

        // Entries may hold an AsyncLazy, a Lazy or a plain value. Unwrapping awaits a pending
        // AsyncLazy, so readers share one computation.
        return await UnwrapAsyncLazysAsync<T>(item).ConfigureAwait(false);
    }

    public async Task<T> GetOrAddAsync<T>(string key, Func<Task<T>> addItemFactory)
    {
        return await GetOrAddAsync(key, addItemFactory, DefaultCacheDuration).ConfigureAwait(false);
    }

    public async Task<T> GetOrAddAsync<T>(string key, Func<Task<T>> addItemFactory, int cacheDurationInSeconds)
    {
        ValidateKey(key);
        // Creating the wrapper does not run the factory. The factory runs only when GetValueAsync
        // is first awaited.
        var newLazyCacheItem = new AsyncLazy<T>(addItemFactory);

        // First check to see if item is in cache (no locking necessary)
        memoryCache.TryGetValue(key, out var foundItem);

        // Fast path. A hit, even a pending one, returns without taking the lock.
        if (foundItem is not null)
            return await UnwrapAsyncLazysAsync<T>(foundItem).ConfigureAwait(false);

        await AsyncLock.WaitAsync().ConfigureAwait(false);
        try
        {
            memoryCache.TryGetValue(key, out foundItem);
            if (foundItem is not null)
                return await UnwrapAsyncLazysAsync<T>(foundItem).ConfigureAwait(false);

            // If we see that our lazy expensive method hasn't been called then we are the first ones
            // that need the item so we should remove the object from the cache right away to prevent
            // other threads and call sites from grabbing it and waiting on our value factory execution.
            if (!newLazyCacheItem.IsValueCreated)
                memoryCache.Remove(key);

            // We add data to cache
            await memoryCache.Set(key, newLazyCacheItem, new MemoryCacheEntryOptions().SetSlidingExpiration(TimeSpan.FromSeconds(DefaultSlidingDuration)).SetAbsoluteExpiration(TimeSpan.FromSeconds(cacheDurationInSeconds)));

            return await newLazyCacheItem.GetValueAsync().ConfigureAwait(false);
        }
        catch
        {
            // A failed factory is evicted so the next caller retries instead of getting the cached
            // failure.
            memoryCache.Remove(key);
            throw;
        }
        finally
        {
            AsyncLock.Release();
        }
    }

    public Task<bool> RemoveAsync(string key)
    {
        ValidateKey(key);
        memoryCache.Remove(key);
        return Task.FromResult(true);
    }

    /// <summary>
    /// An item of any other type throws. Storing a T2 under a key and reading it as T ends here.
    /// </summary>
    private static async Task<T> UnwrapAsyncLazysAsync<T>(object item)
    {
        return item switch
        {
            AsyncLazy<T> asyncLazy => await asyncLazy.GetValueAsync(),
            Lazy<T> lazy => await Task.FromResult(lazy.Value),
            T value => await Task.FromResult(value),
            _ => throw new ArgumentOutOfRangeException(nameof(item), "Can't identify the type of object provided."),
        };
    }

    private static void ValidateKey(string key)
    {
        Guard.Throw.ArgumentNullException(key is null, nameof(key));
        // Null keys are rejected first, so IsNullOrWhiteSpace only sees empty or blank strings.
        Guard.Throw.ArgumentOutOfRangeException(string.IsNullOrWhiteSpace(key), "Cache keys cannot be empty or whitespace");
    }
}
