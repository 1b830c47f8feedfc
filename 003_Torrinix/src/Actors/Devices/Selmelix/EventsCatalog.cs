/*
 * Holds an immutable list of event types and an integer version, and converts it to and from JSON
 * and XML. Constructors read the two fields from a sequence, a JSON object or an XML element;
 * ToJson and ToXmlAsync write them back as "events" then "version". Equality compares the events
 * item by item.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Collections.Immutable;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix;

[XmlType("EventsCatalog", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record EventsCatalog : IEventsCatalog
{
    /// <summary>
    /// ToImmutableArray copies the sequence, so later edits to the caller's collection do not reach
    /// Events.
    /// </summary>
    public EventsCatalog(IEnumerable<IEventType> events, int version)
    {
        Events = events.ToImmutableArray();
        Version = version;
    }

    internal EventsCatalog(JsonElement json)
    {
        Events = json.GetEventTypeArray("events");
        Version = json.GetInt32("version");
    }

    internal EventsCatalog(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        Events = xmlElement.GetEventTypeArrayFromElement("events", "", nsmgr);
        Version = xmlElement.GetInt32FromElement("version", defaultPrefix, nsmgr);
    }

    public void ToJson(Utf8JsonWriter writer)
    {
        writer.WriteObjectArray("events", Events);
        writer.WriteInt32("version", Version);
    }

    [JsonPropertyName("events")]
    [XmlElement("events")]
    public IReadOnlyList<IEventType> Events { get; init; }

    [JsonPropertyName("version")]
    [XmlElement("version")]
    public int Version { get; init; }

    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // Attributes must come right after the start tag and before any child element, so this
        // order of calls is required.
        await writer.WriteStartElementAsync(null, "EventsCatalog", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// The type has no attributes; a completed ValueTask is returned and nothing is written.
    /// </summary>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer) =>
        default;

    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.WriteObjectArrayToElementAsync("events", null, null, Events).ConfigureAwait(false);
        await writer.WriteInt32ToElementAsync("version", null, null, Version).ConfigureAwait(false);
    }

    /// <summary>
    /// Replaces the record's built-in equality, which would compare the Events lists by reference.
    /// Here two catalogs at version 3 with the same events in the same order are equal even when
    /// they hold separate lists.
    /// </summary>
    public bool Equals(EventsCatalog other) =>
        other is not null &&
        ((IStructuralEquatable)ValueTuple.Create(Version)).Equals(ValueTuple.Create(other.Version), StructuralComparisons.StructuralEqualityComparer) &&
        Events.AreSequenceEqual(other.Events, null);

    /// <summary>
    /// The two hashes are summed so that catalogs equal under Equals also hash alike.
    /// </summary>
    public override int GetHashCode() =>
        ((IStructuralEquatable)ValueTuple.Create(Version)).GetHashCode(StructuralComparisons.StructuralEqualityComparer) +
        Events.GetSequentalHashCode();
}
