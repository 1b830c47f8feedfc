using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;
using System.Net.Http.Json;
using System.Text.Json;
using System.Text.Json.Serialization;
using Torrinix.Actors.Devices.Selmelix.Controls;

namespace Torrinix.Providers.PushNotification.Control;

/// <summary>
/// Represents information about a control notification event.
/// </summary>
[XmlType(TypeName = "ControlNotificationEvent", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record ControlNotificationEvent : IControlNotificationEvent, IGraphSerializable, IXmlSerialize, IJsonSerialize
{
    /// <summary>
    /// Creates a new <see cref="ControlNotificationEvent"/>.
    /// </summary>
    /// <param name="notificationType">The <see cref="ControlNotificationEventType"/> of this <see cref="ControlNotificationEvent"/>.</param>
    /// <param name="restrictionType">The <see cref="RestrictionType"/> of this <see cref="ControlNotificationEvent"/>.</param>
    /// <param name="timeUntilEventInSeconds">The time in seconds between when the event was received and when the event will occur.</param>
    public ControlNotificationEvent(
        ControlNotificationEventType notificationType,
        RestrictionType? restrictionType = default,
        double? timeUntilEventInSeconds = default)
    {
        // The event kind is required; restriction and time until the event stay null when not
        // supplied, and the serializers below write them only through the Safe variants.
        NotificationType = notificationType;
        RestrictionType = restrictionType;
        TimeUntilEventInSeconds = timeUntilEventInSeconds;
    }

    /// <summary>
    /// Deserializes a JSON element into a <see cref="ControlNotificationEvent"/>.
    /// </summary>
    /// <param name="json">The JSON element to deserialize.</param>
    internal ControlNotificationEvent(JsonElement json) : this(
        notificationType: json.GetControlNotificationEventType("notificationType"),
        restrictionType: json.TryGetRestrictionType("restrictionType"),
         timeUntilEventInSeconds: json.TryGetDouble("timeUntilEventInSeconds"))
    {
    }

    /// <summary>
    /// Deserializes an XML element into a <see cref="ControlNotificationEvent"/>.
    /// </summary>
    /// <param name="xmlElement">The XML element to deserialize.</param>
    /// <param name="defaultPrefix">The default prefix for the XML element.</param>
    /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> for the XML element.</param>
    internal ControlNotificationEvent(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : this(
        notificationType: xmlElement.GetControlNotificationEventTypeFromElement("notificationType", defaultPrefix, nsmgr),
        restrictionType: xmlElement.TryGetRestrictionTypeFromElement("restrictionType", defaultPrefix, nsmgr),
        timeUntilEventInSeconds: xmlElement.TryGetDoubleFromElement("timeUntilEventInSeconds", defaultPrefix, nsmgr))
    {

    }

    /// <summary>
    /// The <see cref="ControlNotificationEventType"/> of this <see cref="ControlNotificationEvent"/>.
    /// </summary>
    [JsonPropertyName("notificationType")]
    [XmlElement("notificationType")]
    public ControlNotificationEventType NotificationType { get; init; }

    /// <summary>
    /// The <see cref="RestrictionType"/> of this <see cref="ControlNotificationEvent"/>.
    /// </summary>
    [JsonPropertyName("restrictionType")]
    [XmlElement("restrictionType")]
    public RestrictionType? RestrictionType { get; init; }

    /// <summary>
    /// The time in seconds between when the event was received and when the event will occur.
    /// </summary>
    [JsonPropertyName("timeUntilEventInSeconds")]
    [XmlElement("timeUntilEventInSeconds")]
    public double? TimeUntilEventInSeconds { get; init; }

    /// <summary>
    /// Serializes this <see cref="ControlNotificationEvent"/> to a JSON writer.
    /// </summary>
    /// <param name="writer">The JSON writer.</param>
    public void ToJson(Utf8JsonWriter writer)
    {
        // The event kind is always written, while restriction and time use the Safe writers
        // because either may be null.
        writer.WriteStringEnum("notificationType", NotificationType);
        writer.SafeWriteStringEnum("restrictionType", RestrictionType);
        writer.SafeWriteDouble("timeUntilEventInSeconds", TimeUntilEventInSeconds);
    }

    /// <summary>
    /// Asynchronously serializes the <see cref="ControlNotificationEvent"/> instance to XML and writes it to the <paramref name="writer"/>.
    /// </summary>
    /// <param name="writer">The XML writer to which the instance should be serialized.</param>
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The element is written in the 2030.5 namespace to match the XmlType attribute on this
        // record; the order start, attributes, elements, end matters because attributes can only
        // follow the start tag directly.
        await writer.WriteStartElementAsync(prefix: default, localName: "ControlNotificationEvent", ns: "urn:ieee:std:2030.5:ns")
            .ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Asynchronously writes the XML attributes of the <see cref="ControlNotificationEvent"/> instance to the <paramref name="writer"/>.
    /// </summary>
    /// <param name="writer">The XML writer to which the instance's XML attributes should be written.</param>
    /// <returns>A <see cref="ValueTask"/> representing the asynchronous operation.</returns>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        // This type has no XML attributes, so a completed ValueTask is returned without touching
        // the writer.
        return default;
    }

    /// <summary>
    /// Asynchronously writes the XML elements of the <see cref="ControlNotificationEvent"/> instance to the <paramref name="writer"/>.
    /// </summary>
    /// <param name="writer">The XML writer to which the instance's XML elements should be written.</param>
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        // Element order here, event kind, then restriction, then time, is the order readers of
        // this XML will see and matches the order the XML constructor reads them.
        await writer.WriteStringEnumToElementAsync("notificationType", null, null, NotificationType)
            .ConfigureAwait(false);
        await writer.SafeWriteStringEnumToElementAsync("restrictionType", null, null, RestrictionType)
            .ConfigureAwait(false);
        await writer.SafeWriteDoubleToElementAsync("timeUntilEventInSeconds", null, null, TimeUntilEventInSeconds)
            .ConfigureAwait(false);
    }
}
