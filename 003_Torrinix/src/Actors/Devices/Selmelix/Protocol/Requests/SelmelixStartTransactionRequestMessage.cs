/*
 * Defines the workflow request that asks a Selmelix device to start a transaction, with extension
 * methods that rebuild it from JSON and XML. The record wraps an ISelmelixStartTransactionRequest
 * in the DeviceRequestMessage base. Through ToNotification it pairs itself with
 * SelmelixStartTransactionNotificationMessage, whose RequestType string is the same as this
 * record's Type. Both deserializing constructors read the inner request from a child named
 * "request" before the base constructor reads the remaining fields. The XML serializer class fills
 * in a default "ns" prefix and namespace manager before it calls the XML constructor.
 */
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Devices.Requests;
using Torrinix.Messaging;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests;

/// <summary>
/// A Torrinix defined work flow message, requesting to start a given SELMELIX tranaction.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = nameof(SelmelixStartTransactionRequestMessage))]
public sealed record SelmelixStartTransactionRequestMessage : DeviceRequestMessage<ISelmelixStartTransactionRequest>, ISelmelixStartTransactionRequestMessage
{
    /// <summary>
    /// Creates a new instance.
    /// </summary>
    /// <param name="correlation">The correlation message for this request.</param>
    /// <param name="actorId">The ID of actor that originated this request.</param>
    /// <param name="request">The underlying request.</param>
    /// <param name="source">The <see cref="RequestSource"/> that is requesting this action.</param>
    public SelmelixStartTransactionRequestMessage(IMessage correlation, Guid actorId, ISelmelixStartTransactionRequest request, RequestSource? source = null)
        : base(correlation, actorId, request, source)
    {
    }

    /// <summary>
    /// Creates a notification message that corresponds to this request message type.
    /// </summary>
    /// <param name="response">The response that was awaited.  This can be null if the request timed out or was aborted.</param>
    /// <param name="targetActorId">The ID of actor that the notification should be sent to.</param>
    /// <returns>The notification message for this request.</returns>
    protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
        => new SelmelixStartTransactionNotificationMessage(this, response, targetActorId);

    /// <summary>
    /// Reads the inner request from the "request" property through its own JSON extension, then
    /// passes the whole element to the base constructor for the shared request fields.
    /// </summary>
    internal SelmelixStartTransactionRequestMessage(JsonElement json) : base(
         json.GetSelmelixStartTransactionRequest("request"),
         json)
    {
    }

    /// <summary>
    /// XML counterpart of the JSON constructor: the nested request is parsed from the "request"
    /// child with the caller's namespace manager, and the base then reads the rest from the same
    /// element.
    /// </summary>
    internal SelmelixStartTransactionRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement.GetSelmelixStartTransactionRequestFromElement("request", "", nsmgr),
               xmlElement, defaultPrefix, nsmgr)
    {
    }

    /// <summary>
    /// Serialize to JSON.
    /// </summary>
    /// <param name="writer">The writer to use.</param>
    public override void ToJson(Utf8JsonWriter writer)
    {
        // This record declares no fields of its own, so all of the JSON output comes from the base
        // writer.
        base.ToJson(writer);
    }

    /// <summary>
    /// Serialize to XML.
    /// </summary>
    /// <param name="writer">The writer to use.</param>
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // Same layout as the notification. The element is named after this type, attributes come
        // first because XmlWriter accepts them only before child content, and child elements
        // follow before the element is closed.
        await writer.WriteStartElementAsync(null, nameof(SelmelixStartTransactionRequestMessage), "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Gets a value that specifies the type of this object.
    /// </summary>
    [JsonPropertyName("_t")]
    [XmlElement("_t")]
    public override string Type => "Actors/Devices/Selmelix/Protocol/Requests/SelmelixStartTransaction";
    /// <include file='Shared/Documentation.xml' path='Documentation/Members[@name="PrintMembers"]/*'/>
    public override string ToString()
    {
        // Gives "SelmelixStartTransactionRequestMessage { ... }", with a space before the closing
        // brace only when PrintMembers reports that it wrote members; otherwise the result is
        // "SelmelixStartTransactionRequestMessage { }".
        var sb = new StringBuilder();
        sb.Append(nameof(SelmelixStartTransactionRequestMessage));
        sb.Append(" { ");
        if (this.PrintMembers(sb))
            sb.Append(' ');
        sb.Append('}');
        return sb.ToString();
    }

    /// <summary>
    /// Prints only the base members, since this record declares none of its own.
    /// </summary>
    [CompilerGenerated]
    protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder);

    /// <include file='Shared/Documentation.xml' path='Documentation/Members[@name="GetHashCode"]/*'/>
    public override int GetHashCode()
        => base.GetHashCode();

    /// <include file='Shared/Documentation.xml' path='Documentation/Members[@name="Equals"]/*'/>
    public bool Equals(SelmelixStartTransactionRequestMessage other)
        => ReferenceEquals(this, other) || base.Equals(other);

    /// <summary>
    /// Copy constructor used by the record's clone for with-expressions; it can be private because
    /// the record is sealed.
    /// </summary>
    private SelmelixStartTransactionRequestMessage(SelmelixStartTransactionRequestMessage original) : base(original)
    {
    }
}

