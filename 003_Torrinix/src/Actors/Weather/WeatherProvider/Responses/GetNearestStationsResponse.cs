/*
 * Holds the list of stations returned for a nearest-stations request and converts it to and from
 * JSON and XML. Three constructors fill Stations: from any sequence, from a JsonElement's
 * "stations" property, or from an XML "stations" child element. ToJson and WriteXmlElementsAsync
 * write that same single member back out. ToXmlAsync wraps the members in a
 * GetNearestStationsResponse element in the urn:ieee:std:2030.5:ns namespace, with attributes
 * written before child elements. Equality and hashing are hand-written so that both go through
 * sequence helpers on Stations.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;
#nullable enable

namespace Torrinix.Actors.Weather.WeatherProvider.Responses;

[global::System.Xml.Serialization.XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "GetNearestStationsResponse")]
public sealed record GetNearestStationsResponse : Torrinix.Actors.Weather.WeatherProvider.Responses.IGetNearestStationsResponse, IGraphSerializable, IXmlSerialize, IJsonSerialize, IEquatable<GetNearestStationsResponse>
{
    public GetNearestStationsResponse(IEnumerable<IStation>? stations = null)
    {
        // A null argument leaves Stations null. Otherwise the items are copied into an
        // ImmutableArray, so if the caller later changes a List of three stations, this record
        // still holds the original three.
        this.Stations = stations?.ToImmutableArray()
            ;
    }
    
    internal GetNearestStationsResponse(JsonElement json)
    {
        this.Stations = json.TryGetStationArray("stations")
            ;
    }
    
    internal GetNearestStationsResponse(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        this.Stations = xmlElement.TryGetStationArrayFromElement("stations", "", nsmgr)
            ;
    }
    
    public void ToJson(Utf8JsonWriter writer)
    {
        // Only the "stations" member is written, and this method has no WriteStartObject call, so
        // the caller supplies the enclosing JSON object.
        writer.SafeWriteObjectArray<IStation>("stations", this.Stations!)
            ;
    }

    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(default, "GetNearestStationsResponse", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes must follow the start tag directly, before any child content, so this call
        // has to stay ahead of WriteXmlElementsAsync.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        // The type has no XML attributes, so this returns an already completed ValueTask without
        // touching the writer.
        return new ValueTask();
    }

    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.SafeWriteObjectArrayToElementAsync<IStation>("stations", default, default, this.Stations!).ConfigureAwait(false);
    }

    /// <summary>
    /// Serialized under the name "stations" in both formats. Equals and GetHashCode compare this
    /// list by sequence through AreSequenceEqual and GetSequentalHashCode rather than by list
    /// reference, so the two must change together.
    /// </summary>
    [JsonPropertyName("stations")]
    [XmlElement("stations")]
    public IReadOnlyList<Torrinix.Actors.Weather.WeatherProvider.IStation>? Stations { get; init; }

    /// <inheritdoc />
    
    public bool Equals(GetNearestStationsResponse? other)
        => other is not null
        && this.Stations.AreSequenceEqual(other.Stations);

    /// <inheritdoc />
    
    public override int GetHashCode()
        => this.Stations.GetSequentalHashCode();

    /// <inheritdoc />
    
    public override string ToString()
    {
        var builder = new StringBuilder();
        
        builder.Append(nameof(GetNearestStationsResponse));
        builder.Append(" { ");

        // PrintMembers here always returns true, so a space always precedes the closing brace,
        // giving text shaped like "GetNearestStationsResponse { Stations = ... }".
        if (PrintMembers(builder))
            builder.Append(' ');
        builder.Append('}');

        return builder.ToString();
    }

    
    private bool PrintMembers(StringBuilder builder)
    {
        // Throws InsufficientExecutionStackException when the stack is nearly exhausted, which
        // stops runaway recursion if the printed objects print themselves in turn.
        RuntimeHelpers.EnsureSufficientExecutionStack();
        
        builder.Append("Stations = ");
        // Append(object) uses the list's ToString, and when Stations is null nothing is appended
        // after "Stations = ".
        builder.Append(this.Stations);
        return true;
    }

    private GetNearestStationsResponse(GetNearestStationsResponse original)
    {
        // Used by with-expressions; the copy shares the same Stations list reference rather than
        // copying its items.
        this.Stations = original.Stations;
    }
}
