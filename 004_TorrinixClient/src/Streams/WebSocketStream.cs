/*
 * Bridges a WebSocket to typed message streams. StartClientAsync connects, retrying with backoff,
 * and hands each open socket to JoinAsync, which runs three loops at once. ReadFromSocketAsync
 * copies received bytes into an incoming pipe. HandleIncomingMessagesAsync parses those bytes with
 * the inherited parser and fans each message out to subscribers. WriteToSocketAsync sends whatever
 * callers have serialized into an outgoing pipe, and a one-slot semaphore keeps those writers from
 * interleaving. The parsing loop is started once and reused across reconnects; when it ends it
 * disposes the stream, which stops the connect loop.
 */
using System;
using System.Buffers;
using System.Diagnostics;
using System.IO.Pipelines;
using System.Linq.Expressions;
using System.Net.Http.Headers;
using System.Net.WebSockets;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Client.Resources;
using Torrinix.Graph;
using Torrinix.Streams;
using Torrinix.Telemetry;
using Microsoft.Extensions.Logging;

namespace Torrinix.Client.Streams;

/// <summary> Manages the WebSocket side of a streaming connection. </summary>
/// <typeparam name="T"> The message type. </typeparam>
public class WebSocketStream<T> : JsonParser<T>, IAsyncStream<T>, IAsyncSubject<T>, IAsyncObservable<T>,
    IAsyncObserver<T>, IAsyncDisposable where T : class, IJsonSerialize
{
    /// <summary> The amount of milliseconds before being connected is considered lost. </summary>
    protected static readonly long ConnectedMessageTimeout =
        (long)(Debugger.IsAttached ? TimeSpan.FromMinutes(5) : TimeSpan.FromMinutes(1)).TotalMilliseconds;

    /// <summary>
    /// Grace period JoinAsync gives the outgoing loop to finish after the server side has ended;
    /// the constructor sets it to five minutes.
    /// </summary>
    private readonly TimeSpan closeTimeout;

    /// <summary>
    /// The pipeline managing incoming messages
    /// </summary>
    private readonly Pipe incomingPipe;

    /// <summary>
    /// True if the running inside the browser.
    /// </summary>
    private readonly bool isBrowserRequest;


    /// <summary>
    /// The pipeline managing messages to be sent down the pipe.
    /// </summary>
    private readonly Pipe outgoingPipe;

    /// <summary>
    /// Receives every parsed message and forwards it to observers registered through
    /// SubscribeAsync; it is completed on dispose.
    /// </summary>
    private readonly AsyncSubject<T> notificationSubscribers = new();

    /// <summary>
    /// An initial count of one makes this a mutex: OnNextAsync and WriteToStreamAsync hold it while
    /// serializing into the outgoing pipe, so two callers never interleave bytes in the single
    /// PipeWriter.
    /// </summary>
    private readonly SemaphoreSlim semaphoreSlim = new(1);

    /// <summary> True if the stream has bee aborted </summary>
    private bool aborted;

    /// <summary> The current response type from teh server indicating if a connection has been established. </summary>
    private TaskCompletionSource<WebSocketState> connectedCompletionSource = new();

    /// <summary> True if the stream has been disposed. </summary>
    private bool disposed;

    /// <summary>
    /// The one reader of the incoming pipe. It is started by the first connection and kept across
    /// reconnects, since a pipe allows only one pending read.
    /// </summary>
    private Task? incomingMessagesPump;

    /// <summary> The current state of the connection </summary>
    protected WebSocketState State { get; private set; } = WebSocketState.Connecting;

    public WebSocketStream(ILoggerFactory loggerFactory, Func<JsonElement, T> allocator) : base(loggerFactory,
        allocator)
    {
        incomingPipe = new Pipe();
        outgoingPipe = new Pipe();
        closeTimeout = TimeSpan.FromMinutes(5);
        // Decides in StartClientAsync whether the access token goes in the query string or in
        // request headers.
        isBrowserRequest = OperatingSystem.IsBrowser();
    }

    /// <summary> A cancellation token that can be used to cancel the socket being used. </summary>
    protected CancellationToken SocketCancellationToken { get; private set; }

    public virtual async ValueTask DisposeAsync()
    {
        // Repeated calls return at once; the flag also ends the StartClientAsync loop and makes
        // ThrowIfDisposed fail.
        if (disposed)
            return;

        disposed = true;

        // After this, WriteToStreamAsync fails when it waits on the semaphore, while OnNextAsync
        // fails earlier in ThrowIfDisposed.
        semaphoreSlim.Dispose();
        // Completes every subscriber so their sequences end together with the stream.
        await notificationSubscribers.OnCompletedAsync().ConfigureAwait(false);

        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Runs one connected socket until either side ends, then returns after the socket has been
    /// drained and closed or aborted.
    /// </summary>
    public async Task JoinAsync(WebSocket socket, CancellationToken cancellationToken)
    {
        // Stored so derived classes can tie their own work to this socket's lifetime.
        SocketCancellationToken = cancellationToken;

        var incoming = ReadFromSocketAsync(socket);
        var outgoing = WriteToSocketAsync(socket, cancellationToken);
        // Only the first call starts the pump, using that call's token; later calls share it
        // because the incoming pipe allows a single reader. If the pump has already finished,
        // WhenAny returns it at once and the new socket is aborted in the else branch.
        var pump = incomingMessagesPump ??= HandleIncomingMessagesAsync(cancellationToken);

        // Wait for any of them to end

        if (await Task.WhenAny(incoming, outgoing, pump).ConfigureAwait(false) == incoming)
        {
            // Incoming ended first, meaning the server likely disconnected.
            // Ensure that we send any pending outgoing messages to the socket.
            incomingPipe.Reader.CancelPendingRead();
            // Makes the writer loop's pending read return canceled, so it leaves its loop and
            // sends a close frame from its finally block.
            outgoingPipe.Reader.CancelPendingRead();


            // give the outgoing side a grace period to close.
            using var connectionDelayCancellationTokenSource = new CancellationTokenSource();
            // Waits for whichever comes first: the writer finishing, or closeTimeout passing.
            if (await Task.WhenAny(outgoing, Task.Delay(closeTimeout, connectionDelayCancellationTokenSource.Token))
                .ConfigureAwait(false) != outgoing)
            {
                // Abort before we cancel the source to ensure that our abort is treated as the primary cause of socket closure.
                aborted = true;
                // Abort ends any pending send or receive on the socket immediately.
                socket.Abort();

                return;
            }

            // Stops the delay timer, since the writer finished first.
            await connectionDelayCancellationTokenSource.CancelAsync();
        }
        else
        {
            // The client: disconnected unexpectedly or the remote application hub server went away.
            aborted = true;
            // Here the writer or the pump finished first, so the socket is torn down without a
            // close handshake.
            socket.Abort();
            // Releases the reader loop if it is blocked in FlushAsync behind a stalled pump; the
            // canceled flush result ends that loop.
            incomingPipe.Writer.CancelPendingFlush();
        }
    }

    /// <summary>
    /// Completion from an upstream source is ignored here.
    /// </summary>
    Task IAsyncObserver<T>.OnCompletedAsync()
    {
        return Task.CompletedTask;
    }

    /// <summary>
    /// Errors from an upstream source are ignored and do not close the socket.
    /// </summary>
    Task IAsyncObserver<T>.OnErrorAsync(Exception ex)
    {
        return Task.CompletedTask;
    }

    /// <summary>
    /// Lets this stream observe another source: each item received is serialized and queued for
    /// sending.
    /// </summary>
    async Task IAsyncObserver<T>.OnNextAsync(T item)
    {
        ThrowIfDisposed();

        // Waits without a token, so the caller blocks until the current write finishes.
        await semaphoreSlim.WaitAsync().ConfigureAwait(false);

        try
        {
            // Send any messages that are being sent as they arrive.
            await outgoingPipe.Writer.WriteObjectAsync(item).ConfigureAwait(false);
        }
        finally
        {
            // Released in finally so a failed serialization does not leave all later writers
            // blocked.
            semaphoreSlim.Release();
        }
    }

    /// <summary>
    /// The predicate is passed unchanged to the subject, which uses it to choose the messages that
    /// reach this observer.
    /// </summary>
    ValueTask<IAsyncDisposable> IAsyncObservable<T>.SubscribeAsync(IAsyncObserver<T> observer,
        Expression<Func<T, bool>> predicate)
    {
        return notificationSubscribers.SubscribeAsync(observer, predicate);
    }

    /// <summary>
    /// Called with each message the parser produced. The subject call is not awaited, so slow
    /// subscribers do not hold up parsing, and its failures are logged rather than thrown.
    /// </summary>
    protected override Task OnNextAsync(T message)
    {
        notificationSubscribers.OnNextAsync(message).LogOnFailure(Logger!);
        return Task.CompletedTask;
    }

    /// <summary>
    /// Hook run between connections, once State is back to Connecting and a new completion source
    /// is in place.
    /// </summary>
    protected virtual ValueTask OnReconnectingAsync()
    {
        return ValueTask.CompletedTask;
    }


    /// <summary>
    /// Connects and keeps reconnecting until cancelled, disposed or rejected. Each pass creates a
    /// new ClientWebSocket, since a ClientWebSocket cannot connect a second time.
    /// </summary>
    protected async Task StartClientAsync(Uri uri, string accessToken, CancellationToken cancellationToken)
    {
        // Rejects any scheme other than ws or wss before the first attempt.
        Guard.Throw.ArgumentException(uri.Scheme is not ("ws" or "wss"),
            Strings.ArgumentException_SocketUrioRequired,
            nameof(uri));

        var attempt = 0;
        // Start of the current backoff window; attempt counts the failures since this time.
        var started = DateTimeOffset.Now;

        // Example: failures at 0s, 10s and 30s give attempts 1, 2 and 3; a failure six minutes
        // after the window began starts a new window with attempt 1.
        var resetDelay = TimeSpan.FromMinutes(5);

        Telemetry.Telemetry.TrackTrace($"Establishing connection to '{uri.Scheme}://{uri.Authority}'");

        // Outer operation spanning all attempts; its Id is sent as the traceparent header on each
        // connect.
        var operation = Telemetry.Telemetry.TrackOperation<ClientWebSocketStream>();

        try
        {
            // A pass that opened a socket resets State to Connecting at its end, so the loop goes
            // on to a new socket.
            while (State == WebSocketState.Connecting && !cancellationToken.IsCancellationRequested && !disposed)
            {
                using (Telemetry.Telemetry.TrackOperation<ClientWebSocketStream>())
                {
                    try
                    {
                        using var socket = new ClientWebSocket();
                        try
                        {
                            var socketUri = uri;
                            // Browser WebSockets cannot set request headers, so there the access
                            // token travels in the query string.
                            if (isBrowserRequest)
                                socketUri = new Uri($"{uri}?authorization={accessToken}");
                            else
                            {
                                // Sends the outer operation Id so the server can join its
                                // telemetry to this client's trace.
                                socket.Options.SetRequestHeader("traceparent",
                                    operation.Id);

                                // AuthenticationHeaderValue formats this as "bearer " followed by
                                // the token.
                                socket.Options.SetRequestHeader("authorization",
                                    new AuthenticationHeaderValue("bearer",
                                        accessToken).ToString());
                            }

                            await socket.ConnectAsync(socketUri, cancellationToken)
                                .ConfigureAwait(false);

                            State = WebSocketState.Open;
                            // Releases callers of WaitForConnectionAsync. Each earlier connection
                            // is followed by a new source, so SetResult is never called twice on
                            // one source.
                            connectedCompletionSource.SetResult(State);

                            // Returns when the connection ends; the finally below then closes the
                            // socket if it is still open.
                            await JoinAsync(socket, cancellationToken).ConfigureAwait(false);
                        }
                        finally
                        {
                            Telemetry.Telemetry.TrackTrace($"Closing connection to {uri.Authority}");

                            // Passes the caller's token, so cancellation also cuts the close
                            // handshake short.
                            await CloseSocketAsync(socket, cancellationToken)
                                .ConfigureAwait(false);
                        }
                    }
                    catch (WebSocketException e) when (State == WebSocketState.Connecting &&
                                                       e.WebSocketErrorCode == WebSocketError.ConnectionClosedPrematurely)
                    {
                        // handshake failure occurs when the remote server say no i.e. authentication error.
                        Telemetry.Telemetry.TrackTrace($"Remote server rejected the connection: {uri.Authority}",
                            TorrinixLogLevel.Warning);

                        // A handshake rejection is final: callers waiting for the connection
                        // receive the WebSocketException, and no retry follows.
                        connectedCompletionSource.SetException(e);
                        return;
                    }
                    catch (WebSocketException e) when (e.HResult == -2147467259)
                    {
                        // this is when the server is not running, or the internet is broken.
                        Telemetry.Telemetry.TrackTrace($"Remote server rejected the connection: {uri.Authority}",
                            TorrinixLogLevel.Warning);

                        // Also final: the source is failed with a wrapper that copies the socket
                        // error's message, and the loop stops without retrying.
                        connectedCompletionSource.SetException(new Exception(e.Message, e));
                        return;
                    }
                    catch (TaskCanceledException)
                    {
                        // Ends the loop quietly; the finally block below fails a completion source
                        // that is still pending.
                        Telemetry.Telemetry.TrackTrace($"The connection has been cancelled.",
                            TorrinixLogLevel.Warning);
                        return;
                    }
                    catch (Exception e)
                    {
                        // Any other failure, including one after the socket had opened, is tracked
                        // and retried.
                        operation.TrackException(e);

                        // A disposed stream skips the wait, and the while condition then ends the
                        // loop.
                        if (!disposed)
                        {
                            var now = DateTimeOffset.Now;

                            if (now - started >= resetDelay)
                            {
                                started = now;
                                attempt = 0;
                            }

                            // catch-all.
                            attempt++;

                            Telemetry.Telemetry.TrackTrace($"The connection will restart: Attempt {attempt}",
                                TorrinixLogLevel.Warning);

                            // Backoff before the next pass, driven by the attempt number within
                            // the current window.
                            await Retry.GradientWaitAsync(attempt, cancellationToken).ConfigureAwait(false);
                        }
                    }

                    // True after any pass that opened a socket, whether it ended normally or by an
                    // exception; failed connects leave State at Connecting and skip this block.
                    if (State != WebSocketState.Connecting)
                    {
                        Telemetry.Telemetry.TrackTrace($"Reset connection: {uri.Authority}");

                        // the connection is being restarted...
                        State = WebSocketState.Connecting;
                        // A completion source can be settled only once, so the next connection
                        // needs a new one.
                        connectedCompletionSource = new TaskCompletionSource<WebSocketState>();

                        await OnReconnectingAsync();
                    }
                }
            }
        }
        finally
        {
            // Cancellation while connecting or during a retry wait leaves the source pending, so it
            // is failed here, on every way out; a source that already holds a result keeps it.
            if (cancellationToken.IsCancellationRequested)
                connectedCompletionSource.TrySetException(new Exception("Connection has been cancelled"));
            // Ends the outer telemetry operation on every way out of the method.
            operation?.Dispose();
        }
    }

    protected void ThrowIfDisposed()
    {
        // Used by OnNextAsync to refuse writes after DisposeAsync.
        Guard.Throw.ObjectDisposedException(disposed, nameof(WebSocketStream<T>));
    }

    protected Task<WebSocketState> WaitForConnectionAsync()
    {
        // Returns the current source's task; a task obtained before a reconnect stays bound to the
        // old connection.
        return connectedCompletionSource.Task;
    }

    /// <summary>
    /// Derived classes use this to queue an outgoing message; unlike OnNextAsync, it honours a
    /// token while waiting for the lock and does not check for disposal first.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    protected async Task WriteToStreamAsync(T message, CancellationToken cancellationToken)
    {
        // Throws OperationCanceledException if the token fires before the lock is free, leaving
        // nothing written.
        await semaphoreSlim.WaitAsync(cancellationToken).ConfigureAwait(false);

        try
        {
            // Send any messages that are being sent as they arrive.
            await outgoingPipe.Writer.WriteObjectAsync(message).ConfigureAwait(false);
        }
        finally
        {
            semaphoreSlim.Release();
        }
    }

    /// <summary>
    /// Sends a normal close frame if the socket is still open and leaves other states alone. Close
    /// failures are recorded rather than thrown to the caller's finally block.
    /// </summary>
    private async Task CloseSocketAsync(WebSocket socket, CancellationToken cancellationToken = default)
    {
        // This also allows us to track these dependencies by 'opening' and 'closing' the socket stream.

        var operation = Telemetry.Telemetry.TrackOperation<ClientWebSocketStream>();
        try
        {
            if (socket.State == WebSocketState.Open)
            {
                try
                {
                    await socket.CloseAsync(WebSocketCloseStatus.NormalClosure, "closing", cancellationToken)
                        .ConfigureAwait(false);
                    return;
                }
                catch (WebSocketException c) when (c.WebSocketErrorCode == WebSocketError.InvalidState)
                {
                    // InvalidState means the socket left the Open state before the close finished;
                    // it is logged as a warning, not as an exception.
                    Telemetry.Telemetry.TrackTrace($"CloseSocketAsync: {c.Message}", TorrinixLogLevel.Warning);
                    return;
                }
                catch (Exception x)
                {
                    operation.TrackException(x);
                    return;
                }
            }
        }
        finally
        {
            operation?.Dispose();
        }
    }

    /// <summary>
    /// Sole reader of the incoming pipe: it parses complete messages out of the bytes that have
    /// arrived and keeps partial ones for the next read.
    /// </summary>
    private async Task HandleIncomingMessagesAsync(CancellationToken cancellationToken)
    {
        var operation = Telemetry.Telemetry.TrackOperation<WebSocketStream<T>>();
        try
        {
            // Disposes this stream when the loop ends, whether by completion, cancellation or an
            // exception, which also stops StartClientAsync from reconnecting.
            await using (this)
            {
                while (!cancellationToken.IsCancellationRequested)
                {
                    // Cancellation throws here, ending the pump through the using block above.
                    var result = await incomingPipe.Reader.ReadAsync(cancellationToken)
                        .ConfigureAwait(false);

                    var buffer = result.Buffer;
                    // Starts at the buffer's beginning, so AdvanceTo consumes nothing if no
                    // message is parsed.
                    var consumed = buffer.GetPosition(0);

                    try
                    {
                        if (!buffer.IsEmpty)
                        {
                            try
                            {
                                // Example: with two full messages and half of a third buffered,
                                // two passes parse and slice off the first two, and the third pass
                                // reports Incomplete and stops the loop.
                                do
                                {
                                    // process the incoming stream.
                                    var parsed = ParseMessage(buffer, out consumed);
                                    if (parsed == ParseResult.Incomplete)
                                        break;

                                    // Drops the parsed bytes so the next ParseMessage call starts
                                    // at the following message.
                                    buffer = buffer.Slice(consumed, buffer.End);
                                } while (!consumed.Equals(buffer.End));
                            }
                            catch (Exception e)
                            {
                                // A parse error is recorded and the rest of this read is
                                // abandoned, but the pump keeps running.
                                operation.TrackException(e);
                            }
                        }

                        // IsCompleted means the pipe's writer has completed, so no more bytes will
                        // arrive.
                        if (result.IsCompleted) break;
                    }
                    finally
                    {
                        // Every ReadAsync must be matched by AdvanceTo, even on break or an
                        // exception, or the next read throws. Marking all as examined makes the
                        // next read wait for new bytes instead of returning a partial message at once.
                        incomingPipe.Reader.AdvanceTo(consumed, buffer.End);
                    }
                }
            }
        }
        finally
        {
            operation?.Dispose();
        }
    }

    /// <summary>
    /// Copies socket frames into the incoming pipe until a close frame arrives, the pipe stops
    /// accepting data, or a receive fails. Receives use no token, so they end only by a close or by
    /// JoinAsync aborting the socket.
    /// </summary>
    private async Task ReadFromSocketAsync(WebSocket socket)
    {
        bool error = false;

        try
        {
            do
            {
                // A zero-length receive waits for data without holding pipe memory, so an idle
                // connection does not tie up a buffer.
                var probe = await socket.ReceiveAsync(Memory<byte>.Empty, CancellationToken.None)
                    .ConfigureAwait(false);

                if (probe.MessageType == WebSocketMessageType.Close)
                {
                    // Any close status other than NormalClosure becomes an exception, which the
                    // catch below records as an error.
                    if (socket.CloseStatus != WebSocketCloseStatus.NormalClosure)
                        throw new InvalidOperationException(
                            $"WebSocket closed with error: {socket.CloseStatus}.");

                    return;
                }


                // Requests a buffer of any size from the pipe; the receive fills as much of it as
                // the frame supplies.
                var memory = incomingPipe.Writer.GetMemory(0);

                var result = await socket.ReceiveAsync(memory, CancellationToken.None)
                    .ConfigureAwait(false);

                // The WebSocket is closed. Break out of the read loop.
                if (result.MessageType == WebSocketMessageType.Close)
                {
                    if (socket.CloseStatus != WebSocketCloseStatus.NormalClosure)
                        throw new InvalidOperationException(
                            $"WebSocket closed with error: {socket.CloseStatus}.");

                    return;
                }

                // Commits only the bytes actually received.
                incomingPipe.Writer.Advance(result.Count);

                // Publishes the bytes to the pump; the flush can wait when the pump falls behind,
                // which applies back-pressure to the socket.
                var flushResult = await incomingPipe.Writer.FlushAsync().ConfigureAwait(false);

                // Completed means the pipe's reader has completed; canceled means JoinAsync called
                // CancelPendingFlush.
                if (flushResult.IsCompleted || flushResult.IsCanceled)
                    break;
            } while (true);
        }
        catch (OperationCanceledException)
        {
        }
        catch (Exception)
        {
            // Abnormal closes and other receive failures are flagged instead of rethrown, so the
            // task still ends normally.
            error = true;
        }
        finally
        {
            // After an error not caused by JoinAsync's abort, one more flush is issued to the
            // pump.
            if (error && !aborted)
                await incomingPipe.Writer.FlushAsync().ConfigureAwait(false);
        }
    }

    /// <summary>
    /// Sends everything queued in the outgoing pipe as text until cancelled, told to stop, or the
    /// socket becomes unusable, then closes the socket's output side.
    /// </summary>
    private async Task WriteToSocketAsync(WebSocket socket, CancellationToken cancellationToken)
    {
        Exception? error = null;

        var operation = Telemetry.Telemetry.TrackOperation<WebSocketStream<T>>();

        try
        {
            try
            {
                while (!cancellationToken.IsCancellationRequested)
                {
                    var result = await outgoingPipe.Reader.ReadAsync(cancellationToken)
                        .ConfigureAwait(false);

                    var buffer = result.Buffer;

                    try
                    {
                        // Set by JoinAsync's CancelPendingRead once the server side has ended.
                        if (result.IsCanceled)
                            break;

                        if (!buffer.IsEmpty)
                            try
                            {
                                if (ws(socket))
                                {
                                    // The whole buffer read here is passed to a single SendAsync
                                    // call as Text, so buffer boundaries rather than object
                                    // boundaries decide what goes out together.
                                    await WebSocketExtensions.SendAsync(socket, buffer, WebSocketMessageType.Text, cancellationToken)
                                        .ConfigureAwait(false);
                                    // Skips the IsCompleted check below; the finally still runs,
                                    // so the sent bytes are consumed.
                                    continue;
                                }
                                else
                                    break;
                            }
                            catch (Exception exc)
                            {
                                // Errors after an abort are expected from the abort itself and are
                                // not tracked.
                                if (!aborted) operation.TrackException(exc);
                                // Send failures break without setting error, so the close below
                                // still reports NormalClosure.
                                break;
                            }

                        if (result.IsCompleted)
                            break;
                    }
                    finally
                    {
                        // Consumes the whole buffer on every path, including unsent data after a
                        // break.
                        outgoingPipe.Reader.AdvanceTo(buffer.End);
                    }
                }
            }
            catch (OperationCanceledException oce)
            {
                // Cancellation is kept as the error, so the close status below becomes
                // InternalServerError.
                error = oce;
            }
            catch (Exception exc)
            {
                operation.TrackException(exc);
                error = exc;
            }
        }
        finally
        {
            // CloseOutputAsync sends a close frame but leaves receiving open, so the reader loop
            // can still see the server's close.
            if (ws(socket))
            {
                try
                {
                    await socket.CloseOutputAsync(
                        error is null
                            ? WebSocketCloseStatus.NormalClosure
                            : WebSocketCloseStatus.InternalServerError,
                        string.Empty,
                        CancellationToken.None).ConfigureAwait(false);
                }
                catch (Exception exc)
                {
                    // Close failures are recorded and swallowed, so the writer task ends normally.
                    operation.TrackException(exc);
                }
            }

            operation?.Dispose();
        }

        // Open or Connecting counts as usable both for sending and for closing.
        static bool ws(WebSocket ws)
        {
            return ws.State == WebSocketState.Open || ws.State == WebSocketState.Connecting;
        }
    }
}
