/*
 * Checks the async helpers. AsyncSubject pushes items to filtered subscribers, and AsyncObservable
 * relays one upstream subscription to many observers. AsyncLazy and AtomicOperationAsync run their
 * factory only once, and the timeout and retry extensions are covered as well. Recorder keeps
 * every item it receives and records whether completion arrived.
 */
using Xunit;

namespace Torrinix.Core.Tests;

public class ThreadingTests
{
    private sealed class Recorder<T> : IAsyncObserver<T>
    {
        public List<T> Items { get; } = [];
        public bool Completed { get; private set; }
        public Task OnNextAsync(T item) { Items.Add(item); return Task.CompletedTask; }
        public Task OnErrorAsync(Exception ex) => Task.CompletedTask;
        public Task OnCompletedAsync() { Completed = true; return Task.CompletedTask; }
    }

    [Fact]
    public async Task Subject_pushes_matching_items_to_its_subscribers_until_they_leave()
    {
        var subject = new AsyncSubject<int>();
        var even = new Recorder<int>();
        // The filter lets only even numbers through, so 1 is skipped, 2 is recorded, and 4, sent
        // after the subscription is disposed, never arrives.
        var subscription = await subject.SubscribeAsync(even, i => i % 2 == 0);

        await subject.OnNextAsync(1);
        await subject.OnNextAsync(2);
        await subscription.DisposeAsync();
        await subject.OnNextAsync(4);

        Assert.Equal([2], even.Items);
        Assert.False(subject.HasSubscribers);
    }

    [Fact]
    public async Task Observable_subscribes_upstream_once_and_passes_items_on()
    {
        var source = new AsyncSubject<string>();
        await using var observable = new AsyncObservable<string>(source);
        var first = new Recorder<string>();
        var second = new Recorder<string>();
        // A null filter lets everything through, while the second observer takes only items
        // starting with b.
        await observable.SubscribeAsync(first, null);
        await observable.SubscribeAsync(second, s => s.StartsWith('b'));

        await source.OnNextAsync("a");
        await source.OnNextAsync("b");
        // Completion from upstream is passed on to the observers.
        await source.OnCompletedAsync();

        Assert.Equal(["a", "b"], first.Items);
        Assert.Equal(["b"], second.Items);
        Assert.True(first.Completed);
    }

    [Fact]
    public async Task Observable_declined_for_its_first_subscriber_opens_upstream_for_a_later_one()
    {
        var source = new AsyncSubject<string>();
        var calls = 0;
        // onSubscribing returns false on its first call and true on its second, so upstream opens
        // only with the second subscriber. The first subscriber stays registered and still
        // receives "a".
        await using var observable = new AsyncObservable<string>(source, onSubscribing: () => new ValueTask<bool>(++calls > 1));
        var first = new Recorder<string>();
        var second = new Recorder<string>();
        await observable.SubscribeAsync(first, null);
        await observable.SubscribeAsync(second, null);

        await source.OnNextAsync("a");

        Assert.Equal(["a"], first.Items);
        Assert.Equal(["a"], second.Items);
    }

    [Fact]
    public async Task Lazy_and_atomic_values_are_made_once()
    {
        var calls = 0;
        var lazy = new AsyncLazy<int>(() => Interlocked.Increment(ref calls));
        // Awaiting the lazy value twice runs the factory once, which leaves calls at 1.
        Assert.Equal(1, await lazy);
        Assert.Equal(1, await lazy.GetValueAsync());

        // A factory that really awaits: the lock is held across the await while the other callers wait for it.
        using var atomic = new System.Threading.Tasks.AtomicOperationAsync<string>(async () => { await Task.Delay(50); return $"v{Interlocked.Increment(ref calls)}"; });
        // All six concurrent callers get v2, so the factory ran only once, raising calls from 1 to
        // 2.
        var values = await Task.WhenAll(Enumerable.Range(0, 6).Select(_ => Task.Run(atomic.GetValueAsync)));
        Assert.All(values, v => Assert.Equal("v2", v));
    }

    [Fact]
    public async Task Timeouts_and_retry_waits()
    {
        // A task slower than the timeout throws TimeoutException, a finished task returns its
        // value, and a faulted task surfaces its own exception.
        await Assert.ThrowsAsync<TimeoutException>(() => Task.Delay(5000).WithTimeoutAsync(TimeSpan.FromMilliseconds(50)));
        Assert.Equal(3, await Task.FromResult(3).WithTimeoutAsync(TimeSpan.FromSeconds(5)));
        await Assert.ThrowsAsync<InvalidOperationException>(() => Task.FromException(new InvalidOperationException()).WithTimeoutAsync(TimeSpan.FromSeconds(5)));
        var started = DateTime.UtcNow;
        // For attempt zero the wait returns within a second.
        await Retry.GradientWaitAsync(0);
        Assert.True(DateTime.UtcNow - started < TimeSpan.FromSeconds(1));
    }
}
