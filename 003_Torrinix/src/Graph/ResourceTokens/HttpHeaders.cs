/*
 * Holds a fixed set of header values as an immutable record and converts it to and from JSON and
 * XML. Three values (authorization, x-ms-date, x-ms-version) are required and non-nullable; the
 * other six are nullable. Reading goes through two internal constructors, one per format, which
 * look each value up by its wire name. Writing goes through ToJson and ToXmlAsync, which emit the
 * same names the constructors look up. The JSON and XML serializer classes for this type build
 * instances only through those internal constructors.
 */
using Torrinix.Graph;
using Torrinix.Text.Json;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Graph.ResourceTokens;

/// <summary>
/// The namespace given here is the same one ToXmlAsync writes on its start element, so
/// attribute-driven and hand-written XML give the root the same qualified name.
/// </summary>
[XmlType("HttpHeaders", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record HttpHeaders : IHttpHeaders, IGraphSerializable, IXmlSerialize, IJsonSerialize
{
    /// <summary>
    /// The three required values come first and the six optional ones default to null, so a caller
    /// can name only the optional headers it needs. Nothing is validated or trimmed here.
    /// </summary>
    public HttpHeaders(
        string  authorization,
        string  version,
        string  xDate,
        string? continuationToken = null,
        string? isQuery = null,
        string? itemCount = null,
        string? partitionKey = null,
        string? prefer = null,
        string? resourceTokenExpiry = null)
    {
        Authorization 		= authorization;
        Prefer 				= prefer;
        ContinuationToken	= continuationToken;
        XDate 				= xDate;
        ResourceTokenExpiry = resourceTokenExpiry;
        IsQuery 			= isQuery;
        PartitionKey 		= partitionKey;
        ItemCount 			= itemCount;
        Version				= version;
    }

    [JsonPropertyName("authorization")]
    [XmlElement("authorization")]
    public string Authorization { get; init; }

    /// <summary>
    /// Prefer has no name attributes, so attribute-driven serializers use the property name itself.
    /// ToJson, WriteXmlElementsAsync and both reading constructors also spell it "Prefer".
    /// </summary>
    public string? Prefer { get; init; }

    /// <summary>
    /// Each attribute name is a literal header name and repeats a string used by the hand-written
    /// readers and writers below. Renaming it in one place without the others would make the two
    /// paths disagree.
    /// </summary>
    [JsonPropertyName("x-ms-continuation")]
    [XmlElement("x-ms-continuation")]
    public string? ContinuationToken { get; init; }

    [JsonPropertyName("x-ms-date")]
    [XmlElement("x-ms-date")]
    public string XDate { get; init; }

    /// <summary>
    /// Kept as text like every other header here; any numeric meaning of the seconds value is left
    /// to the caller.
    /// </summary>
    [JsonPropertyName("x-ms-documentdb-expiry-seconds")]
    [XmlElement("x-ms-documentdb-expiry-seconds")]
    public string? ResourceTokenExpiry { get; init; }

    [JsonPropertyName("x-ms-documentdb-isquery")]
    [XmlElement("x-ms-documentdb-isquery")]
    public string? IsQuery { get; init; }

    [JsonPropertyName("x-ms-documentdb-partitionkey")]
    [XmlElement("x-ms-documentdb-partitionkey")]
    public string? PartitionKey { get; init; }

    [JsonPropertyName("x-ms-item-count")]
    [XmlElement("x-ms-item-count")]
    public string? ItemCount { get; init; }

    [JsonPropertyName("x-ms-version")]
    [XmlElement("x-ms-version")]
    public string Version { get; init; }

    /// <summary>
    /// Required values are read with GetString and optional ones with TryGetString, matching each
    /// property's nullability. The keys are the exact strings ToJson writes, including "Prefer".
    /// </summary>
    internal HttpHeaders(JsonElement json)
    {
        Authorization       = json.GetString("authorization");

        ContinuationToken   = json.TryGetString("x-ms-continuation");
        IsQuery             = json.TryGetString("x-ms-documentdb-isquery");
        ItemCount           = json.TryGetString("x-ms-item-count");
        PartitionKey        = json.TryGetString("x-ms-documentdb-partitionkey");
        Prefer              = json.TryGetString("Prefer");
        ResourceTokenExpiry = json.TryGetString("x-ms-documentdb-expiry-seconds");
        Version             = json.GetString("x-ms-version");
        XDate               = json.GetString("x-ms-date");
    }

    /// <summary>
    /// Writes only properties, not the surrounding braces, so the caller must already have opened
    /// an object on the writer and must close it afterwards. The three required values use
    /// WriteString and the optional ones use SafeWriteString.
    /// </summary>
    public void ToJson(Utf8JsonWriter writer)
    {
        writer.WriteString("authorization", Authorization);
        writer.SafeWriteString(nameof(Prefer), Prefer);
        writer.SafeWriteString("x-ms-continuation", ContinuationToken);
        writer.WriteString("x-ms-date", XDate);
        writer.SafeWriteString("x-ms-documentdb-expiry-seconds", ResourceTokenExpiry);
        writer.SafeWriteString("x-ms-documentdb-isquery", IsQuery);
        writer.SafeWriteString("x-ms-documentdb-partitionkey", PartitionKey);
        writer.SafeWriteString("x-ms-item-count", ItemCount);
        writer.WriteString("x-ms-version", Version);
    }

    /// <summary>
    /// Mirrors the JSON constructor: every child is looked up by its wire name with the caller's
    /// prefix and namespace manager. The three required values are read with GetStringFromElement
    /// and the rest with TryGetStringFromElement.
    /// </summary>
    internal HttpHeaders(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        Authorization       = xmlElement.GetStringFromElement("authorization", defaultPrefix, nsmgr);

        ContinuationToken   = xmlElement.TryGetStringFromElement("x-ms-continuation", defaultPrefix, nsmgr);
        IsQuery             = xmlElement.TryGetStringFromElement("x-ms-documentdb-isquery", defaultPrefix, nsmgr);
        ItemCount           = xmlElement.TryGetStringFromElement("x-ms-item-count", defaultPrefix, nsmgr);
        PartitionKey        = xmlElement.TryGetStringFromElement("x-ms-documentdb-partitionkey", defaultPrefix, nsmgr);
        Prefer              = xmlElement.TryGetStringFromElement(nameof(Prefer), defaultPrefix, nsmgr);
        ResourceTokenExpiry = xmlElement.TryGetStringFromElement("x-ms-documentdb-expiry-seconds", defaultPrefix, nsmgr);
        Version             = xmlElement.GetStringFromElement("x-ms-version", defaultPrefix, nsmgr);
        XDate               = xmlElement.GetStringFromElement("x-ms-date", defaultPrefix, nsmgr);
    }

    /// <summary>
    /// Wraps the children in an HttpHeaders element in the same namespace that XmlType names.
    /// Attributes are written before child elements because an XmlWriter accepts attributes only
    /// while the start tag is still open, so swapping the two calls would break once an attribute
    /// is added.
    /// </summary>
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(
            null,
            "HttpHeaders",
            "urn:ieee:std:2030.5:ns").ConfigureAwait(false);

        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);

        await writer.WriteEndElementAsync()
            .ConfigureAwait(false);
    }

    /// <summary>
    /// Returns a completed ValueTask without writing anything, so the HttpHeaders element carries
    /// no attributes. ToXmlAsync still calls it before the elements.
    /// </summary>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        return default;
    }

    /// <summary>
    /// Writes the children in the same order as ToJson, passing null prefix and namespace for each
    /// one. The three required headers go through WriteStringToElementAsync and the optional ones
    /// through SafeWriteStringToElementAsync.
    /// </summary>
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.WriteStringToElementAsync("authorization", null, null, Authorization).ConfigureAwait(false);

        await writer.SafeWriteStringToElementAsync("Prefer", null, null, Prefer).ConfigureAwait(false);

        await writer.SafeWriteStringToElementAsync("x-ms-continuation", null, null, ContinuationToken).ConfigureAwait(false);

        await writer.WriteStringToElementAsync("x-ms-date", null, null, XDate).ConfigureAwait(false);

        await writer.SafeWriteStringToElementAsync("x-ms-documentdb-expiry-seconds", null, null, ResourceTokenExpiry).ConfigureAwait(false);

        await writer.SafeWriteStringToElementAsync("x-ms-documentdb-isquery", null, null, IsQuery).ConfigureAwait(false);

        await writer.SafeWriteStringToElementAsync("x-ms-documentdb-partitionkey", null, null, PartitionKey).ConfigureAwait(false);

        await writer.SafeWriteStringToElementAsync("x-ms-item-count", null, null, ItemCount).ConfigureAwait(false);

        await writer.WriteStringToElementAsync("x-ms-version", null, null, Version).ConfigureAwait(false);
    }
}
