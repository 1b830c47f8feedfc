using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

/// <summary>
/// The XML type name and namespace must match what ToXmlAsync writes, or a round trip through XML
/// will not find the root element.
/// </summary>
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "NotifyEventRequest")]
public sealed record NotifyEventRequest : INotifyEventRequest
{
    private IReadOnlyList<Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.IEventData> events;
    
    /// <summary>
    /// List of 1 or more Event objects with revised status.
    /// </summary>
    [System.Text.Json.Serialization.JsonPropertyName("eventData")]
    [System.Xml.Serialization.XmlElementAttribute("eventData")]
    public IReadOnlyList<Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.IEventData> Events
    {
        get => events;
        init => events = value;
    }
    
    private System.DateTimeOffset generatedAt;
    
    /// <summary>
    /// Server time at which this event list was generated. This is not the time at which the event(s) took place.
    /// </summary>
    [System.Text.Json.Serialization.JsonPropertyName("generatedAt")]
    [System.Xml.Serialization.XmlElementAttribute("generatedAt")]
    public System.DateTimeOffset GeneratedAt
    {
        get => generatedAt;
        init => generatedAt = value;
    }
    
    private long seqNo;
    
    /// <summary>
    /// Sequence number for the event list. May be 0 if not required by the implementation.
    /// </summary>
    [System.Text.Json.Serialization.JsonPropertyName("seqNo")]
    [System.Xml.Serialization.XmlElementAttribute("seqNo")]
    public long SeqNo
    {
        get => seqNo;
        init => seqNo = value;
    }
    
    private bool tbc;
    
    /// <summary>
    /// "To Be Continued" indicates whether the device should request an immediate follow-on POST of further EventResponses.
    /// </summary>
    [System.Text.Json.Serialization.JsonPropertyName("tbc")]
    [System.Xml.Serialization.XmlElementAttribute("tbc")]
    public bool Tbc
    {
        get => tbc;
        init => tbc = value;
    }

    /// <param name="events">
    /// List of 1 or more Event objects with revised status.
    /// </param>
    /// <param name="generatedAt">
    /// Server time at which this event list was generated. This is not the time at which the event(s) took place.
    /// </param>
    /// <param name="seqNo">
    /// Sequence number for the event list. May be 0 if not required by the implementation.
    /// </param>
    /// <param name="tbc">
    /// "To Be Continued" indicates whether the device should request an immediate follow-on POST of further EventResponses.
    /// </param>
    public NotifyEventRequest(IEnumerable<Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.IEventData> events, System.DateTimeOffset generatedAt, long seqNo, bool tbc)
    {
        // Copying to an immutable array keeps a caller from changing the list after construction;
        // it also means a null events argument fails here.
        Events = events.ToImmutableArray();
        GeneratedAt = generatedAt;
        SeqNo = seqNo;
        Tbc = tbc;
    }

    internal NotifyEventRequest(JsonElement json)
    {
        // JSON and XML readers must use the same property names as ToJson and
        // WriteXmlElementsAsync so that each format reads back what it writes.
        Events = json.GetEventDataArray("eventData");
        GeneratedAt = json.GetDateTimeOffset("generatedAt");
        SeqNo = json.GetInt64("seqNo");
        Tbc = json.GetBoolean("tbc");
    }
    
    /// <summary>
    /// Writes only the properties; the caller opens and closes the enclosing JSON object.
    /// </summary>
    public void ToJson(Utf8JsonWriter writer)
    {
        writer.WriteObjectArray("eventData", Events);
        writer.WriteDateTimeOffset("generatedAt", GeneratedAt);
        writer.WriteInt64("seqNo", SeqNo);
        writer.WriteBoolean("tbc", Tbc);
    }

    /// <summary>
    /// Will parse a XML portion of the payload
    /// </summary>
    internal NotifyEventRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        // The event list and the other fields are all read with defaultPrefix, so
        // changing that prefix changes which eventData and scalar elements are matched.
        Events = xmlElement.GetEventDataArrayFromElement("eventData", defaultPrefix, nsmgr);
        GeneratedAt = xmlElement.GetDateTimeOffsetFromElement("generatedAt", defaultPrefix, nsmgr);
        SeqNo = xmlElement.GetInt64FromElement("seqNo", defaultPrefix, nsmgr);
        Tbc = xmlElement.GetBooleanFromElement("tbc", defaultPrefix, nsmgr);
    }
    
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The root element gets the namespace given here, while child elements are written with
        // null prefix and namespace.
        await writer.WriteStartElementAsync(null, "NotifyEventRequest", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }
    
    /// <summary>
    /// This type has no attributes to write, so the attribute step completes at once; it stays in
    /// place so every message type writes in the same order.
    /// </summary>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        return ValueTask.CompletedTask;
    }

    /// <summary>
    /// Element order here sets the order in the output document; keep it in the order the reader
    /// and schema expect.
    /// </summary>
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.WriteObjectArrayToElementAsync("eventData", null, null, Events).ConfigureAwait(false);
        await writer.WriteDateTimeOffsetToElementAsync("generatedAt", null, null, GeneratedAt).ConfigureAwait(false);
        await writer.WriteInt64ToElementAsync("seqNo", null, null, SeqNo).ConfigureAwait(false);
        await writer.WriteBooleanToElementAsync("tbc", null, null, Tbc).ConfigureAwait(false);
    }

    public override int GetHashCode()
    {
        // Combines the scalar fields with a hash of the events taken in order, so two requests
        // holding the same events in a different order can hash differently.
        return (generatedAt, seqNo, tbc).GetHashCode() + Events.GetSequentalHashCode();
    }

    /// <summary>
    /// Equality compares the events as a sequence instead of by reference, matching GetHashCode so
    /// records that are equal also hash alike.
    /// </summary>
    public bool Equals(NotifyEventRequest? other)
    {
        // The null test ends the method with false when other is null, so only real instances
        // reach the field comparison.
        if (other is not null and { } notNull)
        {
            return  (generatedAt, seqNo, tbc) == (notNull.generatedAt, notNull.seqNo, notNull.tbc)
                    && Events.AreSequenceEqual(notNull.Events, null);
        }
        return false;
    }
}
