/*
 * Splits a byte stream into separate top-level JSON objects by tracking brace depth and string
 * state, then hands each complete object to a subclass. ParseMessage first scans the first segment
 * alone; only when an object runs past it does it walk later segments with the carried depth and
 * string state, copy the pieces into one pooled buffer and dispatch that. The reported consumed
 * position tells the caller how far the bytes were used, and stays at the buffer start on
 * Incomplete. The generic subclass parses each object with JsonDocument, converts its root through
 * a supplied delegate and passes the result to OnNextAsync.
 */
using Torrinix.Telemetry;
using Microsoft.Extensions.Logging;
using System.Buffers;
using System.Text;
using System.Text.Json;

namespace Torrinix.Streams;

public abstract class JsonParser
{
    /// <summary>
    /// These ASCII bytes are compared straight against UTF-8 data, which works because bytes of
    /// multi-byte UTF-8 sequences are never below 0x80.
    /// </summary>
    private const byte BYTEEND = (byte)'}';
    private const byte BYTESTART = (byte)'{';
    private const byte BYTEQUOTE = (byte)'"';
    private const byte BYTEESCAPE = (byte)'\\';

    protected JsonParser(ILoggerFactory loggerFactory)
    {
        // The category comes from GetType(), so it names the concrete derived parser.
        Logger = loggerFactory.CreateLogger(GetType());
    }

    protected ILogger Logger { get; }

    public ParseResult ParseMessage(ReadOnlySequence<byte> buffer, out SequencePosition consumed)
    {
        // Only the first segment is decoded here, not the whole sequence.
        Telemetry.Telemetry.TrackTrace($"{nameof(JsonParser)}: Raw Buffer:: {Encoding.UTF8.GetString(buffer.First.Span.ToArray())}", TorrinixLogLevel.Trace);

        // fast path!
        var result = ParseSingleSegment(buffer, out consumed, out var pendingBraces, out var inString, out var escaped);
        // A Completed object has already been dispatched. A single segment that is Incomplete has
        // nothing further to scan, and consumed stays at position 0.
        if (result == ParseResult.Completed || buffer.IsSingleSegment) { return result; }

        // de-fragmentation!
        List<ReadOnlyMemory<byte>> segments = new();
        var firstSegment = buffer.First;
        segments.Add(firstSegment);
        // The first segment is kept whole, so totalLength counts from the buffer start and
        // consumed lands just after the closing brace. For a first segment {"a": (5 bytes) and a
        // second 1}xx, the second yields end 1, slice length 2, totalLength 7 and joined text
        // {"a":1}.
        var totalLength = firstSegment.Length;
        var position = buffer.GetPosition(firstSegment.Length);
        Telemetry.Telemetry.TrackTrace($"{nameof(JsonParser)}: Segment {segments.Count}: {Encoding.UTF8.GetString(firstSegment.Span.ToArray())}", TorrinixLogLevel.Trace);
        while (result == ParseResult.Incomplete && buffer.TryGet(ref position, out var segment))
        {
            // Depth and string state resume from where the previous segment stopped. With depth
            // already above zero, start stays 0 and the slice begins at the segment's first byte.
            result = ParseMessage(segment.Span, ref pendingBraces, ref inString, ref escaped, out var start, out var end);
            if (result == ParseResult.Incomplete)
            {
                segments.Add(segment);
                Telemetry.Telemetry.TrackTrace($"{nameof(JsonParser)}: Parse.Incomplete Segment {segments.Count}: {Encoding.UTF8.GetString(segment.Span.ToArray())}", TorrinixLogLevel.Trace);
            }
            else
            {
                Telemetry.Telemetry.TrackTrace($"{nameof(JsonParser)}: Parse.Completed start :{start} end: {end}", TorrinixLogLevel.Trace);
                var sliceIndex = start;
                // Bytes after the closing brace are left out and stay unconsumed for a later call.
                segment = segment.Slice(sliceIndex, 1 + end - sliceIndex);
                segments.Add(segment);
                Telemetry.Telemetry.TrackTrace($"{nameof(JsonParser)}: Parse.Completed Segment {segments.Count}: {Encoding.UTF8.GetString(segment.Span.ToArray())}", TorrinixLogLevel.Trace);
            }
            totalLength += segment.Length;
        }

        if (result == ParseResult.Incomplete)
        {
            // Nothing is consumed, so the caller keeps every byte for a scan once more data
            // arrives.
            consumed = buffer.Start;
            return result;
        }

        consumed = buffer.GetPosition(totalLength, buffer.Start);
        ReadOnlyMemory<byte> joinedBuffer;

        // Rented memory can be longer than requested, hence the slice to totalLength below. The
        // owner is disposed when this method returns, so DispatchMessage must not hold the buffer
        // after it returns.
        using var owner = MemoryPool<byte>.Shared.Rent(totalLength);
        var memory = owner.Memory;
        var offset = 0;

        for (var i = 0; i < segments.Count; i++)
        {
            var segment = segments[i];
            Telemetry.Telemetry.TrackTrace($"{nameof(JsonParser)}: Write to offset: {offset} {Encoding.UTF8.GetString(segment.Span.ToArray())}", TorrinixLogLevel.Trace);
            segment.CopyTo(memory[offset..]);
            offset += segment.Length;
        }

        joinedBuffer = memory[..totalLength];

        Telemetry.Telemetry.TrackTrace($"{nameof(JsonParser)}: To Dispatch: {Encoding.UTF8.GetString(joinedBuffer.Span.ToArray())}", TorrinixLogLevel.Trace);

        // Process the buffer now that we have a full message to work with
        DispatchMessage(joinedBuffer);

        return result;
    }

