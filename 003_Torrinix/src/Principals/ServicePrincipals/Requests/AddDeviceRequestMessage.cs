/*
 * Defines the add-device request record that carries an IAddDeviceRequest payload, together with
 * its JSON and XML readers. Incoming messages are rebuilt by first reading the nested "request"
 * payload and then giving the rest of the same element to the RequestMessage base. ToNotification
 * turns a handled request into an AddDeviceNotificationMessage, so this file and the notification
 * file form the two ends of one exchange. The reader classes mirror the notification readers, with
 * the same "ns" prefix and 2030.5 namespace defaults.
 */
#nullable disable

namespace Torrinix.Principals.ServicePrincipals.Requests;

using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Messaging;
using Torrinix.Actors.Applications.TorrinixApplications.Requests;
using Torrinix.Text.Json;

/// <summary>
/// The name and namespace agree with the literal values that ToXmlAsync writes.
/// </summary>
[XmlType(TypeName = nameof(AddDeviceRequestMessage), Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record AddDeviceRequestMessage
    : RequestMessage<IAddDeviceRequest>, IAddDeviceRequestMessage
{
    /// <summary>
    /// With this override, record equality treats only instances of this exact type as possibly
    /// equal.
    /// </summary>
    protected override Type EqualityContract => typeof(AddDeviceRequestMessage);

    /// <summary>
    /// The source argument is optional and defaults to null; the correlation message and actor id
    /// are passed unchanged to the base.
    /// </summary>
    public AddDeviceRequestMessage(
        IMessage correlation,
        Guid actorId,
        IAddDeviceRequest request,
        RequestSource? source = null)
        : base(correlation, actorId, request, source)
    {

    }

    /// <summary>
    /// The payload is read from the "request" property before the base runs, and the base then
    /// receives the whole element for the remaining fields.
    /// </summary>
    internal AddDeviceRequestMessage(JsonElement json)
        : base(
            request: json.GetAddDeviceRequest("request"),
            json)
    {
    }

    /// <summary>
    /// The nested "request" child is read with the same prefix and manager as its parent, so both
    /// resolve names against one namespace binding.
    /// </summary>
    internal AddDeviceRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(
            request: xmlElement.GetAddDeviceRequestFromElement("request", defaultPrefix: defaultPrefix, nsmgr: nsmgr),
            xmlElement,
            defaultPrefix,
            nsmgr)
    {
    }

    /// <summary>
    /// Adds no JSON fields of its own; the payload and the shared fields come from the base.
    /// </summary>
    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }

    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The start element, attributes, child elements and end element must run in this order;
        // attributes written after child content would be rejected by XmlWriter.
        await writer.WriteStartElementAsync(prefix: null,localName: "AddDeviceRequestMessage",ns: "urn:ieee:std:2030.5:ns").ConfigureAwait(continueOnCapturedContext: false);

        await WriteXmlAttributesAsync(writer).ConfigureAwait(continueOnCapturedContext: false);

        await WriteXmlElementsAsync(writer).ConfigureAwait(continueOnCapturedContext: false);

        await writer.WriteEndElementAsync().ConfigureAwait(continueOnCapturedContext: false);
    }

    /// <summary>
    /// This string is the type marker for the request; the notification built from it reports the
    /// same value as RequestType.
    /// </summary>
    [XmlElement("_t")]
    [JsonPropertyName("_t")]
    public override string Type => "Principals/ServicePrincipals/Requests/AddDevice";

    /// <summary>
    /// Wraps this request, the given response and the target actor id in the add-device
    /// notification, so the notification type always matches the request type.
    /// </summary>
    protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
        => new AddDeviceNotificationMessage(this, response, targetActorId);

    /// <summary>
    /// With a base that prints "A = 1", this yields "AddDeviceRequestMessage { A = 1 }"; with
    /// nothing printed it yields "AddDeviceRequestMessage { }".
    /// </summary>
    public override string ToString()
    {
        var sb = new StringBuilder();
        sb.Append(nameof(AddDeviceRequestMessage));
        sb.Append(" { ");
        if (this.PrintMembers(sb))
            sb.Append(' ');
        sb.Append('}');
        return sb.ToString();
    }

    protected override bool PrintMembers(StringBuilder builder)
    {
        return base.PrintMembers(builder);
    }

    public override int GetHashCode()
    {
        return base.GetHashCode();
    }

    /// <summary>
    /// The same reference returns true at once; any other value is decided by the base comparison.
    /// </summary>
    public bool Equals(AddDeviceRequestMessage? other)
    {
        return (object)this == other || base.Equals(other);
    }

    /// <summary>
    /// Used by with-expressions to clone the record through the base copy constructor.
    /// </summary>
    private AddDeviceRequestMessage(AddDeviceRequestMessage original)
        : base(original)
    {
    }
}

/// <summary>
/// Each JSON reader either calls the internal constructor directly or passes that direct reader to
/// a shared helper as the item builder.
/// </summary>
public static class AddDeviceRequestMessageJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddDeviceRequestMessage GetAddDeviceRequestMessage(this JsonElement element) => new AddDeviceRequestMessage(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddDeviceRequestMessage GetAddDeviceRequestMessage(this JsonElement element, string propertyName) => element.GetObject(propertyName, GetAddDeviceRequestMessage);

    /// <summary>
    /// The Try variant differs from the one above only in its helper and its nullable result type.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddDeviceRequestMessage? TryGetAddDeviceRequestMessage(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetAddDeviceRequestMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddDeviceRequestMessage> GetAddDeviceRequestMessageArray(this JsonElement element) => element.GetObjectArray(GetAddDeviceRequestMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddDeviceRequestMessage> GetAddDeviceRequestMessageArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetAddDeviceRequestMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddDeviceRequestMessage>? TryGetAddDeviceRequestMessageArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetAddDeviceRequestMessage);
}

public static class AddDeviceRequestMessageXmlSerializer
{
    /// <summary>
    /// Null arguments fall back to prefix "ns" and a DefaultNamespaceManager for the 2030.5 URI
    /// before the constructor runs.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddDeviceRequestMessage GetAddDeviceRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => new AddDeviceRequestMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// The fallback manager is requested for "ns" even when defaultPrefix differs, so a caller who
    /// supplies another prefix also supplies a manager that defines it.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddDeviceRequestMessage GetAddDeviceRequestMessageFromElement(this XmlElement xmlElement, string propertyName,string? defaultPrefix = null,XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddDeviceRequestMessageFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddDeviceRequestMessage? TryGetAddDeviceRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddDeviceRequestMessageFromElement);

    /// <summary>
    /// Every item of the array is built by the single-element reader, using the prefix and manager
    /// resolved here once.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddDeviceRequestMessage> GetAddDeviceRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName,string? defaultPrefix = null,XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddDeviceRequestMessageFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddDeviceRequestMessage>? TryGetAddDeviceRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddDeviceRequestMessageFromElement);
}
