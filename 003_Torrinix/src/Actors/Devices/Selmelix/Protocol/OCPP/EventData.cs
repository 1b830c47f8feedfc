/*
 * Holds one event report: a value, optional cause and vendor code, a cleared flag, the related
 * component and variable, an id, a timestamp and a trigger. The record can be built from
 * arguments, a JSON element or an XML element, and written back out as JSON properties or as an
 * EventData element in the urn:ieee:std:2030.5:ns namespace. Both formats use the same lower camel
 * case member names, and every read and write path visits the members in the same order. The two
 * static classes at the end wrap the internal constructors as extension methods, so callers can
 * read a single, optional or array value by property name. The XML helpers also fill in the "ns"
 * prefix and a namespace manager when the caller gives none.
 */
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;

using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "EventData")]
public sealed record EventData : IEventData, IGraphSerializable, IXmlSerialize, IJsonSerialize
{
    /// <summary>
    /// Stores each argument as given, with no checks. The cause and techCode arguments default to
    /// null, so callers that don't pass them get an event without those optional strings.
    /// </summary>
    public EventData(
        string actualValue,
        bool cleared,
        IComponent? component,
        long eventId,
        DateTimeOffset timestamp,
        EventTrigger trigger,
        IVariable? variable,
        string? cause = null,
        string? techCode = null)
    {
        ActualValue = actualValue;
        Cause = cause;
        Cleared = cleared;
        Component = component;
        EventId = eventId;
        TechCode = techCode;
        Timestamp = timestamp;
        Trigger = trigger;
        Variable = variable;
    }

    /// <summary>
    /// Reads each member by its JSON property name. Only cause and techCode come from TryGetString,
    /// whose nullable result lets them stay null when the JSON has no such text.
    /// </summary>
    internal EventData(JsonElement json)
    {
        ActualValue = json.GetString("actualValue");
        Cause = json.TryGetString("cause");
        Cleared = json.GetBoolean("cleared");
        Component = json.GetComponent("component");
        EventId = json.GetInt64("eventId");
        TechCode = json.TryGetString("techCode");
        Timestamp = json.GetDateTimeOffset("timestamp");
        Trigger = json.GetEventTrigger("trigger");
        Variable = json.GetVariable("variable");
    }

    /// <summary>
    /// Every child element is looked up with the same prefix and namespace manager. Callers usually
    /// reach this through EventDataXmlSerializer, which substitutes "ns" and a default manager for
    /// null arguments.
    /// </summary>
    internal EventData(
        XmlElement xmlElement,
        string? defaultPrefix,
        XmlNamespaceManager nsmgr)
    {
        ActualValue = xmlElement.GetStringFromElement("actualValue", defaultPrefix, nsmgr);
        Cause = xmlElement.TryGetStringFromElement("cause", defaultPrefix, nsmgr);
        Cleared = xmlElement.GetBooleanFromElement("cleared", defaultPrefix, nsmgr);
        // Component, trigger and variable are read with defaultPrefix, like the scalar fields, so
        // all children are matched in the same namespace.
        Component = xmlElement.GetComponentFromElement("component", defaultPrefix, nsmgr);
        EventId = xmlElement.GetInt64FromElement("eventId", defaultPrefix, nsmgr);
        TechCode = xmlElement.TryGetStringFromElement("techCode", defaultPrefix, nsmgr);
        Timestamp = xmlElement.GetDateTimeOffsetFromElement("timestamp", defaultPrefix, nsmgr);
        Trigger = xmlElement.GetEventTriggerFromElement("trigger", defaultPrefix, nsmgr);
        Variable = xmlElement.GetVariableFromElement("variable", defaultPrefix, nsmgr);
    }

    /// <summary>
    /// Writes only the properties, not the enclosing braces, so the caller must already have
    /// started a JSON object and must close it afterwards.
    /// </summary>
    public void ToJson(Utf8JsonWriter writer)
    {
        writer.WriteString("actualValue", ActualValue);
        writer.SafeWriteString("cause", Cause);
        writer.WriteBoolean("cleared", Cleared);
        writer.WriteObject("component", Component);
        writer.WriteInt64("eventId", EventId);
        writer.SafeWriteString("techCode", TechCode);
        writer.WriteDateTimeOffset("timestamp", Timestamp);
        writer.WriteStringEnum("trigger", Trigger);
        writer.WriteObject("variable", Variable);
    }

