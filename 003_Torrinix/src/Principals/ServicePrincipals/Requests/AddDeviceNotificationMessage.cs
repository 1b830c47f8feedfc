/*
 * Defines the add-device notification record and the extension readers that rebuild it from JSON
 * or XML. An instance comes from one of three routes: the public constructor, which
 * AddDeviceRequestMessage.ToNotification calls with the request, its response and a target actor
 * id; a JsonElement; or an XmlElement with a prefix and a namespace manager. Each route passes its
 * input straight to the NotificationMessage base. Writing works the same way: ToJson adds nothing
 * to the base output, and ToXmlAsync wraps the base attributes and elements in one named element.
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
using Torrinix.Text.Json;

/// <summary>
/// The type name and namespace here match the literal element name and URI that ToXmlAsync writes,
/// so both describe the same 2030.5 element.
/// </summary>
[XmlType(TypeName = nameof(AddDeviceNotificationMessage), Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record AddDeviceNotificationMessage
    : NotificationMessage
{
    /// <summary>
    /// Record equality compares this value, so a different message record derived from the same
    /// base never equals this one, even with identical base fields.
    /// </summary>
    protected override Type EqualityContract => typeof(AddDeviceNotificationMessage);

    /// <summary>
    /// The request parameter is typed IAddDeviceRequestMessage, so only add-device requests can be
    /// wrapped in this notification.
    /// </summary>
    public AddDeviceNotificationMessage(
        IAddDeviceRequestMessage request,
        IResponseMessage response,
        Guid targetActorId
    ) : base(request, response, targetActorId)
    {
    }

    internal AddDeviceNotificationMessage(
        JsonElement json)
        : base(json)
    {
    }

    /// <summary>
    /// The XML readers below reach this constructor only after replacing a null prefix with "ns"
    /// and a null manager with the default one.
    /// </summary>
    internal AddDeviceNotificationMessage(
        XmlElement xmlElement,
        string defaultPrefix,
        XmlNamespaceManager nsmgr)
        : base(xmlElement, defaultPrefix, nsmgr)
    {
    }

    /// <summary>
    /// Adds no fields of its own, so the JSON form is exactly what the base writes.
    /// </summary>
    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }

    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The element name is a literal rather than taken from the type, so renaming the record
        // does not change the wire form; a null prefix lets the writer choose the prefix for the
        // namespace.
        await writer.WriteStartElementAsync(prefix: null,localName: "AddDeviceNotificationMessage",ns: "urn:ieee:std:2030.5:ns").ConfigureAwait(continueOnCapturedContext: false);

        // Attributes must follow the start tag before any child content, because XmlWriter rejects
        // attribute writes after content, so these two calls cannot swap.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(continueOnCapturedContext: false);

        await WriteXmlElementsAsync(writer).ConfigureAwait(continueOnCapturedContext: false);

        await writer.WriteEndElementAsync().ConfigureAwait(continueOnCapturedContext: false);
    }

    /// <summary>
    /// Holds the same string as AddDeviceRequestMessage.Type, which ties a notification back to the
    /// kind of request it reports.
    /// </summary>
    [XmlElement("_rt")]
    [JsonPropertyName("_rt")]
    public override string RequestType => "Principals/ServicePrincipals/Requests/AddDevice";

    /// <summary>
    /// If the base prints "A = 1", the result is "AddDeviceNotificationMessage { A = 1 }"; if
    /// PrintMembers returns false, it is "AddDeviceNotificationMessage { }".
    /// </summary>
    public override string ToString()
    {
        var sb = new StringBuilder();
        sb.Append(nameof(AddDeviceNotificationMessage));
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
    /// The reference check returns early for the same instance; otherwise the base comparison
    /// decides, including the EqualityContract check.
    /// </summary>
    public bool Equals(AddDeviceNotificationMessage? other)
    {
        return (object)this == other || base.Equals(other);
    }

    /// <summary>
    /// Records use this constructor for with-expressions; it only forwards to the base copy.
    /// </summary>
    private AddDeviceNotificationMessage(AddDeviceNotificationMessage original)
        : base(original)
    {
    }
}

public static class AddDeviceNotificationMessageJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddDeviceNotificationMessage GetAddDeviceNotificationMessage(this JsonElement element) => new AddDeviceNotificationMessage(element);

    /// <summary>
    /// Hands the direct reader to the shared GetObject helper, which applies it to the named
    /// property.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddDeviceNotificationMessage GetAddDeviceNotificationMessage(this JsonElement element, string propertyName) => element.GetObject(propertyName, GetAddDeviceNotificationMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddDeviceNotificationMessage? TryGetAddDeviceNotificationMessage(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetAddDeviceNotificationMessage);

    /// <summary>
    /// Each array reader passes the same single-object reader, so every item is built by the JSON
    /// constructor.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddDeviceNotificationMessage> GetAddDeviceNotificationMessageArray(this JsonElement element) => element.GetObjectArray(GetAddDeviceNotificationMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddDeviceNotificationMessage> GetAddDeviceNotificationMessageArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetAddDeviceNotificationMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddDeviceNotificationMessage>? TryGetAddDeviceNotificationMessageArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetAddDeviceNotificationMessage);
}

public static class AddDeviceNotificationMessageXmlSerializer
{
    /// <summary>
    /// When a caller leaves out both optional arguments, the element is read with prefix "ns" and a
    /// manager from DefaultNamespaceManager bound to the 2030.5 URI.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddDeviceNotificationMessage GetAddDeviceNotificationMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => new AddDeviceNotificationMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// The fallback manager is always requested for "ns", whatever defaultPrefix holds, so a caller
    /// who uses another prefix passes its own matching nsmgr.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddDeviceNotificationMessage GetAddDeviceNotificationMessageFromElement(this XmlElement xmlElement, string propertyName,string? defaultPrefix = null,XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddDeviceNotificationMessageFromElement);

    /// <summary>
    /// The Try variants declare a nullable result; the resolved prefix and manager flow unchanged
    /// into the single-element reader.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddDeviceNotificationMessage? TryGetAddDeviceNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddDeviceNotificationMessageFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddDeviceNotificationMessage> GetAddDeviceNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName,string? defaultPrefix = null,XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddDeviceNotificationMessageFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddDeviceNotificationMessage>? TryGetAddDeviceNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddDeviceNotificationMessageFromElement);
}
