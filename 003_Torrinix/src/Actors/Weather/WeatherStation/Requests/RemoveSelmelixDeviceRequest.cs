/*
 * Carries a single device Guid and converts it to and from JSON and XML. The public constructor
 * takes the Guid directly, while the internal constructors read it from a JsonElement or
 * XmlElement under the name "deviceId". ToJson and ToXmlAsync write it back under that same name.
 * The two static classes below are extension-method entry points that call the matching internal
 * constructor, either directly or through the shared object, optional and array helpers. ToString
 * builds the record text by hand through PrintMembers.
 */
using Torrinix.Graph;
using Torrinix.Text.Json;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Weather.WeatherStation.Requests;

[Serializable]
[XmlType(TypeName = "RemoveSelmelixDeviceRequest", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record RemoveSelmelixDeviceRequest : IRemoveSelmelixDeviceRequest
{
    /// <summary>
    /// Entry point for code that already holds the Guid; nothing is checked here, so Guid.Empty is
    /// stored as given.
    /// </summary>
    public RemoveSelmelixDeviceRequest(Guid deviceId)
    {
        DeviceId = deviceId;
    }

    internal RemoveSelmelixDeviceRequest(JsonElement json)
    {
        // Reads the "deviceId" property of the given object; the name matches the JsonPropertyName
        // on DeviceId and the key ToJson writes, so a JSON round trip keeps the value.
        DeviceId = json.GetGuid("deviceId");
    }
    
    internal RemoveSelmelixDeviceRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        // defaultPrefix and nsmgr come from the XmlSerializer helpers below, which fill in "ns"
        // and a namespace manager when the caller passes none.
        DeviceId = xmlElement.GetGuidFromElement("deviceId", defaultPrefix, nsmgr);
    }

    public void ToJson(Utf8JsonWriter writer)
    {
        // Writes only the property, with no start or end object, so the caller must already have
        // opened the enclosing JSON object.
        writer.WriteGuid("deviceId", DeviceId);
    }

    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // XmlWriter needs attributes written right after the start element and before any child
        // content, so attributes go first and elements second.
        await writer.WriteStartElementAsync(null, "RemoveSelmelixDeviceRequest", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        // The record has no XML attributes, so this completes at once; it is still called so
        // ToXmlAsync keeps the attribute-then-element order.
        return ValueTask.CompletedTask;
    }

    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        // The child element is written with a null prefix and a null namespace, whereas the outer
        // element names its namespace explicitly.
        await writer.WriteGuidToElementAsync("deviceId", null, null, DeviceId).ConfigureAwait(false);
    }

    [JsonPropertyName("deviceId")]
    [XmlElement("deviceId")]
    public Guid DeviceId { get; init; }

    /// <summary>
    /// Hand-written in the record's own format, for example "RemoveSelmelixDeviceRequest { DeviceId
    /// = 00000000-0000-0000-0000-000000000000 }".
    /// </summary>
    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append("RemoveSelmelixDeviceRequest");
        builder.Append(" { ");
        // PrintMembers always returns true here, so a space is always added before the closing
        // brace.
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }
        builder.Append('}');

        return builder.ToString();
    }

    private bool PrintMembers(StringBuilder builder)
    {
        // Throws InsufficientExecutionStackException when the stack is nearly exhausted, rather
        // than overflowing during deeply nested printing.
        RuntimeHelpers.EnsureSufficientExecutionStack();
        
        builder.Append("DeviceId = ");
        builder.Append(DeviceId.ToString());
        return true;
    }
}

public static class RemoveSelmelixDeviceRequestJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveSelmelixDeviceRequest GetRemoveSelmelixDeviceRequest(this JsonElement element) => new (element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveSelmelixDeviceRequest GetRemoveSelmelixDeviceRequest(this JsonElement element, string propertyName) => element.GetObject(propertyName, GetRemoveSelmelixDeviceRequest);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveSelmelixDeviceRequest? TryGetRemoveSelmelixDeviceRequest(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetRemoveSelmelixDeviceRequest);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveSelmelixDeviceRequest> GetRemoveSelmelixDeviceRequestArray(this JsonElement element) => element.GetObjectArray(GetRemoveSelmelixDeviceRequest);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveSelmelixDeviceRequest> GetRemoveSelmelixDeviceRequestArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetRemoveSelmelixDeviceRequest);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveSelmelixDeviceRequest>? TryGetRemoveSelmelixDeviceRequestArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetRemoveSelmelixDeviceRequest);
}

public static class RemoveSelmelixDeviceRequestXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveSelmelixDeviceRequest GetRemoveSelmelixDeviceRequestFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => new (xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveSelmelixDeviceRequest GetRemoveSelmelixDeviceRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRemoveSelmelixDeviceRequestFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveSelmelixDeviceRequest? TryGetRemoveSelmelixDeviceRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRemoveSelmelixDeviceRequestFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveSelmelixDeviceRequest> GetRemoveSelmelixDeviceRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRemoveSelmelixDeviceRequestFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveSelmelixDeviceRequest>? TryGetRemoveSelmelixDeviceRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRemoveSelmelixDeviceRequestFromElement);
}
