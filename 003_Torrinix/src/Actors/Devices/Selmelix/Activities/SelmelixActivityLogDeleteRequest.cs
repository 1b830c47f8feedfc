/*
 * Models a delete request holding one optional name and handles the same JSON and XML conversion
 * as the add request, using the key name and the same namespace URN. The internal constructors
 * parse the name, ToJson and ToXmlAsync write it, and the JSON serializer class offers single,
 * nested and array extension methods. All of those methods build the record through its JSON
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Mail;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Activities;

#region Records

/// <summary>
/// The namespace and type name here match the literal strings used in ToXmlAsync.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SelmelixActivityLogDeleteRequest")]
public sealed record SelmelixActivityLogDeleteRequest : ISelmelixActivityLogDeleteRequest
{
    public SelmelixActivityLogDeleteRequest(string name = default)
    {
        Name = name;
    }

    /// <summary>
    /// Reads the same key name that ToJson writes.
    /// </summary>
    internal SelmelixActivityLogDeleteRequest(JsonElement json)
    {
        Name = json.TryGetString("name");
    }

    /// <summary>
    /// Expects a prefix that the given manager binds to the namespace, so the qualified lookup of
    /// name can resolve.
    /// </summary>
    internal SelmelixActivityLogDeleteRequest(System.Xml.XmlElement xmlElement, string defaultPrefix,
        XmlNamespaceManager nsmgr)
    {
        Name = xmlElement.TryGetStringFromElement("name", defaultPrefix, nsmgr);
    }

    /// <summary>
    /// Emits only the property, so the surrounding WriteStartObject and WriteEndObject calls belong
    /// to the caller.
    /// </summary>
    public void ToJson(Utf8JsonWriter writer)
    {
        writer.SafeWriteString("name", Name);
    }

    /// <summary>
    /// The element name here must stay "SelmelixActivityLogDeleteRequest" to match the XmlType
    /// declared on this record. Attributes are written before elements because XmlWriter requires
    /// it.
    /// </summary>
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "SelmelixActivityLogDeleteRequest", "urn:ieee:std:2030.5:ns")
            .ConfigureAwait(false);
        await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        // There are no attributes for this type, so a completed task is returned directly.
        return ValueTask.CompletedTask;
    }

    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        // The child element name matches the key read by the XML constructor.
        await writer.SafeWriteStringToElementAsync("name", null, null, Name)
            .ConfigureAwait(false);
    }


    /// <summary>
    /// The attribute names must stay equal to the literal name used in parsing and writing.
    /// </summary>
    [JsonPropertyName("name")]
    [XmlElement("name")]
    public string Name { get; init; }
}
#endregion

#region Serializers
/// <summary>
/// Every overload hands the single-element method to the shared helpers as the factory for each
/// object it finds.
/// </summary>
public static class SelmelixActivityLogDeleteRequestJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixActivityLogDeleteRequest GetSelmelixActivityLogDeleteRequest(this JsonElement element)
    {
        var retVal = new SelmelixActivityLogDeleteRequest(element);

        return retVal;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixActivityLogDeleteRequest GetSelmelixActivityLogDeleteRequest(this JsonElement element,
        string propertyName)
    {
        var retVal = element.GetObject(propertyName, GetSelmelixActivityLogDeleteRequest);

        return retVal;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixActivityLogDeleteRequest TryGetSelmelixActivityLogDeleteRequest(this JsonElement element,
        string propertyName)
    {
        // Differs from the previous method only in using TryGetObject, so the handling of a
        // missing property is whatever that helper does.
        var retVal = element.TryGetObject(propertyName, GetSelmelixActivityLogDeleteRequest);

        return retVal;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixActivityLogDeleteRequest> GetSelmelixActivityLogDeleteRequestArray(
        this JsonElement element)
    {
        // Treats element itself as the array and converts every item into the returned read-only
        // list.
        var retVal = element.GetObjectArray(GetSelmelixActivityLogDeleteRequest);

        return retVal;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixActivityLogDeleteRequest> GetSelmelixActivityLogDeleteRequestArray(
        this JsonElement element, string propertyName)
    {
        var retVal = element.GetObjectArray(propertyName, GetSelmelixActivityLogDeleteRequest);

        return retVal;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixActivityLogDeleteRequest> TryGetSelmelixActivityLogDeleteRequestArray(
        this JsonElement element, string propertyName)
    {
        var retVal = element.TryGetObjectArray(propertyName, GetSelmelixActivityLogDeleteRequest);

        return retVal;
    }
}
#endregion
