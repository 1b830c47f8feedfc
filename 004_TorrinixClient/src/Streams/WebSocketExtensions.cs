/*
 * Helpers for sending to a WebSocket and writing JSON into a pipe. SendAsync sends a
 * ReadOnlySequence as one WebSocket message: a single segment goes out directly, while a
 * multi-segment buffer is sent frame by frame with only the last frame marked as end of message.
 * WriteObjectAsync serializes an IJsonSerialize object as a JSON object into a PipeWriter, flushes
 * the JSON writer and the pipe, and returns the number of bytes written.
 */
using System.Buffers;
using System.IO.Pipelines;
using System.Net.WebSockets;
using System.Runtime.CompilerServices;
using System.Text.Json;

using Torrinix.Graph;

namespace Torrinix.Client.Streams
{
    internal static class WebSocketExtensions
    {
        public static ValueTask SendAsync(this WebSocket webSocket, ReadOnlySequence<byte> buffer, WebSocketMessageType webSocketMessageType, CancellationToken cancellationToken = default)
        {
            if (buffer.IsSingleSegment)
            {
                return webSocket.SendAsync(buffer.First, webSocketMessageType, true, cancellationToken);
            }

            return SendMultiSegmentAsync(webSocket, buffer, webSocketMessageType, cancellationToken);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static async Task<long> WriteObjectAsync<T>(this PipeWriter pipeWriter, T value) where T : class, IJsonSerialize
        {
            // A null value throws before anything is written to the pipe.
            value = value is not null ? value : throw new ArgumentNullException(nameof(value));

            var writer = new Utf8JsonWriter(pipeWriter);

            try
            {
                // The braces are written here around whatever ToJson emits.
                writer.WriteStartObject();
                value.ToJson(writer);
                writer.WriteEndObject();
                writer.Flush();

                await pipeWriter.FlushAsync().ConfigureAwait(false);

                // The bytes this writer has flushed, which equals the size of the serialized
                // object.
                return writer.BytesCommitted;
            }
            finally
            {
                if (writer is not null)
                {
                    writer.Dispose();
                }
            }
        }

        private static async ValueTask SendMultiSegmentAsync(WebSocket webSocket, ReadOnlySequence<byte> buffer, WebSocketMessageType webSocketMessageType, CancellationToken cancellationToken = default)
        {
            var position = buffer.Start;
            // One segment is held back so the loop knows which one is last. Example: for segments
            // A, B and C, A and B are sent with endOfMessage false and then C with true.
            buffer.TryGet(ref position, out var previous, advance: true);

            while (buffer.TryGet(ref position, out var segment, advance: true))
            {
                await webSocket.SendAsync(previous, webSocketMessageType, endOfMessage: false, cancellationToken).ConfigureAwait(false);

                previous = segment;
            }

            await webSocket.SendAsync(previous, webSocketMessageType, endOfMessage: true, cancellationToken).ConfigureAwait(false);
        }
    }
}
