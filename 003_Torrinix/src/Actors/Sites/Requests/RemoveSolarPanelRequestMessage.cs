/*
 * Defines the request record that asks an actor to remove one solar panel, identified by
 * SolarPanelId, together with JSON and XML reader extensions for it. Each constructor lets
 * RequestMessage fill the shared fields first, then sets SolarPanelId from the argument, the
 * solarPanelId JSON property or the solarPanelId XML element. The writers emit the base content
 * first and then append solarPanelId. ToNotification turns a handled request into a
 * RemoveSolarPanelNotificationMessage, whose RequestType matches this record's Type. The two
 * static classes wrap the internal constructors so callers can read a single message, an optional
 * one or a list.
 */
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix;
using Torrinix.Text.Json;
using Torrinix.Messaging;

namespace Torrinix.Actors.Sites.Requests;

/// <summary>
/// A request to remove a solar panel from a site.
/// </summary>
[XmlType(TypeName = "RemoveSolarPanelRequestMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record RemoveSolarPanelRequestMessage : RequestMessage, IRemoveSolarPanelRequestMessage
{
    /// <summary>
    /// Correlation, actor id and the optional source go to the base; only the panel id is stored
    /// here.
    /// </summary>
    public RemoveSolarPanelRequestMessage(
        IMessage correlation,
        Guid actorId,
        Guid solarPanelId,
        RequestSource? source = null)
        : base(correlation, actorId, source)
    {
        SolarPanelId = solarPanelId;
    }

    /// <summary>
    /// Reads the shared fields through the base, then reads the solarPanelId property with GetGuid.
    /// The JSON and XML forms both use the name solarPanelId.
    /// </summary>
    internal RemoveSolarPanelRequestMessage(JsonElement json) : base(json)
    {
        SolarPanelId = json.GetGuid("solarPanelId");
    }
    
    
    /// <summary>
    /// XML counterpart of the JSON constructor. The base reads its elements with defaultPrefix and
    /// nsmgr, and the same prefix and manager then locate the solarPanelId element.
    /// </summary>
    internal RemoveSolarPanelRequestMessage(
        XmlElement xmlElement,
        string defaultPrefix,
        XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
    {
        SolarPanelId = xmlElement.GetGuidFromElement("solarPanelId", defaultPrefix, nsmgr);
    }
    
    public override void ToJson(Utf8JsonWriter writer)
    {
        // Base properties are written first and solarPanelId is appended after them, so the panel
        // id follows the shared fields.
        base.ToJson(writer);
        
        writer.WriteGuid("solarPanelId", SolarPanelId);
    }

    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "RemoveSolarPanelRequestMessage",
            "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        // WriteXmlElementsAsync is virtual, so this call reaches the override below, and the
        // written element contains solarPanelId after the base children.
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }
    
    
    public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        // Written after the base children, so solarPanelId is the last child of the element; the
        // prefix and namespace arguments are passed as null.
        await writer.WriteGuidToElementAsync("solarPanelId", null, null, SolarPanelId).ConfigureAwait(false);
    }
    
    /// <summary>
    /// The type of message for Torrinix to use when routing from a client.
    /// </summary>
    [JsonPropertyName("_t"), XmlElement("_t")]
    public override string Type => "Actors/Sites/Requests/RemoveSolarPanel";
    
    /// <summary>
    /// The identifier of the solar panel to remove.
    /// </summary>
    [JsonPropertyName("solarPanelId"), XmlElement("solarPanelId")]
    public Guid SolarPanelId { get; init; }

    /// <summary>
    /// Builds the matching notification from this request, the response and the target actor. The
    /// notification's RequestType equals the Type string here, which pairs the two.
    /// </summary>
    protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId) =>
        new RemoveSolarPanelNotificationMessage(this, response, targetActorId);

    /// <inheritdoc />
    public override string ToString()
    {
        var stringBuilder = new StringBuilder(nameof(RemoveSolarPanelRequestMessage));
        stringBuilder.Append(" { ");
        // PrintMembers below always returns true, so the trailing space is always added, giving
        // for example RemoveSolarPanelRequestMessage { ..., SolarPanelId = <guid> }.
        if (PrintMembers(stringBuilder))
            stringBuilder.Append(' ');
        stringBuilder.Append('}');
        return stringBuilder.ToString();
    }

    /// <inheritdoc />
    protected override bool PrintMembers(StringBuilder builder)
    {
        // The comma goes in only when the base printed something, so no leading comma appears when
        // the base prints nothing.
        if (base.PrintMembers(builder))
            builder.Append(", ");
        builder.Append(nameof(SolarPanelId));
        builder.Append(" = ");
        builder.Append(SolarPanelId.ToString());
        return true;
    }
}

