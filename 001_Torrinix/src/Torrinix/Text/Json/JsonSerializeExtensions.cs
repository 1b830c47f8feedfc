/*
 * Turns IJsonSerialize values into JSON bytes, and parses streams or HTTP content back into a
 * JsonDocument. Each value's ToJson writes only members, so every path here wraps it in
 * WriteStartObject and WriteEndObject. JsonStream buffers the result in a MemoryStream rewound to
 * the start, ready to be read or passed wherever a Stream is expected.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using System.Threading.Tasks;

using Torrinix.Graph;

namespace Torrinix.Text.Json;

public static class JsonSerializeExtensions
{
    public sealed class JsonStream : IDisposable
    {
        private readonly Utf8JsonWriter writer;

        private bool disposed;

        public JsonStream(IJsonSerialize value)
        {
            Stream         = new MemoryStream();
            this.writer    = new Utf8JsonWriter(Stream);
            
            writer.WriteStartObject();
            value.ToJson(this.writer);
            writer.WriteEndObject();
            
            // Pushes the writer's buffered bytes into Stream. The seek that follows lets a reader
            // start at offset zero instead of at the end.
            writer.Flush();
            
            Stream.Seek(0, SeekOrigin.Begin);
        }

        public JsonStream(IEnumerable<IJsonSerialize> value)
        {
            Stream = new MemoryStream();
            this.writer = new Utf8JsonWriter(Stream);

            // Two array levels are opened, so two values yield [[{...},{...}]] and an empty
            // sequence yields [[]].
            writer.WriteStartArray();
            writer.WriteStartArray();
            
            foreach (var element in value)
            {
                writer.WriteStartObject();
                element.ToJson(this.writer);
                writer.WriteEndObject();
            }
            
            writer.WriteEndArray();
            writer.WriteEndArray();
            
            writer.Flush();

            Stream.Seek(0, SeekOrigin.Begin);
        }

        public MemoryStream Stream { get; }

        /// <summary>
        /// Returns the same MemoryStream, not a copy, so disposing the JsonStream also disposes
        /// what a caller got from this conversion.
        /// </summary>
        public static implicit operator Stream(JsonStream value)
        {
            return value.Stream;
        }

        public void Dispose()
        {

            // A second Dispose call returns here without disposing the writer or stream again.
            if (this.disposed) return;

            this.disposed = true;

            this.writer.Dispose();

            this.Stream.Dispose();
        }
    }

    public static JsonStream ToCosmosParameterStream(this IEnumerable<IJsonSerialize> value)
    {
        return new JsonStream(value);
    }

    public static JsonStream ToStream(this IJsonSerialize value)
    {
        return new JsonStream(value);
    }

    public static async Task CopyToStreamAsync(this IJsonSerialize value, Stream stream)
    {
        using Utf8JsonWriter writer = new Utf8JsonWriter(stream);

        writer.WriteStartObject();
        
        value.ToJson(writer);

        writer.WriteEndObject();

        await writer.FlushAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// The returned JsonDocument does not depend on the content stream, which is disposed here once
    /// parsing ends. The caller must dispose the document.
    /// </summary>
    public static async Task<JsonDocument> ToJsonAsync(this System.Net.Http.HttpContent content)
    {
        using Stream stream = await content.ReadAsStreamAsync().ConfigureAwait(false);

            return await stream.ToJsonAsync().ConfigureAwait(false);
    }

    public static JsonDocument ToJson(this Stream stream)
    {
        return JsonDocument.Parse(stream);
    }

    public static Task<JsonDocument> ToJsonAsync(this Stream stream)
    {
        return JsonDocument.ParseAsync(stream);
    }
}
