/*
 * Holds a two-string identification or accounting token and moves it to and from JSON and XML in
 * the "urn:ieee:std:2030.5:ns" namespace. The JSON and XML constructors read the two child values
 * and pass them to the public constructor, and the writers emit them again in the same order. The
 * two static classes wrap those internal constructors as extension methods, so callers can read
 * from a JsonElement or XmlElement directly or by property name, as one object or as a list. The
 * Try variants have nullable results. The XML helpers fall back to prefix "ns" bound to that
 * namespace when no prefix or namespace manager is given.
 */
#nullable enable

using System.Collections.Concurrent;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;

using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
/// <summary>
/// An additional identification or accounting token.
/// </summary>
[XmlTypeAttribute(Namespace = "urn:ieee:std:2030.5:ns",TypeName = "AdditionalInfo")]
public sealed record AdditionalInfo
    :IAdditionalInfo{

    /// <param name="additionalIdToken">
    /// Identification or accounting token.
    /// </param>
    /// <param name="type">
    /// Specifies the type of additionalIdToken.
    /// </param>
    public AdditionalInfo(string additionalIdToken, string type)
    {
        AdditionalIdToken = additionalIdToken;
        Type = type;
    }

    /// <summary>
    /// Reads both values by their JSON property names, which match the names ToJson writes, so a
    /// written object reads back unchanged.
    /// </summary>
    internal AdditionalInfo(JsonElement json)
        :this(
            json.GetString("additionalIdToken")
            , json.GetString("type")
            ){}

    /// <summary>
    /// The ! operators add no runtime check, so if GetStringFromElement yields null, that null is
    /// stored in a non-nullable property.
    /// </summary>
    internal AdditionalInfo(XmlElement xmlElement,string defaultPrefix,XmlNamespaceManager nsmgr)
        :this(
             additionalIdToken: xmlElement.GetStringFromElement("additionalIdToken",defaultPrefix,nsmgr)
             !, type: xmlElement.GetStringFromElement("type",defaultPrefix,nsmgr)
             !){ }

    [JsonPropertyName("additionalIdToken")][XmlElement("additionalIdToken")]
    public string AdditionalIdToken { get; init; }

    [JsonPropertyName("type")][XmlElement("type")]
    public string Type { get; init; }

    /// <summary>
    /// Writes only the two properties and opens no object, so the caller must call WriteStartObject
    /// before this and WriteEndObject after it.
    /// </summary>
    public  void ToJson(Utf8JsonWriter writer)
    {
       writer.WriteString("additionalIdToken", AdditionalIdToken);
       writer.WriteString("type", Type);

    }
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // A null prefix lets the writer choose or reuse a prefix for the namespace.
        await writer.WriteStartElementAsync(prefix: null, "AdditionalInfo", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);

        // Attributes must be written before any child element, because XmlWriter cannot add
        // attributes once element content has started, so this call has to come first.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);

        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }
    /// <summary>
    /// There are no attributes, so this returns the cached completed task without allocating.
    /// </summary>
    public  ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {

        return ValueTask.CompletedTask;
    }
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        // Writes the children in the same order the XML constructor reads them: additionalIdToken
        // first, then type.
        await writer.WriteStringToElementAsync("additionalIdToken", null, null, AdditionalIdToken).ConfigureAwait(false);
        await writer.WriteStringToElementAsync("type", null, null, Type).ConfigureAwait(false);
    }
}
/// <summary>
/// Each helper passes GetAdditionalInfo as the per-object reader to the generic JsonElement
/// helpers, so the JSON constructor handles every element.
/// </summary>
public static class AdditionalInfoJsonSerializer{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AdditionalInfo GetAdditionalInfo(this JsonElement element)
    =>new AdditionalInfo(element);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AdditionalInfo GetAdditionalInfo(this JsonElement element, string propertyName)
         => element.GetObject(propertyName, GetAdditionalInfo);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AdditionalInfo? TryGetAdditionalInfo(this JsonElement element, string propertyName)
         => element .TryGetObject( propertyName, GetAdditionalInfo);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AdditionalInfo> GetAdditionalInfoArray(this JsonElement element)
        => element.GetObjectArray(GetAdditionalInfo);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AdditionalInfo> GetAdditionalInfoArray(this JsonElement element, string propertyName)
         => element.GetObjectArray(propertyName, GetAdditionalInfo);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AdditionalInfo>? TryGetAdditionalInfoArray(this JsonElement element, string propertyName)
         => element.TryGetObjectArray(propertyName, GetAdditionalInfo);
}

/// <summary>
/// When no prefix is given it falls back to "ns". When no namespace manager is given it builds one
/// from the element that maps "ns" to the 2030.5 namespace. Each call without these arguments
/// therefore creates a new manager.
/// </summary>
public static class AdditionalInfoXmlSerializer{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AdditionalInfo GetAdditionalInfoFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => new AdditionalInfo(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    /// <summary>
    /// For example, calling xml.GetAdditionalInfoFromElement("info") uses prefix "ns", maps it to
    /// the 2030.5 namespace, and passes the single-element reader above to build the object.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AdditionalInfo GetAdditionalInfoFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
         => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAdditionalInfoFromElement);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AdditionalInfo? TryGetAdditionalInfoFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
         =>xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAdditionalInfoFromElement);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AdditionalInfo> GetAdditionalInfoArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
         => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAdditionalInfoFromElement);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AdditionalInfo>? TryGetAdditionalInfoArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
         => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAdditionalInfoFromElement);
}
