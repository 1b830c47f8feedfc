using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Weather.WeatherProvider.Responses;

/// <summary>
/// Response for GetWeatherDataRequest.
/// </summary>
[XmlType(TypeName = "GetWeatherDataResponse", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record GetWeatherDataResponse : IGetWeatherDataResponse, IGraphSerializable, IXmlSerialize, IJsonSerialize
{
    /// <summary>
    /// Initializes a new instance of the <see cref="GetWeatherDataResponse" /> class.
    /// </summary>
    /// <param name="weatherValues">The weather values.</param>
    public GetWeatherDataResponse(IWeatherValue? weatherValues = default)
    {
        WeatherValues = weatherValues;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="GetWeatherDataResponse" /> class.
    /// </summary>
    /// <paramref name="json">The json element to read from.</paramref>
    internal GetWeatherDataResponse(JsonElement json)
    {
        // The property is optional; a missing "weatherValues" leaves WeatherValues null rather
        // than failing.
        WeatherValues = json.TryGetWeatherValue("weatherValues");
    }

    internal GetWeatherDataResponse(XmlElement xmlElement, string? defaultPrefix, XmlNamespaceManager? nsmgr)
    {
        // The caller's defaultPrefix is passed, so the child is looked up with the prefix the
        // caller supplied.
        WeatherValues = xmlElement.TryGetWeatherValueFromElement("weatherValues", defaultPrefix, nsmgr);
    }

    /// <summary>
    /// Gets or Sets weatherValues
    /// </summary>
    [JsonPropertyName("weatherValues")]
    [XmlElement(ElementName = "weatherValues")]
    public IWeatherValue? WeatherValues { get; init; }

    public override string ToString()
    {
        StringBuilder sb = new();
        sb.Append("GetWeatherDataResponse");
        sb.Append(" { ");
        // This mirrors the compiler-generated record ToString, adding a trailing space only when
        // members were printed.
        if (PrintMembers(sb))
        {
            sb.Append(' ');
        }
        sb.Append('}');
        return sb.ToString();
    }

    private bool PrintMembers(StringBuilder builder)
    {
        // This throws before a deeply nested WeatherValues can overflow the stack through
        // recursive ToString calls.
        RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("WeatherValues = ");
        builder.Append(WeatherValues);
        return true;
    }

    public void ToJson(Utf8JsonWriter writer) {
        // SafeWriteObject handles a null WeatherValues, so ToJson emits no property check of its
        // own.
        writer.SafeWriteObject("weatherValues", WeatherValues);
    }

    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The root element carries the 2030.5 namespace; children are then written with a null
        // namespace and inherit it.
        await writer.WriteStartElementAsync(prefix: null, "GetWeatherDataResponse", ns: "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// This type has no XML attributes, but the method stays so ToXmlAsync keeps the same
    /// attribute-then-element order as other types.
    /// </summary>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        return ValueTask.CompletedTask;
    }

    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await AsyncXmlElementExtensions.SafeWriteObjectToElementAsync(writer, "weatherValues", null, null, WeatherValues).ConfigureAwait(false);
    }
}
