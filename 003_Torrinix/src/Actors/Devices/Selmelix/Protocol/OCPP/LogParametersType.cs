/*
 * Immutable record that holds a remoteLocation string and two optional timestamps used as logging
 * parameters. It can be built directly, from a JsonElement or from an XmlElement; the internal
 * constructors are the entry points for the JSON and XML serializer classes. It is written out as
 * JSON with ToJson or as XML with ToXmlAsync. ToXmlAsync wraps WriteXmlAttributesAsync and
 * WriteXmlElementsAsync in a LogParametersType element in the urn:ieee:std:2030.5:ns namespace, so
 * those two methods can also be called alone to fill an enclosing element.
 */
namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

#pragma warning disable CS0105 // using statements that are shadowed by a global using
using System;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;
using Torrinix.Graph;
#pragma warning restore CS0105 // using statements that are shadowed by a global using


/// <summary>
/// Logging Parameters
/// </summary>
[XmlType("LogParametersType", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record LogParametersType : ILogParametersType, IGraphSerializable
{
    /// <summary>
    /// Both timestamps default to null, and the writers pass them to the Safe write helpers rather
    /// than the plain ones.
    /// </summary>
    public LogParametersType(string remoteLocation, DateTimeOffset? latestTimestamp = default, DateTimeOffset? oldestTimestamp = default)
    {
        LatestTimestamp = latestTimestamp;
        OldestTimestamp = oldestTimestamp;
        RemoteLocation = remoteLocation;
    }

    /// <summary>
    /// The timestamps use TryGet lookups so they can come back as null, while remoteLocation uses
    /// GetString; the names match the JsonPropertyName attributes below.
    /// </summary>
    internal LogParametersType(JsonElement json)
    {
        LatestTimestamp = json.TryGetDateTimeOffset("latestTimestamp");
        OldestTimestamp = json.TryGetDateTimeOffset("oldestTimestamp");
        RemoteLocation = json.GetString("remoteLocation");
    }

    /// <summary>
    /// The caller supplies the prefix and the manager; LogParametersTypeXmlSerializer fills in "ns"
    /// and a default manager when they are omitted.
    /// </summary>
    internal LogParametersType(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        LatestTimestamp = xmlElement.TryGetDateTimeOffsetFromElement("latestTimestamp", defaultPrefix, nsmgr);
        OldestTimestamp = xmlElement.TryGetDateTimeOffsetFromElement("oldestTimestamp", defaultPrefix, nsmgr);
        RemoteLocation = xmlElement.GetStringFromElement("remoteLocation", defaultPrefix, nsmgr);
    }

    /// <summary>
    /// Copy constructor used by with-expressions on this sealed record; it copies all three
    /// properties, so any new property has to be added here as well.
    /// </summary>
    private LogParametersType(LogParametersType original)
    {
        LatestTimestamp = original.LatestTimestamp;
        OldestTimestamp = original.OldestTimestamp;
        RemoteLocation = original.RemoteLocation;
    }

    [JsonPropertyName("latestTimestamp")]
    [XmlElement("latestTimestamp")]
    public DateTimeOffset? LatestTimestamp { get; init; }

    [JsonPropertyName("oldestTimestamp")]
    [XmlElement("oldestTimestamp")]
    public DateTimeOffset? OldestTimestamp { get; init; }

    [JsonPropertyName("remoteLocation")]
    [XmlElement("remoteLocation")]
    public string RemoteLocation { get; init; }

    /// <summary>
    /// Writes only the three properties and no start or end object, so the caller must open and
    /// close the enclosing JSON object.
    /// </summary>
    public void ToJson(Utf8JsonWriter writer)
    {
        writer.SafeWriteDateTimeOffset("latestTimestamp", LatestTimestamp);
        writer.SafeWriteDateTimeOffset("oldestTimestamp", OldestTimestamp);
        writer.WriteString("remoteLocation", RemoteLocation);
    }

    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "LogParametersType", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Returns a completed ValueTask because the type has no XML attributes, yet ToXmlAsync still
    /// calls it to keep the same write sequence.
    /// </summary>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        return default;
    }

    /// <summary>
    /// Writes the child elements with a null prefix and namespace, in the order latestTimestamp,
    /// oldestTimestamp, remoteLocation, which is also the order the XML constructor reads them.
    /// </summary>
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.SafeWriteDateTimeOffsetToElementAsync("latestTimestamp", null, null, LatestTimestamp).ConfigureAwait(false);
        await writer.SafeWriteDateTimeOffsetToElementAsync("oldestTimestamp", null, null, OldestTimestamp).ConfigureAwait(false);
        await writer.WriteStringToElementAsync("remoteLocation", null, null, RemoteLocation).ConfigureAwait(false);
    }
}