/// <summary>
/// Extension methods for <see cref="RemoveSolarPanelRequestMessage"/> serialization.
/// </summary>
public static class RemoveSolarPanelRequestMessageJsonSerializer
{
    /// <summary>
    /// Entry point for the JSON helpers; each overload below passes this method as the factory for
    /// one element.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public static RemoveSolarPanelRequestMessage GetRemoveSolarPanelRequestMessage(this JsonElement element) => new RemoveSolarPanelRequestMessage(element);

    /// <summary>
    /// Reads the named property through GetObject; the next line does the same through
    /// TryGetObject.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public static RemoveSolarPanelRequestMessage GetRemoveSolarPanelRequestMessage(this JsonElement element, string propertyName) => element.GetObject(propertyName, RemoveSolarPanelRequestMessageJsonSerializer.GetRemoveSolarPanelRequestMessage);
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public static RemoveSolarPanelRequestMessage TryGetRemoveSolarPanelRequestMessage(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, RemoveSolarPanelRequestMessageJsonSerializer.GetRemoveSolarPanelRequestMessage);

    /// <summary>
    /// The array forms treat either this element or its named property as a list and build each
    /// item with the factory above.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public static IReadOnlyList<RemoveSolarPanelRequestMessage> GetRemoveSolarPanelRequestMessageArray(this JsonElement element) => element.GetObjectArray(RemoveSolarPanelRequestMessageJsonSerializer.GetRemoveSolarPanelRequestMessage);
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public static IReadOnlyList<RemoveSolarPanelRequestMessage> GetRemoveSolarPanelRequestMessageArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, RemoveSolarPanelRequestMessageJsonSerializer.GetRemoveSolarPanelRequestMessage);
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public static IReadOnlyList<RemoveSolarPanelRequestMessage>? TryGetRemoveSolarPanelRequestMessageArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, RemoveSolarPanelRequestMessageJsonSerializer.GetRemoveSolarPanelRequestMessage);
}

/// <summary>
/// Extensions methods for <see cref="RemoveSolarPanelRequestMessage"/> serialization.
/// </summary>
public static class RemoveSolarPanelRequestMessageXmlSerializer
{
    /// <summary>
    /// When no prefix or manager is given, the prefix defaults to ns and the manager to the
    /// element's DefaultNamespaceManager. Every overload below applies the same defaults.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveSolarPanelRequestMessage GetRemoveSolarPanelRequestMessageFromElement(
        this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => new RemoveSolarPanelRequestMessage(xmlElement,
            defaultPrefix ?? "ns", 
            nsmgr ?? xmlElement.DefaultNamespaceManager());
    
    /// <summary>
    /// Looks up the child named propertyName through GetObjectFromElement and builds it with the
    /// overload above.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveSolarPanelRequestMessage GetRemoveSolarPanelRequestMessageFromElement(
        this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName,
            defaultPrefix ?? "ns", 
            nsmgr ?? xmlElement.DefaultNamespaceManager(), RemoveSolarPanelRequestMessageXmlSerializer.GetRemoveSolarPanelRequestMessageFromElement);
    
    /// <summary>
    /// Same lookup through TryGetObjectFromElement, returning a nullable message.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveSolarPanelRequestMessage? TryGetRemoveSolarPanelRequestMessageFromElement(
        this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName,
            defaultPrefix ?? "ns", 
            nsmgr ?? xmlElement.DefaultNamespaceManager(), RemoveSolarPanelRequestMessageXmlSerializer.GetRemoveSolarPanelRequestMessageFromElement);
    
    /// <summary>
    /// Reads the items under propertyName into a list, building each one with the single-element
    /// overload; the Try form below returns a nullable list.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveSolarPanelRequestMessage> GetRemoveSolarPanelRequestMessageArrayFromElement(
        this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName,
            defaultPrefix ?? "ns", 
            nsmgr ?? xmlElement.DefaultNamespaceManager(), RemoveSolarPanelRequestMessageXmlSerializer.GetRemoveSolarPanelRequestMessageFromElement);
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveSolarPanelRequestMessage>? TryGetRemoveSolarPanelRequestMessageArrayFromElement(
        this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName,
            defaultPrefix ?? "ns", 
            nsmgr ?? xmlElement.DefaultNamespaceManager(), RemoveSolarPanelRequestMessageXmlSerializer.GetRemoveSolarPanelRequestMessageFromElement);
}