/// <summary>
/// JSON extension methods. The parameterless overload calls the internal JSON constructor, and each
/// of the other overloads passes that overload as the parser to a shared helper, which handles the
/// property named propertyName or the array.
/// </summary>
public static class SelmelixStartTransactionRequestMessageJsonSerializer
{
    [MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
    public static SelmelixStartTransactionRequestMessage GetSelmelixStartTransactionRequestMessage(this JsonElement element)
    {
        return new SelmelixStartTransactionRequestMessage(element);
    }

    [MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
    public static SelmelixStartTransactionRequestMessage GetSelmelixStartTransactionRequestMessage(this JsonElement element, string propertyName)
    {
        return element.GetObject(propertyName, GetSelmelixStartTransactionRequestMessage);
    }

    [MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
    public static SelmelixStartTransactionRequestMessage TryGetSelmelixStartTransactionRequestMessage(this JsonElement element, string propertyName)
    {
        return element.TryGetObject(propertyName, GetSelmelixStartTransactionRequestMessage);
    }

    /// <summary>
    /// Applied to the element itself rather than to a named property.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixStartTransactionRequestMessage> GetSelmelixStartTransactionRequestMessageArray(this JsonElement element)
    {
        return element.GetObjectArray(GetSelmelixStartTransactionRequestMessage);
    }

    [MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixStartTransactionRequestMessage> GetSelmelixStartTransactionRequestMessageArray(this JsonElement element, string propertyName)
    {
        return element.GetObjectArray(propertyName, GetSelmelixStartTransactionRequestMessage);
    }

    /// <summary>
    /// Try counterpart of the property-based list overload; it differs only in the helper it calls.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixStartTransactionRequestMessage> TryGetSelmelixStartTransactionRequestMessageArray(this JsonElement element, string propertyName)
    {
        return element.TryGetObjectArray(propertyName, GetSelmelixStartTransactionRequestMessage);
    }
}

/// <summary>
/// XML extension methods that mirror the JSON ones. Each overload substitutes "ns" and a namespace
/// manager for "urn:ieee:std:2030.5:ns" when given null, and the manager is created only when the
/// caller supplies none.
/// </summary>
public static class SelmelixStartTransactionRequestMessageXmlSerializer
{
    [MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
    public static SelmelixStartTransactionRequestMessage GetSelmelixStartTransactionRequestMessageFromElement(
       this XmlElement xmlElement,
       string defaultPrefix = null,
       XmlNamespaceManager nsmgr = null)
    {
        // The prefix and manager resolved here are what the XML constructor, and through it the
        // nested request parser, receive.
        return new SelmelixStartTransactionRequestMessage(xmlElement, defaultPrefix ?? "ns",
                                                           nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    }

    [MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
    public static SelmelixStartTransactionRequestMessage GetSelmelixStartTransactionRequestMessageFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string defaultPrefix = null,
        XmlNamespaceManager nsmgr = null)
    {
        // Finds the property through the shared helper and parses it with the overload above, so
        // the resolved prefix and manager also reach the parsed element.
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixStartTransactionRequestMessageFromElement);
    }

    [MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
    public static SelmelixStartTransactionRequestMessage TryGetSelmelixStartTransactionRequestMessageFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string defaultPrefix = null,
        XmlNamespaceManager nsmgr = null)
    {
        // Uses the Try helper; otherwise it is the same as the overload above.
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixStartTransactionRequestMessageFromElement);
    }

    [MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixStartTransactionRequestMessage> GetSelmelixStartTransactionRequestMessageArrayFromElement(
       this XmlElement xmlElement,
       string propertyName,
       string defaultPrefix = null,
       XmlNamespaceManager nsmgr = null)
    {
        // Returns a read-only list built by the shared array helper with the same callback, prefix
        // and manager.
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns",
                                                     nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixStartTransactionRequestMessageFromElement);
    }

    [MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixStartTransactionRequestMessage> TryGetSelmelixStartTransactionRequestMessageArrayFromElement(
       this XmlElement xmlElement,
       string propertyName,
       string defaultPrefix = null,
       XmlNamespaceManager nsmgr = null)
    {
        // Try counterpart of the list overload above, differing only in the helper it calls.
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns",
                                                     nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixStartTransactionRequestMessageFromElement);
    }
}
