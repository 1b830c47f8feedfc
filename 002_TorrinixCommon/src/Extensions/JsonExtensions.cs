/*
 * Serializes graph objects to JSON and either prints them to the console under a heading or
 * returns them as a string. Each method opens the enclosing object or array itself and lets ToJson
 * write only the members inside it. It then flushes the writer before reading the output, because
 * the writer buffers until flushed. In the console methods, T is used only for its full type name
 * in the heading.
 */
using System.Buffers;
using System.Text;
using System.Text.Json;
using Torrinix.Graph;
using Torrinix.Graph.Edges;
using Torrinix.Graph.Vertices;
using Torrinix.Text.Json;

namespace Torrinix.Common.Extensions;

public static class JsonExtensions
{
    public static async Task ToConsoleAsync<T>(this IGraphSerializable value, CancellationToken cancellationToken = default)
    {
        // 4096 is only the starting capacity; the buffer writer grows as more JSON is written.
        ArrayBufferWriter<byte> bufferWriter = new(4096);
        using Utf8JsonWriter jsonWriter = new (bufferWriter, new JsonWriterOptions { Indented = true });

        jsonWriter.WriteStartObject();
        value.ToJson(jsonWriter);
        jsonWriter.WriteEndObject();
        // Without this flush WrittenMemory could be empty or partial, because Utf8JsonWriter keeps
        // pending bytes in its own buffer.
        await jsonWriter.FlushAsync(cancellationToken);
        Console.WriteLine();
        Console.WriteLine("Results for operation: '" + typeof(T).FullName + "':");
        // The buffer holds UTF-8 bytes, so they are decoded to text before printing.
        Console.WriteLine(Encoding.UTF8.GetString(bufferWriter.WrittenMemory.Span));
        Console.WriteLine();
    }
    
    /// <summary>
    /// Same as the single-object form, but a "children" array follows value's members inside the
    /// same object.
    /// </summary>
    public static async Task ToConsoleAsync<T>(this IGraphSerializable value, IEnumerable<IGraphSerializable> children, CancellationToken cancellationToken = default)
    {
        ArrayBufferWriter<byte> bufferWriter = new(4096);
        using Utf8JsonWriter jsonWriter = new (bufferWriter, new JsonWriterOptions { Indented = true });

        jsonWriter.WriteStartObject();
        value.ToJson(jsonWriter);
        jsonWriter.WriteObjectArray("children", children);
        jsonWriter.WriteEndObject();
        await jsonWriter.FlushAsync(cancellationToken);
        Console.WriteLine();
        Console.WriteLine("Results for operation: '" + typeof(T).FullName + "':");
        Console.WriteLine(Encoding.UTF8.GetString(bufferWriter.WrittenMemory.Span));
        Console.WriteLine();
    }
    
    /// <summary>
    /// Writes propertyName as an array in which each element is one object holding the vertex's
    /// members followed by that vertex's edges under "edges"; an empty sequence yields an empty
    /// array.
    /// </summary>
    private static void WriteObjectArray<TVertex, TEdge>(
        this Utf8JsonWriter jsonWriter, 
        string propertyName, 
        IEnumerable<(TVertex vertex, IEnumerable<TEdge> edges)> children) 
        where TVertex : Vertex
        where TEdge : Edge
    {
        jsonWriter.WriteStartArray(propertyName);

        foreach (var tuple in children)
        {
            jsonWriter.WriteStartObject();
            tuple.vertex.ToJson(jsonWriter);
            jsonWriter.WriteObjectArray("edges", tuple.edges);
            jsonWriter.WriteEndObject();
        }
        
        jsonWriter.WriteEndArray();
    }
    
    /// <summary>
    /// Output shape: { value members, "children": [ { vertex members, "edges": [...] }, ... ] }.
    /// </summary>
    public static async Task ToConsoleAsync<T, TVertex, TEdge>(
        this IGraphSerializable value, 
        IEnumerable<(TVertex vertex, IEnumerable<TEdge> edges)> children, 
        CancellationToken cancellationToken = default) 
        where TVertex : Vertex
        where TEdge : Edge
    {
        ArrayBufferWriter<byte> bufferWriter = new(4096);
        using Utf8JsonWriter jsonWriter = new (bufferWriter, new JsonWriterOptions { Indented = true });

        jsonWriter.WriteStartObject();
        value.ToJson(jsonWriter);
        // Called as a static method so that the tuple-typed WriteObjectArray declared in this
        // class is the one used.
        WriteObjectArray(jsonWriter, "children", children);
        jsonWriter.WriteEndObject();
        await jsonWriter.FlushAsync(cancellationToken);
        Console.WriteLine();
        Console.WriteLine("Results for operation: '" + typeof(T).FullName + "':");
        Console.WriteLine(Encoding.UTF8.GetString(bufferWriter.WrittenMemory.Span));
        Console.WriteLine();
    }

    /// <summary>
    /// Prints a top-level JSON array with each item wrapped in its own object; an empty sequence
    /// prints an empty array. The larger 8192 starting capacity only reduces regrowth.
    /// </summary>
    public static async Task ToConsoleAsync<T>(this IEnumerable<IGraphSerializable> value, CancellationToken cancellationToken = default)
    {
        ArrayBufferWriter<byte> bufferWriter = new(8192);
        using Utf8JsonWriter jsonWriter = new (bufferWriter, new JsonWriterOptions { Indented = true });

        jsonWriter.WriteStartArray();

        foreach (var item in value)
        {
            jsonWriter.WriteStartObject();
            item.ToJson(jsonWriter);
            jsonWriter.WriteEndObject();
        }

        jsonWriter.WriteEndArray();
        await jsonWriter.FlushAsync(cancellationToken);
        Console.WriteLine();
        Console.WriteLine("Results for operation: '" + typeof(T).FullName + "':");
        Console.WriteLine(Encoding.UTF8.GetString(bufferWriter.WrittenMemory.Span));
        Console.WriteLine();
    }

    /// <summary>
    /// Returns compact, unindented JSON for one object; this method takes no cancellation token.
    /// </summary>
    public static async Task<string> ToJsonStringAsync(this IGraphSerializable graphSerializable)
    {
        using var stream = new MemoryStream();
        using var jsonWriter = new Utf8JsonWriter(stream);

        jsonWriter.WriteStartObject();
        graphSerializable.ToJson(jsonWriter);
        jsonWriter.WriteEndObject();
        // Flushing before ToArray is required; otherwise buffered bytes would be missing from the
        // stream.
        await jsonWriter.FlushAsync();

        return Encoding.UTF8.GetString(stream.ToArray());
    }
}
