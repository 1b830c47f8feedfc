/*
 * Holds a request carrying one required owner Guid and converts it to and from JSON and XML. The
 * internal constructors read the value, and ToJson and ToXmlAsync write it. A static extension
 * class exposes the JSON readers for a bare element, a named property and arrays. Because OwnerId
 * is not nullable, every read and write path uses the non-Try, non-Safe helpers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix;

/// <summary>
/// Request to set an owner (e.g. DNO) for an existing SmartCharger instance.
/// </summary>
[XmlType(TypeName = "SetOwnerRequest", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record SetOwnerRequest : ISetOwnerRequest
{
    /// <summary>
    /// Static installation ID to set as owner of the SmartCharger.
    /// </summary>
    [JsonPropertyName("ownerId")]
    [XmlElement("ownerId")]
    public Guid OwnerId { get; init; }

    /// <summary>
    /// The single parameter is required; unlike the trigger request, no argument has a default
    /// value.
    /// </summary>
    public SetOwnerRequest( Guid ownerId)
    {
        OwnerId = ownerId;
    }
    internal SetOwnerRequest(JsonElement json)
    {
        // Uses the non-Try GetGuid because OwnerId cannot hold null.
        OwnerId = json.GetGuid("ownerId");
    }

    /// <summary>
    /// Writes only the ownerId property, so the caller opens and closes the enclosing JSON object.
    /// </summary>
    public void ToJson(Utf8JsonWriter writer)
    {
        writer.WriteGuid("ownerId", OwnerId);
    }

    /// <summary>
    /// Callers must supply both the prefix and the namespace manager, because nothing in this class
    /// substitutes defaults for them.
    /// </summary>
    internal SetOwnerRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        OwnerId = xmlElement.GetGuidFromElement("ownerId", defaultPrefix, nsmgr);
    }

    /// <summary>
    /// Same sequence as the trigger request: the start tag in the 2030.5 namespace, the attributes
    /// (none), the ownerId element, then the end tag.
    /// </summary>
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "SetOwnerRequest", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        return default;
    }

    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        // WriteGuidToElementAsync takes a non-nullable Guid, which OwnerId always is.
        await writer.WriteGuidToElementAsync("ownerId", null, null, OwnerId).ConfigureAwait(false);
    }
}

/// <summary>
/// Every reader here ends in the internal JSON constructor, either directly or through
/// GetSetOwnerRequest passed as the converter to the shared object and array helpers.
/// </summary>
public static class SetOwnerRequestJsonSerializer
{

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SetOwnerRequest GetSetOwnerRequest(this JsonElement element)
    {
        return new SetOwnerRequest(element);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SetOwnerRequest GetSetOwnerRequest(this JsonElement element, string propertyName)
    {
        return element.GetObject(propertyName, GetSetOwnerRequest);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SetOwnerRequest? TryGetSetOwnerRequest(this JsonElement element, string propertyName)
    {
        return element.TryGetObject(propertyName, GetSetOwnerRequest);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SetOwnerRequest> GetSetOwnerRequestArray(this JsonElement element)
    {
        return element.GetObjectArray(GetSetOwnerRequest);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SetOwnerRequest> GetSetOwnerRequestArray(this JsonElement element, string propertyName)
    {
        return element.GetObjectArray(propertyName, GetSetOwnerRequest);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SetOwnerRequest>? TryGetSetOwnerRequestArray(this JsonElement element, string propertyName)
    {
        return element.TryGetObjectArray(propertyName, GetSetOwnerRequest);
    }

}
