/*
 * PollRate is a four-value snapshot: a fetch time, an unsigned poll rate, a source string and a
 * source href. It can be built from a JSON element or an XML element and written back out to
 * either format. The two static classes expose its internal constructors as extension methods, so
 * generic single-object and array helpers can use them as element factories. The XML readers fall
 * back to the prefix "ns" bound to the 2030.5 namespace when the caller gives no prefix or
 * namespace manager.
 */
#nullable enable
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.CSIP;

/// <summary>
/// IEEE 2030.5 PollRate snapshot: the time it was last fetched, the poll rate value,
/// and the source it was taken from.
/// </summary>
[XmlType("PollRate", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record PollRate(
    [property: JsonPropertyName("lastFetchedDatetimeUTC")]
    [property: XmlElement("lastFetchedDatetimeUTC")]
    DateTimeOffset LastFetchedDatetimeUTC,

    [property: JsonPropertyName("pollRateValue")]
    [property: XmlElement("pollRateValue")]
    uint PollRateValue,

    [property: JsonPropertyName("source")]
    [property: XmlElement("source")]
    string Source,

    [property: JsonPropertyName("sourceHref")]
    [property: XmlElement("sourceHref")]
    string SourceHref) : IPollRate, IGraphSerializable, IXmlSerialize, IJsonSerialize
{
    /// <summary>
    /// Reads the same four property names that the JsonPropertyName attributes declare and ToJson
    /// writes, so JSON produced by ToJson carries the names this constructor looks up.
    /// </summary>
    internal PollRate(JsonElement json) :
        this(
            json.GetDateTimeOffset("lastFetchedDatetimeUTC"),
            json.GetUInt32("pollRateValue"),
            json.GetString("source"),
            json.GetString("sourceHref"))
    { }

    /// <summary>
    /// The prefix and namespace manager are passed unchanged to each child lookup. The public XML
    /// wrappers below supply "ns" and a manager bound to the 2030.5 namespace when the caller
    /// passes null.
    /// </summary>
    internal PollRate(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) :
        this(
            xmlElement.GetDateTimeOffsetFromElement("lastFetchedDatetimeUTC", defaultPrefix, nsmgr),
            xmlElement.GetUInt32FromElement("pollRateValue", defaultPrefix, nsmgr),
            xmlElement.GetStringFromElement("source", defaultPrefix, nsmgr),
            xmlElement.GetStringFromElement("sourceHref", defaultPrefix, nsmgr))
    { }

    /// <summary>
    /// Writes only the four name/value pairs and never starts or ends an object itself. The caller
    /// must already have opened the enclosing JSON object and must close it afterwards.
    /// </summary>
    public void ToJson(Utf8JsonWriter writer)
    {
        writer.WriteDateTimeOffset("lastFetchedDatetimeUTC", this.LastFetchedDatetimeUTC);
        writer.WriteUInt32("pollRateValue", this.PollRateValue);
        writer.WriteString("source", this.Source);
        writer.WriteString("sourceHref", this.SourceHref);
    }

    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // Passing a null prefix with the namespace URI leaves it to the writer to use or declare a
        // prefix for the 2030.5 namespace on this element.
        await writer.WriteStartElementAsync(null, "PollRate", "urn:ieee:std:2030.5:ns")
            .ConfigureAwait(false);
        // Attributes must come before the child elements, because XmlWriter accepts attributes
        // only while the start tag is still open.
        await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// PollRate has no XML attributes, so this returns an already completed task and the attribute
    /// step in ToXmlAsync writes nothing.
    /// </summary>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        return ValueTask.CompletedTask;
    }

    /// <summary>
    /// Child elements are written in declaration order, and each call gets null prefix and
    /// namespace arguments.
    /// </summary>
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.WriteDateTimeOffsetToElementAsync("lastFetchedDatetimeUTC", null, null, this.LastFetchedDatetimeUTC).ConfigureAwait(false);
        await writer.WriteUInt32ToElementAsync("pollRateValue", null, null, this.PollRateValue).ConfigureAwait(false);
        await writer.WriteStringToElementAsync("source", null, null, this.Source).ConfigureAwait(false);
        await writer.WriteStringToElementAsync("sourceHref", null, null, this.SourceHref).ConfigureAwait(false);
    }
}

/// <summary>
/// Every method here forwards to the JSON constructor. The TryGet variants have nullable return
/// types, so unlike the Get variants they can yield null.
/// </summary>
public static class PollRateJsonSerializer
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static PollRate GetPollRate(this JsonElement element) => new(element);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static PollRate GetPollRate(this JsonElement element, string propertyName) =>
        element.GetObject<PollRate>(propertyName, GetPollRate);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static PollRate? TryGetPollRate(this JsonElement element, string propertyName) =>
        element.TryGetObject<PollRate>(propertyName, GetPollRate);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<PollRate> GetPollRateArray(this JsonElement element) =>
        element.GetObjectArray<PollRate>(GetPollRate);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<PollRate> GetPollRateArray(this JsonElement element, string propertyName) =>
        element.GetObjectArray<PollRate>(propertyName, GetPollRate);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<PollRate>? TryGetPollRateArray(this JsonElement element, string propertyName) =>
        element.TryGetObjectArray<PollRate>(propertyName, GetPollRate);
}

/// <summary>
/// When no prefix or manager is given, each method fills in "ns" and a manager from
/// DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"). For example, GetPollRateFromElement(el)
/// with no other arguments looks up ns:pollRateValue and the other children under that binding.
/// </summary>
public static class PollRateXmlSerializer
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static PollRate GetPollRateFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static PollRate GetPollRateFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => xmlElement.GetObjectFromElement<PollRate>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetPollRateFromElement);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static PollRate? TryGetPollRateFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => xmlElement.TryGetObjectFromElement<PollRate>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetPollRateFromElement);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<PollRate> GetPollRateArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => xmlElement.GetObjectArrayFromElement<PollRate>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetPollRateFromElement);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<PollRate>? TryGetPollRateArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => xmlElement.TryGetObjectArrayFromElement<PollRate>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetPollRateFromElement);
}
