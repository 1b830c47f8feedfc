/*
 * Builds batches of items as nested JSON arrays and sends each batch over HTTP once its written
 * bytes pass 2048, on an explicit flush, or on disposal. A private writer opens two nested arrays
 * when created, appends one object per item, and closes both arrays just before sending. A
 * one-slot semaphore serializes adding, flushing and disposing, so the swap of the current batch
 * in the core flush never overlaps another call. Each send fetches a fresh resource token, tracks
 * the request charge and adds the server-reported count to Saved. Failures inside a send are
 * recorded on the telemetry operation and not rethrown.
 */
using System;
using System.Buffers;
using System.Net.Http;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Torrinix.Graph;
using Torrinix.Telemetry;
using Microsoft.Extensions.Logging;

#pragma warning disable CA2007
#pragma warning disable CA1506

namespace Torrinix.Client.Graph;

using Telemetry = Torrinix.Telemetry.Telemetry;

sealed class CosmosBatchBuilder<T>(Func<ValueTask<IResourceToken>> tokenProvider, HttpClient httpClient, ILoggerFactory loggerFactory) : IAsyncDisposable
    where T : IJsonSerialize
{
    private readonly HttpClient httpClient = httpClient;
    private readonly ILogger logger = loggerFactory.CreateLogger<CosmosBatchBuilder<T>>();
    private readonly Func<ValueTask<IResourceToken>> tokenProvider = tokenProvider;
    /// <summary>
    /// An initial count of one lets only one caller at a time run the add, flush or dispose bodies,
    /// which guards both the current writer and Saved.
    /// </summary>
    private readonly SemaphoreSlim semaphoreSlim = new SemaphoreSlim(1);
    /// <summary>
    /// Replaced by a fresh writer on each non-empty flush, so this field always holds the batch
    /// still being filled.
    /// </summary>
    private BufferWriter bufferWriter = new BufferWriter(3 * 1024);
    private bool disposed;

    public int Saved { get; private set; }

    public async Task AddAsync(T value)
    {
        await semaphoreSlim.WaitAsync().ConfigureAwait(false);

        try
        {
            ThrowIfDisposed();
            await bufferWriter.AddAsync(value).ConfigureAwait(false);

            // Checked after the item is written, so a batch can pass 2048 by up to one item: at
            // 2000 bytes, adding a 100-byte item gives 2100, which triggers a send.
            if (bufferWriter.ArrayBufferWriter.WrittenCount > 2048)
            {
                await FlushCoreAsync().ConfigureAwait(false);
            }
        }
        finally
        {
            semaphoreSlim.Release();
        }
    }

    public async ValueTask DisposeAsync()
    {
        // Exits early without touching the semaphore, which is disposed below; the second check
        // inside the lock covers a caller that passed this one while another disposal was running.
        if (disposed)
        {
            return;
        }

        await semaphoreSlim.WaitAsync().ConfigureAwait(false);

        try
        {
            if (disposed)
            {
                return;
            }

            await FlushCoreAsync().ConfigureAwait(false);
            bufferWriter.Dispose();
            disposed = true;
        }
        finally
        {
            semaphoreSlim.Release();
        }

        // Done after the finally block so that the release happens first.
        semaphoreSlim.Dispose();
    }

    public async ValueTask FlushAsync()
    {
        await semaphoreSlim.WaitAsync().ConfigureAwait(false);

        try
        {
            await FlushCoreAsync().ConfigureAwait(false);
        }
        finally
        {
            semaphoreSlim.Release();
        }
    }

    private async ValueTask FlushCoreAsync()
    {
        if (bufferWriter.Pending > 0)
        {
            // Swapping before sending leaves an open, empty batch in place, and the old batch is
            // closed, sent and then disposed.
            BufferWriter old = bufferWriter;
            bufferWriter = new BufferWriter(3 * 1024);
            await DispatchBatchAsync(old).ConfigureAwait(false);
            old.Dispose();
        }
    }

    private void ThrowIfDisposed()
    {
        if (disposed)
        {
            throw new ObjectDisposedException(GetType().FullName);
        }
    }

    private async ValueTask DispatchBatchAsync(BufferWriter bufferWriter)
    {
        using IDependencyTelemetry operation = Telemetry.TrackOperation<CosmosRestClient>();

        try
        {
            // Closes both arrays, which must happen before the buffer is wrapped as content, or
            // the request body would be incomplete JSON.
            await bufferWriter.FlushAsync().ConfigureAwait(false);
            IResourceToken resourceToken = await tokenProvider().ConfigureAwait(false);

            using HttpRequestMessage msg =
                CosmosRestClient.GetHttpRequestMessage(resourceToken);

            using HttpContent content = bufferWriter.AsHttpContent();
            msg.Content = content;

            using HttpResponseMessage httpResponse = await httpClient.SendAsync(msg).ConfigureAwait(false);

            CosmosRestClient.TrackRequestCharge(httpResponse, operation);

            logger.LogOperation(LogLevel.Trace,
                bufferWriter.ArrayBufferWriter.WrittenMemory,
                s => $"Batch Buffer: {System.Text.Encoding.UTF8.GetString(s.Span.ToArray())}");

            int saved = await CosmosRestClient.GetBatchResultAsync(httpResponse).ConfigureAwait(false);
            Saved += saved;

            // The server may report fewer saved items than were written, and only a warning is
            // logged in that case.
            if (saved != bufferWriter.Pending)
            {
                logger.LogOperation(LogLevel.Warning,
                    (saved, bufferWriter.Pending),
                    s => $"Only {s.saved} of {s.Pending} were saved");
            }
        }
        catch (Exception ex)
        {
            // Not rethrown, so callers of add or flush carry on, and Saved gains nothing when the
            // failure comes before the result is read.
            operation.TrackException(ex);
        }
    }

    private sealed class BufferWriter : IDisposable
    {
        private int pending;

        public BufferWriter(int bufferLength)
        {
            ArrayBufferWriter = new ArrayBufferWriter<byte>(bufferLength);
            Utf8JsonWriter = new Utf8JsonWriter(ArrayBufferWriter);
            Utf8JsonWriter.WriteStartArray(); // Array of http requests
            Utf8JsonWriter.WriteStartArray(); // Operations
        }

        public ArrayBufferWriter<byte> ArrayBufferWriter { get; }

        public int Pending => pending;

        public Utf8JsonWriter Utf8JsonWriter { get; }

        /// <summary>
        /// The flush commits the bytes to the array writer, so WrittenCount is up to date for the
        /// size check in the outer add. Returns the pending count after this item.
        /// </summary>
        public async Task<int> AddAsync(T value)
        {
            Utf8JsonWriter w = Utf8JsonWriter;

            w.WriteStartObject(); // Http request operation
            value.ToJson(w);
            w.WriteEndObject();

            await w.FlushAsync().ConfigureAwait(false);
            return Interlocked.Increment(ref pending);
        }

        public HttpContent AsHttpContent()
        {
            // The content refers to the written bytes, so the writer must not be disposed until
            // the send is finished.
            return new ReadOnlyMemoryContent(ArrayBufferWriter.WrittenMemory);
        }

        public void Dispose()
        {
            Utf8JsonWriter.Dispose();
        }

        public async Task FlushAsync()
        {
            Utf8JsonWriter.WriteEndArray();
            Utf8JsonWriter.WriteEndArray();
            await Utf8JsonWriter.FlushAsync().ConfigureAwait(false);
        }
    }
}
