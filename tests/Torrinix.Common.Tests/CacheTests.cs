/*
 * Checks MemoryCacheProvider's contract: a factory runs once per live key, and a removed key or a
 * failed factory leaves nothing stored. It also checks that callers missing together share one
 * factory run and that an entry lapses after its duration.
 */
using Torrinix.Common.Services.Cache;

namespace Torrinix.Common.Tests;

/// <summary>The memory cache.</summary>
public class CacheTests
{
    [Fact]
    public async Task Cache_RunsTheFactoryOnceAndForgetsFailuresAndRemovals()
    {
        using var cache = new MemoryCacheProvider();
        var runs = 0;
        Task<int> Factory() => Task.FromResult(++runs);

        Assert.Equal(1, await cache.GetOrAddAsync("k", Factory));
        Assert.Equal(1, await cache.GetOrAddAsync("k", Factory));
        Assert.Equal(1, await cache.GetAsync<int>("k"));

        await cache.RemoveAsync("k");
        Assert.Equal(2, await cache.GetOrAddAsync("k", Factory));

        // The throwing factory stores nothing, so the next call on the same key runs the counting
        // factory and runs goes from 2 to 3.
        await Assert.ThrowsAsync<InvalidOperationException>(() => cache.GetOrAddAsync<int>("failing", () => throw new InvalidOperationException()));
        Assert.Equal(3, await cache.GetOrAddAsync("failing", Factory));
        await Assert.ThrowsAsync<ArgumentOutOfRangeException>(() => cache.GetOrAddAsync(" ", Factory));
    }

    [Fact]
    public async Task Cache_RunsTheFactoryOnceForCallersThatMissTogether()
    {
        using var cache = new MemoryCacheProvider();
        var runs = 0;
        var gate = new TaskCompletionSource();
        // While the held factory is still pending, both calls for "k" are started; runs ending at
        // 1 shows they shared one factory run and its result.
        var holder = cache.GetOrAddAsync("held", async () => { await gate.Task; return 0; });
        var first = cache.GetOrAddAsync("k", () => Task.FromResult(++runs));
        var second = cache.GetOrAddAsync("k", () => Task.FromResult(++runs));
        gate.SetResult();
        await Task.WhenAll(holder, first, second);

        Assert.Equal((1, 1, 1), (runs, await first, await second));
    }

    [Fact]
    public async Task Cache_ExpiresAfterItsDuration()
    {
        using var cache = new MemoryCacheProvider();

        await cache.GetOrAddAsync("k", () => Task.FromResult("old"), cacheDurationInSeconds: 1);
        // The extra 100 ms gives the one-second entry a margin to lapse, so the next call has to
        // run the new factory.
        await Task.Delay(1100);

        Assert.Equal("new", await cache.GetOrAddAsync("k", () => Task.FromResult("new")));
    }
}
