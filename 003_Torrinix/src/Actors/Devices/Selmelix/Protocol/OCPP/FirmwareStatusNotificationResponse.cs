/*
 * Defines an immutable response record that holds one boolean, Accepted, along with the code that
 * moves it to and from JSON and XML. Values come in through the public constructor, the internal
 * JSON and XML constructors, or the extension classes below, which wrap those constructors for
 * direct, named, optional and list reads. For output, ToJson emits one property into a JSON object
 * that is already open. ToXmlAsync wraps the attribute and child writers in a
 * FirmwareStatusNotificationResponse element in the urn:ieee:std:2030.5:ns namespace. Both
 * directions use the name "accepted".
 */
#nullable enable

using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

/// <summary>
/// Because this is a sealed record, two instances are equal when their Accepted values match. The
/// init accessor lets with-expressions make a copy with a different value.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "FirmwareStatusNotificationResponse")]
public sealed record FirmwareStatusNotificationResponse : IFirmwareStatusNotificationResponse, IGraphSerializable, IXmlSerialize, IJsonSerialize
{
    public FirmwareStatusNotificationResponse(bool accepted)
    {
        Accepted = accepted;
    }

    /// <summary>
    /// Because it is internal, code outside the assembly reaches it only through the JSON extension
    /// methods below. It reads the "accepted" property with the shared JSON helper.
    /// </summary>
    internal FirmwareStatusNotificationResponse(JsonElement json)
    {
        Accepted = json.GetBoolean("accepted");
    }

    /// <summary>
    /// This constructor expects defaultPrefix and nsmgr to be resolved already. The XML extension
    /// methods fill in "ns" and a default manager before they call it.
    /// </summary>
    internal FirmwareStatusNotificationResponse(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        Accepted = xmlElement.GetBooleanFromElement("accepted", defaultPrefix, nsmgr);
    }

    /// <summary>
    /// Writes only the property and no braces, so the caller must already have opened a JSON
    /// object. By default, Utf8JsonWriter throws if a named value is written outside an object.
    /// </summary>
    public void ToJson(Utf8JsonWriter writer)
    {
        writer.WriteBoolean("accepted", Accepted);
    }

    /// <summary>
    /// The order is start element, attributes, child elements, then end element. XmlWriter requires
    /// attributes to come before any child content and throws otherwise, so this order must be
    /// kept.
    /// </summary>
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // A null prefix lets the writer choose or reuse a prefix for the namespace.
        // ConfigureAwait(false) on each await keeps continuations off any captured synchronization
        // context.
        await writer.WriteStartElementAsync(null, "FirmwareStatusNotificationResponse", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// The record has no XML attributes, so this returns an already completed ValueTask and writes
    /// nothing.
    /// </summary>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer) => default;

    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        // Passes null as both the prefix and the namespace to the shared writer helper, along with
        // the element name and the value.
        await writer.WriteBooleanToElementAsync("accepted", null, null, Accepted).ConfigureAwait(false);
    }

    /// <summary>
    /// Both serializer attributes use "accepted", the same name that the hand-written JSON and XML
    /// code reads and writes.
    /// </summary>
    [JsonPropertyName("accepted")]
    [XmlElement("accepted")]
    public bool Accepted { get; init; }
}

/// <summary>
/// These are the JSON entry points. Each one either calls the internal constructor or passes the
/// direct overload to a generic helper as its parser.
/// </summary>
public static class FirmwareStatusNotificationResponseJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static FirmwareStatusNotificationResponse GetFirmwareStatusNotificationResponse(this JsonElement element)
        => new FirmwareStatusNotificationResponse(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static FirmwareStatusNotificationResponse GetFirmwareStatusNotificationResponse(this JsonElement element, string propertyName)
        => element.GetObject<FirmwareStatusNotificationResponse>(propertyName, GetFirmwareStatusNotificationResponse);

    /// <summary>
    /// This is the Try form of the named-property read. It forwards to the Try helper and returns a
    /// nullable response.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static FirmwareStatusNotificationResponse? TryGetFirmwareStatusNotificationResponse(this JsonElement element, string propertyName)
        => element.TryGetObject<FirmwareStatusNotificationResponse>(propertyName, GetFirmwareStatusNotificationResponse);

    /// <summary>
    /// The list forms reuse the direct overload, so each item is built the same way as a single
    /// response.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<FirmwareStatusNotificationResponse> GetFirmwareStatusNotificationResponseArray(this JsonElement element)
        => element.GetObjectArray<FirmwareStatusNotificationResponse>(GetFirmwareStatusNotificationResponse);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<FirmwareStatusNotificationResponse> GetFirmwareStatusNotificationResponseArray(this JsonElement element, string propertyName)
        => element.GetObjectArray<FirmwareStatusNotificationResponse>(propertyName, GetFirmwareStatusNotificationResponse);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<FirmwareStatusNotificationResponse>? TryGetFirmwareStatusNotificationResponseArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray<FirmwareStatusNotificationResponse>(propertyName, GetFirmwareStatusNotificationResponse);
}

/// <summary>
/// The XML entry points resolve the prefix and manager before handing work to the constructor or a
/// generic helper.
/// </summary>
public static class FirmwareStatusNotificationResponseXmlSerializer
{
    /// <summary>
    /// Falls back to the prefix "ns" and to a manager that binds "ns" to the urn:ieee:std:2030.5:ns
    /// namespace, whatever value defaultPrefix has.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static FirmwareStatusNotificationResponse GetFirmwareStatusNotificationResponseFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => new FirmwareStatusNotificationResponse(xmlElement, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// The generic helper receives the direct overload as its per-element parser, so the prefix and
    /// manager resolved here reach the constructor.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static FirmwareStatusNotificationResponse GetFirmwareStatusNotificationResponseFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement<FirmwareStatusNotificationResponse>(propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetFirmwareStatusNotificationResponseFromElement);

    /// <summary>
    /// Only the helper and the nullable result type differ from the named-element overload above.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static FirmwareStatusNotificationResponse? TryGetFirmwareStatusNotificationResponseFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement<FirmwareStatusNotificationResponse>(propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetFirmwareStatusNotificationResponseFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<FirmwareStatusNotificationResponse> GetFirmwareStatusNotificationResponseArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement<FirmwareStatusNotificationResponse>(propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetFirmwareStatusNotificationResponseFromElement);

    /// <summary>
    /// Defaults are resolved once, before the Try list helper runs, and not once per list item.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<FirmwareStatusNotificationResponse>? TryGetFirmwareStatusNotificationResponseArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement<FirmwareStatusNotificationResponse>(propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetFirmwareStatusNotificationResponseFromElement);
}
