/*
 * Adds request/response correlation on top of the typed WebSocket stream. SendMessageAsync waits
 * for the connection, registers a completion source under the request id in a shared dictionary,
 * writes the request and awaits the reply, retrying transient failures within one overall time
 * budget. OnNextAsync looks up each incoming response by correlation id and completes the matching
 * source on the thread pool. Sources that time out record their id in ExpiredRequests, so a late
 * reply is dropped instead of reaching the base handler. Disposing a source removes its dictionary
 * entry, which lets a retry register the same id again.
 */
using System.Collections.Concurrent;
using System.Collections.Immutable;
using System.Diagnostics;
using static System.Guard;
using System.Text.Json;

using Torrinix.Graph;
using Torrinix.Messaging;
using Torrinix.Telemetry;

using Microsoft.Extensions.Logging;

namespace Torrinix.Client.Streams
{
    public class MessageWebSocketStream : WebSocketStream<IMessage>
    {
        /// <summary>
        /// Five seconds normally and five minutes when a debugger is attached, stored as
        /// milliseconds.
        /// </summary>
        private static readonly long DefaultMessageTimeout = (long)(Debugger.IsAttached ? TimeSpan.FromMinutes(5) : TimeSpan.FromSeconds(5)).TotalMilliseconds;

        /// <summary>
        /// Pending requests keyed by request id; an entry lives from queueing until its source is
        /// disposed.
        /// </summary>
        private readonly ConcurrentDictionary<Guid, RequestCompletionSource> correlations = [];
        /// <summary>
        /// Ids of requests whose wait ended without a reply, so a reply that arrives afterwards can
        /// be recognised and dropped.
        /// </summary>
        private readonly ExpiredRequests expiredRequests = new();
        /// <summary>
        /// Decremented after each correlated response is delivered.
        /// </summary>
        private int queueLength;

        public MessageWebSocketStream(ILoggerFactory loggerFactory)
            : base(loggerFactory, MessageJsonSerializer.GetMessage)
        {

        }

        public async Task<TResponse> SendMessageAsync<TResponse>(RequestMessage message, TimeSpan? timeout = null, CancellationToken cancellationToken = default) where TResponse : ResponseMessage
        {
            using var operation = Telemetry.Telemetry.TrackOperation<MessageWebSocketStream>(null, nameof(SendMessageAsync));

            try
            {
                // A null timeout uses DefaultMessageTimeout. With five retries the request is
                // written at most six times, and every attempt shares the same budget.
                return await SendMessageWithRetryAsync<TResponse>(message, (long)(timeout?.TotalMilliseconds ?? DefaultMessageTimeout), 5, cancellationToken);
            }
            catch (TimeoutException te)
            {
                // Timeouts are logged at debug level with type, actor and id before they are
                // rethrown; other failures are only tracked.
                Logger.LogOperation(LogLevel.Debug, message, m => $"Message timeout for type: {m.Type}, actor: {m.ActorId}, id: {m.Id}", nameof(SendMessageAsync));

                operation.TrackException(te);

                throw;
            }
            catch (Exception ex)
            {
                operation.TrackException(ex);

                throw;
            }
        }

        protected override async Task OnNextAsync(IMessage message)
        {
            // Responses need to be correlated to the request message.
            if (message is IResponseMessage response)
            {
                // The match is completed on a pool thread so that the awaiting sender's
                // continuation does not run on the receive path.
                if (correlations.TryGetValue(response.CorrelationId, out var requestCompletionSource))
                {
                    Task.Run(() =>
                    {
                        requestCompletionSource.SetResult(response);
                        // Disposing after the result removes the dictionary entry. The
                        // TrySetCanceled inside Dispose then does nothing because the task has
                        // already completed.
                        requestCompletionSource.Dispose();

                        Interlocked.Decrement(ref queueLength);
                    }).LogOnFailure(Logger);

                    return;
                }

                // A reply to a request that already timed out is swallowed here and its id is
                // forgotten, so it is not handed on as an unsolicited message.
                if (expiredRequests.TryRemove(response.CorrelationId))
                {
                    Logger.LogOperation(LogLevel.Debug, (response.CorrelationId, expiredRequests), s => $"Expired request '{s.CorrelationId}' dequeued. {s.expiredRequests.Count} expired requests still outstanding.", nameof(OnNextAsync));

                    return;
                }
            }

            // Reached by every non-response message and by responses that match neither a pending
            // nor an expired request.
            await base.OnNextAsync(message);
        }

