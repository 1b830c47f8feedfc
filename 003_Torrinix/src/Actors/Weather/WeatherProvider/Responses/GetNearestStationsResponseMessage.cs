/*
 * Response envelope for a nearest-stations request, carrying either an IGetNearestStationsResponse
 * result or a RequestException through the ResponseMessage base. The JSON and XML constructors
 * read only the "result" member here and pass the whole source to the base for the rest. ToJson,
 * equality, hashing and member printing all defer to the base, while ToXmlAsync supplies the outer
 * element name. The constant Type value is serialized as "_t".
 */
using System;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Messaging;

#nullable enable 

namespace Torrinix.Actors.Weather.WeatherProvider.Responses;

using global::System;
using global::System.Collections;
using global::System.Collections.Generic;
using global::System.Runtime.InteropServices;
using global::System.Threading.Tasks;
using global::System.Xml;
using global::System.Xml.Serialization;

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "GetNearestStationsResponseMessage")]
public sealed record GetNearestStationsResponseMessage : ResponseMessage<IGetNearestStationsResponse>, IGetNearestStationsResponseMessage, IEquatable<GetNearestStationsResponseMessage>
{
    /// <summary>
    /// Private, so error responses are created only through ForException.
    /// </summary>
    private    GetNearestStationsResponseMessage(IRequestMessage request, RequestException error)
        : base(request, error)
    {
    }
    public static GetNearestStationsResponseMessage ForException(RequestMessage request, RequestException e)
        => new (request, e);

    /// <summary>
    /// TryGetGetNearestStationsResponse, from this response's JSON extensions, builds the result
    /// from the "result" property before the base constructor reads the same json.
    /// </summary>
    internal GetNearestStationsResponseMessage(JsonElement json)
        : base(json.TryGetGetNearestStationsResponse("result"), json)
    {
    }

    /// <summary>
    /// Both a prefix and nsmgr are supplied, so the XML helper's ?? fallbacks do not apply. The
    /// prefix stays as given rather than becoming "ns", and no default namespace manager is built.
    /// </summary>
    internal GetNearestStationsResponseMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement.TryGetGetNearestStationsResponseFromElement("result", "", nsmgr), xmlElement, defaultPrefix, nsmgr)
    {
    }

    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }

    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // Same order as the result type: start tag in the urn:ieee:std:2030.5:ns namespace, then
        // base attributes, then base child elements, then the end tag.
        await writer.WriteStartElementAsync(default, "GetNearestStationsResponseMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Fixed string written as "_t" in JSON and as an "_t" element in XML; it never depends on
    /// instance state.
    /// </summary>
    [JsonPropertyName("_t")]
    [global::System.Xml.Serialization.XmlElement("_t")]
    public override string Type => "Actors/Weather/WeatherProvider/Responses/GetNearestStations";

    /// <inheritdoc />
    
    public override string ToString()
    {
        var builder = new StringBuilder();
        
        builder.Append(nameof(GetNearestStationsResponseMessage));
        builder.Append(" { ");

        // Whether a separating space is added depends on what the base PrintMembers reports.
        if (PrintMembers(builder))
            builder.Append(' ');
        builder.Append('}');

        return builder.ToString();
    }

    
    protected override bool PrintMembers(StringBuilder builder)
        => base.PrintMembers(builder);

    /// <inheritdoc />
    
    public override int GetHashCode()
        => base.GetHashCode();

    /// <inheritdoc />
    
    public bool Equals(GetNearestStationsResponseMessage? other)
        => ReferenceEquals(this, other) || base.Equals(other);

    /// <summary>
    /// Copy constructor for with-expressions. All state lives in the base, so it only forwards
    /// original.
    /// </summary>
    private GetNearestStationsResponseMessage(GetNearestStationsResponseMessage original) : base(original)
    {
    }
}
