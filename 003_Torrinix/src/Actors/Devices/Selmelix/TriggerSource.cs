/*
 * Holds a trigger source, a required source type with an optional id, and converts it between JSON
 * and XML. JSON input enters through the internal JsonElement constructor, which
 * TriggerSourceJsonSerializer reaches, and XML input through the XmlElement constructor. ToJson
 * and ToXmlAsync write "id" and then "sourceType" under the same names. Equality is the record's
 * synthesized member-wise comparison, which compares the string and the enum by value.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix;

[XmlTypeAttribute(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "TriggerSource")]
public sealed record TriggerSource : ITriggerSource
{
    /// <summary>
    /// Id uses TryGetString, matching its nullable type, while SourceType goes through the Get
    /// variant because it is required.
    /// </summary>
    internal TriggerSource(JsonElement json)
    {
        Id = json.TryGetString("id");
        SourceType = json.GetTriggerSourceType("sourceType");
    }
   
    /// <summary>
    /// As with the other records, only the properties are written; the caller must open and close
    /// the surrounding JSON object.
    /// </summary>
    public void ToJson(Utf8JsonWriter writer)
    {
        writer.SafeWriteString("id", Id);
        writer.WriteStringEnum("sourceType", SourceType);
    }

    /// <summary>
    /// The start tag carries the namespace URI with a null prefix, and XmlWriter chooses the
    /// prefix. The attribute hook runs before the child elements because attributes cannot follow
    /// content.
    /// </summary>
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "TriggerSource", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// TriggerSource has no XML attributes, so this completes immediately.
    /// </summary>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        return ValueTask.CompletedTask;
    }

    /// <summary>
    /// Id is written with the Safe variant, in line with its nullable type, and sourceType follows
    /// it as an enum string.
    /// </summary>
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.SafeWriteStringToElementAsync("id", null, null, Id).ConfigureAwait(false);
        await writer.WriteStringEnumToElementAsync("sourceType", null, null, SourceType).ConfigureAwait(false);
    }

    [JsonPropertyName("id")]
    [XmlElement("id")]
    public string? Id { get; init; }

    [JsonPropertyName("sourceType")]
    [XmlElement("sourceType")]
    public TriggerSourceType SourceType { get; init; }

    /// <summary>
    /// The source type comes first because it is required; the id can be left out and defaults to
    /// null.
    /// </summary>
    public TriggerSource(TriggerSourceType sourceType, string? id = null)
    {
        Id = id;
        SourceType = sourceType;
    }

    /// <summary>
    /// "id" and "sourceType" are both looked up with the caller's prefix, so the two names are
    /// qualified the same way.
    /// </summary>
    internal TriggerSource(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        Id = xmlElement.TryGetStringFromElement("id", defaultPrefix, nsmgr);
        SourceType = xmlElement.GetTriggerSourceTypeFromElement("sourceType", defaultPrefix, nsmgr);
    }
}

/// <summary>
/// Each overload hands GetTriggerSource to GetObject, TryGetObject or one of the GetObjectArray and
/// TryGetObjectArray helpers, so every JSON read builds through the internal constructor.
/// </summary>
public static class TriggerSourceJsonSerializer
{
    #region JSON Deserialization

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static TriggerSource GetTriggerSource(this JsonElement element) => new TriggerSource(element);


    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static TriggerSource GetTriggerSource(
        this JsonElement element,
        string propertyName)
    {
        return element.GetObject(propertyName, GetTriggerSource);
    }

    /// <summary>
    /// This is the nullable counterpart of the property-name GetTriggerSource.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static TriggerSource? TryGetTriggerSource(
        this JsonElement element,
        string propertyName)
    {
        return element.TryGetObject(propertyName, GetTriggerSource);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TriggerSource> GetTriggerSourceArray(
        this JsonElement element)
    {
        return element.GetObjectArray(GetTriggerSource);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TriggerSource> GetTriggerSourceArray(
        this JsonElement element,
        string propertyName)
    {
        return element.GetObjectArray(propertyName, GetTriggerSource);
    }

    /// <summary>
    /// This is the nullable counterpart of the property-name array overload.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TriggerSource>? TryGetTriggerSourceArray(
        this JsonElement element,
        string propertyName)
    {
        return element.TryGetObjectArray(propertyName, GetTriggerSource);
    }
    #endregion
}
