/*
 * Describes one HTTP request target, a method and a URI with optional headers and an optional
 * QuerySpec, as an immutable record. It can be built in code, read from JSON or XML, and written
 * back to either. The internal constructors are reached through ResourceTokenJsonSerializer and
 * ResourceTokenXmlSerializer, and they delegate each nested member to that member's own serializer
 * class. ToJson and WriteXmlElementsAsync emit the members in one order: headers, method, query,
 * uri.
 */
using Torrinix.Graph.ResourceTokens;
using Torrinix.Text.Json;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Graph;

/// <summary>
/// No Equals is declared, so record equality compares each field with
/// EqualityComparer&lt;T&gt;.Default. A QuerySpec in query is therefore compared through its own
/// Equals, including its parameter sequence.
/// </summary>
[XmlType(Namespace="urn:ieee:std:2030.5:ns", TypeName="ResourceToken")]
public sealed record ResourceToken
    : IResourceToken
{
    // Object without ids @ headers
    readonly IHttpHeaders? headers;
    private readonly HttpMethod method;
    // Nullable property [default] @ query
    private readonly IQuerySpec? query;
    // ParsedFromString 'NormalizedString' property [default] @ uri

    private readonly Uri uri;
    /// <summary>
    /// Stores the four values as given, with no checks; headers and query default to null.
    /// </summary>
    public ResourceToken(
        HttpMethod method, 
        Uri uri, 
        IHttpHeaders? headers = null,
        IQuerySpec? query = null)
    {

        this.headers = headers;
        this.method = method;
        this.query = query;
        this.uri = uri;
    }
    internal ResourceToken(System.Text.Json.JsonElement json)
    {
        // Headers and query use Try readers and so are optional, while method and uri use plain
        // getters.
        headers = Torrinix.Graph.ResourceTokens.HttpHeadersJsonSerializer.TryGetHttpHeaders(json, "headers");
        method = HttpMethodJsonSerializer.GetHttpMethod(json, "method");
        query = QuerySpecJsonSerializer.TryGetQuerySpec(json, "query");
        uri = json.GetUri("uri");
    }
    internal ResourceToken(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        // Headers, method, query and uri are all looked up with the
        // caller's default prefix.
        headers = Torrinix.Graph.ResourceTokens.HttpHeadersXmlSerializer.TryGetHttpHeadersFromElement(xmlElement, "headers", defaultPrefix, nsmgr);
        method = HttpMethodXmlSerializer.GetHttpMethodFromElement(xmlElement, "method", defaultPrefix, nsmgr);
        query = QuerySpecXmlSerializer.TryGetQuerySpecFromElement(xmlElement, "query", defaultPrefix, nsmgr);
        uri = xmlElement.GetUriFromElement("uri", defaultPrefix, nsmgr);
    }

    
    /// <summary>
    /// Like QuerySpec.ToJson, this writes properties only, so the caller opens and closes the
    /// surrounding object. The nullable headers and query go through SafeWriteObject, and method
    /// goes through WriteStringEnum.
    /// </summary>
    public void ToJson(Utf8JsonWriter writer)
    {
        writer.SafeWriteObject("headers", headers);
        writer.WriteStringEnum("method", method);
        writer.SafeWriteObject("query", query);
        writer.WriteUri("uri", uri);
    }

    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // Attributes must come before child elements. WriteXmlAttributesAsync writes none, but the
        // call keeps the same start, attributes, elements, end sequence as QuerySpec.
        await writer.WriteStartElementAsync(null, "ResourceToken", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    // GenerateMemberSpecificMethod<IXmlSerialize> - WriteXmlAttributesAsync
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        return ValueTask.CompletedTask;
    }
    
    /// <inheritdoc/>
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        // Element order matches ToJson, so both forms list headers, method, query and uri in the
        // same sequence.
        await writer.SafeWriteObjectToElementAsync("headers", default, default, headers).ConfigureAwait(false);
        await writer.WriteStringEnumToElementAsync("method", default, default, method).ConfigureAwait(false);
        await writer.SafeWriteObjectToElementAsync("query", default, default, query).ConfigureAwait(false);
        await writer.WriteUriToElementAsync("uri", default, default, uri).ConfigureAwait(false);
    }
    // GenerateMembers
    /// <inheritdoc/>
    [JsonPropertyName("headers")]
    [XmlElement("headers")]
    public IHttpHeaders? Headers { get => headers; init { headers = value; } } // ObjectNoid

    /// <inheritdoc/>
    [JsonPropertyName("method")]
    [XmlElement("method")]
    public HttpMethod Method { get => method; init { method = value; } } // HttpMethodEnum

    /// <inheritdoc/>
    [JsonPropertyName("query")]
    [XmlElement("query")]
    public IQuerySpec? Query { get => query; init { query = value; } } // ObjectNoid

    /// <inheritdoc/>
    [JsonPropertyName("uri")]
    [XmlElement("uri")]
    public Uri Uri { get => uri; init { uri = value; } } // NormalizedString
}