    /// <summary>
    /// XmlWriter needs attributes written before any child content, so the start element, the
    /// attributes, the child elements and the end element have to be written in this order.
    /// </summary>
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, nameof(EventData), "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// There are no attributes to write, so this returns an already completed ValueTask and
    /// ToXmlAsync can still call it the same way it calls WriteXmlElementsAsync.
    /// </summary>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        // No Attributes
        return default;
    }

    /// <summary>
    /// Each child is written with a null prefix and a null namespace argument. The element names
    /// match the ones the XML constructor looks up, so output from here can be read back by that
    /// constructor.
    /// </summary>
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.WriteStringToElementAsync("actualValue", null, null, ActualValue).ConfigureAwait(false);
        await writer.SafeWriteStringToElementAsync("cause", null, null, Cause).ConfigureAwait(false);
        await writer.WriteBooleanToElementAsync("cleared", null, null, Cleared).ConfigureAwait(false);
        await writer.WriteObjectToElementAsync("component", null, null, Component).ConfigureAwait(false);
        await writer.WriteInt64ToElementAsync("eventId", null, null, EventId).ConfigureAwait(false);
        await writer.SafeWriteStringToElementAsync("techCode", null, null, TechCode).ConfigureAwait(false);
        await writer.WriteDateTimeOffsetToElementAsync("timestamp", null, null, Timestamp).ConfigureAwait(false);
        await writer.WriteStringEnumToElementAsync("trigger", null, null, Trigger).ConfigureAwait(false);
        await writer.WriteObjectToElementAsync("variable", null, null, Variable).ConfigureAwait(false);
    }

    /// <summary>
    /// Valid Actual Value that is associated with a Variable at the moment of the Event.
    /// </summary>
    [JsonPropertyName("actualValue")]
    [XmlElement("actualValue")]
    public string ActualValue { get; init; }

    /// <summary>
    /// Reason for this event.
    /// </summary>
    [JsonPropertyName("cause")]
    [XmlElement("cause")]
    public string? Cause { get; init; }

    /// <summary>
    /// Flag to indicate whether this event cleared the previous Fault. Only applicable to fault
    /// eventTypes, ignored / not used otherwise.
    /// </summary>
    [JsonPropertyName("cleared")]
    [XmlElement("cleared")]
    public bool Cleared { get; init; }

    /// <summary>
    /// Nullable; both writers pass it to WriteObject, and both readers rebuild it through
    /// GetComponent.
    /// </summary>
    [JsonPropertyName("component")]
    [XmlElement("component")]
    public IComponent? Component { get; init; }

    /// <summary>
    /// Event identifier that uniquely identifies this particular event instance within the given
    /// device as defined by the Charging Station SecurityEventId‘s `<EventId>`. Maps to `<EventId>`
    /// in OCPP 1.6J and `Id` in SecurityEvent.
    /// </summary>
    [JsonPropertyName("eventId")]
    [XmlElement("eventId")]
    public long EventId { get; init; }

    /// <summary>
    /// Technical event code as defined by vendor.
    /// </summary>
    [JsonPropertyName("techCode")]
    [XmlElement("techCode")]
    public string? TechCode { get; init; }

    /// <summary>
    /// Timestamp of the moment the Event was generated or Alert is started.
    /// </summary>
    [JsonPropertyName("timestamp")]
    [XmlElement("timestamp")]
    public DateTimeOffset Timestamp { get; init; }

    /// <summary>
    /// Written as an enum string in both JSON and XML, and read back through GetEventTrigger.
    /// </summary>
    [JsonPropertyName("trigger")]
    [XmlElement("trigger")]
    public EventTrigger Trigger { get; init; }

    /// <summary>
    /// Nullable like Component, and serialized the same way as an object.
    /// </summary>
    [JsonPropertyName("variable")]
    [XmlElement("variable")]
    public IVariable? Variable { get; init; }

    /// <summary>
    /// Builds text of the form "EventData { ActualValue = 42, Cause = , Cleared = False, ... }".
    /// PrintMembers always returns true, so a space is always added before the closing brace.
    /// </summary>
    public override string ToString()
    {
        var result = new StringBuilder();
        result.Append(nameof(EventData));
        result.Append(" { ");
        if (PrintMembers(result))
        {
            result.Append(' ');
        }
        result.Append('}');
        return result.ToString();
    }

    /// <summary>
    /// EnsureSufficientExecutionStack throws InsufficientExecutionStackException when the stack
    /// runs low, which stops deep nesting through Component's or Variable's ToString from
    /// overflowing the stack. When Cause, TechCode, Component or Variable is null,
    /// StringBuilder.Append adds nothing, and only "Name = " appears for it.
    /// </summary>
    private bool PrintMembers(StringBuilder builder)
    {
        RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append(nameof(ActualValue));
        builder.Append(" = ");
        builder.Append(ActualValue);
        builder.Append(", ");
        builder.Append(nameof(Cause));
        builder.Append(" = ");
        builder.Append(Cause);
        builder.Append(", ");
        builder.Append(nameof(Cleared));
        builder.Append(" = ");
        builder.Append(Cleared.ToString());
        builder.Append(", ");
        builder.Append(nameof(Component));
        builder.Append(" = ");
        builder.Append(Component);
        builder.Append(", ");
        builder.Append(nameof(EventId));
        builder.Append(" = ");
        builder.Append(EventId.ToString());
        builder.Append(", ");
        builder.Append(nameof(TechCode));
        builder.Append(" = ");
        builder.Append(TechCode);
        builder.Append(", ");
        builder.Append(nameof(Timestamp));
        builder.Append(" = ");
        // DateTimeOffset.ToString() formats with the current culture, so this text can differ
        // between machines.
        builder.Append(Timestamp.ToString());
        builder.Append(", ");
        builder.Append(nameof(Trigger));
        builder.Append(" = ");
        builder.Append(Trigger.ToString());
        builder.Append(", ");
        builder.Append(nameof(Variable));
        builder.Append(" = ");
        builder.Append(Variable);
        return true;
    }
}