    protected abstract void DispatchMessage(ReadOnlyMemory<byte> buffer);

    /// <summary>
    /// Counts braces from a running depth in openBraces, so a later piece can resume where the last
    /// stopped. start is the first '{' seen at depth zero and end is its matching '}'. For "
    /// {\"a\":1}" that gives start 2 and end 8. A '}' at depth zero is passed over; running out of
    /// bytes gives Incomplete. Braces inside JSON strings are not counted; inString and escaped
    /// carry the string state from one piece to the next.
    /// </summary>
    private static ParseResult ParseMessage(ReadOnlySpan<byte> buffer, ref int openBraces, ref bool inString, ref bool escaped, out int start, out int end)
    {
        start = 0;
        // end only means something on Completed; otherwise the whole span was scanned.
        end = buffer.Length - 1;

        for (var i = 0; i <= end; i++)
        {
            if (inString)
            {
                // The byte after a backslash is skipped, so an escaped quote does not close the
                // string.
                if (escaped)
                {
                    escaped = false;
                }
                else if (buffer[i] == BYTEESCAPE)
                {
                    escaped = true;
                }
                else if (buffer[i] == BYTEQUOTE)
                {
                    inString = false;
                }
            }
            else if (buffer[i] == BYTEQUOTE)
            {
                // A quote at depth zero does not start a string; only quotes inside an object do.
                if (openBraces > 0)
                {
                    inString = true;
                }
            }
            else if (buffer[i] == BYTESTART)
            {
                if (openBraces == 0)
                {
                    start += i;
                }
                openBraces++;
            }
            else if (buffer[i] == BYTEEND)
            {
                if (openBraces > 0)
                {
                    openBraces--;
                    if (openBraces == 0)
                    {
                        end = i;
                        return ParseResult.Completed;
                    }
                }
                else
                {
                    // A '}' at depth zero belongs to no message: it is passed over like any byte
                    // before a message's '{', and consumed with the next message.
                    continue;
                }
            }
        }

        return ParseResult.Incomplete;
    }

    private ParseResult ParseSingleSegment(ReadOnlySequence<byte> buffer, out SequencePosition consumed, out int pendingBraces, out bool inString, out bool escaped)
    {
        pendingBraces = 0;
        inString = false;
        escaped = false;
        if (ParseMessage(buffer.First.Span, ref pendingBraces, ref inString, ref escaped, out var start, out var end) == ParseResult.Completed)
        {
            // For bytes ab{}{ start is 2 and end 3, so consumed is position 4 and the trailing {
            // waits for the next call.
            consumed = buffer.GetPosition(end + 1);

            // The object lies wholly inside the first segment, so First returns the entire slice.
            ReadOnlyMemory<byte> memoryBuffer = buffer.Slice(start, 1 + end - start).First;

            Telemetry.Telemetry.TrackTrace($"{nameof(JsonParser)}: To Dispatch: {Encoding.UTF8.GetString(memoryBuffer.Span.ToArray())}", TorrinixLogLevel.Trace);

            // Process the buffer now that we have a full message to work with
            DispatchMessage(memoryBuffer);

            return ParseResult.Completed;
        }

        Telemetry.Telemetry.TrackTrace($"{nameof(JsonParser)}:ParseSingleSegment: Parse Incomplete", TorrinixLogLevel.Trace);
        // Incomplete releases nothing; the defragmenting path in ParseMessage resumes from the
        // returned state.
        consumed = buffer.GetPosition(0);

        return ParseResult.Incomplete;
    }
}

public abstract class JsonParser<T> : JsonParser, ITelemetryType
{
    /// <summary>
    /// Called while the JsonDocument is still open, so the returned T must not keep the JsonElement
    /// after DispatchMessage ends.
    /// </summary>
    private readonly Func<JsonElement, T> allocator;

    protected JsonParser(ILoggerFactory loggerFactory, Func<JsonElement, T> allocator)
        : base(loggerFactory)
    {
        this.allocator = allocator;
    }

    protected abstract Task OnNextAsync(T message);

    protected override void DispatchMessage(ReadOnlyMemory<byte> buffer)
    {
        using var dependencyTelemetry = Telemetry.Telemetry.TrackOperation<JsonParser<T>>(operation: nameof(DispatchMessage));
        try
        {
            using var document = JsonDocument.Parse(buffer);
            var element = allocator(document.RootElement);
            // The task is not awaited; it is handed to LogOnFailure with the logger at Warning
            // level, and DispatchMessage returns at once.
            OnNextAsync(element).LogOnFailure(Logger, LogLevel.Warning);
        }
        catch (Exception ex)
        {
            // A parse, conversion or synchronous OnNextAsync failure drops this object without
            // rethrowing, so ParseMessage still reports Completed and its bytes are consumed.
            dependencyTelemetry.TrackException(exception: ex);
            Telemetry.Telemetry.TrackTrace($"{nameof(JsonParser)}: Bad buffer: {Encoding.UTF8.GetString(buffer.Span.ToArray())}", TorrinixLogLevel.Warning);
        }
    }
}