        private async Task<TResponse> SendMessageWithRetryAsync<TResponse>(IRequestMessage message, long timeoutMilliseconds, int attempts, CancellationToken cancellationToken) where TResponse : class, IResponseMessage
        {
            // Every attempt gets what is left of the one time budget.
            var stopWatch = Stopwatch.StartNew();

            await WaitForConnectionAsync()
                  .ConfigureAwait(false);

            while (true)
            {
                ThrowIfDisposed();

                try
                {
                    // Example: with a 5000 ms budget, if a failed attempt takes 1200 ms and is
                    // followed by the 500 ms pause, the next attempt gets 3300 ms. The floor of 1
                    // keeps the timer positive once the budget is used up.
                    var remainingMilliseconds = Math.Max(1, timeoutMilliseconds - stopWatch.ElapsedMilliseconds);

                    var response = new RequestCompletionSource<TResponse>(message.Id, this, remainingMilliseconds, SocketCancellationToken, cancellationToken);

                    // Another in-flight request with the same id blocks registration. This polls
                    // every 500 ms until the slot is free or the attempt's combined token
                    // (timeout, socket or caller) is cancelled.
                    while (!correlations.TryAdd(message.Id, response) && !response.CancellationToken.IsCancellationRequested)
                    {
                        await Task.Delay(500, response.CancellationToken);
                    }

                    // Throws only if the token was cancelled, meaning the id was never registered.
                    Throw.OperationCanceledException(response.CancellationToken.IsCancellationRequested, "Could not queue the message");

                    // Write the request
                    try
                    {
                        await WriteToStreamAsync(message, cancellationToken).ConfigureAwait(false);
                    }
                    catch
                    {
                        // Disposing removes the correlation entry so a retry can queue the same id.
                        response.Dispose();

                        throw;
                    }

                    // Wait for the response
                    return await response.CompletionSource.Task;
                }
                catch (TimeoutException)
                {
                    // A timeout means the attempt used up its share of the budget, so it is
                    // rethrown rather than retried.
                    Telemetry.Telemetry.TrackTrace($"SendMessageWithRetryAsync Timeout exception : request actor id {message.ActorId}, user {message.UserId}, type {message.Type}", TorrinixLogLevel.Warning);

                    throw;
                }
                // An error reply from the server (RequestException) is final and is not sent
                // again.
                catch (Exception e) when (e is not RequestException && attempts > 0 && timeoutMilliseconds - stopWatch.ElapsedMilliseconds > 0)
                {
                    // Wait for a short period before retrying.
                    await Task.Delay(500, cancellationToken)
                              .ConfigureAwait(false);

                    // Retries stop when attempts reaches zero or the budget is spent; the last
                    // failure then reaches the final catch and propagates.
                    attempts--;
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Non-generic view of a pending request, so the correlation table can hold sources for any
        /// response type.
        /// </summary>
        protected abstract class RequestCompletionSource : IDisposable, ITelemetryType
        {
            public RequestCompletionSource(Guid id, MessageWebSocketStream stream)
            {
                Id = id;
                Stream = stream;
            }

            public abstract void SetError(Exception e);

            public abstract void SetResult(IResponseMessage response);

            protected Guid Id { get; }

            protected MessageWebSocketStream Stream { get; }

            public virtual void Dispose()
            {
                // Removal is by key only, so a source that was never registered finds nothing to
                // remove.
                Stream.correlations.TryRemove(Id, out _);

                GC.SuppressFinalize(this);
            }
        }

        protected class RequestCompletionSource<T> : RequestCompletionSource where T : class, IResponseMessage
        {
            /// <summary>
            /// Combines the private timeout source with the socket and caller tokens; WaitAsync's
            /// delay and the queueing loop both observe it.
            /// </summary>
            private readonly CancellationTokenSource linkedCts;
            /// <summary>
            /// Cancelled when the response wins the race in WaitAsync, which ends the pending delay
            /// early.
            /// </summary>
            private readonly CancellationTokenSource timeoutCancellationTokenSource;

            public RequestCompletionSource(Guid id, MessageWebSocketStream stream, long timeoutMilliseconds, CancellationToken socketCancellationToken, CancellationToken messageCancellationToken)
                : base(id, stream)
            {
                timeoutCancellationTokenSource = new();
                linkedCts = CancellationTokenSource.CreateLinkedTokenSource([timeoutCancellationTokenSource.Token, socketCancellationToken, messageCancellationToken]);

                // The timer runs unawaited; its result shows up only through CompletionSource.
                _ = WaitAsync(timeoutMilliseconds);
            }

            /// <summary>
            /// Initialized before the constructor body runs, so the WaitAsync started there already
            /// sees this source.
            /// </summary>
            public TaskCompletionSource<T> CompletionSource { get; } = new();

            public CancellationToken CancellationToken => linkedCts.Token;

            public override void Dispose()
            {
                // Cancels a waiter that is still pending. The Try form makes this harmless after a
                // result, an error or a timeout.
                CompletionSource.TrySetCanceled();
                timeoutCancellationTokenSource.Dispose();
                linkedCts.Dispose();

                base.Dispose();
            }

            public override void SetError(Exception e) => CompletionSource.TrySetException(e);

            public override void SetResult(IResponseMessage response)
            {
                // The expected type completes normally, an error reply becomes an exception, and
                // any other response type is reported as a mismatch.
                if (response is T tResponse)
                {
                    CompletionSource.TrySetResult(tResponse);
                }
                else if (response is IErrorResponseMessage errorResponseMessage && errorResponseMessage.Error != null)
                {
                    // RequestException is excluded from the retry filter, so an error reply ends
                    // SendMessageWithRetryAsync at once.
                    SetError(RequestException.ForError(errorResponseMessage.Error));
                }
                else
                {
                    SetError(new InvalidOperationException(Resources.SR.Format(Resources.Strings.ArgumentException_InvalidResponseType, response.GetType().Name, typeof(T).Name)));
                }
            }

            /// <summary>
            /// Wait for the specified timeout
            /// </summary>
            private async Task WaitAsync(long timeoutMilliseconds)
            {
                // This is to check if the task is already done, we do not need to queue anything then
                var taskToComplete = CompletionSource.Task;

                if (taskToComplete.IsCompleted)
                {
                    await taskToComplete;

                    return;
                }

                // We want to create a timeout for the task
                var task = await Task.WhenAny(taskToComplete, Task.Delay((int)timeoutMilliseconds, linkedCts.Token));

                // The response arrived first, so cancelling the timeout source stops the
                // still-running delay.
                if (taskToComplete == task)
                {
                    await timeoutCancellationTokenSource.CancelAsync();

                    await taskToComplete;

                    return;
                }

                // We faced a timeout, so we need to track it
                Stream.expiredRequests.TryAdd(Id);

                // Also reached when the socket or caller token is cancelled, because the cancelled
                // delay finishes WhenAny first; such requests surface as TimeoutException and are
                // recorded as expired.
                CompletionSource.SetException(new TimeoutException());
            }
        }

        /// <summary>
        /// Lock-free set: each change builds a new immutable set and publishes it with
        /// compare-and-swap, retrying if another thread published first.
        /// </summary>
        private class ExpiredRequests
        {
            private ImmutableHashSet<Guid> values = ImmutableHashSet<Guid>.Empty;

            public int Count => Volatile.Read(ref values).Count;

            public bool TryAdd(Guid value)
            {
                ImmutableHashSet<Guid> initialValues, newValues;
                do
                {
                    initialValues = Volatile.Read(ref values);
                    newValues = initialValues.Add(value);
                } while (Interlocked.CompareExchange(ref values, newValues, initialValues) != initialValues);

                // ImmutableHashSet.Add returns the same instance when the id is already present,
                // so this is false for a duplicate.
                return newValues != initialValues;
            }

            public bool TryRemove(Guid value)
            {
                ImmutableHashSet<Guid> initialValues, newValues;
                do
                {
                    initialValues = Volatile.Read(ref values);
                    newValues = initialValues.Remove(value);
                } while (Interlocked.CompareExchange(ref values, newValues, initialValues) != initialValues);

                // Remove returns the same instance when the id is absent, so this is false when
                // nothing was removed.
                return newValues != initialValues;
            }
        }
    }

    /// <summary>
    /// Standalone timed completion source: it faults with TimeoutException after the timeout unless
    /// a result, error or disposal completes it first.
    /// </summary>
    internal sealed class WaitTask<T> : IDisposable
    {
        public WaitTask(TimeSpan timeout, CancellationToken cancellation)
        {
            CompletionSource = new();

            // Not awaited; the timer runs in the background.
            WaitAsync(timeout, cancellation);
        }

        public TaskCompletionSource<T> CompletionSource { get; }

        public void Dispose() => CompletionSource.TrySetCanceled();

        public void SetError(Exception e) => CompletionSource.TrySetException(e);

        public void SetResult(T response) => CompletionSource.TrySetResult(response);

        private async Task WaitAsync(TimeSpan timeout, CancellationToken cancellation)
        {
            using var cts = new CancellationTokenSource();
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cts.Token, cancellation);

            var exitToken = linkedCts.Token;

            // Create the timeout task
            var cancelTask = new Func<Task>(async () =>
            {
                // A cancelled token makes Task.Delay throw, so the timeout exception below is
                // never set.
                await Task.Delay(timeout, exitToken).ConfigureAwait(false);

                CompletionSource.SetException(new TimeoutException());
            })();

            // If the external token is cancelled instead, the delay ends cancelled and
            // CompletionSource is left as it was.
            if (await Task.WhenAny(CompletionSource.Task, cancelTask).ConfigureAwait(false) != cancelTask)
            {
                // If this is not the timeout task, we received a response for the request so we should cancel the timeout task.
                await cts.CancelAsync();
            }
        }
    }
}