/// <summary>
/// JSON readers as extension methods. Each overload that takes a property name hands the
/// GetEventData method group to a generic object or array helper, which applies it to the nested
/// element.
/// </summary>
public static class EventDataJsonSerializer
{
    /// <summary>
    /// Treats the element itself as the EventData object and calls the internal JSON constructor.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EventData GetEventData(this JsonElement element) =>
        new(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EventData GetEventData(this JsonElement element, string propertyName) =>
        element.GetObject(propertyName, GetEventData);

    /// <summary>
    /// Has the same shape as the overload above but goes through TryGetObject, so the result is
    /// nullable.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EventData? TryGetEventData(this JsonElement element, string propertyName) =>
        element.TryGetObject(propertyName, GetEventData);

    /// <summary>
    /// Converts each item of an array element with GetEventData.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<EventData> GetEventDataArray(this JsonElement element) =>
        element.GetObjectArray(GetEventData);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<EventData> GetEventDataArray(this JsonElement element, string propertyName) =>
        element.GetObjectArray(propertyName, GetEventData);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<EventData>? TryGetEventDataArray(this JsonElement element, string propertyName) =>
        element.TryGetObjectArray(propertyName, GetEventData);
}

/// <summary>
/// XML readers as extension methods. Every overload uses the prefix "ns" when defaultPrefix is
/// null, and a manager from DefaultNamespaceManager binding "ns" to urn:ieee:std:2030.5:ns when
/// nsmgr is null.
/// </summary>
public static class EventDataXmlSerializer
{
    /// <summary>
    /// For example, GetEventDataFromElement(el) builds the record with prefix "ns" and a new
    /// manager. If a caller passes its own nsmgr but no prefix, "ns" is still used, so that manager
    /// must bind "ns".
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EventData GetEventDataFromElement(
        this XmlElement xmlElement,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null) =>
        new(xmlElement,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// Finds the child named propertyName and converts it with the overload above, passing on the
    /// resolved prefix and manager.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EventData GetEventDataFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null) =>
        xmlElement.GetObjectFromElement(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetEventDataFromElement);

    /// <summary>
    /// This is the nullable form of the lookup above and uses TryGetObjectFromElement.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EventData? TryGetEventDataFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null) =>
        xmlElement.TryGetObjectFromElement(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetEventDataFromElement);

    /// <summary>
    /// Converts each matching child through the first overload, sharing one prefix and one manager
    /// across all of them.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<EventData> GetEventDataArrayFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null) =>
        xmlElement.GetObjectArrayFromElement(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetEventDataFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<EventData>? TryGetEventDataArrayFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null) =>
        xmlElement.TryGetObjectArrayFromElement(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetEventDataFromElement);
}
