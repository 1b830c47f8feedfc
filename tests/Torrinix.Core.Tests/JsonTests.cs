/*
 * Checks the Torrinix JSON extensions: writing and reading enums through Utf8JsonWriter and
 * JsonElement, the converter factory round-tripping a RequestError through its interface, and the
 * Cosmos parameter stream.
 */
using System.Net;
using System.Text.Json;
using Torrinix.Graph;
using Torrinix.Text.Json;
using Xunit;

namespace Torrinix.Core.Tests;

public class JsonTests
{
    private enum Colour { Red, Green }

    /// <summary>
    /// Wraps whatever write does in one object. The writer is disposed, which flushes it, before
    /// the stream's bytes are parsed; without that, output still buffered would be missing.
    /// </summary>
    private static JsonDocument Write(Action<Utf8JsonWriter> write)
    {
        using var stream = new MemoryStream();
        using (var writer = new Utf8JsonWriter(stream))
        {
            writer.WriteStartObject();
            write(writer);
            writer.WriteEndObject();
        }
        return JsonDocument.Parse(stream.ToArray());
    }

    [Fact]
    public void Enums_are_written_as_numbers_or_names_and_read_back()
    {
        using var document = Write(w =>
        {
            // With a value, the nullable overloads write either a number or a name; with null they
            // write no property at all.
            w.SafeWriteEnum("n", (Colour?)Colour.Green);
            w.SafeWriteStringEnum("s", (Colour?)Colour.Green);
            w.SafeWriteEnum("absent", (Colour?)null);
        });
        var root = document.RootElement;
        Assert.Equal(JsonValueKind.Number, root.GetProperty("n").ValueKind);
        Assert.Equal(Colour.Green, root.GetEnum<Colour>("n"));
        Assert.Equal(Colour.Green, root.GetStringEnum<Colour>("s"));
        Assert.False(root.TryGetProperty("absent", out _));
    }

    [Fact]
    public void Request_error_round_trips_through_the_converter_factory()
    {
        var options = new JsonSerializerOptions();
        options.Converters.Add(new TorrinixJsonConverterFactory());
        IRequestError error = new RequestError("gone", HttpStatusCode.NotFound);

        var json = JsonSerializer.Serialize(error, options);
        var back = JsonSerializer.Deserialize<IRequestError>(json, options)!;

        // The message is written under the short key m.
        Assert.Contains("\"m\":\"gone\"", json);
        Assert.Equal("gone", back.ErrorMessage);
        Assert.Equal(HttpStatusCode.NotFound, back.StatusCode);
    }

    [Fact]
    public void Cosmos_parameter_stream_wraps_the_objects_in_an_argument_array()
    {
        IJsonSerialize[] values = [new RequestError("a", HttpStatusCode.OK), new RequestError("b", HttpStatusCode.OK)];
        // The two objects become one outer array, whose single item is the array holding both.
        using var document = ((Stream)JsonSerializeExtensions.ToCosmosParameterStream(values)).ToJson();
        var inner = Assert.Single(document.RootElement.EnumerateArray());
        Assert.Equal(2, inner.GetArrayLength());
    }
}
